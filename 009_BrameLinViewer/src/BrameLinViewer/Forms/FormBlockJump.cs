/*
 * A dialog for picking a zero-based block index to jump to: the first block, the last block, the
 * start CHDU block, or a number the user types. The radio buttons drive whether the text box is
 * editable. The Ok handler checks a typed number against the range 0 to blockCount - 1 and keeps
 * the dialog open when the check fails. The caller reads Position once the dialog has closed with
 * OK.
 */
using System;
using System.Drawing;
using BrameLinViewer.Core;
using System.Windows.Forms;

namespace BrameLinViewer.Forms
{
    public partial class FormBlockJump : Form
    {
        /// <summary>
        /// Maps the checked radio button to an index, and returns -1 if none is checked. For
        /// example, with BlockCount 50 the last block is 49. long.Parse relies on btnOk_Click
        /// having already rejected text that does not parse.
        /// </summary>
        public long Position
        {
            get 
            {
                long retValue = -1;
                if (rbFirstBlock.Checked)
                {
                    retValue = 0;
                }
                else if (rbLastBlock.Checked)
                {
                    retValue = BlockCount - 1;
                }
                else if (rbStartCHDUBlock.Checked)
                {
                    retValue = startChdu;
                }
                else if (rbUserBlock.Checked)
                {
                    retValue = long.Parse(txtBlockPosition.Text);
                }

                return retValue;
            }
        }

        /// <summary>
        /// Loads the window icon from an embedded resource. blockCount and startChdu keep their
        /// default of 0 here.
        /// </summary>
        public FormBlockJump()
        {
            InitializeComponent();
            Icon = ResourcesHandler.GetResourceFile<Icon>("BrameLinViewer", "Resources", "taxisdrv_viewer.ico", SFunctions.GetIconFromStream);
        }

        readonly long blockCount;
        readonly long startChdu;
        /// <summary>
        /// Stores the values that Position and the Ok range check read. Unlike the parameterless
        /// constructor, this one does not load the icon.
        /// </summary>
        public FormBlockJump(long BlockCount, long StartChdu)
        {
            InitializeComponent();
            blockCount = BlockCount;
            startChdu = StartChdu;
        }
        private long BlockCount { get { return blockCount; } }

        /// <summary>
        /// Obsahuje štartovacía CHDU blok.
        /// </summary>
        public long StartChdu { get { return startChdu; } }

        /// <summary>
        /// Escape sets DialogResult to Cancel, which closes a modal dialog. Returning true stops
        /// the key from being processed further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Shared by all four radio buttons. Only the user-number option makes the text box
        /// editable.
        /// </summary>
        private void rbPositionBlock_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == rbUserBlock)
            {
                txtBlockPosition.Enabled = true;
                // An empty box is seeded with 0, so the text parses as soon as this option is
                // chosen.
                if (string.IsNullOrWhiteSpace(txtBlockPosition.Text))
                    txtBlockPosition.Text = 0.ToString();
            }
            else
            {
                txtBlockPosition.Enabled = false;
            }
        }

        /// <summary>
        /// The designer gives btnOk DialogResult.OK, so the dialog closes after this handler unless
        /// DialogResult is reset to None.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (rbUserBlock.Checked)
            {
                long parsedValue;
                if (!long.TryParse(txtBlockPosition.Text, out parsedValue))
                {
                    DialogResult = DialogResult.None;
                    txtBlockPosition.Focus();

                    MessageBox.Show(this, "Zadajte číslo bloku na ktorý chcete skočiť!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                else if (parsedValue < 0 || parsedValue >= blockCount)
                {
                    DialogResult = DialogResult.None;
                    txtBlockPosition.Focus();

                    MessageBox.Show(this, "Požadovaná pozícia je mimo rozsah!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Puts the cursor in the text box so the user can type right after clicking the option.
        /// </summary>
        private void rbUserBlock_Click(object sender, MouseEventArgs e)
        {
            txtBlockPosition.Focus();
        }
    }
}
