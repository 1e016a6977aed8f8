/*
 * Describes text-rendering choices as a three-level tree: one MessageParts element holds repeated
 * MessagePart elements, each MessagePart holds repeated MessageTypes elements, and each of those
 * carries one RenderingType. The field name MessageTypeSettings is reused at every level for a
 * different element and type, so the ElementName, not the field name, shows which level is meant.
 */
using System;
using System.Xml.Serialization;

namespace BrameLinViewer.Settings.XML {
	[Serializable]
	public sealed class TextRenderingSettingsSer {
		[XmlElement(ElementName = "MessageParts", Namespace = "https://settings.example/viewer")]
		public TextRenderingPartsSettingSer MessageTypeSettings;
	}

	[Serializable]
	public sealed class TextRenderingPartsSettingSer {
		[XmlElement(ElementName = "MessagePart", Namespace = "https://settings.example/viewer")]
		public TextRenderingPartSettingSer[] MessageTypeSettings;
	}

	[Serializable]
	public sealed class TextRenderingPartSettingSer {
		/// <summary>
		/// Part and Type are attributes, so each entry carries its integer key on its own element,
		/// while the RenderingType value is a child element.
		/// </summary>
		[XmlAttribute(AttributeName = "Part", Namespace = "https://settings.example/viewer")]
		public Int32 MessagePart;

		[XmlElement(ElementName = "MessageTypes", Namespace = "https://settings.example/viewer")]
		public TextRenderingTypeSettingSer[] MessageTypeSettings;
	}

	[Serializable]
	public sealed class TextRenderingTypeSettingSer {
		[XmlAttribute(AttributeName = "Type", Namespace = "https://settings.example/viewer")]
		public Int32 Type;

		[XmlElement(ElementName = "RenderingType", Namespace = "https://settings.example/viewer")]
		public Int32 RenderingType;
	}
}
