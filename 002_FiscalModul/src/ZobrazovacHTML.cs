/*
 * A dialog that shows an HTML document in an embedded WebBrowser, taken either from a markup
 * string or from a file on disk. The only other control is a close button. Both constructors build
 * the controls first and only then hand content to the browser, because WebBrowserHTML exists only
 * after InitializeComponent has run.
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
public class ZobrazovacHTML : System.Windows.Forms.Form
{

  private System.ComponentModel.IContainer components;

  private System.Windows.Forms.WebBrowser _WebBrowserHTML;
  internal virtual System.Windows.Forms.WebBrowser WebBrowserHTML
  {
    get
    {
      return _WebBrowserHTML;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    set
    {
      _WebBrowserHTML = value;
    }
  }

  private System.Windows.Forms.Button _cmdZatvorit;
  internal virtual System.Windows.Forms.Button cmdZatvorit
  {
    get
    {
      return _cmdZatvorit;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    set
    {
      // Same rewiring as the other designer properties: Click is detached from the previous button
      // before being attached to the new one.
      EventHandler cmdZatvorit_Click_EventHandler = new EventHandler(CmdZatvorit_Click);
      Button tempCmdZatvorit = _cmdZatvorit;
      if (tempCmdZatvorit != null)
      {
        tempCmdZatvorit.Click -= cmdZatvorit_Click_EventHandler;
      }
      _cmdZatvorit = value;
      tempCmdZatvorit = _cmdZatvorit;
      if (tempCmdZatvorit != null)
      {
        tempCmdZatvorit.Click += cmdZatvorit_Click_EventHandler;
      }
    }
  }

  [DebuggerNonUserCode()]
  protected override void Dispose(bool disposing)
  {
    try
    {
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
  /// The browser fills the form and the button sits at the bottom-right, both anchored so they
  /// follow resizing.
  /// </summary>
  [DebuggerStepThrough()]
  private void InitializeComponent()
  {
    this.WebBrowserHTML = new System.Windows.Forms.WebBrowser();
    this.cmdZatvorit = new System.Windows.Forms.Button();
    this.SuspendLayout();
    this.WebBrowserHTML.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
    this.WebBrowserHTML.Location = new System.Drawing.Point(0, 0);
    this.WebBrowserHTML.MinimumSize = new System.Drawing.Size(20, 20);
    this.WebBrowserHTML.Name = "WebBrowserHTML";
    this.WebBrowserHTML.Size = new System.Drawing.Size(625, 472);
    this.WebBrowserHTML.TabIndex = 1;
    this.cmdZatvorit.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
    this.cmdZatvorit.DialogResult = DialogResult.Cancel;
    this.cmdZatvorit.Location = new System.Drawing.Point(538, 484);
    this.cmdZatvorit.Name = "cmdZatvorit";
    this.cmdZatvorit.Size = new System.Drawing.Size(75, 23);
    this.cmdZatvorit.TabIndex = 0;
    this.cmdZatvorit.Text = "Zatvoriť";
    this.cmdZatvorit.UseVisualStyleBackColor = true;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.CancelButton = this.cmdZatvorit;
    this.ClientSize = new System.Drawing.Size(625, 519);
    this.ControlBox = false;
    this.Controls.Add(this.cmdZatvorit);
    this.Controls.Add(this.WebBrowserHTML);
    this.MinimumSize = new System.Drawing.Size(200, 100);
    this.Name = "ZobrazovacHTML";
    this.StartPosition = FormStartPosition.CenterParent;
    this.Text = "Zobrazenie dokladu";
    this.ResumeLayout(false);
  }
  public ZobrazovacHTML(string pHTML) : base()
  {
    InitializeComponent();
    // The markup is loaded straight from the string, with no file involved.
    WebBrowserHTML.DocumentText = pHTML;
  }
  public ZobrazovacHTML(FileInfo pSubor) : base()
  {
    InitializeComponent();
    WebBrowserHTML.Navigate(string.Format("file:///{0}", pSubor.FullName));
  }

  private void CmdZatvorit_Click(object sender, EventArgs e)
  {
    // With ControlBox off, this button, also reachable through Escape as the CancelButton, is the
    // dialog's own way to close.
    Close();
  }
}
