// Stand-in for BramelinDevices, the devices attached to the register: payment-card terminal
// (TalterixPosLib.PosTerminal stand-in), scale and barcode scanner. Compiled into BramelinDrvAPI.dll
// (linked from 012_BramelinDrvAPI/BramelinDrvAPI.csproj). The scale reads 0 kg until something sets
// its weight; the scanner only records the URL its codes are sent to.
using System;
using TalterixPosLib;

namespace BramelinDrvAPI
{
    public class BramelinDevices
    {
        /// <summary>Serializes the requests to the card terminal.</summary>
        public static readonly object cardTerminalLock = new object();

        /// <summary>Serializes the requests to the scanner.</summary>
        public static readonly object skenerLock = new object();

        private readonly BramelinDrvAPI api;
        private static readonly PosTerminal terminal = new PosTerminal();
        private decimal vaha = 0;
        private string skenerUrl = null;
        private bool skenerZapnuty = false;

        public BramelinDevices(BramelinDrvAPI api)
        {
            this.api = api;
        }

        public BramelinDrvAPI GetDriverApi()
        {
            return api;
        }

        public object PlatbaKartouBarista(BramelinPlatbaKartouParams pars)
        {
            try
            {
                return new BramelinPosTerminalStatus(terminal.Sale(pars.Suma, pars.IdTransakcie));
            }
            catch (Exception ex)
            {
                return new BramelinPosTerminalStatus(ex, (PosResponse)null);
            }
        }

        public object StornoPlatbyBarista(BramelinStornoPlatbyParams pars)
        {
            try
            {
                return new BramelinPosTerminalStatus(terminal.Void(pars.IdStornoTransakcie, pars.Suma, pars.VarSymbol));
            }
            catch (Exception ex)
            {
                return new BramelinPosTerminalStatus(ex, (PosResponse)null);
            }
        }

        public object VrateniePlatbyBarista(BramelinVrateniePlatbyParams pars)
        {
            try
            {
                return new BramelinPosTerminalStatus(terminal.Refund(pars.Suma, pars.VarSymbol));
            }
            catch (Exception ex)
            {
                return new BramelinPosTerminalStatus(ex, (PosResponse)null);
            }
        }

        public object UzavierkaTerminaluBarista(BramelinUzavierkaTerminaluParams pars)
        {
            try
            {
                return new BramelinPosTerminalStatus(terminal.CloseBatch(pars.Predbezna));
            }
            catch (Exception ex)
            {
                return new BramelinPosTerminalStatus(ex, (PosResponse)null);
            }
        }

        public object DajVahuBarista(BramelinDajVahuParams pars)
        {
            BramelinDajVahuStatus status = new BramelinDajVahuStatus();
            status.Vaha = vaha;
            return status;
        }

        public object WeighScaleCommandBarista(BramelinVynulujVahuParams pars)
        {
            vaha = 0;
            return new BramelinStatus();
        }

        public object WeighScaleCommandBarista(BramelinPrikazyPreVahuParams pars)
        {
            return new BramelinPrikazyPreVahuStatus();
        }

        public object RegistrujSkener(BramelinRegistrujSkenerParams pars)
        {
            skenerUrl = pars.Url;
            return new TaxiRegisterScannerStatus();
        }

        public object BarcodeScannerCommandBarista(BramelinOdregistrujSkenerParams pars)
        {
            skenerUrl = null;
            return new TaxiRegisterScannerStatus();
        }

        public object ZapniSkener(BramelinZapniSkenerParams pars)
        {
            skenerZapnuty = true;
            return new TaxiRegisterScannerStatus();
        }

        public object BarcodeScannerCommandBarista(BramelinVypniSkenerParams pars)
        {
            skenerZapnuty = false;
            return new TaxiRegisterScannerStatus();
        }
    }
}
