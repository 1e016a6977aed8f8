/*
 * Shows rows in a read-only grid one page at a time, loading each page through
 * DataTableCapacity.LoadData from BrameLinViewerApp.ChduDriver with a start entry and a page size
 * taken from the 50/75/100 combo box. The page count is derived from the driver's used block
 * count. The first page loads the first time the control becomes visible. After that, the back and
 * forward buttons and the clickable current-page label compute a target page and start entry and
 * pass both to TransiInit, which is the one place that reloads the rows and stores them. The three
 * long fields are shared state: Reflex1 is the zero-based page, Reflex2 the first entry loaded,
 * and Max_Total the page count from the last recount. Clicking a cell in the index column whose
 * value parses as a number other than -1 opens that block.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrameLinViewer.DataSources;

namespace BrameLinViewer.Controls.TabControls
{
/// <summary>
/// Stellt die Geschäftslogik zur Navigation durch die Datensätze dar.
/// </summary>
public sealed class tabPageUsageControl : tabPageBase
{
	#region Public-properties

	/// <summary>
	/// Wird beim ersten Anzeigen gesetzt.
	/// </summary>
	private bool Check1;
    /// <summary>
    /// Aktuelle Seite.
    /// </summary>
    private long Reflex1;
    /// <summary>
    /// Erster Eintrag der aktuellen Seite.
    /// </summary>
    private long Reflex2;
    /// <summary>
    /// Anzahl der Seiten.
    /// </summary>
    private long Max_Total;

    /// <summary>
    /// Container passed to the grid's constructor and disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private BrameLinTable dgv;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
    /// <summary>
    /// Forward button; Button_Click tells it apart from ButtonBack by reference.
    /// </summary>
    private System.Windows.Forms.Button ComplexBluBtn;
    /// <summary>
    /// Back button that shares the same Click handler as the forward button.
    /// </summary>
    private System.Windows.Forms.Button ButtonBack;
    /// <summary>
    /// Shows the one-based current page and opens the jump-to-page input box when clicked.
    /// </summary>
    private System.Windows.Forms.Label LabelLiAn;
    private System.Windows.Forms.Label label2;
    /// <summary>
    /// Shows the page count.
    /// </summary>
    private System.Windows.Forms.Label LabelLiEn;
    /// <summary>
    /// Page-size choice. Every page computation reads the selected item's uint value and falls back
    /// to 50 when nothing is selected or the item is of another type.
    /// </summary>
    private System.Windows.Forms.ComboBox ListBoxPage;
    private System.Windows.Forms.Label LabelPage;
    private System.Windows.Forms.DataGridViewLinkColumn Abfol;
    private ImageColumn ITEM;

    #endregion
    #region Constructor

    //---------------------------------------------------------------------
    /// <summary>
    /// Konstruktor
    /// </summary>
    public tabPageUsageControl()
    {
        // The controls must exist before ShowPageInfo writes the labels and the page sizes are
        // added.
        BinaryInitialize();
        Check1 = false;
        // Null shows 0 in both labels until the first page is loaded.
        ShowPageInfo(null);
        // Each item pairs a page size with its display text; the paging code reads the selected
        // item's Value.
        this.ListBoxPage.Items.Add(new ComboBoxItem<uint>(50u, StringTable.eba(-1236779189)));
        this.ListBoxPage.Items.Add(new ComboBoxItem<uint>(75u, StringTable.eba(-1236779200)));
        this.ListBoxPage.Items.Add(new ComboBoxItem<uint>(100u, StringTable.eba(-1236779143)));
        // Selects 50, the same value the handlers use when no item is selected.
        this.ListBoxPage.SelectedIndex = 0;
    }
    #endregion
    #region Methods

    //---------------------------------------------------------------------
    /// <summary>
    /// Zeigt die aktuelle Position in der Navigation an.
    /// </summary>
    /// <param name="az">(PageInfo)Wert.</param>
    protected void ShowPageInfo(PageInfo az)
	{
		// The page is stored zero-based and shown one-based, so page 0 of 3 pages reads as 1 and
		// 3.
		if (az != null)
		{
            this.LabelLiAn.Text = String.Format(StringTable.eba(-1236732515), (az.GetPage() + 1L));
            this.LabelLiEn.Text = String.Format(StringTable.eba(-1236732515), az.GetPageCount());
		}
		else
		{
            this.LabelLiAn.Text = String.Format(StringTable.eba(-1236732515), default(int));
            this.LabelLiEn.Text = String.Format(StringTable.eba(-1236732515), default(int));
		}
	}
    //---------------------------------------------------------------------
    /// <summary>
    /// Sichtbarkeit geändert, lädt beim ersten Anzeigen die erste Seite.
    /// </summary>
    /// <param name="argument">(EventArgs)Wert.</param>
    protected override void OnVisibleChanged(System.EventArgs argument)
	{
		base.OnVisibleChanged(argument);

		// Check1 makes this load happen only once, the first time the control becomes visible.
		// Hiding and showing it again keeps the current page.
		if (!Check1 && this.Visible)
		{
            Check1 = true;
            // Reuses a DataTableCapacity already bound to the grid, and creates and binds one only
            // when the source is missing or of another type.
            DataTableCapacity dtn = dgv.DataSource as DataTableCapacity;
            if (dtn == null)
            {
                dtn = new DataTableCapacity();
                dgv.DataSource = dtn;
            }

            uint dsm2 = 50U;
            if (ListBoxPage.SelectedIndex > -1)
            {
                ComboBoxItem<uint> dsm4 = ListBoxPage.SelectedItem as ComboBoxItem<uint>;
                if (dsm4 != null)
                {
                    dsm2 = dsm4.Value;
                }
            }
            // Loads from entry 0, which matches Reflex1 and Reflex2 still holding their default
            // value of 0.
            dtn.LoadData(BrameLinViewerApp.ChduDriver, 0L, dsm2);
            double dm0 = BrameLinViewerApp.ChduDriver.GetUsedBlockCount();
            // The page count rounds up: 120 used blocks at 50 per page gives 2.4 and so 3 pages,
            // and 0 blocks gives 0 pages.
            Max_Total = (long)Math.Ceiling((Decimal)(dm0 / (double)dsm2));
            ShowPageInfo(new PageInfo(Reflex1, Max_Total));
        }
    }
    #endregion
    #region EventHandler

    //---------------------------------------------------------------------
    /// <summary>
    /// Blättert eine Seite vor bzw. zurück.
    /// </summary>
    /// <param name="sender">(object)Wert.</param>
    /// <param name="e">(EventArgs)Wert.</param>
    private void Button_Click(object sender, EventArgs e)
	{
        uint dsm2 = 50U;
        if (this.ListBoxPage.SelectedIndex > -1)
        {
            ComboBoxItem<uint> dsm3 = this.ListBoxPage.SelectedItem as ComboBoxItem<uint>;
            if (dsm3 != null)
            {
                dsm2 = dsm3.Value;
            }
        }
        long dsm0 = Reflex1 * (long)((ulong)dsm2);
        long dsm1 = this.Reflex1;
        bool dsm4 = false;
        // If the stored start entry is not the current page times the page size, the size was
        // changed since the last load. The page is then recomputed from Reflex2 by integer
        // division, the page count is recounted, and dsm4 records that this happened. Example:
        // page 2 at 50 per page has start 100; after switching to 75 the expected start is 150, so
        // the page becomes 100 / 75 = 1 with start 75.
        if (dsm0 != this.Reflex2)
        {
            dsm0 = (dsm1 = this.Reflex2 / (long)((ulong)dsm2)) * (long)((ulong)dsm2);
            dsm4 = true;
            double dm0 = BrameLinViewerApp.ChduDriver.GetUsedBlockCount();
            Max_Total = (long)Math.Ceiling((Decimal)(dm0 / (double)dsm2));
        }
        if (ReferenceEquals(sender, ComplexBluBtn))
        {
            // Forward moves both the start entry and the page one step further.
            dsm0 += (long)((ulong)dsm2);
            dsm1 += 1L;
            // Past the last page, a view that was not realigned is not reloaded. A realigned view
            // moves to the last page, and with 0 pages that index is -1, so nothing happens. With
            // 3 pages at 50, forward from page 1 loads page 2 at start 100, while forward from
            // page 2 does nothing.
            if (dsm1 >= Max_Total)
            {
                if (dsm4)
                {
                    dsm0 = (Max_Total - 1L) * (long)((ulong)dsm2);
                    dsm1 = Max_Total - 1L;
                    if (dsm1 < 0L)
                    {
                        return;
                    }
                }else {
                    return;
                }
            }
            // Keeps the start entry from going negative.
            if (dsm0 < 0L)
            {
                dsm0 = 0L;
            }
        }
        else if (ReferenceEquals(sender, ButtonBack))
        {
            dsm0 -= (long)((ulong)dsm2);
            dsm1 -= 1L;
            // Before the first page, a realigned view goes to page 0; otherwise the click is
            // ignored. Back from page 1 at 50 per page loads page 0 at start 0.
            if (dsm1 < 0L)
            {
                if (dsm4)
                {
                    dsm0 = 0L;
                    dsm1 = 0L;
                }else {
                    return;
                }
            }
            // Caps the start entry at the used block count.
            long dst = BrameLinViewerApp.ChduDriver.GetUsedBlockCount();
            if (dsm0 >= dst)
            {
                dsm0 = dst;
            }
        }
        // The page and the start entry are committed only inside TransiInit, after the rows are
        // loaded.
        TransiInit(dsm1, dsm2, dsm0);
    }
    //---------------------------------------------------------------------
    /// <summary>
    /// Lädt eine Seite in die Liste.
    /// </summary>
    /// <param name="Reflex">(long)Seite.</param>
    /// <param name="chunk">(uint)Einträge pro Seite.</param>
    /// <param name="Reflex2">(long)Erster Eintrag.</param>
    private void TransiInit(long Reflex, uint chunk, long Reflex2)
	{
        // Layout is suspended while the rows are cleared and reloaded, then performed once
        // afterwards.
        this.dgv.SuspendLayout();
        DataTableCapacity dtn = dgv.DataSource as DataTableCapacity;
        if (dtn == null)
        {
            dtn = new DataTableCapacity();
            dgv.DataSource = dtn;
        }
        // Old rows are removed before LoadData, so the grid holds only the requested page.
        dtn.Rows.Clear();
        dtn.LoadData(BrameLinViewerApp.ChduDriver, Reflex2, chunk);
		this.dgv.ResumeLayout();
		this.dgv.PerformLayout();
        // The page and start entry are stored only after the load. The page count shown is the
        // last one computed elsewhere, because this method does not recount it.
        this.Reflex1 = Reflex;
		this.Reflex2 = Reflex2;
		this.ShowPageInfo(new PageInfo(Reflex, this.Max_Total));
	}
    //---------------------------------------------------------------------
    /// <summary>
    /// Springt zu einer eingegebenen Seite.
    /// </summary>
    /// <param name="sender">(object)Wert.</param>
    /// <param name="e">(EventArgs)Wert.</param>
    private void NextElement(object sender, EventArgs e)
	{
		string str1 = null;
		long num;
		// The input box returns an empty string when cancelled, which the next check ignores. Text
		// that does not parse as a long is ignored as well.
		str1 = Microsoft.VisualBasic.Interaction.InputBox(StringTable.eba(-1236779153)
			, StringTable.eba(-1236779204));
		if (!String.IsNullOrEmpty(str1))
		{
			if (long.TryParse(str1, out num))
			{
				// The user types a one-based page. With 3 pages, 3 becomes index 2 and loads from
				// 2 × 50 = 100 at page size 50, while 0 or 4 is refused with a message.
				num -= 1;
				if (num < 0L || num >= this.Max_Total)
				{
					MessageBox.Show(this, StringTable.eba(-1236779226), StringTable.eba(-1236759040), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				var dsmErg3 = num;
				uint dsmBloc = 50U;
                if (this.ListBoxPage.SelectedIndex > -1)
                {
                    ComboBoxItem<uint> dsm2 = this.ListBoxPage.SelectedItem as ComboBoxItem<uint>;
                    if (dsm2 != null)
                    {
                        dsmBloc = dsm2.Value;
                    }
                }
				long dsmZif = dsmErg3 * (long)((ulong)dsmBloc);
				TransiInit(dsmErg3, dsmBloc, dsmZif);
			}
		}
	}
    //---------------------------------------------------------------------
    /// <summary>
    /// Klick mit der Maus auf ein Listenelement.
    /// </summary>
    /// <param name="sender">(object)Wert.</param>
    /// <param name="e">(DataGridViewCellEventArgs)Wert.</param>
    private void Element_Selector(object sender, DataGridViewCellEventArgs e)
    {
        long num;
        // Only cells of the column named DataTableCapacity.ColumnIdx whose value text parses as a
        // long other than -1 open a block. The value is passed to OpenBrameLinBlock as it stands.
        if (this.dgv.Columns[e.ColumnIndex].Name == DataTableCapacity.ColumnIdx
            && e.ColumnIndex >= 0 && e.RowIndex >= 0
            && long.TryParse(this.dgv[e.ColumnIndex, e.RowIndex].Value.ToString(), out num)
            && num != -1L)
        {
            BrameLinViewerApp.OpenBrameLinBlock(num);
        }
    }
    #endregion
    #region Destructor

    //---------------------------------------------------------------------
    /// <summary>
    /// Gibt die verwendeten Ressourcen frei.
    /// </summary>
    /// <param name="disposing">true, um verwaltete Ressourcen freizugeben.</param>
    protected override void Dispose(bool disposing)
    {
        // Disposes the container only on an explicit dispose, then lets the base class release its
        // controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion
    #region Designer

    //---------------------------------------------------------------------
	/// <summary>
	/// Erstellt und gestaltet die Steuerelemente.
	/// </summary>
	private void BinaryInitialize()
	{
		// The container is created first because the grid's constructor receives it.
		this.components = new System.ComponentModel.Container();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
		this.dgv = new BrameLinTable(this.components);
		this.panel1 = new System.Windows.Forms.Panel();
		this.ListBoxPage = new System.Windows.Forms.ComboBox();
		this.LabelPage = new System.Windows.Forms.Label();
		this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
		this.ComplexBluBtn = new System.Windows.Forms.Button();
		this.LabelLiEn = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.LabelLiAn = new System.Windows.Forms.Label();
		this.ButtonBack = new System.Windows.Forms.Button();
		this.Abfol = new System.Windows.Forms.DataGridViewLinkColumn();
		this.ITEM = new ImageColumn();
		((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
		this.panel1.SuspendLayout();
		this.flowLayoutPanel2.SuspendLayout();
		this.SuspendLayout();
		//
		// dgv
		// 
		this.dgv.AllowUserToAddRows = false;
		this.dgv.AllowUserToDeleteRows = false;
		this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
		dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
		this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		// The grid gets a fixed set of two columns, a read-only link column and an image column,
		// each tied by DataPropertyName to a column of the bound table.
		this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
		this.Abfol,
		this.ITEM});
		this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dgv.Location = new System.Drawing.Point(0, 39);
		this.dgv.Name = StringTable.eba(-1236786957);
		// Read-only, with adding and deleting rows switched off, so the grid only displays the
		// loaded page.
		this.dgv.ReadOnly = true;
		this.dgv.RowHeadersVisible = false;
		this.dgv.Size = new System.Drawing.Size(629, 347);
		this.dgv.TabIndex = 0;
		// CellContentClick fires for clicks on a cell's content, such as the link text, and drives
		// Element_Selector.
		this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Element_Selector);
		// 
		// panel1
		// 
		this.panel1.Controls.Add(this.ListBoxPage);
		this.panel1.Controls.Add(this.LabelPage);
		this.panel1.Controls.Add(this.flowLayoutPanel2);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
		this.panel1.Location = new System.Drawing.Point(0, 0);
		this.panel1.Name = StringTable.eba(-1236731410);
		this.panel1.Size = new System.Drawing.Size(629, 39);
		this.panel1.TabIndex = 1;
		// 
		// ListBoxPage
		// 
		this.ListBoxPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.ListBoxPage.FormattingEnabled = true;
		this.ListBoxPage.Location = new System.Drawing.Point(89, 8);
		this.ListBoxPage.Name = StringTable.eba(-1236787041);
		this.ListBoxPage.Size = new System.Drawing.Size(60, 21);
		this.ListBoxPage.TabIndex = 4;
		// 
		// LabelPage
		// 
		this.LabelPage.AutoSize = true;
		this.LabelPage.Location = new System.Drawing.Point(3, 11);
		this.LabelPage.Name = StringTable.eba(-1236747587);
		this.LabelPage.Size = new System.Drawing.Size(80, 13);
		this.LabelPage.TabIndex = 3;
        this.LabelPage.Text = StringTable.eba(-1236787063);
        // 
        // flowLayoutPanel2
        // 
        this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Right)));
		this.flowLayoutPanel2.Controls.Add(this.ComplexBluBtn);
		this.flowLayoutPanel2.Controls.Add(this.LabelLiEn);
		this.flowLayoutPanel2.Controls.Add(this.label2);
		this.flowLayoutPanel2.Controls.Add(this.LabelLiAn);
		this.flowLayoutPanel2.Controls.Add(this.ButtonBack);
		// Right-to-left flow puts the first added control at the right edge, so from left to right
		// the row reads ButtonBack, LabelLiAn, label2, LabelLiEn, ComplexBluBtn.
		this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
		this.flowLayoutPanel2.Location = new System.Drawing.Point(155, 3);
		this.flowLayoutPanel2.Name = StringTable.eba(-1236732119);
		this.flowLayoutPanel2.Size = new System.Drawing.Size(471, 30);
		this.flowLayoutPanel2.TabIndex = 2;
		// 
		// ComplexBluBtn
		// 
		this.ComplexBluBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.ComplexBluBtn.Location = new System.Drawing.Point(406, 3);
		this.ComplexBluBtn.Name = StringTable.eba(-1236787036);
		this.ComplexBluBtn.Size = new System.Drawing.Size(62, 23);
		this.ComplexBluBtn.TabIndex = 1;
		this.ComplexBluBtn.UseVisualStyleBackColor = true;
		this.ComplexBluBtn.Click += new System.EventHandler(this.Button_Click);
		// 
		// LabelLiEn
		// 
		this.LabelLiEn.AutoSize = true;
		this.LabelLiEn.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.LabelLiEn.Location = new System.Drawing.Point(312, 4);
		this.LabelLiEn.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.LabelLiEn.Name = StringTable.eba(-1236787118);
		this.LabelLiEn.Size = new System.Drawing.Size(91, 18);
		this.LabelLiEn.TabIndex = 4;
		this.LabelLiEn.Text = StringTable.eba(-1236787135);
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.label2.Location = new System.Drawing.Point(300, 4);
		this.label2.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.label2.Name = StringTable.eba(-1236787092);
		this.label2.Size = new System.Drawing.Size(12, 18);
		this.label2.TabIndex = 3;
        this.label2.Text = StringTable.eba(-1236787173);
        // 
        // LabelLiAn
        // 
        this.LabelLiAn.AutoSize = true;
		this.LabelLiAn.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.LabelLiAn.Location = new System.Drawing.Point(250, 4);
		this.LabelLiAn.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.LabelLiAn.Name = StringTable.eba(-1236787181);
		this.LabelLiAn.Size = new System.Drawing.Size(50, 18);
		this.LabelLiAn.TabIndex = 2;
		this.LabelLiAn.Text = StringTable.eba(-1236787195);
		// Clicking the current-page number opens the jump-to-page prompt.
		this.LabelLiAn.Click += new System.EventHandler(this.NextElement);
		// 
		// ButtonBack
		// 
		this.ButtonBack.Location = new System.Drawing.Point(185, 3);
		this.ButtonBack.Name = StringTable.eba(-1236787146);
		this.ButtonBack.Size = new System.Drawing.Size(62, 23);
		this.ButtonBack.TabIndex = 0;
		this.ButtonBack.UseVisualStyleBackColor = true;
        // Both buttons share Button_Click, which picks the direction by comparing the sender.
        this.ButtonBack.Click += new System.EventHandler(this.Button_Click);
        // 
        // Abfol
        // 
        this.Abfol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.Abfol.DataPropertyName = StringTable.eba(-1236787168);
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        this.Abfol.DefaultCellStyle = dataGridViewCellStyle3;
        this.Abfol.FillWeight = 194.9239F;
        this.Abfol.HeaderText = StringTable.eba(-1236737950);
		this.Abfol.Name = StringTable.eba(-1236787168);
		this.Abfol.ReadOnly = true;
		this.Abfol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.Abfol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
		this.Abfol.VisitedLinkColor = System.Drawing.Color.Blue;
		// 
		// ITEM
		// 
		this.ITEM.DataPropertyName = StringTable.eba(-1236786731);
		this.ITEM.FillWeight = 5.076141F;
		this.ITEM.HeaderText = StringTable.eba(-1236786749);
		this.ITEM.Name = StringTable.eba(-1236786731);
		this.ITEM.ReadOnly = true;
		this.ITEM.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.ITEM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
		// 
		// PagedResultsForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		// The grid is added before panel1. Docking runs from the last added control, so panel1
		// takes the top strip first and the grid fills what remains.
		this.Controls.Add(this.dgv);
		this.Controls.Add(this.panel1);
		this.Name = StringTable.eba(-1236786707);
		this.Size = new System.Drawing.Size(629, 386);
		((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		this.flowLayoutPanel2.ResumeLayout(false);
		this.flowLayoutPanel2.PerformLayout();
		this.ResumeLayout(false);

	}

    #endregion
    #region Nested types

    //---------------------------------------------------------------------
    /// <summary>
    /// Seiteninformation für die Anzeige.
    /// </summary>
    protected sealed class PageInfo
    {
        /// <summary>
        /// Immutable pair built for each label update; page is zero-based and pageCount comes from
        /// Max_Total.
        /// </summary>
        private readonly long page;
        private readonly long pageCount;

        public PageInfo(long page, long pageCount)
        {
            this.page = page;
            this.pageCount = pageCount;
        }
        /// <summary>
        /// Aktuelle Seite.
        /// </summary>
        /// <returns>(long)Wert.</returns>
        public long GetPage()
        {
            return page;
        }
        /// <summary>
        /// Anzahl der Seiten.
        /// </summary>
        /// <returns>(long)Wert.</returns>
        public long GetPageCount()
        {
            return pageCount;
        }
    }
	#endregion
}
}
