using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// The Bramelin DRV API base class for receipt information API Pars.
    /// </summary>
    public class BramelinDrvAPIDokladInfoPars : IRestApiParams
    {
        private long mBlockId;
        private int mCisloDokladu;
        private int mRok;
        private int mMesiac;
        private string mChduIdentifikator;
        private string mExterneId;
        private DateTime mDatumOd;
        private DateTime mDatumDo;

        public BramelinDrvAPIDokladInfoPars()
        {
            // The defaults make the date window open-ended, so a request that sets neither bound
            // is not narrowed by date.
            DatumOd = DateTime.MinValue;
            DatumDo = DateTime.MaxValue;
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
        /// Dátoma čas vystavenia dokladu je väčšie ako, platí pre všetky doklady
        /// </summary>
        public DateTime DatumOd
        {
            get { return mDatumOd; }
            set { mDatumOd = value; }
        }

        /// <summary>
        /// Dátoma čas vystavenia dokladu je menšie ako, platí pre všetky doklady
        /// </summary>
        public DateTime DatumDo
        {
            get { return mDatumDo; }
            set { mDatumDo = value; }
        }

        /// <summary>
        /// Unikátny identifikátor hardware ID eKasy dodaný daňovým úradom
        /// </summary>
        public string ChduIdentifikator
        {
            get { return mChduIdentifikator; }
            set { mChduIdentifikator = value; }
        }

        /// <summary>
        /// Externé ID uložené v doklade
        /// </summary>
        public string ExterneId
        {
            get { return mExterneId; }
            set { mExterneId = value; }
        }

        #region IRestApiParams Members

        /// <summary>
        /// The action name the REST layer uses to route this request; it must stay paired with the
        /// response type below.
        /// </summary>
        public string GetRestAction()
        {
             return "INFO";
        }

        /// <summary>
        /// Callers use this type to read the response, so it must match what the INFO action
        /// returns.
        /// </summary>
        public Type GetResponseType()
        {
            return typeof(BramelinDrvAPIDokladInfoStatus);
        }

        #endregion
    }
}
