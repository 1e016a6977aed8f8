/*
 * Shows a string in a read-only rich text box with every control character replaced by a
 * highlighted bracketed label. The Text setter walks the string one character at a time and looks
 * each one up in the lazily built label table from GetControlCharNames. Labelled characters go
 * through AppendText, which colors only the inserted run, and all other characters are appended
 * plainly. The unmodified string is kept separately so the getter returns the input rather than
 * the labelled display text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BrameLinViewer.Controls {
/// <summary>
/// Bedienelement zur Darstellung von Text mit hervorgehobenen Steuerzeichen.
/// </summary>
public sealed class PrintControl : UserControl {
    #region Fields

    /// <summary>
    /// Raw string last assigned to Text; the rich text box holds the expanded labels instead, so
    /// this is the only copy of the original.
    /// </summary>
    private string text;

    /// <summary>
    /// Label table built on the first call to GetControlCharNames and reused afterwards.
    /// </summary>
    private Dictionary<char, string> tields;

    private System.ComponentModel.IContainer components;

    private RichTextBox rtbTextPreview;

    #endregion Fields

    #region Constructor

    /// <summary>
    /// InitializeComponent must run first, because the Text setter clears and fills rtbTextPreview.
    /// </summary>
    public PrintControl() {
        InitializeComponent();
        // Starts empty so the getter returns an empty string instead of null before any
        // assignment.
        text = string.Empty;
    }

    #endregion Constructor

    public override string Text {

        get {
            return text;
        }

        set {
            text = value;

            string value_as_string = value;

            // Each assignment rebuilds the display from scratch instead of appending to the
            // previous text.
            rtbTextPreview.Clear();

            for (int i = 0; i < value_as_string.Length; i++) {
                if (GetControlCharNames().ContainsKey(value_as_string[i])) {
                    String cct;
                    GetControlCharNames().TryGetValue(value_as_string[i], out cct);
                    if (cct != null) {
                        // A line feed also gets a real line break after its label so that lines
                        // still wrap as in the source; for example "A\nB" shows A, the highlighted
                        // "[LF (0A hex) line feed]", then B on the next line, while a CR only gets
                        // its label.
                        AppendText(rtbTextPreview, "[" + cct + "]" + (value_as_string[i] == '\n' ? Environment.NewLine : string.Empty), Color.LightGray, Color.Firebrick);
                    }
                } else {
                    rtbTextPreview.AppendText(value_as_string[i].ToString());
                }
            }

            // Also passes the value to the base control, so Control.Text matches the stored
            // string.
            base.Text = value_as_string;
        }
    }

    /// <summary>
    /// Covers 33 characters: 0x00 through 0x1F plus 0x7F. Callers get the shared instance, so
    /// changes made through the returned dictionary alter what later Text assignments highlight.
    /// </summary>
    public Dictionary<char, string> GetControlCharNames() {
        if (tields == null) {
            tields = new Dictionary<char, string>() {
                { '\x00', "NUL (00 hex) null" },
                { '\x01', "SOH (01 hex) start of header" },
                { '\x02', "STX (02 hex) start of text" },
                { '\x03', "ETX (03 hex) end of text" },
                { '\x04', "EOT (04 hex) end of transmission" },
                { '\x05', "ENQ (05 hex) enquiry" },
                { '\x06', "ACK (06 hex) acknowledge" },
                { '\x07', "BEL (07 hex) bell" },
                { '\x08', "BS (08 hex) backspace" },
                { '\x09', "TAB (09 hex) tab" },
                { '\x0A', "LF (0A hex) line feed" },
                { '\x0B', "VT (0B hex) tab vertical" },
                { '\x0C', "FF (0C hex) form feed" },
                { '\x0D', "CR (0D hex) carriage return" },
                { '\x0E', "SO (0E hex) shift out" },
                { '\x0F', "SI (0F hex) shift in" },
                { '\x10', "DLE (10 hex) data link escape" },
                { '\x11', "DCA1 (11 hex) device control 1" },
                { '\x12', "DCA2 (12 hex) device control 2" },
                { '\x13', "DCA3 (13 hex) device control 3" },
                { '\x14', "DCA4 (14 hex) device control 4" },
                { '\x15', "NAK (15 hex) negative acknowledge" },
                { '\x16', "SYN (16 hex) synchronize" },
                { '\x17', "ETB (17 hex) end transmission block" },
                { '\x18', "CAN (18 hex) cancel" },
                { '\x19', "EM (19 hex) end of medium" },
                { '\x1A', "SUB (1A hex) substitute" },
                { '\x1B', "ESC (1B hex) escape" },
                { '\x1C', "FS (1C hex) file separator" },
                { '\x1D', "GS (1D hex) group separator" },
                { '\x1E', "RS (1E hex) record separator" },
                { '\x1F', "US (1F hex) unit separator" },
                { '\x7F', "DEL (7F hex) delete" },
            };
        }

        return tields;
    }

    private void AppendText(RichTextBox box, string text, Color bgcolor, Color fgcolor) {
        // Places a zero-length selection at the end, so the selection colors below apply to the
        // text that is about to be appended.
        box.SelectionStart = box.TextLength;
        box.SelectionLength = 0;

        // Keeps the formatting in effect at the insertion point so that it can be put back after
        // the highlighted run.
        Color LastBGColor = box.SelectionBackColor;
        Color LastColor = box.SelectionColor;

        box.SelectionBackColor = bgcolor;
        box.SelectionColor = fgcolor;

        box.AppendText(text);

        // Restoring keeps the highlight limited to this text instead of carrying it into the
        // characters appended next.
        box.SelectionBackColor = LastBGColor;
        box.SelectionColor = LastColor;
    }

    /// <summary>
    /// Base disposal also disposes child controls such as the rich text box.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Docks a single read-only rich text box over the whole control; layout is suspended while its
    /// properties are set.
    /// </summary>
    private void InitializeComponent() {
        this.rtbTextPreview = new RichTextBox();
        this.SuspendLayout();
        this.rtbTextPreview.Dock = DockStyle.Fill;
        this.rtbTextPreview.Location = new Point(0, 0);
        this.rtbTextPreview.Name = "rtbTextPreview";
        this.rtbTextPreview.ReadOnly = true;
        this.rtbTextPreview.BackColor = Color.White;
        this.rtbTextPreview.Size = new Size(150, 150);
        this.rtbTextPreview.TabIndex = 0;
        this.rtbTextPreview.Text = string.Empty;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.rtbTextPreview);
        this.Name = "ControlCharViewer";
        this.ResumeLayout(false);
    }
}
}
