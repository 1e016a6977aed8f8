/*
 * Connects the program to a fiscal device through the BramelinDrvAPI client and exposes it as one
 * partial FM class for a point-of-sale caller. Inicializacia builds the driver settings, either
 * for a local COM port or for a REST service, calls Init, and only on success loads device data
 * and sets _OK. Almost every public method returns false, 0 or a fixed value while OK is false, so
 * Inicializacia must succeed first and Destroy ends the session. A receipt is built in order:
 * ParagonVytvorit creates the Paragon object, the ParagonPolozkaPridat variants add items, and
 * ParagonUzatvorit prints it.
 */
using System;
using System.Collections.Generic;
using System.Management;
using BramelinDrvAPI;

namespace ObneDor.FiscalModul.TordelixBrameLin
{
    public partial class FM
    {
        /// <summary>
        /// Returns true only when the client was created, Init reported no exception and ErrorCode
        /// 0, the printer test passed and the protocol version is high enough. A nonzero
        /// WarningCode is reported through MBv but does not stop start-up. _OK is cleared first, so
        /// a failed or repeated call leaves the module marked not ready until this method reaches
        /// its own assignment.
        /// </summary>
        public bool Inicializacia()
        {
            string ChybovaSprava = string.Empty;

            Exception ExceptionDetail;
            BramelinDrvAPI.BramelinDrvAPIInitResult BramelinStatus = null;
            string PouzivaComPort;

            LogZapis(string.Format("Inicializácia, verzia: {0} ({1})", VerziaFM, VerziaFMDatum));

            _OK = false;

            Splash.Text($"Štart {Nazov}");

            try
            {
                // A failure to turn off power saving is caught and ignored. Because the Splash
                // text comes after Vypnut, that text appears only when Vypnut does not throw.
                Uspora.Vypnut();
                Splash.Text("Vypnutie úsporného režimu počítača");
            }
            catch (Exception ex)
            {
                ExceptionDetail = ex;
            }

            try
            {
                // A failure in either constructor nulls both objects, so the check that follows
                // returns false whichever constructor threw.
                Client = new BramelinDrvAPI.BramelinDrvAPI();
                Config = new BramelinDrvAPISettings();
            }
            catch (Exception ex)
            {
                ExceptionDetail = ex;

                Splash.Schovat();
                MBx("Inicializácia neúspešná!", ExceptionDetail.Message, "");

                Client = null;
                Config = null;
            }

            if (Client == null || Config == null)
            {
                return false;
            }

            Config.DKP = DKP;
            Config.FsServiceTimeout = TimeOut;
            // With WatchDogNone, the watchdog event in the settings stays off for this session.
            Config.WatchDogEvent = BramelinDrvAPIWatchDogEvent.WatchDogNone;

            Config.KontrolovatHodnotyPlatidiel = false;

            // AutoConnectChduModeLastActive is used here. VratComPortPodlaDKP uses
            // AutoConnectChduModeDisabled, so there each port is tried only as named.
            Config.ChduSettings.AutoConnect = EAutoConnectChduMode.AutoConnectChduModeLastActive;

            // Heslo, the print template path and the COM port are set only for a local connection.
            // In REST mode only the service URL and the shared settings below are filled in.
            if (!RestAPI)
            {
                Config.Heslo = Heslo;

                if (!string.IsNullOrEmpty(CestaPrintDefinitions))
                {
                    Config.PrintTemplatesPath = CestaPrintDefinitions;
                }

                // ak je nastaveny com port na COM0 == automaticka detekcia
                if (ComPort != "COM0")
                {
                    // For RDP a "$" is put before the port. For example, ComPort "COM3" with RDP
                    // true gives PortName "$COM3" and the Splash text "port COM3 (RDP)". For COM0
                    // no PortName is set at all.
                    Config.ChduSettings.PortName = (RDP ? "$" : string.Empty) + ComPort;
                    PouzivaComPort = string.Format("port {0}", ComPort) + (RDP ? " (RDP)" : string.Empty);
                }
                else
                {
                    PouzivaComPort = "automatická detekcia portu";
                }
            }
            else
            {
                Config.ServiceSettings = new BramelinDrvAPIRestSvcSettings() { Url = RestUrl };
                PouzivaComPort = "REST API";
            }

            // The trace file always goes under CestaHDD, for both the local and the REST
            // connection.
            Config.TraceFile = System.IO.Path.Combine(CestaHDD, "trace.log");

            // nastavenie uroven vypisovania do tracu
            Config.TraceLevel = 2;

            // pripojenie 
            Splash.Text(string.Format("Pripájanie k CHDÚ, {0}", PouzivaComPort));

            try
            {
                // Any exception text ends up in ChybovaSprava. The branches below then check the
                // exception first, then ErrorCode, then WarningCode.
                BramelinStatus = Client.Init(Config);
            }
            catch (Exception ex)
            {
                ExceptionDetail = ex;
                ChybovaSprava = ExceptionDetail.Message;
            }

            // Init failure is detected through the exception text. An exception with an empty
            // message does not trigger this branch, and BramelinStatus would then still be null at
            // the ErrorCode check.
            if (!string.IsNullOrEmpty(ChybovaSprava))
            {
                Splash.Schovat();

                MBx("Inicializácia neúspešná! (Exception)", ChybovaSprava, "");
                return false;
            }

            // Message is the same field for the error and the warning text. Only the code shown
            // next to it differs.
            if (BramelinStatus.ErrorCode != 0)
            {
                Splash.Schovat();

                MBx("Inicializácia s chybou!", string.Format("ErrorCode: {0}, Message: {1}", BramelinStatus.ErrorCode, BramelinStatus.Message), "");
                return false;
            }

            if (BramelinStatus.WarningCode != 0)
            {
                Splash.Schovat();

                MBv("Inicializácia s varovaním!", string.Format("WarningCode: {0}, Message: {1}", BramelinStatus.WarningCode, BramelinStatus.Message), "");
            }

            // _OK becomes true before the printer test and the data loading, so the helper calls
            // that follow run with the module already marked ready. A failed printer test sets it
            // back to false.
            _OK = true;

            // test tlaciarni pred tlacou
            if (!TestTlaciarnePredTlacou())
            {
                Splash.Schovat();

                _OK = false;
                return false;
            }

            // nacitanie informacii z CHDU
            Splash.Text("Načítanie informácií z CHDÚ");

            // nacitanie sirky tlacovej zostavy
            _SirkaTlace = PocetZnakovNaRiadok();

            // nacitanie identifikacnych udajov
            NacitajIdentifikacneUdaje();

            // nacitanie info
            NacitajBramelinInfo();

            _ParagonTextHeader = VratParagonTextHeader();
            _ParagonTextFooter = VratParagonTextFooter();

            // The field is stored inverted. It is true when the drawer should not open for card
            // payments.
            _ZasuvkaNeotvaratPriPlatbeKartou = !VratZasuvkaSaBudeOtvaratPriPlatbeKartou();

            _JeMoznyPredaj = true;

            // posledny doklad a priebezna uzavierka
            _UzavierkaPriebeznaPoslednyDoklad = PoslednyDoklad();
            // PoslednyDoklad and VratUzavierkaPriebezna run after _OK is set, so the
            // running-closure values used by the TotalZaDen methods are loaded at start-up.
            _UzavierkaPriebezna = VratUzavierkaPriebezna();

            // kontrola verzie protokolu
            if (ProtokolVersion < ProtokolVyzadovanyVersion)
            {
                Splash.Schovat();

                if (!RestAPI)
                {
                    MBx($@"Vyžaduje sa vyššia verzia komunikačného protokolu (aktuálna: ""{ProtokolVersion}"", vyžadovaná: ""{ProtokolVyzadovanyVersion}"")!{Environment.NewLine}{Environment.NewLine}Pre správne fungovanie je potrebné aktualizovať Tordelix BrameLin knižnice.", "", "");
                }
                else
                {
                    MBx($@"Vyžaduje sa vyššia verzia komunikačného protokolu (aktuálna: ""{ProtokolVersion}"", vyžadovaná: ""{ProtokolVyzadovanyVersion}"")!{Environment.NewLine}{Environment.NewLine}Pre správne fungovanie je potrebné aktualizovať Tordelix BrameLin REST API server (minimálna verzia: ""{constRasVyzadovany}"") na počítači kde je pripojené CHDÚ!", "", "");
                }

                return false;
            }

            // displej
            DisplayInicializacia();

            Splash.Schovat();

            return true;
        }

        /// <summary>
        /// Finds the device's COM port number by trying each CP210x port from VratComPorty with the
        /// given DKP and password. Returns 0 if no port answers, if the list is empty, if the
        /// client cannot be created or if the port name is not numeric. This method is static and
        /// uses its own client, so it does not touch the instance Client, Config or _OK.
        /// </summary>
        public static int VratComPortPodlaDKP(string pDKP, string pHeslo)
        {
            BramelinDrvAPI.BramelinDrvAPI Client;
            BramelinDrvAPI.BramelinDrvAPIInitResult BramelinStatus = null;

            BramelinDrvAPISettings Config;
            int iComPort;

            List<string> ComPorty = VratComPorty();

            try
            {
                Client = new BramelinDrvAPI.BramelinDrvAPI();
                Config = new BramelinDrvAPISettings();
            }
            catch (Exception)
            {
                Client = null;
                Config = null;
            }

            if (Client == null || Config == null)
            {
                return 0;
            }

            Config.DKP = pDKP;
            Config.WatchDogEvent = BramelinDrvAPIWatchDogEvent.WatchDogNone;
            // Auto-connect is disabled so that Init tests exactly the port written into PortName
            // on each pass.
            Config.ChduSettings.AutoConnect = EAutoConnectChduMode.AutoConnectChduModeDisabled;
            Config.Heslo = pHeslo;

            foreach (string ComPort in ComPorty)
            {
                Config.ChduSettings.PortName = ComPort;

                try
                {
                    BramelinStatus = Client.Init(Config);
                    Client.Close();
                }
                catch (Exception)
                {
                }

                // BramelinStatus is not reset on each pass, so if Init throws, the result from the
                // previous port is tested again. Client.Close runs before this test, so the port
                // is only probed and left closed.
                if (BramelinStatus != null && BramelinStatus.ErrorCode == 0)
                {
                    try
                    {
                        // The number is parsed from the port name with "COM" removed. For example,
                        // "COM5" gives 5. A name that has any other text left after the removal
                        // fails conversion and returns 0 rather than trying the next port.
                        iComPort = Convert.ToInt32(Config.ChduSettings.PortName.Replace("COM", String.Empty));
                        return iComPort;
                    }
                    catch (Exception)
                    {
                        return 0;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Lists serial ports through a WMI query on Win32_SerialPort, keeping only those whose
        /// Name contains "Silicon Labs CP210x". The match ignores case because both sides are
        /// lowercased. DeviceID values such as "COM3" are returned. Any exception, including a port
        /// with a null Name, ends the scan and returns the ports collected so far, or an empty
        /// list.
        /// </summary>
        private static List<string> VratComPorty()
        {
            List<string> Predvolby = new List<string>();

            try
            {
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher(@"root\cimv2", "SELECT * FROM Win32_SerialPort"))
                {
                    foreach (var obj in mos.Get())
                    {
                        ManagementObject mo = (System.Management.ManagementObject)obj;

                        if (mo["Name"].ToString().ToLower().Contains("Silicon Labs CP210x".ToLower()))
                        {
                            Predvolby.Add(mo["DeviceID"].ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return Predvolby;
        }

        /// <summary>
        /// Always returns true. A failure in Client.Close is swallowed, and _OK is cleared and
        /// DisplayDestroy runs whether Close succeeded or not.
        /// </summary>
        public bool Destroy()
        {
            if (Client != null)
            {
                try
                {
                    Client.Close();
                }
                catch (Exception)
                {
                }
            }

            _OK = false;

            DisplayDestroy();

            return true;
        }

        public int Ping()
        {
            return 0;
        }

        public bool Reset()
        {
            return true;
        }

        /// <summary>
        /// Each wrapper from here on returns false, or its empty value, while OK is false.
        /// Otherwise it forwards to the matching device call.
        /// </summary>
        public bool ZasuvkaOtvorit(int Zasuvka)
        {
            if (!OK)
            {
                return false;
            }

            return OpenDrawer(Zasuvka);
        }

        public bool LCDText(string Riadok1, string Riadok2)
        {
            if (!OK)
            {
                return false;
            }

            return DisplayText(Riadok1, Riadok2);
        }

        public bool LCDTextVymazat()
        {
            if (!OK)
            {
                return false;
            }

            return DisplayClear();
        }

        public bool LCDDatumCas()
        {
            if (!OK)
            {
                return false;
            }

            // The date is formatted as dd.MM.yyyy HH:mm with two leading spaces on the first line,
            // and the second line is empty. It goes through LCDText, so the OK check runs twice.
            return LCDText(string.Format("  {0:dd.MM.yyyy HH:mm}", DateTime.Now), "");
        }

        /// <summary>
        /// When OK is true this always returns the fixed text "DEVELOPER". It does not query the
        /// device.
        /// </summary>
        public string Stav()
        {
            if (!OK)
            {
                return "Chyba - !OK";
            }

            return "DEVELOPER";
        }

        public bool Beep()
        {
            if (!OK)
            {
                return false;
            }

            return ImmediatelySound();
        }

        /// <summary>
        /// Returns the PC's current local time, not a time read from the device. DateTime.MinValue
        /// marks the not-ready state.
        /// </summary>
        public DateTime DatumCasVrat()
        {
            if (!OK)
            {
                return DateTime.MinValue;
            }

            return DateTime.Now;
        }

        /// <summary>
        /// The input must be exactly 14 characters. It is sliced at offsets 0, 4, 6, 8, 10 and 12
        /// into year, month, day, hour, minute and second and rebuilt as an ISO-style
        /// "yyyy-MM-ddTHH:mm:ss" string for Convert.ToDateTime. Non-digits or an impossible date
        /// make the conversion throw, and the method then returns false instead of calling SetDate.
        /// A null string throws at the Length check.
        /// </summary>
        public bool DatumCasNastav(string YYYYMMDDHHMMSS)
        {
            if (!OK)
            {
                return false;
            }

            if (YYYYMMDDHHMMSS.Length != 14)
            {
                return false;
            }

            string stringCas = string.Format("{0}-{1}-{2}T{3}:{4}:{5}", YYYYMMDDHHMMSS.Substring(0, 4), YYYYMMDDHHMMSS.Substring(4, 2), YYYYMMDDHHMMSS.Substring(6, 2), YYYYMMDDHHMMSS.Substring(8, 2), YYYYMMDDHHMMSS.Substring(10, 2), YYYYMMDDHHMMSS.Substring(12, 2));

            DateTime BramelinCasOd = default(DateTime);
            bool ChybaConvert = false;

            try
            {
                BramelinCasOd = Convert.ToDateTime(stringCas);
            }
            catch (Exception)
            {
                ChybaConvert = true;
            }

            if (ChybaConvert)
            {
                return false;
            }

            return SetDate(BramelinCasOd);
        }

        public bool TreningovyRezim(bool Zapnut)
        {
            if (!OK)
            {
                return false;
            }

            // The flag is stored before the device call, so it keeps the requested value even when
            // BeginTraining or EndTraining returns false.
            TreningovyRezimZapnuty = Zapnut;

            if (Zapnut)
            {
                return BeginTraining();
            }
            else
            {
                return EndTraining();
            }
        }


        public int StavFM()
        {
            if (!OK)
            {
                return 0;
            }

            // FMMode is a fixed string, so the switch always yields 2 when OK is true. 0 means not
            // ready.
            string FMMode = "FP_FS_FISCAL";
            int Stav = 0;

            switch (FMMode)
            {
                case "FP_FS_PREFISCAL":
                    Stav = 1;
                    break;
                case "FP_FS_FISCAL":
                    Stav = 2;
                    break;
                case "FP_FS_READONLY":
                    Stav = 3;
                    break;
            }

            return Stav;
        }

        public int ComPortAutodetect()
        {
            return 0;
        }

        /// <summary>
        /// Reports the OK field of the driver's GetStatus result. Any exception, for example from a
        /// lost connection, gives false.
        /// </summary>
        public bool TestKomunikacie()
        {
            if (!OK)
            {
                return false;
            }

            try
            {
                return Client.GetStatus().OK;
            }
            catch (Exception)
            {
            }

            return false;
        }

        public bool NastavitTlaciaren(int pRychlost)
        {
            if (!OK)
            {
                return false;
            }

            // KontrolovatPripojenie is set to true, and the result is the OK field of the driver
            // response. An exception gives false.
            BramelinDrvAPI.BramelinNastavTlaciarentParams pNastavTlaciaren = new BramelinNastavTlaciarentParams();
            pNastavTlaciaren.KontrolovatPripojenie = true;
            pNastavTlaciaren.Rychlost = pRychlost;

            try
            {
                return Client.NastavRychlostTlaciarne(pNastavTlaciaren).OK;
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// pTyp is not used, and the method always returns true.
        /// </summary>
        public bool NastavitAktivnuTlaciaren(int pTyp)
        {
            return true;
        }

        public bool TlacitStatus()
        {
            if (!OK)
            {
                return false;
            }

            bool ChybaZobraz = false;

            // The return value of ZobrazStatus is not inspected. Only an exception makes this
            // method return false.
            try
            {
                Client.ZobrazStatus(true);
            }
            catch (Exception)
            {
                ChybaZobraz = true;
            }

            return !ChybaZobraz;
        }

        /// <summary>
        /// Returns today's PC date at midnight, without the OK check and without asking the device.
        /// </summary>
        public DateTime DatumCasObchodnyDenVrat()
        {
            return DateTime.Now.Date;
        }

        public int ZostavajuceDU()
        {
            if (!OK)
            {
                return 0;
            }

            // When ready this always returns the fixed count 999. It does not read a value from
            // the device.
            return 999;
        }

        /// <summary>
        /// Has no OK check and is also called from Inicializacia. Any exception, including one from
        /// a null Client before initialization, gives DateTime.MinValue.
        /// </summary>
        public DateTime PoslednyDoklad()
        {
            try
            {
                return Client.BramelinInfo().DatumPoslednehoDokladu;
            }
            catch (Exception)
            {
            }

            return DateTime.MinValue;
        }

        public double TotalZaCelkom()
        {
            try
            {
                // Total is converted to double. An exception, including a null Client, gives 0.
                return Convert.ToDouble(Client.BramelinInfo().Total);
            }
            catch (Exception)
            {
            }

            return 0;
        }

        /// <summary>
        /// Each daily total adds the registered and the unregistered sums of one category from
        /// UzavierkaPriebezna. It returns 0 when the module is not ready or no running closure is
        /// loaded.
        /// </summary>
        public double TotalZaDenPredaj()
        {
            if (!OK)
            {
                return 0;
            }

            DennaUzavierka U = UzavierkaPriebezna;
            if (U == null)
            {
                return 0;
            }

            return Convert.ToDouble(U.SumaPrihlasene.PokladnicnyDoklad + U.SumaNeprihlasene.PokladnicnyDoklad);
        }

        public double TotalZaDenVklad()
        {
            if (!OK)
            {
                return 0;
            }

            DennaUzavierka U = UzavierkaPriebezna;
            if (U == null)
            {
                return 0;
            }

            return Convert.ToDouble(U.SumaPrihlasene.Vklad + U.SumaNeprihlasene.Vklad);
        }

        public double TotalZaDenVyber()
        {
            if (!OK)
            {
                return 0;
            }

            DennaUzavierka U = UzavierkaPriebezna;
            if (U == null)
            {
                return 0;
            }

            // Math.Abs returns the withdrawal total as a positive amount whatever sign is stored.
            // For example, sums of -50 and -20 give 70.
            return Math.Abs(Convert.ToDouble(U.SumaPrihlasene.Vyber + U.SumaNeprihlasene.Vyber));
        }

        public double TotalZaDenUhradaFaktury()
        {
            if (!OK)
            {
                return 0;
            }

            DennaUzavierka U = UzavierkaPriebezna;
            if (U == null)
            {
                return 0;
            }

            return Convert.ToDouble(U.SumaPrihlasene.UhradaFaktury + U.SumaNeprihlasene.UhradaFaktury);
        }

        public int TotalZaDenPocetPredaj()
        {
            if (!OK)
            {
                return 0;
            }

            DennaUzavierka U = UzavierkaPriebezna;
            if (U == null)
            {
                return 0;
            }

            // The count sum is checked, so an overflow throws OverflowException instead of
            // wrapping to a negative count.
            return checked(U.PocetPrihlasene.PokladnicnyDoklad + U.PocetNeprihlasene.PokladnicnyDoklad);
        }


        public int TotalZaDenPocetVklad()
        {
            if (!OK)
            {
                return 0;
            }

            DennaUzavierka U = UzavierkaPriebezna;
            if (U == null)
            {
                return 0;
            }

            return checked(U.PocetPrihlasene.Vklad + U.PocetNeprihlasene.Vklad);
        }

        public int TotalZaDenPocetVyber()
        {
            if (!OK)
            {
                return 0;
            }

            DennaUzavierka U = UzavierkaPriebezna;
            if (U == null)
            {
                return 0;
            }

            return checked(U.PocetPrihlasene.Vyber + U.PocetNeprihlasene.Vyber);
        }

        public int TotalZaDenPocetUhradaFaktury()
        {
            if (!OK)
            {
                return 0;
            }

            DennaUzavierka U = UzavierkaPriebezna;
            if (U == null)
            {
                return 0;
            }

            return checked(U.PocetPrihlasene.UhradaFaktury + U.PocetNeprihlasene.UhradaFaktury);
        }

        public bool ParagonExistuje(string ID)
        {
            if (!OK)
            {
                return false;
            }

            // A null or empty ID returns false before GetTransactionStatus is called.
            if (string.IsNullOrEmpty(ID))
            {
                return false;
            }

            return GetTransactionStatus(ID);
        }

        /// <summary>
        /// Only one receipt can be open at a time. It refuses while Paragon is set, and
        /// ParagonZahodit is what clears _Paragon. The printer test and the date check run before
        /// the receipt object is created, so a failure in either leaves no receipt.
        /// </summary>
        public bool ParagonVytvorit()
        {
            if (!OK)
            {
                return false;
            }

            if (Paragon != null)
            {
                MBx("Už existuje objekt bločku (ParagonVytvorit)!", "", "");
                return false;
            }

            if (!TestTlaciarnePredTlacou())
            {
                return false;
            }

            if (!TestDatumJeRozdiel())
            {
                return false;
            }

            // The upcoming receipt and DU numbers are refreshed before the new Paragon is created,
            // and the printed flag is reset so that ParagonUzatvorit can report fresh.
            NacitajBuduce_ParagonCislo_CisloDU();

            _Paragon = new Paragon(VratUnikatneID16());
            _Paragon_VytlacenyOK = false;

            return true;
        }

        /// <summary>
        /// Has no OK check and always returns true. It discards the receipt whether or not it was
        /// printed.
        /// </summary>
        public bool ParagonZahodit()
        {
            _Paragon = null;

            return true;
        }

        public bool ParagonCislaNacitat()
        {
            if (!OK)
            {
                return false;
            }

            // nacitanie buduceho cisla paragonu a cisla DU
            NacitajBuduce_ParagonCislo_CisloDU();

            return true;
        }

        public bool ParagonPolozkaPridat(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, char DPH, string MJ, string Poznamka)
        {
            return ParagonPolozkaPridat(ID, Nazov, Mnozstvo, JednotkovaCena, DPH, MJ, Poznamka, string.Empty, string.Empty, ePolozkaTyp.Normalna);
        }

        public bool ParagonPolozkaPridatZlava(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, char DPH, string MJ, string Poznamka)
        {
            return ParagonPolozkaPridat(ID, Nazov, Mnozstvo, JednotkovaCena, DPH, MJ, Poznamka, string.Empty, string.Empty, ePolozkaTyp.Zlava);
        }

        public bool ParagonPolozkaPridatPrirazka(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, char DPH, string MJ, string Poznamka)
        {
            return ParagonPolozkaPridat(ID, Nazov, Mnozstvo, JednotkovaCena, DPH, MJ, Poznamka, string.Empty, string.Empty, ePolozkaTyp.Prirazka);
        }

        public bool ParagonPolozkaPridatZapornaPolozka(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, char DPH, string MJ, string Poznamka)
        {
            return ParagonPolozkaPridat(ID, Nazov, Mnozstvo, JednotkovaCena, DPH, MJ, Poznamka, string.Empty, string.Empty, ePolozkaTyp.Zaporna);
        }

        public bool ParagonPolozkaPridatStorno(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, char DPH, string MJ, string Poznamka, string Referencia)
        {
            return ParagonPolozkaPridat(ID, Nazov, Mnozstvo, JednotkovaCena, DPH, MJ, Poznamka, Referencia, string.Empty, ePolozkaTyp.Storno);
        }

        /// <summary>
        /// Returnable and sold packaging always use VAT index 'D'. A note passes quantity 0, price
        /// 0 and index 'C', which works only because notes skip the numeric checks. Coupons and
        /// deposits fix the quantity at 1.
        /// </summary>
        public bool ParagonPolozkaPridatVratnyObal(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string MJ, string Poznamka)
        {
            return ParagonPolozkaPridat(ID, Nazov, Mnozstvo, JednotkovaCena, 'D', MJ, Poznamka, string.Empty, string.Empty, ePolozkaTyp.ObalVratenie);
        }

        public bool ParagonPolozkaPridatOpravaPriBlokovani(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, char DPH, string MJ, string Poznamka)
        {
            return ParagonPolozkaPridat(ID, Nazov, Mnozstvo, JednotkovaCena, DPH, MJ, Poznamka, string.Empty, string.Empty, ePolozkaTyp.OpravaPriBlokovani);
        }

        public bool ParagonPolozkaPridatPoznamka(string ID, string Nazov)
        {
            return ParagonPolozkaPridat(ID, Nazov, 0, 0, 'C', string.Empty, string.Empty, string.Empty, string.Empty, ePolozkaTyp.Poznamka);
        }

        public bool ParagonPolozkaPridatPredajObal(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string MJ, string Poznamka)
        {
            return ParagonPolozkaPridat(ID, Nazov, Mnozstvo, JednotkovaCena, 'D', MJ, Poznamka, string.Empty, string.Empty, ePolozkaTyp.ObalPredaj);
        }

        public bool ParagonPolozkaPridatKupon(string ID, string Nazov, string CisloKuponu, double Cena, char DPH, string Poznamka)
        {
            return ParagonPolozkaPridat(ID, Nazov, 1, Cena, DPH, string.Empty, Poznamka, string.Empty, CisloKuponu, ePolozkaTyp.Kupon);
        }

        public bool ParagonPolozkaPridatZaloha(string ID, string Nazov, double Cena, char DPH, string Poznamka)
        {
            return ParagonPolozkaPridat(ID, Nazov, 1, Cena, DPH, string.Empty, Poznamka, string.Empty, string.Empty, ePolozkaTyp.Zaloha);
        }

        /// <summary>
        /// Validates one item and adds it to Paragon. Each rule reports its own MBx message and
        /// returns false at the first failed check. Items of type Poznamka skip every quantity and
        /// price rule. A null pID or pNazov throws at Trim rather than reaching a message.
        /// </summary>
        private bool ParagonPolozkaPridat(string pID, string pNazov, double pMnozstvo, double pJednotkovaCena, char pDphIndex, string pMJ, string pPoznamka, string pReferencia, string pCisloKuponu, ePolozkaTyp pTyp)
        {
            // Both values are converted before any check. A NaN or out-of-range double makes
            // Convert.ToDecimal throw here, before the Paragon null check.
            decimal mnozstvo = Convert.ToDecimal(pMnozstvo);
            decimal cena = Convert.ToDecimal(pJednotkovaCena);

            if (Paragon == null)
            {
                MBx("Neexistuje objekt bločku (ParagonPolozkaPridat)!", "", "");
                return false;
            }
            else if (string.IsNullOrEmpty(pID.Trim()))
            {
                MBx("Chýba ID položky (ParagonPolozkaPridat)!", "", "");
                return false;
            }
            else if (string.IsNullOrEmpty(pNazov.Trim()))
            {
                MBx("Chýba názov položky (ParagonPolozkaPridat)!", "", "");
                return false;
            }
            else if (pTyp != ePolozkaTyp.Poznamka && mnozstvo <= 0)
            {
                MBx("Množstvo nemôže byť nulové alebo záporne (ParagonPolozkaPridat)!", "", "");
                return false;
            }
            else if (pTyp != ePolozkaTyp.Poznamka && mnozstvo > 999999)
            {
                MBx("Množstvo nemôže byť väčšie ako 999 999 (ParagonPolozkaPridat)!", "", "");
                return false;
            }
            else if (pTyp != ePolozkaTyp.Poznamka && Math.Abs(mnozstvo - Math.Round(mnozstvo, 3, MidpointRounding.AwayFromZero)) > 0)
            {
                MBx("Množstvo nemôže byť na viac ako 3 desatinné miesta (ParagonPolozkaPridat)!", "", "");
                return false;
            }
            else if (pTyp != ePolozkaTyp.Poznamka && cena <= 0)
            {
                MBx("Cena nemôže byť nulová alebo záporná (ParagonPolozkaPridat)!", "", "");
                return false;
            }
            else if (pTyp != ePolozkaTyp.Poznamka && cena > 999999)
            {
                MBx("Cena nemôže byť väčšia ako 999 999 (ParagonPolozkaPridat)!", "", "");
                return false;
            }
            else if (pTyp != ePolozkaTyp.Poznamka && mnozstvo * cena > 9999999)
            {
                MBx("Cena krát množstvo nemôže byť väčšia ako 9 999 999 (ParagonPolozkaPridat)!", "", "");
                return false;
            }
            else if (pTyp != ePolozkaTyp.Poznamka && Math.Round(mnozstvo * cena, 2, MidpointRounding.AwayFromZero) < 0.01m)
            {
                MBx("Cena krát množstvo nemôže byť menšia ako 0,01 (ParagonPolozkaPridat)!", "", "");
                return false;
            }
            else if (pTyp == ePolozkaTyp.Storno && string.IsNullOrEmpty(pReferencia))
            {
                MBx("Nie je nastavená referencia pre storno položku (ParagonPolozkaPridat)!", "", "");
                return false;
            }
            else if (pTyp == ePolozkaTyp.Kupon && string.IsNullOrEmpty(pCisloKuponu))
            {
                MBx("Nie je nastavené číslo kupónu (ParagonPolozkaPridat)!", "", "");
                return false;
            }

            Paragon.PolozkaPridat(pID, pNazov, mnozstvo, cena, pDphIndex, pMJ, pPoznamka, pReferencia, pCisloKuponu, pTyp);

            return true;
        }

        /// <summary>
        /// Prints the open receipt and returns whether the print succeeded. It needs a Paragon with
        /// at least one item. Paragon is not cleared here, so the caller must use ParagonZahodit
        /// before ParagonVytvorit will start another receipt.
        /// </summary>
        public bool ParagonUzatvorit(string Hlavicka, string Pata, string Predavac, int ParagonCislo, DateTime ParagonDatum)
        {
            if (!OK)
            {
                return false;
            }

            string BlokText = string.Empty;
            string BlokCHDU = string.Empty;
            int CisloDokladu = 0;

            if (Paragon == null)
            {
                MBx("Neexistuje objekt bločku (ParagonUzatvorit)!", "", "");
                return false;
            }
            else if (Paragon.Polozky.Count == 0)
            {
                MBx("Bloček neobsahuje žiadne položky (ParagonUzatvorit)!", "", "");
                return false;
            }

            Paragon.Hlavicka = Hlavicka;
            Paragon.Pata = Pata;
            Paragon.Predavac = Predavac;
            Paragon.ParagonCislo = ParagonCislo;
            Paragon.ParagonDatum = ParagonDatum;

            // The numbers are read again just before printing, because they may have changed since
            // ParagonVytvorit read them.
            NacitajBuduce_ParagonCislo_CisloDU();

            // The drawer is opened before the receipt is printed, and it is always drawer 1,
            // whatever print result follows.
            if (ZasuvkaMaSaOtvorit(Paragon.Platidla.ZasuvkuOtvorit))
            {
                OpenDrawer(1);
            }

            _Paragon_VytlacenyOK = PrintFiscalReceipt(ref BlokText, ref BlokCHDU, ref CisloDokladu);
            _Paragon_BlokCHDU = BlokCHDU;
            // The document number is taken only when the print reports a positive number.
            // Otherwise _Paragon_Cislo keeps its earlier value, and that is the value used for the
            // saved copy.
            if (CisloDokladu > 0)
            {
                _Paragon_Cislo = CisloDokladu;
            }

            if (Paragon_VytlacenyOK && ParagonUlozitTextovuKopiu)
            {
                // The text copy is filed under today's PC date, read from DateTime.Now, and not
                // under ParagonDatum.
                UlozDokladNaDisk(BlokText, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Paragon_Cislo, Paragon_CisloDU, eDokladTyp.Paragon);
            }

            // The warning for paper nearly running out is checked after every close, whether or
            // not the print succeeded, and does not change the return value.
            if (TestPapierSkoroChyba())
            {
                MBv(ChybaSkoroPapier, "", "");
            }

            return Paragon_VytlacenyOK;
        }
    }
}
