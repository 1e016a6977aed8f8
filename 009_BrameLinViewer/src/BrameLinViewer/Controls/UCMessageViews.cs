using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace BrameLinViewer.Controls
{
    /// <summary>
    /// Visual view of a message whose XML has no dedicated form: every element or attribute that
    /// holds a value is listed as name and value. Text that is no XML is shown as it is.
    /// </summary>
    public class UCXmlFieldsView : UserControl, IMessageControl
    {
        private readonly TableLayoutPanel table;
        private readonly Label title;

        public UCXmlFieldsView(string caption)
        {
            title = new Label() { Text = caption, Dock = DockStyle.Top, Height = 28, Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold) };
            table = new TableLayoutPanel() { Dock = DockStyle.Fill, AutoScroll = true, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Controls.Add(table);
            this.Controls.Add(title);
            this.BackColor = Color.White;
        }

        public void SetXmlText(string xml)
        {
            table.SuspendLayout();
            table.Controls.Clear();
            table.RowStyles.Clear();
            table.RowCount = 0;
            XDocument document = null;
            try
            {
                document = XDocument.Parse(xml ?? String.Empty);
            }
            catch (Exception)
            {
                document = null;
            }
            if (document != null)
            {
                foreach (XElement element in document.Descendants())
                {
                    foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
                    {
                        AddRow(element.Name.LocalName + "." + attribute.Name.LocalName, attribute.Value);
                    }
                    if (!element.HasElements && !String.IsNullOrEmpty(element.Value))
                    {
                        AddRow(element.Name.LocalName, element.Value);
                    }
                }
            }
            else
            {
                AddRow(String.Empty, xml);
            }
            table.ResumeLayout();
        }

        public virtual void SetDataMessage(BramelinDrv.WebClient.DataMessage dataMessage)
        {
        }

        /// <summary>
        /// The control that shows a value; a view may show some values as links.
        /// </summary>
        protected virtual Control CreateValueControl(string name, string value)
        {
            return new Label() { Text = value, AutoSize = true, Font = new Font(this.Font, FontStyle.Bold) };
        }

        private void AddRow(string name, string value)
        {
            table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(new Label() { Text = name, AutoSize = true }, 0, table.RowCount - 1);
            table.Controls.Add(CreateValueControl(name, value), 1, table.RowCount - 1);
        }
    }

    /// <summary>
    /// Visual view of a daily or interval closure; the blocks it names are links.
    /// </summary>
    public class UCUzavierka : UCXmlFieldsView
    {
        public event LinkLabelLinkClickedEventHandler LinkClicked;

        public UCUzavierka() : base("Uzávierka")
        {
        }

        protected override Control CreateValueControl(string name, string value)
        {
            long block;
            if (name.IndexOf("blok", StringComparison.OrdinalIgnoreCase) >= 0 && long.TryParse(value, out block))
            {
                LinkLabel link = new LinkLabel() { Text = value, AutoSize = true };
                link.LinkClicked += (s, e) => { if (LinkClicked != null) LinkClicked(s, e); };
                return link;
            }
            return base.CreateValueControl(name, value);
        }
    }

    /// <summary>
    /// Visual view of a service message.
    /// </summary>
    public class UCServiceMessage : UCXmlFieldsView
    {
        public UCServiceMessage() : base("Servisná správa")
        {
        }
    }

    /// <summary>
    /// Visual view of a location message (evidenčný záznam).
    /// </summary>
    public class UCLocation : UCXmlFieldsView
    {
        public UCLocation() : base("Poloha")
        {
        }
    }

    /// <summary>
    /// Visual view of the exception 48 setting.
    /// </summary>
    public class UCVynimka48 : UCXmlFieldsView
    {
        public UCVynimka48() : base("Výnimka 48")
        {
        }
    }
}
