/*
 * Describes the device inside RemoteBramelinInfo: version text, two serial numbers, a long block
 * count PocetBlokov and six state flags, all bound as data members with no logic of their own.
 */
using System.Runtime.Serialization;

namespace BrameLinViewer.RemoteHandlers
{
	[DataContract]
	public class RemoteChduInfo
	{
		[DataMember]
		public string Verzia
		{
			get; set;
		}

		[DataMember]
		public string SerioveCislo
		{
			get; set;
		}

		[DataMember]
		public string ExterneSerioveCislo
		{
			get; set;
		}

		[DataMember]
		public long PocetBlokov
		{
			get; set;
		}

		[DataMember]
		public bool JeRegistrovane
		{
			get; set;
		}

		[DataMember]
		public bool JePripojene
		{
			get; set;
		}

		[DataMember]
		public bool JeNahrateAU
		{
			get; set;
		}

		[DataMember]
		public bool JeNahrateIU
		{
			get; set;
		}

		[DataMember]
		public bool JePouzivane
		{
			get; set;
		}

		[DataMember]
		public bool JeZamknute
		{
			get; set;
		}
	}
}
