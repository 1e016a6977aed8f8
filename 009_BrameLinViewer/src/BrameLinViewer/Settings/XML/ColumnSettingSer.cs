using System;
using System.Xml.Serialization;

namespace BrameLinViewer.Settings.XML
{
	/// <summary>
	/// Nastavenia jedneho stlpca DataGridView
	/// </summary>
	[System.Serializable()]
	public sealed class ColumnSettingSer
	{
		/// <summary>
		/// Nazov stlpca
		/// </summary>
		[XmlAttribute(AttributeName = "Name", Namespace = "https://www.vendor.example/viewer")]
		public String Name;
		/// <summary>
		/// Pozicia
		/// </summary>
		[XmlAttribute(AttributeName = "Position", Namespace = "https://www.vendor.example/viewer")] 
		public int Position;
		/// <summary>
		/// Viditelnost stlpca
		/// </summary>
		[XmlAttribute(AttributeName = "Visible", Namespace = "https://www.vendor.example/viewer")] 
		public int Visible;
		/// <summary>
		/// Sirka stlpca
		/// </summary>
		[XmlAttribute(AttributeName = "Width", Namespace = "https://www.vendor.example/viewer")] 
		public int Width;
	}

}
