/*
 * TabSettingsSer holds the windows, and each TabSettingSer has an Id attribute and optional
 * filter, range and column settings. Members with a DefaultValue are left out of the XML while
 * they hold that value. For the reference fields that value is null, so an absent block is simply
 * not written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BrameLinViewer.Settings.XML {
	[Serializable]
	public sealed class TabSettingsSer {
		/// <summary>
		/// XmlElement on an array writes each window as a repeated Window element directly under
		/// the parent, with no wrapper element.
		/// </summary>
		[XmlElement(ElementName = "Window", Namespace = "https://settings.example/viewer")]
		[DefaultValue(default(String))]
		public TabSettingSer[] Window;
	}

	[Serializable]
	public class TabSettingSer {
		[XmlAttribute(AttributeName = "Id", Namespace = "https://settings.example/viewer")]
		public String Id;

		[XmlElement(ElementName = "Filter", Namespace = "https://settings.example/viewer")]
		[DefaultValue(default(String))]
		public FilterSettingsSer Filter;

		[DefaultValue(Int32.MinValue)]
		[XmlElement(ElementName = "ShowDefaultValues", Namespace = "https://settings.example/viewer")]
		public Int32 ShowDefaultValues;

		[DefaultValue(default(String))]
		[XmlElement(ElementName = "Range", Namespace = "https://settings.example/viewer")]
		public RangeSettingsStatisticsSer Range;

		[DefaultValue(default(String))]
		[XmlElement(ElementName = "Columns", Namespace = "https://settings.example/viewer")]
		public ColumnSettingsSer Columns;

		/// <summary>
		/// Matching the DefaultValue of Int32.MinValue here means a file without ShowDefaultValues
		/// loads as Int32.MinValue, not 0, and that value is also never written.
		/// </summary>
		public TabSettingSer() {
			this.ShowDefaultValues = Int32.MinValue;
		}
	}
}
