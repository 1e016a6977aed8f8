/*
 * Groups bracket characters, a FastColoredTextBox highlight strategy and three lists of helper
 * objects used with them. Disposing the settings disposes the highlighter components.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public sealed class BracketsSettings : IDisposable
{
    public char OpenParenthesis = '(';
    public char CloseParenthesis = ')';
    public char OpenBrace = '{';
    public char CloseBrace = '}';
    public FastColoredTextBoxNS.BracketsHighlightStrategy Strategy = FastColoredTextBoxNS.BracketsHighlightStrategy.Strategy2;

    public readonly List<NotifyingComponent> Highlighters = new List<NotifyingComponent>();
    public readonly List<he> Markers = new List<he>();
    public readonly List<gc> Tooltips = new List<gc>();

    /// <summary>
    /// Disposes each Highlighters entry; the Markers and Tooltips lists are left as they are.
    /// </summary>
    public void Dispose()
    {
        foreach (var tool in Highlighters)
            tool.Dispose();
    }
}
