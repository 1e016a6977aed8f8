/*
 * Defines the request that asks API/StavDokladu.ashx for the state of one receipt, identified by a
 * block number and a CHDU identifier. It also defines the status its answer is read into. That
 * status adds the receipt's current state, login count and date, numbers, type, value, unique
 * block identifier and QR code to the common BramelinStatus fields.
 */
using System;
using BramelinDrv;

namespace BramelinDrvAPI
{
    public class BramelinStavDokladuParams : IRestApiParams
    {
        private long cisloBloku;
        private string chduIdentifikator;

        public BramelinStavDokladuParams()
        {
        }

        public long CisloBloku { get => cisloBloku; set => cisloBloku = value; }
        public string ChduIdentifikator { get => chduIdentifikator; set => chduIdentifikator = value; }

        /// <summary>
        /// The action and the response type belong together, because the answer from this endpoint
        /// is read as the type returned on the next line.
        /// </summary>
        public string GetRestAction() => "API/StavDokladu.ashx";
        public Type GetResponseType() => typeof(BramelinStavDokladuStatus);
    }

    public class BramelinStavDokladuStatus : BramelinStatus
    {
        BramelinStavDokladu aktualnyStavDokladu;
        int pocetPrihlaseni;
        DateTime datumPrihlasenia;
        string externeCislo;
        int cisloDokladu;
        string typDokladu;
        decimal hodnotaDokladu;
        string uniqueBlockIdentifier;
        string qRCode;

        public BramelinStavDokladuStatus()
        {
        }

        /// <summary>
        /// A failure built from an exception leaves every receipt field at its default, for example
        /// HodnotaDokladu 0 and QRCode null.
        /// </summary>
        internal BramelinStavDokladuStatus(Exception ex) : base(ex)
        {
        }

        public BramelinStavDokladu AktualnyStavDokladu { get => aktualnyStavDokladu; set => aktualnyStavDokladu = value; }
        public int PocetPrihlaseni { get => pocetPrihlaseni; set => pocetPrihlaseni = value; }
        public DateTime DatumPrihlasenia { get => datumPrihlasenia; set => datumPrihlasenia = value; }
        public string ExterneCislo { get => externeCislo; set => externeCislo = value; }
        public int CisloDokladu { get => cisloDokladu; set => cisloDokladu = value; }
        public string TypDokladu { get => typDokladu; set => typDokladu = value; }
        public decimal HodnotaDokladu { get => hodnotaDokladu; set => hodnotaDokladu = value; }
        public string UniqueBlockIdentifier { get => uniqueBlockIdentifier; set => uniqueBlockIdentifier = value; }
        public string QRCode { get => qRCode; set => qRCode = value; }
    }
}
