using BramelinDrv;
using BramelinDrv.CHDU;


namespace BramelinDrvAPI
{
    /// <summary>
    /// Result of an export to or from the protected data store, with the block and message counts.
    /// </summary>
    public class ExportChduStatus : BramelinStatus
    {
        public ExportChduStatus()
            : base()
        {

        }

        /// <summary>
        /// Copies every field of the engine's export state. The base constructor is invoked
        /// implicitly.
        /// </summary>
        internal ExportChduStatus(Exportstate stat)
        {
            PocetBlokov = stat.BlockCount;
            PocetSprav = stat.MessageCount; 
            OK = stat.OK;
            ErrorCode = stat.ErrorCode;
            Message = stat.Message;
        }

        private long pocetSprav;
        /// <summary>
        /// Početspráv, ktoré boli exportované do ChDU SD karty.
        /// </summary>
        public long PocetSprav
        {
            get { return pocetSprav; }
            set { pocetSprav = value; }
        }

        private long pocetBlokov;
        /// <summary>
        /// Počet blokov, ktoré obsahujú správy pre CHDÚ SD kartu.
        /// </summary>
        public long PocetBlokov
        {
            get { return pocetBlokov; }
            set { pocetBlokov = value; }
        }
    }
}
