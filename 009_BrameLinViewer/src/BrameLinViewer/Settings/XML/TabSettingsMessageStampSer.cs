/*
 * Extends TabSettingSer with ShowDefaultValues and Columns fields of its own, declared without
 * DefaultValue attributes or a constructor.
 */
using System;
using System.Xml.Serialization;

namespace BrameLinViewer.Settings.XML {
	[Serializable]
	public sealed class TabSettingsMessageStampSer : TabSettingSer {
		[XmlElement(ElementName = "ShowDefaultValues", Namespace = "https://settings.example/viewer")]
		public Int32 ShowDefaultValues;

		[XmlElement(ElementName = "Columns", Namespace = "https://settings.example/viewer")]
		public ColumnSettingsSer Columns;
	}
}
