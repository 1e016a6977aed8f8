/*
 * A modal dialog that shows five stored totals as read-only text next to five editable entry
 * boxes, plus a comment box. The constructor that takes stored info fills the read-only boxes. OK
 * checks each entry from P1 to P5 and then the comment, stopping at the first failure with a
 * message and focus on that box. Callers read GetTotalP1 to GetTotalP5 and GetNotes after a
 * DialogResult.OK. Pressing Insert in an entry box replaces its text with the negated value of the
 * stored total in the same row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed class TotalsDialog : Form
{
    private System.ComponentModel.IContainer components = null;
    private Panel buttonPanel;
    private Button cancelButton;
    private Button okButton;
    private Label commentLabel;
    private Label enteredLabel;
    private TextBox commentTextBox;
    private TextBox totalP1TextBox;
    private Label storedLabel;
    /// <summary>
    /// The storedTotalP boxes are set ReadOnly in InitializeComponent and pair by row with the
    /// totalP boxes; the KeyDown handler reads the partner box.
    /// </summary>
    private TextBox storedTotalP1TextBox;
    private TextBox storedTotalP2TextBox;
    private TextBox totalP2TextBox;
    private TextBox storedTotalP3TextBox;
    private TextBox totalP3TextBox;
    private TextBox storedTotalP4TextBox;
    private TextBox totalP4TextBox;
    private TextBox storedTotalP5TextBox;
    private TextBox totalP5TextBox;
    private Label totalP1Label;
    private Label totalP2Label;
    private Label totalP3Label;
    private Label totalP4Label;
    private Label totalP5Label;

    /// <summary>
    /// Used by itself, this constructor leaves every stored box empty; the other constructor chains
    /// to it through this().
    /// </summary>
    internal TotalsDialog()
    {
        InitializeComponent();

        Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), stream => new Icon(stream));
    }

    internal TotalsDialog(BramelinDrv.CHDU.ChduStoredInfo eshoppingCertStoredInfo) : this()
    {
        // Total fills the P1 row, and Total_P2 to Total_P5 fill the rest; every row uses the same
        // format lookup.
        storedTotalP1TextBox.Text = eshoppingCertStoredInfo.Total.ToString(StringResources.Lookup(1497186407));
        storedTotalP2TextBox.Text = eshoppingCertStoredInfo.Total_P2.ToString(StringResources.Lookup(1497186407));
        storedTotalP3TextBox.Text = eshoppingCertStoredInfo.Total_P3.ToString(StringResources.Lookup(1497186407));
        storedTotalP4TextBox.Text = eshoppingCertStoredInfo.Total_P4.ToString(StringResources.Lookup(1497186407));
        storedTotalP5TextBox.Text = eshoppingCertStoredInfo.Total_P5.ToString(StringResources.Lookup(1497186407));
    }

    internal string GetNotes()
    {
        return commentTextBox.Text;
    }

    internal decimal GetTotalP1()
    {
        // The text is parsed again on each call; okButton_Click runs the same conversion on all
        // five boxes before it returns OK.
        return ConvertHelper.ToDecimal(totalP1TextBox.Text);
    }

    internal decimal GetTotalP2()
    {
        return ConvertHelper.ToDecimal(totalP2TextBox.Text);
    }

    internal decimal GetTotalP3()
    {
        return ConvertHelper.ToDecimal(totalP3TextBox.Text);
    }

    internal decimal GetTotalP4()
    {
        return ConvertHelper.ToDecimal(totalP4TextBox.Text);
    }

    internal decimal GetTotalP5()
    {
        return ConvertHelper.ToDecimal(totalP5TextBox.Text);
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        // This is reset first because okButton's designer DialogResult is OK; without it, any
        // early return below would still close the dialog.
        DialogResult = DialogResult.None;

        // An empty box is reported before the parse is tried, and each check returns at once, so
        // only the first bad field gets a message and focus.
        if (String.IsNullOrEmpty(totalP1TextBox.Text))
        {
            MessageBox.Show(this, StringResources.Lookup(1497190302), StringResources.Lookup(1497173940), MessageBoxButtons.OK, MessageBoxIcon.Error);
            totalP1TextBox.Focus();
            return;
        }

        try
        {
            // The parsed value is discarded; the call only tests whether the conversion throws.
            ConvertHelper.ToDecimal(totalP1TextBox.Text);
        }
        catch (Exception)
        {
            MessageBox.Show(this, StringResources.Lookup(1497190195), StringResources.Lookup(1497173940), MessageBoxButtons.OK, MessageBoxIcon.Error);
            totalP1TextBox.Focus();
            return;
        }

        if (String.IsNullOrEmpty(totalP2TextBox.Text))
        {
            MessageBox.Show(this, StringResources.Lookup(1497190265), StringResources.Lookup(1497173940), MessageBoxButtons.OK, MessageBoxIcon.Error);
            totalP2TextBox.Focus();
            return;
        }

        try
        {
            ConvertHelper.ToDecimal(totalP2TextBox.Text);
        }
        catch (Exception)
        {
            MessageBox.Show(this, StringResources.Lookup(1497189918), StringResources.Lookup(1497173940), MessageBoxButtons.OK, MessageBoxIcon.Error);
            totalP2TextBox.Focus();
            return;
        }

        if (String.IsNullOrEmpty(totalP3TextBox.Text))
        {
            MessageBox.Show(this, StringResources.Lookup(1497189924), StringResources.Lookup(1497173940), MessageBoxButtons.OK, MessageBoxIcon.Error);
            totalP3TextBox.Focus();
            return;
        }

        try
        {
            ConvertHelper.ToDecimal(totalP3TextBox.Text);
        }
        catch (Exception)
        {
            MessageBox.Show(this, StringResources.Lookup(1497189881), StringResources.Lookup(1497173940), MessageBoxButtons.OK, MessageBoxIcon.Error);
            totalP3TextBox.Focus();
            return;
        }

        if (String.IsNullOrEmpty(totalP4TextBox.Text))
        {
            MessageBox.Show(this, StringResources.Lookup(1497189639), StringResources.Lookup(1497173940), MessageBoxButtons.OK, MessageBoxIcon.Error);
            totalP4TextBox.Focus();
            return;
        }

        try
        {
            ConvertHelper.ToDecimal(totalP4TextBox.Text);
        }
        catch (Exception)
        {
            MessageBox.Show(this, StringResources.Lookup(1497189540), StringResources.Lookup(1497173940), MessageBoxButtons.OK, MessageBoxIcon.Error);
            totalP4TextBox.Focus();
            return;
        }

        if (String.IsNullOrEmpty(totalP5TextBox.Text))
        {
            MessageBox.Show(this, StringResources.Lookup(1497189602), StringResources.Lookup(1497173940), MessageBoxButtons.OK, MessageBoxIcon.Error);
            totalP5TextBox.Focus();
            return;
        }

        try
        {
            ConvertHelper.ToDecimal(totalP5TextBox.Text);
        }
        catch (Exception)
        {
            MessageBox.Show(this, StringResources.Lookup(1497189255), StringResources.Lookup(1497173940), MessageBoxButtons.OK, MessageBoxIcon.Error);
            totalP5TextBox.Focus();
            return;
        }

        // The comment is also required, and this check is reached only after all five totals have
        // parsed.
        if (String.IsNullOrEmpty(commentTextBox.Text))
        {
            MessageBox.Show(this, StringResources.Lookup(1497189325), StringResources.Lookup(1497173940), MessageBoxButtons.OK, MessageBoxIcon.Error);
            commentTextBox.Focus();
            return;
        }

        // DialogResult is set to OK explicitly here because it was cleared at the start of the
        // handler.
        DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Only the five entry boxes are wired to this handler; any key other than Insert falls through
    /// without effect.
    /// </summary>
    private void TextBoxogn_KeyDown(object sender, KeyEventArgs e)
    {
        if(e.KeyData == Keys.Insert)
        {
            var textBox = sender as TextBox;
            TextBox Tryout = null;
            // If the sender is not a TextBox, or is not one of the five entry boxes, Tryout stays
            // null and nothing changes.
            if(textBox != null)
            {
                if(textBox == totalP1TextBox)
                {
                    Tryout = storedTotalP1TextBox;
                }
                else if(textBox == totalP2TextBox)
                {
                    Tryout = storedTotalP2TextBox;
                }
                else if(textBox == totalP3TextBox)
                {
                    Tryout = storedTotalP3TextBox;
                }
                else if(textBox == totalP4TextBox)
                {
                    Tryout = storedTotalP4TextBox;
                }
                else if(textBox == totalP5TextBox)
                {
                    Tryout = storedTotalP5TextBox;
                }
            }

            if(Tryout != null)
            {
                // If the conversion throws, for instance on a stored box the parameterless
                // constructor left unfilled, the exception is swallowed and the entry text stays
                // as it was.
                try
                {
                    var d = ConvertHelper.ToDecimal(Tryout.Text);
                    // Example: if the stored box holds a value that parses to 125.50, the entry
                    // becomes -125.50, formatted with the same lookup used for the stored boxes.
                    textBox.Text = ((-1) * d).ToString(StringResources.Lookup(1497186407));
                }
                catch(Exception)
                {
                }
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// All five entry boxes start with the same lookup text and share the Insert handler. Because
    /// cancelButton is the form's CancelButton, Escape closes the dialog with Cancel without
    /// running any validation.
    /// </summary>
    private void InitializeComponent()
    {
        this.buttonPanel = new System.Windows.Forms.Panel();
        this.cancelButton = new System.Windows.Forms.Button();
        this.okButton = new System.Windows.Forms.Button();
        this.commentLabel = new System.Windows.Forms.Label();
        this.enteredLabel = new System.Windows.Forms.Label();
        this.commentTextBox = new System.Windows.Forms.TextBox();
        this.totalP1TextBox = new System.Windows.Forms.TextBox();
        this.storedLabel = new System.Windows.Forms.Label();
        this.storedTotalP1TextBox = new System.Windows.Forms.TextBox();
        this.storedTotalP2TextBox = new System.Windows.Forms.TextBox();
        this.totalP2TextBox = new System.Windows.Forms.TextBox();
        this.storedTotalP3TextBox = new System.Windows.Forms.TextBox();
        this.totalP3TextBox = new System.Windows.Forms.TextBox();
        this.storedTotalP4TextBox = new System.Windows.Forms.TextBox();
        this.totalP4TextBox = new System.Windows.Forms.TextBox();
        this.storedTotalP5TextBox = new System.Windows.Forms.TextBox();
        this.totalP5TextBox = new System.Windows.Forms.TextBox();
        this.totalP1Label = new System.Windows.Forms.Label();
        this.totalP2Label = new System.Windows.Forms.Label();
        this.totalP3Label = new System.Windows.Forms.Label();
        this.totalP4Label = new System.Windows.Forms.Label();
        this.totalP5Label = new System.Windows.Forms.Label();
        this.buttonPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // buttonPanel
        // 
        this.buttonPanel.BackColor = System.Drawing.Color.WhiteSmoke;
        this.buttonPanel.Controls.Add(this.cancelButton);
        this.buttonPanel.Controls.Add(this.okButton);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 478);
        this.buttonPanel.Name = StringResources.Lookup(1497176497);
        this.buttonPanel.Size = new System.Drawing.Size(674, 43);
        this.buttonPanel.TabIndex = 19;
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(561, 3);
        this.cancelButton.Name = StringResources.Lookup(1497176492);
        this.cancelButton.Size = new System.Drawing.Size(110, 36);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = StringResources.Lookup(1497176540);
        this.cancelButton.UseVisualStyleBackColor = true;
        // 
        // okButton
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(445, 3);
        this.okButton.Name = StringResources.Lookup(1497176513);
        this.okButton.Size = new System.Drawing.Size(110, 36);
        this.okButton.TabIndex = 0;
        this.okButton.Text = StringResources.Lookup(1497187163);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // commentLabel
        // 
        this.commentLabel.AutoSize = true;
        this.commentLabel.Location = new System.Drawing.Point(12, 217);
        this.commentLabel.Name = StringResources.Lookup(1497186491);
        this.commentLabel.Size = new System.Drawing.Size(75, 13);
        this.commentLabel.TabIndex = 17;
        this.commentLabel.Text = StringResources.Lookup(1497186484);
        // 
        // enteredLabel
        // 
        this.enteredLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.enteredLabel.AutoSize = true;
        this.enteredLabel.Location = new System.Drawing.Point(442, 9);
        this.enteredLabel.Name = StringResources.Lookup(1497189141);
        this.enteredLabel.Size = new System.Drawing.Size(54, 13);
        this.enteredLabel.TabIndex = 1;
        this.enteredLabel.Text = StringResources.Lookup(1497189124);
        // 
        // commentTextBox
        // 
        this.commentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.commentTextBox.Location = new System.Drawing.Point(117, 214);
        this.commentTextBox.Multiline = true;
        this.commentTextBox.Name = StringResources.Lookup(1497186529);
        this.commentTextBox.Size = new System.Drawing.Size(554, 254);
        this.commentTextBox.TabIndex = 18;
        // 
        // totalP1TextBox
        // 
        this.totalP1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.totalP1TextBox.Font = new System.Drawing.Font(StringResources.Lookup(1497171027), 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.totalP1TextBox.Location = new System.Drawing.Point(445, 29);
        this.totalP1TextBox.Name = StringResources.Lookup(1497189153);
        this.totalP1TextBox.Size = new System.Drawing.Size(226, 31);
        this.totalP1TextBox.TabIndex = 4;
        this.totalP1TextBox.Text = StringResources.Lookup(1497179632);
        this.totalP1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.totalP1TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxogn_KeyDown);
        // 
        // storedLabel
        // 
        this.storedLabel.AutoSize = true;
        this.storedLabel.Location = new System.Drawing.Point(114, 9);
        this.storedLabel.Name = StringResources.Lookup(1497189200);
        this.storedLabel.Size = new System.Drawing.Size(94, 13);
        this.storedLabel.TabIndex = 0;
        this.storedLabel.Text = StringResources.Lookup(1497189185);
        // 
        // storedTotalP1TextBox
        // 
        this.storedTotalP1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.storedTotalP1TextBox.Font = new System.Drawing.Font(StringResources.Lookup(1497171027), 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.storedTotalP1TextBox.Location = new System.Drawing.Point(117, 29);
        this.storedTotalP1TextBox.Name = StringResources.Lookup(1497189225);
        this.storedTotalP1TextBox.ReadOnly = true;
        this.storedTotalP1TextBox.Size = new System.Drawing.Size(322, 31);
        this.storedTotalP1TextBox.TabIndex = 3;
        this.storedTotalP1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // storedTotalP2TextBox
        // 
        this.storedTotalP2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.storedTotalP2TextBox.Font = new System.Drawing.Font(StringResources.Lookup(1497171027), 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.storedTotalP2TextBox.Location = new System.Drawing.Point(117, 66);
        this.storedTotalP2TextBox.Name = StringResources.Lookup(1497189023);
        this.storedTotalP2TextBox.ReadOnly = true;
        this.storedTotalP2TextBox.Size = new System.Drawing.Size(322, 31);
        this.storedTotalP2TextBox.TabIndex = 6;
        this.storedTotalP2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // totalP2TextBox
        // 
        this.totalP2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.totalP2TextBox.Font = new System.Drawing.Font(StringResources.Lookup(1497171027), 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.totalP2TextBox.Location = new System.Drawing.Point(445, 66);
        this.totalP2TextBox.Name = StringResources.Lookup(1497189005);
        this.totalP2TextBox.Size = new System.Drawing.Size(226, 31);
        this.totalP2TextBox.TabIndex = 7;
        this.totalP2TextBox.Text = StringResources.Lookup(1497179632);
        this.totalP2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.totalP2TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxogn_KeyDown);
        // 
        // storedTotalP3TextBox
        // 
        this.storedTotalP3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.storedTotalP3TextBox.Font = new System.Drawing.Font(StringResources.Lookup(1497171027), 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.storedTotalP3TextBox.Location = new System.Drawing.Point(117, 103);
        this.storedTotalP3TextBox.Name = StringResources.Lookup(1497189052);
        this.storedTotalP3TextBox.ReadOnly = true;
        this.storedTotalP3TextBox.Size = new System.Drawing.Size(322, 31);
        this.storedTotalP3TextBox.TabIndex = 9;
        this.storedTotalP3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // totalP3TextBox
        // 
        this.totalP3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.totalP3TextBox.Font = new System.Drawing.Font(StringResources.Lookup(1497171027), 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.totalP3TextBox.Location = new System.Drawing.Point(445, 103);
        this.totalP3TextBox.Name = StringResources.Lookup(1497189026);
        this.totalP3TextBox.Size = new System.Drawing.Size(226, 31);
        this.totalP3TextBox.TabIndex = 10;
        this.totalP3TextBox.Text = StringResources.Lookup(1497179632);
        this.totalP3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.totalP3TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxogn_KeyDown);
        // 
        // storedTotalP4TextBox
        // 
        this.storedTotalP4TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.storedTotalP4TextBox.Font = new System.Drawing.Font(StringResources.Lookup(1497171027), 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.storedTotalP4TextBox.Location = new System.Drawing.Point(117, 140);
        this.storedTotalP4TextBox.Name = StringResources.Lookup(1497189073);
        this.storedTotalP4TextBox.ReadOnly = true;
        this.storedTotalP4TextBox.Size = new System.Drawing.Size(322, 31);
        this.storedTotalP4TextBox.TabIndex = 12;
        this.storedTotalP4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // totalP4TextBox
        // 
        this.totalP4TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.totalP4TextBox.Font = new System.Drawing.Font(StringResources.Lookup(1497171027), 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.totalP4TextBox.Location = new System.Drawing.Point(445, 140);
        this.totalP4TextBox.Name = StringResources.Lookup(1497189063);
        this.totalP4TextBox.Size = new System.Drawing.Size(226, 31);
        this.totalP4TextBox.TabIndex = 13;
        this.totalP4TextBox.Text = StringResources.Lookup(1497179632);
        this.totalP4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.totalP4TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxogn_KeyDown);
        // 
        // storedTotalP5TextBox
        // 
        this.storedTotalP5TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.storedTotalP5TextBox.Font = new System.Drawing.Font(StringResources.Lookup(1497171027), 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.storedTotalP5TextBox.Location = new System.Drawing.Point(117, 177);
        this.storedTotalP5TextBox.Name = StringResources.Lookup(1497189110);
        this.storedTotalP5TextBox.ReadOnly = true;
        this.storedTotalP5TextBox.Size = new System.Drawing.Size(322, 31);
        this.storedTotalP5TextBox.TabIndex = 15;
        this.storedTotalP5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // totalP5TextBox
        // 
        this.totalP5TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.totalP5TextBox.Font = new System.Drawing.Font(StringResources.Lookup(1497171027), 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.totalP5TextBox.Location = new System.Drawing.Point(445, 177);
        this.totalP5TextBox.Name = StringResources.Lookup(1497189092);
        this.totalP5TextBox.Size = new System.Drawing.Size(226, 31);
        this.totalP5TextBox.TabIndex = 16;
        this.totalP5TextBox.Text = StringResources.Lookup(1497179632);
        this.totalP5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.totalP5TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxogn_KeyDown);
        // 
        // totalP1Label
        // 
        this.totalP1Label.Location = new System.Drawing.Point(12, 41);
        this.totalP1Label.Name = StringResources.Lookup(1497188875);
        this.totalP1Label.Size = new System.Drawing.Size(99, 13);
        this.totalP1Label.TabIndex = 2;
        this.totalP1Label.Text = StringResources.Lookup(1497188921);
        // 
        // totalP2Label
        // 
        this.totalP2Label.Location = new System.Drawing.Point(12, 78);
        this.totalP2Label.Name = StringResources.Lookup(1497188911);
        this.totalP2Label.Size = new System.Drawing.Size(99, 13);
        this.totalP2Label.TabIndex = 5;
        this.totalP2Label.Text = StringResources.Lookup(1497188957);
        // 
        // totalP3Label
        // 
        this.totalP3Label.Location = new System.Drawing.Point(12, 115);
        this.totalP3Label.Name = StringResources.Lookup(1497188931);
        this.totalP3Label.Size = new System.Drawing.Size(99, 13);
        this.totalP3Label.TabIndex = 8;
        this.totalP3Label.Text = StringResources.Lookup(1497188977);
        // 
        // totalP4Label
        // 
        this.totalP4Label.Location = new System.Drawing.Point(12, 152);
        this.totalP4Label.Name = StringResources.Lookup(1497188967);
        this.totalP4Label.Size = new System.Drawing.Size(99, 13);
        this.totalP4Label.TabIndex = 11;
        this.totalP4Label.Text = StringResources.Lookup(1497188757);
        // 
        // totalP5Label
        // 
        this.totalP5Label.Location = new System.Drawing.Point(12, 189);
        this.totalP5Label.Name = StringResources.Lookup(1497188795);
        this.totalP5Label.Size = new System.Drawing.Size(99, 13);
        this.totalP5Label.TabIndex = 14;
        this.totalP5Label.Text = StringResources.Lookup(1497188777);
        // 
        // TotalsDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(674, 521);
        this.Controls.Add(this.totalP5Label);
        this.Controls.Add(this.totalP4Label);
        this.Controls.Add(this.totalP3Label);
        this.Controls.Add(this.totalP2Label);
        this.Controls.Add(this.totalP1Label);
        this.Controls.Add(this.storedTotalP5TextBox);
        this.Controls.Add(this.totalP5TextBox);
        this.Controls.Add(this.storedTotalP4TextBox);
        this.Controls.Add(this.totalP4TextBox);
        this.Controls.Add(this.storedTotalP3TextBox);
        this.Controls.Add(this.totalP3TextBox);
        this.Controls.Add(this.storedTotalP2TextBox);
        this.Controls.Add(this.totalP2TextBox);
        this.Controls.Add(this.storedLabel);
        this.Controls.Add(this.storedTotalP1TextBox);
        this.Controls.Add(this.commentLabel);
        this.Controls.Add(this.enteredLabel);
        this.Controls.Add(this.commentTextBox);
        this.Controls.Add(this.totalP1TextBox);
        this.Controls.Add(this.buttonPanel);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.Lookup(1497188831);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringResources.Lookup(1497188800);
        this.buttonPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
