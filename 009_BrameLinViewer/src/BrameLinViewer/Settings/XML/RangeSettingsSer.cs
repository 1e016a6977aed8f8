/*
 * Holds a range as three XML elements: a RangeStart string and two dates. A missing RangeStart
 * loads as null, and a missing date loads as DateTime.MinValue.
 */
using System;
using System.Xml.Serialization;

namespace BrameLinViewer.Settings.XML {
	[Serializable]
	public sealed class RangeSettingsSer {
		[XmlElement(ElementName = "RangeStart", Namespace = "https://settings.example/viewer")]
		public String RangeStart;

		[XmlElement(ElementName = "DateFrom", Namespace = "https://settings.example/viewer")]
		public DateTime DateFrom;

		[XmlElement(ElementName = "DateTo", Namespace = "https://settings.example/viewer")]
		public DateTime DateTo;
	}
}
