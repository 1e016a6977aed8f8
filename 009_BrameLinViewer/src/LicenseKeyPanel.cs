/*
 * Shows key store details (DIC, cash register code, expiration) once a key store can be opened
 * with a password. SetXmlText keeps the source and tries each password in a static list shared by
 * all instances. A successful TryLoadKey fills and shows the fields, hides the password button and
 * remembers the password. On failure the fields are cleared and hidden and the button is shown.
 * Clicking the button asks for a password and retries with the kept source. SetDataMessage does
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BramelinDrv.WebClient;

namespace BrameLinViewer.Controls
{

public sealed class UCAuthentifyData : UserControl, IMessageControl
{
    /// <summary>
    /// This is the last value passed to SetXmlText, which the password button retries against. It
    /// is null until SetXmlText is first called.
    /// </summary>
    private string keyStoreSource;
    private System.ComponentModel.IContainer components;
    private Button enterPasswordButton;
    private Label cashRegisterCodeLabel;
    private LabeledTextBox cashRegisterCodeTextBox;
    private LabeledTextBox dicTextBox;
    private Label dicLabel;
    private LabeledTextBox expirationTextBox;
    private Label expirationLabel;
    private Label titleLabel;

    public UCAuthentifyData()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The list is static, so a password that worked in one panel is tried automatically in every
    /// later panel for the life of the process. Each password is stored once.
    /// </summary>
    private static List<String> knownPasswords = new List<String>();

    public void SetXmlText(string connectionString)
    {
        keyStoreSource = connectionString;

        // With an empty list nothing is tried and the panel keeps its current state. After
        // construction that state is the password button with the fields hidden.
        foreach (string pin in knownPasswords)
        {
            if (TryLoadKey(connectionString, pin))
            {
                return;
            }
        }
    }

    /// <summary>
    /// Returns true only when LoadFromXml gives a non-null key store. A null result or any
    /// exception falls through to the branch that clears and hides the fields.
    /// </summary>
    private bool TryLoadKey(string connectionString, string pass)
    {
        try
        {
            BramelinDrvKeyStore keyStore = BramelinDrvKeyStore.LoadFromXml(connectionString, pass);
            if (keyStore != null)
            {
                dicTextBox.Text = keyStore.DIC;
                cashRegisterCodeTextBox.Text = keyStore.CashRegisterCode;
                expirationTextBox.Text = keyStore.ExpirationDate.ToString(StringTable.eba(-1236734299));

                enterPasswordButton.Visible = false;

                dicTextBox.Visible = dicLabel.Visible = cashRegisterCodeTextBox.Visible = cashRegisterCodeLabel.Visible = expirationTextBox.Visible = expirationLabel.Visible = true;

                if (!knownPasswords.Contains(pass))
                {
                    knownPasswords.Add(pass);
                }

                return true;
            }
        }
        catch (Exception)
        {
        }

        enterPasswordButton.Visible = true;

        dicTextBox.Visible = dicLabel.Visible = cashRegisterCodeTextBox.Visible = cashRegisterCodeLabel.Visible = expirationTextBox.Visible = expirationLabel.Visible = false;
        dicTextBox.Text = cashRegisterCodeTextBox.Text = expirationTextBox.Text = string.Empty;

        return false;
    }

    private void OnEnterPasswordClick(object sender, EventArgs e)
    {
        // The password is asked with the framework's input box.
        string password = Microsoft.VisualBasic.Interaction.InputBox(enterPasswordButton.Text, titleLabel.Text);
        // Empty or cancelled input is skipped. The return value is ignored because TryLoadKey
        // already updates the controls either way.
        if (!string.IsNullOrEmpty(password))
        {
            TryLoadKey(keyStoreSource, password);
        }
    }

    public void SetDataMessage(DataMessage dataMessage)
    {
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.enterPasswordButton = new Button();
        this.cashRegisterCodeLabel = new Label();
        this.dicLabel = new Label();
        this.expirationLabel = new Label();
        this.expirationTextBox = new LabeledTextBox();
        this.dicTextBox = new LabeledTextBox();
        this.cashRegisterCodeTextBox = new LabeledTextBox();
        this.titleLabel = new Label();
        this.SuspendLayout();
        // 
        // enterPasswordButton
        // 
        this.enterPasswordButton.Location = new System.Drawing.Point(8, 41);
        this.enterPasswordButton.Name = StringTable.eba(-1236786342);
        this.enterPasswordButton.Size = new System.Drawing.Size(163, 37);
        this.enterPasswordButton.TabIndex = 1;
        this.enterPasswordButton.Text = StringTable.eba(-1236786358);
        this.enterPasswordButton.UseVisualStyleBackColor = true;
        this.enterPasswordButton.Click += new EventHandler(this.OnEnterPasswordClick);
        // 
        // cashRegisterCodeLabel
        // 
        this.cashRegisterCodeLabel.AutoSize = true;
        this.cashRegisterCodeLabel.Location = new System.Drawing.Point(5, 66);
        this.cashRegisterCodeLabel.Name = StringTable.eba(-1236786419);
        this.cashRegisterCodeLabel.Size = new System.Drawing.Size(76, 13);
        this.cashRegisterCodeLabel.TabIndex = 4;
        this.cashRegisterCodeLabel.Text = StringTable.eba(-1236786370);
        this.cashRegisterCodeLabel.Visible = false;
        // 
        // dicLabel
        // 
        this.dicLabel.AutoSize = true;
        this.dicLabel.Location = new System.Drawing.Point(5, 42);
        this.dicLabel.Name = StringTable.eba(-1236786390);
        this.dicLabel.Size = new System.Drawing.Size(28, 13);
        this.dicLabel.TabIndex = 6;
        this.dicLabel.Text = StringTable.eba(-1236785953);
        this.dicLabel.Visible = false;
        // 
        // expirationLabel
        // 
        this.expirationLabel.AutoSize = true;
        this.expirationLabel.Location = new System.Drawing.Point(5, 89);
        this.expirationLabel.Name = StringTable.eba(-1236785970);
        this.expirationLabel.Size = new System.Drawing.Size(102, 13);
        this.expirationLabel.TabIndex = 8;
        this.expirationLabel.Text = StringTable.eba(-1236785925);
        this.expirationLabel.Visible = false;
        // 
        // expirationTextBox
        // 
        this.expirationTextBox.BackColor = System.Drawing.Color.Transparent;
        this.expirationTextBox.BorderStyle = BorderStyle.None;
        this.expirationTextBox.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.expirationTextBox.Location = new System.Drawing.Point(113, 88);
        this.expirationTextBox.Name = StringTable.eba(-1236786020);
        this.expirationTextBox.ReadOnly = true;
        this.expirationTextBox.Size = new System.Drawing.Size(280, 13);
        this.expirationTextBox.TabIndex = 9;
        this.expirationTextBox.Text = StringTable.eba(-1236786039);
        this.expirationTextBox.Visible = false;
        // 
        // dicTextBox
        // 
        this.dicTextBox.BackColor = System.Drawing.Color.Transparent;
        this.dicTextBox.BorderStyle = BorderStyle.None;
        this.dicTextBox.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.dicTextBox.Location = new System.Drawing.Point(113, 42);
        this.dicTextBox.Name = StringTable.eba(-1236786005);
        this.dicTextBox.ReadOnly = true;
        this.dicTextBox.Size = new System.Drawing.Size(280, 13);
        this.dicTextBox.TabIndex = 7;
        this.dicTextBox.Text = StringTable.eba(-1236786084);
        this.dicTextBox.Visible = false;
        // 
        // cashRegisterCodeTextBox
        // 
        this.cashRegisterCodeTextBox.BackColor = System.Drawing.Color.Transparent;
        this.cashRegisterCodeTextBox.BorderStyle = BorderStyle.None;
        this.cashRegisterCodeTextBox.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.cashRegisterCodeTextBox.Location = new System.Drawing.Point(113, 65);
        this.cashRegisterCodeTextBox.Name = StringTable.eba(-1236786099);
        this.cashRegisterCodeTextBox.ReadOnly = true;
        this.cashRegisterCodeTextBox.Size = new System.Drawing.Size(280, 13);
        this.cashRegisterCodeTextBox.TabIndex = 5;
        this.cashRegisterCodeTextBox.Text = StringTable.eba(-1236786050);
        this.cashRegisterCodeTextBox.Visible = false;
        // 
        // titleLabel
        // 
        this.titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.titleLabel.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.titleLabel.ForeColor = System.Drawing.Color.Blue;
        this.titleLabel.Location = new System.Drawing.Point(3, 0);
        this.titleLabel.Name = StringTable.eba(-1236786062);
        this.titleLabel.Size = new System.Drawing.Size(723, 29);
        this.titleLabel.TabIndex = 22;
        this.titleLabel.Text = StringTable.eba(-1236786075);
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // LicenseKeyPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.enterPasswordButton);
        this.Controls.Add(this.expirationTextBox);
        this.Controls.Add(this.expirationLabel);
        this.Controls.Add(this.dicTextBox);
        this.Controls.Add(this.dicLabel);
        this.Controls.Add(this.cashRegisterCodeTextBox);
        this.Controls.Add(this.cashRegisterCodeLabel);
        this.Name = StringTable.eba(-1236786124);
        this.Size = new System.Drawing.Size(729, 117);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
}
