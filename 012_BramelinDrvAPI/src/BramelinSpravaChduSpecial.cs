/*
 * Pairs the query for one CHDU message with the result type it is read into. The params name a
 * block number, a message number and an optional filter. The status extends BramelinStatus with
 * the message's position, block count, print state, type, stored request and response texts, print
 * parameters and stamp.
 */
using System;
using System.Xml.Serialization;
using BramelinDrv.Pos;
using BramelinDrv;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Request for API/SpravaChdu.ashx; the response is read as BramelinSpravaChduStatus, so
    /// GetRestAction and GetResponseType must change together.
    /// </summary>
    public class BramelinSpravaChduParams : IRestApiParams
    {
        /// <summary>
        /// With nothing set, both numbers are 0 and the filter is null, and the object is sent in
        /// that state.
        /// </summary>
        private long cisloBloku;
        private long cisloSpravy;
        private BramelinFilterSpravy filter;

        public BramelinSpravaChduParams()
        {
        }

        public long CisloBloku { get => cisloBloku; set => cisloBloku = value; }
        public long CisloSpravy { get => cisloSpravy; set => cisloSpravy = value; }
        public BramelinFilterSpravy Filter { get => filter; set => filter = value; }

        public string GetRestAction() => "API/SpravaChdu.ashx";
        public Type GetResponseType() => typeof(BramelinSpravaChduStatus);
    }
     
    public class BramelinSpravaChduStatus : BramelinStatus
    {
        private long zaciatokSpravy;
        private int pocetBlokov;
        private bool jeTlacena;
        private TypSpravy typSpravy;
        private string request;
        private string response;
        private string printParams;
        private string serviceMessage;
        private string stamp;
        private long indexBloku;

        public BramelinSpravaChduStatus()
        {
        }

        /// <summary>
        /// Builds a failed result through the BramelinStatus(Exception) constructor. Every
        /// message-specific field keeps its default, for example PocetBlokov 0 and Stamp null.
        /// </summary>
        internal BramelinSpravaChduStatus(Exception ex) : base(ex)
        {
        }

        public long ZaciatokSpravy { get => zaciatokSpravy; set => zaciatokSpravy = value; }
        public int PocetBlokov { get => pocetBlokov; set => pocetBlokov = value; }
        public bool JeTlacena { get => jeTlacena; set => jeTlacena = value; }
        public TypSpravy TypSpravy { get => typSpravy; set => typSpravy = value; }
        public string Request { get => request; set => request = value; }
        public string Response { get => response; set => response = value; }

        public string PrintParams { get => printParams; set => printParams = value; }
        public string ServiceMessage { get => serviceMessage; set => serviceMessage = value; }
        public string Stamp { get => stamp; set => stamp = value; }
        public long IndexBloku { get => indexBloku; set => indexBloku = value; }
    }
}
