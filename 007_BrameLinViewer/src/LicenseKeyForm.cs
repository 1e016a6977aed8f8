/*
 * A modal dialog collects a license key, either typed in or fetched with the request button, and
 * the caller reads it through GetLicenseKey once the dialog has closed with OK. The OK handler
 * will not close the dialog while the text box is empty. The request handler runs only when a
 * session is connected and has a CHDU driver. It reads the stored register key and serial number,
 * the identification data and the driver version, then calls BramelinSite.DajLicencnyKluc. On
 * success the returned LicenciaId is put into the text box; otherwise a message box shows the
 * identifiers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using BramelinDrvAPI;
using Talterix;

internal sealed class LicenseKeyForm : Form
{
    /// <summary>
    /// Stays null when the parameterless constructor is used, and then the request button does
    /// nothing.
    /// </summary>
    private BramelinSession session;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panelButtons;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.Label labelCode;
    private System.Windows.Forms.TextBox textBoxCode;
    private System.Windows.Forms.Button buttonRequest;

    #region "self"

    internal LicenseKeyForm()
    {
        InitializeComponent();
        this.Icon = ResourceLoader.LoadResource<System.Drawing.Icon>("BramelinDesktopMan.Resources.Bramelin1b.ico", "BramelinDesktopMan", StringResources.Lookup(1497176726), stream => new System.Drawing.Icon(stream));
    }

    internal LicenseKeyForm(BramelinSession session)
        : this()
    {
        this.session = session;
    }

    #endregion

    #region "public"
    
    /// <summary>
    /// Returns the text exactly as typed, without trimming, so a key of only spaces can get through
    /// because OK rejects just null or empty text.
    /// </summary>
    internal String GetLicenseKey()
    {
        return this.textBoxCode.Text;
    }

    #endregion      
  
    #region "private function"

    /// <summary>
    /// Setting DialogResult before Close makes ShowDialog return OK. Cancel comes from
    /// buttonCancel's DialogResult instead.
    /// </summary>
    private void OnOkClick(Object sender, EventArgs e)
    {
        if (String.IsNullOrEmpty(this.textBoxCode.Text) == true)
        {
            MessageBox.Show((Form)this, "Zadajte prihlasovací kód PO.", "Žiadosť o vydanie licenčného kľúča", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            textBoxCode.Focus();
            return;
        }
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
    }

    private void OnRequestKeyClick(Object sender, EventArgs e)
    {
        try
        {
            // The null check on session runs first so the later calls cannot throw on a missing
            // session. If any condition fails, the handler returns without a message.
            if (this.session != null
                &&
                this.session.GetChduDriver() != null
                && this.session.IsConnected == true)
            {
                BramelinDrvLicencia bramelinDrvLicencia;
                BramelinDrv.CHDU.ChduStoredInfo chduStoredInfo = session.GetChduDriver().GetChduStoredInfo();
                IdentifikacneUdaje iu = session.BramelinDriver.IdentifikacneUdaje();

                // The message is built before the request so that every failure branch below can
                // show it, including the inner catch.
                String message = "Požadujte vydanie licenčného kľúča pre: " + chduStoredInfo.RegisterKey + " - " + chduStoredInfo.SerialNumber + " - " + iu.Dic + " - " + iu.DKP + "\nKontaktujte help-desk správcu (002).";
                
                BramelinInfoStatus bramelinInfoStatus = session.BramelinDriver.BramelinInfo();
                
                // The inner try covers only the site request, so its errors are shown with the
                // identifiers. Failures while reading driver data reach the outer catch, which
                // shows only generic text.
                try
                {
                    bramelinDrvLicencia = BramelinSite.DajLicencnyKluc(chduStoredInfo.RegisterKey, chduStoredInfo.SerialNumber, iu.Dic, iu.DKP, String.Empty, bramelinInfoStatus.Verzia);
                    if (bramelinDrvLicencia != null)
                    {
                        // StateCode 0 means success. Any other code shows the message with the
                        // server's Message appended.
                        if (bramelinDrvLicencia.StateCode == 0)
                        {
                            textBoxCode.Text = bramelinDrvLicencia.LicenciaId;
                        }
                        else
                        {
                            MessageBox.Show((Form)this, message + Environment.NewLine + bramelinDrvLicencia.Message, "Žiadosť o vydanie licenčného kľúča", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        MessageBox.Show((Form)this, message, "Žiadosť o vydanie licenčného kľúča", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (Exception exIn)
                {
                    MessageBox.Show((Form)this, message + Environment.NewLine + exIn.Message, "Žiadosť o vydanie licenčného kľúča", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show((Form)this, "Žiadosť o vydanie licenčného kľúča bol problém." + Environment.NewLine + ex.Message, "Žiadosť o vydanie licenčného kľúča", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    #endregion

    #region "designer"

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// AcceptButton makes Enter run OnOkClick, and CancelButton makes Escape close the dialog with
    /// Cancel.
    /// </summary>
    private void InitializeComponent()
    {
        this.panelButtons = new System.Windows.Forms.Panel();
        this.buttonCancel = new System.Windows.Forms.Button();
        this.buttonOk = new System.Windows.Forms.Button();
        this.labelCode = new System.Windows.Forms.Label();
        this.textBoxCode = new System.Windows.Forms.TextBox();
        this.buttonRequest = new System.Windows.Forms.Button();
        this.panelButtons.SuspendLayout();
        this.SuspendLayout();
        this.panelButtons.BackColor = System.Drawing.Color.WhiteSmoke;
        this.panelButtons.Controls.Add(this.buttonCancel);
        this.panelButtons.Controls.Add(this.buttonOk);
        this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelButtons.Location = new System.Drawing.Point(0, 95);
        this.panelButtons.Name = StringResources.Lookup(1497176497);
        this.panelButtons.Size = new System.Drawing.Size(489, 43);
        this.panelButtons.TabIndex = 8;
        this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.buttonCancel.Location = new System.Drawing.Point(376, 3);
        this.buttonCancel.Name = StringResources.Lookup(1497176492);
        this.buttonCancel.Size = new System.Drawing.Size(110, 36);
        this.buttonCancel.TabIndex = 1;
        this.buttonCancel.Text = StringResources.Lookup(1497176540);
        this.buttonCancel.UseVisualStyleBackColor = true;
        this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.buttonOk.Location = new System.Drawing.Point(260, 3);
        this.buttonOk.Name = StringResources.Lookup(1497176513);
        this.buttonOk.Size = new System.Drawing.Size(110, 36);
        this.buttonOk.TabIndex = 0;
        this.buttonOk.Text = StringResources.Lookup(1497176573);
        this.buttonOk.UseVisualStyleBackColor = true;
        this.buttonOk.Click += new System.EventHandler(this.OnOkClick);
        this.labelCode.AutoSize = true;
        this.labelCode.Location = new System.Drawing.Point(9, 14);
        this.labelCode.Name = StringResources.Lookup(1497176550);
        this.labelCode.Size = new System.Drawing.Size(113, 13);
        this.labelCode.TabIndex = 6;
        this.labelCode.Text = StringResources.Lookup(1497176330);
        this.textBoxCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.textBoxCode.Location = new System.Drawing.Point(12, 30);
        this.textBoxCode.Name = StringResources.Lookup(1497176415);
        this.textBoxCode.Size = new System.Drawing.Size(471, 20);
        this.textBoxCode.TabIndex = 7;
        this.buttonRequest.Location = new System.Drawing.Point(12, 56);
        this.buttonRequest.Name = StringResources.Lookup(1497176387);
        this.buttonRequest.Size = new System.Drawing.Size(157, 23);
        this.buttonRequest.TabIndex = 9;
        this.buttonRequest.Text = StringResources.Lookup(1497176426);
        this.buttonRequest.UseVisualStyleBackColor = true;
        this.buttonRequest.Click += new System.EventHandler(this.OnRequestKeyClick);
        this.AcceptButton = this.buttonOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new System.Drawing.Size(489, 138);
        this.Controls.Add(this.buttonRequest);
        this.Controls.Add(this.panelButtons);
        this.Controls.Add(this.labelCode);
        this.Controls.Add(this.textBoxCode);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.Lookup(1497176249);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Žiadosť o vydanie licenčného kľúča";
        this.panelButtons.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
