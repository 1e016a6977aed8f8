using System;
using System.Xml.Serialization;

namespace BrameLinViewer.Settings.XML
{
	/// <summary>
	/// Kolekcia nastaveni stlpcov DataGridView
	/// </summary>
	[System.Serializable()]
	public sealed class ColumnSettingsSer
	{
		/// <summary>
		/// Nastavenia ColumnSettingSer
		/// </summary>
		[XmlElement(ElementName = "Column", Namespace = "https://www.vendor.example/viewer")]
		public ColumnSettingSer[] Columns;
	}

}
