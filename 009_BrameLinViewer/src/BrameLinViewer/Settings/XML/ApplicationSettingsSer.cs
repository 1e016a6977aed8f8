using System.Xml.Serialization;

namespace BrameLinViewer.Settings.XML
{
	/// <summary>
	/// Aplikacne nastavenia
	/// </summary>
	[XmlRootAttribute(Namespace="https://www.vendor.example/viewer", ElementName="Application")]
	[System.Serializable()]
	public sealed class ApplicationSettingsSer
	{
		/// <summary>
		/// Verzia settings
		/// </summary>
		[XmlAttribute(AttributeName = "Version", Namespace = "https://www.vendor.example/viewer")]
		public string Version;
		/// <summary>
		/// Aplikacne okna
		/// </summary>
		[XmlElement(ElementName = "Windows", Namespace = "https://www.vendor.example/viewer")]
		public TabSettingsSer Windows;
		/// <summary>
		/// Nastavenia vykreslovania textu
		/// </summary>
		[XmlElement(ElementName = "Renderer", Namespace = "https://www.vendor.example/viewer")]
		public TextRenderingSettingsSer Renderer;
	}

}
