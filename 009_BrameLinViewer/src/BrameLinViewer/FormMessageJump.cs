/*
 * A modal dialog where the user picks where to jump among CHDU messages: the first or last
 * message, the first or last message matching the filter, the CHDU start, a block number, a
 * document number with its period, or an external document id. The caller passes the record count
 * and the CHDU start index to the constructor and shows the dialog. After OK it reads JumpType,
 * then Position, CisloDokl or ExternalId to match. The CheckedChanged handler enables only the
 * text boxes that belong to the checked option. The OK handler keeps the dialog open on bad input,
 * and the period box shows a gray "MM/yyyy" placeholder that is managed and validated on focus
 * changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BrameLinViewer.Core;

namespace BrameLinViewer
{
    /// <summary>
    /// Dialóg pre zadanie pozície pri skoku na inú CHDU správu
    /// </summary>
    public class FormMessageJump : Form
    {
        #region Internal Classes

        /// <summary>
        /// Trieda popisujúca číslo dokladu jednotky CHDU 
        /// </summary> 
        public class CisloDokladu
        {
            // vnútorné premenné 
            private readonly int cislo;
            /// <summary>
            /// Stored exactly as typed. Year and Month re-parse it on every read, and neither the
            /// constructor nor the properties reject malformed text.
            /// </summary>
            private readonly string obdobie;

            // konštruktor 
            public CisloDokladu(int cislo, string obdobie)
            {
                this.cislo = cislo;
                this.obdobie = obdobie;
            }

            /// <summary>
            /// Číslo dokladu 
            /// </summary> 
            public int Cislo
            {
                get { return cislo; }
            }

            /// <summary>
            /// Obdobie dokladu vo formáte MM/YYYY 
            /// </summary> 
            public string Obdobie
            {
                get { return obdobie; }
            }

            /// <summary>
            /// Rok z obdobia dokladu
            /// </summary> 
            public int Year
            {
                get
                {
                    // Splits on '/' and needs exactly two parts, a first part of at most two
                    // characters and a four-character second part. "03/1234" and "3/1234" both
                    // give 1234. Any other shape, or a non-numeric year part, gives 0.
                    int result = 0;
                    string[] parts = Obdobie.Split('/');
                    if (parts.Length == 2 && parts[0].Length <= 2 && parts[1].Length == 4 &&
                        Int32.TryParse(parts[1], out result))
                        return result;

                    return 0;
                }

            }

            /// <summary>
            /// Mesiac z obdobia dokladu 
            /// </summary> 
            public int Month
            {
                get
                {
                    // Requires exactly two month characters, so "3/1234" gives 0 here even though
                    // Year accepts it, and "03/1234" gives 3. The month is not range-checked here;
                    // txtPeriod_Leave does that.
                    int result = 0;
                    string[] parts = Obdobie.Split('/');
                    if (parts.Length == 2 && parts[0].Length == 2 && parts[1].Length == 4 &&
                        Int32.TryParse(parts[0], out result))
                        return result;

                    return 0;
                }
            }
        }
        #endregion

        #region Interné premenné
        // počet záznamov v súbore
        private readonly long blockCount;
        /// <summary>
        /// Index of the first CHDU record among the loaded messages. Position returns it when the
        /// CHDU start option is checked.
        /// </summary>
        private readonly long startChdu;

        /// <summary>
        /// Enum popisujúci typ zadávania pozície 
        /// </summary>
        public enum EMessageJumpType
        {
            /// <summary>
            /// JumpType returns Position as the fallback, which covers the first-message and
            /// last-message options.
            /// </summary>
            Position = 0,
            StartChdu,
            CustomPosition,
            PositionByFilter,
            Document,
            ExternalId
        }
        #endregion

        #region Ovládacie prvky

        private System.ComponentModel.IContainer components = null;
        private TextBox txtExternalId;
        private RadioButton rbExternalId;
        private TextBox txtBlockID;
        private RadioButton rbBlockID;
        private TextBox txtPeriod;
        private RadioButton rbReceiptID;
        private TextBox txtDocumentId;
        private RadioButton rbLastBlock;
        private RadioButton rbStartCHDUBlock;
        private RadioButton rbFirstBlock;
        private FlowLayoutPanel flpConnectButtons;
        private Button btnOk;
        private RadioButton rbLastFilterBlock;
        private RadioButton rbFirstFilterBlock;
        private Button btnCancel;

        #endregion

        /// <summary>
        /// Konštruktor komponentu.
        /// </summary>
        /// <param name="blockCount">Počet všetkých záznamov v jednotke CHDU.</param>
        /// <param name="startChdu">Index prvého záznamu CHDU v základnej množine správ.</param>
        public FormMessageJump(long BlockCount, long StartChdu)
        {
            // inicializácia komponentu
            this.InitializeComponent();

            // nastavenie ikony
            this.Icon = ResourcesHandler.GetResourceFile<Icon>("BrameLinViewer", "Resources", "taxisdrv_viewer.ico",
                                    SFunctions.GetIconFromStream);

            // nastavenie vnútorných informačných premenných z parametrov
            this.blockCount = BlockCount;
            // Both values are readonly and stay fixed for the dialog's lifetime. Position and the
            // range check in btnOk_Click read them.
            this.startChdu = StartChdu;
        }

        #region Verejné properties

        /// <summary>
        /// Typ výberu pozície na skok na inú správu jednotky CHDU.
        /// </summary>
        public EMessageJumpType JumpType
        {
            get
            {
                // The first matching test wins. Because all the radio buttons share one container,
                // only one is checked at a time. Both filter options map to PositionByFilter, and
                // the caller tells them apart by the sign of Position.
                if (this.rbExternalId.Checked)
                    return EMessageJumpType.ExternalId;

                if (this.rbReceiptID.Checked)
                    return EMessageJumpType.Document;

                if (this.rbFirstFilterBlock.Checked || this.rbLastFilterBlock.Checked)
                    return EMessageJumpType.PositionByFilter;

                if (this.rbStartCHDUBlock.Checked)
                    return EMessageJumpType.StartChdu;

                if (this.rbBlockID.Checked)
                    return EMessageJumpType.CustomPosition;


                // Reached only when rbFirstBlock or rbLastBlock is checked.
                return EMessageJumpType.Position;
            }
        }


        /// <summary>
        /// Získaná pozícia pri overení formuláru.
        /// </summary>
        public long Position
        {
            // Maps the checked option to an index. With BlockCount 100: first gives 0, last gives
            // 99, first-by-filter gives 0 and last-by-filter gives -99. The block option parses
            // txtBlockID and throws on non-numeric text, so read this only after OK has passed.
            // The document and external-id options leave -1.
            get
            {
                // defaultná hodnota najdenej pozície
                long position = -1;

                // vykonanie logiky pre vrátenie pozície
                if (this.rbFirstBlock.Checked)
                    position = 0;
                else if (this.rbLastBlock.Checked)
                    position = this.BlockCount - 1;
                else if (this.rbStartCHDUBlock.Checked)
                    position = this.startChdu;
                else if (this.rbBlockID.Checked)
                    position = Int64.Parse(this.txtBlockID.Text);
                else if (this.rbFirstFilterBlock.Checked)
                    position = 0; // vyhodnotenie záznamov podľa filtra sa vykoná v hlavnom formulári
                else if (this.rbLastFilterBlock.Checked)
                    position = ((this.BlockCount - 1) * -1); // vyhodnotenie záznamov podľa filtra sa vykoná v hlavnom formulári

                // vrátenie výsledku prehľadávania 	
                return position;
            }
        }

        /// <summary>
        /// Číslo dokladu ktorý treba vyhľadať 
        /// </summary>
        public CisloDokladu CisloDokl
        {
            // int.Parse throws on text that is not a number; OK has checked that the number fits
            // an int and that a period replaced the placeholder "MM/yyyy".
            get { return new CisloDokladu(int.Parse(txtDocumentId.Text), txtPeriod.Text); }
        }

        /// <summary>
        /// ID externého dokladu ktorý treba vyhľadať.
        /// </summary>
        public string ExternalId
        {
            // Returned untrimmed. OK only checked that it is not blank.
            get { return this.txtExternalId.Text; }
        }

        /// <summary>
        /// Celkový počet záznamov v jednotke CHDU
        /// </summary>
        private long BlockCount
        {
            // Private wrapper used by Position. btnOk_Click reads the blockCount field directly.
            get { return this.blockCount; }
        }

        /// <summary>
        /// Index prvého záznamu CHDU v množine načítaných záznamov jednotky CHDU
        /// </summary>
        public long StartChdu
        {
            get { return this.startChdu; }
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            // The placeholder is set on every load, after the base handler runs. The same literal
            // is compared in txtPeriod_Enter, txtPeriod_Leave and btnOk_Click, so changing it
            // means changing all four places.
            base.OnLoad(e);

            // nastavenie rodefaultných hodnôt pre zadávanie obdobia
            this.txtPeriod.Text = "MM/yyyy";
            this.txtPeriod.ForeColor = Color.Gray;

        }

        //method for when the user clicks inside the box. This removes the sample content.
        private void txtPeriod_Enter(object sender, EventArgs e)
        {
            // Only the exact placeholder is cleared, so text the user typed survives when focus
            // returns. Black marks real input.
            if (this.txtPeriod.Text == "MM/yyyy")
            {
                this.txtPeriod.Text = string.Empty;
                this.txtPeriod.ForeColor = Color.Black;
            }
        }

        //method for when the user clicks outside the box. This restores the sample content if nothing is written inside the box.
        private void txtPeriod_Leave(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty and brings back the gray placeholder, which OK
            // then rejects.
            if (string.IsNullOrWhiteSpace(this.txtPeriod.Text))
            {
                this.txtPeriod.Text = "MM/yyyy";
                this.txtPeriod.ForeColor = Color.Gray;
            }
            else
            // validácia formátu položky
            {
                bool bValid = false;
                string[] items = txtPeriod.Text.Split('/');
                // Valid means two month digits, a slash and four year digits, with a month from 1
                // to 12. "00/1234", "13/1234" and "1/1234" are rejected. The year value itself is
                // not range-checked.
                if (items.Length == 2 && items[0].Length == 2 && items[1].Length == 4)
                {
                    int iYear = 0;
                    int iMonth = 0;
                    if (int.TryParse(items[0], out iMonth) && int.TryParse(items[1], out iYear))
                    {
                        if (iMonth >= 1 && iMonth <= 12)
                            bValid = true;
                    }
                }

                if (!bValid)
                {
                    MessageBox.Show(this, "Nesprávny formát obdobia!", "Chyba", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    // Focus goes back to the box and its whole text is selected, so the user can
                    // retype the period at once.
                    this.txtPeriod.Focus();
                    this.txtPeriod.SelectionStart = 0;
                    this.txtPeriod.SelectionLength = this.txtPeriod.Text.Length;
                }
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for the first, last, CHDU-start, document, block and
        /// external-id buttons. It runs for both the button that loses the check and the one that
        /// gains it, and both calls end in the same state. The document option enables two boxes,
        /// the number and the period.
        /// </summary>
        private void rbPositionBlock_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbBlockID.Checked)
            {
                this.txtBlockID.Enabled = true;
                this.txtDocumentId.Enabled = false;
                this.txtPeriod.Enabled = false;
                this.txtExternalId.Enabled = false;
            }
            else if (this.rbReceiptID.Checked)
            {
                this.txtBlockID.Enabled = false;
                this.txtDocumentId.Enabled = true;
                this.txtPeriod.Enabled = true;
                this.txtExternalId.Enabled = false;
            }
            else if (this.rbExternalId.Checked)
            {
                this.txtBlockID.Enabled = false;
                this.txtDocumentId.Enabled = false;
                this.txtPeriod.Enabled = false;
                this.txtExternalId.Enabled = true;
            }
            else
            {
                this.txtBlockID.Enabled = false;
                this.txtDocumentId.Enabled = false;
                this.txtPeriod.Enabled = false;
                this.txtExternalId.Enabled = false;
            }
        }

        /// <summary>
        /// Attached to MouseClick, so focus moves to the matching box only when an option is picked
        /// with the mouse, not with the keyboard.
        /// </summary>
        private void rbPositionBlock_Click(object sender, EventArgs e)
        {
            if (sender == this.rbReceiptID)
                this.txtDocumentId.Focus();
            else if (sender == this.rbExternalId)
                this.txtExternalId.Focus();
            else if (sender == this.rbBlockID)
                this.txtBlockID.Focus();
        }

        /// <summary>
        /// btnOk has DialogResult OK, so the form closes after this handler unless a failed check
        /// resets DialogResult to None. Each failed check also focuses the box at fault. Options
        /// without input pass straight through.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {

            if (this.rbBlockID.Checked)
            {
                long result = 0;
                if (!Int64.TryParse(txtBlockID.Text, out result))
                {
                    this.DialogResult = DialogResult.None;
                    this.txtBlockID.Focus();
                    MessageBox.Show(this, "Zadajte číslo bloku na ktorý chcete skočiť!", "Chyba",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                // The allowed range is 0 to blockCount - 1. With blockCount 100, 0 to 99 pass and
                // -1 or 100 fail. With blockCount 0, every number fails.
                if (result < 0 || result >= blockCount)
                {
                    this.DialogResult = DialogResult.None;
                    this.txtBlockID.Focus();
                    MessageBox.Show(this, "Požadovaná pozícia je mimo rozsah!", "Chyba", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            else if (rbReceiptID.Checked)
            {
                // The document number must parse as an int. The period must be neither the
                // placeholder nor blank; its shape was already checked when the box lost focus.
                int result = 0;
                if (!Int32.TryParse(txtDocumentId.Text, out result))
                {
                    this.DialogResult = DialogResult.None;
                    this.txtDocumentId.Focus();
                    MessageBox.Show(this, "Nesprávny formát čísla dokladu!", "Chyba", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else if (this.txtPeriod.Text == "MM/yyyy" || String.IsNullOrWhiteSpace(this.txtPeriod.Text))
                {
                    this.DialogResult = DialogResult.None;
                    this.txtPeriod.Focus();
                    MessageBox.Show(this, "Nesprávny formát obdobia!", "Chyba", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            else if (rbExternalId.Checked && String.IsNullOrWhiteSpace(txtExternalId.Text))
            {
                // The external id only needs to be non-blank. Its content is not otherwise
                // checked.
                this.DialogResult = DialogResult.None;
                this.txtExternalId.Focus();
                MessageBox.Show(this, "Nebolo zvolené žiadné id externého dokladu!", "Pozor", MessageBoxButtons.OK,
                                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the components container when it exists and disposing is true, then lets the
        /// base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. All four text boxes start disabled and the first-message option
        /// starts checked, which matches the final branch of rbPositionBlock_CheckedChanged. Cancel
        /// is both the form's CancelButton and a DialogResult.Cancel button, so Esc closes the
        /// dialog without validation.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtExternalId = new System.Windows.Forms.TextBox();
            this.rbExternalId = new System.Windows.Forms.RadioButton();
            this.txtBlockID = new System.Windows.Forms.TextBox();
            this.rbBlockID = new System.Windows.Forms.RadioButton();
            this.txtPeriod = new System.Windows.Forms.TextBox();
            this.rbReceiptID = new System.Windows.Forms.RadioButton();
            this.txtDocumentId = new System.Windows.Forms.TextBox();
            this.rbLastBlock = new System.Windows.Forms.RadioButton();
            this.rbStartCHDUBlock = new System.Windows.Forms.RadioButton();
            this.rbFirstBlock = new System.Windows.Forms.RadioButton();
            this.flpConnectButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.rbLastFilterBlock = new System.Windows.Forms.RadioButton();
            this.rbFirstFilterBlock = new System.Windows.Forms.RadioButton();
            this.flpConnectButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtExternalId
            // 
            this.txtExternalId.Enabled = false;
            this.txtExternalId.Location = new System.Drawing.Point(141, 153);
            this.txtExternalId.Name = "txtExternalId";
            this.txtExternalId.Size = new System.Drawing.Size(164, 20);
            this.txtExternalId.TabIndex = 9;
            // 
            // rbExternalId
            // 
            this.rbExternalId.AutoSize = true;
            this.rbExternalId.Location = new System.Drawing.Point(12, 156);
            this.rbExternalId.Name = "rbExternalId";
            this.rbExternalId.Size = new System.Drawing.Size(131, 17);
            this.rbExternalId.TabIndex = 8;
            this.rbExternalId.Text = "&Externé číslo dokladu:";
            this.rbExternalId.UseVisualStyleBackColor = true;
            this.rbExternalId.CheckedChanged += new System.EventHandler(this.rbPositionBlock_CheckedChanged);
            this.rbExternalId.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbPositionBlock_Click);
            // 
            // txtBlockID
            // 
            this.txtBlockID.Enabled = false;
            this.txtBlockID.Location = new System.Drawing.Point(141, 179);
            this.txtBlockID.Name = "txtBlockID";
            this.txtBlockID.Size = new System.Drawing.Size(164, 20);
            this.txtBlockID.TabIndex = 11;
            // 
            // rbBlockID
            // 
            this.rbBlockID.AutoSize = true;
            this.rbBlockID.Location = new System.Drawing.Point(12, 180);
            this.rbBlockID.Name = "rbBlockID";
            this.rbBlockID.Size = new System.Drawing.Size(115, 17);
            this.rbBlockID.TabIndex = 10;
            this.rbBlockID.Text = "Číslo &bloku CHDU:";
            this.rbBlockID.UseVisualStyleBackColor = true;
            this.rbBlockID.CheckedChanged += new System.EventHandler(this.rbPositionBlock_CheckedChanged);
            this.rbBlockID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbPositionBlock_Click);
            // 
            // txtPeriod
            // 
            this.txtPeriod.Enabled = false;
            this.txtPeriod.Location = new System.Drawing.Point(199, 127);
            this.txtPeriod.Name = "txtPeriod";
            this.txtPeriod.Size = new System.Drawing.Size(106, 20);
            this.txtPeriod.TabIndex = 7;
            this.txtPeriod.Enter += new System.EventHandler(this.txtPeriod_Enter);
            this.txtPeriod.Leave += new System.EventHandler(this.txtPeriod_Leave);
            // 
            // rbReceiptID
            // 
            this.rbReceiptID.AutoSize = true;
            this.rbReceiptID.Location = new System.Drawing.Point(12, 132);
            this.rbReceiptID.Name = "rbReceiptID";
            this.rbReceiptID.Size = new System.Drawing.Size(93, 17);
            this.rbReceiptID.TabIndex = 5;
            this.rbReceiptID.Text = "Čís&lo dokladu:";
            this.rbReceiptID.UseVisualStyleBackColor = true;
            this.rbReceiptID.CheckedChanged += new System.EventHandler(this.rbPositionBlock_CheckedChanged);
            this.rbReceiptID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbPositionBlock_Click);
            // 
            // txtDocumentId
            // 
            this.txtDocumentId.Enabled = false;
            this.txtDocumentId.Location = new System.Drawing.Point(141, 127);
            this.txtDocumentId.Name = "txtDocumentId";
            this.txtDocumentId.Size = new System.Drawing.Size(56, 20);
            this.txtDocumentId.TabIndex = 6;
            // 
            // rbLastBlock
            // 
            this.rbLastBlock.AutoSize = true;
            this.rbLastBlock.Location = new System.Drawing.Point(12, 36);
            this.rbLastBlock.Name = "rbLastBlock";
            this.rbLastBlock.Size = new System.Drawing.Size(104, 17);
            this.rbLastBlock.TabIndex = 1;
            this.rbLastBlock.Text = "P&oslednú správu";
            this.rbLastBlock.UseVisualStyleBackColor = true;
            this.rbLastBlock.CheckedChanged += new System.EventHandler(this.rbPositionBlock_CheckedChanged);
            // 
            // rbStartCHDUBlock
            // 
            this.rbStartCHDUBlock.AutoSize = true;
            this.rbStartCHDUBlock.Location = new System.Drawing.Point(12, 108);
            this.rbStartCHDUBlock.Name = "rbStartCHDUBlock";
            this.rbStartCHDUBlock.Size = new System.Drawing.Size(81, 17);
            this.rbStartCHDUBlock.TabIndex = 4;
            this.rbStartCHDUBlock.Text = "Š&tart CHDU";
            this.rbStartCHDUBlock.UseVisualStyleBackColor = true;
            this.rbStartCHDUBlock.CheckedChanged += new System.EventHandler(this.rbPositionBlock_CheckedChanged);
            // 
            // rbFirstBlock
            // 
            this.rbFirstBlock.AutoSize = true;
            this.rbFirstBlock.Checked = true;
            this.rbFirstBlock.Location = new System.Drawing.Point(12, 12);
            this.rbFirstBlock.Name = "rbFirstBlock";
            this.rbFirstBlock.Size = new System.Drawing.Size(82, 17);
            this.rbFirstBlock.TabIndex = 0;
            this.rbFirstBlock.TabStop = true;
            this.rbFirstBlock.Text = "&Prvú správu";
            this.rbFirstBlock.UseVisualStyleBackColor = true;
            this.rbFirstBlock.CheckedChanged += new System.EventHandler(this.rbPositionBlock_CheckedChanged);
            // 
            // flpConnectButtons
            // 
            this.flpConnectButtons.BackColor = System.Drawing.SystemColors.ControlLight;
            this.flpConnectButtons.Controls.Add(this.btnCancel);
            this.flpConnectButtons.Controls.Add(this.btnOk);
            this.flpConnectButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpConnectButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpConnectButtons.Location = new System.Drawing.Point(0, 209);
            this.flpConnectButtons.Name = "flpConnectButtons";
            this.flpConnectButtons.Size = new System.Drawing.Size(317, 35);
            this.flpConnectButtons.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(227, 5);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Zrušiť";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(137, 5);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 5, 5, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 25);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // rbLastFilterBlock
            // 
            this.rbLastFilterBlock.AutoSize = true;
            this.rbLastFilterBlock.Location = new System.Drawing.Point(12, 84);
            this.rbLastFilterBlock.Name = "rbLastFilterBlock";
            this.rbLastFilterBlock.Size = new System.Drawing.Size(184, 17);
            this.rbLastFilterBlock.TabIndex = 3;
            this.rbLastFilterBlock.Text = "Poslednú správu vyhovujúcu &filtru";
            this.rbLastFilterBlock.UseVisualStyleBackColor = true;
            // 
            // rbFirstFilterBlock
            // 
            this.rbFirstFilterBlock.AutoSize = true;
            this.rbFirstFilterBlock.Location = new System.Drawing.Point(12, 60);
            this.rbFirstFilterBlock.Name = "rbFirstFilterBlock";
            this.rbFirstFilterBlock.Size = new System.Drawing.Size(162, 17);
            this.rbFirstFilterBlock.TabIndex = 2;
            this.rbFirstFilterBlock.Text = "Prvú &správu vyhovujúcu filtru";
            this.rbFirstFilterBlock.UseVisualStyleBackColor = true;
            // 
            // FormMessageJump
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(317, 244);
            this.Controls.Add(this.rbLastFilterBlock);
            this.Controls.Add(this.rbFirstFilterBlock);
            this.Controls.Add(this.flpConnectButtons);
            this.Controls.Add(this.rbLastBlock);
            this.Controls.Add(this.rbStartCHDUBlock);
            this.Controls.Add(this.rbFirstBlock);
            this.Controls.Add(this.txtExternalId);
            this.Controls.Add(this.rbExternalId);
            this.Controls.Add(this.txtBlockID);
            this.Controls.Add(this.rbBlockID);
            this.Controls.Add(this.txtPeriod);
            this.Controls.Add(this.rbReceiptID);
            this.Controls.Add(this.txtDocumentId);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMessageJump";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Skok na ...";
            this.flpConnectButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
