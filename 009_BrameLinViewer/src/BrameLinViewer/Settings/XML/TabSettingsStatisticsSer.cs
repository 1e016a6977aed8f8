/*
 * Extends TabSettingsSer's window entry with its own Range and Columns elements. Range uses
 * RangeSettingsStatisticsSer, so its values are written as attributes.
 */
using System;
using System.Xml.Serialization;

namespace BrameLinViewer.Settings.XML {
	[Serializable]
	public sealed class TabSettingsStatisticsSer : TabSettingSer {
		[XmlElement(ElementName = "Range", Namespace = "https://settings.example/viewer")]
		public RangeSettingsStatisticsSer Range;

		[XmlElement(ElementName = "Columns", Namespace = "https://settings.example/viewer")]
		public ColumnSettingsSer Columns;
	}
}
