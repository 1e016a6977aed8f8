/*
 * Builds the export request: a date range as formatted strings, a block-id range, an optional list
 * of message types and the export mode, serialized through Converter.ToJson. The internal
 * constructor turns a ChduFilterMessages filter into these fields.
 */
using ETypSpravy = BramelinDrv.CHDU.EMessageType;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using BramelinDrv;
using BramelinDrv.CHDU;

namespace BrameLinViewer.RemoteHandlers
{
	[DataContract]
	public class RemoteExportChduPars : RemoteRequestBase
	{
		[DataMember]
		public string DatumOd
		{
			get; set;
		}

		[DataMember]
		public string DatumDo
		{
			get; set;
		}

		[DataMember]
		public int BlockIdOd
		{
			get; set;
		}

		[DataMember]
		public int BlockIdDo
		{
			get; set;
		}

		[DataMember]
		public ETypSpravy[] TypySprav
		{
			get;
			set;
		}

		public EExportMode ExportMode { get; set; }

		/// <summary>
		/// Mode is the value that goes into the JSON. Its setter discards any input, so ExportMode,
		/// which is not a data member, stays at its default after deserialization.
		/// </summary>
		[DataMember(Name ="Mode")]
		public string Mode
		{
			get
			{
				return this.ExportMode.ToString();
			}
			set { }
		}

		public RemoteExportChduPars()
		{
		}

		internal RemoteExportChduPars(ChduFilterMessages filter)
		{
			if (filter != null)
			{
				this.DatumOd = filter.StartDate.ToString(StringTable.Lookup(-1236767746));
				this.DatumDo = filter.EndDate.ToString(StringTable.Lookup(-1236767746));
				// The filter holds block ids as long values. The start id is clamped only from
				// below and the end id only from above, so an EndBlockId of 5,000,000,000 becomes
				// 2,147,483,647.
				this.BlockIdOd = (filter.StartBlockId < int.MinValue) ? int.MinValue : ((int)filter.StartBlockId);
				this.BlockIdDo = (filter.EndBlockId > int.MaxValue) ? int.MaxValue : ((int)filter.EndBlockId);
				if (filter.MessageTypes != null)
				{
					this.TypySprav = (filter.MessageTypes.Clone() as ETypSpravy[]);
					return;
				}
				// With no explicit type list, the code keeps each enum value whose group bits all
				// lie within filter.MessageGroup. For cFsMessages, or when no value matches,
				// TypySprav stays null.
				if (filter.MessageGroup != EMessageGroup.cFsMessages)
				{
					var result = new List<ETypSpravy>();
					foreach (ETypSpravy messageType in Enum.GetValues(typeof(ETypSpravy)))
					{
						EMessageGroup group = messageType.GetMessageGroup();
						if ((group & filter.MessageGroup) == group)
						{
							result.Add(messageType);
						}
					}
					if (result.Count > 0)
					{
						this.TypySprav = result.ToArray();
						return;
					}
				}
			}
			else
			{
				// With no filter, the request spans the widest dates and block ids these fields
				// can hold.
				this.DatumOd = DateTime.MinValue.ToString(StringTable.Lookup(-1236767746));
				this.DatumDo = DateTime.MaxValue.ToString(StringTable.Lookup(-1236767746));
				this.BlockIdOd = int.MinValue;
				this.BlockIdDo = int.MaxValue;
			}
		}

		public string GetJSon()
		{
			return Converter.ToJson<RemoteExportChduPars>(this);
		}
	}
}
