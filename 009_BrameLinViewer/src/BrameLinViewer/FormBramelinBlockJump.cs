using System;
using System.Drawing;
using System.Windows.Forms;

using BrameLinViewer.Core;

namespace BrameLinViewer
{
    /// <summary>
    /// Trieda okna preskoku na blok
    /// </summary>
    public partial class FormBramelinBlockJump : Form
    {
        /// <summary>
        /// Počet blokov v súbore
        /// </summary>
        private readonly long blockCount;

        /// <summary>
        /// Prvý CHDU blok
        /// </summary>
        private readonly long startChdu;

        /// <summary>
        /// Typ preskoku
        /// </summary>
        public enum EBlockJumpType
        {
            /// <summary>
            /// Preskok na pozíciu v súbore
            /// </summary>
            Position,
            /// <summary>
            /// Preskok na pozíciu v súbore defilovanú filtrom
            /// </summary>
            PositionByFilter
        }

        /// <summary>
        /// Konstruktor triedy okna
        /// </summary>
        /// <param name="BlockCount">Počet blokov v súbore CHDU</param>
        /// <param name="StartChdu">Prvý CHDU blok v súbore</param>
        public FormBramelinBlockJump(long BlockCount, long StartChdu)
        {
            InitializeComponent();

            Icon = ResourcesHandler.GetResourceFile<System.Drawing.Icon>(
                     "BrameLinViewer",
                     "Resources",
                     "taxisdrv_viewer.ico",
                     SFunctions.GetIconFromStream);

            this.blockCount = BlockCount;
            this.startChdu = StartChdu;
        }

        /// <summary>
        /// Typ preskoku
        /// </summary>
        public EBlockJumpType JumpType
        {
            get
            {
                // Both filter choices map to PositionByFilter, and every other choice maps to
                // Position.
                if (rbFirstFilterBlock.Checked || rbLastFilterBlock.Checked)
                    return EBlockJumpType.PositionByFilter;
                else
                    return EBlockJumpType.Position;
            }
        }

        /// <summary>
        /// Pozícia preskoku podľa defnovaného typu preskoku
        /// </summary>
        public long Position
        {
            get
            {
                // The long.Parse below throws on empty, non-numeric or out-of-range text, so
                // Position should be read only after btnOk_Click has accepted the input.
                long position = -1;

                //Na prvý blok
                if (rbFirstBlock.Checked)
                    position = 0;
                //Na posledný blok
                else if (rbLastBlock.Checked)
                    position = this.BlockCount - 1;
                //Na prvý blok CHDU
                else if (rbStartCHDUBlock.Checked)
                    position = this.startChdu;
                //Na definovaný blok - používateľ
                else if (rbUserBlock.Checked)
                    position = long.Parse(txtBlockPosition.Text);
                //Na prvý blok podľa filtru
                else if (rbFirstFilterBlock.Checked) //Vždy prvá je 0 - tá záporná je prvá vyhovujúca filter
                    position = 0;
                //Na posledný blok podľa filtru
                //Poľadovaná pozícia je záporná pozícia prvého vyhovujúceho filtru 
                else if (rbLastFilterBlock.Checked)
                    position = -1 * (this.BlockCount - 1);

                // Stays -1 if no radio button is checked. For the last-by-filter jump the value is
                // negative: with 500 blocks it is -499. Read it together with JumpType, because 0
                // means the first block for Position and the first filter match for
                // PositionByFilter.
                return position;
            }
        }

        /// <summary>
        /// Počet blokov v súbore
        /// </summary>
        private long BlockCount
        {
            get { return blockCount; }
        }

        /// <summary>
        /// Prvý CHDU blok
        /// </summary>
        public long StartChdu
        {
            get { return startChdu; }
        }

        /// <summary>
        /// Reakcia na escape na okne
        /// </summary>
        /// <param name="msg">Message windowsu</param>
        /// <param name="keyData">Klávesa</param>
        /// <returns>true - spracuje sa v danej metóde, false - spracuje sa ďalej</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                // Returning true stops further handling of Escape.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Zmena radio button
        /// </summary>
        /// <param name="sender">Radiobutton</param>
        /// <param name="e"></param>
        private void rbPositionBlock_CheckedChanged(object sender, EventArgs e)
        {
            //Na daný požadovaný blok
            if (sender == rbUserBlock)
            {
                txtBlockPosition.Enabled = true;
                // Puts 0 in the box when it is blank, so the parse in btnOk_Click has a number to
                // start from.
                if (string.IsNullOrWhiteSpace(txtBlockPosition.Text))
                    txtBlockPosition.Text = 0.ToString();
            }
            else
                txtBlockPosition.Enabled = false;
            
        }

        /// <summary>
        /// Kontrola vstupu - čísla v definovanom okne
        /// </summary>
        /// <param name="sender">Kontrola vstupu</param>
        /// <param name="e"></param>
        private void txtBlockPosition_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters pass so that Backspace and clipboard shortcuts still work in the
            // box.
            if (Char.IsControl(e.KeyChar)) //Riadiaca klávesa
                return;
            // Only digits are allowed, so a minus sign cannot be typed.
            if (!Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Kontrola vlstupnej pozície pri okky požadovaného bloku
        /// </summary>
        /// <param name="sender">Tlačítko Ok</param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //Je to požadovaná pozícai a je mimo hranice
            if (rbUserBlock.Checked)
            {
                long position;
                // TryParse rejects empty text and digit strings too long for a long.
                if (!Int64.TryParse(txtBlockPosition.Text, out position))
                {
                    // Setting DialogResult back to None keeps the dialog open. btnOk has
                    // DialogResult.OK in the designer, so without this line the form would close
                    // with OK on invalid input.
                    DialogResult = DialogResult.None;
                    txtBlockPosition.Focus();
                    MessageBox.Show(this, 
                                    "Zadajte číslo bloku na ktorý chcete skočiť!", 
                                    "Pozor", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Warning);
                    return;
                }
                //Nezadali ste správne číslo bloku
                if (position < 0 || position >= blockCount)
                {
                    // Same as above. The accepted range is 0 to blockCount - 1, so for 100 blocks
                    // it is 0 to 99.
                    DialogResult = DialogResult.None;
                    txtBlockPosition.Focus();
                    MessageBox.Show(this, 
                                    "Požadovaná pozícia je mimo rozsah!", 
                                    "Pozor", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Zmena kliknutie na požadovanú pozíciu - je nutný focus ( CheckedChanged nestačí )
        /// </summary>
        /// <param name="sender">RadioButton požadovaného čísla bloku</param>
        /// <param name="e"></param>
        private void rbUserBlock_Click(object sender, EventArgs e)
        {
            // This handler is attached to MouseClick, so choosing the button with the keyboard
            // does not move the focus.
            txtBlockPosition.Focus();
        }
    }
}
