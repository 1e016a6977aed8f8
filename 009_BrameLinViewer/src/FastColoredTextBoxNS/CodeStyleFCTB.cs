/*
 * Declares value sets shared by the text editor: border styles, target platforms, syntax
 * languages, folding-block strategies, indent markers, visibility results and how much text a
 * highlighting pass covers.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Reflection.Emit;
using System.Security;
using BramelinDrv;

namespace FastColoredTextBoxNS
{
    public enum TextAreaBorderType
    {
        None,
        Single,
        Shadow
    }

    /// <summary>
    /// Each direction is its own bit, so directions combine; Left | Up gives 5, and None (0) means
    /// no scrolling at all.
    /// </summary>
    [Flags]
    public enum ScrollDirection : ushort
    {
        None = 0,
        Left = 1,
        Right = 2,
        Up = 4,
        Down = 8
    }

    public enum Platform
    {
        X86,
        X64,
        Unknown
    }

    public enum Language
    {
        Custom,
        DynamicXml,
        CSharp,
        VB,
        HTML,
        XML,
        SQL,
        PHP,
        JS,
        Lua
    }

    public enum FindEndOfFoldingBlockStrategy
    {
        Strategy1,
        Strategy2
    }

    /// <summary>
    /// None is 0, so a default-initialized marker means no indent change.
    /// </summary>
    public enum IndentMarker
    {
        None = 0,
        Increased = 1,
        Decreased = 2
    }

    public enum CompareResult
    {
        Hidden,
        Visible,
        VisibleAndSelected
    }

    public enum HighlightingRangeType
    {
        /// <summary>
        /// Only changed range
        /// </summary>
        ChangedRange,
        /// <summary>
        /// Only visible range
        /// </summary>
        VisibleRange,
        /// <summary>
        /// All text
        /// </summary>
        AllTextRange
    }
}
