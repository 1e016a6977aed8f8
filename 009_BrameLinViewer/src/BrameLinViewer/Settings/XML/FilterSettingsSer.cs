/*
 * Holds the filter state of one viewer window in a shape that XmlSerializer can write and read:
 * date bounds, block-number bounds, message groups and one Int32 switch per message kind. Every
 * member is a public field with an XmlElement in one shared namespace, and the class keeps the
 * implicit public parameterless constructor that the serializer needs. No member has a
 * DefaultValue, so every field is written on save, zeros included. On load, an element that is
 * absent, renamed or in another namespace is skipped, and its field keeps its default: 0 for Int32
 * and DateTime.MinValue for the dates. TabSettingSer.Filter holds this object.
 */
using System;
using System.Xml.Serialization;

namespace BrameLinViewer.Settings.XML {
	[Serializable]
	public sealed class FilterSettingsSer {
		/// <summary>
		/// Each date bound is a switch and a value in separate elements. DateFrom is written and
		/// read back even while DateFromEnabled holds 0, so the date alone does not show whether
		/// the bound is in use.
		/// </summary>
		[XmlElement(ElementName = "DateFromEnabled", Namespace = "https://settings.example/viewer")]
		public Int32 DateFromEnabled;

		[XmlElement(ElementName = "DateFrom", Namespace = "https://settings.example/viewer")]
		public DateTime DateFrom;

		[XmlElement(ElementName = "DateToEnabled", Namespace = "https://settings.example/viewer")]
		public Int32 DateToEnabled;

		[XmlElement(ElementName = "DateTo", Namespace = "https://settings.example/viewer")]
		public DateTime DateTo;

		/// <summary>
		/// The block bounds use the same switch-plus-value pattern as the dates. An absent
		/// StartBlock or EndBlock element loads as 0, the same as a stored 0.
		/// </summary>
		[XmlElement(ElementName = "StartBlockEnabled", Namespace = "https://settings.example/viewer")]
		public Int32 StartBlockEnabled;

		[XmlElement(ElementName = "StartBlock", Namespace = "https://settings.example/viewer")]
		public Int32 StartBlock;

		[XmlElement(ElementName = "EndBlockEnabled", Namespace = "https://settings.example/viewer")]
		public Int32 EndBlockEnabled;

		[XmlElement(ElementName = "EndBlock", Namespace = "https://settings.example/viewer")]
		public Int32 EndBlock;

		/// <summary>
		/// From here on, each ElementName matches its field name. Changing an ElementName leaves
		/// the element in older files unrecognised, and that setting then loads as 0; renaming only
		/// the field keeps the XML unchanged.
		/// </summary>
		[XmlElement(ElementName = "MessageGroupSystem", Namespace = "https://settings.example/viewer")]
		public Int32 MessageGroupSystem;

		[XmlElement(ElementName = "MessageGroupData", Namespace = "https://settings.example/viewer")]
		public Int32 MessageGroupData;

		[XmlElement(ElementName = "MessageGroupPrint", Namespace = "https://settings.example/viewer")]
		public Int32 MessageGroupPrint;

		[XmlElement(ElementName = "StartChdu", Namespace = "https://settings.example/viewer")]
		public Int32 StartChdu;

		[XmlElement(ElementName = "AuthData", Namespace = "https://settings.example/viewer")]
		public Int32 AuthData;

		[XmlElement(ElementName = "IdData", Namespace = "https://settings.example/viewer")]
		public Int32 IdData;

		[XmlElement(ElementName = "ServWriting", Namespace = "https://settings.example/viewer")]
		public Int32 ServWriting;

		[XmlElement(ElementName = "ChangePPEKK", Namespace = "https://settings.example/viewer")]
		public Int32 ChangePPEKK;

		[XmlElement(ElementName = "ExportCHDU", Namespace = "https://settings.example/viewer")]
		public Int32 ExportCHDU;

		[XmlElement(ElementName = "RepairLastDocNum", Namespace = "https://settings.example/viewer")]
		public Int32 RepairLastDocNum;

		[XmlElement(ElementName = "RepairEntireSum", Namespace = "https://settings.example/viewer")]
		public Int32 RepairEntireSum;

		[XmlElement(ElementName = "NastavenieVynimky48", Namespace = "https://settings.example/viewer")]
		public Int32 NastavenieVynimky48;

		[XmlElement(ElementName = "LoginDocumentSuccess", Namespace = "https://settings.example/viewer")]
		public Int32 LoginDocumentSuccess;

		[XmlElement(ElementName = "LoginDocumentFail", Namespace = "https://settings.example/viewer")]
		public Int32 LoginDocumentFail;

		[XmlElement(ElementName = "ReLoginDocumentSuccess", Namespace = "https://settings.example/viewer")]
		public Int32 ReLoginDocumentSuccess;

		[XmlElement(ElementName = "ReLoginDocumentFail", Namespace = "https://settings.example/viewer")]
		public Int32 ReLoginDocumentFail;

		[XmlElement(ElementName = "LoginLocationSuccess", Namespace = "https://settings.example/viewer")]
		public Int32 LoginLocationSuccess;

		[XmlElement(ElementName = "LoginLocationFail", Namespace = "https://settings.example/viewer")]
		public Int32 LoginLocationFail;

		[XmlElement(ElementName = "ReLoginLocationSuccess", Namespace = "https://settings.example/viewer")]
		public Int32 ReLoginLocationSuccess;

		[XmlElement(ElementName = "ReLoginLocationFail", Namespace = "https://settings.example/viewer")]
		public Int32 ReLoginLocationFail;

		[XmlElement(ElementName = "FinancialStatement", Namespace = "https://settings.example/viewer")]
		public Int32 FinancialStatement;

		[XmlElement(ElementName = "RepairFailDocument", Namespace = "https://settings.example/viewer")]
		public Int32 RepairFailDocument;

		[XmlElement(ElementName = "RepairFailLocation", Namespace = "https://settings.example/viewer")]
		public Int32 RepairFailLocation;

		[XmlElement(ElementName = "SendLogo", Namespace = "https://settings.example/viewer")]
		public Int32 SendLogo;

		[XmlElement(ElementName = "PrintTreasuryDocument", Namespace = "https://settings.example/viewer")]
		public Int32 PrintTreasuryDocument;

		[XmlElement(ElementName = "PrintPaymentOfInvoices", Namespace = "https://settings.example/viewer")]
		public Int32 PrintPaymentOfInvoices;

		[XmlElement(ElementName = "PrintDeposit", Namespace = "https://settings.example/viewer")]
		public Int32 PrintDeposit;

		[XmlElement(ElementName = "PrintWithdrawalCash", Namespace = "https://settings.example/viewer")]
		public Int32 PrintWithdrawalCash;

		[XmlElement(ElementName = "PrintParagon", Namespace = "https://settings.example/viewer")]
		public Int32 PrintParagon;

		[XmlElement(ElementName = "CopyDocument", Namespace = "https://settings.example/viewer")]
		public Int32 CopyDocument;

		[XmlElement(ElementName = "PrintText", Namespace = "https://settings.example/viewer")]
		public Int32 PrintText;

		[XmlElement(ElementName = "PrintFinancialStatement", Namespace = "https://settings.example/viewer")]
		public Int32 PrintFinancialStatement;

		[XmlElement(ElementName = "PrintUnsendMessage", Namespace = "https://settings.example/viewer")]
		public Int32 PrintUnsendMessage;

		/// <summary>
		/// The FS-suffixed fields are separate elements from the unsuffixed ones above, so each of
		/// these pairs is saved and loaded independently.
		/// </summary>
		[XmlElement(ElementName = "LoginDocumentFailFS", Namespace = "https://settings.example/viewer")]
		public Int32 LoginDocumentFailFS;

		[XmlElement(ElementName = "LoginLocationFailFS", Namespace = "https://settings.example/viewer")]
		public Int32 LoginLocationFailFS;

		[XmlElement(ElementName = "ReLoginDocumentFailFS", Namespace = "https://settings.example/viewer")]
		public Int32 ReLoginDocumentFailFS;

		[XmlElement(ElementName = "ReLoginLocationFailFS", Namespace = "https://settings.example/viewer")]
		public Int32 ReLoginLocationFailFS;

		[XmlElement(ElementName = "BeforeLoginMessage", Namespace = "https://settings.example/viewer")]
		public Int32 BeforeLoginMessage;

		[XmlElement(ElementName = "TurnsFinancialStatement", Namespace = "https://settings.example/viewer")]
		public Int32 TurnsFinancialStatement;

		[XmlElement(ElementName = "ChangePayment", Namespace = "https://settings.example/viewer")]
		public Int32 ChangePayment;
	}
}
