using System;

namespace FMTordelixTaxISCOM
{
    [System.Runtime.InteropServices.Guid("A8922B64-91BB-4053-A6AD-EE7B8D8FE3CD")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _FMTordelixBrameLinWrapper
    {


        #region /***** kroky pri inicializacii 

        // 1) INI.CSV do priecinka PIPE ( C:\PIPE )
        // 2) AU.DLL do priecinka PIPE ( C:\PIPE )
        // 3) FMKASOTAXIS.EXE rovnako nechat v priecinku PIPE ( FMTordelixTaxISCOM.DLL:Inicializacia volat s CestaHDD = "C:\PIPE" )


        //Inicializacia CCProxy
        [System.Runtime.InteropServices.DispId(1)]      bool Inicializacia(string CestaHDD, string CestaHDD_Tlac, int ComPort, int ComPortDisp, string DKP, string Heslo, int TimeOut, bool VypnutVarovanieInternet, string pRestServer, int pRestPort);
        //Ukoncenie CCProxy
        [System.Runtime.InteropServices.DispId(2)]      bool Destroy();
        //Kontrola ci je FM.EXE naozaj zapnute a pripravene na komunikaciu (na otestovanie ci FM.EXE este bezi a odpoveda)
        [System.Runtime.InteropServices.DispId(3)]      int Ping();
        [System.Runtime.InteropServices.DispId(88)]     int ComPortAutodetect();
        #endregion

        #region /***** STAV FM EXE
        //Vrati aktualny kod chyby FM.EXE
        [System.Runtime.InteropServices.DispId(63)]     int StavFM();
        #endregion


        #region /***** Aktualny Datum a cas 

        [System.Runtime.InteropServices.DispId(4)]      DateTime DatumCasVrat();                                                                    //Vrati aktualny datum a cas vo FM.EXE
        [System.Runtime.InteropServices.DispId(89)]      DateTime DatumCasObchodnyDenVrat();
        
        //Nastavi novy datum a cas vo FM.EXE, format YYYYMMDDHHMMSS, Datum a cas sa musia zhodnut s realnym casom na fiskalnej pokladnici
        [System.Runtime.InteropServices.DispId(5)]      bool DatumCasNastav(string YYYYMMDDHHMMSS);
        #endregion

        #region /***** Sposoby komunikacie s displejom
        //Vypisat na text v pipe kopiu LCD displeja
        [System.Runtime.InteropServices.DispId(6)]      bool LCDText(string Riadok1, string Riadok2);
        //Umaze LCD displej
        [System.Runtime.InteropServices.DispId(7)]      bool LCDTextVymazat();

        [System.Runtime.InteropServices.DispId(56)]     int LCDPocetZnakov();
        [System.Runtime.InteropServices.DispId(81)]     bool LCDDatumCas();
        #endregion

        #region  /***** Iny 
        //otvori zasuvku alebo samostatne na programatorskej prepazke alebo pomocou jednej z 4 zasuviek
        //Pre otvorenie objedavacej zasuvky alebo samostatne zasuvky na programatorskej prepazke: CisloZasuvky = 5
        [System.Runtime.InteropServices.DispId(8)]      bool ZasuvkaOtvorit(int CisloZasuvky);
        //zvonci reproduktormi alebo piezo-men 4x krat 
        [System.Runtime.InteropServices.DispId(11)]     bool Beep();
        [System.Runtime.InteropServices.DispId(9)]      bool Reset();
        //vrati rezim pokladnice vo FM.EXE: "Rezim_EJ", "Rezim_PY", "Rezim_ZM", "Rezim_NS", "Rezim_DU", "Rezim_ARMOR"
        [System.Runtime.InteropServices.DispId(10)]     string Stav();
        #endregion

        #region /***** Paragon
        //Vytvori hlavicku paragonu v zasobniku, zasobnik sa vyceruje pri novom prave "ParagonVytvorit"
        [System.Runtime.InteropServices.DispId(12)]     bool ParagonVytvorit(string ID);
        //Uzavrie paragon, tlaci paragon pokial je v nastaveni ze ma tlacit (VytlacitPolozka), uzavierka do JOURNALu
        [System.Runtime.InteropServices.DispId(13)]     bool ParagonUzatvorit(string Hlavicka, string Pata, string Predavac, double SumaPlatby, string SposobPlatby, int ParagonCislo, DateTime ParagonDatum);
        //Storno paragon pokial este nie je uzavrety "ParagonUzatvorit"
        [System.Runtime.InteropServices.DispId(14)]     bool ParagonZahodit();
        #endregion

        #region /***** Polozky Paragonu
        //Polozka Paragonu
        [System.Runtime.InteropServices.DispId(15)]     bool ParagonPolozkaPridat(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka);
        //Polozka Paragonu zlava
        [System.Runtime.InteropServices.DispId(16)]     bool ParagonPolozkaPridatZlava(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka);
        //Polozka Paragonu prirazka
        [System.Runtime.InteropServices.DispId(17)]     bool ParagonPolozkaPridatPrirazka(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka);
        //Polozka Paragonu zaporna polozka
        [System.Runtime.InteropServices.DispId(18)]     bool ParagonPolozkaPridatZapornaPolozka(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka);
        //Polozka Paragonu Storno
        [System.Runtime.InteropServices.DispId(19)]     bool ParagonPolozkaPridatStorno(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka, string Referencia);
        //Polozka Paragonu Oprava pri blokovani
        [System.Runtime.InteropServices.DispId(79)]     bool ParagonPolozkaPridatOpravaPriBlokovani(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka);

        //Polozka vracanie vratneho obalu
        [System.Runtime.InteropServices.DispId(74)]     bool ParagonPolozkaPridatVratnyObal(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string MJ, string Poznamka);
        #endregion

        #region /***** UHRADA FAKTURY
        //Vytvor paragon Uhrada faktury
        [System.Runtime.InteropServices.DispId(75)]     bool ParagonUhradaFa(string TextUhrady, double Suma, string Poznamka);
        [System.Runtime.InteropServices.DispId(80)]     string ParagonUhradaFa_ID();
        [System.Runtime.InteropServices.DispId(97)]     double TotalZaDenUhradaFaktury();

        // Uhrada Faktury MULTI
        [System.Runtime.InteropServices.DispId(82)]     bool ParagonUhradaFaMultiVytvorit();
        //Pridanie polozky na uhradu viacerych faktur
        [System.Runtime.InteropServices.DispId(83)]     bool ParagonUhradaFaMultiPolozkaPridat(string Text, double Cena, string Poznamka);
        //Uzavretie paragonu s uhradou faktur
        [System.Runtime.InteropServices.DispId(84)]     bool ParagonUhradaFaMultiUzatvorit(string Hlavicka, string Pata, string Predavac);
        [System.Runtime.InteropServices.DispId(85)]     bool ParagonUhradaFaMultiZahodit();
        [System.Runtime.InteropServices.DispId(96)]     double TotalZaCelkom();
        #endregion
        #region /***** Gastro - platidlo TBE a TBR

        //TBE
        [System.Runtime.InteropServices.DispId(113)]    bool ParagonPlatidlaPridatHotovost(double pCiastka);
        [System.Runtime.InteropServices.DispId(114)]    bool ParagonPlatidlaPridatKarta(double pCiastka);
        [System.Runtime.InteropServices.DispId(115)]    bool ParagonPlatidlaPridatGastroListok(double pCiastka);
        [System.Runtime.InteropServices.DispId(116)]    bool ParagonPlatidlaPridatPoukazka(double pCiastka);
        [System.Runtime.InteropServices.DispId(117)]    bool ParagonPlatidlaPridatKupon(double pCiastka);
        [System.Runtime.InteropServices.DispId(118)]    bool ParagonPlatidlaPridatVydavok(double pCiastka);

        [System.Runtime.InteropServices.DispId(119)]    double ParagonPlatidlaCelkom();
        [System.Runtime.InteropServices.DispId(120)]    double ParagonPlatidlaZaokruhlenie();
        [System.Runtime.InteropServices.DispId(121)]    double ParagonPlatidlaZostava();
        [System.Runtime.InteropServices.DispId(122)]    double ParagonPlatidlaVydat();

        [System.Runtime.InteropServices.DispId(123)]    bool ParagonPlatidlaInicializacia(double pCelkom);
        [System.Runtime.InteropServices.DispId(124)]    bool ParagonPlatidlaReset();
        [System.Runtime.InteropServices.DispId(125)]    bool ParagonPlatidlaPouzite();

        //TBR
        [System.Runtime.InteropServices.DispId(126)]    bool ParagonUhradaFaMultiPlatidlaPridatHotovost(double pCiastka);
        [System.Runtime.InteropServices.DispId(127)]    bool ParagonUhradaFaMultiPlatidlaPridatKarta(double pCiastka);
        [System.Runtime.InteropServices.DispId(128)]    bool ParagonUhradaFaMultiPlatidlaPridatGastroListok(double pCiastka);
        [System.Runtime.InteropServices.DispId(129)]    bool ParagonUhradaFaMultiPlatidlaPridatPoukazka(double pCiastka);
        [System.Runtime.InteropServices.DispId(130)]    bool ParagonUhradaFaMultiPlatidlaPridatKupon(double pCiastka);
        [System.Runtime.InteropServices.DispId(131)]    bool ParagonUhradaFaMultiPlatidlaPridatVydavok(double pCiastka);

        [System.Runtime.InteropServices.DispId(132)]    double ParagonUhradaFaMultiPlatidlaCelkom();
        [System.Runtime.InteropServices.DispId(133)]    double ParagonUhradaFaMultiPlatidlaZaokruhlenie();
        [System.Runtime.InteropServices.DispId(134)]    double ParagonUhradaFaMultiPlatidlaZostava();
        [System.Runtime.InteropServices.DispId(135)]    double ParagonUhradaFaMultiPlatidlaVydat();

        [System.Runtime.InteropServices.DispId(136)]    bool ParagonUhradaFaMultiPlatidlaInicializacia(double pCelkom);
        [System.Runtime.InteropServices.DispId(137)]    bool ParagonUhradaFaMultiPlatidlaReset();
        [System.Runtime.InteropServices.DispId(138)]    bool ParagonUhradaFaMultiPlatidlaPouzite();
        #endregion

        #region /***** Polozky Paragonu PREDAJNY

        //Polozka vracanie predajneho obalu
        [System.Runtime.InteropServices.DispId(139)]    bool ParagonPolozkaPridatPredajObal(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string MJ, string Poznamka);

        //Polozka Uctovanie zalohy
        [System.Runtime.InteropServices.DispId(140)]    bool ParagonPolozkaPridatZaloha(string ID, string Nazov, double Cena, string DPH, string Poznamka);
        #endregion

        #region /***** Denna Uzavierka

        //Denna periodicka uzavierka
        [System.Runtime.InteropServices.DispId(21)]     bool UzavierkaDennaPriebezna(string Poznamka);
        //Denna a mesacna uzavierka
        [System.Runtime.InteropServices.DispId(22)]     bool UzavierkaDenna(string Poznamka);
        [System.Runtime.InteropServices.DispId(30)]     int Paragon_Cislo();
        [System.Runtime.InteropServices.DispId(31)]     int Paragon_CisloDU();
        [System.Runtime.InteropServices.DispId(64)]     int ZostavajuceDU();
        [System.Runtime.InteropServices.DispId(53)]     bool DuplikatDennaUzavierka(int Rok, int Cislo);

        #endregion


        #region /************************************************************** Platca Dane ***************
        [System.Runtime.InteropServices.DispId(66)]     bool PlatcaDaneNastavit(bool Zapnut);
        [System.Runtime.InteropServices.DispId(67)]     bool PlatcaDaneNastavitServis(bool Zapnut);
        [System.Runtime.InteropServices.DispId(68)]     bool PlatcaDane();
        #endregion

        #region /************************************** DANE - DPH *****************************************
        //cislo 20.00 ktore zodpoveda DPH 20.00%
        [System.Runtime.InteropServices.DispId(44)]     double DPH_A();
        //cislo 10.00 ktore zodpoveda DPH 10.00%
        [System.Runtime.InteropServices.DispId(45)]     double DPH_B();
        [System.Runtime.InteropServices.DispId(46)]     double DPH_C();
        //nastavit cislo 20.00 ktore zodpoveda DPH 20.00% a 10.00 ktore zodpoveda DPH 10.00%,
        [System.Runtime.InteropServices.DispId(65)]     bool DPH_Nastavit(double Dan_A, double Dan_B, double Dan_C);
        //nastaveny globalny stav vypoctu DPH od celkovej Sumy, vypocet z Hora =! vypoctu z dola. Kvoli zaokrahlovaniu. 
        [System.Runtime.InteropServices.DispId(47)]     bool DPH_ZHora { get; set; }
        [System.Runtime.InteropServices.DispId(112)]    bool FormatMnozstvaNastavit(int pPocetDesatin);
        #endregion

        #region /***** Uzavierky
        [System.Runtime.InteropServices.DispId(48)]     bool UzavierkaIntervalova(int RokOd, int MesiacOd, int DenOd, int RokDo, int MesiacDo, int DenDo, bool Podrobna, string Poznamka);
        [System.Runtime.InteropServices.DispId(49)]     bool UzavierkaMesacna(int Rok, int Obdobie, string Poznamka);
        [System.Runtime.InteropServices.DispId(20)]     bool DuplikatParagon(int Rok, int Mesiac, int Den, int Cislo);
        [System.Runtime.InteropServices.DispId(101)]    bool DuplikatParagonZobrazit(int Rok, int Mesiac, int Den, int Cislo);
        [System.Runtime.InteropServices.DispId(54)]     bool DuplikatParagonJournal(int Rok, int Mesiac, int Den, int Cislo);
        [System.Runtime.InteropServices.DispId(32)]     double Paragon_SumaCelkom();
        [System.Runtime.InteropServices.DispId(33)]     double Paragon_SumaCelkom_A();
        [System.Runtime.InteropServices.DispId(34)]     double Paragon_SumaCelkom_B();
        [System.Runtime.InteropServices.DispId(35)]     double Paragon_SumaCelkom_C();
        [System.Runtime.InteropServices.DispId(36)]     double Paragon_SumaCelkom_0();
        [System.Runtime.InteropServices.DispId(37)]     double Paragon_SumaDPH_A();
        [System.Runtime.InteropServices.DispId(38)]     double Paragon_SumaDPH_B();
        [System.Runtime.InteropServices.DispId(39)]     double Paragon_SumaDPH_C();
        [System.Runtime.InteropServices.DispId(40)]     double Paragon_SumaBez_A();
        [System.Runtime.InteropServices.DispId(41)]     double Paragon_SumaBez_B();
        [System.Runtime.InteropServices.DispId(42)]     double Paragon_SumaBez_C();
        #endregion
        #region /***** Priama Tlac 
        [System.Runtime.InteropServices.DispId(23)]     bool PriamaTlac(string Text);
        [System.Runtime.InteropServices.DispId(98)]     bool NastavitTlaciaren(int Rychlost);
        [System.Runtime.InteropServices.DispId(99)]     bool TlacitStatus();
        #endregion


        [System.Runtime.InteropServices.DispId(43)]     string CestaHDD();
        #region /***** pomocne funkcie 
        //Obsadenost JOURNALu C:\PIPE\JOURNAL.LGT
        [System.Runtime.InteropServices.DispId(24)]     double JournalTextObsadenaPamat();
        //Obsadenost JOURNALu C:\PIPE\JOURNAL
        [System.Runtime.InteropServices.DispId(25)]     double JournalBinaryObsadenaPamat();
        //JOURNAL exportuje vsetko co uz nieje exportovane a oznaci data exportovane
        [System.Runtime.InteropServices.DispId(50)]     bool JournalExportClear();
        [System.Runtime.InteropServices.DispId(55)]     bool JeMoznyPredaj();
        //je mozny predaj vratnych obalov
        [System.Runtime.InteropServices.DispId(72)]   bool JeMoznyPredajVratneObaly();
        //je mozna uhrada faktury
        [System.Runtime.InteropServices.DispId(73)]   bool JeMoznyPredajUhradaFa();

        [System.Runtime.InteropServices.DispId(71)]     bool CSVJeKonzistentny();
        [System.Runtime.InteropServices.DispId(59)]     bool TreningovyRezim(bool Zapnut);
        [System.Runtime.InteropServices.DispId(91)]     bool UlozParagonyDoCSV();
        #endregion
        #region /***** Total za den
        [System.Runtime.InteropServices.DispId(69)]     double TotalZaDenObrat();
        [System.Runtime.InteropServices.DispId(86)]     double TotalZaDenVklad();
        [System.Runtime.InteropServices.DispId(87)]     double TotalZaDenVyber();
        [System.Runtime.InteropServices.DispId(70)]     int TotalZaDenPocetBlockov();
        #endregion

        #region /***** Info 
        [System.Runtime.InteropServices.DispId(26)]     string Verzia();
        [System.Runtime.InteropServices.DispId(27)]     string SN();
        [System.Runtime.InteropServices.DispId(28)]     string DKP();
        [System.Runtime.InteropServices.DispId(29)]     string IcDPH();
        [System.Runtime.InteropServices.DispId(78)]     int Paragon_Design { get; set; }
        [System.Runtime.InteropServices.DispId(90)]     int BatteryInfo();
        #endregion
        #region /***** kompatibilita
        [System.Runtime.InteropServices.DispId(60)]     bool ZasuvkaVklad(double Suma, String Poznamka);
        [System.Runtime.InteropServices.DispId(61)]     bool ZasuvkaVyber(double Suma, String Poznamka);
        [System.Runtime.InteropServices.DispId(62)]     bool FiServUlozNastavenie(int ComPort, int TcpPort, String TypTlaciarne);
        [System.Runtime.InteropServices.DispId(51)]     int PocetZnakovNaRiadok(String Font_A_B = "A");
        [System.Runtime.InteropServices.DispId(52)]     bool Paragon_VytlacenyOK();
        [System.Runtime.InteropServices.DispId(58)]     string Firmware();
        [System.Runtime.InteropServices.DispId(57)]     string Protokol();
        #endregion

        #region ********************* Pozicia a Polohy 
        [System.Runtime.InteropServices.DispId(108)]    bool HlaseniePolohy(int pTyp, string pAdresaUlica, string pAdresaSupisne, string pAdresaOrientacne, string pAdresaMesto, string pAdresaPSC, float pGpsLatitude, float pGpsLongitude, string pEc);
        //Vrati typ polohy a uplnu adresu v stringoch
        [System.Runtime.InteropServices.DispId(109)]    bool PoslednaPolohaString(ref string pTyp, ref string pText);
        //Vrati TRUE ak je FI urcena pre mobilnu prevadzku
        [System.Runtime.InteropServices.DispId(110)]    bool Mobilna();
        //Nahrava novu AU.dll
        [System.Runtime.InteropServices.DispId(111)]    bool NahrajAU(string pCestaXML, string pHeslo);
        #endregion


        #region ********************* Doklady *****
        [System.Runtime.InteropServices.DispId(76)]     string Paragon_ID();
        [System.Runtime.InteropServices.DispId(77)]     bool ParagonExistuje(string ID);

        //Pokusi sa odoslat doklady na REST API. Ak je vsetko odoslane vrati true.
        [System.Runtime.InteropServices.DispId(94)]     bool OdosliVsetky();
        [System.Runtime.InteropServices.DispId(95)]     bool OdosliPosledny(ref string Cislo);
        [System.Runtime.InteropServices.DispId(100)]    string VratDnesneDoklady();
        [System.Runtime.InteropServices.DispId(104)]    string VratZaDatumDoklady(DateTime pDatum);

        [System.Runtime.InteropServices.DispId(93)]     string VratNeodoslaneDoklady();
        [System.Runtime.InteropServices.DispId(92)]     int VratNeodoslaneDokladyPocet();


        [System.Runtime.InteropServices.DispId(106)]    string VratDokladInfo(DateTime pDatum, int pCislo);
        [System.Runtime.InteropServices.DispId(105)]    string VratDenneUzavierky(DateTime pDatumOd, DateTime pDatumDo);

        [System.Runtime.InteropServices.DispId(102)]    string ExterneSN();
        [System.Runtime.InteropServices.DispId(103)]    DateTime ExpiraciaAU();
        #endregion


        #region ********************* BLOKOVANIE CHDU *****
        //Vrati text BLOKU z CHDU
        [System.Runtime.InteropServices.DispId(107)]    string Paragon_BlokCHDU();
        #endregion

    }
}
