/*
 * Borderless, transparent, bold read-only TextBox that keeps ReadOnly locked on after
 * construction.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace BrameLinViewer.Controls
{
/// <summary>
/// Создает объект типа "метка".
/// </summary>
public sealed class LabeledTextBox : TextBox
{
    private bool m_protected;

    public LabeledTextBox()
    {
        ReadOnly = true;
        SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        BackColor = Color.Transparent;
        BorderStyle = BorderStyle.None;
        Font = new Font(StringTable.eba(-1236747223), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        // Set last, so the ReadOnly = true above is not intercepted. From here on,
        // OnReadOnlyChanged turns any false back to true without raising ReadOnlyChanged.
        m_protected = true;
    }

    protected override void OnReadOnlyChanged(EventArgs e)
    {
        if (m_protected && !ReadOnly)
            ReadOnly = true;
    }
}
}
