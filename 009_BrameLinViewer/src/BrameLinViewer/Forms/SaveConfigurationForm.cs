/*
 * Dialog with two radio buttons that lets the caller choose where the configuration is saved; the
 * caller reads Mode after the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrameLinViewer.Core;

namespace BrameLinViewer.Forms
{
    /// <summary>
    /// Asks where the configuration is saved: as the default configuration (DefaultSettings.xml
    /// next to the program, loaded on start) or into a file the user chooses.
    /// </summary>
    internal class SaveConfigurationForm : Form
    {
        public enum EExportOptionDialogResult
        {
            SaveDefault,
            SaveToFile
        }

        private RadioButton rbSaveDefault;
        private RadioButton rbSaveToFile;
        private Button btnOK;
        private Button btnCancel;

        public SaveConfigurationForm()
        {
            InitializeComponent();
            this.Icon = ResourcesHandler.GetResourceFile<Icon>("BrameLinViewer", "Resources", "taxisdrv_viewer.ico", SFunctions.GetIconFromStream);
        }

        public EExportOptionDialogResult Mode
        {
            // SaveDefault starts checked, so Mode is SaveDefault unless the user picks the file
            // option.
            get { return rbSaveDefault.Checked ? EExportOptionDialogResult.SaveDefault : EExportOptionDialogResult.SaveToFile; }
        }

        private void InitializeComponent()
        {
            this.rbSaveDefault = new RadioButton();
            this.rbSaveToFile = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.rbSaveDefault.AutoSize = true;
            this.rbSaveDefault.Checked = true;
            this.rbSaveDefault.Location = new Point(15, 15);
            this.rbSaveDefault.Name = "rbSaveDefault";
            this.rbSaveDefault.Text = "Uložiť ako predvolenú konfiguráciu";
            this.rbSaveToFile.AutoSize = true;
            this.rbSaveToFile.Location = new Point(15, 40);
            this.rbSaveToFile.Name = "rbSaveToFile";
            this.rbSaveToFile.Text = "Uložiť do súboru";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(130, 75);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(210, 75);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Zrušiť";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 110);
            this.Controls.Add(this.rbSaveDefault);
            this.Controls.Add(this.rbSaveToFile);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveConfigurationForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Uloženie konfigurácie";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
