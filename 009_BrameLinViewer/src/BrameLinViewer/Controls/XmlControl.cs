using System;
using System.Drawing;
using System.Windows.Forms;
using BrameLinViewer.Runtime.Xml;

namespace BrameLinViewer.Controls
{
    /// <summary>
    /// Shows a message text as indented XML (SXmlParser). IsValidXml tells whether the last text
    /// assigned parsed as XML; text that does not parse is shown as it is.
    /// </summary>
    internal class XmlControl : RichTextBox
    {
        private bool isValidXml;

        public XmlControl()
        {
            this.BackColor = Color.White;
            this.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.WordWrap = false;
        }

        public bool IsValidXml
        {
            get { return isValidXml; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                SXmlParserResult result = String.IsNullOrEmpty(value) ? null : new SXmlParser().Parse(value);
                isValidXml = result != null && result.Success;
                base.Text = isValidXml ? result.Xml : value;
            }
        }
    }
}
