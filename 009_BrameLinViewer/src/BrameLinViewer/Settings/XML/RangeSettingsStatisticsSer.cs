/*
 * Carries a range as XML attributes rather than the elements that RangeSettingsSer uses for the
 * same three values, plus an extra Int32.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BrameLinViewer.Settings.XML {
	[Serializable]
	public sealed class RangeSettingsStatisticsSer {
		[XmlAttribute(AttributeName = "RangeStart", Namespace = "https://settings.example/viewer")]
		public String RangeStart;

		[XmlAttribute(AttributeName = "DateFrom", Namespace = "https://settings.example/viewer")]
		public DateTime DateFrom;

		[XmlAttribute(AttributeName = "DateTo", Namespace = "https://settings.example/viewer")]
		public DateTime DateTo;
		
		/// <summary>
		/// LoadExpanded is written under the attribute name StartBlockEnabled. DefaultValue and the
		/// constructor both use Int32.MinValue, so the serializer leaves the attribute out while it
		/// holds that value, and a file without it loads back as Int32.MinValue instead of 0.
		/// </summary>
		[DefaultValue(Int32.MinValue)]
		[XmlAttribute(AttributeName = "StartBlockEnabled", Namespace = "https://settings.example/viewer")]
		public Int32 LoadExpanded;

		public RangeSettingsStatisticsSer() {
			this.LoadExpanded = Int32.MinValue;
		}
	}
}
