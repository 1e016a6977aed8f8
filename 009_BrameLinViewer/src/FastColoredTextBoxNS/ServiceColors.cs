/*
 * Stores six colors for line numbers, their background, indent markers, errors, highlight
 * background and separators, each in a private field behind a Get/Set pair. The Serializable
 * attribute makes runtime serialization include these private fields.
 */
using System;
using System.Drawing;

namespace FastColoredTextBoxNS
{
    [Serializable]
    public sealed class ServiceColors
    {
		/// <summary>
		/// Color is a struct, so each getter returns a copy and each setter stores a copy.
		/// </summary>
		private Color lineNumberColor;
		private Color lineNumberBackColor;
		private Color indentMarkerColor;
		private Color errorColor;
		private Color highlightBackColor;
		private Color separatorColor;

		public Color GetLineNumberColor()
		{
			return this.lineNumberColor;
		}

		public void SetLineNumberColor(Color value)
		{
			this.lineNumberColor = value;
		}

		public Color GetLineNumberBackColor()
		{
			return this.lineNumberBackColor;
		}

		public void SetLineNumberBackColor(Color value)
		{
			this.lineNumberBackColor = value;
		}

		public Color GetIndentMarkerColor()
		{
			return this.indentMarkerColor;
		}

		public void SetIndentMarkerColor(Color value)
		{
			this.indentMarkerColor = value;
		}

		public Color GetErrorColor()
		{
			return this.errorColor;
		}

		public void SetErrorColor(Color value)
		{
			this.errorColor = value;
		}

		public Color GetHighlightBackColor()
		{
			return this.highlightBackColor;
		}

		public void SetHighlightBackColor(Color value)
		{
			this.highlightBackColor = value;
		}

		public Color GetSeparatorColor()
		{
			return this.separatorColor;
		}

		public void SetSeparatorColor(Color value)
		{
			this.separatorColor = value;
		}

		/// <summary>
		/// Sets the defaults: silver for line numbers, indent markers and separators, red for
		/// errors and white for both backgrounds. A caller that wants other colors must call the
		/// setters after construction.
		/// </summary>
		public ServiceColors()
		{
			this.SetLineNumberColor(Color.Silver);
			this.SetLineNumberBackColor(Color.White);
			this.SetIndentMarkerColor(Color.Silver);
			this.SetErrorColor(Color.Red);
			this.SetHighlightBackColor(Color.White);
			this.SetSeparatorColor(Color.Silver);
		}
    }
}
