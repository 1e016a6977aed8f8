/*
 * Binds a BosConnector to a site URL built from a base address and a public key, then sends
 * "setdata" requests through it. The constructor builds one reusable request that carries the key
 * as BisCode. SetData() sends that request to the bound URL. The overloads that take a URL swap
 * the connector's Url under a lock, send, and restore it in a finally block. ModuleSetData builds
 * a new request on every call, and the responses are wrapped in BosSiteResponse subclasses that
 * read named fields from the underlying response.
 */
using Talterix;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading;
using BramelinDrv.Tools;

namespace BramelinDrvAPI
{
    sealed class BisConnector
    {
        public sealed class BisSetDataRequest : BosConnector.BosSetDataRequest
        {
            public BisSetDataRequest()
            {
                // Every request starts out aimed at module "taximeter/setdata"; ModuleSetData then
                // retargets its own instances.
                InitForModule("taximeter/setdata");
            }
        }

        public sealed class BisSetDataResponse : BosSiteResponse
        {
            internal BisSetDataResponse(Talterix.BosConnector.BosSetDataResponse inst) : base(inst)
            { }
            public string Action
            {
                get { return bosResponse.GetValue("Action"); }
            }
            public string Content
            {
                get { return bosResponse.GetValue("Content"); }
            }
            /// <summary>
            /// The key is lowercase "pk", which matches the key ModuleSetData sends.
            /// </summary>
            public string PK
            {
                get { return bosResponse.GetValue("pk"); }
            }
        }
        public sealed class BisModuleResponse : BosSiteResponse
        {
            internal BisModuleResponse(Talterix.BosConnector.BosSetDataResponse inst) : base(inst)
            {  }
        }
        #region properties
        private BosConnector mBosConnector;
        private BisSetDataRequest mSetDataRequest;
        private string mPublicKey;
        private int mTimeout;
        public string URL
        {
            get { return mBosConnector.Url; }
        }
        public string PublicKey
        {
            get { return mPublicKey; }
            set { mPublicKey = value; }
        }
        /// <summary>
        /// Таймаут запроса, мс
        /// </summary>
        public int Timeout
        {
            get { return mTimeout; }
            set { mTimeout = value; }
        }
        #endregion properties
        /// <summary>
        /// Delegates with a timeout of 0, which is passed straight to BosConnector.
        /// </summary>
        public BisConnector(string abis, string abispublickey) : this(abis, abispublickey,0)
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="abis">Урл bis-a</param>
        /// <param name="abispublickey">публичный ключ касиммы</param>
        /// <param name="atimeout">таймаут</param>
        public BisConnector(string abis, string abispublickey, int atimeout)
        {
            PublicKey = abispublickey;
            BosConnector.BosDataRequestValues lvalues = new Talterix.BosConnector.BosDataRequestValues();
            lvalues.Add("BisCode", abispublickey);
            string lsite = string.Empty;
            if (abis.ToLower().Contains("bis"))
                lsite = abis + '/' + abispublickey;
            else
                lsite = abis + "bis/" + abispublickey;
            mBosConnector = new BosConnector(lsite, atimeout);
            // SetBID is given the assembly version as InstVersion.
            mBosConnector.SetBID("InstVersion", BramelinDrvAPI.GetAssemblyVersion());
            // Both SetData overloads send this single request instance.
            mSetDataRequest = new BisSetDataRequest() { Query = "setdata", Values = lvalues };
        }
        /// <summary>
        /// Отправить запрос по новому урлу.
        /// При этом базовый урл не меняется и не используется.
        /// </summary>
        /// <param name="aurl"></param>
        /// <returns></returns>
        /// <exception cref="BramelinDrv.Exceptions.TaxiInternetException"></exception>
        public BisSetDataResponse SetData(string aurl)
        {
            BisSetDataResponse lresp = null;
            // Locking the connector keeps URL swaps serialized, so concurrent callers cannot send
            // to each other's URL. The finally block restores the base URL even when SetData
            // throws, so later calls still reach the original site.
            lock (mBosConnector)
            {
                string lsiteurl = mBosConnector.Url;
                try
                {
                    mBosConnector.Url = aurl;
                    lresp = new BisSetDataResponse(mBosConnector.SetData(mSetDataRequest));
                }
                finally
                {
                    mBosConnector.Url = lsiteurl;
                }
            }
            return lresp;
        }
        /// <summary>
        /// Отправьте запрос на сайт БИС
        /// </summary>
        /// <returns></returns>
        /// <exception cref="BramelinDrv.Exceptions.TaxiInternetException"></exception>
        public BisSetDataResponse SetData()
        {
            // Sends the shared request to whatever Url the connector currently holds.
            return new BisSetDataResponse(mBosConnector.SetData(mSetDataRequest));
        }
        public BisModuleResponse ModuleSetData(string apk, object mixaValue)
        {
            lock (mBosConnector)
            {
                // The bound URL is read under the lock. The overload locks the same object again,
                // which works because C# locks are reentrant on the same thread.
                return ModuleSetData(apk, mixaValue, mBosConnector.Url);
            }
        }
        /// <summary>
        /// Отправьте запрос на модуль
        /// </summary>
        /// <param name="apk">ключ</param>
        /// <param name="mixaValue">значение (любой объект если его можно сериализовать)</param>
        /// <param name="aurl">модуля bis-a</param>
        /// <returns></returns>
        /// <exception cref="BramelinDrv.Exceptions.TaxiInternetException"></exception>
        public BisModuleResponse ModuleSetData(string apk, object mixaValue, string aurl)
        {
            BosConnector.BosDataRequestValues lvalues = new Talterix.BosConnector.BosDataRequestValues();
            lvalues.Add("pk", apk);
            // The value is sent in two forms: Content via StringSerializer with true, and
            // ContentJSON via Json.NET.
            lvalues.Add("Content", StringSerializer.Serialize(mixaValue, true));
            lvalues.Add("ContentJSON", JsonConvert.SerializeObject(mixaValue));
            lvalues.Add("BisCode", PublicKey);
            BisSetDataRequest lbisrequest = new BisSetDataRequest() { Query = "setdata", Values = lvalues };
            // This replaces the "taximeter/setdata" module set by the constructor, and it affects
            // only this per-call request.
            lbisrequest.InitForModule("BIS-Connector");
            BisModuleResponse lresp;
            // Uses the same swap-and-restore as SetData(string), so the connector's base URL
            // survives a failed call.
            lock (mBosConnector)
            {
                lresp = null;
                string lsiteurl = mBosConnector.Url;
                try
                {
                    mBosConnector.Url = aurl;
                    lresp = new BisModuleResponse(mBosConnector.SetData(lbisrequest));
                }
                finally
                {
                    mBosConnector.Url = lsiteurl;
                }
            }
            return lresp;
        }
    }
}
