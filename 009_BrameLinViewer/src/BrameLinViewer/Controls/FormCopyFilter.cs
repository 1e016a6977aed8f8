/*
 * Shows a dialog that lists every loaded filter except the one passed in, one radio button each,
 * and lets the user pick one to take over. OnLoad builds the list and sizes the window. OnClosing
 * finds the checked button, maps its Name back to a loaded filter and, after a confirmation box,
 * stores that filter in Result and sets the dialog result to OK.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrameLinViewer.Core;

namespace BrameLinViewer.Controls
{
    public partial class FormCopyFilter : Form
    {
        /// <summary>
        /// Filter given to the constructor; it is left out of the list so it cannot be chosen for
        /// itself.
        /// </summary>
        private BrameLinFilter owningFilter;
        private BrameLinFilter filter;

        public FormCopyFilter(BrameLinFilter Owner)
        {
            InitializeComponent();
            this.owningFilter = Owner;
        }
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            int height = 0;
            foreach (FilterWrapper fw in BrameLinViewerApp.FilterManager.LoadedFilters)
            {
                if (this.owningFilter != fw.Filter)
                {
                    // The button's Name carries the wrapper's Name, which OnClosing uses to find
                    // the filter again.
                    RadioButton rb = new RadioButton
                    {
                        Name = fw.Name,
                        Text = fw.Filter.DisplayText,
                        MinimumSize = new Size(275, 25),
                        AutoSize = true,
                        Anchor = AnchorStyles.Right
                    };
                    // The summed row heights set the window height below; if each row measures 31
                    // (25 plus 6 of vertical margin), ten rows give 310.
                    height += rb.Height + rb.Margin.Vertical;
                    flpActiveFilters.Controls.Add(rb);
                }
            }

            // Caps the list area at 326 so a long list scrolls inside flpActiveFilters; for
            // example eleven rows of 31 give 341, cut to 326.
            if (height > 326)
            {
                height = 326 + flpExportbuttons.Height;
            }
            else
            {
                height += flpExportbuttons.Height;
            }

            // Only the height changes and the width stays as designed; with no other filters the
            // height is just the button panel.
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, height);
        }
        /// <summary>
        /// Gets or sets the value (BrameLin Filter) returned from this dialog
        /// </summary>
        public BrameLinFilter Result
        {
            get { return filter; }
            private set
            {
                filter = value;
            }
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            RadioButton selected = null;
            foreach (Control c in this.flpActiveFilters.Controls)
            {
                if (c is RadioButton r)
                {
                    if (r.Checked)
                    {
                        selected = r;
                        break;
                    }
                }
            }
            if (selected != null)
            {
                // Matches by name, so with duplicate names the first wins; with no match nothing
                // is set.
                FilterWrapper newOwningFilter = BrameLinViewerApp.FilterManager.LoadedFilters.FirstOrDefault(s => s.Name == selected.Name);
                if (newOwningFilter != null)
                {
                    // Result and DialogResult change only on confirmation; otherwise DialogResult
                    // stays whatever closed the form and Result keeps its previous value.
                    if (MessageBox.Show(this,
                        "Naozaj si prajete aplikovať zvolený filter?",
                        "Aplikácia filtra",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    {
                        Result = newOwningFilter.Filter;
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
        }
    }
}
