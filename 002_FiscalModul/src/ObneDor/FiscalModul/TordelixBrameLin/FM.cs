/*
 * A partial FM class wraps a BramelinDrvAPI client that talks to a fiscal device. It keeps the
 * configuration, identification and receipt-number state in private fields and exposes them
 * through read-only properties. The current receipt (Paragon) and the multi-invoice payment
 * (UhradaFaMulti) are reached only through null-guarded accessors, which return 0, an empty string
 * or false when either object or its part is missing. It also has message-box and log helpers,
 * cash-drawer opening, a customer display on its own serial port, and document lookups by
 * identifier, external id or block id. Members that call Client need it assigned first.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic;
using System.IO;
using BramelinDrvAPI;
using System.Windows.Forms;
using System.IO.Ports;
using ObneDor.FiscalModul.TordelixBrameLin.My;

namespace ObneDor.FiscalModul.TordelixBrameLin
{
    public partial class FM
    {
        private const string VerziaFM = "2.05.68";
        private const string VerziaFMDatum = "23.01.2025";
        public const string constProtokolVyzadovany = "2.0.5.0";
        public const string constRasVyzadovany = "2.05.28";

        /// <summary>
        /// Driver client that OpenDrawer, GetTransactionStatus, GetBlocekByID, the block lookups
        /// and the two Nacitaj methods call directly, with no null check.
        /// </summary>
        private BramelinDrvAPI.BramelinDrvAPI Client;

        private BramelinDrvAPISettings Config;

        private int TimeOut;
        private const string NazovFM = "Fiscal Modul Tordelix BrameLin";
        private const string ChybaSkoroPapier = "V tlačiarni dochádza papier!";
        private const string SuborParagonHeader = "text_hlavicka";
        private const string SuborParagonFooter = "text_paticka";
        /// <summary>
        /// Training-mode flag; ParagonUlozitTextovuKopiu reads it to stop text copies while it is
        /// on.
        /// </summary>
        private UspornyRezim Uspora;
        private bool TreningovyRezimZapnuty;
        /// <summary>
        /// Current receipt; every Paragon_* accessor below reads it through the Paragon property
        /// and treats null as "no receipt".
        /// </summary>
        private Paragon _Paragon;
        private UhradaFaMulti _UhradaFaMulti;
        private IdentifikacneUdaje _Udaje;
        private SerialPort _DisplaySerialPort;
        /// <summary>
        /// Timestamp of the last document for which _UzavierkaPriebezna was computed; the
        /// UzavierkaPriebezna property compares against it to decide whether to recompute.
        /// </summary>
        private DateTime _UzavierkaPriebeznaPoslednyDoklad;
        private DennaUzavierka _UzavierkaPriebezna;
        private bool _OK;
        private string _CestaHDD;
        private string _CestaPrintDefinitions;
        private bool _VypnutVarovanieInternet;
        private string _RestUrl;
        private bool _DPH_ZHora;
        private string _ComPort;
        private bool _RDP;
        private string _LCDComPort;
        private int _SirkaTlace;
        private string _Firmware;
        private string _Protokol;
        private Version _ProtokolVersion;
        private Version _ProtokolVyzadovanyVersion;
        private string _SN;
        private string _ExterneSN;
        private DateTime _ExpiraciaAU;
        private string _DKP;
        private string _DIC;
        private string _IcDPH;
        private string _ICO;
        private string _Heslo;
        private bool _JeMoznyPredaj;
        private int _Paragon_Cislo;
        private int _Paragon_CisloDU;
        private bool _Paragon_VytlacenyOK;
        private string _Paragon_BlokCHDU;
        private bool _Mobilna;
        private string _ParagonTextHeader;
        private bool _ZasuvkaNeotvaratPriPlatbeKartou;
        private string _ParagonTextFooter;
        private int _paragon_Design;
        /// <summary>
        /// Character count per display line; set only when the display port opens, so it stays 0 if
        /// opening fails or the display is off.
        /// </summary>
        private int _LCDPocetZnakov;
        /// <summary>
        /// Read again against the current local date on every access, so its value changes by
        /// itself once the fixed cutoff date passes, without a restart.
        /// </summary>
        public static bool JeZaokruhlovanieNaPatCentov
        {
            get
            {
                return DateTime.Compare(DateAndTime.Now.Date, new DateTime(2022, 7, 1)) >= 0;
            }
        }

        private Paragon Paragon
        {
            get
            {
                return _Paragon;
            }
        }
        private UhradaFaMulti UhradaFaMulti
        {
            get
            {
                return _UhradaFaMulti;
            }
        }
        private IdentifikacneUdaje Udaje
        {
            get
            {
                return _Udaje;
            }
        }


        private SerialPort DisplaySerialPort
        {
            get
            {
                return _DisplaySerialPort;
            }
        }
        /// <summary>
        /// Cached running daily close: the cache is rebuilt only when PoslednyDoklad() returns a
        /// timestamp different from the one stored at the last rebuild. The first read compares
        /// against DateTime.MinValue, so the cache is filled unless the last document also reports
        /// MinValue, in which case null is returned.
        /// </summary>
        private DennaUzavierka UzavierkaPriebezna
        {
            get
            {
                if (DateTime.Compare(_UzavierkaPriebeznaPoslednyDoklad, PoslednyDoklad()) != 0)
                {
                    _UzavierkaPriebeznaPoslednyDoklad = PoslednyDoklad();
                    _UzavierkaPriebezna = VratUzavierkaPriebezna();
                }
                return _UzavierkaPriebezna;
            }
        }

        /// <summary>
        /// Selects REST mode purely from configuration: any non-empty RestUrl turns it on, and a
        /// null or empty one turns it off.
        /// </summary>
        private bool RestAPI
        {
            get
            {
                return !string.IsNullOrEmpty(RestUrl);
            }
        }

        #region Nastavenie
        public bool OK
        {
            get
            {
                return _OK;
            }
        }
        public string CestaHDD
        {
            get
            {
                return _CestaHDD;
            }
        }
        public string CestaPrintDefinitions
        {
            get
            {
                return _CestaPrintDefinitions;
            }
        }
        public bool VypnutVarovanieInternet
        {
            get
            {
                return _VypnutVarovanieInternet;
            }
        }
        public string RestUrl
        {
            get
            {
                return _RestUrl;
            }
        }
        /// <summary>
        /// The only settable member of the settings group; every other setting here is read-only
        /// from outside and is set through its backing field.
        /// </summary>
        public bool DPH_ZHora
        {
            get
            {
                return _DPH_ZHora;
            }
            set
            {
                _DPH_ZHora = value;
            }
        }
        public string ComPort
        {
            get
            {
                return _ComPort;
            }
        }
        public bool RDP
        {
            get
            {
                return _RDP;
            }
        }
        public string LCDComPort
        {
            get
            {
                return _LCDComPort;
            }
        }
        public int SirkaTlace
        {
            get
            {
                return _SirkaTlace;
            }
        }
        #endregion

        #region Identifikacne udaje
        public string Firmware
        {
            get
            {
                return _Firmware;
            }
        }

        public string Protokol
        {
            get
            {
                return _Protokol;
            }
        }

        public Version ProtokolVersion
        {
            get
            {
                return _ProtokolVersion;
            }
        }
        public Version ProtokolVyzadovanyVersion
        {
            get
            {
                return _ProtokolVyzadovanyVersion;
            }
        }

        public string SN
        {
            get
            {
                return _SN;
            }
        }
        public string ExterneSN
        {
            get
            {
                return _ExterneSN;
            }
        }
        public DateTime ExpiraciaAU
        {
            get
            {
                return _ExpiraciaAU;
            }
        }

        public string DKP
        {
            get
            {
                return _DKP;
            }
        }
        public string DIC
        {
            get
            {
                return _DIC;
            }
        }
        public string IcDPH
        {
            get
            {
                return _IcDPH;
            }
        }
        public string ICO
        {
            get
            {
                return _ICO;
            }
        }
        public string Heslo
        {
            get
            {
                return _Heslo;
            }
        }

        #endregion

        #region Paragon
        public bool JeMoznyPredaj
        {
            get
            {
                return _JeMoznyPredaj;
            }
        }

        public int Paragon_Cislo
        {
            get
            {
                return _Paragon_Cislo;
            }
        }
        public int Paragon_CisloDU
        {
            get
            {
                return _Paragon_CisloDU;
            }
        }
        public bool Paragon_VytlacenyOK
        {
            get
            {
                return _Paragon_VytlacenyOK;
            }
        }
        public string Paragon_BlokCHDU
        {
            get
            {
                return _Paragon_BlokCHDU;
            }
        }
        public bool Mobilna
        {
            get
            {
                return _Mobilna;
            }
        }
        public string ParagonTextHeader
        {
            get
            {
                return _ParagonTextHeader;
            }
        }

        public bool ZasuvkaNeotvaratPriPlatbeKartou
        {
            get
            {
                return _ZasuvkaNeotvaratPriPlatbeKartou;
            }
        }

        /// <summary>
        /// Puts a CRLF in front of a non-empty footer so it starts on its own line after the
        /// receipt body; null or empty is returned unchanged.
        /// </summary>
        public string ParagonTextFooter
        {
            get
            {
                string ParagonTextFooter_local = _ParagonTextFooter;
                if (!string.IsNullOrEmpty(ParagonTextFooter_local))
                {
                    ParagonTextFooter_local = string.Format("{0}{1}", "\r\n", ParagonTextFooter_local);
                }
                return ParagonTextFooter_local;
            }
        }
                
        /// <summary>
        /// Only designs 1 to 4 are accepted; any other value is ignored without an error, so the
        /// previous design stays (e.g. setting 5 leaves 2 as 2).
        /// </summary>
        public int Paragon_Design
        {
            get
            {
                return _paragon_Design;
            }
            set
            {
                if (value > 0 && value < 5)
                {
                    _paragon_Design = value;
                }
            }
        }
        #endregion
        #region Uhrada FA
        /// <summary>
        /// Identifier of the multi-invoice payment, or an empty string when no such payment is
        /// active.
        /// </summary>
        public string ParagonUhradaFa_ID
        {
            get
            {
                if (UhradaFaMulti == null)
                {
                    return string.Empty;
                }
                else
                {
                    return UhradaFaMulti.ID;
                }
            }
        }
        #endregion

        #region Global
        public static string Verzia
        {
            get
            {
                return VerziaFM;
            }
        }
        public static string VerziaDatum
        {
            get
            {
                return VerziaFMDatum;
            }
        }
        public string Nazov
        {
            get
            {
                return NazovFM;
            }
        }
        #endregion

        #region Paragon & Uhrada FA
        /// <summary>
        /// The amount is converted to double for callers, unlike the receipt tender totals below,
        /// which stay decimal.
        /// </summary>
        public double ParagonUhradaFaMulti_SumaCelkom
        {
            get
            {
                if (UhradaFaMulti == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(UhradaFaMulti.SumaCelkom);
                }
            }
        }
        #endregion

        #region Paragon
        public double Paragon_SumaCelkom
        {
            get
            {
                if (Paragon == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(Paragon.SumaCelkom);
                }
            }
        }
        public string Paragon_ID
        {
            get
            {
                if (Paragon == null)
                {
                    return string.Empty;
                }
                else
                {
                    return Paragon.ID;
                }
            }
        }
        /// <summary>
        /// Builds the printable summary: item lines, a separator of PocetZnakovNaRiadok() dashes
        /// (41), then the VAT breakdown, each followed by Environment.NewLine. For two items A and
        /// B it gives "A\nB\n" + 41 dashes + "\n" + VAT text + "\n".
        /// </summary>
        public string Paragon_ToString
        {
            get
            {
                if (Paragon == null)
                {
                    return string.Empty;
                }
                else
                {
                    string Paragon_ToString_local = string.Empty;
                    Paragon_ToString_local += string.Format("{0}{1}", Paragon_Polozky_ToString, Environment.NewLine);

                    Paragon_ToString_local += string.Format("{0}{1}", new string('-', PocetZnakovNaRiadok()), Environment.NewLine);
                    Paragon_ToString_local += string.Format("{0}{1}", Paragon_PolozkyDph_ToString, Environment.NewLine);

                    return Paragon_ToString_local;
                }
            }
        }
        /// <summary>
        /// Joins each item's ToString() with Environment.NewLine, with no trailing newline; an
        /// empty list gives an empty string.
        /// </summary>
        public string Paragon_Polozky_ToString
        {
            get
            {
                if (Paragon == null || Paragon.Polozky == null)
                {
                    return string.Empty;
                }
                else
                {
                    return string.Join(Environment.NewLine, from x in Paragon.Polozky select x.ToString());
                }
            }
        }
        public string Paragon_PolozkyDph_ToString
        {
            get
            {
                if (Paragon == null || Paragon.PolozkyDph == null)
                {
                    return string.Empty;
                }
                else
                {
                    return Paragon.PolozkyDph.ToString();
                }
            }
        }

        /// <summary>
        /// Paragon_Zaklad, Paragon_Dph and Paragon_Spolu pass through the receipt's VAT totals,
        /// giving 0 when the receipt or its VAT summary is missing.
        /// </summary>
        public decimal Paragon_Zaklad
        {
            get
            {
                if (Paragon == null || Paragon.PolozkyDph == null)
                {
                    return 0;
                }
                else
                {
                    return Paragon.PolozkyDph.Zaklad;
                }
            }
        }
        public decimal Paragon_Dph
        {
            get
            {
                if (Paragon == null || Paragon.PolozkyDph == null)
                {
                    return 0;
                }
                else
                {
                    return Paragon.PolozkyDph.Dph;
                }
            }
        }
        public decimal Paragon_Spolu
        {
            get
            {
                if (Paragon == null || Paragon.PolozkyDph == null)
                {
                    return 0;
                }
                else
                {
                    return Paragon.PolozkyDph.Spolu;
                }
            }
        }

        /// <summary>
        /// IndexerName exposes this char-keyed indexer under the name Paragon_PolozkaDph_Zaklad.
        /// The two get_ methods below give the matching VAT and total for the same key, so all
        /// three return 0 together when no VAT summary exists.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Paragon_PolozkaDph_Zaklad")]
        public decimal this[char pDphIndex]
        {
            get
            {
                if (Paragon == null || Paragon.PolozkyDph == null)
                {
                    return 0;
                }
                else
                {
                    return Paragon.PolozkyDph.get_Zaklad(pDphIndex);
                }
            }
        }
        public decimal get_Paragon_PolozkaDph_Dph(char pDphIndex)
        {
            if (Paragon == null || Paragon.PolozkyDph == null)
            {
                return 0;
            }
            else
            {
                return Paragon.PolozkyDph.get_Dph(pDphIndex);
            }
        }
        public decimal get_Paragon_PolozkaDph_Spolu(char pDphIndex)
        {
            if (Paragon == null || Paragon.PolozkyDph == null)
            {
                return 0;
            }
            else
            {
                return Paragon.PolozkyDph.get_Spolu(pDphIndex);
            }
        }

        /// <summary>
        /// Text copies are saved in every mode except training.
        /// </summary>
        public bool ParagonUlozitTextovuKopiu
        {
            get
            {
                if (TreningovyRezimZapnuty)
                {
                    return false;
                }
                else
                { 
                    return true;
                }
            }
        }
        #endregion

        #region Display
        public int LCDPocetZnakov
        {
            get
            {
                return _LCDPocetZnakov;
            }
        }
        #endregion
        #region Platidla

        /// <summary>
        /// Unlike the other tender accessors, this one defaults to true, so the drawer is marked to
        /// open when no receipt or tender data exists.
        /// </summary>
        public bool Paragon_PlatidlaZasuvkuOtvorit
        {
            get
            {
                if (Paragon == null || Paragon.Platidla == null)
                {
                    return true;
                }
                else
                {
                    return Paragon.Platidla.ZasuvkuOtvorit;
                }
            }
        }
        public decimal Paragon_PlatidlaZostava
        {
            get
            {
                if (Paragon == null || Paragon.Platidla == null)
                {
                    return 0;
                }
                else
                {

                    return Paragon.Platidla.Zostava;
                }
            }
        }
        public decimal Paragon_PlatidlaVydat
        {
            get
            {
                if (Paragon == null || Paragon.Platidla == null)
                {
                    return 0;
                }
                else
                {

                    return Paragon.Platidla.Vydavok;
                }
            }
        }
        public decimal Paragon_PlatidlaCelkom
        {
            get
            {
                if (Paragon == null || Paragon.Platidla == null)
                {
                    return 0;
                }
                else
                {

                    return Paragon.Platidla.Celkom;
                }
            }
        }
        public decimal Paragon_PlatidlaZaokruhlenie
        {
            get
            {
                if (Paragon == null || Paragon.Platidla == null)
                {
                    return 0;
                }
                else
                {

                    return Paragon.Platidla.Zaokruhlenie;
                }
            }
        }

        /// <summary>
        /// Does nothing, without a signal, when there is no receipt or tender object, so callers
        /// cannot tell whether initialisation happened.
        /// </summary>
        public void Paragon_PlatidlaInicializacia(decimal Celkom)
        {
            if (Paragon != null && Paragon.Platidla != null)
            {
                Paragon.Platidla.Inicializacia(Celkom);
            }
        }
        public void Paragon_PlatidlaReset()
        {
            if (Paragon != null && Paragon.Platidla != null)
            {
                Paragon.Platidla.Reset();
            }
        }

        /// <summary>
        /// False when no receipt or tender object exists, the same result as "tenders not used".
        /// </summary>
        public bool Paragon_PlatidlaPouzite
        {
            get
            {
                if (Paragon == null || Paragon.Platidla == null)
                {
                    return false;
                }
                else
                {

                    return Paragon.Platidla.Pouzite;
                }
            }
        }
        #endregion

        #region ParagonUhradaFaMulti Platidla
        /// <summary>
        /// The multi-invoice payment tender members below mirror the receipt tender members above,
        /// but read UhradaFaMulti instead of Paragon.
        /// </summary>
        public decimal ParagonUhradaFaMulti_PlatidlaZostava
        {
            get
            {
                if (UhradaFaMulti == null || UhradaFaMulti.Platidla == null)
                {
                    return 0;
                }
                else
                {

                    return UhradaFaMulti.Platidla.Zostava;
                }
            }
        }
        public decimal ParagonUhradaFaMulti_PlatidlaVydat
        {
            get
            {
                if (UhradaFaMulti == null || UhradaFaMulti.Platidla == null)
                {
                    return 0;
                }
                else
                {

                    return UhradaFaMulti.Platidla.Vydavok;
                }
            }
        }
        public decimal ParagonUhradaFaMulti_PlatidlaCelkom
        {
            get
            {
                if (UhradaFaMulti == null || UhradaFaMulti.Platidla == null)
                {
                    return 0;
                }
                else
                {

                    return UhradaFaMulti.Platidla.Celkom;
                }
            }
        }
        public decimal ParagonUhradaFaMulti_PlatidlaZaokruhlenie
        {
            get
            {
                if (UhradaFaMulti == null || UhradaFaMulti.Platidla == null)
                {
                    return 0;
                }
                else
                {

                    return UhradaFaMulti.Platidla.Zaokruhlenie;
                }
            }
        }

        /// <summary>
        /// Does nothing when no multi-invoice payment or tender object exists.
        /// </summary>
        public void ParagonUhradaFaMulti_PlatidlaInicializacia(decimal Celkom)
        {
            if (UhradaFaMulti != null && UhradaFaMulti.Platidla != null)
            {
                UhradaFaMulti.Platidla.Inicializacia(Celkom);
            }
        }
        public void ParagonUhradaFaMulti_PlatidlaReset()
        {
            if (UhradaFaMulti != null && UhradaFaMulti.Platidla != null)
            {
                UhradaFaMulti.Platidla.Reset();
            }
        }

        public bool ParagonUhradaFaMulti_PlatidlaPouzite
        {
            get
            {
                if (UhradaFaMulti == null || UhradaFaMulti.Platidla == null)
                {
                    return false;
                }
                else
                {

                    return UhradaFaMulti.Platidla.Pouzite;
                }
            }
        }

        #endregion


        /// <summary>
        /// Joins the non-empty lines with CRLF, logs the text with the same type, then shows it.
        /// For example MBx("A", "B") shows "A\r\nB" and logs "... - Chyba - A | B". Types 0, 1 and
        /// 2 pick the Hand, Exclamation and Information icons; any other type is only logged.
        /// </summary>
        private void MBxvi(int Typ, string Riadok1, string Riadok2, string Riadok3)
        {
            string MBxvi_local = "";

            if (!string.IsNullOrEmpty(Riadok1))
            {
                MBxvi_local = Riadok1;
            }

            if (!string.IsNullOrEmpty(Riadok2))
            {
                MBxvi_local = string.Format("{0}{1}{2}", MBxvi_local, "\r\n", Riadok2);
            }

            if (!string.IsNullOrEmpty(Riadok3))
            {
                MBxvi_local = string.Format("{0}{1}{2}", MBxvi_local, "\r\n", Riadok3);
            }

            LogZapis(MBxvi_local, Typ);

            // MessageBox.Show blocks until the user closes the dialog, so callers wait here.
            switch (Typ)
            {
                case 0:
                    MessageBox.Show(MBxvi_local, Nazov, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                case 1:
                    MessageBox.Show(MBxvi_local, Nazov, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case 2:
                    MessageBox.Show(MBxvi_local, Nazov, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        /// <summary>
        /// MBx, MBv and MBi are shortcuts for types 0, 1 and 2 (error, warning, information), with
        /// optional second and third lines.
        /// </summary>
        private void MBx(string Riadok1, string Riadok2 = "", string Riadok3 = "")
        {
            MBxvi(0, Riadok1, Riadok2, Riadok3);
        }
        private void MBv(string Riadok1, string Riadok2 = "", string Riadok3 = "")
        {
            MBxvi(1, Riadok1, Riadok2, Riadok3);
        }
        private void MBi(string Riadok1, string Riadok2 = "", string Riadok3 = "")
        {
            MBxvi(2, Riadok1, Riadok2, Riadok3);
        }

        /// <summary>
        /// pTyp uses the same 0/1/2 codes as MBxvi to choose the label; the default -1, or any
        /// other value, writes the entry with no label.
        /// </summary>
        private void LogZapis(string pText, int pTyp = -1)
        {
            string LogTimeStr = string.Empty;

            switch (pTyp)
            {
                case 0:
                    LogTimeStr = "Chyba - ";
                    break;
                case 1:
                    LogTimeStr = "Upozornenie - ";
                    break;
                case 2:
                    LogTimeStr = "Informácia - ";
                    break;
            }

            // Multi-line text is flattened to one log line by turning each CRLF into " | ", and a
            // CRLF is appended so each entry ends its own line.
            string logText = string.Format("{0:dd.MM.yyyy HH:mm:ss} - {1}{2}{3}", DateAndTime.Now, LogTimeStr, pText.Replace("\r\n", " | "), "\r\n");

            try
            {
                // Appends to bramelin.log in CestaHDD using code page 1250. Any failure is swallowed,
                // including a null CestaHDD rejected by Path.Combine, so logging never throws but
                // an entry can be lost without notice.
                My.MyProject.Computer.FileSystem.WriteAllText(Path.Combine(CestaHDD, "bramelin.log"), logText, true, Encoding.GetEncoding(1250));
            }
            catch(Exception exc)
            {
            }
        }

        private bool ResetPrinter()
        {
            return true;
        }

        /// <summary>
        /// The drawer opens when the tenders ask for it, or when the "do not open on card payment"
        /// setting is off. For example, tenders false with the setting true gives false; tenders
        /// false with the setting false gives true.
        /// </summary>
        private bool ZasuvkaMaSaOtvorit(bool pMaSaOtvoritPodlaPlatidiel)
        {
            return (pMaSaOtvoritPodlaPlatidiel == true || ZasuvkaNeotvaratPriPlatbeKartou == false);
        }

        /// <summary>
        /// Drawer 1 maps to TypZasuvky.Jedna and every other number to TypZasuvky.Dve. A non-zero
        /// ErrorCode shows an error box with the code and message and returns false.
        /// </summary>
        private bool OpenDrawer(int CisloZasuvky)
        {
            OtvorZasuvkuStatus response = Client.OtvorZasuvku(new OtvorZasuvkuPars { Typ = (CisloZasuvky == 1) ? TypZasuvky.Jedna : TypZasuvky.Dve });

            if (response.ErrorCode != 0)
            {
                MBx("Otvorenie zásuvky zlyhalo!", string.Format("ErrorCode: {0}, Message: {1}", response.ErrorCode, response.Message));
                return false;
            }

            return response.ErrorCode == 0;
        }

        private void TlaceneLogoZapnut()
        {
        }

        private void TlaceneLogoVypnut()
        {
        }

        private bool SetDate(DateTime DatumCas)
        {
            return true;
        }

        private bool BeginTraining()
        {
            return true;
        }

        private bool EndTraining()
        {
            return true;
        }

        private bool ImmediatelySound()
        {
            return true;
        }

        private bool SetVatTable(double Dan_A, double Dan_B, double Dan_C)
        {
            return true;
        }

        /// <summary>
        /// Looks a document up by its ChduIdentifikator; an exception from the client is swallowed
        /// and reported as false, the same as a response that is not OK.
        /// </summary>
        private bool GetTransactionStatus(string ID)
        {
            BramelinDrvAPIDokladInfoPars DokladInfoRequest = new BramelinDrvAPIDokladInfoPars
            {
                ChduIdentifikator = ID
            };

            BramelinDrvAPIDokladInfoStatus DokladInfoResponse;

            try
            {
                DokladInfoResponse = Client.GetDokladInfo(DokladInfoRequest);
            }
            catch (Exception e)
            {
                DokladInfoResponse = null;
            }

            return (DokladInfoResponse == null) ? false : DokladInfoResponse.OK;
        }

        /// <summary>
        /// Same lookup as GetTransactionStatus, but keyed by ExterneId, with the same false result
        /// on an exception or a response that is not OK.
        /// </summary>
        private bool GetBlocekByID(string pBlocekID)
        {
            BramelinDrvAPIDokladInfoPars DokladInfoRequest = new BramelinDrvAPIDokladInfoPars
            {
                ExterneId = pBlocekID
            };

            BramelinDrvAPIDokladInfoStatus DokladInfoResponse;

            try
            {
                DokladInfoResponse = Client.GetDokladInfo(DokladInfoRequest);
            }
            catch (Exception e)
            {
                DokladInfoResponse = null;
            }

            return (DokladInfoResponse == null) ? false : DokladInfoResponse.OK;
        }

        /// <summary>
        /// Opens the display port only when a display is configured. An error message is captured,
        /// but the method still returns normally, leaving a created but closed port, so DisplayOK
        /// later returns false.
        /// </summary>
        private void DisplayInicializacia()
        {
            string DisplayInicializaciaChyba = string.Empty;
            if (DisplayZapnuty())
            {
                // A new SerialPort with only the port name uses the default SerialPort settings
                // for everything else.
                _DisplaySerialPort = new SerialPort(LCDComPort);

                try
                {
                    DisplaySerialPort.Open();
                    // Sends the same one-byte command DisplayClear uses, so the display starts
                    // blank.
                    DisplaySerialPort.Write(new byte[] { 0x0C }, 0, 1);
                    // ESC Q A / ESC Q B address the two 20-character lines of the display
                    _LCDPocetZnakov = 20;
                }
                catch (Exception e)
                {
                    DisplayInicializaciaChyba = e.Message;
                }
            }
        }

        /// <summary>
        /// Closing, disposing and then nulling the port makes DisplayOK return false afterwards, so
        /// later display calls become no-ops.
        /// </summary>
        private void DisplayDestroy()
        {
            if (DisplayZapnuty() && DisplaySerialPort != null)
            {
                DisplaySerialPort.Close();
                DisplaySerialPort.Dispose();
                _DisplaySerialPort = null;
            }
        }

        /// <summary>
        /// "COM0" is the value that means no display; any other name, including null or empty,
        /// counts as configured.
        /// </summary>
        private bool DisplayZapnuty()
        {
            return (LCDComPort != "COM0");
        }

        /// <summary>
        /// Ready only when the port object exists and is open; both DisplayClear and DisplayText
        /// check this first.
        /// </summary>
        private bool DisplayOK()
        {
            if (DisplaySerialPort == null)
            {
                return false;
            }
            else
            {
                return DisplaySerialPort.IsOpen;
            }
        }
        /// <summary>
        /// A missing or closed display reports success, so callers do not treat an absent display
        /// as an error; only a failed write returns false.
        /// </summary>
        private bool DisplayClear()
        {
            if (!DisplayOK())
            {
                return true;
            }

            try
            {
                DisplaySerialPort.Write(new byte[] { 0x0C }, 0, 1);
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes each line after its address command and ends it with a carriage return. As in
        /// DisplayClear, an absent display returns true and only a write exception returns false.
        /// </summary>
        private bool DisplayText(string pRiadok1, string pRiadok2)
        {
            if (!DisplayOK())
            {
                return true;
            }

            // Diacritics are removed because SerialPort.Write(char[]) encodes with the port's
            // Encoding, which is ASCII by default, so accented letters would not reach the display
            // as written.
            pRiadok1 = Ostatne.RemoveDiacritics(pRiadok1);
            pRiadok2 = Ostatne.RemoveDiacritics(pRiadok2);

            try
            {
                //Riadok1
                DisplaySerialPort.Write(new byte[] { 0x1B, 0x51, 0x41 }, 0, 3);
                DisplaySerialPort.Write(pRiadok1.ToCharArray(), 0, pRiadok1.ToCharArray().Length);
                DisplaySerialPort.Write(new byte[] { 0xD }, 0, 1);

                //Riadok2
                DisplaySerialPort.Write(new byte[] { 0x1B, 0x51, 0x42 }, 0, 3);
                DisplaySerialPort.Write(pRiadok2.ToCharArray(), 0, pRiadok2.ToCharArray().Length);
                DisplaySerialPort.Write(new byte[] { 0xD }, 0, 1);
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Keeps the whole identification object in _Udaje and copies ICO, IC DPH, DIC and the
        /// mobile flag into the fields that the public properties return.
        /// </summary>
        private void NacitajIdentifikacneUdaje()
        {
            _Udaje = Client.IdentifikacneUdaje();
            _ICO = Udaje.Ico;
            _IcDPH = Udaje.IcDph;
            _DIC = Udaje.Dic;
            _Mobilna = Udaje.JeMobilna;
        }

        /// <summary>
        /// Loads the API version, CHDU firmware, serial numbers and certificate expiry, then passes
        /// the same response on for the next receipt numbers.
        /// </summary>
        private void NacitajBramelinInfo()
        {
            BramelinInfoStatus resp = Client.BramelinInfo();

            _Protokol = resp.VerziaAPI;
            // Protokol has to be set on the line above, because this line reads it back. new
            // Version throws on a null or badly formed string, and that exception leaves this
            // method.
            _ProtokolVersion = new Version(this.Protokol);

            _Firmware = resp.Chdu.Verzia;
            _SN = resp.Chdu.SerioveCislo;
            _ExterneSN = resp.Chdu.ExterneSerioveCislo;
            _ExpiraciaAU = resp.ExpiraciaAU;

            NacitajBuduce_ParagonCislo_CisloDU(resp);
        }

        /// <summary>
        /// Fixed receipt line width; Paragon_ToString uses it for the length of its separator.
        /// </summary>
        private int PocetZnakovNaRiadok()
        {
            return 41;
        }

        /// <summary>
        /// Scans block ids inclusively from pBlokOd toward pBlokDo, in either direction, and
        /// returns the first non-zero document number it finds. When the two bounds are equal,
        /// that single block is queried. Each step is one GetDokladInfo call, so a range of 10 blocks costs up to 10
        /// calls.
        /// </summary>
        private int VratCisloDokladuChduBlok(long pBlokOd, long pBlokDo)
        {
            int result;
            int tempCisloDokladu;

            if (pBlokOd <= pBlokDo)
            {
                for (long i = pBlokOd; i <= pBlokDo; i++)
                {
                    tempCisloDokladu = VratCisloDokladuChduBlokCore(i);
                    if (tempCisloDokladu != 0)
                    {
                        result = tempCisloDokladu;
                        return result;
                    }
                }
            }
            else if (pBlokOd > pBlokDo)
            {
                for (long i = pBlokOd; i >= pBlokDo; i--)
                {
                    tempCisloDokladu = VratCisloDokladuChduBlokCore(i);
                    if (tempCisloDokladu != 0)
                    {
                        result = tempCisloDokladu;
                        return result;
                    }
                }
            }
            
            // Reached when every block in the range gave 0, so 0 means both "nothing found" and
            // "all lookups failed".
            result = 0;

            return result;
        }

        /// <summary>
        /// Queries one block by BlockId. A client exception, a null response and a response that is
        /// not OK all map to 0, so callers cannot tell a failure from a missing document number.
        /// </summary>
        private int VratCisloDokladuChduBlokCore(long pBlok)
        {
            int result;

            BramelinDrvAPIDokladInfoPars DokladInfoRequest = new BramelinDrvAPIDokladInfoPars
            {
                BlockId = pBlok
            };

            BramelinDrvAPIDokladInfoStatus DokladInfoResponse;

            try
            {
                DokladInfoResponse = Client.GetDokladInfo(DokladInfoRequest);
            }
            catch (Exception e)
            {
                DokladInfoResponse = null;
            }

            if (DokladInfoResponse == null)
            {
                result = 0;
            }
            else if (!DokladInfoResponse.OK)
            {
                result = 0;
            }
            else
            {
                result = DokladInfoResponse.CisloDokladu;
            }

            return result;
        }

    }
}
