/*
 * Lets the user choose which columns of a DataGridView are shown, and in what order, using two
 * list boxes. The form keeps a reference to the grid and fills the visible and hidden lists from
 * it when shown. Buttons then move items between the lists and reorder the visible one. The grid
 * is left alone until the dialog closes with OK; then the visible list's order is written back as
 * DisplayIndex, and each column's Visible flag is set from the list that holds it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrameLinViewer.Extensions;
using static BrameLinViewer.Core.ResourcesHandler;

namespace BrameLinViewer.Forms
{
    public class FormColumnDisplay : Form
    {
        private DataGridView dataGridView;
        private IContainer components;
        private FlowLayoutPanel flpExportbuttons;
        private Button btnCancel;
        private TableLayoutPanel tlpMainLayout;
        private ListBox lbInvisibleColumns;
        private FlowLayoutPanel flpButtons;
        private Button btnShow;
        private Button btnHide;
        private Panel pnlVisible;
        private ListBox lbVisibleColumns;
        private Panel pnlVisibleHeader;
        private Panel pnlInvisible;
        private Panel pnlInvisibleHeader;
        private Label lblVisible_text;
        private Label lblInvisible_text;
        private Button btnMoveVisibleUp;
        private Button btnMoveVisibleDown;
        private Button btnJumpVisibleUp;
        private Button btnJumpVisibleDown;
        private Button btnOk;

        /// <summary>
        /// The grid is held by reference, so on OK its own column objects are changed; a null grid
        /// gives empty lists and nothing to apply.
        /// </summary>
        public FormColumnDisplay(DataGridView DataGridView)
        {
            InitializeComponent();
            Icon = GetResourceFile<Icon>("BrameLinViewer", "Resources", "taxisdrv_viewer.ico", SFunctions.GetIconFromStream);
            dataGridView = DataGridView;
        }

        /// <summary>
        /// Lists are filled in grid display order. The current DisplayIndex is kept only as
        /// each item's Position. A null grid leaves both lists empty.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (dataGridView != null)
            {
                // Sorting by DisplayIndex makes each list start in the order the user sees on
                // screen rather than the Columns collection order.
                foreach (DataGridViewColumn col in dataGridView.Columns.Cast<DataGridViewColumn>().OrderBy(column => column.DisplayIndex))
                {
                    if (col.Index != -1)
                    {
                        if (col.Visible)
                        {
                            lbVisibleColumns.Items.Add(new ColumnDisplayItem(col.DisplayIndex, col));
                        }
                        else
                        {
                            lbInvisibleColumns.Items.Add(new ColumnDisplayItem(col.DisplayIndex, col));
                        }
                    }
                }
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // The result is OK only when btnOk closed the form, through the DialogResult set on
            // it; Cancel, Escape or the close box leave the grid as it was.
            if (DialogResult == DialogResult.OK)
            {
                // Indices run from 0 in the visible list's order, so the list order becomes the
                // grid order: visible items A, B, C get 0, 1, 2.
                int displayIndex = 0;

                foreach (object obj in lbVisibleColumns.Items)
                {
                    var item = obj as ColumnDisplayItem;

                    if (item != null)
                    {
                        item.Column.DisplayIndex = displayIndex;
                        item.Column.Visible = true;
                        displayIndex++;
                    }
                }

                // Hidden columns are only marked invisible and get no new DisplayIndex.
                foreach (object obj in lbInvisibleColumns.Items)
                {
                    var item = obj as ColumnDisplayItem;

                    if (item != null)
                    {
                        item.Column.Visible = false;
                    }
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Runs on every resize, so flpButtons is passed to SFunctions.CenterControlsVertical
            // again with the new size.
            SFunctions.CenterControlsVertical(flpButtons);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (lbInvisibleColumns.SelectedItem != null)
            {
                var item = lbInvisibleColumns.SelectedItem as ColumnDisplayItem;

                lbInvisibleColumns.Items.Remove(item);

                // A shown column goes to the end of the visible list with a Position one past the
                // last item's, or 1 when the list is empty; a last item at 4 gives 5.
                int position = 1;

                if (lbVisibleColumns.Items.Count > 0)
                {
                    position = (lbVisibleColumns.Items[lbVisibleColumns.Items.Count - 1] as ColumnDisplayItem).Position + 1;
                }

                item = new ColumnDisplayItem(position, item.Column);

                lbVisibleColumns.Items.Add(item);
                lbVisibleColumns.SelectedIndex = lbVisibleColumns.Items.Count - 1;
            }
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            if (lbVisibleColumns.SelectedItem != null)
            {
                var item = lbVisibleColumns.SelectedItem as ColumnDisplayItem;

                lbVisibleColumns.Items.Remove(item);

                // Hidden items get Position -1 and are appended to the end of the hidden list.
                item = new ColumnDisplayItem(-1, item.Column);

                lbInvisibleColumns.Items.Add(item);
                lbInvisibleColumns.SelectedIndex = lbInvisibleColumns.Items.Count - 1;
            }
        }

        private void btnMoveVisibleUp_Click(object sender, EventArgs e)
        {
            // The guard rejects no selection (-1) and the first row, which cannot move up.
            if (lbVisibleColumns.SelectedItem != null && !lbVisibleColumns.SelectedIndex.In(new[] {-1, 0}))
            {
                int index = lbVisibleColumns.SelectedIndex;
                var item = lbVisibleColumns.SelectedItem as ColumnDisplayItem;

                index--;

                // Removing and then inserting at index-1 swaps the item with the row above: A, B,
                // C with C selected (2) becomes A, B, then A, C, B.
                lbVisibleColumns.Items.Remove(item);
                lbVisibleColumns.Items.Insert(index, new ColumnDisplayItem(item.Position - 1, item.Column));
                lbVisibleColumns.SelectedIndex = index;
            }
        }

        private void btnMoveVisibleDown_Click(object sender, EventArgs e)
        {
            if (lbVisibleColumns.SelectedItem != null && !lbVisibleColumns.SelectedIndex.In(new[] {-1, lbVisibleColumns.Items.Count - 1}))
            {
                int index = lbVisibleColumns.SelectedIndex;
                var item = lbVisibleColumns.SelectedItem as ColumnDisplayItem;

                // After removal, the row that was below now sits at index, so inserting at index+1
                // places the item after it: A, B, C with B selected becomes A, C, then A, C, B.
                // Because the last row is excluded, index+1 never exceeds the reduced count.
                lbVisibleColumns.Items.Remove(item);

                index++;

                lbVisibleColumns.Items.Insert(index, new ColumnDisplayItem(item.Position - 1, item.Column));
                lbVisibleColumns.SelectedIndex = index;
            }
        }

        private void btnJumpVisibleUp_Click(object sender, EventArgs e)
        {
            if (lbVisibleColumns.SelectedItem != null && !lbVisibleColumns.SelectedIndex.In(new[] { -1, 0 }))
            {
                var item = lbVisibleColumns.SelectedItem as ColumnDisplayItem;

                lbVisibleColumns.Items.Remove(item);
                lbVisibleColumns.Items.Insert(0, new ColumnDisplayItem(1, item.Column));
                lbVisibleColumns.SelectedIndex = 0;
            }
        }

        private void btnJumpVisibleDown_Click(object sender, EventArgs e)
        {
            if (lbVisibleColumns.SelectedItem != null && !lbVisibleColumns.SelectedIndex.In(new[] { -1, lbVisibleColumns.Items.Count - 1 }))
            {
                var item = lbVisibleColumns.SelectedItem as ColumnDisplayItem;

                lbVisibleColumns.Items.Remove(item);
                // Count is read after the removal, so with four items the moved one gets Position
                // 3 and lands at index 3.
                lbVisibleColumns.Items.Add(new ColumnDisplayItem(lbVisibleColumns.Items.Count, item.Column));
                lbVisibleColumns.SelectedIndex = lbVisibleColumns.Items.Count - 1;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only if it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-column table: the visible list on the left, a 31-pixel strip with the
        /// show and hide buttons in the middle, and the hidden list on the right. An Ok/Cancel bar
        /// sits along the bottom. Both bar buttons are also AcceptButton and CancelButton, so Enter
        /// and Escape close the form with that result.
        /// </summary>
        private void InitializeComponent()
        {
            this.flpExportbuttons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tlpMainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnHide = new System.Windows.Forms.Button();
            this.pnlVisible = new System.Windows.Forms.Panel();
            this.lbVisibleColumns = new System.Windows.Forms.ListBox();
            this.pnlVisibleHeader = new System.Windows.Forms.Panel();
            this.btnMoveVisibleUp = new System.Windows.Forms.Button();
            this.btnMoveVisibleDown = new System.Windows.Forms.Button();
            this.btnJumpVisibleUp = new System.Windows.Forms.Button();
            this.btnJumpVisibleDown = new System.Windows.Forms.Button();
            this.lblVisible_text = new System.Windows.Forms.Label();
            this.pnlInvisible = new System.Windows.Forms.Panel();
            this.lbInvisibleColumns = new System.Windows.Forms.ListBox();
            this.pnlInvisibleHeader = new System.Windows.Forms.Panel();
            this.lblInvisible_text = new System.Windows.Forms.Label();
            this.flpExportbuttons.SuspendLayout();
            this.tlpMainLayout.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.pnlVisible.SuspendLayout();
            this.pnlVisibleHeader.SuspendLayout();
            this.pnlInvisible.SuspendLayout();
            this.pnlInvisibleHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpExportbuttons
            // 
            this.flpExportbuttons.BackColor = System.Drawing.SystemColors.ControlLight;
            this.flpExportbuttons.Controls.Add(this.btnCancel);
            this.flpExportbuttons.Controls.Add(this.btnOk);
            this.flpExportbuttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpExportbuttons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpExportbuttons.Location = new System.Drawing.Point(0, 272);
            this.flpExportbuttons.Name = "flpExportbuttons";
            this.flpExportbuttons.Size = new System.Drawing.Size(475, 35);
            this.flpExportbuttons.TabIndex = 14;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 5);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Zruš";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(316, 5);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // tlpMainLayout
            // 
            this.tlpMainLayout.ColumnCount = 3;
            this.tlpMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMainLayout.Controls.Add(this.flpButtons, 1, 0);
            this.tlpMainLayout.Controls.Add(this.pnlVisible, 0, 0);
            this.tlpMainLayout.Controls.Add(this.pnlInvisible, 2, 0);
            this.tlpMainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainLayout.Location = new System.Drawing.Point(0, 0);
            this.tlpMainLayout.Name = "tlpMainLayout";
            this.tlpMainLayout.RowCount = 1;
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 272F));
            this.tlpMainLayout.Size = new System.Drawing.Size(475, 272);
            this.tlpMainLayout.TabIndex = 15;
            // 
            // flpButtons
            // 
            this.flpButtons.Controls.Add(this.btnShow);
            this.flpButtons.Controls.Add(this.btnHide);
            this.flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpButtons.Location = new System.Drawing.Point(222, 0);
            this.flpButtons.Margin = new System.Windows.Forms.Padding(0);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new System.Drawing.Size(31, 272);
            this.flpButtons.TabIndex = 2;
            // 
            // btnShow
            // 
            this.btnShow.Image = Resource.left;
            this.btnShow.Location = new System.Drawing.Point(3, 3);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(25, 25);
            this.btnShow.TabIndex = 0;
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnHide
            // 
            this.btnHide.Image = Resource.right;
            this.btnHide.Location = new System.Drawing.Point(3, 34);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(25, 25);
            this.btnHide.TabIndex = 1;
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // pnlVisible
            // 
            this.pnlVisible.Controls.Add(this.lbVisibleColumns);
            this.pnlVisible.Controls.Add(this.pnlVisibleHeader);
            this.pnlVisible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVisible.Location = new System.Drawing.Point(3, 3);
            this.pnlVisible.Name = "pnlVisible";
            this.pnlVisible.Size = new System.Drawing.Size(216, 266);
            this.pnlVisible.TabIndex = 3;
            // 
            // lbVisibleColumns
            // 
            this.lbVisibleColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbVisibleColumns.FormattingEnabled = true;
            this.lbVisibleColumns.Location = new System.Drawing.Point(0, 25);
            this.lbVisibleColumns.Margin = new System.Windows.Forms.Padding(0);
            this.lbVisibleColumns.Name = "lbVisibleColumns";
            this.lbVisibleColumns.Size = new System.Drawing.Size(216, 241);
            this.lbVisibleColumns.TabIndex = 1;
            // 
            // pnlVisibleHeader
            // 
            this.pnlVisibleHeader.Controls.Add(this.btnMoveVisibleUp);
            this.pnlVisibleHeader.Controls.Add(this.btnMoveVisibleDown);
            this.pnlVisibleHeader.Controls.Add(this.btnJumpVisibleUp);
            this.pnlVisibleHeader.Controls.Add(this.btnJumpVisibleDown);
            this.pnlVisibleHeader.Controls.Add(this.lblVisible_text);
            this.pnlVisibleHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVisibleHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlVisibleHeader.Name = "pnlVisibleHeader";
            this.pnlVisibleHeader.Size = new System.Drawing.Size(216, 25);
            this.pnlVisibleHeader.TabIndex = 3;
            // 
            // btnMoveVisibleUp
            // 
            this.btnMoveVisibleUp.Image = Resource.up;
            this.btnMoveVisibleUp.Location = new System.Drawing.Point(107, 0);
            this.btnMoveVisibleUp.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnMoveVisibleUp.Name = "btnMoveVisibleUp";
            this.btnMoveVisibleUp.Size = new System.Drawing.Size(25, 25);
            this.btnMoveVisibleUp.TabIndex = 5;
            this.btnMoveVisibleUp.UseVisualStyleBackColor = true;
            this.btnMoveVisibleUp.Click += new System.EventHandler(this.btnMoveVisibleUp_Click);
            // 
            // btnMoveVisibleDown
            // 
            this.btnMoveVisibleDown.Image = Resource.down;
            this.btnMoveVisibleDown.Location = new System.Drawing.Point(135, 0);
            this.btnMoveVisibleDown.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnMoveVisibleDown.Name = "btnMoveVisibleDown";
            this.btnMoveVisibleDown.Size = new System.Drawing.Size(25, 25);
            this.btnMoveVisibleDown.TabIndex = 4;
            this.btnMoveVisibleDown.UseVisualStyleBackColor = true;
            this.btnMoveVisibleDown.Click += new System.EventHandler(this.btnMoveVisibleDown_Click);
            // 
            // btnJumpVisibleUp
            // 
            this.btnJumpVisibleUp.Image = Resource.top;
            this.btnJumpVisibleUp.Location = new System.Drawing.Point(163, 0);
            this.btnJumpVisibleUp.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnJumpVisibleUp.Name = "btnJumpVisibleUp";
            this.btnJumpVisibleUp.Size = new System.Drawing.Size(25, 25);
            this.btnJumpVisibleUp.TabIndex = 3;
            this.btnJumpVisibleUp.UseVisualStyleBackColor = true;
            this.btnJumpVisibleUp.Click += new System.EventHandler(this.btnJumpVisibleUp_Click);
            // 
            // btnJumpVisibleDown
            // 
            this.btnJumpVisibleDown.Image = Resource.bottom;
            this.btnJumpVisibleDown.Location = new System.Drawing.Point(191, 0);
            this.btnJumpVisibleDown.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnJumpVisibleDown.Name = "btnJumpVisibleDown";
            this.btnJumpVisibleDown.Size = new System.Drawing.Size(25, 25);
            this.btnJumpVisibleDown.TabIndex = 2;
            this.btnJumpVisibleDown.UseVisualStyleBackColor = true;
            this.btnJumpVisibleDown.Click += new System.EventHandler(this.btnJumpVisibleDown_Click);
            // 
            // lblVisible_text
            // 
            this.lblVisible_text.AutoSize = true;
            this.lblVisible_text.Location = new System.Drawing.Point(3, 6);
            this.lblVisible_text.Name = "lblVisible_text";
            this.lblVisible_text.Size = new System.Drawing.Size(48, 13);
            this.lblVisible_text.TabIndex = 1;
            this.lblVisible_text.Text = "Visiteľné";
            // 
            // pnlInvisible
            // 
            this.pnlInvisible.Controls.Add(this.lbInvisibleColumns);
            this.pnlInvisible.Controls.Add(this.pnlInvisibleHeader);
            this.pnlInvisible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInvisible.Location = new System.Drawing.Point(256, 3);
            this.pnlInvisible.Name = "pnlInvisible";
            this.pnlInvisible.Size = new System.Drawing.Size(216, 266);
            this.pnlInvisible.TabIndex = 4;
            // 
            // lbInvisibleColumns
            // 
            this.lbInvisibleColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbInvisibleColumns.FormattingEnabled = true;
            this.lbInvisibleColumns.Location = new System.Drawing.Point(0, 25);
            this.lbInvisibleColumns.Margin = new System.Windows.Forms.Padding(0);
            this.lbInvisibleColumns.Name = "lbInvisibleColumns";
            this.lbInvisibleColumns.Size = new System.Drawing.Size(216, 241);
            this.lbInvisibleColumns.TabIndex = 0;
            // 
            // pnlInvisibleHeader
            // 
            this.pnlInvisibleHeader.Controls.Add(this.lblInvisible_text);
            this.pnlInvisibleHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInvisibleHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlInvisibleHeader.Name = "pnlInvisibleHeader";
            this.pnlInvisibleHeader.Size = new System.Drawing.Size(216, 25);
            this.pnlInvisibleHeader.TabIndex = 4;
            // 
            // lblInvisible_text
            // 
            this.lblInvisible_text.AutoSize = true;
            this.lblInvisible_text.Location = new System.Drawing.Point(3, 6);
            this.lblInvisible_text.Name = "lblInvisible_text";
            this.lblInvisible_text.Size = new System.Drawing.Size(37, 13);
            this.lblInvisible_text.TabIndex = 0;
            this.lblInvisible_text.Text = "Skryté";
            // 
            // FormColumnDisplay
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(475, 307);
            this.Controls.Add(this.tlpMainLayout);
            this.Controls.Add(this.flpExportbuttons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormColumnDisplay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stĺpce";
            this.flpExportbuttons.ResumeLayout(false);
            this.tlpMainLayout.ResumeLayout(false);
            this.flpButtons.ResumeLayout(false);
            this.pnlVisible.ResumeLayout(false);
            this.pnlVisibleHeader.ResumeLayout(false);
            this.pnlVisibleHeader.PerformLayout();
            this.pnlInvisible.ResumeLayout(false);
            this.pnlInvisibleHeader.ResumeLayout(false);
            this.pnlInvisibleHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Pairs a column with a Position and is never changed after it is built; the handlers
        /// build a new item instead. ListBox removal finds an item by reference, because Equals is
        /// not overridden.
        /// </summary>
        private class ColumnDisplayItem
        {
            private readonly int position;
            private readonly DataGridViewColumn column;

            public ColumnDisplayItem(int position, DataGridViewColumn column)
            {
                this.position = position;
                this.column = column;
            }

            public int Position => position;

            public DataGridViewColumn Column => column;

            /// <summary>
            /// Gives the list box text: the header with line breaks turned into spaces, so it fits
            /// on one row; a null column gives null.
            /// </summary>
            public override string ToString()
            {
                return column?.HeaderText.Replace("\n", " ");
            }
        }
    }
}
