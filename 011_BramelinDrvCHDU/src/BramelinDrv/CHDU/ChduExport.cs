using System;
using System.Threading;

namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Nastavenie exportu CHDU
    /// </summary>
    public class ChduExportSettings
    {
        /// <summary>Cielovy subor</summary>
        public string FileName { get; set; }
        /// <summary>Filter sprav; null exportuje vsetko</summary>
        public IChduFilter Filter { get; set; }
        /// <summary>Druh exportu (obraz CHDU, spravy, XML)</summary>
        public EFilterMode ExportMode { get; set; }
        /// <summary>Export zacne od posledneho startovacieho bloku</summary>
        public bool StartChdu { get; set; }
        /// <summary>Minimalny pocet blokov obrazu CHDU</summary>
        public long MinimalExportBlockCount { get; set; }
        /// <summary>Priebeh a zrusenie exportu</summary>
        public ChangeExportingChduState ChangeExporting { get; set; }
    }

    /// <summary>
    /// Vysledok exportu
    /// </summary>
    public class Exportstate
    {
        public bool OK { get; set; }
        public int ErrorCode { get; set; }
        public string Message { get; set; }
        public long MessageCount { get; set; }
        public long BlockCount { get; set; }
    }

    /// <summary>
    /// Priebeh exportu
    /// </summary>
    public class ExportingChduEventArgs : EventArgs
    {
        public long Possition { get; set; }
        public long Length { get; set; }
        public long ExportedBlocks { get; set; }
        public long ExportedMessages { get; set; }
    }

    /// <summary>
    /// Oznamovanie priebehu exportu a jeho zrusenie
    /// </summary>
    public class ChangeExportingChduState
    {
        public ChangeExportingChduState(Action<ExportingChduEventArgs> changeExportingState, CancelationTokenChdu cancelation)
        {
            ChangeExportingState = changeExportingState;
            Cancelation = cancelation;
        }

        public Action<ExportingChduEventArgs> ChangeExportingState { get; private set; }

        public CancelationTokenChdu Cancelation { get; private set; }

        public void ChangeState(ExportingChduEventArgs e)
        {
            if (ChangeExportingState != null)
            {
                ChangeExportingState(e);
            }
        }
    }

    /// <summary>
    /// Zdroj poziadavky na zrusenie dlhej operacie nad CHDU
    /// </summary>
    public class CancelationTokenSourceChdu
    {
        private int canceled;

        public CancelationTokenSourceChdu()
        {
            Token = new CancelationTokenChdu(this);
        }

        public CancelationTokenChdu Token { get; private set; }

        public bool IsCancelationRequested
        {
            get { return Volatile.Read(ref canceled) != 0; }
        }

        public void Cancel()
        {
            Interlocked.Exchange(ref canceled, 1);
        }
    }

    /// <summary>
    /// Poziadavka na zrusenie dlhej operacie nad CHDU
    /// </summary>
    public class CancelationTokenChdu
    {
        private readonly CancelationTokenSourceChdu source;

        public CancelationTokenChdu(CancelationTokenSourceChdu source)
        {
            this.source = source;
        }

        public bool IsCancelationRequested()
        {
            return source != null && source.IsCancelationRequested;
        }

        public void ThrowIfCancelationRequested()
        {
            if (IsCancelationRequested())
            {
                throw new BramelinDrvCancelException("Operation was canceled.");
            }
        }
    }

    /// <summary>
    /// Operacia bola zrusena (CancelationTokenChdu)
    /// </summary>
    [Serializable]
    public class BramelinDrvCancelException : Exception
    {
        public BramelinDrvCancelException(string message) : base(message)
        {
        }
    }
}
