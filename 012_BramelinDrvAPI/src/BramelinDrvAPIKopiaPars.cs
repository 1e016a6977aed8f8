using System;
using System.Xml.Serialization;
using BramelinDrv;
using Newtonsoft.Json;

namespace BramelinDrvAPI
{
    /// <summary>
    /// The Bramelin DRV API base class for duplicate receipt API Pars.
    /// </summary>
    [XmlRoot("KopiaDokladu")]
    public class BramelinDrvAPIKopiaPars : IRestApiParams
    {
        private long mBlockId;
        private int mCisloDokladu;
        private int mRok;
        private int mMesiac;
        private string mChduId;
        private string mExterneId;    
        private TlacVystup mTlacVystup;
        private string mPrinter;

        /// <summary>
        /// Numeric fields default to zero and the strings to null, so the caller must say which
        /// receipt to copy.
        /// </summary>
        public BramelinDrvAPIKopiaPars()
        {
        }

        /// <summary>
        /// Unikátne číslo bloku
        /// </summary>
        public long BlockId
        {
            get { return mBlockId; }
            set { mBlockId = value; }
        }

        /// <summary>
        /// Riadne poradové číslo dokladu
        /// </summary>
        public int CisloDokladu
        {
            get { return mCisloDokladu; }
            set { mCisloDokladu = value; }
        }

        /// <summary>
        /// Rok vystavenia dokladu
        /// </summary>
        public int Rok
        {
            get { return mRok; }
            set { mRok = value; }
        }

        /// <summary>
        /// Mesiac vystavenia dokladu
        /// </summary>
        public int Mesiac
        {
            get { return mMesiac; }
            set { mMesiac = value; }
        }

        /// <summary>
        /// Unikátny identifikátor hardware ID eKasy dodaný daňovým úradom
        /// </summary>
        public string ChduIdentifikator
        {
            get { return mChduId; }
            set { mChduId = value; }
        }

        /// <summary>
        /// Externé ID uložené v doklade
        /// </summary>
        public string ExterneId
        {
            get { return mExterneId; }
            set { mExterneId = value; }
        }

        /// <summary>
        /// Voľba spôsobu výstupu REALTLAC/REALBIZD preddefinované v nastavení
        /// </summary>
        public TlacVystup TlacVystup
        {
            // Chooses how the copy is output; the choices are set up in the settings.
            get { return mTlacVystup; }
            set { mTlacVystup = value; }
        }

        /// <summary>
        /// API Output printer name.
        /// </summary>
        [JsonProperty("printer")]
        public string Printer
        {
            get { return mPrinter; }
            set { mPrinter = value; }
        }


        #region IRestApiParams Members

        /// <summary>
        /// The action name must stay paired with the response type below.
        /// </summary>
        public string GetRestAction()
        {
            return "KOPIA";
        }

        public Type GetResponseType()
        {
            return typeof(BramelinDrvAPIKopiaStatus);
        }

        #endregion
    }
}
