/*
 * Shows one or more DennaUzavierka or IntervalovaUzavierka records, one at a time. For each record
 * it shows header dates and block numbers, start and end balances for five payment means, and
 * operation counts and sums in two group boxes fed from the Prihlasene and Neprihlasene data. The
 * constructors fill the five balance-column headers and the slot combo box, store the list, and
 * render the first entry through ShowAt, which records currentIndex and hands off to ShowClosure
 * for a runtime type test. ShowOperations fills the operation labels either as totals or for one
 * of five slots, and the combo box re-runs it for the current entry. Clicking an operation link
 * parses that link's Tag and opens a ClosureReportForm dialog for the current entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BramelinDrvAPI;

public sealed partial class ClosureOverviewForm : Form
{
	/// <summary>
	/// Five payment-means definitions whose Nazov values title the balance columns and the slot
	/// combo box entries; the array is also handed to every ClosureReportForm opened from a link.
	/// Indices 0 to 4 are read, so the array must hold at least five entries or the constructor
	/// throws IndexOutOfRangeException.
	/// </summary>
	private BramelinDrvAPI.DefiniciaPlatidla[] paymentMeans;
	/// <summary>
	/// Entries are either DennaUzavierka or IntervalovaUzavierka; any other object, or null, is
	/// rendered as an empty form by ShowClosure. Typed as object so both record kinds can share one
	/// list and one index.
	/// </summary>
	private System.Collections.Generic.List<object> closures;
	/// <summary>
	/// Index into closures of the entry on screen; only ShowAt assigns it, and only to a value
	/// inside the list, so it stays 0 until a successful ShowAt moves it.
	/// </summary>
	private int currentIndex;
	/// <summary>
	/// Container released in Dispose(bool) when it is non-null.
	/// </summary>
	private IContainer components;
	private System.Windows.Forms.Label finalBalanceCaptionLabel;
	/// <summary>
	/// Holds the labels fed from the PocetPrihlasene and SumaPrihlasene arguments of
	/// ShowOperations; its links open reports through OnOperationLinkClicked.
	/// </summary>
	private System.Windows.Forms.GroupBox loggedInGroupBox;
	private System.Windows.Forms.Label loggedInWithdrawalSumLabel;
	private System.Windows.Forms.Label loggedInInvoiceSumLabel;
	private System.Windows.Forms.Label loggedInCorrectionSumLabel;
	private System.Windows.Forms.Label loggedInDepositSumLabel;
	private System.Windows.Forms.Label loggedInReceiptSumLabel;
	private System.Windows.Forms.Label loggedInWithdrawalSeparatorLabel;
	private System.Windows.Forms.Label loggedInInvoiceSeparatorLabel;
	private System.Windows.Forms.Label loggedInCorrectionSeparatorLabel;
	private System.Windows.Forms.Label loggedInDepositSeparatorLabel;
	private System.Windows.Forms.Label loggedInReceiptSeparatorLabel;
	/// <summary>
	/// Each operation LinkLabel in both group boxes carries a comma-separated key:value Tag string
	/// that OnOperationLinkClicked parses to pick the report operation and the detail flag.
	/// </summary>
	private System.Windows.Forms.LinkLabel loggedInReceiptLink;
	/// <summary>
	/// Shown only while ShowOperations runs with PayerSlot.All; the per-slot branches hide it
	/// together with its caption, as they read no per-slot Poloha value.
	/// </summary>
	private System.Windows.Forms.Label loggedInPositionCountLabel;
	private System.Windows.Forms.Label loggedInReceiptCountLabel;
	private System.Windows.Forms.Label loggedInPositionCaptionLabel;
	private System.Windows.Forms.LinkLabel loggedInInvoiceLink;
	private System.Windows.Forms.Label loggedInCorrectionCountLabel;
	private System.Windows.Forms.Label loggedInInvoiceCountLabel;
	private System.Windows.Forms.LinkLabel loggedInCorrectionLink;
	private System.Windows.Forms.LinkLabel loggedInDepositLink;
	private System.Windows.Forms.Label loggedInWithdrawalCountLabel;
	private System.Windows.Forms.Label loggedInDepositCountLabel;
	private System.Windows.Forms.LinkLabel loggedInWithdrawalLink;
	/// <summary>
	/// Mirror of loggedInGroupBox for the PocetNeprihlasene and SumaNeprihlasene arguments of
	/// ShowOperations.
	/// </summary>
	private System.Windows.Forms.GroupBox notLoggedInGroupBox;
	private System.Windows.Forms.Label notLoggedInWithdrawalSumLabel;
	private System.Windows.Forms.Label notLoggedInInvoiceSumLabel;
	private System.Windows.Forms.Label notLoggedInCorrectionSumLabel;
	private System.Windows.Forms.Label notLoggedInDepositSumLabel;
	private System.Windows.Forms.Label notLoggedInReceiptSumLabel;
	private System.Windows.Forms.Label notLoggedInWithdrawalSeparatorLabel;
	private System.Windows.Forms.Label notLoggedInInvoiceSeparatorLabel;
	private System.Windows.Forms.Label notLoggedInCorrectionSeparatorLabel;
	private System.Windows.Forms.Label notLoggedInDepositSeparatorLabel;
	private System.Windows.Forms.Label notLoggedInReceiptSeparatorLabel;
	private System.Windows.Forms.LinkLabel notLoggedInReceiptLink;
	private System.Windows.Forms.Label notLoggedInPositionCountLabel;
	private System.Windows.Forms.Label notLoggedInReceiptCountLabel;
	private System.Windows.Forms.Label notLoggedInPositionCaptionLabel;
	private System.Windows.Forms.LinkLabel notLoggedInInvoiceLink;
	private System.Windows.Forms.Label notLoggedInCorrectionCountLabel;
	private System.Windows.Forms.Label notLoggedInInvoiceCountLabel;
	private System.Windows.Forms.LinkLabel notLoggedInCorrectionLink;
	private System.Windows.Forms.LinkLabel notLoggedInDepositLink;
	private System.Windows.Forms.Label notLoggedInWithdrawalCountLabel;
	private System.Windows.Forms.Label notLoggedInDepositCountLabel;
	private System.Windows.Forms.LinkLabel notLoggedInWithdrawalLink;
	private System.Windows.Forms.Label initialBalanceCaptionLabel;
	private System.Windows.Forms.Label previousClosureValueLabel;
	private System.Windows.Forms.Label previousClosureCaptionLabel;
	private System.Windows.Forms.Label lastBlockValueLabel;
	private System.Windows.Forms.Label lastBlockCaptionLabel;
	private System.Windows.Forms.Label firstBlockValueLabel;
	private System.Windows.Forms.Label firstBlockCaptionLabel;
	private System.Windows.Forms.Label createdValueLabel;
	private System.Windows.Forms.Label createdCaptionLabel;
	private System.Windows.Forms.Label closureDateValueLabel;
	private System.Windows.Forms.Label closureDateCaptionLabel;
	private System.Windows.Forms.Panel buttonPanel;
	private System.Windows.Forms.Button closeButton;
	private System.Windows.Forms.Button previousButton;
	private System.Windows.Forms.Button nextButton;
	/// <summary>
	/// Holds the previous and next buttons; the list constructor hides it when fewer than two
	/// entries are given.
	/// </summary>
	private System.Windows.Forms.FlowLayoutPanel navigationPanel;
	private System.Windows.Forms.Label dateToValueLabel;
	private System.Windows.Forms.Label dateToCaptionLabel;
	/// <summary>
	/// initialBalanceNLabel and finalBalanceNLabel show PociatocnyZostatok and KonecnyZostatok for
	/// slot N, where slot 1 reads the unsuffixed property and slots 2 to 5 read the _P2 to _P5
	/// ones.
	/// </summary>
	private System.Windows.Forms.Label initialBalance1Label;
	private System.Windows.Forms.Label initialBalance2Label;
	private System.Windows.Forms.Label initialBalance3Label;
	private System.Windows.Forms.Label initialBalance4Label;
	private System.Windows.Forms.Label initialBalance5Label;
	private System.Windows.Forms.Label finalBalance5Label;
	private System.Windows.Forms.Label finalBalance4Label;
	private System.Windows.Forms.Label finalBalance3Label;
	private System.Windows.Forms.Label finalBalance2Label;
	private System.Windows.Forms.Label finalBalance1Label;
	/// <summary>
	/// Column headers of the balance table; the constructor overwrites their design-time text with
	/// paymentMeans[N-1].Nazov.
	/// </summary>
	private System.Windows.Forms.Label paymentMeans5HeaderLabel;
	private System.Windows.Forms.Label paymentMeans4HeaderLabel;
	private System.Windows.Forms.Label paymentMeans3HeaderLabel;
	private System.Windows.Forms.Label paymentMeans2HeaderLabel;
	private System.Windows.Forms.Label paymentMeans1HeaderLabel;
	/// <summary>
	/// Right-to-left table, so its column 0 is drawn on the right; InitializeComponent places slot
	/// 1 in column 4 so that it appears leftmost, e.g. header 1 at x 93 and header 5 at x 553.
	/// </summary>
	private System.Windows.Forms.TableLayoutPanel balanceTable;
	private System.Windows.Forms.LinkLabel loggedInExchangeLink;
	private System.Windows.Forms.Label loggedInExchangeCountLabel;
	private System.Windows.Forms.LinkLabel notLoggedInExchangeLink;
	private System.Windows.Forms.Label notLoggedInExchangeCountLabel;
	/// <summary>
	/// Its six items are All followed by Slot1 to Slot5, in that order, so SelectedIndex 0 means
	/// totals and index N means slot N.
	/// </summary>
	private System.Windows.Forms.ComboBox payerSlotComboBox;
	private System.Windows.Forms.LinkLabel payerSlotLink;
	/// <summary>
	/// Base constructor used by all the others: builds the controls, loads the window icon from
	/// resources, then fills the five column headers and the slot combo box from the payment means.
	/// It sets no closure list, so on its own it leaves closures null and the value labels with
	/// their design-time text.
	/// </summary>
	public ClosureOverviewForm(BramelinDrvAPI.DefiniciaPlatidla[] paymentMeans) : base()
	{
		// Must run first: every control used below is created here, and the SelectedIndexChanged
		// handler is wired before the combo box is filled.
		this.InitializeComponent();
		// ResourceLoader receives three looked-up strings and a factory that turns the resource
		// stream into an Icon.
		this.Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup2(1497176950), StringResources.Lookup2(1497176934), StringResources.Lookup2(1497176726), (Stream x) => new Icon(x));
		this.paymentMeans = paymentMeans;
		// A null argument is replaced by five definitions built from the numbers 1 to 5, so the
		// indexing below has exactly five entries in that case.
		if (this.paymentMeans == null)
		{
			this.paymentMeans = new BramelinDrvAPI.DefiniciaPlatidla[]
			{
				new BramelinDrvAPI.DefiniciaPlatidla(1),
				new BramelinDrvAPI.DefiniciaPlatidla(2),
				new BramelinDrvAPI.DefiniciaPlatidla(3),
				new BramelinDrvAPI.DefiniciaPlatidla(4),
				new BramelinDrvAPI.DefiniciaPlatidla(5)
			};
		}
		// Header N shows entry N-1; for example header 3 gets paymentMeans[2].Nazov, matching
		// initialBalance3Label and finalBalance3Label under it.
		this.paymentMeans1HeaderLabel.Text = this.paymentMeans[0].Nazov;
		this.paymentMeans2HeaderLabel.Text = this.paymentMeans[1].Nazov;
		this.paymentMeans3HeaderLabel.Text = this.paymentMeans[2].Nazov;
		this.paymentMeans4HeaderLabel.Text = this.paymentMeans[3].Nazov;
		this.paymentMeans5HeaderLabel.Text = this.paymentMeans[4].Nazov;
		// First item is the All choice with a looked-up caption; the next five pair Slot1 to Slot5
		// with the same Nazov texts the headers use.
		this.payerSlotComboBox.Items.Add(new NamedItem<PayerSlot>(PayerSlot.All, StringResources.Lookup2(1497188518)));
		this.payerSlotComboBox.Items.Add(new NamedItem<PayerSlot>(PayerSlot.Slot1, this.paymentMeans[0].Nazov));
		this.payerSlotComboBox.Items.Add(new NamedItem<PayerSlot>(PayerSlot.Slot2, this.paymentMeans[1].Nazov));
		this.payerSlotComboBox.Items.Add(new NamedItem<PayerSlot>(PayerSlot.Slot3, this.paymentMeans[2].Nazov));
		this.payerSlotComboBox.Items.Add(new NamedItem<PayerSlot>(PayerSlot.Slot4, this.paymentMeans[3].Nazov));
		this.payerSlotComboBox.Items.Add(new NamedItem<PayerSlot>(PayerSlot.Slot5, this.paymentMeans[4].Nazov));
		// Setting index 0 raises SelectedIndexChanged and so calls OnPayerSlotChanged; closures is
		// still null at this point, GetCurrentClosure returns null, and the handler does nothing.
		this.payerSlotComboBox.SelectedIndex = 0;
	}
	/// <summary>
	/// Stores the list as given, renders its first entry, and hides the navigation panel for short
	/// lists; the single-record constructors wrap their argument in a one-element list and end up
	/// here.
	/// </summary>
	public ClosureOverviewForm(System.Collections.Generic.List<object> closures, BramelinDrvAPI.DefiniciaPlatidla[] paymentMeans) : this(paymentMeans)
	{
		this.closures = closures;
		// ShowAt(0) renders entry 0 when the list is non-empty; for an empty list it falls through
		// to ShowClosure(null) and the form is cleared.
		this.ShowFirst();
		// With Count 0 or 1 there is nowhere to step to, so the navigation buttons are hidden;
		// with 2 or more they stay visible.
		if (this.closures.Count < 2)
		{
			this.navigationPanel.Visible = false;
		}
	}
	/// <summary>
	/// Wraps a single DennaUzavierka in a one-element list, so the navigation panel ends up hidden.
	/// </summary>
	public ClosureOverviewForm(BramelinDrvAPI.DennaUzavierka closure, BramelinDrvAPI.DefiniciaPlatidla[] paymentMeans) : this(new System.Collections.Generic.List<object>
	{
		closure
	}, paymentMeans)
	{
	}
	/// <summary>
	/// Same as the DennaUzavierka overload, for one IntervalovaUzavierka.
	/// </summary>
	public ClosureOverviewForm(BramelinDrvAPI.IntervalovaUzavierka closure, BramelinDrvAPI.DefiniciaPlatidla[] paymentMeans) : this(new System.Collections.Generic.List<object>
	{
		closure
	}, paymentMeans)
	{
	}
	/// <summary>
	/// Returns the entry at currentIndex, or null when the list is null, empty or the index is out
	/// of range; the link and combo handlers use a null result to skip their work.
	/// </summary>
	private object GetCurrentClosure()
	{
		object result = null;
		// All four checks guard the indexer; e.g. with 3 entries only indices 0, 1 and 2 pass.
		if (this.closures != null && this.closures.Count > 0 && this.currentIndex >= 0 && this.currentIndex < this.closures.Count)
		{
			result = this.closures[this.currentIndex];
		}
		return result;
	}
	/// <summary>
	/// Shows entry 0, or clears the form when the list is empty or null.
	/// </summary>
	private void ShowFirst()
	{
		this.ShowAt(0);
	}
	/// <summary>
	/// Steps forward one entry unless already at the end; e.g. with 4 entries and currentIndex 3,
	/// IsLast is true and nothing changes.
	/// </summary>
	private void ShowNext()
	{
		if (!this.IsLast())
		{
			this.ShowAt(this.currentIndex + 1);
		}
	}
	/// <summary>
	/// Steps back one entry unless currentIndex is 0, so the index never goes below 0 through this
	/// path.
	/// </summary>
	private void ShowPrevious()
	{
		if (!this.IsFirst())
		{
			this.ShowAt(this.currentIndex - 1);
		}
	}
	/// <summary>
	/// Count - 1 is -1 for an empty list, which ShowAt rejects and answers by clearing the form.
	/// </summary>
	private void ShowLast()
	{
		this.ShowAt(this.closures.Count - 1);
	}
	/// <summary>
	/// Central render step: an index inside the list updates currentIndex and shows that entry; any
	/// other index clears the form but leaves currentIndex as it was, so GetCurrentClosure keeps
	/// returning the earlier entry.
	/// </summary>
	private void ShowAt(int index)
	{
		// Negative indices, such as -1 from ShowLast on an empty list, and any index equal to or
		// above Count fail this test.
		if (this.closures != null && index >= 0 && index < this.closures.Count)
		{
			this.currentIndex = index;
			this.ShowClosure(this.closures[index]);
			return;
		}
		// Out-of-range or null-list case: ShowClosure(null) reaches ClearClosure.
		this.ShowClosure(null);
	}
	/// <summary>
	/// Compares with 0 only; it does not look at the list.
	/// </summary>
	private bool IsFirst()
	{
		return this.currentIndex == 0;
	}
	/// <summary>
	/// True when currentIndex is at or past the last index; e.g. Count 5 gives a last index of 4,
	/// so indices 4 and above count as last. It reads closures.Count, so it needs a list to be set.
	/// </summary>
	private bool IsLast()
	{
		return this.currentIndex >= this.closures.Count - 1;
	}
	/// <summary>
	/// Dispatches by runtime type: DennaUzavierka is tested first, then IntervalovaUzavierka;
	/// anything else, null included, clears the form.
	/// </summary>
	private void ShowClosure(object closure)
	{
		// The as-cast yields null both for a null argument and for a different type, so one null
		// check covers both cases.
		BramelinDrvAPI.DennaUzavierka dennaUzavierka = closure as BramelinDrvAPI.DennaUzavierka;
		if (dennaUzavierka != null)
		{
			this.ShowDailyClosure(dennaUzavierka);
			return;
		}
		BramelinDrvAPI.IntervalovaUzavierka intervalovaUzavierka = closure as BramelinDrvAPI.IntervalovaUzavierka;
		if (intervalovaUzavierka != null)
		{
			this.ShowIntervalClosure(intervalovaUzavierka);
			return;
		}
		this.ClearClosure();
	}
	/// <summary>
	/// Renders a DennaUzavierka: shows the previous-closure row, hides the date-to row, and fills
	/// the header, balance and operation labels. Every value goes through the same looked-up format
	/// string.
	/// </summary>
	private void ShowDailyClosure(BramelinDrvAPI.DennaUzavierka closure)
	{
		this.previousClosureCaptionLabel.Visible = true;
		this.previousClosureValueLabel.Visible = true;
		this.previousClosureValueLabel.Text = string.Empty;
		// The date-to row is used only by ShowIntervalClosure, so here it is hidden and its texts
		// emptied, leaving no text from an interval entry shown before.
		this.dateToCaptionLabel.Visible = false;
		this.dateToValueLabel.Visible = false;
		this.dateToCaptionLabel.Text = string.Empty;
		this.dateToValueLabel.Text = string.Empty;
		// Caption lookup differs from the one ShowIntervalClosure and ClearClosure use.
		this.closureDateCaptionLabel.Text = StringResources.Lookup2(1497188560);
		// string.Format with one argument: the looked-up format string decides how each value,
		// dates and numbers alike, is rendered.
		this.closureDateValueLabel.Text = string.Format(StringResources.Lookup2(1497174344), closure.DatumUzavierky);
		this.createdValueLabel.Text = string.Format(StringResources.Lookup2(1497174344), closure.DatumVytvorenia);
		this.firstBlockValueLabel.Text = string.Format(StringResources.Lookup2(1497174344), closure.PrvyBlok);
		this.lastBlockValueLabel.Text = string.Format(StringResources.Lookup2(1497174344), closure.PoslednyBlok);
		this.previousClosureValueLabel.Text = string.Format(StringResources.Lookup2(1497174344), closure.PredchadzajucaUzavierka);
		// Balance slot 1 reads the unsuffixed property, slots 2 to 5 the _P2 to _P5 ones; the same
		// mapping is used for the final balances and by ShowIntervalClosure.
		this.initialBalance1Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.PociatocnyZostatok);
		this.initialBalance2Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.PociatocnyZostatok_P2);
		this.initialBalance3Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.PociatocnyZostatok_P3);
		this.initialBalance4Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.PociatocnyZostatok_P4);
		this.initialBalance5Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.PociatocnyZostatok_P5);
		this.finalBalance1Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.KonecnyZostatok);
		this.finalBalance2Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.KonecnyZostatok_P2);
		this.finalBalance3Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.KonecnyZostatok_P3);
		this.finalBalance4Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.KonecnyZostatok_P4);
		this.finalBalance5Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.KonecnyZostatok_P5);
		// Always passes PayerSlot.All; the combo box selection is not read here and is applied
		// only when OnPayerSlotChanged runs.
		this.ShowOperations(closure.PocetPrihlasene, closure.SumaPrihlasene, closure.PocetNeprihlasene, closure.SumaNeprihlasene, PayerSlot.All);
	}
	/// <summary>
	/// Renders an IntervalovaUzavierka: hides the previous-closure row, shows the date-to row, and
	/// fills the closure-date label from DatumUzavierkyOd and the date-to label from
	/// DatumUzavierkyDo. Balances and operations are filled as in ShowDailyClosure, again with
	/// PayerSlot.All.
	/// </summary>
	private void ShowIntervalClosure(BramelinDrvAPI.IntervalovaUzavierka closure)
	{
		this.previousClosureCaptionLabel.Visible = false;
		this.previousClosureValueLabel.Visible = false;
		this.dateToCaptionLabel.Visible = true;
		this.dateToValueLabel.Visible = true;
		this.closureDateCaptionLabel.Text = StringResources.Lookup2(1497188601);
		this.closureDateValueLabel.Text = string.Format(StringResources.Lookup2(1497174344), closure.DatumUzavierkyOd);
		this.dateToValueLabel.Text = string.Format(StringResources.Lookup2(1497174344), closure.DatumUzavierkyDo);
		this.createdValueLabel.Text = string.Format(StringResources.Lookup2(1497174344), closure.DatumVytvorenia);
		this.firstBlockValueLabel.Text = string.Format(StringResources.Lookup2(1497174344), closure.PrvyBlok);
		this.lastBlockValueLabel.Text = string.Format(StringResources.Lookup2(1497174344), closure.PoslednyBlok);
		// Emptied because the row is hidden here but would otherwise keep the text of a
		// DennaUzavierka shown earlier.
		this.previousClosureValueLabel.Text = string.Empty;
		this.initialBalance1Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.PociatocnyZostatok);
		this.initialBalance2Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.PociatocnyZostatok_P2);
		this.initialBalance3Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.PociatocnyZostatok_P3);
		this.initialBalance4Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.PociatocnyZostatok_P4);
		this.initialBalance5Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.PociatocnyZostatok_P5);
		this.finalBalance1Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.KonecnyZostatok);
		this.finalBalance2Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.KonecnyZostatok_P2);
		this.finalBalance3Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.KonecnyZostatok_P3);
		this.finalBalance4Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.KonecnyZostatok_P4);
		this.finalBalance5Label.Text = string.Format(StringResources.Lookup2(1497174344), closure.KonecnyZostatok_P5);
		this.ShowOperations(closure.PocetPrihlasene, closure.SumaPrihlasene, closure.PocetNeprihlasene, closure.SumaNeprihlasene, PayerSlot.All);
	}
	/// <summary>
	/// Blanks every value label when no entry can be shown; both the previous-closure and date-to
	/// rows are made visible, so the cleared form shows all rows empty.
	/// </summary>
	private void ClearClosure()
	{
		this.previousClosureCaptionLabel.Visible = true;
		this.previousClosureValueLabel.Visible = true;
		this.previousClosureValueLabel.Text = string.Empty;
		this.dateToCaptionLabel.Visible = true;
		this.dateToValueLabel.Visible = true;
		this.closureDateValueLabel.Text = string.Empty;
		this.dateToValueLabel.Text = string.Empty;
		// Uses the same caption lookup as ShowIntervalClosure.
		this.closureDateCaptionLabel.Text = StringResources.Lookup2(1497188601);
		this.createdValueLabel.Text = string.Empty;
		this.firstBlockValueLabel.Text = string.Empty;
		this.lastBlockValueLabel.Text = string.Empty;
		this.previousClosureValueLabel.Text = string.Empty;
		this.initialBalance1Label.Text = string.Empty;
		this.initialBalance2Label.Text = string.Empty;
		this.initialBalance3Label.Text = string.Empty;
		this.initialBalance4Label.Text = string.Empty;
		this.initialBalance5Label.Text = string.Empty;
		this.finalBalance1Label.Text = string.Empty;
		this.finalBalance2Label.Text = string.Empty;
		this.finalBalance3Label.Text = string.Empty;
		this.finalBalance4Label.Text = string.Empty;
		this.finalBalance5Label.Text = string.Empty;
		// These four receipt labels are emptied again by the ShowOperations call below, which
		// clears all operation labels when given nulls.
		this.loggedInReceiptCountLabel.Text = string.Empty;
		this.loggedInReceiptSumLabel.Text = string.Empty;
		this.notLoggedInReceiptCountLabel.Text = string.Empty;
		this.notLoggedInReceiptSumLabel.Text = string.Empty;
		// Nulls make every conditional in the All branch yield string.Empty and restore the
		// position rows; the casts name the parameter types of ShowOperations.
		this.ShowOperations((BramelinDrvAPI.DennaUzavierkaPocet)null, (BramelinDrvAPI.DennaUzavierkaSuma)null, (BramelinDrvAPI.DennaUzavierkaPocet)null, (BramelinDrvAPI.DennaUzavierkaSuma)null, PayerSlot.All);
	}
	/// <summary>
	/// Handles a click on any operation link. The link's Tag must be a non-blank string; it is
	/// split on commas into exactly two parts, each split on a colon into a key and a value. One
	/// key selects the ClosureReportForm.ReportOperation, the other sets the detailed flag. The
	/// report dialog then opens for the current entry with this form as owner.
	/// </summary>
	private void OnOperationLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		// Defaults used when the Tag does not have the expected shape or a value is not
		// recognised: All operations, not detailed.
		ClosureReportForm.ReportOperation operation = ClosureReportForm.ReportOperation.All;
		bool detailed = false;
		System.Windows.Forms.LinkLabel linkLabel = sender as System.Windows.Forms.LinkLabel;
		if (linkLabel != null)
		{
			// A sender that is not a LinkLabel, or a Tag that is not a non-blank string, ends the
			// handler without opening anything.
			string tag = linkLabel.Tag as string;
			if (!string.IsNullOrWhiteSpace(tag))
			{
				// E.g. a Tag shaped key1:value1,key2:value2 splits into two parts; a Tag with one
				// or three comma parts keeps the defaults but still opens the report.
				string[] parts = tag.Split(new char[]
				{
					','
				});
				if (parts.Length == 2)
				{
					// Parts are processed in order, so if both carry the same key the later part's
					// value wins.
					foreach (string part in parts)
					{
						if (!string.IsNullOrWhiteSpace(part))
						{
							string[] pair = part.Split(new char[]
							{
								':'
							});
							// A part with no colon, or with more than one, yields a length other
							// than 2 and is skipped.
							if (pair.Length == 2)
							{
								// Keys and values are matched with string ==, which is
								// case-sensitive and ordinal.
								if (pair[0] == StringResources.Lookup2(1497188583))
								{
									string value = pair[1];
									// Six values map to Operation1 to Operation6; an unrecognised
									// value leaves operation at its previous value, All by
									// default.
									if (value == StringResources.Lookup2(1497173566))
									{
										operation = ClosureReportForm.ReportOperation.Operation1;
									}
									else if (value == StringResources.Lookup2(1497173512))
									{
										operation = ClosureReportForm.ReportOperation.Operation3;
									}
									else if (value == StringResources.Lookup2(1497188380))
									{
										operation = ClosureReportForm.ReportOperation.Operation5;
									}
									else if (value == StringResources.Lookup2(1497173548))
									{
										operation = ClosureReportForm.ReportOperation.Operation2;
									}
									else if (value == StringResources.Lookup2(1497173511))
									{
										operation = ClosureReportForm.ReportOperation.Operation4;
									}
									else if (value == StringResources.Lookup2(1497188363))
									{
										operation = ClosureReportForm.ReportOperation.Operation6;
									}
								}
								else if (pair[0] == StringResources.Lookup2(1497188354))
								{
									// Detail is on only for an exact match; any other value for
									// this key turns it off, even if an earlier part had turned it
									// on.
									if (pair[1] == StringResources.Lookup2(1497171788))
									{
										detailed = true;
									}
									else
									{
										detailed = false;
									}
								}
							}
						}
					}
				}
				// Tested against both record types in the same order as ShowClosure; when no entry
				// is current, nothing is opened.
				BramelinDrvAPI.DennaUzavierka dennaUzavierka = this.GetCurrentClosure() as BramelinDrvAPI.DennaUzavierka;
				if (dennaUzavierka != null)
				{
					// ShowDialog blocks until the report closes; the using block disposes the
					// report form afterwards, since a form shown with ShowDialog is not disposed
					// when it closes.
					using (ClosureReportForm reportForm = new ClosureReportForm(operation, dennaUzavierka, detailed, this.paymentMeans))
					{
						reportForm.ShowDialog(this);
					}
				}
				else
				{
					// Same dialog, built through the IntervalovaUzavierka overload of the
					// ClosureReportForm constructor.
					BramelinDrvAPI.IntervalovaUzavierka intervalovaUzavierka = this.GetCurrentClosure() as BramelinDrvAPI.IntervalovaUzavierka;
					if (intervalovaUzavierka != null)
					{
						using (ClosureReportForm reportForm = new ClosureReportForm(operation, intervalovaUzavierka, detailed, this.paymentMeans))
						{
							reportForm.ShowDialog(this);
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Re-renders only the operation group boxes for the selected slot; balances and header labels
	/// are untouched. Does nothing when no entry is current, which is the case while the base
	/// constructor sets the initial selection.
	/// </summary>
	private void OnPayerSlotChanged(object sender, System.EventArgs e)
	{
		if (this.GetCurrentClosure() != null)
		{
			// SelectedItem is null when nothing is selected; the as-test then skips the update.
			NamedItem<PayerSlot> selectedItem = this.payerSlotComboBox.SelectedItem as NamedItem<PayerSlot>;
			if (selectedItem != null)
			{
				BramelinDrvAPI.DennaUzavierka dennaUzavierka = this.GetCurrentClosure() as BramelinDrvAPI.DennaUzavierka;
				if (dennaUzavierka != null)
				{
					// GetValue supplies the PayerSlot stored in the item, which picks the branch
					// in ShowOperations.
					this.ShowOperations(dennaUzavierka.PocetPrihlasene, dennaUzavierka.SumaPrihlasene, dennaUzavierka.PocetNeprihlasene, dennaUzavierka.SumaNeprihlasene, selectedItem.GetValue());
					return;
				}
				// Reached only when the current entry is not a DennaUzavierka.
				BramelinDrvAPI.IntervalovaUzavierka intervalovaUzavierka = this.GetCurrentClosure() as BramelinDrvAPI.IntervalovaUzavierka;
				if (intervalovaUzavierka != null)
				{
					this.ShowOperations(intervalovaUzavierka.PocetPrihlasene, intervalovaUzavierka.SumaPrihlasene, intervalovaUzavierka.PocetNeprihlasene, intervalovaUzavierka.SumaNeprihlasene, selectedItem.GetValue());
				}
			}
		}
	}
	/// <summary>
	/// Fills the operation labels of both group boxes. With PayerSlot.All it reads the totals on
	/// the count and sum objects, including the Zamena and Poloha counts; with SlotN it reads the
	/// Pocet_PN and Celkom_PN fields of the nested Platidla objects and hides the position row.
	/// Each count or sum argument may be null, which empties the labels it would feed. Exchange has
	/// a count label only, no sum.
	/// </summary>
	private void ShowOperations(BramelinDrvAPI.DennaUzavierkaPocet loggedInCounts, BramelinDrvAPI.DennaUzavierkaSuma loggedInSums, BramelinDrvAPI.DennaUzavierkaPocet notLoggedInCounts, BramelinDrvAPI.DennaUzavierkaSuma notLoggedInSums, PayerSlot slot)
	{
		// A slot value outside the six cases matches nothing and leaves every label as it was.
		switch (slot)
		{
			// Totals branch: it is the only one that sets Poloha and shows the position rows, so
			// switching back from a slot restores them.
			case PayerSlot.All:
				this.loggedInReceiptCountLabel.Text = loggedInCounts != null ? loggedInCounts.PokladnicnyDoklad.ToString() : string.Empty;
				this.loggedInReceiptSumLabel.Text = loggedInSums != null ? loggedInSums.PokladnicnyDoklad.ToString() : string.Empty;
				this.loggedInDepositCountLabel.Text = loggedInCounts != null ? loggedInCounts.Vklad.ToString() : string.Empty;
				this.loggedInDepositSumLabel.Text = loggedInSums != null ? loggedInSums.Vklad.ToString() : string.Empty;
				this.loggedInCorrectionCountLabel.Text = loggedInCounts != null ? loggedInCounts.Oprava.ToString() : string.Empty;
				this.loggedInCorrectionSumLabel.Text = loggedInSums != null ? loggedInSums.Oprava.ToString() : string.Empty;
				this.loggedInInvoiceCountLabel.Text = loggedInCounts != null ? loggedInCounts.UhradaFaktury.ToString() : string.Empty;
				this.loggedInInvoiceSumLabel.Text = loggedInSums != null ? loggedInSums.UhradaFaktury.ToString() : string.Empty;
				this.loggedInWithdrawalCountLabel.Text = loggedInCounts != null ? loggedInCounts.Vyber.ToString() : string.Empty;
				this.loggedInWithdrawalSumLabel.Text = loggedInSums != null ? loggedInSums.Vyber.ToString() : string.Empty;
				this.loggedInExchangeCountLabel.Text = loggedInCounts != null ? loggedInCounts.Zamena.ToString() : string.Empty;
				this.loggedInPositionCountLabel.Text = loggedInCounts != null ? loggedInCounts.Poloha.ToString() : string.Empty;
				this.loggedInPositionCaptionLabel.Visible = true;
				this.loggedInPositionCountLabel.Visible = true;
				this.notLoggedInReceiptCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PokladnicnyDoklad.ToString() : string.Empty;
				this.notLoggedInReceiptSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PokladnicnyDoklad.ToString() : string.Empty;
				this.notLoggedInDepositCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.Vklad.ToString() : string.Empty;
				this.notLoggedInDepositSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.Vklad.ToString() : string.Empty;
				this.notLoggedInCorrectionCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.Oprava.ToString() : string.Empty;
				this.notLoggedInCorrectionSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.Oprava.ToString() : string.Empty;
				this.notLoggedInInvoiceCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.UhradaFaktury.ToString() : string.Empty;
				this.notLoggedInInvoiceSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.UhradaFaktury.ToString() : string.Empty;
				this.notLoggedInWithdrawalCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.Vyber.ToString() : string.Empty;
				this.notLoggedInWithdrawalSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.Vyber.ToString() : string.Empty;
				this.notLoggedInExchangeCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.Zamena.ToString() : string.Empty;
				this.notLoggedInPositionCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.Poloha.ToString() : string.Empty;
				this.notLoggedInPositionCaptionLabel.Visible = true;
				this.notLoggedInPositionCountLabel.Visible = true;
				break;
			case PayerSlot.Slot1:
				// For Slot1, e.g. the receipt count comes from PlatidlaPokladnicnyDoklad.Pocet_P1
				// and its sum from PlatidlaPokladnicnyDoklad.Celkom_P1; the other slots differ
				// only in the suffix.
				this.loggedInReceiptCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaPokladnicnyDoklad.Pocet_P1.ToString() : string.Empty;
				this.loggedInReceiptSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaPokladnicnyDoklad.Celkom_P1.ToString() : string.Empty;
				this.loggedInDepositCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaVklad.Pocet_P1.ToString() : string.Empty;
				this.loggedInDepositSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaVklad.Celkom_P1.ToString() : string.Empty;
				this.loggedInCorrectionCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaOprava.Pocet_P1.ToString() : string.Empty;
				this.loggedInCorrectionSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaOprava.Celkom_P1.ToString() : string.Empty;
				this.loggedInInvoiceCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaUhradaFaktury.Pocet_P1.ToString() : string.Empty;
				this.loggedInInvoiceSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaUhradaFaktury.Celkom_P1.ToString() : string.Empty;
				this.loggedInWithdrawalCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaVyber.Pocet_P1.ToString() : string.Empty;
				this.loggedInWithdrawalSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaVyber.Celkom_P1.ToString() : string.Empty;
				this.loggedInExchangeCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaZamena.Pocet_P1.ToString() : string.Empty;
				// Hidden because no per-slot position value is shown; the count label keeps its
				// earlier text but is not visible.
				this.loggedInPositionCaptionLabel.Visible = false;
				this.loggedInPositionCountLabel.Visible = false;
				this.notLoggedInReceiptCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaPokladnicnyDoklad.Pocet_P1.ToString() : string.Empty;
				this.notLoggedInReceiptSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaPokladnicnyDoklad.Celkom_P1.ToString() : string.Empty;
				this.notLoggedInDepositCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaVklad.Pocet_P1.ToString() : string.Empty;
				this.notLoggedInDepositSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaVklad.Celkom_P1.ToString() : string.Empty;
				this.notLoggedInCorrectionCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaOprava.Pocet_P1.ToString() : string.Empty;
				this.notLoggedInCorrectionSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaOprava.Celkom_P1.ToString() : string.Empty;
				this.notLoggedInInvoiceCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaUhradaFaktury.Pocet_P1.ToString() : string.Empty;
				this.notLoggedInInvoiceSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaUhradaFaktury.Celkom_P1.ToString() : string.Empty;
				this.notLoggedInWithdrawalCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaVyber.Pocet_P1.ToString() : string.Empty;
				this.notLoggedInWithdrawalSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaVyber.Celkom_P1.ToString() : string.Empty;
				this.notLoggedInExchangeCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaZamena.Pocet_P1.ToString() : string.Empty;
				this.notLoggedInPositionCaptionLabel.Visible = false;
				this.notLoggedInPositionCountLabel.Visible = false;
				break;
			// Slot2: same shape as Slot1, reading the _P2 fields.
			case PayerSlot.Slot2:
				this.loggedInReceiptCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaPokladnicnyDoklad.Pocet_P2.ToString() : string.Empty;
				this.loggedInReceiptSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaPokladnicnyDoklad.Celkom_P2.ToString() : string.Empty;
				this.loggedInDepositCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaVklad.Pocet_P2.ToString() : string.Empty;
				this.loggedInDepositSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaVklad.Celkom_P2.ToString() : string.Empty;
				this.loggedInCorrectionCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaOprava.Pocet_P2.ToString() : string.Empty;
				this.loggedInCorrectionSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaOprava.Celkom_P2.ToString() : string.Empty;
				this.loggedInInvoiceCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaUhradaFaktury.Pocet_P2.ToString() : string.Empty;
				this.loggedInInvoiceSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaUhradaFaktury.Celkom_P2.ToString() : string.Empty;
				this.loggedInWithdrawalCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaVyber.Pocet_P2.ToString() : string.Empty;
				this.loggedInWithdrawalSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaVyber.Celkom_P2.ToString() : string.Empty;
				this.loggedInExchangeCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaZamena.Pocet_P2.ToString() : string.Empty;
				this.loggedInPositionCaptionLabel.Visible = false;
				this.loggedInPositionCountLabel.Visible = false;
				this.notLoggedInReceiptCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaPokladnicnyDoklad.Pocet_P2.ToString() : string.Empty;
				this.notLoggedInReceiptSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaPokladnicnyDoklad.Celkom_P2.ToString() : string.Empty;
				this.notLoggedInDepositCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaVklad.Pocet_P2.ToString() : string.Empty;
				this.notLoggedInDepositSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaVklad.Celkom_P2.ToString() : string.Empty;
				this.notLoggedInCorrectionCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaOprava.Pocet_P2.ToString() : string.Empty;
				this.notLoggedInCorrectionSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaOprava.Celkom_P2.ToString() : string.Empty;
				this.notLoggedInInvoiceCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaUhradaFaktury.Pocet_P2.ToString() : string.Empty;
				this.notLoggedInInvoiceSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaUhradaFaktury.Celkom_P2.ToString() : string.Empty;
				this.notLoggedInWithdrawalCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaVyber.Pocet_P2.ToString() : string.Empty;
				this.notLoggedInWithdrawalSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaVyber.Celkom_P2.ToString() : string.Empty;
				this.notLoggedInExchangeCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaZamena.Pocet_P2.ToString() : string.Empty;
				this.notLoggedInPositionCaptionLabel.Visible = false;
				this.notLoggedInPositionCountLabel.Visible = false;
				break;
			// Slot3: same shape as Slot1, reading the _P3 fields.
			case PayerSlot.Slot3:
				this.loggedInReceiptCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaPokladnicnyDoklad.Pocet_P3.ToString() : string.Empty;
				this.loggedInReceiptSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaPokladnicnyDoklad.Celkom_P3.ToString() : string.Empty;
				this.loggedInDepositCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaVklad.Pocet_P3.ToString() : string.Empty;
				this.loggedInDepositSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaVklad.Celkom_P3.ToString() : string.Empty;
				this.loggedInCorrectionCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaOprava.Pocet_P3.ToString() : string.Empty;
				this.loggedInCorrectionSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaOprava.Celkom_P3.ToString() : string.Empty;
				this.loggedInInvoiceCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaUhradaFaktury.Pocet_P3.ToString() : string.Empty;
				this.loggedInInvoiceSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaUhradaFaktury.Celkom_P3.ToString() : string.Empty;
				this.loggedInWithdrawalCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaVyber.Pocet_P3.ToString() : string.Empty;
				this.loggedInWithdrawalSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaVyber.Celkom_P3.ToString() : string.Empty;
				this.loggedInExchangeCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaZamena.Pocet_P3.ToString() : string.Empty;
				this.loggedInPositionCaptionLabel.Visible = false;
				this.loggedInPositionCountLabel.Visible = false;
				this.notLoggedInReceiptCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaPokladnicnyDoklad.Pocet_P3.ToString() : string.Empty;
				this.notLoggedInReceiptSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaPokladnicnyDoklad.Celkom_P3.ToString() : string.Empty;
				this.notLoggedInDepositCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaVklad.Pocet_P3.ToString() : string.Empty;
				this.notLoggedInDepositSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaVklad.Celkom_P3.ToString() : string.Empty;
				this.notLoggedInCorrectionCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaOprava.Pocet_P3.ToString() : string.Empty;
				this.notLoggedInCorrectionSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaOprava.Celkom_P3.ToString() : string.Empty;
				this.notLoggedInInvoiceCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaUhradaFaktury.Pocet_P3.ToString() : string.Empty;
				this.notLoggedInInvoiceSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaUhradaFaktury.Celkom_P3.ToString() : string.Empty;
				this.notLoggedInWithdrawalCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaVyber.Pocet_P3.ToString() : string.Empty;
				this.notLoggedInWithdrawalSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaVyber.Celkom_P3.ToString() : string.Empty;
				this.notLoggedInExchangeCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaZamena.Pocet_P3.ToString() : string.Empty;
				this.notLoggedInPositionCaptionLabel.Visible = false;
				this.notLoggedInPositionCountLabel.Visible = false;
				break;
			// Slot4: same shape as Slot1, reading the _P4 fields.
			case PayerSlot.Slot4:
				this.loggedInReceiptCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaPokladnicnyDoklad.Pocet_P4.ToString() : string.Empty;
				this.loggedInReceiptSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaPokladnicnyDoklad.Celkom_P4.ToString() : string.Empty;
				this.loggedInDepositCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaVklad.Pocet_P4.ToString() : string.Empty;
				this.loggedInDepositSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaVklad.Celkom_P4.ToString() : string.Empty;
				this.loggedInCorrectionCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaOprava.Pocet_P4.ToString() : string.Empty;
				this.loggedInCorrectionSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaOprava.Celkom_P4.ToString() : string.Empty;
				this.loggedInInvoiceCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaUhradaFaktury.Pocet_P4.ToString() : string.Empty;
				this.loggedInInvoiceSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaUhradaFaktury.Celkom_P4.ToString() : string.Empty;
				this.loggedInWithdrawalCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaVyber.Pocet_P4.ToString() : string.Empty;
				this.loggedInWithdrawalSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaVyber.Celkom_P4.ToString() : string.Empty;
				this.loggedInExchangeCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaZamena.Pocet_P4.ToString() : string.Empty;
				this.loggedInPositionCaptionLabel.Visible = false;
				this.loggedInPositionCountLabel.Visible = false;
				this.notLoggedInReceiptCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaPokladnicnyDoklad.Pocet_P4.ToString() : string.Empty;
				this.notLoggedInReceiptSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaPokladnicnyDoklad.Celkom_P4.ToString() : string.Empty;
				this.notLoggedInDepositCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaVklad.Pocet_P4.ToString() : string.Empty;
				this.notLoggedInDepositSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaVklad.Celkom_P4.ToString() : string.Empty;
				this.notLoggedInCorrectionCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaOprava.Pocet_P4.ToString() : string.Empty;
				this.notLoggedInCorrectionSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaOprava.Celkom_P4.ToString() : string.Empty;
				this.notLoggedInInvoiceCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaUhradaFaktury.Pocet_P4.ToString() : string.Empty;
				this.notLoggedInInvoiceSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaUhradaFaktury.Celkom_P4.ToString() : string.Empty;
				this.notLoggedInWithdrawalCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaVyber.Pocet_P4.ToString() : string.Empty;
				this.notLoggedInWithdrawalSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaVyber.Celkom_P4.ToString() : string.Empty;
				this.notLoggedInExchangeCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaZamena.Pocet_P4.ToString() : string.Empty;
				this.notLoggedInPositionCaptionLabel.Visible = false;
				this.notLoggedInPositionCountLabel.Visible = false;
				break;
			// Slot5: same shape as Slot1, reading the _P5 fields.
			case PayerSlot.Slot5:
				this.loggedInReceiptCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaPokladnicnyDoklad.Pocet_P5.ToString() : string.Empty;
				this.loggedInReceiptSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaPokladnicnyDoklad.Celkom_P5.ToString() : string.Empty;
				this.loggedInDepositCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaVklad.Pocet_P5.ToString() : string.Empty;
				this.loggedInDepositSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaVklad.Celkom_P5.ToString() : string.Empty;
				this.loggedInCorrectionCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaOprava.Pocet_P5.ToString() : string.Empty;
				this.loggedInCorrectionSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaOprava.Celkom_P5.ToString() : string.Empty;
				this.loggedInInvoiceCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaUhradaFaktury.Pocet_P5.ToString() : string.Empty;
				this.loggedInInvoiceSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaUhradaFaktury.Celkom_P5.ToString() : string.Empty;
				this.loggedInWithdrawalCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaVyber.Pocet_P5.ToString() : string.Empty;
				this.loggedInWithdrawalSumLabel.Text = loggedInSums != null ? loggedInSums.PlatidlaVyber.Celkom_P5.ToString() : string.Empty;
				this.loggedInExchangeCountLabel.Text = loggedInCounts != null ? loggedInCounts.PlatidlaZamena.Pocet_P5.ToString() : string.Empty;
				this.loggedInPositionCaptionLabel.Visible = false;
				this.loggedInPositionCountLabel.Visible = false;
				this.notLoggedInReceiptCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaPokladnicnyDoklad.Pocet_P5.ToString() : string.Empty;
				this.notLoggedInReceiptSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaPokladnicnyDoklad.Celkom_P5.ToString() : string.Empty;
				this.notLoggedInDepositCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaVklad.Pocet_P5.ToString() : string.Empty;
				this.notLoggedInDepositSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaVklad.Celkom_P5.ToString() : string.Empty;
				this.notLoggedInCorrectionCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaOprava.Pocet_P5.ToString() : string.Empty;
				this.notLoggedInCorrectionSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaOprava.Celkom_P5.ToString() : string.Empty;
				this.notLoggedInInvoiceCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaUhradaFaktury.Pocet_P5.ToString() : string.Empty;
				this.notLoggedInInvoiceSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaUhradaFaktury.Celkom_P5.ToString() : string.Empty;
				this.notLoggedInWithdrawalCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaVyber.Pocet_P5.ToString() : string.Empty;
				this.notLoggedInWithdrawalSumLabel.Text = notLoggedInSums != null ? notLoggedInSums.PlatidlaVyber.Celkom_P5.ToString() : string.Empty;
				this.notLoggedInExchangeCountLabel.Text = notLoggedInCounts != null ? notLoggedInCounts.PlatidlaZamena.Pocet_P5.ToString() : string.Empty;
				this.notLoggedInPositionCaptionLabel.Visible = false;
				this.notLoggedInPositionCountLabel.Visible = false;
				break;
		}
	}
	/// <summary>
	/// Releases the component container only on an explicit Dispose, not from a finalizer, then
	/// lets Form release its child controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Creates and lays out every control. Layout is suspended on the containers first and resumed
	/// after all properties are set, so positions are computed once. Each of the twelve operation
	/// links gets a Tag and the same LinkClicked handler, OnOperationLinkClicked; payerSlotLink
	/// gets an empty Tag and no handler. The close button has DialogResult.Cancel and is the form's
	/// CancelButton, so Esc closes the form. Text and Name values come from
	/// StringResources.Lookup2, and the count and sum labels keep their design-time text until a
	/// closure is shown.
	/// </summary>
	private void InitializeComponent()
	{
		this.finalBalanceCaptionLabel = new System.Windows.Forms.Label();
		this.loggedInGroupBox = new System.Windows.Forms.GroupBox();
		this.loggedInExchangeLink = new System.Windows.Forms.LinkLabel();
		this.loggedInExchangeCountLabel = new System.Windows.Forms.Label();
		this.loggedInWithdrawalSumLabel = new System.Windows.Forms.Label();
		this.loggedInInvoiceSumLabel = new System.Windows.Forms.Label();
		this.loggedInCorrectionSumLabel = new System.Windows.Forms.Label();
		this.loggedInDepositSumLabel = new System.Windows.Forms.Label();
		this.loggedInCorrectionLink = new System.Windows.Forms.LinkLabel();
		this.loggedInCorrectionCountLabel = new System.Windows.Forms.Label();
		this.loggedInInvoiceLink = new System.Windows.Forms.LinkLabel();
		this.loggedInCorrectionSeparatorLabel = new System.Windows.Forms.Label();
		this.loggedInInvoiceCountLabel = new System.Windows.Forms.Label();
		this.loggedInReceiptSumLabel = new System.Windows.Forms.Label();
		this.loggedInInvoiceSeparatorLabel = new System.Windows.Forms.Label();
		this.loggedInWithdrawalSeparatorLabel = new System.Windows.Forms.Label();
		this.loggedInDepositSeparatorLabel = new System.Windows.Forms.Label();
		this.loggedInReceiptSeparatorLabel = new System.Windows.Forms.Label();
		this.loggedInReceiptLink = new System.Windows.Forms.LinkLabel();
		this.loggedInPositionCountLabel = new System.Windows.Forms.Label();
		this.loggedInReceiptCountLabel = new System.Windows.Forms.Label();
		this.loggedInPositionCaptionLabel = new System.Windows.Forms.Label();
		this.loggedInDepositLink = new System.Windows.Forms.LinkLabel();
		this.loggedInWithdrawalCountLabel = new System.Windows.Forms.Label();
		this.loggedInDepositCountLabel = new System.Windows.Forms.Label();
		this.loggedInWithdrawalLink = new System.Windows.Forms.LinkLabel();
		this.notLoggedInGroupBox = new System.Windows.Forms.GroupBox();
		this.notLoggedInExchangeLink = new System.Windows.Forms.LinkLabel();
		this.notLoggedInExchangeCountLabel = new System.Windows.Forms.Label();
		this.notLoggedInWithdrawalSumLabel = new System.Windows.Forms.Label();
		this.notLoggedInInvoiceSumLabel = new System.Windows.Forms.Label();
		this.notLoggedInDepositLink = new System.Windows.Forms.LinkLabel();
		this.notLoggedInDepositSumLabel = new System.Windows.Forms.Label();
		this.notLoggedInCorrectionSumLabel = new System.Windows.Forms.Label();
		this.notLoggedInDepositCountLabel = new System.Windows.Forms.Label();
		this.notLoggedInReceiptSumLabel = new System.Windows.Forms.Label();
		this.notLoggedInDepositSeparatorLabel = new System.Windows.Forms.Label();
		this.notLoggedInWithdrawalSeparatorLabel = new System.Windows.Forms.Label();
		this.notLoggedInInvoiceSeparatorLabel = new System.Windows.Forms.Label();
		this.notLoggedInCorrectionSeparatorLabel = new System.Windows.Forms.Label();
		this.notLoggedInReceiptSeparatorLabel = new System.Windows.Forms.Label();
		this.notLoggedInReceiptLink = new System.Windows.Forms.LinkLabel();
		this.notLoggedInPositionCountLabel = new System.Windows.Forms.Label();
		this.notLoggedInReceiptCountLabel = new System.Windows.Forms.Label();
		this.notLoggedInPositionCaptionLabel = new System.Windows.Forms.Label();
		this.notLoggedInInvoiceLink = new System.Windows.Forms.LinkLabel();
		this.notLoggedInCorrectionCountLabel = new System.Windows.Forms.Label();
		this.notLoggedInInvoiceCountLabel = new System.Windows.Forms.Label();
		this.notLoggedInCorrectionLink = new System.Windows.Forms.LinkLabel();
		this.notLoggedInWithdrawalCountLabel = new System.Windows.Forms.Label();
		this.notLoggedInWithdrawalLink = new System.Windows.Forms.LinkLabel();
		this.initialBalanceCaptionLabel = new System.Windows.Forms.Label();
		this.previousClosureValueLabel = new System.Windows.Forms.Label();
		this.previousClosureCaptionLabel = new System.Windows.Forms.Label();
		this.lastBlockValueLabel = new System.Windows.Forms.Label();
		this.lastBlockCaptionLabel = new System.Windows.Forms.Label();
		this.firstBlockValueLabel = new System.Windows.Forms.Label();
		this.firstBlockCaptionLabel = new System.Windows.Forms.Label();
		this.createdValueLabel = new System.Windows.Forms.Label();
		this.createdCaptionLabel = new System.Windows.Forms.Label();
		this.closureDateValueLabel = new System.Windows.Forms.Label();
		this.closureDateCaptionLabel = new System.Windows.Forms.Label();
		this.buttonPanel = new System.Windows.Forms.Panel();
		this.navigationPanel = new System.Windows.Forms.FlowLayoutPanel();
		this.previousButton = new System.Windows.Forms.Button();
		this.nextButton = new System.Windows.Forms.Button();
		this.closeButton = new System.Windows.Forms.Button();
		this.dateToValueLabel = new System.Windows.Forms.Label();
		this.dateToCaptionLabel = new System.Windows.Forms.Label();
		this.initialBalance1Label = new System.Windows.Forms.Label();
		this.initialBalance2Label = new System.Windows.Forms.Label();
		this.initialBalance3Label = new System.Windows.Forms.Label();
		this.initialBalance4Label = new System.Windows.Forms.Label();
		this.initialBalance5Label = new System.Windows.Forms.Label();
		this.finalBalance5Label = new System.Windows.Forms.Label();
		this.finalBalance4Label = new System.Windows.Forms.Label();
		this.finalBalance3Label = new System.Windows.Forms.Label();
		this.finalBalance2Label = new System.Windows.Forms.Label();
		this.finalBalance1Label = new System.Windows.Forms.Label();
		this.paymentMeans5HeaderLabel = new System.Windows.Forms.Label();
		this.paymentMeans4HeaderLabel = new System.Windows.Forms.Label();
		this.paymentMeans3HeaderLabel = new System.Windows.Forms.Label();
		this.paymentMeans2HeaderLabel = new System.Windows.Forms.Label();
		this.paymentMeans1HeaderLabel = new System.Windows.Forms.Label();
		this.balanceTable = new System.Windows.Forms.TableLayoutPanel();
		this.payerSlotComboBox = new System.Windows.Forms.ComboBox();
		this.payerSlotLink = new System.Windows.Forms.LinkLabel();
		this.loggedInGroupBox.SuspendLayout();
		this.notLoggedInGroupBox.SuspendLayout();
		this.buttonPanel.SuspendLayout();
		this.navigationPanel.SuspendLayout();
		this.balanceTable.SuspendLayout();
		this.SuspendLayout();
		this.finalBalanceCaptionLabel.AutoSize = true;
		this.finalBalanceCaptionLabel.Location = new System.Drawing.Point(24, 171);
		this.finalBalanceCaptionLabel.Name = StringResources.Lookup2(1497188401);
		this.finalBalanceCaptionLabel.Size = new System.Drawing.Size(95, 13);
		this.finalBalanceCaptionLabel.TabIndex = 66;
		this.finalBalanceCaptionLabel.Text = StringResources.Lookup2(1497188444);
		this.loggedInGroupBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.loggedInGroupBox.Controls.Add(this.loggedInExchangeLink);
		this.loggedInGroupBox.Controls.Add(this.loggedInExchangeCountLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInWithdrawalSumLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInInvoiceSumLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInCorrectionSumLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInDepositSumLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInCorrectionLink);
		this.loggedInGroupBox.Controls.Add(this.loggedInCorrectionCountLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInInvoiceLink);
		this.loggedInGroupBox.Controls.Add(this.loggedInCorrectionSeparatorLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInInvoiceCountLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInReceiptSumLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInInvoiceSeparatorLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInWithdrawalSeparatorLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInDepositSeparatorLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInReceiptSeparatorLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInReceiptLink);
		this.loggedInGroupBox.Controls.Add(this.loggedInPositionCountLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInReceiptCountLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInPositionCaptionLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInDepositLink);
		this.loggedInGroupBox.Controls.Add(this.loggedInWithdrawalCountLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInDepositCountLabel);
		this.loggedInGroupBox.Controls.Add(this.loggedInWithdrawalLink);
		this.loggedInGroupBox.Location = new System.Drawing.Point(11, 255);
		this.loggedInGroupBox.Name = StringResources.Lookup2(1497188459);
		this.loggedInGroupBox.Size = new System.Drawing.Size(350, 209);
		this.loggedInGroupBox.TabIndex = 64;
		this.loggedInGroupBox.TabStop = false;
		this.loggedInGroupBox.Text = StringResources.Lookup2(1497192346);
		this.loggedInExchangeLink.AutoSize = true;
		this.loggedInExchangeLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.loggedInExchangeLink.LinkColor = System.Drawing.Color.Black;
		this.loggedInExchangeLink.Location = new System.Drawing.Point(13, 164);
		this.loggedInExchangeLink.Name = StringResources.Lookup2(1497192361);
		this.loggedInExchangeLink.Size = new System.Drawing.Size(85, 13);
		this.loggedInExchangeLink.TabIndex = 60;
		this.loggedInExchangeLink.TabStop = true;
		this.loggedInExchangeLink.Tag = StringResources.Lookup2(1497192386);
		this.loggedInExchangeLink.Text = StringResources.Lookup2(1497192428);
		this.loggedInExchangeLink.VisitedLinkColor = System.Drawing.Color.Black;
		this.loggedInExchangeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOperationLinkClicked);
		this.loggedInExchangeCountLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.loggedInExchangeCountLabel.Location = new System.Drawing.Point(122, 164);
		this.loggedInExchangeCountLabel.Name = StringResources.Lookup2(1497192213);
		this.loggedInExchangeCountLabel.Size = new System.Drawing.Size(87, 13);
		this.loggedInExchangeCountLabel.TabIndex = 61;
		this.loggedInExchangeCountLabel.Text = StringResources.Lookup2(1497192237);
		this.loggedInExchangeCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.loggedInWithdrawalSumLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.loggedInWithdrawalSumLabel.Location = new System.Drawing.Point(221, 107);
		this.loggedInWithdrawalSumLabel.Margin = new System.Windows.Forms.Padding(0);
		this.loggedInWithdrawalSumLabel.Name = StringResources.Lookup2(1497192280);
		this.loggedInWithdrawalSumLabel.Size = new System.Drawing.Size(74, 13);
		this.loggedInWithdrawalSumLabel.TabIndex = 59;
		this.loggedInWithdrawalSumLabel.Text = StringResources.Lookup2(1497192237);
		this.loggedInWithdrawalSumLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.loggedInInvoiceSumLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.loggedInInvoiceSumLabel.Location = new System.Drawing.Point(221, 50);
		this.loggedInInvoiceSumLabel.Margin = new System.Windows.Forms.Padding(0);
		this.loggedInInvoiceSumLabel.Name = StringResources.Lookup2(1497192312);
		this.loggedInInvoiceSumLabel.Size = new System.Drawing.Size(74, 13);
		this.loggedInInvoiceSumLabel.TabIndex = 58;
		this.loggedInInvoiceSumLabel.Text = StringResources.Lookup2(1497192237);
		this.loggedInInvoiceSumLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.loggedInCorrectionSumLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.loggedInCorrectionSumLabel.Location = new System.Drawing.Point(221, 136);
		this.loggedInCorrectionSumLabel.Margin = new System.Windows.Forms.Padding(0);
		this.loggedInCorrectionSumLabel.Name = StringResources.Lookup2(1497192080);
		this.loggedInCorrectionSumLabel.Size = new System.Drawing.Size(74, 13);
		this.loggedInCorrectionSumLabel.TabIndex = 57;
		this.loggedInCorrectionSumLabel.Text = StringResources.Lookup2(1497192237);
		this.loggedInCorrectionSumLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.loggedInDepositSumLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.loggedInDepositSumLabel.Location = new System.Drawing.Point(221, 78);
		this.loggedInDepositSumLabel.Margin = new System.Windows.Forms.Padding(0);
		this.loggedInDepositSumLabel.Name = StringResources.Lookup2(1497192119);
		this.loggedInDepositSumLabel.Size = new System.Drawing.Size(74, 13);
		this.loggedInDepositSumLabel.TabIndex = 56;
		this.loggedInDepositSumLabel.Text = StringResources.Lookup2(1497192237);
		this.loggedInDepositSumLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.loggedInCorrectionLink.AutoSize = true;
		this.loggedInCorrectionLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.loggedInCorrectionLink.LinkColor = System.Drawing.Color.Black;
		this.loggedInCorrectionLink.Location = new System.Drawing.Point(13, 136);
		this.loggedInCorrectionLink.Name = StringResources.Lookup2(1497192151);
		this.loggedInCorrectionLink.Size = new System.Drawing.Size(74, 13);
		this.loggedInCorrectionLink.TabIndex = 45;
		this.loggedInCorrectionLink.TabStop = true;
		this.loggedInCorrectionLink.Tag = StringResources.Lookup2(1497192176);
		this.loggedInCorrectionLink.Text = StringResources.Lookup2(1497191954);
		this.loggedInCorrectionLink.VisitedLinkColor = System.Drawing.Color.Black;
		this.loggedInCorrectionLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOperationLinkClicked);
		this.loggedInCorrectionCountLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.loggedInCorrectionCountLabel.Location = new System.Drawing.Point(122, 136);
		this.loggedInCorrectionCountLabel.Name = StringResources.Lookup2(1497191941);
		this.loggedInCorrectionCountLabel.Size = new System.Drawing.Size(87, 13);
		this.loggedInCorrectionCountLabel.TabIndex = 46;
		this.loggedInCorrectionCountLabel.Text = StringResources.Lookup2(1497192237);
		this.loggedInCorrectionCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.loggedInInvoiceLink.AutoSize = true;
		this.loggedInInvoiceLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.loggedInInvoiceLink.LinkColor = System.Drawing.Color.Black;
		this.loggedInInvoiceLink.Location = new System.Drawing.Point(13, 50);
		this.loggedInInvoiceLink.Name = StringResources.Lookup2(1497191973);
		this.loggedInInvoiceLink.Size = new System.Drawing.Size(80, 13);
		this.loggedInInvoiceLink.TabIndex = 39;
		this.loggedInInvoiceLink.TabStop = true;
		this.loggedInInvoiceLink.Tag = StringResources.Lookup2(1497192063);
		this.loggedInInvoiceLink.Text = StringResources.Lookup2(1497191833);
		this.loggedInInvoiceLink.VisitedLinkColor = System.Drawing.Color.Black;
		this.loggedInInvoiceLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOperationLinkClicked);
		this.loggedInCorrectionSeparatorLabel.AutoSize = true;
		this.loggedInCorrectionSeparatorLabel.Location = new System.Drawing.Point(209, 136);
		this.loggedInCorrectionSeparatorLabel.Margin = new System.Windows.Forms.Padding(0);
		this.loggedInCorrectionSeparatorLabel.Name = StringResources.Lookup2(1497191811);
		this.loggedInCorrectionSeparatorLabel.Size = new System.Drawing.Size(12, 13);
		this.loggedInCorrectionSeparatorLabel.TabIndex = 51;
		this.loggedInCorrectionSeparatorLabel.Text = StringResources.Lookup2(1497172876);
		this.loggedInInvoiceCountLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.loggedInInvoiceCountLabel.Location = new System.Drawing.Point(122, 50);
		this.loggedInInvoiceCountLabel.Name = StringResources.Lookup2(1497191870);
		this.loggedInInvoiceCountLabel.Size = new System.Drawing.Size(87, 13);
		this.loggedInInvoiceCountLabel.TabIndex = 40;
		this.loggedInInvoiceCountLabel.Text = StringResources.Lookup2(1497192237);
		this.loggedInInvoiceCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.loggedInReceiptSumLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.loggedInReceiptSumLabel.Location = new System.Drawing.Point(221, 21);
		this.loggedInReceiptSumLabel.Margin = new System.Windows.Forms.Padding(0);
		this.loggedInReceiptSumLabel.Name = StringResources.Lookup2(1497191895);
		this.loggedInReceiptSumLabel.Size = new System.Drawing.Size(74, 13);
		this.loggedInReceiptSumLabel.TabIndex = 55;
		this.loggedInReceiptSumLabel.Text = StringResources.Lookup2(1497192237);
		this.loggedInReceiptSumLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.loggedInInvoiceSeparatorLabel.AutoSize = true;
		this.loggedInInvoiceSeparatorLabel.Location = new System.Drawing.Point(209, 50);
		this.loggedInInvoiceSeparatorLabel.Margin = new System.Windows.Forms.Padding(0);
		this.loggedInInvoiceSeparatorLabel.Name = StringResources.Lookup2(1497191907);
		this.loggedInInvoiceSeparatorLabel.Size = new System.Drawing.Size(12, 13);
		this.loggedInInvoiceSeparatorLabel.TabIndex = 52;
		this.loggedInInvoiceSeparatorLabel.Text = StringResources.Lookup2(1497172876);
		this.loggedInWithdrawalSeparatorLabel.AutoSize = true;
		this.loggedInWithdrawalSeparatorLabel.Location = new System.Drawing.Point(209, 107);
		this.loggedInWithdrawalSeparatorLabel.Margin = new System.Windows.Forms.Padding(0);
		this.loggedInWithdrawalSeparatorLabel.Name = StringResources.Lookup2(1497191710);
		this.loggedInWithdrawalSeparatorLabel.Size = new System.Drawing.Size(12, 13);
		this.loggedInWithdrawalSeparatorLabel.TabIndex = 53;
		this.loggedInWithdrawalSeparatorLabel.Text = StringResources.Lookup2(1497172876);
		this.loggedInDepositSeparatorLabel.AutoSize = true;
		this.loggedInDepositSeparatorLabel.Location = new System.Drawing.Point(209, 78);
		this.loggedInDepositSeparatorLabel.Margin = new System.Windows.Forms.Padding(0);
		this.loggedInDepositSeparatorLabel.Name = StringResources.Lookup2(1497191689);
		this.loggedInDepositSeparatorLabel.Size = new System.Drawing.Size(12, 13);
		this.loggedInDepositSeparatorLabel.TabIndex = 50;
		this.loggedInDepositSeparatorLabel.Text = StringResources.Lookup2(1497172876);
		this.loggedInReceiptSeparatorLabel.AutoSize = true;
		this.loggedInReceiptSeparatorLabel.Location = new System.Drawing.Point(209, 21);
		this.loggedInReceiptSeparatorLabel.Margin = new System.Windows.Forms.Padding(0);
		this.loggedInReceiptSeparatorLabel.Name = StringResources.Lookup2(1497183042);
		this.loggedInReceiptSeparatorLabel.Size = new System.Drawing.Size(12, 13);
		this.loggedInReceiptSeparatorLabel.TabIndex = 49;
		this.loggedInReceiptSeparatorLabel.Text = StringResources.Lookup2(1497172876);
		this.loggedInReceiptLink.AutoSize = true;
		this.loggedInReceiptLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.loggedInReceiptLink.LinkColor = System.Drawing.Color.Black;
		this.loggedInReceiptLink.Location = new System.Drawing.Point(13, 21);
		this.loggedInReceiptLink.Name = StringResources.Lookup2(1497191684);
		this.loggedInReceiptLink.Size = new System.Drawing.Size(103, 13);
		this.loggedInReceiptLink.TabIndex = 37;
		this.loggedInReceiptLink.TabStop = true;
		this.loggedInReceiptLink.Tag = StringResources.Lookup2(1497191762);
		this.loggedInReceiptLink.Text = StringResources.Lookup2(1497191804);
		this.loggedInReceiptLink.VisitedLinkColor = System.Drawing.Color.Black;
		this.loggedInReceiptLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOperationLinkClicked);
		this.loggedInPositionCountLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.loggedInPositionCountLabel.Location = new System.Drawing.Point(122, 192);
		this.loggedInPositionCountLabel.Name = StringResources.Lookup2(1497191567);
		this.loggedInPositionCountLabel.Size = new System.Drawing.Size(87, 13);
		this.loggedInPositionCountLabel.TabIndex = 48;
		this.loggedInPositionCountLabel.Text = StringResources.Lookup2(1497192237);
		this.loggedInPositionCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.loggedInReceiptCountLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.loggedInReceiptCountLabel.Location = new System.Drawing.Point(122, 21);
		this.loggedInReceiptCountLabel.Name = StringResources.Lookup2(1497191599);
		this.loggedInReceiptCountLabel.Size = new System.Drawing.Size(87, 13);
		this.loggedInReceiptCountLabel.TabIndex = 38;
		this.loggedInReceiptCountLabel.Text = StringResources.Lookup2(1497192237);
		this.loggedInReceiptCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.loggedInPositionCaptionLabel.AutoSize = true;
		this.loggedInPositionCaptionLabel.Location = new System.Drawing.Point(13, 192);
		this.loggedInPositionCaptionLabel.Name = StringResources.Lookup2(1497191620);
		this.loggedInPositionCaptionLabel.Size = new System.Drawing.Size(43, 13);
		this.loggedInPositionCaptionLabel.TabIndex = 47;
		this.loggedInPositionCaptionLabel.TabStop = true;
		this.loggedInPositionCaptionLabel.Text = StringResources.Lookup2(1497191653);
		this.loggedInDepositLink.AutoSize = true;
		this.loggedInDepositLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.loggedInDepositLink.LinkColor = System.Drawing.Color.Black;
		this.loggedInDepositLink.Location = new System.Drawing.Point(13, 78);
		this.loggedInDepositLink.Name = StringResources.Lookup2(1497191447);
		this.loggedInDepositLink.Size = new System.Drawing.Size(37, 13);
		this.loggedInDepositLink.TabIndex = 41;
		this.loggedInDepositLink.TabStop = true;
		this.loggedInDepositLink.Tag = StringResources.Lookup2(1497191473);
		this.loggedInDepositLink.Text = StringResources.Lookup2(1497191507);
		this.loggedInDepositLink.VisitedLinkColor = System.Drawing.Color.Black;
		this.loggedInDepositLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOperationLinkClicked);
		this.loggedInWithdrawalCountLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.loggedInWithdrawalCountLabel.Location = new System.Drawing.Point(122, 107);
		this.loggedInWithdrawalCountLabel.Name = StringResources.Lookup2(1497191502);
		this.loggedInWithdrawalCountLabel.Size = new System.Drawing.Size(87, 13);
		this.loggedInWithdrawalCountLabel.TabIndex = 44;
		this.loggedInWithdrawalCountLabel.Text = StringResources.Lookup2(1497192237);
		this.loggedInWithdrawalCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.loggedInDepositCountLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.loggedInDepositCountLabel.Location = new System.Drawing.Point(122, 78);
		this.loggedInDepositCountLabel.Name = StringResources.Lookup2(1497191535);
		this.loggedInDepositCountLabel.Size = new System.Drawing.Size(87, 13);
		this.loggedInDepositCountLabel.TabIndex = 42;
		this.loggedInDepositCountLabel.Text = StringResources.Lookup2(1497192237);
		this.loggedInDepositCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.loggedInWithdrawalLink.AutoSize = true;
		this.loggedInWithdrawalLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.loggedInWithdrawalLink.LinkColor = System.Drawing.Color.Black;
		this.loggedInWithdrawalLink.Location = new System.Drawing.Point(13, 107);
		this.loggedInWithdrawalLink.Name = StringResources.Lookup2(1497191304);
		this.loggedInWithdrawalLink.Size = new System.Drawing.Size(37, 13);
		this.loggedInWithdrawalLink.TabIndex = 43;
		this.loggedInWithdrawalLink.TabStop = true;
		this.loggedInWithdrawalLink.Tag = StringResources.Lookup2(1497191338);
		this.loggedInWithdrawalLink.Text = StringResources.Lookup2(1497191380);
		this.loggedInWithdrawalLink.VisitedLinkColor = System.Drawing.Color.Black;
		this.loggedInWithdrawalLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOperationLinkClicked);
		this.notLoggedInGroupBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInExchangeLink);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInExchangeCountLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInWithdrawalSumLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInInvoiceSumLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInDepositLink);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInDepositSumLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInCorrectionSumLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInDepositCountLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInReceiptSumLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInDepositSeparatorLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInWithdrawalSeparatorLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInInvoiceSeparatorLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInCorrectionSeparatorLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInReceiptSeparatorLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInReceiptLink);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInPositionCountLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInReceiptCountLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInPositionCaptionLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInInvoiceLink);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInCorrectionCountLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInInvoiceCountLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInCorrectionLink);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInWithdrawalCountLabel);
		this.notLoggedInGroupBox.Controls.Add(this.notLoggedInWithdrawalLink);
		this.notLoggedInGroupBox.Location = new System.Drawing.Point(366, 255);
		this.notLoggedInGroupBox.Name = StringResources.Lookup2(1497191367);
		this.notLoggedInGroupBox.Size = new System.Drawing.Size(374, 209);
		this.notLoggedInGroupBox.TabIndex = 65;
		this.notLoggedInGroupBox.TabStop = false;
		this.notLoggedInGroupBox.Text = StringResources.Lookup2(1497191412);
		this.notLoggedInExchangeLink.AutoSize = true;
		this.notLoggedInExchangeLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.notLoggedInExchangeLink.LinkColor = System.Drawing.Color.Black;
		this.notLoggedInExchangeLink.Location = new System.Drawing.Point(13, 164);
		this.notLoggedInExchangeLink.Name = StringResources.Lookup2(1497191231);
		this.notLoggedInExchangeLink.Size = new System.Drawing.Size(85, 13);
		this.notLoggedInExchangeLink.TabIndex = 72;
		this.notLoggedInExchangeLink.TabStop = true;
		this.notLoggedInExchangeLink.Tag = StringResources.Lookup2(1497191254);
		this.notLoggedInExchangeLink.Text = StringResources.Lookup2(1497192428);
		this.notLoggedInExchangeLink.VisitedLinkColor = System.Drawing.Color.Black;
		this.notLoggedInExchangeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOperationLinkClicked);
		this.notLoggedInExchangeCountLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.notLoggedInExchangeCountLabel.Location = new System.Drawing.Point(119, 164);
		this.notLoggedInExchangeCountLabel.Name = StringResources.Lookup2(1497191287);
		this.notLoggedInExchangeCountLabel.Size = new System.Drawing.Size(89, 13);
		this.notLoggedInExchangeCountLabel.TabIndex = 73;
		this.notLoggedInExchangeCountLabel.Text = StringResources.Lookup2(1497192237);
		this.notLoggedInExchangeCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.notLoggedInWithdrawalSumLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.notLoggedInWithdrawalSumLabel.Location = new System.Drawing.Point(220, 107);
		this.notLoggedInWithdrawalSumLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInWithdrawalSumLabel.Name = StringResources.Lookup2(1497191053);
		this.notLoggedInWithdrawalSumLabel.Size = new System.Drawing.Size(66, 13);
		this.notLoggedInWithdrawalSumLabel.TabIndex = 71;
		this.notLoggedInWithdrawalSumLabel.Text = StringResources.Lookup2(1497192237);
		this.notLoggedInWithdrawalSumLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.notLoggedInInvoiceSumLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.notLoggedInInvoiceSumLabel.Location = new System.Drawing.Point(220, 50);
		this.notLoggedInInvoiceSumLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInInvoiceSumLabel.Name = StringResources.Lookup2(1497191075);
		this.notLoggedInInvoiceSumLabel.Size = new System.Drawing.Size(66, 13);
		this.notLoggedInInvoiceSumLabel.TabIndex = 70;
		this.notLoggedInInvoiceSumLabel.Text = StringResources.Lookup2(1497192237);
		this.notLoggedInInvoiceSumLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.notLoggedInDepositLink.AutoSize = true;
		this.notLoggedInDepositLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.notLoggedInDepositLink.LinkColor = System.Drawing.Color.Black;
		this.notLoggedInDepositLink.Location = new System.Drawing.Point(13, 78);
		this.notLoggedInDepositLink.Name = StringResources.Lookup2(1497191161);
		this.notLoggedInDepositLink.Size = new System.Drawing.Size(37, 13);
		this.notLoggedInDepositLink.TabIndex = 41;
		this.notLoggedInDepositLink.TabStop = true;
		this.notLoggedInDepositLink.Tag = StringResources.Lookup2(1497190937);
		this.notLoggedInDepositLink.Text = StringResources.Lookup2(1497191507);
		this.notLoggedInDepositLink.VisitedLinkColor = System.Drawing.Color.Black;
		this.notLoggedInDepositLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOperationLinkClicked);
		this.notLoggedInDepositSumLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.notLoggedInDepositSumLabel.Location = new System.Drawing.Point(220, 78);
		this.notLoggedInDepositSumLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInDepositSumLabel.Name = StringResources.Lookup2(1497190970);
		this.notLoggedInDepositSumLabel.Size = new System.Drawing.Size(66, 13);
		this.notLoggedInDepositSumLabel.TabIndex = 68;
		this.notLoggedInDepositSumLabel.Text = StringResources.Lookup2(1497192237);
		this.notLoggedInDepositSumLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.notLoggedInCorrectionSumLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.notLoggedInCorrectionSumLabel.Location = new System.Drawing.Point(220, 136);
		this.notLoggedInCorrectionSumLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInCorrectionSumLabel.Name = StringResources.Lookup2(1497191000);
		this.notLoggedInCorrectionSumLabel.Size = new System.Drawing.Size(66, 13);
		this.notLoggedInCorrectionSumLabel.TabIndex = 69;
		this.notLoggedInCorrectionSumLabel.Text = StringResources.Lookup2(1497192237);
		this.notLoggedInCorrectionSumLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.notLoggedInDepositCountLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.notLoggedInDepositCountLabel.Location = new System.Drawing.Point(119, 78);
		this.notLoggedInDepositCountLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInDepositCountLabel.Name = StringResources.Lookup2(1497191037);
		this.notLoggedInDepositCountLabel.Size = new System.Drawing.Size(89, 13);
		this.notLoggedInDepositCountLabel.TabIndex = 42;
		this.notLoggedInDepositCountLabel.Text = StringResources.Lookup2(1497192237);
		this.notLoggedInDepositCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.notLoggedInReceiptSumLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.notLoggedInReceiptSumLabel.Location = new System.Drawing.Point(220, 21);
		this.notLoggedInReceiptSumLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInReceiptSumLabel.Name = StringResources.Lookup2(1497190812);
		this.notLoggedInReceiptSumLabel.Size = new System.Drawing.Size(66, 13);
		this.notLoggedInReceiptSumLabel.TabIndex = 67;
		this.notLoggedInReceiptSumLabel.Text = StringResources.Lookup2(1497192237);
		this.notLoggedInReceiptSumLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.notLoggedInDepositSeparatorLabel.AutoSize = true;
		this.notLoggedInDepositSeparatorLabel.Location = new System.Drawing.Point(209, 78);
		this.notLoggedInDepositSeparatorLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInDepositSeparatorLabel.Name = StringResources.Lookup2(1497190830);
		this.notLoggedInDepositSeparatorLabel.Size = new System.Drawing.Size(12, 13);
		this.notLoggedInDepositSeparatorLabel.TabIndex = 62;
		this.notLoggedInDepositSeparatorLabel.Text = StringResources.Lookup2(1497172876);
		this.notLoggedInWithdrawalSeparatorLabel.AutoSize = true;
		this.notLoggedInWithdrawalSeparatorLabel.Location = new System.Drawing.Point(209, 107);
		this.notLoggedInWithdrawalSeparatorLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInWithdrawalSeparatorLabel.Name = StringResources.Lookup2(1497190872);
		this.notLoggedInWithdrawalSeparatorLabel.Size = new System.Drawing.Size(12, 13);
		this.notLoggedInWithdrawalSeparatorLabel.TabIndex = 65;
		this.notLoggedInWithdrawalSeparatorLabel.Text = StringResources.Lookup2(1497172876);
		this.notLoggedInInvoiceSeparatorLabel.AutoSize = true;
		this.notLoggedInInvoiceSeparatorLabel.Location = new System.Drawing.Point(209, 50);
		this.notLoggedInInvoiceSeparatorLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInInvoiceSeparatorLabel.Name = StringResources.Lookup2(1497190858);
		this.notLoggedInInvoiceSeparatorLabel.Size = new System.Drawing.Size(12, 13);
		this.notLoggedInInvoiceSeparatorLabel.TabIndex = 64;
		this.notLoggedInInvoiceSeparatorLabel.Text = StringResources.Lookup2(1497172876);
		this.notLoggedInCorrectionSeparatorLabel.AutoSize = true;
		this.notLoggedInCorrectionSeparatorLabel.Location = new System.Drawing.Point(209, 136);
		this.notLoggedInCorrectionSeparatorLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInCorrectionSeparatorLabel.Name = StringResources.Lookup2(1497190852);
		this.notLoggedInCorrectionSeparatorLabel.Size = new System.Drawing.Size(12, 13);
		this.notLoggedInCorrectionSeparatorLabel.TabIndex = 63;
		this.notLoggedInCorrectionSeparatorLabel.Text = StringResources.Lookup2(1497172876);
		this.notLoggedInReceiptSeparatorLabel.AutoSize = true;
		this.notLoggedInReceiptSeparatorLabel.Location = new System.Drawing.Point(208, 21);
		this.notLoggedInReceiptSeparatorLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInReceiptSeparatorLabel.Name = StringResources.Lookup2(1497190902);
		this.notLoggedInReceiptSeparatorLabel.Size = new System.Drawing.Size(12, 13);
		this.notLoggedInReceiptSeparatorLabel.TabIndex = 61;
		this.notLoggedInReceiptSeparatorLabel.Text = StringResources.Lookup2(1497172876);
		this.notLoggedInReceiptLink.AutoSize = true;
		this.notLoggedInReceiptLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.notLoggedInReceiptLink.LinkColor = System.Drawing.Color.Black;
		this.notLoggedInReceiptLink.Location = new System.Drawing.Point(13, 21);
		this.notLoggedInReceiptLink.Name = StringResources.Lookup2(1497190880);
		this.notLoggedInReceiptLink.Size = new System.Drawing.Size(103, 13);
		this.notLoggedInReceiptLink.TabIndex = 37;
		this.notLoggedInReceiptLink.TabStop = true;
		this.notLoggedInReceiptLink.Tag = StringResources.Lookup2(1497190716);
		this.notLoggedInReceiptLink.Text = StringResources.Lookup2(1497191804);
		this.notLoggedInReceiptLink.VisitedLinkColor = System.Drawing.Color.Black;
		this.notLoggedInReceiptLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOperationLinkClicked);
		this.notLoggedInPositionCountLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.notLoggedInPositionCountLabel.Location = new System.Drawing.Point(119, 192);
		this.notLoggedInPositionCountLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInPositionCountLabel.Name = StringResources.Lookup2(1497190749);
		this.notLoggedInPositionCountLabel.Size = new System.Drawing.Size(89, 13);
		this.notLoggedInPositionCountLabel.TabIndex = 48;
		this.notLoggedInPositionCountLabel.Text = StringResources.Lookup2(1497192237);
		this.notLoggedInPositionCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.notLoggedInReceiptCountLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.notLoggedInReceiptCountLabel.Location = new System.Drawing.Point(119, 21);
		this.notLoggedInReceiptCountLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInReceiptCountLabel.Name = StringResources.Lookup2(1497190771);
		this.notLoggedInReceiptCountLabel.Size = new System.Drawing.Size(89, 13);
		this.notLoggedInReceiptCountLabel.TabIndex = 38;
		this.notLoggedInReceiptCountLabel.Text = StringResources.Lookup2(1497192237);
		this.notLoggedInReceiptCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.notLoggedInPositionCaptionLabel.AutoSize = true;
		this.notLoggedInPositionCaptionLabel.Location = new System.Drawing.Point(13, 192);
		this.notLoggedInPositionCaptionLabel.Name = StringResources.Lookup2(1497190542);
		this.notLoggedInPositionCaptionLabel.Size = new System.Drawing.Size(43, 13);
		this.notLoggedInPositionCaptionLabel.TabIndex = 47;
		this.notLoggedInPositionCaptionLabel.TabStop = true;
		this.notLoggedInPositionCaptionLabel.Text = StringResources.Lookup2(1497191653);
		this.notLoggedInInvoiceLink.AutoSize = true;
		this.notLoggedInInvoiceLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.notLoggedInInvoiceLink.LinkColor = System.Drawing.Color.Black;
		this.notLoggedInInvoiceLink.Location = new System.Drawing.Point(13, 50);
		this.notLoggedInInvoiceLink.Name = StringResources.Lookup2(1497190573);
		this.notLoggedInInvoiceLink.Size = new System.Drawing.Size(80, 13);
		this.notLoggedInInvoiceLink.TabIndex = 39;
		this.notLoggedInInvoiceLink.TabStop = true;
		this.notLoggedInInvoiceLink.Tag = StringResources.Lookup2(1497190597);
		this.notLoggedInInvoiceLink.Text = StringResources.Lookup2(1497191833);
		this.notLoggedInInvoiceLink.VisitedLinkColor = System.Drawing.Color.Black;
		this.notLoggedInInvoiceLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOperationLinkClicked);
		this.notLoggedInCorrectionCountLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.notLoggedInCorrectionCountLabel.Location = new System.Drawing.Point(119, 136);
		this.notLoggedInCorrectionCountLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInCorrectionCountLabel.Name = StringResources.Lookup2(1497190630);
		this.notLoggedInCorrectionCountLabel.Size = new System.Drawing.Size(89, 13);
		this.notLoggedInCorrectionCountLabel.TabIndex = 46;
		this.notLoggedInCorrectionCountLabel.Text = StringResources.Lookup2(1497192237);
		this.notLoggedInCorrectionCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.notLoggedInInvoiceCountLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.notLoggedInInvoiceCountLabel.Location = new System.Drawing.Point(119, 50);
		this.notLoggedInInvoiceCountLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInInvoiceCountLabel.Name = StringResources.Lookup2(1497190404);
		this.notLoggedInInvoiceCountLabel.Size = new System.Drawing.Size(89, 13);
		this.notLoggedInInvoiceCountLabel.TabIndex = 40;
		this.notLoggedInInvoiceCountLabel.Text = StringResources.Lookup2(1497192237);
		this.notLoggedInInvoiceCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.notLoggedInCorrectionLink.AutoSize = true;
		this.notLoggedInCorrectionLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.notLoggedInCorrectionLink.LinkColor = System.Drawing.Color.Black;
		this.notLoggedInCorrectionLink.Location = new System.Drawing.Point(13, 136);
		this.notLoggedInCorrectionLink.Name = StringResources.Lookup2(1497190483);
		this.notLoggedInCorrectionLink.Size = new System.Drawing.Size(74, 13);
		this.notLoggedInCorrectionLink.TabIndex = 45;
		this.notLoggedInCorrectionLink.TabStop = true;
		this.notLoggedInCorrectionLink.Tag = StringResources.Lookup2(1497190514);
		this.notLoggedInCorrectionLink.Text = StringResources.Lookup2(1497191954);
		this.notLoggedInCorrectionLink.VisitedLinkColor = System.Drawing.Color.Black;
		this.notLoggedInCorrectionLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOperationLinkClicked);
		this.notLoggedInWithdrawalCountLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.notLoggedInWithdrawalCountLabel.Location = new System.Drawing.Point(119, 107);
		this.notLoggedInWithdrawalCountLabel.Margin = new System.Windows.Forms.Padding(0);
		this.notLoggedInWithdrawalCountLabel.Name = StringResources.Lookup2(1497194387);
		this.notLoggedInWithdrawalCountLabel.Size = new System.Drawing.Size(89, 13);
		this.notLoggedInWithdrawalCountLabel.TabIndex = 44;
		this.notLoggedInWithdrawalCountLabel.Text = StringResources.Lookup2(1497192237);
		this.notLoggedInWithdrawalCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.notLoggedInWithdrawalLink.AutoSize = true;
		this.notLoggedInWithdrawalLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.notLoggedInWithdrawalLink.LinkColor = System.Drawing.Color.Black;
		this.notLoggedInWithdrawalLink.Location = new System.Drawing.Point(13, 107);
		this.notLoggedInWithdrawalLink.Name = StringResources.Lookup2(1497194418);
		this.notLoggedInWithdrawalLink.Size = new System.Drawing.Size(37, 13);
		this.notLoggedInWithdrawalLink.TabIndex = 43;
		this.notLoggedInWithdrawalLink.TabStop = true;
		this.notLoggedInWithdrawalLink.Tag = StringResources.Lookup2(1497194450);
		this.notLoggedInWithdrawalLink.Text = StringResources.Lookup2(1497191380);
		this.notLoggedInWithdrawalLink.VisitedLinkColor = System.Drawing.Color.Black;
		this.notLoggedInWithdrawalLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOperationLinkClicked);
		this.initialBalanceCaptionLabel.AutoSize = true;
		this.initialBalanceCaptionLabel.Location = new System.Drawing.Point(24, 141);
		this.initialBalanceCaptionLabel.Name = StringResources.Lookup2(1497194483);
		this.initialBalanceCaptionLabel.Size = new System.Drawing.Size(106, 13);
		this.initialBalanceCaptionLabel.TabIndex = 62;
		this.initialBalanceCaptionLabel.Text = StringResources.Lookup2(1497194259);
		this.previousClosureValueLabel.AutoSize = true;
		this.previousClosureValueLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.previousClosureValueLabel.Location = new System.Drawing.Point(485, 78);
		this.previousClosureValueLabel.Name = StringResources.Lookup2(1497194284);
		this.previousClosureValueLabel.Size = new System.Drawing.Size(163, 13);
		this.previousClosureValueLabel.TabIndex = 61;
		this.previousClosureValueLabel.Text = StringResources.Lookup2(1497194310);
		this.previousClosureCaptionLabel.AutoSize = true;
		this.previousClosureCaptionLabel.Location = new System.Drawing.Point(343, 78);
		this.previousClosureCaptionLabel.Name = StringResources.Lookup2(1497194342);
		this.previousClosureCaptionLabel.Size = new System.Drawing.Size(133, 13);
		this.previousClosureCaptionLabel.TabIndex = 60;
		this.previousClosureCaptionLabel.Text = StringResources.Lookup2(1497194169);
		this.lastBlockValueLabel.AutoSize = true;
		this.lastBlockValueLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.lastBlockValueLabel.Location = new System.Drawing.Point(484, 48);
		this.lastBlockValueLabel.Name = StringResources.Lookup2(1497194202);
		this.lastBlockValueLabel.Size = new System.Drawing.Size(91, 13);
		this.lastBlockValueLabel.TabIndex = 59;
		this.lastBlockValueLabel.Text = StringResources.Lookup2(1497194183);
		this.lastBlockCaptionLabel.AutoSize = true;
		this.lastBlockCaptionLabel.Location = new System.Drawing.Point(343, 48);
		this.lastBlockCaptionLabel.Name = StringResources.Lookup2(1497194218);
		this.lastBlockCaptionLabel.Size = new System.Drawing.Size(117, 13);
		this.lastBlockCaptionLabel.TabIndex = 58;
		this.lastBlockCaptionLabel.Text = StringResources.Lookup2(1497194000);
		this.firstBlockValueLabel.AutoSize = true;
		this.firstBlockValueLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.firstBlockValueLabel.Location = new System.Drawing.Point(484, 18);
		this.firstBlockValueLabel.Name = StringResources.Lookup2(1497194035);
		this.firstBlockValueLabel.Size = new System.Drawing.Size(65, 13);
		this.firstBlockValueLabel.TabIndex = 57;
		this.firstBlockValueLabel.Text = StringResources.Lookup2(1497194020);
		this.firstBlockCaptionLabel.AutoSize = true;
		this.firstBlockCaptionLabel.Location = new System.Drawing.Point(343, 18);
		this.firstBlockCaptionLabel.Name = StringResources.Lookup2(1497194059);
		this.firstBlockCaptionLabel.Size = new System.Drawing.Size(95, 13);
		this.firstBlockCaptionLabel.TabIndex = 56;
		this.firstBlockCaptionLabel.Text = StringResources.Lookup2(1497194109);
		this.createdValueLabel.AutoSize = true;
		this.createdValueLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.createdValueLabel.Location = new System.Drawing.Point(166, 18);
		this.createdValueLabel.Name = StringResources.Lookup2(1497194084);
		this.createdValueLabel.Size = new System.Drawing.Size(111, 13);
		this.createdValueLabel.TabIndex = 55;
		this.createdValueLabel.Text = StringResources.Lookup2(1497193862);
		this.createdCaptionLabel.AutoSize = true;
		this.createdCaptionLabel.Location = new System.Drawing.Point(24, 18);
		this.createdCaptionLabel.Name = StringResources.Lookup2(1497193902);
		this.createdCaptionLabel.Size = new System.Drawing.Size(93, 13);
		this.createdCaptionLabel.TabIndex = 54;
		this.createdCaptionLabel.Text = StringResources.Lookup2(1497186986);
		this.closureDateValueLabel.AutoSize = true;
		this.closureDateValueLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.closureDateValueLabel.Location = new System.Drawing.Point(166, 48);
		this.closureDateValueLabel.Name = StringResources.Lookup2(1497193929);
		this.closureDateValueLabel.Size = new System.Drawing.Size(129, 13);
		this.closureDateValueLabel.TabIndex = 53;
		this.closureDateValueLabel.Text = StringResources.Lookup2(1497193962);
		this.closureDateCaptionLabel.AutoSize = true;
		this.closureDateCaptionLabel.Location = new System.Drawing.Point(24, 48);
		this.closureDateCaptionLabel.Name = StringResources.Lookup2(1497193744);
		this.closureDateCaptionLabel.Size = new System.Drawing.Size(108, 13);
		this.closureDateCaptionLabel.TabIndex = 52;
		this.closureDateCaptionLabel.Text = StringResources.Lookup2(1497193778);
		this.buttonPanel.BackColor = System.Drawing.Color.WhiteSmoke;
		this.buttonPanel.Controls.Add(this.navigationPanel);
		this.buttonPanel.Controls.Add(this.closeButton);
		this.buttonPanel.Dock = DockStyle.Bottom;
		this.buttonPanel.Location = new System.Drawing.Point(0, 473);
		this.buttonPanel.Name = StringResources.Lookup2(1497176497);
		this.buttonPanel.Size = new System.Drawing.Size(750, 50);
		this.buttonPanel.TabIndex = 68;
		this.navigationPanel.Controls.Add(this.previousButton);
		this.navigationPanel.Controls.Add(this.nextButton);
		this.navigationPanel.Location = new System.Drawing.Point(432, 0);
		this.navigationPanel.Name = StringResources.Lookup2(1497193816);
		this.navigationPanel.Size = new System.Drawing.Size(209, 50);
		this.navigationPanel.TabIndex = 5;
		this.previousButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.previousButton.Location = new System.Drawing.Point(1, 7);
		this.previousButton.Margin = new System.Windows.Forms.Padding(1, 7, 0, 7);
		this.previousButton.Name = StringResources.Lookup2(1497193796);
		this.previousButton.Size = new System.Drawing.Size(102, 36);
		this.previousButton.TabIndex = 3;
		this.previousButton.Text = StringResources.Lookup2(1497193846);
		this.previousButton.UseVisualStyleBackColor = true;
		this.nextButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.nextButton.Location = new System.Drawing.Point(106, 7);
		this.nextButton.Margin = new System.Windows.Forms.Padding(3, 7, 0, 7);
		this.nextButton.Name = StringResources.Lookup2(1497193625);
		this.nextButton.Size = new System.Drawing.Size(102, 36);
		this.nextButton.TabIndex = 1;
		this.nextButton.Text = StringResources.Lookup2(1497193611);
		this.nextButton.UseVisualStyleBackColor = true;
		this.closeButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.closeButton.Location = new System.Drawing.Point(642, 7);
		this.closeButton.Name = StringResources.Lookup2(1497176492);
		this.closeButton.Size = new System.Drawing.Size(102, 36);
		this.closeButton.TabIndex = 4;
		this.closeButton.Text = StringResources.Lookup2(1497193657);
		this.closeButton.UseVisualStyleBackColor = true;
		this.dateToValueLabel.AutoSize = true;
		this.dateToValueLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.dateToValueLabel.Location = new System.Drawing.Point(166, 78);
		this.dateToValueLabel.Name = StringResources.Lookup2(1497193634);
		this.dateToValueLabel.Size = new System.Drawing.Size(123, 13);
		this.dateToValueLabel.TabIndex = 70;
		this.dateToValueLabel.Text = StringResources.Lookup2(1497193667);
		this.dateToCaptionLabel.AutoSize = true;
		this.dateToCaptionLabel.Location = new System.Drawing.Point(24, 78);
		this.dateToCaptionLabel.Name = StringResources.Lookup2(1497193706);
		this.dateToCaptionLabel.Size = new System.Drawing.Size(104, 13);
		this.dateToCaptionLabel.TabIndex = 69;
		this.dateToCaptionLabel.Text = StringResources.Lookup2(1497193492);
		this.initialBalance1Label.AutoSize = true;
		this.initialBalance1Label.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.initialBalance1Label.Location = new System.Drawing.Point(83, 30);
		this.initialBalance1Label.Name = StringResources.Lookup2(1497193522);
		this.initialBalance1Label.Size = new System.Drawing.Size(30, 13);
		this.initialBalance1Label.TabIndex = 71;
		this.initialBalance1Label.Text = StringResources.Lookup2(1497193559);
		this.initialBalance2Label.AutoSize = true;
		this.initialBalance2Label.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.initialBalance2Label.Location = new System.Drawing.Point(198, 30);
		this.initialBalance2Label.Name = StringResources.Lookup2(1497193548);
		this.initialBalance2Label.Size = new System.Drawing.Size(30, 13);
		this.initialBalance2Label.TabIndex = 72;
		this.initialBalance2Label.Text = StringResources.Lookup2(1497193569);
		this.initialBalance3Label.AutoSize = true;
		this.initialBalance3Label.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.initialBalance3Label.Location = new System.Drawing.Point(313, 30);
		this.initialBalance3Label.Name = StringResources.Lookup2(1497193374);
		this.initialBalance3Label.Size = new System.Drawing.Size(30, 13);
		this.initialBalance3Label.TabIndex = 73;
		this.initialBalance3Label.Text = StringResources.Lookup2(1497193395);
		this.initialBalance4Label.AutoSize = true;
		this.initialBalance4Label.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.initialBalance4Label.Location = new System.Drawing.Point(428, 30);
		this.initialBalance4Label.Name = StringResources.Lookup2(1497193384);
		this.initialBalance4Label.Size = new System.Drawing.Size(30, 13);
		this.initialBalance4Label.TabIndex = 74;
		this.initialBalance4Label.Text = StringResources.Lookup2(1497193421);
		this.initialBalance5Label.AutoSize = true;
		this.initialBalance5Label.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.initialBalance5Label.Location = new System.Drawing.Point(543, 30);
		this.initialBalance5Label.Name = StringResources.Lookup2(1497193466);
		this.initialBalance5Label.Size = new System.Drawing.Size(30, 13);
		this.initialBalance5Label.TabIndex = 75;
		this.initialBalance5Label.Text = StringResources.Lookup2(1497193247);
		this.finalBalance5Label.AutoSize = true;
		this.finalBalance5Label.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.finalBalance5Label.Location = new System.Drawing.Point(543, 59);
		this.finalBalance5Label.Name = StringResources.Lookup2(1497193236);
		this.finalBalance5Label.Size = new System.Drawing.Size(30, 13);
		this.finalBalance5Label.TabIndex = 80;
		this.finalBalance5Label.Text = StringResources.Lookup2(1497193247);
		this.finalBalance4Label.AutoSize = true;
		this.finalBalance4Label.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.finalBalance4Label.Location = new System.Drawing.Point(428, 59);
		this.finalBalance4Label.Name = StringResources.Lookup2(1497193268);
		this.finalBalance4Label.Size = new System.Drawing.Size(30, 13);
		this.finalBalance4Label.TabIndex = 79;
		this.finalBalance4Label.Text = StringResources.Lookup2(1497193421);
		this.finalBalance3Label.AutoSize = true;
		this.finalBalance3Label.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.finalBalance3Label.Location = new System.Drawing.Point(313, 59);
		this.finalBalance3Label.Name = StringResources.Lookup2(1497193300);
		this.finalBalance3Label.Size = new System.Drawing.Size(30, 13);
		this.finalBalance3Label.TabIndex = 78;
		this.finalBalance3Label.Text = StringResources.Lookup2(1497193395);
		this.finalBalance2Label.AutoSize = true;
		this.finalBalance2Label.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.finalBalance2Label.Location = new System.Drawing.Point(198, 59);
		this.finalBalance2Label.Name = StringResources.Lookup2(1497193332);
		this.finalBalance2Label.Size = new System.Drawing.Size(30, 13);
		this.finalBalance2Label.TabIndex = 77;
		this.finalBalance2Label.Text = StringResources.Lookup2(1497193569);
		this.finalBalance1Label.AutoSize = true;
		this.finalBalance1Label.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.finalBalance1Label.Location = new System.Drawing.Point(83, 59);
		this.finalBalance1Label.Name = StringResources.Lookup2(1497193108);
		this.finalBalance1Label.Size = new System.Drawing.Size(30, 13);
		this.finalBalance1Label.TabIndex = 76;
		this.finalBalance1Label.Text = StringResources.Lookup2(1497193559);
		this.paymentMeans5HeaderLabel.AutoSize = true;
		this.paymentMeans5HeaderLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.paymentMeans5HeaderLabel.Location = new System.Drawing.Point(553, 0);
		this.paymentMeans5HeaderLabel.Name = StringResources.Lookup2(1497188795);
		this.paymentMeans5HeaderLabel.Size = new System.Drawing.Size(20, 13);
		this.paymentMeans5HeaderLabel.TabIndex = 85;
		this.paymentMeans5HeaderLabel.Text = StringResources.Lookup2(1497193140);
		this.paymentMeans5HeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.paymentMeans4HeaderLabel.AutoSize = true;
		this.paymentMeans4HeaderLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.paymentMeans4HeaderLabel.Location = new System.Drawing.Point(438, 0);
		this.paymentMeans4HeaderLabel.Name = StringResources.Lookup2(1497188967);
		this.paymentMeans4HeaderLabel.Size = new System.Drawing.Size(20, 13);
		this.paymentMeans4HeaderLabel.TabIndex = 84;
		this.paymentMeans4HeaderLabel.Text = StringResources.Lookup2(1497193123);
		this.paymentMeans4HeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.paymentMeans3HeaderLabel.AutoSize = true;
		this.paymentMeans3HeaderLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.paymentMeans3HeaderLabel.Location = new System.Drawing.Point(323, 0);
		this.paymentMeans3HeaderLabel.Name = StringResources.Lookup2(1497188931);
		this.paymentMeans3HeaderLabel.Size = new System.Drawing.Size(20, 13);
		this.paymentMeans3HeaderLabel.TabIndex = 83;
		this.paymentMeans3HeaderLabel.Text = StringResources.Lookup2(1497193178);
		this.paymentMeans3HeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.paymentMeans2HeaderLabel.AutoSize = true;
		this.paymentMeans2HeaderLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.paymentMeans2HeaderLabel.Location = new System.Drawing.Point(208, 0);
		this.paymentMeans2HeaderLabel.Name = StringResources.Lookup2(1497188911);
		this.paymentMeans2HeaderLabel.Size = new System.Drawing.Size(20, 13);
		this.paymentMeans2HeaderLabel.TabIndex = 82;
		this.paymentMeans2HeaderLabel.Text = StringResources.Lookup2(1497193169);
		this.paymentMeans2HeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.paymentMeans1HeaderLabel.AutoSize = true;
		this.paymentMeans1HeaderLabel.Font = new System.Drawing.Font(StringResources.Lookup2(1497171027), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.paymentMeans1HeaderLabel.Location = new System.Drawing.Point(93, 0);
		this.paymentMeans1HeaderLabel.Name = StringResources.Lookup2(1497188875);
		this.paymentMeans1HeaderLabel.Size = new System.Drawing.Size(20, 13);
		this.paymentMeans1HeaderLabel.TabIndex = 81;
		this.paymentMeans1HeaderLabel.Text = StringResources.Lookup2(1497193160);
		this.paymentMeans1HeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.balanceTable.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right);
		this.balanceTable.BackColor = System.Drawing.Color.White;
		this.balanceTable.ColumnCount = 5;
		this.balanceTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 20f));
		this.balanceTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 20f));
		this.balanceTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 20f));
		this.balanceTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 20f));
		this.balanceTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 20f));
		this.balanceTable.Controls.Add(this.finalBalance4Label, 1, 2);
		this.balanceTable.Controls.Add(this.paymentMeans1HeaderLabel, 4, 0);
		this.balanceTable.Controls.Add(this.finalBalance3Label, 2, 2);
		this.balanceTable.Controls.Add(this.paymentMeans2HeaderLabel, 3, 0);
		this.balanceTable.Controls.Add(this.paymentMeans3HeaderLabel, 2, 0);
		this.balanceTable.Controls.Add(this.initialBalance3Label, 2, 1);
		this.balanceTable.Controls.Add(this.finalBalance1Label, 4, 2);
		this.balanceTable.Controls.Add(this.initialBalance4Label, 1, 1);
		this.balanceTable.Controls.Add(this.paymentMeans5HeaderLabel, 0, 0);
		this.balanceTable.Controls.Add(this.initialBalance1Label, 4, 1);
		this.balanceTable.Controls.Add(this.paymentMeans4HeaderLabel, 1, 0);
		this.balanceTable.Controls.Add(this.initialBalance5Label, 0, 1);
		this.balanceTable.Controls.Add(this.initialBalance2Label, 3, 1);
		this.balanceTable.Controls.Add(this.finalBalance5Label, 0, 2);
		this.balanceTable.Controls.Add(this.finalBalance2Label, 3, 2);
		this.balanceTable.Location = new System.Drawing.Point(164, 111);
		this.balanceTable.Name = StringResources.Lookup2(1497193159);
		this.balanceTable.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		this.balanceTable.RowCount = 3;
		this.balanceTable.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Absolute, 30f));
		this.balanceTable.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 50f));
		this.balanceTable.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 50f));
		this.balanceTable.Size = new System.Drawing.Size(576, 89);
		this.balanceTable.TabIndex = 86;
		this.payerSlotComboBox.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
		this.payerSlotComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.payerSlotComboBox.FormattingEnabled = true;
		this.payerSlotComboBox.Location = new System.Drawing.Point(129, 226);
		this.payerSlotComboBox.Name = StringResources.Lookup2(1497193199);
		this.payerSlotComboBox.Size = new System.Drawing.Size(232, 21);
		this.payerSlotComboBox.TabIndex = 87;
		this.payerSlotComboBox.SelectedIndexChanged += new System.EventHandler(this.OnPayerSlotChanged);
		this.payerSlotLink.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
		this.payerSlotLink.AutoSize = true;
		this.payerSlotLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.payerSlotLink.LinkColor = System.Drawing.Color.Black;
		this.payerSlotLink.Location = new System.Drawing.Point(24, 229);
		this.payerSlotLink.Name = StringResources.Lookup2(1497192970);
		this.payerSlotLink.Size = new System.Drawing.Size(99, 13);
		this.payerSlotLink.TabIndex = 88;
		this.payerSlotLink.TabStop = true;
		this.payerSlotLink.Tag = string.Empty;
		this.payerSlotLink.Text = StringResources.Lookup2(1497193014);
		this.payerSlotLink.VisitedLinkColor = System.Drawing.Color.Black;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		base.CancelButton = this.closeButton;
		base.ClientSize = new System.Drawing.Size(750, 523);
		base.Controls.Add(this.payerSlotLink);
		base.Controls.Add(this.payerSlotComboBox);
		base.Controls.Add(this.balanceTable);
		base.Controls.Add(this.dateToValueLabel);
		base.Controls.Add(this.dateToCaptionLabel);
		base.Controls.Add(this.buttonPanel);
		base.Controls.Add(this.finalBalanceCaptionLabel);
		base.Controls.Add(this.loggedInGroupBox);
		base.Controls.Add(this.notLoggedInGroupBox);
		base.Controls.Add(this.initialBalanceCaptionLabel);
		base.Controls.Add(this.previousClosureValueLabel);
		base.Controls.Add(this.previousClosureCaptionLabel);
		base.Controls.Add(this.lastBlockValueLabel);
		base.Controls.Add(this.lastBlockCaptionLabel);
		base.Controls.Add(this.firstBlockValueLabel);
		base.Controls.Add(this.firstBlockCaptionLabel);
		base.Controls.Add(this.createdValueLabel);
		base.Controls.Add(this.createdCaptionLabel);
		base.Controls.Add(this.closureDateValueLabel);
		base.Controls.Add(this.closureDateCaptionLabel);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringResources.Lookup2(1497193029);
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringResources.Lookup2(1497193056);
		this.loggedInGroupBox.ResumeLayout(false);
		this.loggedInGroupBox.PerformLayout();
		this.notLoggedInGroupBox.ResumeLayout(false);
		this.notLoggedInGroupBox.PerformLayout();
		this.buttonPanel.ResumeLayout(false);
		this.navigationPanel.ResumeLayout(false);
		this.balanceTable.ResumeLayout(false);
		this.balanceTable.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
