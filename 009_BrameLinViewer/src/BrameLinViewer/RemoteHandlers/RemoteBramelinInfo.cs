/*
 * Holds the service's status report: device details in Chdu, dates received as strings, counters,
 * version strings, a total, IU and AU flags, identifiers and configuration values. Each date
 * string has a companion DT property that parses it with BConvert.ToDateTime on every read and
 * substitutes a fixed fallback when the string is null or empty.
 */
using System;
using System.Runtime.Serialization;
using BramelinDrv.CHDU;

namespace BrameLinViewer.RemoteHandlers {
	[DataContract]
	public class RemoteBramelinInfo : RemoteBramelinStatus
	{
		[DataMember]
		public RemoteChduInfo Chdu
		{
			get; set;
		}
		[DataMember]
		public string ExpiraciaAU
		{
			get; set;
		}
		/// <summary>
		/// An empty ExpiraciaAU reads as DateTime.MaxValue, which is later than every real date, so
		/// a comparison against the current date treats it as not yet reached.
		/// </summary>
		public DateTime ExpiraciaAUDT
		{
			get
			{
				if (string.IsNullOrEmpty(this.ExpiraciaAU))
				{
					return System.DateTime.MaxValue;
				}
				return BConvert.ToDateTime(this.ExpiraciaAU);
			}
		}
		[DataMember]
		public int PocetNeprihlasenych
		{
			get; set;
		}
		[DataMember]
		public string DatumNajstarsejSpravy
		{
			get; set;
		}
		/// <summary>
		/// An empty value gives DateTime.MinValue, which sorts before every real date, so a missing
		/// date compares as older than any stored one.
		/// </summary>
		public DateTime DatumNajstarsejSpravyDT
		{
			get
			{
				if (string.IsNullOrEmpty(this.DatumNajstarsejSpravy))
				{
					return DateTime.MinValue;
				}
				return BConvert.ToDateTime(this.DatumNajstarsejSpravy);
			}
		}
		[DataMember]
		public string Verzia
		{
			get; set;
		}
		[DataMember]
		public string VerziaAPI
		{
			get; set;
		}
		[DataMember]
		public decimal Total
		{
			get; set;
		}
		[DataMember]
		public int PosledneCisloDokladu
		{
			get; set;
		}
		[DataMember]
		public string DatumPoslednehoDokladu
		{
			get; set;
		}
		/// <summary>
		/// Follows the same rule as DatumNajstarsejSpravyDT: empty or null gives DateTime.MinValue.
		/// </summary>
		public DateTime DatumPoslednehoDokladuDT
		{
			get
			{
				if (string.IsNullOrEmpty(this.DatumPoslednehoDokladu))
				{
					return DateTime.MinValue;
				}
				return BConvert.ToDateTime(this.DatumPoslednehoDokladu);
			}
		}
		[DataMember]
		public bool JeVynimka48
		{
			get; set;
		}
		[DataMember]
		public bool ZapisaneIU
		{
			get; set;
		}
		[DataMember]
		public bool ZapisaneAU
		{
			get; set;
		}
		[DataMember]
		public bool NacitaneIU
		{
			get; set;
		}
		[DataMember]
		public bool NacitaneAU
		{
			get; set;
		}
		[DataMember]
		public string Dic
		{
			get; set;
		}
		[DataMember]
		public string Dkp
		{
			get; set;
		}
		[DataMember]
		public string PrintTemplatesPath
		{
			get; set;
		}
		[DataMember]
		public string UrlFS
		{
			get; set;
		}
		[DataMember]
		public string RezimFS
		{
			get; set;
		}
		[DataMember]
		public string DatumPoslednejUzavierky
		{
			get; set;
		}
		/// <summary>
		/// Empty or null likewise gives DateTime.MinValue.
		/// </summary>
		public DateTime DatumPoslednejUzavierkyDT
		{
			get
			{
				if (string.IsNullOrEmpty(this.DatumPoslednejUzavierky))
				{
					return DateTime.MinValue;
				}
				return BConvert.ToDateTime(this.DatumPoslednejUzavierky);
			}
		}
		[DataMember]
		public string Identita
		{
			get; set;
		}
		[DataMember]
		public bool AutoLoginOfflineDocuments
		{
			get; set;
		}
		[DataMember]
		public bool JeOnline
		{
			get; set;
		}
		[DataMember]
		public string DatumServera
		{
			get; set;
		}
		/// <summary>
		/// Unlike the other date accessors, an empty DatumServera falls back to the local
		/// DateTime.Now, so two reads can return different values.
		/// </summary>
		public DateTime DatumServeraDT
		{
			get
			{
				if (string.IsNullOrEmpty(this.DatumServera))
				{
					return DateTime.Now;
				}
				return BConvert.ToDateTime(this.DatumServera);
			}
		}
		[DataMember]
		public string WatchDog
		{
			get; set;
		}
		[DataMember]
		public string NazovEKasy
		{
			get; set;
		}
		[DataMember]
		public string Trace
		{
			get; set;
		}
		[DataMember]
		public string ExpiraciaLicencie
		{
			get; set;
		}
		/// <summary>
		/// An empty license expiry reads as DateTime.MaxValue, the same fallback ExpiraciaAUDT
		/// uses.
		/// </summary>
		public DateTime ExpiraciaLicencieDT
		{
			get
			{
				if (string.IsNullOrEmpty(this.ExpiraciaLicencie))
				{
					return DateTime.MaxValue;
				}
				return BConvert.ToDateTime(this.ExpiraciaLicencie);
			}
		}

		public RemoteBramelinInfo()
		{
		}
	}
}
