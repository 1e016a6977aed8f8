/*
 * Shows a WinForms panel in which the user narrows the CHDU messages to read, and turns the state
 * of its controls into a MessageFilter2. The panel has date bounds, block bounds, three message
 * group boxes and 37 message type checkboxes. The Get methods read them, ApplyToFilter writes
 * their results into a filter, and BuildFilter also raises the start block to the reader's
 * register position. The same control state moves in three other ways: through FilterSettingsSer
 * as 0/1 integers, from another panel picked in FilterDialog, and from the shortcut menu that
 * fills both date pickers. The bulk checkbox methods work only after InitEvents has filled
 * filterTypesCheckboxes, and the constructor does this.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BramelinDrv.CHDU;
using BrameLinViewer.Settings.XML;

/// <summary>
/// Фильтр поиска в CHDU
/// </summary>
public sealed class FilterPanel : UserControl, ConfigurableBase
{
    /// <summary>
    /// Bit set read by SetFilterGroups. prop_filter_full is compared by equality, not as a bit, so
    /// that value alone enables every group box.
    /// </summary>
    private FilterGroups filterGroups;
    /// <summary>
    /// Holds the 37 message type checkboxes so SelectAll, ClearAll, AllChecked and NoneChecked can
    /// loop over them. InitEvents fills it once. Its order differs from the caption numbers and
    /// from GetMessageTypes, so only the first element has a role, as the reference in AllChecked.
    /// </summary>
    private IList<CheckBox> filterTypesCheckboxes;
    /// <summary>
    /// Name passed in and out through SetLabel and GetLabel. This class stores it but never reads
    /// it for its own logic.
    /// </summary>
    private string presetName;
    /// <summary>
    /// Designer container that Dispose releases. InitializeComponent never assigns it, so it can be
    /// null there.
    /// </summary>
    private IContainer components;
    private CollapsibleGroupBox groupBox5;
    private GroupBox groupBox1;
    private CheckBox dateToCheckbox;
    private CheckBox dateFromCheckbox;
    private DateTimePicker dateTo;
    private Label dateToLabel;
    private DateTimePicker dateFrom;
    private GroupBox messageTypesGroupBox;
    private TableLayoutPanel messageTypesTable;
    private Panel messageTypePanel1;
    private CheckBox startChdu;
    private CheckBox authData;
    private CheckBox repairEntireSum;
    private CheckBox idData;
    private CheckBox repairLastDocNum;
    private CheckBox servWriting;
    private CheckBox exportChdu;
    private CheckBox changePPEKK;
    private Panel messageTypePanel2;
    private CheckBox loginDocumentSuccess;
    private CheckBox loginLocationFail;
    private CheckBox reLoginLocationSuccess;
    private CheckBox loginLocationSuccess;
    private CheckBox reLoginLocationFail;
    private CheckBox reLoginDocumentFail;
    private CheckBox financialStatement;
    private CheckBox reLoginDocumentSuccess;
    private CheckBox loginDocumentFail;
    private Panel messageTypePanel3;
    private CheckBox printUnsendMessage;
    private CheckBox sendLogo;
    private CheckBox printTreasuryDocument;
    private CheckBox printFinancialStatement;
    private CheckBox printPaymentOfInvoices;
    private CheckBox printDeposit;
    private CheckBox printText;
    private CheckBox printWithdrawalCash;
    private CheckBox printParagon;
    private CheckBox copyDocument;
    private GroupBox messageGroup;
    private CheckBox messageGroupPrint;
    private CheckBox messageGroupData;
    private CheckBox messageGroupSystem;
    private GroupBox groupBoxBlockRange;
    /// <summary>
    /// Its Maximum is set to 999999999 and its Minimum is left at the default, so the value stays
    /// in int range for ToSettings.
    /// </summary>
    private NumericUpDown nudStartBlock;
    private Label label10;
    private CheckBox cbEndBlock;
    private Label label16;
    private CheckBox cbStartBlock;
    private NumericUpDown nudEndBlock;
    private CheckBox repairFailDocument;
    private CheckBox repairFailLocation;
    private CheckBox nastavenieVynimky48;
    private Button button3;
    private Button button2;
    private Panel buttonsPanel;
    private Button button1;
    private CheckBox loginDocumentFailFS;
    private CheckBox loginLocationFailFS;
    private CheckBox reLoginDocumentFailFS;
    private CheckBox reLoginLocationFailFS;
    private TableLayoutPanel messagePanel1;
    private Panel messagePanel0;
    /// <summary>
    /// Date mode. GetStartDate returns the picked day only while this is checked and
    /// dateFromCheckbox is also checked.
    /// </summary>
    private RadioButton dateFromDateRadioButton;
    /// <summary>
    /// Period mode. While this is checked with dateFromCheckbox, ApplyToFilter enables the filter
    /// and sets no start date, so BuildFilter can move the start block.
    /// </summary>
    private RadioButton dateFromPeriodRadioButton;
    private CheckBox beforeLoginMessage;
    private Button btnShortcutsDropdown;
    private CheckBox changePayment;
    private CheckBox turnsFinancialStatement;

    public FilterPanel()
    {
        // Every control used below is created here, so this call must come first.
        this.InitializeComponent();

        // The list must exist before InitEvents adds to it. Swapping these two calls would throw a
        // NullReferenceException.
        this.filterTypesCheckboxes = new List<CheckBox>();
        // DateTime.Today has no time part, so the default start is yesterday at midnight. The
        // picker stays disabled until dateFromCheckbox is checked.
        this.dateFrom.Value = DateTime.Today.AddDays(-1.0);

        this.InitEvents();
        // Replaces the designer captions of the type boxes, so it must run after
        // InitializeComponent.
        this.InitTypeCaptions();
        // Enables all four group boxes whatever the designer set.
        this.SetFilterGroups(FilterGroups.prop_filter_full);
    }

    protected override void OnParentChanged(EventArgs e)
    {
        base.OnParentChanged(e);

        // Runs each time the panel gets a non-null parent outside the designer. Each run makes a
        // new Guid, so a panel that is re-parented registers again under a new key built from the
        // format string, the Guid and Name.
        if (this.Parent != null && !this.DesignMode)
        {
            AppState.GetDataCache().AddParametersControl(string.Format(StringTable.Get(-1236684481), Guid.NewGuid(), this.Name), this);
        }
    }

    public string GetLabel()
    {
        return presetName;
    }

    public void SetLabel(string value)
    {
        presetName = value;
    }

    /// <summary>
    /// Gets the date from.
    /// </summary>
    public DateTime? GetStartDate()
    {
        // Stays null unless the from checkbox is on and the date radio, not the period radio, is
        // chosen. In period mode the picker still holds a value, but it is ignored here.
        DateTime? result = null;

        if (this.dateFromCheckbox.Checked && this.dateFromDateRadioButton.Checked)
        {
            // The time part from the picker is kept here. ApplyToFilter cuts it to midnight.
            result = this.dateFrom.Value;
        }

        return result;
    }

    /// <summary>
    /// Gets the date to.
    /// </summary>
    public DateTime? GetEndDate()
    {
        DateTime? result = null;

        // Unlike the start date, the end date depends only on its own checkbox and not on any
        // radio button.
        if (this.dateToCheckbox.Checked)
        {
            result = this.dateTo.Value;
        }

        return result;
    }

    /// <summary>
    /// Gets the start block.
    /// </summary>
    public long? GetStartBlock()
    {
        // Null while the checkbox is off, so ApplyToFilter leaves the filter's start block as it
        // is.
        long? result = null;

        if (this.cbStartBlock.Checked)
        {
            // Convert.ToInt64 on the control's decimal value. With a Maximum of 999999999 it fits
            // easily.
            result = Convert.ToInt64(this.nudStartBlock.Value);
        }

        return result;
    }

    /// <summary>
    /// Gets the end block.
    /// </summary>
    public long? GetEndBlock()
    {
        long? result = null;

        if (this.cbEndBlock.Checked)
        {
            result = Convert.ToInt64(this.nudEndBlock.Value);
        }

        return result;
    }

    /// <summary>
    /// Gets the message group.
    /// </summary>
    public EMessageGroup GetMessageGroup()
    {
        // Starts with no flags and ORs in one flag per checked box. With all three boxes cleared
        // the result is 0. With only System and Print checked it is eSystem | ePrint.
        EMessageGroup result = (EMessageGroup)0;

        if (this.messageGroupSystem.Checked)
        {
            result |= EMessageGroup.eSystem;
        }

        if (this.messageGroupData.Checked)
        {
            result |= EMessageGroup.eDataOwner;
        }

        if (this.messageGroupPrint.Checked)
        {
            result |= EMessageGroup.ePrint;
        }

        return result;
    }

    /// <summary>
    /// Gets the filter types.
    /// </summary>
    public IList<EMessageType> GetMessageTypes()
    {
        // Collects the enum value of each checked type box, in the fixed order of the tests below.
        IList<EMessageType> result = new List<EMessageType>();

        // AllChecked is true when every box is checked and also when none is, so both cases return
        // an empty list. Only a mixed selection gives entries; for example, checking only sendLogo
        // gives [SendLogo].
        if (this.AllChecked())
        {
            return result;
        }

        if (this.startChdu.Checked)
        {
            result.Add(EMessageType.CycleBegin);
        }

        if (this.authData.Checked)
        {
            result.Add(EMessageType.AuthData);
        }

        if (this.idData.Checked)
        {
            result.Add(EMessageType.IdData);
        }

        if (this.servWriting.Checked)
        {
            result.Add(EMessageType.ServWriting);
        }

        if (this.changePPEKK.Checked)
        {
            result.Add(EMessageType.ChangePPEKK);
        }

        if (this.exportChdu.Checked)
        {
            result.Add(EMessageType.ExportChdu);
        }

        if (this.repairLastDocNum.Checked)
        {
            result.Add(EMessageType.RepairLastDocNum);
        }

        if (this.repairEntireSum.Checked)
        {
            result.Add(EMessageType.RepairEntireSum);
        }

        if (this.nastavenieVynimky48.Checked)
        {
            result.Add(EMessageType.NastavenieVynimky48);
        }

        if (this.repairFailDocument.Checked)
        {
            result.Add(EMessageType.RepairFailDocument);
        }

        if (this.repairFailLocation.Checked)
        {
            result.Add(EMessageType.RepairFailLocation);
        }

        // This box has the field name turnsFinancialStatement but maps to EMessageType.Turnover.
        if (this.turnsFinancialStatement.Checked)
        {
            result.Add(EMessageType.Turnover);
        }

        if (this.changePayment.Checked)
        {
            result.Add(EMessageType.ChangePayment);
        }

        if (this.loginDocumentSuccess.Checked)
        {
            result.Add(EMessageType.LoginDocumentSuccess);
        }

        if (this.loginDocumentFail.Checked)
        {
            result.Add(EMessageType.LoginDocumentFail);
        }

        if (this.reLoginDocumentSuccess.Checked)
        {
            result.Add(EMessageType.ReLoginDocumentSuccess);
        }

        if (this.reLoginDocumentFail.Checked)
        {
            result.Add(EMessageType.ReLoginDocumentFail);
        }

        if (this.loginLocationSuccess.Checked)
        {
            result.Add(EMessageType.LoginLocationSuccess);
        }

        if (this.loginLocationFail.Checked)
        {
            result.Add(EMessageType.LoginLocationFail);
        }

        if (this.reLoginLocationSuccess.Checked)
        {
            result.Add(EMessageType.ReLoginLocationSuccess);
        }

        if (this.reLoginLocationFail.Checked)
        {
            result.Add(EMessageType.ReLoginLocationFail);
        }

        if (this.financialStatement.Checked)
        {
            result.Add(EMessageType.FinancialStatement);
        }

        if (this.loginDocumentFailFS.Checked)
        {
            result.Add(EMessageType.LoginDocumentFailFS);
        }

        if (this.loginLocationFailFS.Checked)
        {
            result.Add(EMessageType.LoginLocationFailFS);
        }

        if (this.reLoginDocumentFailFS.Checked)
        {
            result.Add(EMessageType.ReLoginDocumentFailFS);
        }

        if (this.reLoginLocationFailFS.Checked)
        {
            result.Add(EMessageType.ReLoginLocationFailFS);
        }

        if (this.beforeLoginMessage.Checked)
        {
            result.Add(EMessageType.BeforeLogin);
        }

        if (this.sendLogo.Checked)
        {
            result.Add(EMessageType.SendLogo);
        }

        if (this.printTreasuryDocument.Checked)
        {
            result.Add(EMessageType.PrintTreasuryDocument);
        }

        if (this.printPaymentOfInvoices.Checked)
        {
            result.Add(EMessageType.PrintPaymentOfInvoices);
        }

        if (this.printDeposit.Checked)
        {
            result.Add(EMessageType.PrintDeposit);
        }

        if (this.printWithdrawalCash.Checked)
        {
            result.Add(EMessageType.PrintWithdrawalCash);
        }

        if (this.printParagon.Checked)
        {
            result.Add(EMessageType.PrintParagon);
        }

        if (this.copyDocument.Checked)
        {
            result.Add(EMessageType.CopyDocument);
        }

        if (this.printText.Checked)
        {
            result.Add(EMessageType.PrintText);
        }

        if (this.printFinancialStatement.Checked)
        {
            result.Add(EMessageType.PrintFinancialStatement);
        }

        if (this.printUnsendMessage.Checked)
        {
            result.Add(EMessageType.PrintUnsendMessage);
        }

        return result;
    }

    public FilterGroups GetFilterGroups()
    {
        return this.filterGroups;
    }

    public void SetFilterGroups(FilterGroups value)
    {
        // The field is stored first because each test below reads it back through GetFilterGroups.
        filterGroups = value;

        // A group box is enabled when the value equals prop_filter_full or contains that box's
        // bit. For example, prop_filter_datetime | prop_filter_blockid enables the date and block
        // boxes and disables the group and type boxes. A disabled box keeps its child values, and
        // the Get methods still read them.
        if (this.GetFilterGroups() == FilterGroups.prop_filter_full || (this.GetFilterGroups() & FilterGroups.prop_filter_datetime) == FilterGroups.prop_filter_datetime)
        {
            this.groupBox1.Enabled = true;
        }
        else
        {
            this.groupBox1.Enabled = false;
        }

        if (this.GetFilterGroups() == FilterGroups.prop_filter_full || (this.GetFilterGroups() & FilterGroups.prop_filter_blockid) == FilterGroups.prop_filter_blockid)
        {
            this.groupBoxBlockRange.Enabled = true;
        }
        else
        {
            this.groupBoxBlockRange.Enabled = false;
        }

        if (this.GetFilterGroups() == FilterGroups.prop_filter_full || (this.GetFilterGroups() & FilterGroups.prop_filter_messagegroup) == FilterGroups.prop_filter_messagegroup)
        {
            this.messageGroup.Enabled = true;
        }
        else
        {
            this.messageGroup.Enabled = false;
        }

        if (this.GetFilterGroups() == FilterGroups.prop_filter_full || (this.GetFilterGroups() & FilterGroups.prop_filter_messagetype) == FilterGroups.prop_filter_messagetype)
        {
            this.messageTypesGroupBox.Enabled = true;
        }
        else
        {
            this.messageTypesGroupBox.Enabled = false;
        }
    }

    /// <summary>
    /// Registers every message type checkbox for the bulk methods. A new type checkbox must also be
    /// added to GetMessageTypes, CopyFrom, ToSettings, ApplySettings and InitTypeCaptions so all of
    /// them treat it the same way.
    /// </summary>
    protected void InitEvents()
    {
        this.filterTypesCheckboxes.Add(this.startChdu);
        this.filterTypesCheckboxes.Add(this.authData);
        this.filterTypesCheckboxes.Add(this.idData);
        this.filterTypesCheckboxes.Add(this.servWriting);
        this.filterTypesCheckboxes.Add(this.changePPEKK);
        this.filterTypesCheckboxes.Add(this.exportChdu);
        this.filterTypesCheckboxes.Add(this.repairLastDocNum);
        this.filterTypesCheckboxes.Add(this.repairEntireSum);
        this.filterTypesCheckboxes.Add(this.nastavenieVynimky48);
        this.filterTypesCheckboxes.Add(this.loginDocumentSuccess);
        this.filterTypesCheckboxes.Add(this.loginDocumentFail);
        this.filterTypesCheckboxes.Add(this.reLoginDocumentSuccess);
        this.filterTypesCheckboxes.Add(this.reLoginDocumentFail);
        this.filterTypesCheckboxes.Add(this.loginLocationSuccess);
        this.filterTypesCheckboxes.Add(this.loginLocationFail);
        this.filterTypesCheckboxes.Add(this.reLoginLocationSuccess);
        this.filterTypesCheckboxes.Add(this.reLoginLocationFail);
        this.filterTypesCheckboxes.Add(this.financialStatement);
        this.filterTypesCheckboxes.Add(this.sendLogo);
        this.filterTypesCheckboxes.Add(this.printTreasuryDocument);
        this.filterTypesCheckboxes.Add(this.printPaymentOfInvoices);
        this.filterTypesCheckboxes.Add(this.printDeposit);
        this.filterTypesCheckboxes.Add(this.printWithdrawalCash);
        this.filterTypesCheckboxes.Add(this.printParagon);
        this.filterTypesCheckboxes.Add(this.copyDocument);
        this.filterTypesCheckboxes.Add(this.printText);
        this.filterTypesCheckboxes.Add(this.printFinancialStatement);
        this.filterTypesCheckboxes.Add(this.printUnsendMessage);
        this.filterTypesCheckboxes.Add(this.repairFailDocument);
        this.filterTypesCheckboxes.Add(this.repairFailLocation);
        this.filterTypesCheckboxes.Add(this.loginDocumentFailFS);
        this.filterTypesCheckboxes.Add(this.loginLocationFailFS);
        this.filterTypesCheckboxes.Add(this.reLoginDocumentFailFS);
        this.filterTypesCheckboxes.Add(this.reLoginLocationFailFS);
        this.filterTypesCheckboxes.Add(this.beforeLoginMessage);
        this.filterTypesCheckboxes.Add(this.turnsFinancialStatement);
        this.filterTypesCheckboxes.Add(this.changePayment);
    }

    /// <summary>
    /// Checks all filter types.
    /// </summary>
    public void SelectAll()
    {
        // Each assignment that changes a box raises its CheckedChanged. InitializeComponent wires
        // no handler to the type boxes, so nothing else is recomputed.
        foreach (CheckBox item in this.filterTypesCheckboxes)
        {
            item.Checked = true;
        }
    }

    /// <summary>
    /// Unchecks all filter types.
    /// </summary>
    public void ClearAll()
    {
        foreach (CheckBox item in this.filterTypesCheckboxes)
        {
            item.Checked = false;
        }
    }

    /// <summary>
    /// Determines whether all filter types share the same checked state.
    /// </summary>
    public bool AllChecked()
    {
        // An empty list counts as uniform and returns true.
        if (this.filterTypesCheckboxes.Count > 0)
        {
            // The first box is the reference, and the loop stops at the first box that differs.
            // For example, startChdu checked and authData unchecked returns false at index 1.
            bool value = this.filterTypesCheckboxes[0].Checked;

            for (int num = 1; num < filterTypesCheckboxes.Count; num++)
            {
                if (this.filterTypesCheckboxes[num].Checked != value)
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Determines whether no filter type is checked.
    /// </summary>
    public bool NoneChecked()
    {
        // Returns false at the first checked box. With nothing checked, both this method and
        // AllChecked return true.
        foreach (CheckBox item in this.filterTypesCheckboxes)
        {
            if (item.Checked)
            {
                return false;
            }
        }

        return true;
    }

    private void dateFromCheckbox_CheckedChanged(object sender, EventArgs e)
    {
        // Both radio buttons follow the checkbox. The picker needs both the checkbox and the date
        // radio, so in period mode it stays disabled even with the checkbox on.
        this.dateFromDateRadioButton.Enabled = this.dateFromCheckbox.Checked;
        this.dateFromPeriodRadioButton.Enabled = this.dateFromCheckbox.Checked;
        this.dateFrom.Enabled = (this.dateFromCheckbox.Checked && this.dateFromDateRadioButton.Checked);
    }

    private void dateToCheck_CheckedChanged(object sender, EventArgs e)
    {
        // Enabled only mirrors the checkbox. GetEndDate reads the checkbox, not Enabled.
        this.dateTo.Enabled = this.dateToCheckbox.Checked;
    }

    private void startBlockCheckChanged(object sender, EventArgs e)
    {
        // Only the box's enabled state changes. GetStartBlock reads cbStartBlock directly.
        this.nudStartBlock.Enabled = this.cbStartBlock.Checked;
    }

    private void endBlockCheckChanged(object sender, EventArgs e)
    {
        // Same pattern as the start block, for the end block box.
        this.nudEndBlock.Enabled = this.cbEndBlock.Checked;
    }

    /// <summary>
    /// Wired to button3 in InitializeComponent.
    /// </summary>
    private void btnCheckAllClick(object sender, EventArgs e)
    {
        SelectAll();
    }

    /// <summary>
    /// Wired to button2 in InitializeComponent.
    /// </summary>
    private void btnCheckNone_Click(object sender, EventArgs e)
    {
        ClearAll();
    }

    internal MessageFilter2 CreateFilter()
    {
        // Starts from a new MessageFilter2 each time, so no earlier filter's state carries over.
        MessageFilter2 result = new MessageFilter2();

        return ApplyToFilter(result);
    }

    internal ChduFilterMessages BuildFilter(ChduMessageReader provider)
    {
        // Built from the control state as it is at the moment of the call.
        MessageFilter2 result = CreateFilter();

        // Runs only when a reader is given and the filter is enabled. ApplyToFilter enables it
        // only when the period radio and the from checkbox are both on.
        if (provider != null && result.IsEnabled())
        {
            BlockCursor registerInfo = provider.GetRegisterInfo();

            // Raises the start block but never lowers it. For example, with register block 500, a
            // start of 120 becomes 500 and a start of 800 stays 800. A null cursor skips the step.
            if (registerInfo != null && result.StartBlockId < registerInfo.GetBlockId())
            {
                result.StartBlockId = registerInfo.GetBlockId();
            }
        }

        return result;
    }

    internal MessageFilter2 ApplyToFilter(MessageFilter2 messages)
    {
        // Writes into the passed filter and returns that same instance. Group, types and enabled
        // state are overwritten on every call.
        messages.MessageGroup = this.GetMessageGroup();
        // An empty array here means AllChecked was true, whether every box was checked or none
        // was.
        messages.MessageTypes = this.GetMessageTypes().ToArray();
        // Also sets false, so a reused filter loses an enabled state it had before.
        messages.SetEnabled(this.dateFromPeriodRadioButton.Checked && this.dateFromCheckbox.Checked);

        long? startBlock = this.GetStartBlock();

        // Unchecked block bounds leave the filter's existing StartBlockId and EndBlockId
        // unchanged.
        if (startBlock.HasValue)
        {
            messages.StartBlockId = startBlock.Value;
        }

        startBlock = this.GetEndBlock();

        if (startBlock.HasValue)
        {
            messages.EndBlockId = startBlock.Value;
        }

        DateTime? dateFrom = this.GetStartDate();

        if (dateFrom.HasValue)
        {
            // Cut to midnight so the whole first day is included. A pick at 14:30 becomes 00:00:00
            // of that day.
            messages.StartDate = new DateTime(dateFrom.Value.Year, dateFrom.Value.Month, dateFrom.Value.Day, 0, 0, 0);
        }

        dateFrom = this.GetEndDate();

        if (dateFrom.HasValue)
        {
            // Set to 23:59:59 of the picked day, so the end day is covered up to its last whole
            // second.
            messages.EndDate = new DateTime(dateFrom.Value.Year, dateFrom.Value.Month, dateFrom.Value.Day, 23, 59, 59);
        }

        return messages;
    }

    private void InitTypeCaptions()
    {
        // One format string from the table receives a number and the short type name from
        // Converter.ToShortName for every caption.
        string format = StringTable.Get(-1236684495);

        // The numbers do not follow field order. repairFailDocument and repairFailLocation get 32
        // and 33, turnsFinancialStatement gets 19 and changePayment gets 38. Keep each number with
        // its own box when lines are moved.
        this.startChdu.Text = string.Format(format, 1, Converter.ToShortName(EMessageType.CycleBegin));
        this.authData.Text = string.Format(format, 2, Converter.ToShortName(EMessageType.AuthData));
        this.idData.Text = string.Format(format, 3, Converter.ToShortName(EMessageType.IdData));
        this.servWriting.Text = string.Format(format, 4, Converter.ToShortName(EMessageType.ServWriting));
        this.changePPEKK.Text = string.Format(format, 5, Converter.ToShortName(EMessageType.ChangePPEKK));
        this.exportChdu.Text = string.Format(format, 6, Converter.ToShortName(EMessageType.ExportChdu));
        this.repairLastDocNum.Text = string.Format(format, 7, Converter.ToShortName(EMessageType.RepairLastDocNum));
        this.repairEntireSum.Text = string.Format(format, 8, Converter.ToShortName(EMessageType.RepairEntireSum));
        this.nastavenieVynimky48.Text = string.Format(format, 9, Converter.ToShortName(EMessageType.NastavenieVynimky48));
        this.loginDocumentSuccess.Text = string.Format(format, 10, Converter.ToShortName(EMessageType.LoginDocumentSuccess));
        this.loginDocumentFail.Text = string.Format(format, 11, Converter.ToShortName(EMessageType.LoginDocumentFail));
        this.reLoginDocumentSuccess.Text = string.Format(format, 12, Converter.ToShortName(EMessageType.ReLoginDocumentSuccess));
        this.reLoginDocumentFail.Text = string.Format(format, 13, Converter.ToShortName(EMessageType.ReLoginDocumentFail));
        this.loginLocationSuccess.Text = string.Format(format, 14, Converter.ToShortName(EMessageType.LoginLocationSuccess));
        this.loginLocationFail.Text = string.Format(format, 15, Converter.ToShortName(EMessageType.LoginLocationFail));
        this.reLoginLocationSuccess.Text = string.Format(format, 16, Converter.ToShortName(EMessageType.ReLoginLocationSuccess));
        this.reLoginLocationFail.Text = string.Format(format, 17, Converter.ToShortName(EMessageType.ReLoginLocationFail));
        this.financialStatement.Text = string.Format(format, 18, Converter.ToShortName(EMessageType.FinancialStatement));
        this.repairFailDocument.Text = string.Format(format, 32, Converter.ToShortName(EMessageType.RepairFailDocument));
        this.repairFailLocation.Text = string.Format(format, 33, Converter.ToShortName(EMessageType.RepairFailLocation));
        this.sendLogo.Text = string.Format(format, 20, Converter.ToShortName(EMessageType.SendLogo));
        this.printTreasuryDocument.Text = string.Format(format, 21, Converter.ToShortName(EMessageType.PrintTreasuryDocument));
        this.printPaymentOfInvoices.Text = string.Format(format, 22, Converter.ToShortName(EMessageType.PrintPaymentOfInvoices));
        this.printDeposit.Text = string.Format(format, 23, Converter.ToShortName(EMessageType.PrintDeposit));
        this.printWithdrawalCash.Text = string.Format(format, 24, Converter.ToShortName(EMessageType.PrintWithdrawalCash));
        this.printParagon.Text = string.Format(format, 25, Converter.ToShortName(EMessageType.PrintParagon));
        this.copyDocument.Text = string.Format(format, 26, Converter.ToShortName(EMessageType.CopyDocument));
        this.printText.Text = string.Format(format, 27, Converter.ToShortName(EMessageType.PrintText));
        this.printFinancialStatement.Text = string.Format(format, 28, Converter.ToShortName(EMessageType.PrintFinancialStatement));
        this.printUnsendMessage.Text = string.Format(format, 29, Converter.ToShortName(EMessageType.PrintUnsendMessage));
        this.loginDocumentFailFS.Text = string.Format(format, 30, Converter.ToShortName(EMessageType.LoginDocumentFailFS));
        this.loginLocationFailFS.Text = string.Format(format, 31, Converter.ToShortName(EMessageType.LoginLocationFailFS));
        this.reLoginDocumentFailFS.Text = string.Format(format, 34, Converter.ToShortName(EMessageType.ReLoginDocumentFailFS));
        this.reLoginLocationFailFS.Text = string.Format(format, 35, Converter.ToShortName(EMessageType.ReLoginLocationFailFS));
        this.beforeLoginMessage.Text = string.Format(format, 36, Converter.ToShortName(EMessageType.BeforeLogin));
        this.turnsFinancialStatement.Text = string.Format(format, 19, Converter.ToShortName(EMessageType.Turnover));
        this.changePayment.Text = string.Format(format, 38, Converter.ToShortName(EMessageType.ChangePayment));
    }

    private void OpenFilterPresetsForm(object sender, EventArgs e)
    {
        // The dialog receives this panel and is disposed by the using block whatever it returns.
        using (FilterDialog dialog = new FilterDialog(this))
        {
            // Copies only after OK with a selected panel. Cancel, or no selection, leaves this
            // panel unchanged. GetSelectedFilter is called twice, so both calls must return the
            // same panel.
            if (dialog.ShowDialog(this) == DialogResult.OK && dialog.GetSelectedFilter() != null)
            {
                CopyFrom(dialog.GetSelectedFilter());
            }
        }
    }

    internal void CopyFrom(FilterPanel other)
    {
        // Radio states are set before dateFromCheckbox, so if the checkbox value changes, its
        // handler works out the picker's enabled state from the new radio choice. If the checkbox
        // value stays the same, no event fires and the copied Enabled values stand.
        this.dateFromPeriodRadioButton.Checked = other.dateFromPeriodRadioButton.Checked;
        this.dateFromPeriodRadioButton.Enabled = other.dateFromPeriodRadioButton.Enabled;
        this.dateFromDateRadioButton.Checked = other.dateFromDateRadioButton.Checked;
        this.dateFromDateRadioButton.Enabled = other.dateFromDateRadioButton.Enabled;
        this.dateFromCheckbox.Checked = other.dateFromCheckbox.Checked;
        // Values are copied even when their checkboxes are off, so the other panel's hidden values
        // come along as well.
        this.dateFrom.Value = other.dateFrom.Value;
        this.dateToCheckbox.Checked = other.dateToCheckbox.Checked;
        this.dateTo.Value = other.dateTo.Value;
        this.cbStartBlock.Checked = other.cbStartBlock.Checked;
        this.nudStartBlock.Value = other.nudStartBlock.Value;
        this.cbEndBlock.Checked = other.cbEndBlock.Checked;
        this.nudEndBlock.Value = other.nudEndBlock.Value;
        this.messageGroupSystem.Checked = other.messageGroupSystem.Checked;
        this.messageGroupData.Checked = other.messageGroupData.Checked;
        this.messageGroupPrint.Checked = other.messageGroupPrint.Checked;
        // Each type box is copied one by one. presetName, filterGroups and the group boxes'
        // enabled states are not copied.
        this.startChdu.Checked = other.startChdu.Checked;
        this.authData.Checked = other.authData.Checked;
        this.idData.Checked = other.idData.Checked;
        this.servWriting.Checked = other.servWriting.Checked;
        this.changePPEKK.Checked = other.changePPEKK.Checked;
        this.exportChdu.Checked = other.exportChdu.Checked;
        this.repairLastDocNum.Checked = other.repairLastDocNum.Checked;
        this.repairEntireSum.Checked = other.repairEntireSum.Checked;
        this.nastavenieVynimky48.Checked = other.nastavenieVynimky48.Checked;
        this.loginDocumentSuccess.Checked = other.loginDocumentSuccess.Checked;
        this.loginDocumentFail.Checked = other.loginDocumentFail.Checked;
        this.reLoginDocumentSuccess.Checked = other.reLoginDocumentSuccess.Checked;
        this.reLoginDocumentFail.Checked = other.reLoginDocumentFail.Checked;
        this.loginLocationSuccess.Checked = other.loginLocationSuccess.Checked;
        this.loginLocationFail.Checked = other.loginLocationFail.Checked;
        this.reLoginLocationSuccess.Checked = other.reLoginLocationSuccess.Checked;
        this.reLoginLocationFail.Checked = other.reLoginLocationFail.Checked;
        this.financialStatement.Checked = other.financialStatement.Checked;
        this.repairFailDocument.Checked = other.repairFailDocument.Checked;
        this.repairFailLocation.Checked = other.repairFailLocation.Checked;
        this.sendLogo.Checked = other.sendLogo.Checked;
        this.printTreasuryDocument.Checked = other.printTreasuryDocument.Checked;
        this.printPaymentOfInvoices.Checked = other.printPaymentOfInvoices.Checked;
        this.printDeposit.Checked = other.printDeposit.Checked;
        this.printWithdrawalCash.Checked = other.printWithdrawalCash.Checked;
        this.printParagon.Checked = other.printParagon.Checked;
        this.copyDocument.Checked = other.copyDocument.Checked;
        this.printText.Checked = other.printText.Checked;
        this.printFinancialStatement.Checked = other.printFinancialStatement.Checked;
        this.printUnsendMessage.Checked = other.printUnsendMessage.Checked;
        this.loginDocumentFailFS.Checked = other.loginDocumentFailFS.Checked;
        this.loginLocationFailFS.Checked = other.loginLocationFailFS.Checked;
        this.reLoginDocumentFailFS.Checked = other.reLoginDocumentFailFS.Checked;
        this.reLoginLocationFailFS.Checked = other.reLoginLocationFailFS.Checked;
        this.beforeLoginMessage.Checked = other.beforeLoginMessage.Checked;
        this.turnsFinancialStatement.Checked = other.turnsFinancialStatement.Checked;
        this.changePayment.Checked = other.changePayment.Checked;
    }

    public object ToSettings()
    {
        // Stores every checkbox as 0 or 1 through Convert.ToInt32(bool). The two radio buttons are
        // not stored, so after ApplySettings they keep whatever state they already had.
        FilterSettingsSer filterSettingsSer = new FilterSettingsSer();
        filterSettingsSer.DateFromEnabled = Convert.ToInt32(this.dateFromCheckbox.Checked);
        filterSettingsSer.DateFrom = this.dateFrom.Value;
        filterSettingsSer.DateToEnabled = Convert.ToInt32(this.dateToCheckbox.Checked);
        filterSettingsSer.DateTo = this.dateTo.Value;
        filterSettingsSer.StartBlockEnabled = Convert.ToInt32(this.cbStartBlock.Checked);
        // Convert.ToInt32 on the decimal value. The control's range of 0 to 999999999 keeps it
        // inside int.
        filterSettingsSer.StartBlock = Convert.ToInt32(this.nudStartBlock.Value);
        filterSettingsSer.EndBlockEnabled = Convert.ToInt32(this.cbEndBlock.Checked);
        filterSettingsSer.EndBlock = Convert.ToInt32(this.nudEndBlock.Value);
        filterSettingsSer.MessageGroupSystem = Convert.ToInt32(this.messageGroupSystem.Checked);
        filterSettingsSer.MessageGroupData = Convert.ToInt32(this.messageGroupData.Checked);
        filterSettingsSer.MessageGroupPrint = Convert.ToInt32(this.messageGroupPrint.Checked);
        filterSettingsSer.StartChdu = Convert.ToInt32(this.startChdu.Checked);
        filterSettingsSer.AuthData = Convert.ToInt32(this.authData.Checked);
        filterSettingsSer.IdData = Convert.ToInt32(this.idData.Checked);
        filterSettingsSer.ServWriting = Convert.ToInt32(this.servWriting.Checked);
        filterSettingsSer.ChangePPEKK = Convert.ToInt32(this.changePPEKK.Checked);
        filterSettingsSer.ExportCHDU = Convert.ToInt32(this.exportChdu.Checked);
        filterSettingsSer.RepairLastDocNum = Convert.ToInt32(this.repairLastDocNum.Checked);
        filterSettingsSer.RepairEntireSum = Convert.ToInt32(this.repairEntireSum.Checked);
        filterSettingsSer.NastavenieVynimky48 = Convert.ToInt32(this.nastavenieVynimky48.Checked);
        filterSettingsSer.LoginDocumentSuccess = Convert.ToInt32(this.loginDocumentSuccess.Checked);
        filterSettingsSer.LoginDocumentFail = Convert.ToInt32(this.loginDocumentFail.Checked);
        filterSettingsSer.ReLoginDocumentSuccess = Convert.ToInt32(this.reLoginDocumentSuccess.Checked);
        filterSettingsSer.ReLoginDocumentFail = Convert.ToInt32(this.reLoginDocumentFail.Checked);
        filterSettingsSer.LoginLocationSuccess = Convert.ToInt32(this.loginLocationSuccess.Checked);
        filterSettingsSer.LoginLocationFail = Convert.ToInt32(this.loginLocationFail.Checked);
        filterSettingsSer.ReLoginLocationSuccess = Convert.ToInt32(this.reLoginLocationSuccess.Checked);
        filterSettingsSer.ReLoginLocationFail = Convert.ToInt32(this.reLoginLocationFail.Checked);
        filterSettingsSer.FinancialStatement = Convert.ToInt32(this.financialStatement.Checked);
        filterSettingsSer.RepairFailDocument = Convert.ToInt32(this.repairFailDocument.Checked);
        filterSettingsSer.RepairFailLocation = Convert.ToInt32(this.repairFailLocation.Checked);
        filterSettingsSer.SendLogo = Convert.ToInt32(this.sendLogo.Checked);
        filterSettingsSer.PrintTreasuryDocument = Convert.ToInt32(this.printTreasuryDocument.Checked);
        filterSettingsSer.PrintPaymentOfInvoices = Convert.ToInt32(this.printPaymentOfInvoices.Checked);
        filterSettingsSer.PrintDeposit = Convert.ToInt32(this.printDeposit.Checked);
        filterSettingsSer.PrintWithdrawalCash = Convert.ToInt32(this.printWithdrawalCash.Checked);
        filterSettingsSer.PrintParagon = Convert.ToInt32(this.printParagon.Checked);
        filterSettingsSer.CopyDocument = Convert.ToInt32(this.copyDocument.Checked);
        filterSettingsSer.PrintText = Convert.ToInt32(this.printText.Checked);
        filterSettingsSer.PrintFinancialStatement = Convert.ToInt32(this.printFinancialStatement.Checked);
        filterSettingsSer.PrintUnsendMessage = Convert.ToInt32(this.printUnsendMessage.Checked);
        filterSettingsSer.LoginDocumentFailFS = Convert.ToInt32(this.loginDocumentFailFS.Checked);
        filterSettingsSer.LoginLocationFailFS = Convert.ToInt32(this.loginLocationFailFS.Checked);
        filterSettingsSer.ReLoginDocumentFailFS = Convert.ToInt32(this.reLoginDocumentFailFS.Checked);
        filterSettingsSer.ReLoginLocationFailFS = Convert.ToInt32(this.reLoginLocationFailFS.Checked);
        filterSettingsSer.BeforeLoginMessage = Convert.ToInt32(this.beforeLoginMessage.Checked);
        filterSettingsSer.TurnsFinancialStatement = Convert.ToInt32(this.turnsFinancialStatement.Checked);
        filterSettingsSer.ChangePayment = Convert.ToInt32(this.changePayment.Checked);
        return filterSettingsSer;
    }

    public void ApplySettings(object obj)
    {
        // Any object that is not a FilterSettingsSer, including null, is ignored and leaves the
        // panel unchanged.
        FilterSettingsSer filterSettingsSer = obj as FilterSettingsSer;

        if (filterSettingsSer != null)
        {
            // If the value changes, the checkbox's CheckedChanged handler runs at once and updates
            // the enabled state of the matching controls.
            this.dateFromCheckbox.Checked = Convert.ToBoolean(filterSettingsSer.DateFromEnabled);
            // DateTimePicker and NumericUpDown throw ArgumentOutOfRangeException for values
            // outside MinDate to MaxDate or Minimum to Maximum. A stored block outside 0 to
            // 999999999 stops the method partway, with the earlier fields already applied.
            this.dateFrom.Value = filterSettingsSer.DateFrom;
            this.dateToCheckbox.Checked = Convert.ToBoolean(filterSettingsSer.DateToEnabled);
            this.dateTo.Value = filterSettingsSer.DateTo;
            this.cbStartBlock.Checked = Convert.ToBoolean(filterSettingsSer.StartBlockEnabled);
            this.nudStartBlock.Value = filterSettingsSer.StartBlock;
            this.cbEndBlock.Checked = Convert.ToBoolean(filterSettingsSer.EndBlockEnabled);
            this.nudEndBlock.Value = filterSettingsSer.EndBlock;
            // Convert.ToBoolean treats any non-zero integer as true and 0 as false.
            this.messageGroupSystem.Checked = Convert.ToBoolean(filterSettingsSer.MessageGroupSystem);
            this.messageGroupData.Checked = Convert.ToBoolean(filterSettingsSer.MessageGroupData);
            this.messageGroupPrint.Checked = Convert.ToBoolean(filterSettingsSer.MessageGroupPrint);
            this.startChdu.Checked = Convert.ToBoolean(filterSettingsSer.StartChdu);
            this.authData.Checked = Convert.ToBoolean(filterSettingsSer.AuthData);
            this.idData.Checked = Convert.ToBoolean(filterSettingsSer.IdData);
            this.servWriting.Checked = Convert.ToBoolean(filterSettingsSer.ServWriting);
            this.changePPEKK.Checked = Convert.ToBoolean(filterSettingsSer.ChangePPEKK);
            this.exportChdu.Checked = Convert.ToBoolean(filterSettingsSer.ExportCHDU);
            this.repairLastDocNum.Checked = Convert.ToBoolean(filterSettingsSer.RepairLastDocNum);
            this.repairEntireSum.Checked = Convert.ToBoolean(filterSettingsSer.RepairEntireSum);
            this.nastavenieVynimky48.Checked = Convert.ToBoolean(filterSettingsSer.NastavenieVynimky48);
            this.loginDocumentSuccess.Checked = Convert.ToBoolean(filterSettingsSer.LoginDocumentSuccess);
            this.loginDocumentFail.Checked = Convert.ToBoolean(filterSettingsSer.LoginDocumentFail);
            this.reLoginDocumentSuccess.Checked = Convert.ToBoolean(filterSettingsSer.ReLoginDocumentSuccess);
            this.reLoginDocumentFail.Checked = Convert.ToBoolean(filterSettingsSer.ReLoginDocumentFail);
            this.loginLocationSuccess.Checked = Convert.ToBoolean(filterSettingsSer.LoginLocationSuccess);
            this.loginLocationFail.Checked = Convert.ToBoolean(filterSettingsSer.LoginLocationFail);
            this.reLoginLocationSuccess.Checked = Convert.ToBoolean(filterSettingsSer.ReLoginLocationSuccess);
            this.reLoginLocationFail.Checked = Convert.ToBoolean(filterSettingsSer.ReLoginLocationFail);
            this.financialStatement.Checked = Convert.ToBoolean(filterSettingsSer.FinancialStatement);
            this.repairFailDocument.Checked = Convert.ToBoolean(filterSettingsSer.RepairFailDocument);
            this.repairFailLocation.Checked = Convert.ToBoolean(filterSettingsSer.RepairFailLocation);
            this.sendLogo.Checked = Convert.ToBoolean(filterSettingsSer.SendLogo);
            this.printTreasuryDocument.Checked = Convert.ToBoolean(filterSettingsSer.PrintTreasuryDocument);
            this.printPaymentOfInvoices.Checked = Convert.ToBoolean(filterSettingsSer.PrintPaymentOfInvoices);
            this.printDeposit.Checked = Convert.ToBoolean(filterSettingsSer.PrintDeposit);
            this.printWithdrawalCash.Checked = Convert.ToBoolean(filterSettingsSer.PrintWithdrawalCash);
            this.printParagon.Checked = Convert.ToBoolean(filterSettingsSer.PrintParagon);
            this.copyDocument.Checked = Convert.ToBoolean(filterSettingsSer.CopyDocument);
            this.printText.Checked = Convert.ToBoolean(filterSettingsSer.PrintText);
            this.printFinancialStatement.Checked = Convert.ToBoolean(filterSettingsSer.PrintFinancialStatement);
            this.printUnsendMessage.Checked = Convert.ToBoolean(filterSettingsSer.PrintUnsendMessage);
            this.loginDocumentFailFS.Checked = Convert.ToBoolean(filterSettingsSer.LoginDocumentFailFS);
            this.loginLocationFailFS.Checked = Convert.ToBoolean(filterSettingsSer.LoginLocationFailFS);
            this.reLoginDocumentFailFS.Checked = Convert.ToBoolean(filterSettingsSer.ReLoginDocumentFailFS);
            this.reLoginLocationFailFS.Checked = Convert.ToBoolean(filterSettingsSer.ReLoginLocationFailFS);
            this.beforeLoginMessage.Checked = Convert.ToBoolean(filterSettingsSer.BeforeLoginMessage);
            this.turnsFinancialStatement.Checked = Convert.ToBoolean(filterSettingsSer.TurnsFinancialStatement);
            this.changePayment.Checked = Convert.ToBoolean(filterSettingsSer.ChangePayment);
        }
    }

    private void dateFromDateRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        // Runs both when the radio becomes checked and when it is cleared, because the other radio
        // was chosen. It keeps the picker enabled only in date mode with the from checkbox on.
        this.dateFrom.Enabled = (this.dateFromCheckbox.Checked && this.dateFromDateRadioButton.Checked);
    }

    private void btnShortcutsDropdown_Click(object sender, EventArgs e)
    {
        // A menu left on the button is disposed and removed before the new one is built.
        if (btnShortcutsDropdown.ContextMenuStrip != null)
        {
            btnShortcutsDropdown.ContextMenuStrip.Dispose();
            btnShortcutsDropdown.ContextMenuStrip = null;
        }

        // Converts the button's lower-left corner to screen coordinates, so the menu opens just
        // below the button.
        ShowShortcutsMenu(btnShortcutsDropdown.PointToScreen(new Point(0, btnShortcutsDropdown.Height)));
    }

    /// <summary>
    /// Builds eight items that share one click handler. Each item's Name is the key
    /// ShortcutMenuItem_Click compares against, so a new item needs the same string table key in
    /// both methods.
    /// </summary>
    protected void ShowShortcutsMenu(Point location)
    {
        ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(StringTable.Get(-1236758988), ImageResources.GetMenuImage(), ShortcutMenuItem_Click)
        {
            Name = StringTable.Get(-1236758997)
        };
        contextMenuStrip.Items.Add(toolStripMenuItem);
        toolStripMenuItem = new ToolStripMenuItem(StringTable.Get(-1236758561), ImageResources.GetMenuImage(), ShortcutMenuItem_Click)
        {
            Name = StringTable.Get(-1236758573)
        };
        contextMenuStrip.Items.Add(toolStripMenuItem);
        toolStripMenuItem = new ToolStripMenuItem(StringTable.Get(-1236758585), ImageResources.GetMenuImage(), ShortcutMenuItem_Click)
        {
            Name = StringTable.Get(-1236758533)
        };
        contextMenuStrip.Items.Add(toolStripMenuItem);
        toolStripMenuItem = new ToolStripMenuItem(StringTable.Get(-1236758545), ImageResources.GetMenuImage(), ShortcutMenuItem_Click)
        {
            Name = StringTable.Get(-1236758557)
        };
        contextMenuStrip.Items.Add(toolStripMenuItem);
        toolStripMenuItem = new ToolStripMenuItem(StringTable.Get(-1236758633), ImageResources.GetMenuImage(), ShortcutMenuItem_Click)
        {
            Name = StringTable.Get(-1236758645)
        };
        contextMenuStrip.Items.Add(toolStripMenuItem);
        toolStripMenuItem = new ToolStripMenuItem(StringTable.Get(-1236758593), ImageResources.GetMenuImage(), ShortcutMenuItem_Click)
        {
            Name = StringTable.Get(-1236758605)
        };
        contextMenuStrip.Items.Add(toolStripMenuItem);
        toolStripMenuItem = new ToolStripMenuItem(StringTable.Get(-1236758617), ImageResources.GetMenuImage(), ShortcutMenuItem_Click)
        {
            Name = StringTable.Get(-1236758693)
        };
        contextMenuStrip.Items.Add(toolStripMenuItem);
        toolStripMenuItem = new ToolStripMenuItem(StringTable.Get(-1236758705), ImageResources.GetMenuImage(), ShortcutMenuItem_Click)
        {
            Name = StringTable.Get(-1236758666)
        };
        contextMenuStrip.Items.Add(toolStripMenuItem);
        contextMenuStrip.Show(location);
    }

    private void ShortcutMenuItem_Click(object sender, EventArgs e)
    {
        // Ignores any sender that is not a menu item.
        ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;

        if (toolStripMenuItem == null)
        {
            return;
        }

        // Records whether a known item matched. An unknown name changes nothing, not even the
        // checkboxes.
        bool flag = false;
        string name = toolStripMenuItem.Name;
        // Read once so both pickers use the same day, even if midnight passes during the handler.
        DateTime today = DateTime.Today;

        if (name == StringTable.Get(-1236758997))
        {
            // Today only: both ends are today's midnight, and ApplyToFilter widens the end to
            // 23:59:59.
            this.dateTo.Value = today;
            this.dateFrom.Value = today;
            flag = true;
        }
        else if (name == StringTable.Get(-1236758573))
        {
            this.dateTo.Value = today;
            // Each day-count item counts back from today, with today as the end. This one covers
            // yesterday and today. The -6 item covers seven days.
            this.dateFrom.Value = today.AddDays(-1.0);
            flag = true;
        }
        else if (name == StringTable.Get(-1236758533))
        {
            this.dateTo.Value = today;
            this.dateFrom.Value = today.AddDays(-2.0);
            flag = true;
        }
        else if (name == StringTable.Get(-1236758557))
        {
            this.dateTo.Value = today;
            this.dateFrom.Value = today.AddDays(-3.0);
            flag = true;
        }
        else if (name == StringTable.Get(-1236758645))
        {
            this.dateTo.Value = today;
            this.dateFrom.Value = today.AddDays(-4.0);
            flag = true;
        }
        else if (name == StringTable.Get(-1236758605))
        {
            this.dateTo.Value = today;
            this.dateFrom.Value = today.AddDays(-5.0);
            flag = true;
        }
        else if (name == StringTable.Get(-1236758693))
        {
            this.dateTo.Value = today;
            this.dateFrom.Value = today.AddDays(-6.0);
            flag = true;
        }
        else if (name == StringTable.Get(-1236758666))
        {
            // Whole current month, from day 1 to DaysInMonth. For example, the end is day 30 for a
            // 30-day month, or day 29 for February in a leap year.
            this.dateFrom.Value = new DateTime(today.Year, today.Month, 1);
            this.dateTo.Value = new DateTime(today.Year, today.Month, DateTime.DaysInMonth(today.Year, today.Month));
            flag = true;
        }

        if (flag)
        {
            // Checking both boxes runs their handlers, which enable the pickers. The radio buttons
            // are not touched, so in period mode GetStartDate still ignores the start date set
            // here.
            this.dateFromCheckbox.Checked = flag;
            this.dateToCheckbox.Checked = flag;
        }
    }

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
        // Only the designer container is released here. Child controls are released through
        // base.Dispose via the Controls collection.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree. A collapsible outer group holds a two-column table with a fixed
    /// 285-pixel left column. The left column stacks the date box, block range box, message group
    /// box and presets button. The right column has three equal columns of type checkboxes, above a
    /// strip with the check-all and clear buttons. The date pickers and block inputs start
    /// disabled, the date radio starts checked, and all three group checkboxes start checked. Only
    /// the date, block, shortcut, preset and bulk buttons get event handlers, none of the type
    /// boxes.
    /// </summary>
    private void InitializeComponent()
    {
        this.groupBox5 = new CollapsibleGroupBox();
        this.messagePanel1 = new TableLayoutPanel();
        this.messagePanel0 = new Panel();
        this.groupBox1 = new GroupBox();
        this.btnShortcutsDropdown = new Button();
        this.dateFromDateRadioButton = new RadioButton();
        this.dateToCheckbox = new CheckBox();
        this.dateFromPeriodRadioButton = new RadioButton();
        this.dateFromCheckbox = new CheckBox();
        this.dateTo = new DateTimePicker();
        this.dateToLabel = new Label();
        this.dateFrom = new DateTimePicker();
        this.button1 = new Button();
        this.groupBoxBlockRange = new GroupBox();
        this.nudStartBlock = new NumericUpDown();
        this.label10 = new Label();
        this.cbEndBlock = new CheckBox();
        this.label16 = new Label();
        this.cbStartBlock = new CheckBox();
        this.nudEndBlock = new NumericUpDown();
        this.messageGroup = new GroupBox();
        this.messageGroupPrint = new CheckBox();
        this.messageGroupData = new CheckBox();
        this.messageGroupSystem = new CheckBox();
        this.messageTypesGroupBox = new GroupBox();
        this.messageTypesTable = new TableLayoutPanel();
        this.messageTypePanel1 = new Panel();
        this.beforeLoginMessage = new CheckBox();
        this.changePayment = new CheckBox();
        this.repairFailDocument = new CheckBox();
        this.repairFailLocation = new CheckBox();
        this.nastavenieVynimky48 = new CheckBox();
        this.startChdu = new CheckBox();
        this.authData = new CheckBox();
        this.repairEntireSum = new CheckBox();
        this.idData = new CheckBox();
        this.repairLastDocNum = new CheckBox();
        this.servWriting = new CheckBox();
        this.exportChdu = new CheckBox();
        this.changePPEKK = new CheckBox();
        this.messageTypePanel2 = new Panel();
        this.turnsFinancialStatement = new CheckBox();
        this.reLoginDocumentFailFS = new CheckBox();
        this.reLoginLocationFailFS = new CheckBox();
        this.loginDocumentFailFS = new CheckBox();
        this.loginLocationFailFS = new CheckBox();
        this.loginDocumentSuccess = new CheckBox();
        this.loginLocationFail = new CheckBox();
        this.reLoginLocationSuccess = new CheckBox();
        this.loginLocationSuccess = new CheckBox();
        this.reLoginLocationFail = new CheckBox();
        this.reLoginDocumentFail = new CheckBox();
        this.financialStatement = new CheckBox();
        this.reLoginDocumentSuccess = new CheckBox();
        this.loginDocumentFail = new CheckBox();
        this.messageTypePanel3 = new Panel();
        this.printUnsendMessage = new CheckBox();
        this.sendLogo = new CheckBox();
        this.printTreasuryDocument = new CheckBox();
        this.printFinancialStatement = new CheckBox();
        this.printPaymentOfInvoices = new CheckBox();
        this.printDeposit = new CheckBox();
        this.printText = new CheckBox();
        this.printWithdrawalCash = new CheckBox();
        this.printParagon = new CheckBox();
        this.copyDocument = new CheckBox();
        this.buttonsPanel = new Panel();
        this.button2 = new Button();
        this.button3 = new Button();
        this.groupBox5.SuspendLayout();
        this.messagePanel1.SuspendLayout();
        this.messagePanel0.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.groupBoxBlockRange.SuspendLayout();
        ((ISupportInitialize)(this.nudStartBlock)).BeginInit();
        ((ISupportInitialize)(this.nudEndBlock)).BeginInit();
        this.messageGroup.SuspendLayout();
        this.messageTypesGroupBox.SuspendLayout();
        this.messageTypesTable.SuspendLayout();
        this.messageTypePanel1.SuspendLayout();
        this.messageTypePanel2.SuspendLayout();
        this.messageTypePanel3.SuspendLayout();
        this.buttonsPanel.SuspendLayout();
        this.SuspendLayout();
        this.groupBox5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.groupBox5.SetBorderColor(Color.DodgerBlue);
        this.groupBox5.Controls.Add(this.messagePanel1);
        this.groupBox5.Dock = DockStyle.Fill;
        this.groupBox5.SetResizesParent(true);
        this.groupBox5.Location = new Point(0, 0);
        this.groupBox5.Name = StringTable.Get(-1236684511);
        this.groupBox5.SetShowBorder(true);
        this.groupBox5.SetHasCheckBox(false);
        this.groupBox5.SetExpandButtonVisible(true);
        this.groupBox5.Size = new Size(902, 406);
        this.groupBox5.TabIndex = 21;
        this.groupBox5.TabStop = false;
        this.groupBox5.Text = StringTable.Get(-1236768448);
        this.groupBox5.SetGroupIndex(0);
        this.messagePanel1.ColumnCount = 2;
        this.messagePanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 285f));
        this.messagePanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        this.messagePanel1.Controls.Add(this.messagePanel0, 0, 0);
        this.messagePanel1.Controls.Add(this.messageTypesGroupBox, 1, 0);
        this.messagePanel1.Dock = DockStyle.Fill;
        this.messagePanel1.Location = new Point(3, 16);
        this.messagePanel1.Name = StringTable.Get(-1236739687);
        this.messagePanel1.RowCount = 1;
        this.messagePanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        this.messagePanel1.Size = new Size(896, 387);
        this.messagePanel1.TabIndex = 22;
        this.messagePanel0.Controls.Add(this.groupBox1);
        this.messagePanel0.Controls.Add(this.button1);
        this.messagePanel0.Controls.Add(this.groupBoxBlockRange);
        this.messagePanel0.Controls.Add(this.messageGroup);
        this.messagePanel0.Dock = DockStyle.Fill;
        this.messagePanel0.Location = new Point(3, 3);
        this.messagePanel0.Name = StringTable.Get(-1236731410);
        this.messagePanel0.Size = new Size(279, 381);
        this.messagePanel0.TabIndex = 0;
        this.groupBox1.Controls.Add(this.btnShortcutsDropdown);
        this.groupBox1.Controls.Add(this.dateFromDateRadioButton);
        this.groupBox1.Controls.Add(this.dateToCheckbox);
        this.groupBox1.Controls.Add(this.dateFromPeriodRadioButton);
        this.groupBox1.Controls.Add(this.dateFromCheckbox);
        this.groupBox1.Controls.Add(this.dateTo);
        this.groupBox1.Controls.Add(this.dateToLabel);
        this.groupBox1.Controls.Add(this.dateFrom);
        this.groupBox1.Location = new Point(3, 0);
        this.groupBox1.MinimumSize = new Size(273, 132);
        this.groupBox1.Name = StringTable.Get(-1236684080);
        this.groupBox1.Size = new Size(273, 132);
        this.groupBox1.TabIndex = 8;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = StringTable.Get(-1236684091);
        this.btnShortcutsDropdown.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
        this.btnShortcutsDropdown.Location = new Point(27, 99);
        this.btnShortcutsDropdown.Name = StringTable.Get(-1236758757);
        this.btnShortcutsDropdown.Size = new Size(226, 23);
        this.btnShortcutsDropdown.TabIndex = 29;
        this.btnShortcutsDropdown.Text = StringTable.Get(-1236758775);
        this.btnShortcutsDropdown.UseVisualStyleBackColor = true;
        this.btnShortcutsDropdown.Click += new EventHandler(this.btnShortcutsDropdown_Click);
        this.dateFromDateRadioButton.AutoSize = true;
        this.dateFromDateRadioButton.Checked = true;
        this.dateFromDateRadioButton.Enabled = false;
        this.dateFromDateRadioButton.Location = new Point(6, 44);
        this.dateFromDateRadioButton.Name = StringTable.Get(-1236684062);
        this.dateFromDateRadioButton.Size = new Size(74, 17);
        this.dateFromDateRadioButton.TabIndex = 10;
        this.dateFromDateRadioButton.TabStop = true;
        this.dateFromDateRadioButton.Text = StringTable.Get(-1236733811);
        this.dateFromDateRadioButton.UseVisualStyleBackColor = true;
        this.dateFromDateRadioButton.CheckedChanged += new EventHandler(this.dateFromDateRadioButton_CheckedChanged);
        this.dateToCheckbox.AutoSize = true;
        this.dateToCheckbox.Location = new Point(238, 75);
        this.dateToCheckbox.Name = StringTable.Get(-1236684150);
        this.dateToCheckbox.Size = new Size(15, 14);
        this.dateToCheckbox.TabIndex = 9;
        this.dateToCheckbox.UseVisualStyleBackColor = true;
        this.dateToCheckbox.CheckedChanged += new EventHandler(this.dateToCheck_CheckedChanged);
        this.dateFromPeriodRadioButton.AutoSize = true;
        this.dateFromPeriodRadioButton.Enabled = false;
        this.dateFromPeriodRadioButton.Location = new Point(6, 19);
        this.dateFromPeriodRadioButton.Name = StringTable.Get(-1236758729);
        this.dateFromPeriodRadioButton.Size = new Size(179, 17);
        this.dateFromPeriodRadioButton.TabIndex = 28;
        this.dateFromPeriodRadioButton.Text = StringTable.Get(-1236758750);
        this.dateFromPeriodRadioButton.UseVisualStyleBackColor = true;
        this.dateFromCheckbox.AutoSize = true;
        this.dateFromCheckbox.Location = new Point(238, 45);
        this.dateFromCheckbox.Name = StringTable.Get(-1236684102);
        this.dateFromCheckbox.Size = new Size(15, 14);
        this.dateFromCheckbox.TabIndex = 8;
        this.dateFromCheckbox.UseVisualStyleBackColor = true;
        this.dateFromCheckbox.CheckedChanged += new EventHandler(this.dateFromCheckbox_CheckedChanged);
        this.dateTo.Enabled = false;
        this.dateTo.Format = DateTimePickerFormat.Short;
        this.dateTo.Location = new Point(89, 73);
        this.dateTo.Name = StringTable.Get(-1236733878);
        this.dateTo.Size = new Size(141, 20);
        this.dateTo.TabIndex = 7;
        this.dateToLabel.AutoSize = true;
        this.dateToLabel.Location = new Point(24, 76);
        this.dateToLabel.Name = StringTable.Get(-1236684120);
        this.dateToLabel.Size = new Size(56, 13);
        this.dateToLabel.TabIndex = 5;
        this.dateToLabel.Text = StringTable.Get(-1236733862);
        this.dateFrom.Enabled = false;
        this.dateFrom.Format = DateTimePickerFormat.Short;
        this.dateFrom.Location = new Point(89, 41);
        this.dateFrom.Name = StringTable.Get(-1236733763);
        this.dateFrom.Size = new Size(141, 20);
        this.dateFrom.TabIndex = 6;
        this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.button1.Location = new Point(3, 359);
        this.button1.Name = StringTable.Get(-1236684203);
        this.button1.Size = new Size(276, 23);
        this.button1.TabIndex = 21;
        this.button1.Text = StringTable.Get(-1236684223);
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new EventHandler(this.OpenFilterPresetsForm);
        this.groupBoxBlockRange.Controls.Add(this.nudStartBlock);
        this.groupBoxBlockRange.Controls.Add(this.label10);
        this.groupBoxBlockRange.Controls.Add(this.cbEndBlock);
        this.groupBoxBlockRange.Controls.Add(this.label16);
        this.groupBoxBlockRange.Controls.Add(this.cbStartBlock);
        this.groupBoxBlockRange.Controls.Add(this.nudEndBlock);
        this.groupBoxBlockRange.Location = new Point(3, 137);
        this.groupBoxBlockRange.MinimumSize = new Size(273, 97);
        this.groupBoxBlockRange.Name = StringTable.Get(-1236684262);
        this.groupBoxBlockRange.Size = new Size(273, 97);
        this.groupBoxBlockRange.TabIndex = 19;
        this.groupBoxBlockRange.TabStop = false;
        this.groupBoxBlockRange.Text = StringTable.Get(-1236737950);
        this.nudStartBlock.Enabled = false;
        this.nudStartBlock.Location = new Point(90, 25);
        this.nudStartBlock.Maximum = new decimal(new int[4] { 999999999, 0, 0, 0 });
        this.nudStartBlock.Name = StringTable.Get(-1236684276);
        this.nudStartBlock.Size = new Size(140, 20);
        this.nudStartBlock.TabIndex = 13;
        this.label10.AutoSize = true;
        this.label10.Location = new Point(6, 27);
        this.label10.Name = StringTable.Get(-1236684232);
        this.label10.Size = new Size(86, 13);
        this.label10.TabIndex = 11;
        this.label10.Text = StringTable.Get(-1236780549);
        this.cbEndBlock.AutoSize = true;
        this.cbEndBlock.Location = new Point(238, 58);
        this.cbEndBlock.Name = StringTable.Get(-1236684252);
        this.cbEndBlock.Size = new Size(15, 14);
        this.cbEndBlock.TabIndex = 18;
        this.cbEndBlock.UseVisualStyleBackColor = true;
        this.cbEndBlock.CheckedChanged += new EventHandler(this.endBlockCheckChanged);
        this.label16.AutoSize = true;
        this.label16.Location = new Point(6, 58);
        this.label16.Name = StringTable.Get(-1236683822);
        this.label16.Size = new Size(75, 13);
        this.label16.TabIndex = 12;
        this.label16.Text = StringTable.Get(-1236683777);
        this.cbStartBlock.AutoSize = true;
        this.cbStartBlock.Location = new Point(238, 27);
        this.cbStartBlock.Name = StringTable.Get(-1236683797);
        this.cbStartBlock.Size = new Size(15, 14);
        this.cbStartBlock.TabIndex = 17;
        this.cbStartBlock.UseVisualStyleBackColor = true;
        this.cbStartBlock.CheckedChanged += new EventHandler(this.startBlockCheckChanged);
        this.nudEndBlock.Enabled = false;
        this.nudEndBlock.Location = new Point(90, 56);
        this.nudEndBlock.Maximum = new decimal(new int[4] { 999999999, 0, 0, 0 });
        this.nudEndBlock.Name = StringTable.Get(-1236683881);
        this.nudEndBlock.Size = new Size(141, 20);
        this.nudEndBlock.TabIndex = 14;
        this.messageGroup.Controls.Add(this.messageGroupPrint);
        this.messageGroup.Controls.Add(this.messageGroupData);
        this.messageGroup.Controls.Add(this.messageGroupSystem);
        this.messageGroup.Location = new Point(3, 240);
        this.messageGroup.MinimumSize = new Size(273, 54);
        this.messageGroup.Name = StringTable.Get(-1236683899);
        this.messageGroup.Size = new Size(273, 54);
        this.messageGroup.TabIndex = 20;
        this.messageGroup.TabStop = false;
        this.messageGroup.Text = StringTable.Get(-1236683851);
        this.messageGroupPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.messageGroupPrint.AutoSize = true;
        this.messageGroupPrint.Checked = true;
        this.messageGroupPrint.CheckState = CheckState.Checked;
        this.messageGroupPrint.Location = new Point(202, 26);
        this.messageGroupPrint.Name = StringTable.Get(-1236683938);
        this.messageGroupPrint.Size = new Size(65, 17);
        this.messageGroupPrint.TabIndex = 19;
        this.messageGroupPrint.Text = StringTable.Get(-1236683963);
        this.messageGroupPrint.UseVisualStyleBackColor = true;
        this.messageGroupData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.messageGroupData.AutoSize = true;
        this.messageGroupData.Checked = true;
        this.messageGroupData.CheckState = CheckState.Checked;
        this.messageGroupData.Location = new Point(110, 26);
        this.messageGroupData.Name = StringTable.Get(-1236683922);
        this.messageGroupData.Size = new Size(61, 17);
        this.messageGroupData.TabIndex = 18;
        this.messageGroupData.Text = StringTable.Get(-1236684012);
        this.messageGroupData.UseVisualStyleBackColor = true;
        this.messageGroupSystem.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.messageGroupSystem.AutoSize = true;
        this.messageGroupSystem.Checked = true;
        this.messageGroupSystem.CheckState = CheckState.Checked;
        this.messageGroupSystem.Location = new Point(9, 26);
        this.messageGroupSystem.Name = StringTable.Get(-1236684023);
        this.messageGroupSystem.Size = new Size(78, 17);
        this.messageGroupSystem.TabIndex = 17;
        this.messageGroupSystem.Text = StringTable.Get(-1236683987);
        this.messageGroupSystem.UseVisualStyleBackColor = true;
        this.messageTypesGroupBox.Controls.Add(this.messageTypesTable);
        this.messageTypesGroupBox.Controls.Add(this.buttonsPanel);
        this.messageTypesGroupBox.Dock = DockStyle.Fill;
        this.messageTypesGroupBox.Location = new Point(288, 3);
        this.messageTypesGroupBox.Name = StringTable.Get(-1236683555);
        this.messageTypesGroupBox.Size = new Size(605, 381);
        this.messageTypesGroupBox.TabIndex = 15;
        this.messageTypesGroupBox.TabStop = false;
        this.messageTypesGroupBox.Text = StringTable.Get(-1236745414);
        this.messageTypesTable.ColumnCount = 3;
        this.messageTypesTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
        this.messageTypesTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
        this.messageTypesTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
        this.messageTypesTable.Controls.Add(this.messageTypePanel1, 0, 0);
        this.messageTypesTable.Controls.Add(this.messageTypePanel2, 1, 0);
        this.messageTypesTable.Controls.Add(this.messageTypePanel3, 2, 0);
        this.messageTypesTable.Dock = DockStyle.Fill;
        this.messageTypesTable.Location = new Point(3, 16);
        this.messageTypesTable.Name = StringTable.Get(-1236739907);
        this.messageTypesTable.RowCount = 1;
        this.messageTypesTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        this.messageTypesTable.Size = new Size(599, 332);
        this.messageTypesTable.TabIndex = 0;
        this.messageTypePanel1.Controls.Add(this.beforeLoginMessage);
        this.messageTypePanel1.Controls.Add(this.changePayment);
        this.messageTypePanel1.Controls.Add(this.repairFailDocument);
        this.messageTypePanel1.Controls.Add(this.repairFailLocation);
        this.messageTypePanel1.Controls.Add(this.nastavenieVynimky48);
        this.messageTypePanel1.Controls.Add(this.startChdu);
        this.messageTypePanel1.Controls.Add(this.authData);
        this.messageTypePanel1.Controls.Add(this.repairEntireSum);
        this.messageTypePanel1.Controls.Add(this.idData);
        this.messageTypePanel1.Controls.Add(this.repairLastDocNum);
        this.messageTypePanel1.Controls.Add(this.servWriting);
        this.messageTypePanel1.Controls.Add(this.exportChdu);
        this.messageTypePanel1.Controls.Add(this.changePPEKK);
        this.messageTypePanel1.Dock = DockStyle.Fill;
        this.messageTypePanel1.Location = new Point(3, 3);
        this.messageTypePanel1.Name = StringTable.Get(-1236683575);
        this.messageTypePanel1.Size = new Size(193, 326);
        this.messageTypePanel1.TabIndex = 0;
        this.beforeLoginMessage.AutoSize = true;
        this.beforeLoginMessage.Location = new Point(3, 280);
        this.beforeLoginMessage.Name = StringTable.Get(-1236683542);
        this.beforeLoginMessage.Size = new Size(188, 17);
        this.beforeLoginMessage.TabIndex = 36;
        this.beforeLoginMessage.Text = StringTable.Get(-1236683634);
        this.beforeLoginMessage.UseVisualStyleBackColor = true;
        this.changePayment.AutoSize = true;
        this.changePayment.Location = new Point(3, 257);
        this.changePayment.Name = StringTable.Get(-1236683607);
        this.changePayment.Size = new Size(169, 17);
        this.changePayment.TabIndex = 28;
        this.changePayment.Text = StringTable.Get(-1236683696);
        this.changePayment.UseVisualStyleBackColor = true;
        this.repairFailDocument.AutoSize = true;
        this.repairFailDocument.Location = new Point(3, 211);
        this.repairFailDocument.Name = StringTable.Get(-1236683667);
        this.repairFailDocument.Size = new Size(164, 17);
        this.repairFailDocument.TabIndex = 26;
        this.repairFailDocument.Text = StringTable.Get(-1236683759);
        this.repairFailDocument.UseVisualStyleBackColor = true;
        this.repairFailLocation.AutoSize = true;
        this.repairFailLocation.Location = new Point(3, 234);
        this.repairFailLocation.Name = StringTable.Get(-1236683729);
        this.repairFailLocation.Size = new Size(162, 17);
        this.repairFailLocation.TabIndex = 27;
        this.repairFailLocation.Text = StringTable.Get(-1236683309);
        this.repairFailLocation.UseVisualStyleBackColor = true;
        this.nastavenieVynimky48.AutoSize = true;
        this.nastavenieVynimky48.Location = new Point(3, 188);
        this.nastavenieVynimky48.Name = StringTable.Get(-1236683279);
        this.nastavenieVynimky48.Size = new Size(154, 17);
        this.nastavenieVynimky48.TabIndex = 17;
        this.nastavenieVynimky48.Text = StringTable.Get(-1236683374);
        this.nastavenieVynimky48.UseVisualStyleBackColor = true;
        this.startChdu.AutoSize = true;
        this.startChdu.Location = new Point(3, 4);
        this.startChdu.Name = StringTable.Get(-1236683341);
        this.startChdu.Size = new Size(97, 17);
        this.startChdu.TabIndex = 9;
        this.startChdu.Text = StringTable.Get(-1236683426);
        this.startChdu.UseVisualStyleBackColor = true;
        this.authData.AutoSize = true;
        this.authData.Location = new Point(3, 27);
        this.authData.Name = StringTable.Get(-1236683395);
        this.authData.Size = new Size(138, 17);
        this.authData.TabIndex = 10;
        this.authData.Text = StringTable.Get(-1236683413);
        this.authData.UseVisualStyleBackColor = true;
        this.repairEntireSum.AutoSize = true;
        this.repairEntireSum.Location = new Point(3, 165);
        this.repairEntireSum.Name = StringTable.Get(-1236683470);
        this.repairEntireSum.Size = new Size(149, 17);
        this.repairEntireSum.TabIndex = 16;
        this.repairEntireSum.Text = StringTable.Get(-1236683045);
        this.repairEntireSum.UseVisualStyleBackColor = true;
        this.idData.AutoSize = true;
        this.idData.Location = new Point(3, 50);
        this.idData.Name = StringTable.Get(-1236683013);
        this.idData.Size = new Size(131, 17);
        this.idData.TabIndex = 11;
        this.idData.Text = StringTable.Get(-1236683029);
        this.idData.UseVisualStyleBackColor = true;
        this.repairLastDocNum.AutoSize = true;
        this.repairLastDocNum.Location = new Point(3, 142);
        this.repairLastDocNum.Name = StringTable.Get(-1236683084);
        this.repairLastDocNum.Size = new Size(139, 17);
        this.repairLastDocNum.TabIndex = 15;
        this.repairLastDocNum.Text = StringTable.Get(-1236683174);
        this.repairLastDocNum.UseVisualStyleBackColor = true;
        this.servWriting.AutoSize = true;
        this.servWriting.Location = new Point(3, 73);
        this.servWriting.Name = StringTable.Get(-1236683165);
        this.servWriting.Size = new Size(108, 17);
        this.servWriting.TabIndex = 12;
        this.servWriting.Text = StringTable.Get(-1236683252);
        this.servWriting.UseVisualStyleBackColor = true;
        this.exportChdu.AutoSize = true;
        this.exportChdu.Location = new Point(3, 119);
        this.exportChdu.Name = StringTable.Get(-1236683211);
        this.exportChdu.Size = new Size(113, 17);
        this.exportChdu.TabIndex = 14;
        this.exportChdu.Text = StringTable.Get(-1236683231);
        this.exportChdu.UseVisualStyleBackColor = true;
        this.changePPEKK.AutoSize = true;
        this.changePPEKK.Location = new Point(3, 96);
        this.changePPEKK.Name = StringTable.Get(-1236682807);
        this.changePPEKK.Size = new Size(143, 17);
        this.changePPEKK.TabIndex = 13;
        this.changePPEKK.Text = StringTable.Get(-1236682766);
        this.changePPEKK.UseVisualStyleBackColor = true;
        this.messageTypePanel2.Controls.Add(this.turnsFinancialStatement);
        this.messageTypePanel2.Controls.Add(this.reLoginDocumentFailFS);
        this.messageTypePanel2.Controls.Add(this.reLoginLocationFailFS);
        this.messageTypePanel2.Controls.Add(this.loginDocumentFailFS);
        this.messageTypePanel2.Controls.Add(this.loginLocationFailFS);
        this.messageTypePanel2.Controls.Add(this.loginDocumentSuccess);
        this.messageTypePanel2.Controls.Add(this.loginLocationFail);
        this.messageTypePanel2.Controls.Add(this.reLoginLocationSuccess);
        this.messageTypePanel2.Controls.Add(this.loginLocationSuccess);
        this.messageTypePanel2.Controls.Add(this.reLoginLocationFail);
        this.messageTypePanel2.Controls.Add(this.reLoginDocumentFail);
        this.messageTypePanel2.Controls.Add(this.financialStatement);
        this.messageTypePanel2.Controls.Add(this.reLoginDocumentSuccess);
        this.messageTypePanel2.Controls.Add(this.loginDocumentFail);
        this.messageTypePanel2.Dock = DockStyle.Fill;
        this.messageTypePanel2.Location = new Point(202, 3);
        this.messageTypePanel2.Name = StringTable.Get(-1236682857);
        this.messageTypePanel2.Size = new Size(193, 326);
        this.messageTypePanel2.TabIndex = 1;
        this.turnsFinancialStatement.AutoSize = true;
        this.turnsFinancialStatement.Location = new Point(2, 211);
        this.turnsFinancialStatement.Name = StringTable.Get(-1236682822);
        this.turnsFinancialStatement.Size = new Size(185, 17);
        this.turnsFinancialStatement.TabIndex = 36;
        this.turnsFinancialStatement.Text = StringTable.Get(-1236682917);
        this.turnsFinancialStatement.UseVisualStyleBackColor = true;
        this.reLoginDocumentFailFS.AutoSize = true;
        this.reLoginDocumentFailFS.Location = new Point(2, 280);
        this.reLoginDocumentFailFS.Name = StringTable.Get(-1236682988);
        this.reLoginDocumentFailFS.Size = new Size(330, 17);
        this.reLoginDocumentFailFS.TabIndex = 34;
        this.reLoginDocumentFailFS.Text = StringTable.Get(-1236682953);
        this.reLoginDocumentFailFS.UseVisualStyleBackColor = true;
        this.reLoginLocationFailFS.AutoSize = true;
        this.reLoginLocationFailFS.Location = new Point(2, 303);
        this.reLoginLocationFailFS.Name = StringTable.Get(-1236682570);
        this.reLoginLocationFailFS.Size = new Size(250, 17);
        this.reLoginLocationFailFS.TabIndex = 35;
        this.reLoginLocationFailFS.Text = StringTable.Get(-1236682663);
        this.reLoginLocationFailFS.UseVisualStyleBackColor = true;
        this.loginDocumentFailFS.AutoSize = true;
        this.loginDocumentFailFS.Location = new Point(2, 234);
        this.loginDocumentFailFS.Name = StringTable.Get(-1236682698);
        this.loginDocumentFailFS.Size = new Size(273, 17);
        this.loginDocumentFailFS.TabIndex = 32;
        this.loginDocumentFailFS.Text = StringTable.Get(-1236682277);
        this.loginDocumentFailFS.UseVisualStyleBackColor = true;
        this.loginLocationFailFS.AutoSize = true;
        this.loginLocationFailFS.Location = new Point(2, 257);
        this.loginLocationFailFS.Name = StringTable.Get(-1236682322);
        this.loginLocationFailFS.Size = new Size(193, 17);
        this.loginLocationFailFS.TabIndex = 33;
        this.loginLocationFailFS.Text = StringTable.Get(-1236682413);
        this.loginLocationFailFS.UseVisualStyleBackColor = true;
        this.loginDocumentSuccess.AutoSize = true;
        this.loginDocumentSuccess.Location = new Point(3, 4);
        this.loginDocumentSuccess.Name = StringTable.Get(-1236682492);
        this.loginDocumentSuccess.Size = new Size(161, 17);
        this.loginDocumentSuccess.TabIndex = 17;
        this.loginDocumentSuccess.Text = StringTable.Get(-1236682458);
        this.loginDocumentSuccess.UseVisualStyleBackColor = true;
        this.loginLocationFail.AutoSize = true;
        this.loginLocationFail.Location = new Point(2, 119);
        this.loginLocationFail.Name = StringTable.Get(-1236682005);
        this.loginLocationFail.Size = new Size(136, 17);
        this.loginLocationFail.TabIndex = 22;
        this.loginLocationFail.Text = StringTable.Get(-1236682098);
        this.loginLocationFail.UseVisualStyleBackColor = true;
        this.reLoginLocationSuccess.AutoSize = true;
        this.reLoginLocationSuccess.Location = new Point(2, 142);
        this.reLoginLocationSuccess.Name = StringTable.Get(-1236682145);
        this.reLoginLocationSuccess.Size = new Size(154, 17);
        this.reLoginLocationSuccess.TabIndex = 23;
        this.reLoginLocationSuccess.Text = StringTable.Get(-1236682113);
        this.reLoginLocationSuccess.UseVisualStyleBackColor = true;
        this.loginLocationSuccess.AutoSize = true;
        this.loginLocationSuccess.Location = new Point(2, 96);
        this.loginLocationSuccess.Name = StringTable.Get(-1236682236);
        this.loginLocationSuccess.Size = new Size(124, 17);
        this.loginLocationSuccess.TabIndex = 21;
        this.loginLocationSuccess.Text = StringTable.Get(-1236682202);
        this.loginLocationSuccess.UseVisualStyleBackColor = true;
        this.reLoginLocationFail.AutoSize = true;
        this.reLoginLocationFail.Location = new Point(2, 165);
        this.reLoginLocationFail.Name = StringTable.Get(-1236681733);
        this.reLoginLocationFail.Size = new Size(166, 17);
        this.reLoginLocationFail.TabIndex = 24;
        this.reLoginLocationFail.Text = StringTable.Get(-1236681828);
        this.reLoginLocationFail.UseVisualStyleBackColor = true;
        this.reLoginDocumentFail.AutoSize = true;
        this.reLoginDocumentFail.Location = new Point(3, 73);
        this.reLoginDocumentFail.Name = StringTable.Get(-1236681823);
        this.reLoginDocumentFail.Size = new Size(142, 17);
        this.reLoginDocumentFail.TabIndex = 20;
        this.reLoginDocumentFail.Text = StringTable.Get(-1236681918);
        this.reLoginDocumentFail.UseVisualStyleBackColor = true;
        this.financialStatement.AutoSize = true;
        this.financialStatement.Location = new Point(2, 188);
        this.financialStatement.Name = StringTable.Get(-1236681967);
        this.financialStatement.Size = new Size(134, 17);
        this.financialStatement.TabIndex = 25;
        this.financialStatement.Text = StringTable.Get(-1236681931);
        this.financialStatement.UseVisualStyleBackColor = true;
        this.reLoginDocumentSuccess.AutoSize = true;
        this.reLoginDocumentSuccess.Location = new Point(3, 50);
        this.reLoginDocumentSuccess.Name = StringTable.Get(-1236681536);
        this.reLoginDocumentSuccess.Size = new Size(130, 17);
        this.reLoginDocumentSuccess.TabIndex = 19;
        this.reLoginDocumentSuccess.Text = StringTable.Get(-1236681504);
        this.reLoginDocumentSuccess.UseVisualStyleBackColor = true;
        this.loginDocumentFail.AutoSize = true;
        this.loginDocumentFail.Location = new Point(3, 27);
        this.loginDocumentFail.Name = StringTable.Get(-1236681549);
        this.loginDocumentFail.Size = new Size(173, 17);
        this.loginDocumentFail.TabIndex = 18;
        this.loginDocumentFail.Text = StringTable.Get(-1236681642);
        this.loginDocumentFail.UseVisualStyleBackColor = true;
        this.messageTypePanel3.Controls.Add(this.printUnsendMessage);
        this.messageTypePanel3.Controls.Add(this.sendLogo);
        this.messageTypePanel3.Controls.Add(this.printTreasuryDocument);
        this.messageTypePanel3.Controls.Add(this.printFinancialStatement);
        this.messageTypePanel3.Controls.Add(this.printPaymentOfInvoices);
        this.messageTypePanel3.Controls.Add(this.printDeposit);
        this.messageTypePanel3.Controls.Add(this.printText);
        this.messageTypePanel3.Controls.Add(this.printWithdrawalCash);
        this.messageTypePanel3.Controls.Add(this.printParagon);
        this.messageTypePanel3.Controls.Add(this.copyDocument);
        this.messageTypePanel3.Dock = DockStyle.Fill;
        this.messageTypePanel3.Location = new Point(401, 3);
        this.messageTypePanel3.Name = StringTable.Get(-1236681705);
        this.messageTypePanel3.Size = new Size(195, 326);
        this.messageTypePanel3.TabIndex = 2;
        this.printUnsendMessage.AutoSize = true;
        this.printUnsendMessage.Location = new Point(3, 211);
        this.printUnsendMessage.Name = StringTable.Get(-1236681669);
        this.printUnsendMessage.Size = new Size(164, 17);
        this.printUnsendMessage.TabIndex = 36;
        this.printUnsendMessage.Text = StringTable.Get(-1236681249);
        this.printUnsendMessage.UseVisualStyleBackColor = true;
        this.sendLogo.AutoSize = true;
        this.sendLogo.Location = new Point(3, 4);
        this.sendLogo.Name = StringTable.Get(-1236681314);
        this.sendLogo.Size = new Size(108, 17);
        this.sendLogo.TabIndex = 27;
        this.sendLogo.Text = StringTable.Get(-1236681332);
        this.sendLogo.UseVisualStyleBackColor = true;
        this.printTreasuryDocument.AutoSize = true;
        this.printTreasuryDocument.Location = new Point(3, 27);
        this.printTreasuryDocument.Name = StringTable.Get(-1236681292);
        this.printTreasuryDocument.Size = new Size(163, 17);
        this.printTreasuryDocument.TabIndex = 28;
        this.printTreasuryDocument.Text = StringTable.Get(-1236681385);
        this.printTreasuryDocument.UseVisualStyleBackColor = true;
        this.printFinancialStatement.AutoSize = true;
        this.printFinancialStatement.Location = new Point(3, 188);
        this.printFinancialStatement.Name = StringTable.Get(-1236681450);
        this.printFinancialStatement.Size = new Size(189, 17);
        this.printFinancialStatement.TabIndex = 35;
        this.printFinancialStatement.Text = StringTable.Get(-1236681417);
        this.printFinancialStatement.UseVisualStyleBackColor = true;
        this.printPaymentOfInvoices.AutoSize = true;
        this.printPaymentOfInvoices.Location = new Point(3, 50);
        this.printPaymentOfInvoices.Name = StringTable.Get(-1236680984);
        this.printPaymentOfInvoices.Size = new Size(139, 17);
        this.printPaymentOfInvoices.TabIndex = 29;
        this.printPaymentOfInvoices.Text = StringTable.Get(-1236681080);
        this.printPaymentOfInvoices.UseVisualStyleBackColor = true;
        this.printDeposit.AutoSize = true;
        this.printDeposit.Location = new Point(3, 73);
        this.printDeposit.Name = StringTable.Get(-1236681133);
        this.printDeposit.Size = new Size(97, 17);
        this.printDeposit.TabIndex = 30;
        this.printDeposit.Text = StringTable.Get(-1236681091);
        this.printDeposit.UseVisualStyleBackColor = true;
        this.printText.AutoSize = true;
        this.printText.Location = new Point(3, 165);
        this.printText.Name = StringTable.Get(-1236681113);
        this.printText.Size = new Size(172, 17);
        this.printText.TabIndex = 34;
        this.printText.Text = StringTable.Get(-1236681198);
        this.printText.UseVisualStyleBackColor = true;
        this.printWithdrawalCash.AutoSize = true;
        this.printWithdrawalCash.Location = new Point(3, 96);
        this.printWithdrawalCash.Name = StringTable.Get(-1236680751);
        this.printWithdrawalCash.Size = new Size(97, 17);
        this.printWithdrawalCash.TabIndex = 31;
        this.printWithdrawalCash.Text = StringTable.Get(-1236680718);
        this.printWithdrawalCash.UseVisualStyleBackColor = true;
        this.printParagon.AutoSize = true;
        this.printParagon.Location = new Point(3, 119);
        this.printParagon.Name = StringTable.Get(-1236680804);
        this.printParagon.Size = new Size(110, 17);
        this.printParagon.TabIndex = 32;
        this.printParagon.Text = StringTable.Get(-1236680826);
        this.printParagon.UseVisualStyleBackColor = true;
        this.copyDocument.AutoSize = true;
        this.copyDocument.Location = new Point(3, 142);
        this.copyDocument.Name = StringTable.Get(-1236680786);
        this.copyDocument.Size = new Size(138, 17);
        this.copyDocument.TabIndex = 33;
        this.copyDocument.Text = StringTable.Get(-1236680872);
        this.copyDocument.UseVisualStyleBackColor = true;
        this.buttonsPanel.Controls.Add(this.button2);
        this.buttonsPanel.Controls.Add(this.button3);
        this.buttonsPanel.Dock = DockStyle.Bottom;
        this.buttonsPanel.Location = new Point(3, 348);
        this.buttonsPanel.Name = StringTable.Get(-1236732119);
        this.buttonsPanel.Size = new Size(599, 30);
        this.buttonsPanel.TabIndex = 1;
        this.button2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.button2.Location = new Point(478, 3);
        this.button2.Name = StringTable.Get(-1236680838);
        this.button2.Size = new Size(118, 23);
        this.button2.TabIndex = 21;
        this.button2.Text = StringTable.Get(-1236680855);
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new EventHandler(this.btnCheckNone_Click);
        this.button3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.button3.Location = new Point(360, 3);
        this.button3.Name = StringTable.Get(-1236680958);
        this.button3.Size = new Size(112, 23);
        this.button3.TabIndex = 22;
        this.button3.Text = StringTable.Get(-1236680912);
        this.button3.UseVisualStyleBackColor = true;
        this.button3.Click += new EventHandler(this.btnCheckAllClick);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.groupBox5);
        this.Name = StringTable.Get(-1236688689);
        this.Size = new Size(902, 406);
        this.groupBox5.ResumeLayout(false);
        this.messagePanel1.ResumeLayout(false);
        this.messagePanel0.ResumeLayout(false);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.groupBoxBlockRange.ResumeLayout(false);
        this.groupBoxBlockRange.PerformLayout();
        ((ISupportInitialize)(this.nudStartBlock)).EndInit();
        ((ISupportInitialize)(this.nudEndBlock)).EndInit();
        this.messageGroup.ResumeLayout(false);
        this.messageGroup.PerformLayout();
        this.messageTypesGroupBox.ResumeLayout(false);
        this.messageTypesTable.ResumeLayout(false);
        this.messageTypePanel1.ResumeLayout(false);
        this.messageTypePanel1.PerformLayout();
        this.messageTypePanel2.ResumeLayout(false);
        this.messageTypePanel2.PerformLayout();
        this.messageTypePanel3.ResumeLayout(false);
        this.messageTypePanel3.PerformLayout();
        this.buttonsPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
