/*
 * Extends DataGridView with a row filter and a persistable column layout. Ctrl+F or the search
 * item of the context menu opens one modeless GridFilterForm per grid, kept in filterForm until
 * that form closes. The filter-state properties, Activate/DeActivate, ApplyFilter and DropFilter
 * all pass through to that form and do nothing when it is absent. A right-click on the top-left
 * header cell builds a fresh context menu each time. Save and Restore round-trip each column's
 * visibility, display order and width through ColumnSettingsSer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrameLinViewer.Core;
using BrameLinViewer.Forms;
using BrameLinViewer.Settings.XML;

namespace BrameLinViewer.Controls {
    public class BrameLinTable : DataGridView, ISavable {
        private GridFilterForm filterForm;
        private IContainer components;

        public event Action RowVisibilityUpdated;

        /// <summary>
        /// This constructor only enables row-header resizing and double buffering, while the
        /// container overload below also sets the read-only, full-row-select defaults.
        /// </summary>
        public BrameLinTable() {
            InitializeComponent();
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            DoubleBuffered = true;
        }

        public BrameLinTable(IContainer container) {

            container.Add(this);
            InitializeComponent();


            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            BackgroundColor = Color.White;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            DoubleBuffered = true;
        }

        /// <summary>
        /// Reports false whenever no filter form is open, so callers need no null check.
        /// </summary>
        public bool FilterApplyed {
            get {
                if (filterForm == null) return false;
                return filterForm.Applyed;
            }
        }

        public bool FilterApplyedPermanet {
            get {
                if (filterForm == null) return false;
                return filterForm.ApplyedPermanet;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Intercepting Ctrl+F here catches it before the grid's own key handling, and
            // returning true consumes the key.
            if (keyData == (Keys.F | Keys.Control)) {
                Search();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Showing and hiding, rather than closing, keeps the filter form and its filter state
        /// alive while the grid is inactive.
        /// </summary>
        public virtual void Activate() {
            if (filterForm != null) {
                filterForm.Visible = true;
            }
        }

        public virtual void DeActivate() {
            if (filterForm != null) {
                filterForm.Visible = false;
            }
        }

        public void UpdateColumns()
        {
            foreach (DataGridViewColumn column in this.Columns)
            {
                // Turns the two-character sequence backslash-n in a header into a real line break,
                // so "Dátum\nvzniku" shows on two lines.
                column.HeaderText = column.HeaderText.Replace(@"\n", Environment.NewLine);
            }
        }

        public void ApplyFilter() {
            if (this.filterForm != null && this.filterForm.Applyed) {
                this.filterForm.ApplyFilter();
            }
        }

        /// <summary>
        /// Raises RowVisibilityUpdated for subscribers, and does nothing when there are none.
        /// </summary>
        public void UpdateRowVisibilty() {
            if (RowVisibilityUpdated != null) {
                RowVisibilityUpdated();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Right) {
                // The top-left header cell, found by the hit test: Mono raises no CellMouseDown for it.
                if (HitTest(e.X, e.Y).Type == DataGridViewHitTestType.TopLeftHeader) {
                    OnLeftTopCornerClicked(new DataGridViewCellMouseEventArgs(-1, -1, e.X, e.Y, e));
                }
            }
        }

        public void DropFilter() {
            if (this.filterForm != null && this.filterForm.Applyed) {
                this.filterForm.DropFilter();
            }
        }

        protected virtual void OnLeftTopCornerClicked(DataGridViewCellMouseEventArgs e) {
            // Dropping the grid's assigned ContextMenuStrip stops it from opening alongside the
            // dynamic menu built next.
            if (this.ContextMenuStrip != null) {
                this.ContextMenuStrip.Dispose();
                this.ContextMenuStrip = null;
            }
            // The menu opens at the screen position of the grid's top-left corner, not at the
            // mouse pointer.
            GenerateDynamicContextMenu(this.PointToScreen(Point.Empty));
        }

        protected virtual void GenerateDynamicContextMenu(Point Location) {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Vyhľadávanie", Resource.empty, menu_item_search_click);
            // The reset entry is offered only while a filter is applied.
            if (this.filterForm != null && this.filterForm.Applyed) {
                menu.Items.Add("Zruš filter", Resource.empty, menu_item_reset_click);
            }
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add("Rozbaliť všetky", Resource.empty, menu_item_expand_click);
            menu.Items.Add("Zbaliť všetky", Resource.empty, menu_item_collapse_click);
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add("Zobraziť/Skryť stĺpce", Resource.empty, menu_item_columns_click);
            menu.Show(Location);
        }

        public void CancelFilter() {
            // The binding is suspended around each row's visibility change, and every row is made
            // visible again.
            foreach (DataGridViewRow row in this.Rows) {
                CurrencyManager cm = (CurrencyManager)this.BindingContext[this.DataSource];
                cm.SuspendBinding();
                row.Visible = true;
                cm.ResumeBinding();
            }
        }

        private void menu_item_search_click(object sender, EventArgs e) {
            Search();
        }

        private void Search() {
            // Only one filter form exists per grid, so a second request focuses the open form
            // instead of creating another.
            if (this.filterForm == null) {
                this.filterForm = new GridFilterForm(this);
                this.filterForm.CancelFilter += CancelFilter;
                // On close the filter is reset and the field cleared, so the rows are restored and
                // the next Search builds a new form.
                this.filterForm.FormClosing += (sender, e) => {
                    this.filterForm.ResetFilter();
                    this.filterForm = null;
                };
                this.filterForm.Show(this);
            } else {
                this.filterForm.Focus();
                this.filterForm.ResetFocus();
            }
        }

        private void menu_item_reset_click(object sender, EventArgs e) {
            if (this.filterForm != null) {
                this.filterForm.ResetFilter();
            }
        }

        private void menu_item_expand_click(object sender, EventArgs e) {
            MessageBox.Show("Expand");
        }

        private void menu_item_collapse_click(object sender, EventArgs e) {
            MessageBox.Show("Collapse");
        }

        private void menu_item_columns_click(object sender, EventArgs e) {
            using (FormColumnDisplay form = new FormColumnDisplay(this)) {
                form.ShowDialog(this);
            }
        }

        public object Save() {
            ColumnSettingsSer ret =  null;

            IList<ColumnSettingSer> slist = new List<ColumnSettingSer>();
            foreach (DataGridViewColumn column in this.Columns) {
                ColumnSettingSer ser = new ColumnSettingSer();
                ser.Name = column.Name;
                // Visibility is stored as an integer, 1 for visible and 0 for hidden, and Restore
                // converts it back with Convert.ToBoolean.
                ser.Visible = Convert.ToInt32(column.Visible);
                ser.Position = column.DisplayIndex;
                ser.Width = column.Width;
                slist.Add(ser);
            }
            // A grid with no columns saves null instead of an empty settings object.
            if (slist != null && slist.Count > 0) {
                ret = new ColumnSettingsSer();
                ret.Columns = slist.ToArray();
            } else {
                ret = null;
            }
            return ret;
        }

        public void Restore(object Data) {
            ColumnSettingsSer ser = Data as ColumnSettingsSer;
            // Null, a value of another type, or a missing column array leaves the layout
            // unchanged.
            if (ser != null && ser.Columns != null) {
                foreach (ColumnSettingSer csub in ser.Columns) {
                    // Any exception, such as a saved name with no matching column, skips the rest
                    // of that entry while the remaining entries are still applied. The properties
                    // are set in order, so a failure on DisplayIndex leaves Visible already
                    // changed and Width untouched.
                    try {
                        DataGridViewColumn col = this.Columns[csub.Name];
                        col.Visible = Convert.ToBoolean(csub.Visible);
                        col.DisplayIndex = csub.Position;
                        col.Width = csub.Width;
                    } catch (Exception) { }
                }
            }
        }

        protected override void Dispose(bool disposing) {
            // Only the component container is disposed here. The filter form is a separate window
            // and is not disposed by this method.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }
}
