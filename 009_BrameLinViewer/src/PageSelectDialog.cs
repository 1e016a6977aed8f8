/*
 * Modal dialog that lets the user choose which part of the data to show. Radio buttons pick a
 * mode, and three of the modes enable a matching text box: one for a position, one for a count
 * with a month/year period, and one for free text. The caller passes the total object count and
 * the current position, shows the dialog, and after an OK result reads the choice through
 * GetPageRange, GetPageIndex, GetDateSpec and GetCustomText. OK_Button_Click keeps the dialog open
 * by resetting DialogResult when the enabled field fails its check, so the getters that parse text
 * depend on that check having passed. The period box shows a gray placeholder that the Enter and
 * Leave handlers remove and restore.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Dialog zur Auswahl der anzuzeigenden Position bzw. des Bereichs.
/// </summary>
public sealed partial class PageSelectDialog : System.Windows.Forms.Form
{
    #region Internal properties

    //---------------------------------------------------------------------
    /// <summary>
    /// Gesamtzahl der Objekte.
    /// </summary>
    private readonly long Reflex1;
    //---------------------------------------------------------------------
    /// <summary>
    /// Aktuelle Position.
    /// </summary>
    private readonly long Zifbis;
    //---------------------------------------------------------------------
    /// <summary>
    /// Komponenten-Container.
    /// </summary>
    IContainer components = null;

    #endregion
    #region Controls Properties

    //---------------------------------------------------------------------
    /// <summary>
    /// Freier Text.
    /// </summary>
    private System.Windows.Forms.TextBox TextBoxTXT;

    /// <summary>
    /// Pairs with TextBoxTXT: Option_CheckedChanged enables the text box only while this button is
    /// checked, and OK refuses empty or blank text in that mode.
    /// </summary>
    private System.Windows.Forms.RadioButton RadioButtonRT;

    /// <summary>
    /// Position typed by the user. OK requires it to parse as a long between 0 and the total count
    /// minus one, and GetPageIndex then parses it again.
    /// </summary>
    private System.Windows.Forms.TextBox TextBoxGEO;

    private System.Windows.Forms.RadioButton RadioButtonGEO;

    /// <summary>
    /// Month/year period text. It holds the gray placeholder string whenever it is empty and
    /// unfocused, so code that compares it to that string treats the placeholder as no input.
    /// </summary>
    private System.Windows.Forms.TextBox TextBoxJLS;

    private System.Windows.Forms.RadioButton RadioButtonJLS;

    /// <summary>
    /// Count that belongs to the period. It is enabled together with TextBoxJLS and parsed as int
    /// both by OK and by GetDateSpec.
    /// </summary>
    private System.Windows.Forms.TextBox TextBoxMIN;

    private System.Windows.Forms.RadioButton RadioButtonWHL;

    private System.Windows.Forms.RadioButton RadioButtonMAN;

    /// <summary>
    /// Checked at start-up, so an untouched dialog yields index 0 from GetPageIndex and the enum's
    /// default value from GetPageRange.
    /// </summary>
    private System.Windows.Forms.RadioButton RadioButtonCAF;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

    /// <summary>
    /// Its DialogResult is OK, so a click closes the dialog unless OK_Button_Click sets
    /// DialogResult back to None.
    /// </summary>
    private System.Windows.Forms.Button button_ok;

    private System.Windows.Forms.RadioButton RadioButtonXML;

    /// <summary>
    /// RadioButtonXML and RadioButtonAD3 have no CheckedChanged handler of their own. Checking
    /// either one unchecks the previous button, whose handler then finds GEO, JLS and RT unchecked
    /// and disables every text box.
    /// </summary>
    private System.Windows.Forms.RadioButton RadioButtonAD3;

    private System.Windows.Forms.Button button_cancel;

    #endregion
    #region Constructor

    /// <summary>
    /// Konstruktur, erstellt den Dialog.
    /// </summary>
    /// <param name="azi">Gesamtzahl der Objekte.</param>
    /// <param name="Zifcoun">Aktuelle Position.</param>
    public PageSelectDialog(long azi, long Zifcoun)
    {
        //
        // Für die Unterstützung des Windows Form-Designers ist dieser Aufruf notwendig.
        //
        InitializeComponent();
        // Sets the window icon from a resource. The three string table entries and the
        // stream-to-icon converter are passed through to ResourceLoader.cat.
        Icon = ResourceLoader.cat<System.Drawing.Icon>(
            StringTable.eba(-1236747756),
            StringTable.eba(-1236747774),
            StringTable.eba(-1236747726),
            new Func<System.IO.Stream, System.Drawing.Icon>(Converter.abu));
        // Both values are only stored. The current position is returned for RadioButtonMAN, and
        // the total count feeds the WHL and XML cases and OK's range check.
        Zifbis = Zifcoun;
        Reflex1 = azi;
    }
    #endregion
    #region Private properties

    //---------------------------------------------------------------------
    /// <summary>
    /// Übergibt den gewählten Bereich.
    /// </summary>
    /// <returns>(PageRange)Wert.</returns>
    public PageRange GetPageRange()
	{
        // The first checked button decides the result. AD3 and XML share one value, and MAN and
        // GEO each map to the value returned in their branch.
        if (RadioButtonRT.Checked)
        {
            return PageRange.ecm_DISPLAY_mode_data_from_RT;
        }
		else if (RadioButtonJLS.Checked)
		{
			return PageRange.ecm_DISPLAY_mode_data_from_XML;
		}
		else if (RadioButtonAD3.Checked || RadioButtonXML.Checked)
		{
			return PageRange.ecm_DISPLAY_mode_data_from_DOC;
		}
        else if (RadioButtonMAN.Checked)
        {
            return PageRange.ecm_DISPLAY_mode_data_from_GEO;
        }
        else if (RadioButtonGEO.Checked)
		{
            return PageRange.ecm_DISPLAY_mode_data_from_MinMax;
		}
		// CAF and WHL match no branch and end here with the enum's default value.
		return default(PageRange);
	}
    //---------------------------------------------------------------------
    /// <summary>
    /// Übergibt die gewählte Position.
    /// </summary>
    /// <returns>(long)Wert.</returns>
    public long GetPageIndex()
	{
		// Each mode maps to a start index built from the constructor values. With a total of 10
		// and a current position of 4, CAF gives 0, WHL gives 9 and MAN gives 4.
		if (RadioButtonCAF.Checked)
		{
			return 0L;
		}
		else if (RadioButtonWHL.Checked)
		{
			return this.Reflex() - 1L;
		}
		else if (RadioButtonMAN.Checked)
		{
			return this.Zifbis;
		}
		else if (RadioButtonGEO.Checked)
		{
			// Can throw on bad text. With GEO checked, OK_Button_Click lets the dialog close only
			// once this text parses and lies in range.
			return long.Parse(TextBoxGEO.Text);
		}
		else if (RadioButtonAD3.Checked)
		{
			return 0L;
		}
		else if (RadioButtonXML.Checked)
		{
			// The last index negated, so XML differs from WHL only in sign: a total of 10 gives
			// -9.
			return -1L * (this.Reflex() - 1L);
		}

		// RT and JLS reach this line and return -1.
		return -1L;
	}

	/// <summary>
	/// Übergibt den eingegebenen Zeitraum.
	/// </summary>
	/// <returns>(DateSpec)Wert.</returns>
	public DateSpec GetDateSpec()
	{
		// Throws if the count field is empty, non-numeric or outside int range; OK checks it
		// parses as int before the dialog closes.
		return new DateSpec(int.Parse(TextBoxMIN.Text), TextBoxJLS.Text);
	}

	/// <summary>
	/// Übergibt den eingegebenen Text.
	/// </summary>
	/// <returns>(string)Wert.</returns>
	public string GetCustomText()
	{
		// Returned as typed; OK guarantees it is non-blank only when RT is checked.
		return TextBoxTXT.Text;
	}

	/// <summary>
	/// Übergibt die Gesamtzahl der Objekte.
	/// </summary>
	/// <returns>(long)Wert.</returns>
	private long Reflex()
	{
		return Reflex1;
	}

	/// <summary>
	/// Übergibt die aktuelle Position.
	/// </summary>
	/// <returns>(long)Wert.</returns>
	public long GetCurrentIndex()
	{
		return Zifbis;
	}
    //---------------------------------------------------------------------
    /// <summary>
    /// Dialogfenster werden das Ereignis Load, wenn es das 
    /// auslöst, das erste Mal angezeigt wird. 
    /// </summary>
    /// <param name="dtn">Da dieses Ereignis keine besonderen Daten 
    /// übergibt, enthält dieser Parameter immer 
    /// EventArgs.Empty.</param>
    protected override void OnLoad(System.EventArgs dtn)
    {
        base.OnLoad(dtn);
        // Seeds the period box with the gray placeholder. The Enter handler, the Leave handler and
        // OK recognise it by comparing against the same string table entry.
        TextBoxJLS.Text = StringTable.eba(-1236739776);
        TextBoxJLS.ForeColor = System.Drawing.Color.Gray;
    }
    #endregion
    #region Private methods

    //---------------------------------------------------------------------
    /// <summary>
    /// Eingabe beginnt, entfernt den Platzhaltertext.
    /// </summary>
    /// <param name="sdr">Auslöser.</param>
    /// <param name="e">Ereignis.</param>
    private void TextBoxJLS_Enter(object sdr, EventArgs e)
	{
        // Clears only the exact placeholder, so text the user typed earlier is kept when the box
        // is entered again.
        if (TextBoxJLS.Text == StringTable.eba(-1236739776))
        {
            TextBoxJLS.Text = string.Empty;
            TextBoxJLS.ForeColor = System.Drawing.Color.Black;
        }
	}
    //---------------------------------------------------------------------
    /// <summary>
    /// Verlassen des Textbox, prüft den Zeitraum (MM/JJJJ).
    /// </summary>
    /// <param name="sndr">Auslöser.</param>
    /// <param name="e">Ereignis.</param>
    private void TextBoxJLS_Leave(object sndr, EventArgs e)
	{
        // A blank box gets the placeholder back instead of an error. OK later reports that case as
        // no period entered.
        if (string.IsNullOrWhiteSpace(TextBoxJLS.Text))
        {
            TextBoxJLS.Text = StringTable.eba(-1236739776);
            TextBoxJLS.ForeColor = System.Drawing.Color.Gray;
            return;
        }
        bool boolean = false;
        // Accepts exactly two parts around one slash. The month must have two characters and lie
        // from 1 to 12, and the year must have four characters and only has to parse as int. A
        // one-digit month or a second slash fails the length checks.
        string[] array = TextBoxJLS.Text.Split(new char[] { '/' });
        if (array.Length == 2 && array[0].Length == 2 && array[1].Length == 4)
        {
            int year = 0;
            int month = 0;
            if (int.TryParse(array[0], out month) && int.TryParse(array[1], out year) && month >= 1 && month <= 12)
            {
                boolean = true;
            }
        }
        if (!boolean)
        {
            // On failure the message is shown, focus returns to the box, and its whole text is
            // selected so the next keystroke replaces it.
            System.Windows.Forms.MessageBox.Show(this, StringTable.eba(-1236739734), StringTable.eba(-1236759040), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            TextBoxJLS.Focus();
            TextBoxJLS.SelectionStart = 0;
            TextBoxJLS.SelectionLength = TextBoxJLS.Text.Length;
        }
	}
    //---------------------------------------------------------------------
    /// <summary>
    /// Aktiviert die zur Auswahl gehörenden Textfelder.
    /// </summary>
    /// <param name="sndr">Auslöser.</param>
    /// <param name="e">Ereignis.</param>
    private void Option_CheckedChanged(object sndr, EventArgs e)
	{
        // Reads the state of the buttons rather than the sender, because the handler also runs for
        // the button being unchecked. One text box ends up enabled, two for JLS, or none.
        if (RadioButtonGEO.Checked)
        {
            TextBoxGEO.Enabled = true;
            TextBoxMIN.Enabled = false;
            TextBoxJLS.Enabled = false;
            TextBoxTXT.Enabled = false;
            return;
        }
        if (RadioButtonJLS.Checked)
        {
            TextBoxGEO.Enabled = false;
            TextBoxMIN.Enabled = true;
            TextBoxJLS.Enabled = true;
            TextBoxTXT.Enabled = false;
            return;
        }
        if (RadioButtonRT.Checked)
        {
            TextBoxGEO.Enabled = false;
            TextBoxMIN.Enabled = false;
            TextBoxJLS.Enabled = false;
            TextBoxTXT.Enabled = true;
            return;
        }
        // CAF, WHL and MAN reach this point, and all fields are disabled.
        TextBoxGEO.Enabled = false;
        TextBoxMIN.Enabled = false;
        TextBoxJLS.Enabled = false;
        TextBoxTXT.Enabled = false;
	}
    //---------------------------------------------------------------------
    /// <summary>
    /// Setzt den Fokus auf das zur Auswahl gehörende Textfeld.
    /// </summary>
    /// <param name="sexp">Auslöser.</param>
    /// <param name="e">Ereignis.</param>
    private void RadioButton_Click(object sexp, MouseEventArgs e)
	{
		// Wired to MouseClick of JLS, RT and GEO only. It moves focus to the box that the click
		// has enabled; for JLS that is the count box first.
		object obj = sexp;
		if (ReferenceEquals(obj, RadioButtonJLS))
        {
			TextBoxMIN.Focus();
            return;
		}
        if (ReferenceEquals(obj, RadioButtonRT))
        {
            TextBoxTXT.Focus();
            return;
        }
        if (ReferenceEquals(obj, RadioButtonGEO))
        {
			TextBoxGEO.Focus();
		}
	}
    //---------------------------------------------------------------------
    /// <summary>
    /// Schließt den Dialog je nach Status erfolgreich bzw. erfolglos.
    /// </summary>
    /// <param name="sebd">Auslöser.</param>
    /// <param name="e">Ereignis.</param>
    private void OK_Button_Click(object sebd, EventArgs e)
	{
		// Checks only the field of the checked mode. Each failure sets DialogResult to None so the
		// OK button does not close the form, then focuses the field and shows the problem.
		if (RadioButtonGEO.Checked)
		{
			long number;
            if (!long.TryParse(TextBoxGEO.Text, out number))
			{
				DialogResult = DialogResult.None;
                TextBoxGEO.Focus();
                System.Windows.Forms.MessageBox.Show(this, StringTable.eba(-1236764913), StringTable.eba(-1236759040), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			// The valid range is 0 up to the total minus one: with a total of 100, 99 passes and
			// 100 is refused.
			if (number < 0L || number >= this.Reflex1)
			{
				DialogResult = DialogResult.None;
                TextBoxGEO.Focus();
                System.Windows.Forms.MessageBox.Show(this, StringTable.eba(-1236764432), StringTable.eba(-1236759040), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
		}
		else if (RadioButtonJLS.Checked)
		{
			int num2;
            // Checks that the count parses as int and that a period was entered; the period text
            // itself is checked when the field is left.
            if (!int.TryParse(TextBoxMIN.Text, out num2))
			{
				DialogResult = DialogResult.None;
                TextBoxMIN.Focus();
                System.Windows.Forms.MessageBox.Show(this, StringTable.eba(-1236764505), StringTable.eba(-1236759040), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			// The placeholder counts as empty here because Leave puts it back into a blank box.
			if (TextBoxJLS.Text == StringTable.eba(-1236739776) || String.IsNullOrWhiteSpace(TextBoxJLS.Text))
			{
				DialogResult = DialogResult.None;
                TextBoxJLS.Focus();
                System.Windows.Forms.MessageBox.Show(this, StringTable.eba(-1236739734), StringTable.eba(-1236759040), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
		}
		else if (RadioButtonRT.Checked && String.IsNullOrWhiteSpace(TextBoxTXT.Text))
		{
			// RT with blank text keeps the dialog open the same way, with its own caption entry.
			DialogResult = DialogResult.None;
            TextBoxTXT.Focus();
            System.Windows.Forms.MessageBox.Show(this, StringTable.eba(-1236764576), StringTable.eba(-1236759076), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
	}

	#endregion
	#region Destructor

	//---------------------------------------------------------------------
	/// <summary>
	/// Gibt die verwendeten Ressourcen frei.
	/// </summary>
	/// <param name="mk_bool">
	/// true, um die verwalteten und nicht verwalteten Ressourcen zu 
	/// bereinigen. false, um ausschließlich nicht verwaltete Ressourcen 
	/// zu bereinigen.
	/// </param>
	protected override void Dispose(bool mk_bool)
	{
		// Disposes the designer container only on an explicit dispose, then lets the base form
		// release its own controls.
		if (mk_bool && components != null)
		{
			components.Dispose();
		}
		base.Dispose(mk_bool);
	}
    #endregion
    #region VisualStudio - do not modified

    /// <summary>
    /// Erstellt und gestaltet die Steuerelemente.
    /// </summary>
    private void InitializeComponent()
	{
		TextBoxTXT = new System.Windows.Forms.TextBox();
		RadioButtonRT = new System.Windows.Forms.RadioButton();
		TextBoxGEO = new System.Windows.Forms.TextBox();
        RadioButtonGEO = new System.Windows.Forms.RadioButton();
        TextBoxJLS = new System.Windows.Forms.TextBox();
		RadioButtonJLS = new System.Windows.Forms.RadioButton();
		TextBoxMIN = new System.Windows.Forms.TextBox();
		RadioButtonWHL = new System.Windows.Forms.RadioButton();
        RadioButtonMAN = new System.Windows.Forms.RadioButton();
        RadioButtonCAF = new System.Windows.Forms.RadioButton();
		flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
		button_cancel = new System.Windows.Forms.Button();
		button_ok = new System.Windows.Forms.Button();
		RadioButtonXML = new System.Windows.Forms.RadioButton();
		RadioButtonAD3 = new System.Windows.Forms.RadioButton();
		flowLayoutPanel1.SuspendLayout();
		this.SuspendLayout();
		//
		// TextBoxTXT
		//
		TextBoxTXT.Enabled = false;
		TextBoxTXT.Location = new System.Drawing.Point(141, 153);
		TextBoxTXT.Name = StringTable.eba(-1236764219);
		TextBoxTXT.Size = new System.Drawing.Size(164, 20);
		TextBoxTXT.TabIndex = 9;
		//
		// RadioButtonRT
		//
        RadioButtonRT.AutoSize = true;
		RadioButtonRT.Location = new System.Drawing.Point(12, 156);
		RadioButtonRT.Name = StringTable.eba(-1236764175);
        RadioButtonRT.Size = new System.Drawing.Size(131, 17);
        RadioButtonRT.TabIndex = 8;
        RadioButtonRT.Text = StringTable.eba(-1236764260);
        RadioButtonRT.UseVisualStyleBackColor = true;
        RadioButtonRT.CheckedChanged += new System.EventHandler(Option_CheckedChanged);
		RadioButtonRT.MouseClick += new System.Windows.Forms.MouseEventHandler(RadioButton_Click);
        //
        // TextBoxGEO
        //
        TextBoxGEO.Enabled = false;
        TextBoxGEO.Location = new System.Drawing.Point(141, 179);
        TextBoxGEO.Name = StringTable.eba(-1236764247);
        TextBoxGEO.Size = new System.Drawing.Size(164, 20);
        TextBoxGEO.TabIndex = 11;
        //
        // RadioButtonGEO
        //
        RadioButtonGEO.AutoSize = true;
        RadioButtonGEO.Location = new System.Drawing.Point(12, 180);
        RadioButtonGEO.Name = StringTable.eba(-1236764330);
        RadioButtonGEO.Size = new System.Drawing.Size(115, 17);
        RadioButtonGEO.TabIndex = 10;
        RadioButtonGEO.Text = StringTable.eba(-1236764346);
        RadioButtonGEO.UseVisualStyleBackColor = true;
        RadioButtonGEO.CheckedChanged += new System.EventHandler(Option_CheckedChanged);
        RadioButtonGEO.MouseClick += new System.Windows.Forms.MouseEventHandler(RadioButton_Click);
        //
        //TextBoxJLS
        //
        TextBoxJLS.Enabled = false;
		TextBoxJLS.Location = new System.Drawing.Point(199, 127);
		TextBoxJLS.Name = StringTable.eba(-1236764387);
		TextBoxJLS.Size = new System.Drawing.Size(106, 20);
		TextBoxJLS.TabIndex = 7;
		TextBoxJLS.Enter += new System.EventHandler(TextBoxJLS_Enter);
		TextBoxJLS.Leave += new System.EventHandler(TextBoxJLS_Leave);
		//
		// RadioButtonJLS
		//
		RadioButtonJLS.AutoSize = true;
		RadioButtonJLS.Location = new System.Drawing.Point(12, 132);
		RadioButtonJLS.Name = StringTable.eba(-1236764403);
		RadioButtonJLS.Size = new System.Drawing.Size(93, 17);
		RadioButtonJLS.TabIndex = 5;
		RadioButtonJLS.Text = StringTable.eba(-1236764357);
		RadioButtonJLS.UseVisualStyleBackColor = true;
		RadioButtonJLS.CheckedChanged += new System.EventHandler(Option_CheckedChanged);
		RadioButtonJLS.MouseClick += new System.Windows.Forms.MouseEventHandler(RadioButton_Click);
		//
		// TextBoxMIN
		//
		TextBoxMIN.Enabled = false;
		TextBoxMIN.Location = new System.Drawing.Point(141, 127);
		TextBoxMIN.Name = StringTable.eba(-1236738134);
		TextBoxMIN.Size = new System.Drawing.Size(56, 20);
		TextBoxMIN.TabIndex = 6;
		// 
		// RadioButtonWHL
		// 
		RadioButtonWHL.AutoSize = true;
		RadioButtonWHL.Location = new System.Drawing.Point(12, 36);
		RadioButtonWHL.Name = StringTable.eba(-1236763948);
		RadioButtonWHL.Size = new System.Drawing.Size(104, 17);
		RadioButtonWHL.TabIndex = 1;
		RadioButtonWHL.Text = StringTable.eba(-1236763966);
		RadioButtonWHL.UseVisualStyleBackColor = true;
		RadioButtonWHL.CheckedChanged += new System.EventHandler(Option_CheckedChanged);
		// 
		// RadioButtonMAN
		// 
		RadioButtonMAN.AutoSize = true;
		RadioButtonMAN.Location = new System.Drawing.Point(12, 108);
		RadioButtonMAN.Name = StringTable.eba(-1236763923);
		RadioButtonMAN.Size = new System.Drawing.Size(81, 17);
		RadioButtonMAN.TabIndex = 4;
		RadioButtonMAN.Text = StringTable.eba(-1236764012);
		RadioButtonMAN.UseVisualStyleBackColor = true;
		RadioButtonMAN.CheckedChanged += new System.EventHandler(Option_CheckedChanged);
		// 
		// RadioButtonCAF
		// 
		RadioButtonCAF.AutoSize = true;
		RadioButtonCAF.Checked = true;
		RadioButtonCAF.Location = new System.Drawing.Point(12, 12);
		RadioButtonCAF.Name = StringTable.eba(-1236763975);
		RadioButtonCAF.Size = new System.Drawing.Size(82, 17);
		RadioButtonCAF.TabIndex = 0;
		RadioButtonCAF.TabStop = true;
		RadioButtonCAF.Text = StringTable.eba(-1236763996);
		RadioButtonCAF.UseVisualStyleBackColor = true;
		RadioButtonCAF.CheckedChanged += new System.EventHandler(Option_CheckedChanged);
		//
		// flowLayoutPanel1
		// 
		flowLayoutPanel1.BackColor = System.Drawing.SystemColors.ControlLight;
		flowLayoutPanel1.Controls.Add(button_cancel);
		flowLayoutPanel1.Controls.Add(button_ok);
		flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
		flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
		flowLayoutPanel1.Location = new System.Drawing.Point(0, 209);
		flowLayoutPanel1.Name = StringTable.eba(-1236731273);
		flowLayoutPanel1.Size = new System.Drawing.Size(317, 35);
		flowLayoutPanel1.TabIndex = 10;
		//
		// button_cancel
		//
		button_cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		button_cancel.Cursor = System.Windows.Forms.Cursors.Default;
		button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		button_cancel.Location = new System.Drawing.Point(227, 5);
		button_cancel.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
		button_cancel.Name = StringTable.eba(-1236747346);
		button_cancel.Size = new System.Drawing.Size(85, 25);
		button_cancel.TabIndex = 13;
		button_cancel.Text = StringTable.eba(-1236733552);
		button_cancel.UseVisualStyleBackColor = true;
		//
		// button_ok
		//
		button_ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		button_ok.Cursor = System.Windows.Forms.Cursors.Default;
		button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
		button_ok.Location = new System.Drawing.Point(137, 5);
		button_ok.Margin = new System.Windows.Forms.Padding(3, 5, 5, 5);
		button_ok.Name = StringTable.eba(-1236747387);
		button_ok.Size = new System.Drawing.Size(85, 25);
		button_ok.TabIndex = 12;
		button_ok.Text = StringTable.eba(-1236733505);
		button_ok.UseVisualStyleBackColor = true;
		button_ok.Click += new System.EventHandler(OK_Button_Click);
		// 
		// RadioButtonXML
		// 
		RadioButtonXML.AutoSize = true;
		RadioButtonXML.Location = new System.Drawing.Point(12, 84);
		RadioButtonXML.Name = StringTable.eba(-1236764077);
		RadioButtonXML.Size = new System.Drawing.Size(184, 17);
		RadioButtonXML.TabIndex = 3;
		RadioButtonXML.Text = StringTable.eba(-1236764037);
		RadioButtonXML.UseVisualStyleBackColor = true;
        //
        // RadioButtonAD3
        //
        RadioButtonAD3.AutoSize = true;
        RadioButtonAD3.Location = new System.Drawing.Point(12, 60);
        RadioButtonAD3.Name = StringTable.eba(-1236764144);
        RadioButtonAD3.Size = new System.Drawing.Size(162, 17);
        RadioButtonAD3.TabIndex = 2;
        RadioButtonAD3.Text = StringTable.eba(-1236764103);
        RadioButtonAD3.UseVisualStyleBackColor = true;
		// 
		// PageSelectDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = button_cancel;
		this.ClientSize = new System.Drawing.Size(317, 244);
		this.Controls.Add(RadioButtonXML);
		this.Controls.Add(RadioButtonAD3);
		this.Controls.Add(flowLayoutPanel1);
		this.Controls.Add(RadioButtonWHL);
		this.Controls.Add(RadioButtonMAN);
		this.Controls.Add(RadioButtonCAF);
		this.Controls.Add(TextBoxTXT);
		this.Controls.Add(RadioButtonRT);
		this.Controls.Add(TextBoxGEO);
		this.Controls.Add(RadioButtonGEO);
		this.Controls.Add(TextBoxJLS);
		this.Controls.Add(RadioButtonJLS);
		this.Controls.Add(TextBoxMIN);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.eba(-1236763694);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringTable.eba(-1236763652);
		flowLayoutPanel1.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion


	/// <summary>
	/// Eingegebener Zeitraum.
	/// </summary>
	public sealed class DateSpec
	{
		private readonly int Chon;
		private readonly string Chon1;

		/// <summary>
		/// Stores the parsed count and the period text exactly as GetDateSpec hands them over.
		/// </summary>
		public DateSpec(int @as, string by)
		{
			Chon = @as;
			Chon1 = by;
		}
	}
}
