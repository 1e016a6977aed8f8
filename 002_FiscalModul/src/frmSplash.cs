/*
 * A borderless startup window that shows the program title above a status line, centered on screen
 * and kept out of the taskbar. It wires no event handlers. The status label starts with a
 * placeholder text, and the constructor's only runtime change is to the title label.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

[DesignerGenerated()]
public class frmSplash : System.Windows.Forms.Form
{

  private System.ComponentModel.IContainer components;

  private System.Windows.Forms.Label _lblOznam;
  internal virtual System.Windows.Forms.Label lblOznam
  {
    get
    {
      return _lblOznam;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    set
    {
      _lblOznam = value;
    }
  }

  private System.Windows.Forms.Label _LabelNadpis;
  internal virtual System.Windows.Forms.Label LabelNadpis
  {
    get
    {
      return _LabelNadpis;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    set
    {
      _LabelNadpis = value;
    }
  }

  private System.Windows.Forms.GroupBox _GroupBoxOkraj;
  internal virtual System.Windows.Forms.GroupBox GroupBoxOkraj
  {
    get
    {
      return _GroupBoxOkraj;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    set
    {
      _GroupBoxOkraj = value;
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
  /// Layout is suspended on both the group box and the form while the children are placed, then
  /// resumed inner first.
  /// </summary>
  [DebuggerStepThrough()]
  private void InitializeComponent()
  {
    this.lblOznam = new System.Windows.Forms.Label();
    this.LabelNadpis = new System.Windows.Forms.Label();
    this.GroupBoxOkraj = new System.Windows.Forms.GroupBox();
    this.GroupBoxOkraj.SuspendLayout();
    this.SuspendLayout();
    this.lblOznam.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
    this.lblOznam.Location = new System.Drawing.Point(6, 34);
    this.lblOznam.Name = "lblOznam";
    this.lblOznam.Size = new System.Drawing.Size(379, 13);
    this.lblOznam.TabIndex = 0;
    this.lblOznam.Text = "Štart...";
    this.LabelNadpis.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
    this.LabelNadpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
    this.LabelNadpis.Location = new System.Drawing.Point(6, 14);
    this.LabelNadpis.Name = "LabelNadpis";
    this.LabelNadpis.Size = new System.Drawing.Size(379, 13);
    this.LabelNadpis.TabIndex = 1;
    this.LabelNadpis.Text = "Fiscal Modul Tordelix BrameLin";
    this.GroupBoxOkraj.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
    this.GroupBoxOkraj.Controls.Add(this.lblOznam);
    this.GroupBoxOkraj.Controls.Add(this.LabelNadpis);
    this.GroupBoxOkraj.Location = new System.Drawing.Point(3, -3);
    this.GroupBoxOkraj.Name = "GroupBoxOkraj";
    this.GroupBoxOkraj.Size = new System.Drawing.Size(394, 56);
    this.GroupBoxOkraj.TabIndex = 2;
    this.GroupBoxOkraj.TabStop = false;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(400, 55);
    this.ControlBox = false;
    this.Controls.Add(this.GroupBoxOkraj);
    this.FormBorderStyle = FormBorderStyle.None;
    this.Name = "frmSplash";
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.StartPosition = FormStartPosition.CenterScreen;
    this.Text = "Fiscal Modul Tordelix BrameLin";
    this.GroupBoxOkraj.ResumeLayout(false);
    this.ResumeLayout(false);
  }
  /// <summary>
  /// In a 64-bit process " (x64)" is appended to the title label only, and the form's Text keeps
  /// its designer value.
  /// </summary>
  public frmSplash() : base()
  {

    //This call is required by the designer.
    InitializeComponent();

    //Add any initialization after the InitializeComponent() call.
    if (Environment.Is64BitProcess)
      LabelNadpis.Text += " (x64)";

  }
}
