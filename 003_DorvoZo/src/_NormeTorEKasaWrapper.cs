/*
 * Defines a COM dispatch interface through which late-bound clients call an implementing component
 * by fixed dispatch IDs. Its 126 members are numbered 1 to 126 without gaps and are mostly methods
 * returning bool, int, double, string or DateTime, plus two read-write properties. Many members
 * come in groups with identical parameter shapes, such as the item-adding methods and two parallel
 * blocks of single-amount methods. No state or behaviour appears here: the contract is only the
 * GUID, the dispatch kind and each member's DispId and signature.
 */
using System;
using System.Runtime.InteropServices;

namespace DorvoZo
{
    /// <summary>
    /// The GUID is the interface identity recorded in the type library and registry, so changing it
    /// stops COM clients registered against the old value from finding the interface.
    /// </summary>
    [Guid("A6A18198-9EE9-46B5-9B39-B9C6791C183D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _NormeTorEKasaWrapper
    {
        /// <summary>
        /// Takes two strings followed by three ints. Late-bound callers usually pass arguments by
        /// position, so reordering these parameters changes what existing callers send.
        /// </summary>
        [DispId(1)]
        bool Inicializacia(string pCestaHDD, int pPort, int pPortRychlost, string pLanAdresa, int pLanPort);

        [DispId(2)]
        bool Destroy();

        [DispId(3)]
        int Ping();

        /// <summary>
        /// A DateTime return is marshalled to COM as an OLE Automation DATE, a double day count, so
        /// callers receive a date variant rather than a string.
        /// </summary>
        [DispId(4)]
        DateTime DatumCasVrat();

        /// <summary>
        /// Unlike DatumCasVrat, which returns a DateTime, this setter takes the value as a single
        /// string, so its accepted format is decided by the implementation, not by COM marshalling.
        /// </summary>
        [DispId(5)]
        bool DatumCasNastav(string YYYYMMDDHHMMSS);

        [DispId(6)]
        bool LCDText(string Riadok1, string Riadok2);

        [DispId(7)]
        bool LCDTextVymazat();

        [DispId(8)]
        bool ZasuvkaOtvorit(int CisloZasuvky);

        [DispId(9)]
        bool Reset();

        [DispId(10)]
        string Stav();

        [DispId(11)]
        bool Beep();

        [DispId(12)]
        bool ParagonVytvorit(string ID);

        /// <summary>
        /// Every fractional numeric in this interface is a double, passed to COM as VT_R8, so
        /// decimal fractions such as 0.1 are not represented exactly.
        /// </summary>
        [DispId(13)]
        bool ParagonUzatvorit(string Hlavicka, string Pata, string Predavac, double SumaPlatby, string SposobPlatby);

        [DispId(14)]
        bool ParagonZahodit();

        /// <summary>
        /// The members at DispIds 15 to 18 and 79 share this exact parameter list: two strings, two
        /// doubles, then three strings.
        /// </summary>
        [DispId(15)]
        bool ParagonPolozkaPridat(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka);
        [DispId(16)]
        bool ParagonPolozkaPridatZlava(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka);
        [DispId(17)]
        bool ParagonPolozkaPridatPrirazka(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka);
        [DispId(18)]
        bool ParagonPolozkaPridatZapornaPolozka(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka);
        /// <summary>
        /// Uses the same list as DispId 15 plus a trailing string, so callers of this member must
        /// supply eight arguments.
        /// </summary>
        [DispId(19)]
        bool ParagonPolozkaPridatStorno(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka, string Referencia);

        /// <summary>
        /// Takes four separate ints rather than a DateTime, so the implementation, not COM, decides
        /// which combinations are valid.
        /// </summary>
        [DispId(20)]
        bool DuplikatParagon(int Rok, int Mesiac, int Den, int Cislo);
        [DispId(21)]
        bool UzavierkaDennaPriebezna(string Poznamka);
        [DispId(22)]
        bool UzavierkaDenna(string Poznamka);
        [DispId(23)]
        bool PriamaTlac(string Text);
        [DispId(24)]
        double JournalTextObsadenaPamat();
        [DispId(25)]
        double JournalBinaryObsadenaPamat();
        [DispId(26)]
        string Verzia();
        [DispId(27)]
        string SN();
        [DispId(28)]
        string DKP();
        [DispId(29)]
        string IcDPH();
        [DispId(30)]
        int Paragon_Cislo();
        [DispId(31)]
        int Paragon_CisloDU();
        /// <summary>
        /// DispIds 32 to 42 are parameterless double getters whose names differ only by the A, B, C
        /// and 0 suffixes.
        /// </summary>
        [DispId(32)]
        double Paragon_SumaCelkom();
        [DispId(33)]
        double Paragon_SumaCelkom_A();
        [DispId(34)]
        double Paragon_SumaCelkom_B();
        [DispId(35)]
        double Paragon_SumaCelkom_C();
        [DispId(36)]
        double Paragon_SumaCelkom_0();
        [DispId(37)]
        double Paragon_SumaDPH_A();
        [DispId(38)]
        double Paragon_SumaDPH_B();
        [DispId(39)]
        double Paragon_SumaDPH_C();
        [DispId(40)]
        double Paragon_SumaBez_A();
        [DispId(41)]
        double Paragon_SumaBez_B();
        [DispId(42)]
        double Paragon_SumaBez_C();
        [DispId(43)]
        string CestaHDD();
        [DispId(44)]
        double DPH_A();
        [DispId(45)]
        double DPH_B();
        [DispId(46)]
        double DPH_C();
        /// <summary>
        /// A property gets one DispId that COM uses for both accessors, which are told apart by the
        /// DISPATCH_PROPERTYGET and DISPATCH_PROPERTYPUT invoke flags.
        /// </summary>
        [DispId(47)]
        bool DPH_ZHora { get; set; }
        [DispId(48)]
        bool UzavierkaIntervalova(int RokOd, int MesiacOd, int DenOd, int RokDo, int MesiacDo, int DenDo, bool Podrobna, string Poznamka);
        [DispId(49)]
        bool UzavierkaMesacna(int Rok, int Obdobie, string Poznamka);
        [DispId(50)]
        bool JournalExportClear();
        /// <summary>
        /// The default "A" is exported as an optional parameter, so late-bound callers may omit the
        /// argument and the implementation then receives "A".
        /// </summary>
        [DispId(51)]
        int PocetZnakovNaRiadok(string Font_A_B = "A");
        [DispId(52)]
        bool Paragon_VytlacenyOK();
        [DispId(53)]
        bool DuplikatDennaUzavierka(int Rok, int Cislo);
        [DispId(54)]
        bool DuplikatParagonJournal(int Rok, int Mesiac, int Den, int Cislo);
        [DispId(55)]
        bool JeMoznyPredaj();
        [DispId(56)]
        int LCDPocetZnakov();
        [DispId(57)]
        string Protokol();
        [DispId(58)]
        string Firmware();
        [DispId(59)]
        bool TreningovyRezim(bool Zapnut);
        [DispId(60)]
        bool ZasuvkaVklad(double Suma, string Poznamka);
        [DispId(61)]
        bool ZasuvkaVyber(double Suma, string Poznamka);
        [DispId(62)]
        bool FiServUlozNastavenie(int ComPort, int TcpPort, string TypTlaciarne);
        [DispId(63)]
        int StavFM();
        [DispId(64)]
        int ZostavajuceDU();
        [DispId(65)]
        bool DPH_Nastavit(double Dan_A, double Dan_B, double Dan_C);
        [DispId(66)]
        bool PlatcaDaneNastavit(bool Zapnut);
        [DispId(67)]
        bool PlatcaDaneNastavitServis(bool Zapnut);
        [DispId(68)]
        bool PlatcaDane();
        [DispId(69)]
        double TotalZaDenObrat();
        [DispId(70)]
        int TotalZaDenPocetBlockov();
        [DispId(71)]
        bool CSVJeKonzistentny();
        [DispId(72)]
        bool JeMoznyPredajVratneObaly();
        [DispId(73)]
        bool JeMoznyPredajUhradaFa();
        /// <summary>
        /// Unlike the item methods at DispIds 15 to 19, this member has no DPH string and takes six
        /// arguments.
        /// </summary>
        [DispId(74)]
        bool ParagonPolozkaPridatVratnyObal(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string MJ, string Poznamka);
        [DispId(75)]
        bool ParagonUhradaFa(string TextUhrady, double Suma, string Poznamka);
        [DispId(76)]
        string Paragon_ID();
        [DispId(77)]
        bool ParagonExistuje(string ID);
        /// <summary>
        /// An int property that, like DPH_ZHora at DispId 47, uses a single DispId for both get and
        /// put.
        /// </summary>
        [DispId(78)]
        int Paragon_Design { get; set; }
        [DispId(79)]
        bool ParagonPolozkaPridatOpravaPriBlokovani(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka);
        [DispId(80)]
        string ParagonUhradaFa_ID();
        [DispId(81)]
        bool LCDDatumCas();
        [DispId(82)]
        bool ParagonUhradaFaMultiVytvorit();
        [DispId(83)]
        bool ParagonUhradaFaMultiPolozkaPridat(string Text, double Cena, string Poznamka);
        [DispId(84)]
        bool ParagonUhradaFaMultiUzatvorit(string Hlavicka, string Pata, string Predavac);
        [DispId(85)]
        bool ParagonUhradaFaMultiZahodit();
        [DispId(86)]
        double TotalZaDenVklad();
        [DispId(87)]
        double TotalZaDenVyber();
        [DispId(88)]
        int ComPortAutodetect();
        [DispId(89)]
        DateTime DatumCasObchodnyDenVrat();
        [DispId(90)]
        int BatteryInfo();
        [DispId(91)]
        bool UlozParagonyDoCSV();
        [DispId(92)]
        int VratNeodoslaneDokladyPocet();
        [DispId(93)]
        string VratNeodoslaneDoklady();
        [DispId(94)]
        bool OdosliVsetky();
        /// <summary>
        /// The ref string is marshalled in and out, so the implementation can replace the caller's
        /// value. Late-bound callers must pass a variable rather than a literal to see the returned
        /// string.
        /// </summary>
        [DispId(95)]
        bool OdosliPosledny(ref string Cislo);
        [DispId(96)]
        double TotalZaCelkom();
        [DispId(97)]
        double TotalZaDenUhradaFaktury();
        [DispId(98)]
        DateTime ExpiraciaAU();
        [DispId(99)]
        string Paragon_BlokCHDU();
        [DispId(100)]
        bool TlacNeodoslaneDoklady();
        /// <summary>
        /// DispIds 101 to 113 have a fixed shape: six methods each taking one double, four
        /// parameterless double getters, an initialiser taking a double, and two parameterless bool
        /// methods.
        /// </summary>
        [DispId(101)]
        bool ParagonPlatidlaPridatHotovost(double pCiastka);
        [DispId(102)]
        bool ParagonPlatidlaPridatKarta(double pCiastka);
        [DispId(103)]
        bool ParagonPlatidlaPridatGastroListok(double pCiastka);
        [DispId(104)]
        bool ParagonPlatidlaPridatPoukazka(double pCiastka);
        [DispId(105)]
        bool ParagonPlatidlaPridatKupon(double pCiastka);
        [DispId(106)]
        bool ParagonPlatidlaPridatVydavok(double pCiastka);
        [DispId(107)]
        double ParagonPlatidlaCelkom();
        [DispId(108)]
        double ParagonPlatidlaZaokruhlenie();
        [DispId(109)]
        double ParagonPlatidlaZostava();
        [DispId(110)]
        double ParagonPlatidlaVydat();
        [DispId(111)]
        bool ParagonPlatidlaInicializacia(double pCelkom);
        [DispId(112)]
        bool ParagonPlatidlaReset();
        [DispId(113)]
        bool ParagonPlatidlaPouzite();
        /// <summary>
        /// Each member from here to DispId 126 matches, with the same signature, the member 13
        /// DispIds lower, repeating the shape of the block that starts at 101.
        /// </summary>
        [DispId(114)]
        bool ParagonUhradaFaMultiPlatidlaPridatHotovost(double pCiastka);
        [DispId(115)]
        bool ParagonUhradaFaMultiPlatidlaPridatKarta(double pCiastka);
        [DispId(116)]
        bool ParagonUhradaFaMultiPlatidlaPridatGastroListok(double pCiastka);
        [DispId(117)]
        bool ParagonUhradaFaMultiPlatidlaPridatPoukazka(double pCiastka);
        [DispId(118)]
        bool ParagonUhradaFaMultiPlatidlaPridatKupon(double pCiastka);
        [DispId(119)]
        bool ParagonUhradaFaMultiPlatidlaPridatVydavok(double pCiastka);
        [DispId(120)]
        double ParagonUhradaFaMultiPlatidlaCelkom();
        [DispId(121)]
        double ParagonUhradaFaMultiPlatidlaZaokruhlenie();
        [DispId(122)]
        double ParagonUhradaFaMultiPlatidlaZostava();
        [DispId(123)]
        double ParagonUhradaFaMultiPlatidlaVydat();
        [DispId(124)]
        bool ParagonUhradaFaMultiPlatidlaInicializacia(double pCelkom);
        [DispId(125)]
        bool ParagonUhradaFaMultiPlatidlaReset();
        /// <summary>
        /// This is the highest DispId. New members need numbers from 127 onward so that existing
        /// numbers keep their meaning for compiled callers.
        /// </summary>
        [DispId(126)]
        bool ParagonUhradaFaMultiPlatidlaPouzite();
    }
}
