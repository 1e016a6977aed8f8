/*
 * Exports data from the connected CHDU driver using a mode chosen in the combo box, a target path
 * that defaults per mode, and the filter selection. Export is started by the button or F2. It
 * checks the connection and the path, and deletes any existing file at the target. It then either
 * calls the driver's own ExportChdu for the whole CHDU or a period, or passes an ExportParams to a
 * modal FormExport driven by an ExportInvoker. This control is handed to that invoker, and
 * ToggleExportInteractibility marshals to the UI thread so it can be called from another thread.
 * Save and Restore persist the tab ID and the filter settings.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BramelinDrv.CHDU;
using BrameLinViewer.Core;
using BrameLinViewer.Extensions;

namespace BrameLinViewer.Controls.TabControls
{
    public partial class tabPageExportControl : tabPageBase, IExportable
    {
        public tabPageExportControl()
        {
            InitializeComponent();

            // The display labels are shown to the user, and each item carries the EExportMode that
            // every later cast of SelectedItem reads.
            this.cmbFilterMode.Items.Add(new ComboBoxItem<EExportMode>(EExportMode.Chdu, "Celé CHDU"));
            this.cmbFilterMode.Items.Add(new ComboBoxItem<EExportMode>(EExportMode.ChduPeriod, "Za obdobie"));
            this.cmbFilterMode.Items.Add(new ComboBoxItem<EExportMode>(EExportMode.Messages, "Správy"));
            this.cmbFilterMode.Items.Add(new ComboBoxItem<EExportMode>(EExportMode.MessagesFromStart, "Správy od štart bloku"));
            this.cmbFilterMode.Items.Add(new ComboBoxItem<EExportMode>(EExportMode.Files, "Do súborov"));
            this.cmbFilterMode.Items.Add(new ComboBoxItem<EExportMode>(EExportMode.ChduFromStartBlock, "CHDU od štart bloku"));
            this.cmbFilterMode.Items.Add(new ComboBoxItem<EExportMode>(EExportMode.Chdu4G, "CHDU 4Gb"));
            this.cmbFilterMode.Items.Add(new ComboBoxItem<EExportMode>(EExportMode.Chdu16G, "CHDU 16 Gb"));
            // Selecting index 0 before any path lookup is required, because GetExportPath casts
            // SelectedItem and a null selection would throw. Setting it also raises
            // SelectedIndexChanged, which already fills the path; the next line sets the same
            // value again.
            this.cmbFilterMode.SelectedIndex = 0;
            this.txtExportLocation.Text = this.GetExportPath(txtExportLocation.Text);

            // All filter entries start checked, so the default export covers every category.
            this.brameLinFilter.CheckAll();
            this.brameLinFilter.FilterGroup = EBramelinFilterCategory.All;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // F2 starts an export whenever this control processes the key. The key is still passed
            // to the base, so it is not reported as handled here.
            if (keyData == Keys.F2)
            {
                Export();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void btnExportChdu_Click(object sender, EventArgs e)
        {
            Export();
        }

        private void Export()
        {
            // A missing driver and a disconnected driver both end in the same connection error
            // message.
            if (BrameLinViewerApp.ChduDriver != null && BrameLinViewerApp.ChduDriver.IsConnected == true)
            {
                FileInfo fi;
                // A selection always exists because the list is DropDownList and index 0 is set in
                // the constructor.
                EExportMode exportMode = ((ComboBoxItem<EExportMode>)this.cmbFilterMode.SelectedItem).Value;

                if (String.IsNullOrWhiteSpace(this.txtExportLocation.Text))
                {
                    MessageBox.Show(this, "Nebola zvolená cesta!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtExportLocation.Focus();
                    return;
                }
                // The export to files (one file a message) takes a folder, so the location must be
                // an existing directory; every other mode takes a file path whose parent folder
                // exists and whose file name is not empty.
                if (exportMode == EExportMode.Files)
                {
                    if (!Directory.Exists(this.txtExportLocation.Text))
                    {
                        MessageBox.Show(this, "Zvoľte adresát do ktorého bude vykonaný export!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    // For example, "C:\out\" yields an empty file name and is rejected. A bare
                    // "x.chdu" has an empty directory name, which Directory.Exists treats as
                    // missing, so it is rejected too.
                    fi = new FileInfo(txtExportLocation.Text);
                    if (!Directory.Exists(Path.GetDirectoryName(this.txtExportLocation.Text)) || String.IsNullOrWhiteSpace(fi.Name))
                    {
                        MessageBox.Show(this, "Neplatná cesta pre export!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // In Files mode the target is a folder, so File.Exists is false and nothing is
                // deleted. Otherwise the old file is removed first; if the deletion throws, the
                // error is shown and the export stops.
                if (File.Exists(this.txtExportLocation.Text))
                {
                    try
                    {
                        File.Delete(this.txtExportLocation.Text);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, this.txtExportLocation.Text + Environment.NewLine + ex.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // The driver's direct export is used only when the driver reports it is available
                // and the mode is Chdu or ChduPeriod. Every other combination goes through
                // FormExport.
                if (BrameLinViewerApp.ChduDriver.ExistsDriverExport() && exportMode.In(EExportMode.Chdu, EExportMode.ChduPeriod))
                {
                    ChduFilterMessages messageType = null;

                    // Chdu passes a null filter so the whole CHDU is exported. ChduPeriod builds
                    // the filter from the filter control.
                    if (exportMode != EExportMode.Chdu)
                    { 
                        messageType = brameLinFilter?.BuildBaseChduFilter(BrameLinViewerApp.ChduDriver);
                    }           
                    // This branch runs synchronously on the UI thread without disabling the
                    // inputs. Failures are shown and not rethrown.
                    try
                    {
                        BrameLinViewerApp.ChduDriver.ExportChdu(this.txtExportLocation.Text, messageType);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, "Export zlyhal!" + Environment.NewLine + ex.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Inputs are disabled before the modal export dialog opens.
                    this.ToggleExportInteractibility(false);
                    var exportType = ((ComboBoxItem<EExportMode>)this.cmbFilterMode.SelectedItem).Value;
          
                    // Here the filter is built for every mode, including the ones the direct
                    // branch exports unfiltered.
                    ExportParams parameters = new ExportParams
                    (
                        this.txtExportLocation.Text,
                        brameLinFilter?.BuildBaseChduFilter(BrameLinViewerApp.ChduDriver),
                        exportType
                    );
                    // The invoker receives the application form, the driver, the connection
                    // parameters and this control as its IExportable. The dialog is disposed once
                    // it closes.
                    using (var formExport = new FormExport(new ExportInvoker(BrameLinViewerApp.FormApplication, BrameLinViewerApp.ChduDriver, BrameLinViewerApp.ConnectionParams, this), parameters))
                    {
                        formExport.ShowDialog();
                        // The cancel flag is read only after ShowDialog returns.
                        if (formExport.Cancled == true)
                        {
                            MessageBox.Show(this,  "Export bol prerušný!", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(this, "Zlyhalo pripojenie!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnExportLocationPicker_Click(object sender, EventArgs e)
        {
            // The export to files picks a folder, matching the directory check in Export; the other
            // modes pick a file name.
            if (((ComboBoxItem<EExportMode>)this.cmbFilterMode.SelectedItem).Value == EExportMode.Files)
            {
                using (var dlg = new FolderBrowserDialog())
                {
                    var result = dlg.ShowDialog(this);
                    // The path is taken only when the dialog returned OK and the chosen folder
                    // exists, so a cancelled dialog leaves the text unchanged.
                    if (!String.IsNullOrEmpty(dlg.SelectedPath) && Directory.Exists(dlg.SelectedPath) && result == DialogResult.OK)
                    {
                        this.txtExportLocation.Text = dlg.SelectedPath;
                    }
                }
            }
            else
            {
                using (var dlg = new SaveFileDialog())
                {
                    dlg.Title = "Prosím zvoľte súbor.";
                    // The .chdu entry is offered in every non-folder mode, including the message
                    // modes whose default is a .txt file. The All files entry allows other
                    // extensions.
                    dlg.Filter = $"Chdu súbor (*.chdu)|*.chdu|Všetky súbory (*.*)|*.*";
              
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        this.txtExportLocation.Text = dlg.FileName;
                    }
                }
            }
           
        }


        /// <summary>
        /// Each of the four controls is checked separately. Invoke blocks the calling thread until
        /// the UI thread has applied the change.
        /// </summary>
        public void ToggleExportInteractibility(bool Enable)
        {
            if (cmbFilterMode.InvokeRequired)
            {
                cmbFilterMode.Invoke(new MethodInvoker(delegate
                {
                    this.cmbFilterMode.Enabled = Enable;
                }));
            }
            else
            {
                this.cmbFilterMode.Enabled = Enable;
            }
            if (txtExportLocation.InvokeRequired)
            {
                txtExportLocation.Invoke(new MethodInvoker(delegate
                {
                    this.txtExportLocation.Enabled = Enable;
                }));
            }
            else
            {
                this.txtExportLocation.Enabled = Enable;
            }
            if (btnExportLocationPicker.InvokeRequired)
            {
                btnExportLocationPicker.Invoke(new MethodInvoker(delegate
                {
                    this.btnExportLocationPicker.Enabled = Enable;
                }));
            }
            else
            {
                this.btnExportLocationPicker.Enabled = Enable;
            }
            if (btnExportChdu.InvokeRequired)
            {
                btnExportChdu.Invoke(new MethodInvoker(delegate
                {
                    this.btnExportChdu.Enabled = Enable;
                }));
            }
            else
            {
                this.btnExportChdu.Enabled = Enable;
            }
        }


        /// <summary>
        /// Switching mode replaces the typed path with that mode's default. ChduPeriod has no
        /// default, so the current text stays.
        /// </summary>
        private void cmbFilterMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtExportLocation.Text = this.GetExportPath(txtExportLocation.Text);
        }
        private string GetExportPath(string defaultPath)
        {
            // Defaults are placed next to the executing assembly.
            string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
          
            var exportMode = ((ComboBoxItem<EExportMode>)this.cmbFilterMode.SelectedItem).Value;

            // For example, with the assembly in C:\App, Chdu gives C:\App\Binarne.chdu and Files
            // gives C:\App\Files. Export then requires that folder to exist.
            switch (exportMode)
            {
                case EExportMode.Chdu:
                case EExportMode.Chdu16G:
                case EExportMode.Chdu4G:
                case EExportMode.ChduFromStartBlock:
                    return Path.Combine(directory, "Binarne.chdu");
                case EExportMode.Messages:
                case EExportMode.MessagesFromStart:
                    return Path.Combine(directory, "Spravy.txt");
                case EExportMode.Files:
                    return Path.Combine(directory, "Files");
                // ChduPeriod reaches this case and returns the path passed in.
                default:
                    return defaultPath;
            }

        }

        public override object Save()
        {
            BrameLinViewer.Settings.XML.TabSettingSer tabSetting = new Settings.XML.TabSettingSer();
            tabSetting.Id = this.ID;
            // The filter is saved only if the control implements ISavable and returns
            // FilterSettingsSer; otherwise Filter is null.
            tabSetting.Filter = (brameLinFilter as BrameLinViewer.Core.ISavable)?.Save() as BrameLinViewer.Settings.XML.FilterSettingsSer;
            return tabSetting;
        }

        public override void Restore(object Data)
        {
            var tabsettings = Data as BrameLinViewer.Settings.XML.TabSettingSer;
            // Data of any other type is ignored. Only the filter is restored here; the ID is not
            // read back.
            if (tabsettings != null && this.brameLinFilter != null)
            {
                this.brameLinFilter.Restore(tabsettings.Filter);
            }
        }
    }
}
