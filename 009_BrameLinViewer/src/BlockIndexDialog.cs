/*
 * Shows a block index as a row of bit glyphs plus its decoded start flag, message type, message
 * part and ID. The parameterless constructor builds the controls and loads the icon. The long
 * overload then fills them through UpdateFromBlockIndex, which can be called again later to
 * refresh an open dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrameLinViewer.Core;

namespace BrameLinViewer.Forms
{
public sealed partial class FormBlockIndex : Form
{
    public FormBlockIndex()
    {
        InitializeComponent();
        Icon = ResourcesHandler.GetResourceFile<Icon>(StringTable.eba(-1236747756), StringTable.eba(-1236747774), StringTable.eba(-1236747726), new Func<Stream, Icon>(SFunctions.GetIconFromStream));
    }

    public FormBlockIndex(long blockIndex)
        : this()
    {
        UpdateFromBlockIndex(blockIndex);
    }

    public void UpdateFromBlockIndex(long blockIndex)
    {
        // The cast to uint keeps only the low 32 bits for decoding.
        var index = new BramelinDrv.CHDU.ChduBlockIndex((uint)blockIndex, false);
        foreach (Control control in bitsPanel.Controls)
        {
            var label = control as Label;
            int bit;
            if (label != null && label.Name.StartsWith("dij") && int.TryParse(label.Name.Substring(3), out bit))
            {
                // The bit number comes from the label's name suffix; for example, bit 3 of 0x8 is
                // set, so that label shows a full block.
                var isSet = (blockIndex & (1L << bit)) != 0;
                control.Text = isSet ? "█" : "▄";
            }
        }

        startLabel.Text = index.IsStartMessage ? "START" : "REGULAR";
        // {0,2} right-aligns the number in two characters, so 5 becomes " 5".
        messageTypeLabel.Text = string.Format("Msg Type = {0,2}  [{1}]", (int)index.MessageType, index.MessageType);
        messagePartLabel.Text = string.Format("Msg Type = {0,2}  [{1}]", (int)index.MessagePart, index.MessagePart);
        // d8 pads the ID with zeros to eight digits, so 42 becomes 00000042.
        idLabel.Text = string.Format("ID = {0:d8}", index.ID);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
}
