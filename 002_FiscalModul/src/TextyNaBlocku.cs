/*
 * A dialog that loads a text file into a multiline editor and writes the edited text back on save.
 * The two-argument constructor fixes the file and the caption. The Load handler fills the box only
 * if the file already exists; otherwise editing starts from empty text. Save hands the text to
 * Ostatne.StrToFile and closes only when that call reports success. Cancel, or Escape, closes
 * without writing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;

[DesignerGenerated()]
public class TextyNaBlocku : System.Windows.Forms.Form
{

  private System.ComponentModel.IContainer components;

  private System.Windows.Forms.Button _cmdZrusit;
  internal virtual System.Windows.Forms.Button cmdZrusit
  {
    get
    {
      return _cmdZrusit;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    set
    {
      // Assigning a new button moves the Click handler from the old instance to the new one. This
      // keeps the handler attached exactly once to whichever button is current.
      EventHandler cmdZrusit_Click_EventHandler = new EventHandler(cmdZrusit_Click);
      Button tempCmdZrusit = _cmdZrusit;
      if (tempCmdZrusit != null)
      {
        tempCmdZrusit.Click -= cmdZrusit_Click_EventHandler;
      }
      _cmdZrusit = value;
      tempCmdZrusit = _cmdZrusit;
      if (tempCmdZrusit != null)
      {
        tempCmdZrusit.Click += cmdZrusit_Click_EventHandler;
      }
    }
  }

  private System.Windows.Forms.Button _cmdUlozit;
  internal virtual System.Windows.Forms.Button cmdUlozit
  {
    get
    {
      return _cmdUlozit;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    set
    {
      EventHandler cmdUlozit_Click_EventHandler = new EventHandler(cmdUlozit_Click);
      Button tempCmdUlozit = _cmdUlozit;
      if (tempCmdUlozit != null)
      {
        tempCmdUlozit.Click -= cmdUlozit_Click_EventHandler;
      }
      _cmdUlozit = value;
      tempCmdUlozit = _cmdUlozit;
      if (tempCmdUlozit != null)
      {
        tempCmdUlozit.Click += cmdUlozit_Click_EventHandler;
      }
    }
  }

  private System.Windows.Forms.TextBox _txtText;
  internal virtual System.Windows.Forms.TextBox txtText
  {
    get
    {
      return _txtText;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    set
    {
      _txtText = value;
    }
  }
  /// <summary>
  /// The file being edited. It is set once in the constructor and read by both the Load handler and
  /// Ulozit.
  /// </summary>
  private readonly FileInfo Subor;

  [DebuggerNonUserCode()]
  protected override void Dispose(bool disposing)
  {
    try
    {
      // Child components are released only on an explicit dispose. The finally block still
      // disposes the base form if that step throws.
      if (disposing && components != null)
      {
        components.Dispose();
      }
    }
    finally
    {
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The text box is anchored to all four edges and the buttons to the bottom-right, so resizing
  /// grows only the editor. Word wrap is off, so long lines stay unbroken.
  /// </summary>
  [DebuggerStepThrough()]
  private void InitializeComponent()
  {
    this.cmdZrusit = new System.Windows.Forms.Button();
    this.cmdUlozit = new System.Windows.Forms.Button();
    this.txtText = new System.Windows.Forms.TextBox();
    this.SuspendLayout();
    this.cmdZrusit.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
    this.cmdZrusit.DialogResult = DialogResult.Cancel;
    this.cmdZrusit.Location = new System.Drawing.Point(377, 246);
    this.cmdZrusit.Name = "cmdZrusit";
    this.cmdZrusit.Size = new System.Drawing.Size(75, 23);
    this.cmdZrusit.TabIndex = 2;
    this.cmdZrusit.Text = "Zrušiť";
    this.cmdZrusit.UseVisualStyleBackColor = true;
    this.cmdUlozit.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
    this.cmdUlozit.Location = new System.Drawing.Point(296, 246);
    this.cmdUlozit.Name = "cmdUlozit";
    this.cmdUlozit.Size = new System.Drawing.Size(75, 23);
    this.cmdUlozit.TabIndex = 1;
    this.cmdUlozit.Text = "Uložiť";
    this.cmdUlozit.UseVisualStyleBackColor = true;
    this.txtText.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
    this.txtText.Font = new System.Drawing.Font("Consolas", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
    this.txtText.Location = new System.Drawing.Point(12, 12);
    this.txtText.Multiline = true;
    this.txtText.Name = "txtText";
    this.txtText.Size = new System.Drawing.Size(440, 228);
    this.txtText.TabIndex = 0;
    this.txtText.WordWrap = false;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.CancelButton = this.cmdZrusit;
    this.ClientSize = new System.Drawing.Size(464, 281);
    this.ControlBox = false;
    this.Controls.Add(this.txtText);
    this.Controls.Add(this.cmdUlozit);
    this.Controls.Add(this.cmdZrusit);
    this.MinimumSize = new System.Drawing.Size(160, 100);
    this.Name = "TextyNaBlocku";
    this.StartPosition = FormStartPosition.CenterScreen;
    this.Text = "TextyNaBlocku";
    this.ResumeLayout(false);
    this.PerformLayout();
  }
  public TextyNaBlocku() : base()
  {
    Load += TextyNaBlocku_Load;
    InitializeComponent();
  }
  public TextyNaBlocku(FileInfo pSubor, string pNadpis) : base()
  {
    Load += TextyNaBlocku_Load;
    InitializeComponent();
    // The caption is assigned after InitializeComponent, so it replaces the designer's
    // "TextyNaBlocku" title.
    Subor = pSubor;
    Text = pNadpis;
  }

  private bool Ulozit()
  {
    // The bool returned by StrToFile decides whether the dialog closes.
    return Ostatne.StrToFile(txtText.Text, Subor.FullName, false);
  }

  private void TextyNaBlocku_Load(object sender, EventArgs e)
  {
    if (Subor.Exists)
    {
      txtText.Text = Ostatne.FileToStr(Subor.FullName);
      // prebrute kvoli bugu v editboxe, aby sa to nezobrazovalo od konca
      txtText.SelectionStart = 0;
      txtText.SelectionLength = 0;
    }
  }

  private void cmdUlozit_Click(object sender, EventArgs e)
  {
    // If saving fails, the dialog stays open so the edited text is kept.
    if (Ulozit())
    {
      Close();
    }
  }

  private void cmdZrusit_Click(object sender, EventArgs e)
  {
    // This button is also the form's CancelButton, so pressing Escape runs this handler and closes
    // the form without saving.
    Close();
  }
}
