/*
 * Exposes the fiscal module to COM clients through a single FM instance kept in _FM. Inicializacia
 * creates that instance and every later member reads it, so Inicializacia must run before anything
 * else. Amounts cross the boundary as double and are converted to and from decimal with Convert.
 * VAT letters cross as strings and are cut to one char by Dph. Per-letter VAT rates are read from
 * a throwaway receipt item (SadzbaDph), and document and closure lists are returned as XML text
 * built by Xml. Members whose FM call has no result always report true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using ObneDor.FiscalModul.TordelixBrameLin;

namespace FMTordelixTaxISCOM
{
    /// <summary>
    /// The COM class behind _FMTordelixBrameLinWrapper (ProgId FMTordelixTaxISCOM.FMTordelixBrameLinWrapper):
    /// Inicializacia creates the fiscal module FM with its ten arguments, and every other member hands
    /// the call on to the FM member of the same purpose. FM works in decimal, char and properties where
    /// COM clients pass double, string and call methods, so values are converted on the way.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_FMTordelixBrameLinWrapper))]
    public class FMTordelixBrameLinWrapper : _FMTordelixBrameLinWrapper
    {
        /// <summary>
        /// Null until Inicializacia runs. Before that, every member except Verzia dereferences null
        /// and throws NullReferenceException.
        /// </summary>
        private FM _FM;

        #region Inicializacia
        /// <summary>
        /// The ten arguments go to the FM constructor unchanged and in the same order. The result
        /// is FM's own Inicializacia, not the outcome of construction; if the constructor throws,
        /// the exception reaches the caller.
        /// </summary>
        public bool Inicializacia(string CestaHDD, string CestaHDD_Tlac, int ComPort, int ComPortDisp, string DKP, string Heslo, int TimeOut, bool VypnutVarovanieInternet, string pRestServer, int pRestPort)
        {
            // A second call builds a new FM and stores it here, and from then on every member
            // talks only to that new instance.
            _FM = new FM(CestaHDD, CestaHDD_Tlac, ComPort, ComPortDisp, DKP, Heslo, TimeOut, VypnutVarovanieInternet, pRestServer, pRestPort);
            return _FM.Inicializacia();
        }
        /// <summary>
        /// Leaves _FM set, so members called after Destroy still reach the same FM object.
        /// </summary>
        public bool Destroy() { return _FM.Destroy(); }
        public int Ping() { return _FM.Ping(); }
        public int ComPortAutodetect() { return _FM.ComPortAutodetect(); }
        public int StavFM() { return _FM.StavFM(); }
        #endregion

        #region Datum a cas, displej, zasuvka
        public DateTime DatumCasVrat() { return _FM.DatumCasVrat(); }
        public DateTime DatumCasObchodnyDenVrat() { return _FM.DatumCasObchodnyDenVrat(); }
        /// <summary>
        /// The text goes to FM as it is; no date parsing or check happens here.
        /// </summary>
        public bool DatumCasNastav(string YYYYMMDDHHMMSS) { return _FM.DatumCasNastav(YYYYMMDDHHMMSS); }
        public bool LCDText(string Riadok1, string Riadok2) { return _FM.LCDText(Riadok1, Riadok2); }
        public bool LCDTextVymazat() { return _FM.LCDTextVymazat(); }
        /// <summary>
        /// LCDPocetZnakov is a property on FM, exposed as a method because the COM interface
        /// declares it that way.
        /// </summary>
        public int LCDPocetZnakov() { return _FM.LCDPocetZnakov; }
        public bool LCDDatumCas() { return _FM.LCDDatumCas(); }
        public bool ZasuvkaOtvorit(int CisloZasuvky) { return _FM.ZasuvkaOtvorit(CisloZasuvky); }
        public bool Beep() { return _FM.Beep(); }
        public bool Reset() { return _FM.Reset(); }
        public string Stav() { return _FM.Stav(); }
        #endregion

        #region Paragon
        /// <summary>
        /// FM gives the receipt its own 16-letter ID (read back with Paragon_ID), so the caller's ID is not used.
        /// </summary>
        public bool ParagonVytvorit(string ID) { return _FM.ParagonVytvorit(); }

        /// <summary>
        /// FM takes the payment from the tenders (ParagonPlatidla*); with none entered it books the whole
        /// total as cash. SumaPlatby and SposobPlatby have no counterpart in FM.
        /// </summary>
        public bool ParagonUzatvorit(string Hlavicka, string Pata, string Predavac, double SumaPlatby, string SposobPlatby, int ParagonCislo, DateTime ParagonDatum)
        {
            return _FM.ParagonUzatvorit(Hlavicka, Pata, Predavac, ParagonCislo, ParagonDatum);
        }
        public bool ParagonZahodit() { return _FM.ParagonZahodit(); }

        /// <summary>
        /// Quantity and unit price are passed to FM as double without conversion. Only the VAT
        /// string is reduced to one letter, for example "B" gives 'B'.
        /// </summary>
        public bool ParagonPolozkaPridat(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka) { return _FM.ParagonPolozkaPridat(ID, Nazov, Mnozstvo, JednotkovaCena, Dph(DPH), MJ, Poznamka); }
        public bool ParagonPolozkaPridatZlava(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka) { return _FM.ParagonPolozkaPridatZlava(ID, Nazov, Mnozstvo, JednotkovaCena, Dph(DPH), MJ, Poznamka); }
        public bool ParagonPolozkaPridatPrirazka(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka) { return _FM.ParagonPolozkaPridatPrirazka(ID, Nazov, Mnozstvo, JednotkovaCena, Dph(DPH), MJ, Poznamka); }
        public bool ParagonPolozkaPridatZapornaPolozka(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka) { return _FM.ParagonPolozkaPridatZapornaPolozka(ID, Nazov, Mnozstvo, JednotkovaCena, Dph(DPH), MJ, Poznamka); }
        /// <summary>
        /// The storno variant alone carries Referencia, which goes to FM unchanged.
        /// </summary>
        public bool ParagonPolozkaPridatStorno(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka, string Referencia) { return _FM.ParagonPolozkaPridatStorno(ID, Nazov, Mnozstvo, JednotkovaCena, Dph(DPH), MJ, Poznamka, Referencia); }
        public bool ParagonPolozkaPridatOpravaPriBlokovani(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string DPH, string MJ, string Poznamka) { return _FM.ParagonPolozkaPridatOpravaPriBlokovani(ID, Nazov, Mnozstvo, JednotkovaCena, Dph(DPH), MJ, Poznamka); }
        /// <summary>
        /// Packaging items take no VAT letter, so Dph is not called for them.
        /// </summary>
        public bool ParagonPolozkaPridatVratnyObal(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string MJ, string Poznamka) { return _FM.ParagonPolozkaPridatVratnyObal(ID, Nazov, Mnozstvo, JednotkovaCena, MJ, Poznamka); }
        public bool ParagonPolozkaPridatPredajObal(string ID, string Nazov, double Mnozstvo, double JednotkovaCena, string MJ, string Poznamka) { return _FM.ParagonPolozkaPridatPredajObal(ID, Nazov, Mnozstvo, JednotkovaCena, MJ, Poznamka); }
        /// <summary>
        /// An advance payment has a single price (Cena) in place of quantity times unit price.
        /// </summary>
        public bool ParagonPolozkaPridatZaloha(string ID, string Nazov, double Cena, string DPH, string Poznamka) { return _FM.ParagonPolozkaPridatZaloha(ID, Nazov, Cena, Dph(DPH), Poznamka); }

        /// <summary>
        /// This holds FM's own receipt ID, the only way a caller learns the ID after
        /// ParagonVytvorit.
        /// </summary>
        public string Paragon_ID() { return _FM.Paragon_ID; }
        public bool ParagonExistuje(string ID) { return _FM.ParagonExistuje(ID); }
        public int Paragon_Cislo() { return _FM.Paragon_Cislo; }
        public int Paragon_CisloDU() { return _FM.Paragon_CisloDU; }
        public bool Paragon_VytlacenyOK() { return _FM.Paragon_VytlacenyOK; }
        public string Paragon_BlokCHDU() { return _FM.Paragon_BlokCHDU; }
        public int Paragon_Design
        {
            get { return _FM.Paragon_Design; }
            set { _FM.Paragon_Design = value; }
        }
        #endregion

        #region Sumy paragonu podla sadzby DPH
        public double Paragon_SumaCelkom() { return _FM.Paragon_SumaCelkom; }
        /// <summary>
        /// Per-letter totals come from FM as decimal and are converted to double, the nearest
        /// double to the decimal amount.
        /// </summary>
        public double Paragon_SumaCelkom_A() { return Convert.ToDouble(_FM.get_Paragon_PolozkaDph_Spolu('A')); }
        public double Paragon_SumaCelkom_B() { return Convert.ToDouble(_FM.get_Paragon_PolozkaDph_Spolu('B')); }
        public double Paragon_SumaCelkom_C() { return Convert.ToDouble(_FM.get_Paragon_PolozkaDph_Spolu('C')); }

        /// <summary>
        /// The total of all letters whose rate is 0 %.
        /// </summary>
        public double Paragon_SumaCelkom_0()
        {
            // Accumulated in decimal, so adding several amounts introduces no binary rounding
            // before the single conversion at the end.
            decimal Suma = 0;
            // Walks the eight letters A to H in order. Example: if only D holds 5.00 and D's rate
            // is 0, while A holds 10.00 at a non-zero rate, the result is 5.00.
            foreach (char Pismeno in "ABCDEFGH")
            {
                // Only letters the receipt holds are asked for their rate, so no letter is refused.
                decimal Spolu = _FM.get_Paragon_PolozkaDph_Spolu(Pismeno);
                // The rate check is skipped when a letter's total is 0, so a letter that appears
                // on no item never reaches SadzbaDph.
                if (Spolu != 0 && SadzbaDph(Pismeno) == 0)
                    Suma += Spolu;
            }
            return Convert.ToDouble(Suma);
        }
        public double Paragon_SumaDPH_A() { return Convert.ToDouble(_FM.get_Paragon_PolozkaDph_Dph('A')); }
        public double Paragon_SumaDPH_B() { return Convert.ToDouble(_FM.get_Paragon_PolozkaDph_Dph('B')); }
        public double Paragon_SumaDPH_C() { return Convert.ToDouble(_FM.get_Paragon_PolozkaDph_Dph('C')); }
        /// <summary>
        /// FM's indexer, keyed by the VAT letter, gives the amount without tax for that letter.
        /// </summary>
        public double Paragon_SumaBez_A() { return Convert.ToDouble(_FM['A']); }
        public double Paragon_SumaBez_B() { return Convert.ToDouble(_FM['B']); }
        public double Paragon_SumaBez_C() { return Convert.ToDouble(_FM['C']); }
        #endregion

        #region Platidla paragonu
        /// <summary>
        /// Convert.ToDecimal on a double keeps at most 15 significant digits. A client sum such as
        /// 0.1 + 0.2, which is 0.30000000000000004 as a double, arrives as 0.3. A value outside
        /// decimal's range throws OverflowException.
        /// </summary>
        public bool ParagonPlatidlaPridatHotovost(double pCiastka) { return _FM.Paragon_PlatidlaPridatHotovost(Convert.ToDecimal(pCiastka)); }
        public bool ParagonPlatidlaPridatKarta(double pCiastka) { return _FM.Paragon_PlatidlaPridatKarta(Convert.ToDecimal(pCiastka)); }
        public bool ParagonPlatidlaPridatGastroListok(double pCiastka) { return _FM.Paragon_PlatidlaPridatGastroListok(Convert.ToDecimal(pCiastka)); }
        public bool ParagonPlatidlaPridatPoukazka(double pCiastka) { return _FM.Paragon_PlatidlaPridatPoukazka(Convert.ToDecimal(pCiastka)); }
        public bool ParagonPlatidlaPridatKupon(double pCiastka) { return _FM.Paragon_PlatidlaPridatKupon(Convert.ToDecimal(pCiastka)); }
        public bool ParagonPlatidlaPridatVydavok(double pCiastka) { return _FM.Paragon_PlatidlaPridatVydavok(Convert.ToDecimal(pCiastka)); }
        /// <summary>
        /// Read-back of the tender state after the Pridat calls above. Total, rounding, remaining
        /// amount and change to give are all returned as double.
        /// </summary>
        public double ParagonPlatidlaCelkom() { return Convert.ToDouble(_FM.Paragon_PlatidlaCelkom); }
        public double ParagonPlatidlaZaokruhlenie() { return Convert.ToDouble(_FM.Paragon_PlatidlaZaokruhlenie); }
        public double ParagonPlatidlaZostava() { return Convert.ToDouble(_FM.Paragon_PlatidlaZostava); }
        public double ParagonPlatidlaVydat() { return Convert.ToDouble(_FM.Paragon_PlatidlaVydat); }
        /// <summary>
        /// Always reports true because FM's call yields no result. Only an exception from FM
        /// reaches the caller.
        /// </summary>
        public bool ParagonPlatidlaInicializacia(double pCelkom)
        {
            _FM.Paragon_PlatidlaInicializacia(Convert.ToDecimal(pCelkom));
            return true;
        }
        public bool ParagonPlatidlaReset()
        {
            _FM.Paragon_PlatidlaReset();
            return true;
        }
        /// <summary>
        /// Tells whether any tender has been entered. ParagonUzatvorit books the whole total as
        /// cash when none has.
        /// </summary>
        public bool ParagonPlatidlaPouzite() { return _FM.Paragon_PlatidlaPouzite; }
        #endregion

        #region Uhrada faktury
        /// <summary>
        /// Single invoice payment: the amount goes to FM as double, unlike the Multi variant below,
        /// which converts it to decimal.
        /// </summary>
        public bool ParagonUhradaFa(string TextUhrady, double Suma, string Poznamka) { return _FM.ParagonUhradaFa(TextUhrady, Suma, Poznamka); }
        public string ParagonUhradaFa_ID() { return _FM.ParagonUhradaFa_ID; }
        public double TotalZaDenUhradaFaktury() { return _FM.TotalZaDenUhradaFaktury(); }
        public bool ParagonUhradaFaMultiVytvorit() { return _FM.ParagonUhradaFaMultiVytvorit(); }
        /// <summary>
        /// Multi payments follow the same order as a receipt: Vytvorit, then PolozkaPridat for each
        /// item, then the tenders, then Uzatvorit or Zahodit.
        /// </summary>
        public bool ParagonUhradaFaMultiPolozkaPridat(string Text, double Cena, string Poznamka) { return _FM.ParagonUhradaFaMultiPolozkaPridat(Text, Convert.ToDecimal(Cena), Poznamka); }
        public bool ParagonUhradaFaMultiUzatvorit(string Hlavicka, string Pata, string Predavac) { return _FM.ParagonUhradaFaMultiUzatvorit(Hlavicka, Pata, Predavac); }
        public bool ParagonUhradaFaMultiZahodit() { return _FM.ParagonUhradaFaMultiZahodit(); }
        public double TotalZaCelkom() { return _FM.TotalZaCelkom(); }

        /// <summary>
        /// Tenders for the multi invoice payment are kept apart from the receipt tenders above;
        /// each group calls its own set of FM members.
        /// </summary>
        public bool ParagonUhradaFaMultiPlatidlaPridatHotovost(double pCiastka) { return _FM.ParagonUhradaFaMulti_PlatidlaPridatHotovost(Convert.ToDecimal(pCiastka)); }
        public bool ParagonUhradaFaMultiPlatidlaPridatKarta(double pCiastka) { return _FM.ParagonUhradaFaMulti_PlatidlaPridatKarta(Convert.ToDecimal(pCiastka)); }
        public bool ParagonUhradaFaMultiPlatidlaPridatGastroListok(double pCiastka) { return _FM.ParagonUhradaFaMulti_PlatidlaPridatGastroListok(Convert.ToDecimal(pCiastka)); }
        public bool ParagonUhradaFaMultiPlatidlaPridatPoukazka(double pCiastka) { return _FM.ParagonUhradaFaMulti_PlatidlaPridatPoukazka(Convert.ToDecimal(pCiastka)); }
        public bool ParagonUhradaFaMultiPlatidlaPridatKupon(double pCiastka) { return _FM.ParagonUhradaFaMulti_PlatidlaPridatKupon(Convert.ToDecimal(pCiastka)); }
        public bool ParagonUhradaFaMultiPlatidlaPridatVydavok(double pCiastka) { return _FM.ParagonUhradaFaMulti_PlatidlaPridatVydavok(Convert.ToDecimal(pCiastka)); }
        public double ParagonUhradaFaMultiPlatidlaCelkom() { return Convert.ToDouble(_FM.ParagonUhradaFaMulti_PlatidlaCelkom); }
        public double ParagonUhradaFaMultiPlatidlaZaokruhlenie() { return Convert.ToDouble(_FM.ParagonUhradaFaMulti_PlatidlaZaokruhlenie); }
        public double ParagonUhradaFaMultiPlatidlaZostava() { return Convert.ToDouble(_FM.ParagonUhradaFaMulti_PlatidlaZostava); }
        public double ParagonUhradaFaMultiPlatidlaVydat() { return Convert.ToDouble(_FM.ParagonUhradaFaMulti_PlatidlaVydat); }
        public bool ParagonUhradaFaMultiPlatidlaInicializacia(double pCelkom)
        {
            _FM.ParagonUhradaFaMulti_PlatidlaInicializacia(Convert.ToDecimal(pCelkom));
            return true;
        }
        /// <summary>
        /// Like ParagonPlatidlaReset, this always reports true.
        /// </summary>
        public bool ParagonUhradaFaMultiPlatidlaReset()
        {
            _FM.ParagonUhradaFaMulti_PlatidlaReset();
            return true;
        }
        public bool ParagonUhradaFaMultiPlatidlaPouzite() { return _FM.ParagonUhradaFaMulti_PlatidlaPouzite; }
        #endregion

        #region Uzavierky a kopie
        public bool UzavierkaDennaPriebezna(string Poznamka) { return _FM.UzavierkaDennaPriebezna(Poznamka); }
        public bool UzavierkaDenna(string Poznamka) { return _FM.UzavierkaDenna(Poznamka); }
        public int ZostavajuceDU() { return _FM.ZostavajuceDU(); }
        public bool DuplikatDennaUzavierka(int Rok, int Cislo) { return _FM.DuplikatDennaUzavierka(Rok, Cislo); }
        public bool UzavierkaIntervalova(int RokOd, int MesiacOd, int DenOd, int RokDo, int MesiacDo, int DenDo, bool Podrobna, string Poznamka) { return _FM.UzavierkaIntervalova(RokOd, MesiacOd, DenOd, RokDo, MesiacDo, DenDo, Podrobna, Poznamka); }
        public bool UzavierkaMesacna(int Rok, int Obdobie, string Poznamka) { return _FM.UzavierkaMesacna(Rok, Obdobie, Poznamka); }
        public bool DuplikatParagon(int Rok, int Mesiac, int Den, int Cislo) { return _FM.DuplikatParagon(Rok, Mesiac, Den, Cislo); }
        public bool DuplikatParagonZobrazit(int Rok, int Mesiac, int Den, int Cislo) { return _FM.DuplikatParagonZobrazit(Rok, Mesiac, Den, Cislo); }
        public bool DuplikatParagonJournal(int Rok, int Mesiac, int Den, int Cislo) { return _FM.DuplikatParagonJournal(Rok, Mesiac, Den, Cislo); }
        #endregion

        #region Platca dane, DPH
        public bool PlatcaDaneNastavit(bool Zapnut) { return _FM.PlatcaDaneNastavit(Zapnut); }
        public bool PlatcaDaneNastavitServis(bool Zapnut) { return _FM.PlatcaDaneNastavitServis(Zapnut); }
        public bool PlatcaDane() { return _FM.PlatcaDane(); }

        /// <summary>
        /// The rates of letters A, B and C as FM's receipt items apply them today (for example 23.00 for 23 %).
        /// </summary>
        public double DPH_A() { return Convert.ToDouble(SadzbaDph('A')); }
        public double DPH_B() { return Convert.ToDouble(SadzbaDph('B')); }
        public double DPH_C() { return Convert.ToDouble(SadzbaDph('C')); }
        /// <summary>
        /// The three rates go to FM as double. The read-backs DPH_A to DPH_C read the receipt item
        /// class and not this setter, so they reflect whatever that class applies.
        /// </summary>
        public bool DPH_Nastavit(double Dan_A, double Dan_B, double Dan_C) { return _FM.DPH_Nastavit(Dan_A, Dan_B, Dan_C); }
        public bool DPH_ZHora
        {
            get { return _FM.DPH_ZHora; }
            set { _FM.DPH_ZHora = value; }
        }
        public bool FormatMnozstvaNastavit(int pPocetDesatin) { return _FM.FormatMnozstvaNastavit(pPocetDesatin); }
        #endregion

        #region Tlac
        public bool PriamaTlac(string Text) { return _FM.PriamaTlac(Text); }
        public bool NastavitTlaciaren(int Rychlost) { return _FM.NastavitTlaciaren(Rychlost); }
        public bool TlacitStatus() { return _FM.TlacitStatus(); }

        /// <summary>
        /// FM prints with one line width (SirkaTlace, set at Inicializacia) whatever the font.
        /// </summary>
        public int PocetZnakovNaRiadok(string Font_A_B = "A") { return _FM.SirkaTlace; }
        #endregion

        #region Pomocne funkcie, journal, CSV
        public string CestaHDD() { return _FM.CestaHDD; }
        public double JournalTextObsadenaPamat() { return _FM.JournalTextObsadenaPamat(); }
        public double JournalBinaryObsadenaPamat() { return _FM.JournalBinaryObsadenaPamat(); }
        public bool JournalExportClear() { return _FM.JournalExportClear(); }
        public bool JeMoznyPredaj() { return _FM.JeMoznyPredaj; }

        /// <summary>
        /// FM keeps one flag for selling; returned packaging and invoice payments go through the same checks.
        /// </summary>
        public bool JeMoznyPredajVratneObaly() { return _FM.JeMoznyPredaj; }
        /// <summary>
        /// Answers from the same FM flag as JeMoznyPredaj.
        /// </summary>
        public bool JeMoznyPredajUhradaFa() { return _FM.JeMoznyPredaj; }
        public bool CSVJeKonzistentny() { return _FM.CSVJeKonzistentny(); }
        public bool TreningovyRezim(bool Zapnut) { return _FM.TreningovyRezim(Zapnut); }
        /// <summary>
        /// FM saves the documents of the last business day, not only receipts, despite the COM
        /// name.
        /// </summary>
        public bool UlozParagonyDoCSV() { return _FM.UlozDokladyPoslednehoObchodnehoDnaDoCsv(); }
        #endregion

        #region Total za den
        /// <summary>
        /// Maps to FM's sales total for the day.
        /// </summary>
        public double TotalZaDenObrat() { return _FM.TotalZaDenPredaj(); }
        public double TotalZaDenVklad() { return _FM.TotalZaDenVklad(); }
        public double TotalZaDenVyber() { return _FM.TotalZaDenVyber(); }
        /// <summary>
        /// Maps to FM's count of sales for the day.
        /// </summary>
        public int TotalZaDenPocetBlockov() { return _FM.TotalZaDenPocetPredaj(); }
        #endregion

        #region Info
        /// <summary>
        /// Verzia is static on FM, so it answers even before Inicializacia.
        /// </summary>
        public string Verzia() { return FM.Verzia; }
        public string SN() { return _FM.SN; }
        public string DKP() { return _FM.DKP; }
        public string IcDPH() { return _FM.IcDPH; }
        public string Firmware() { return _FM.Firmware; }
        public string Protokol() { return _FM.Protokol; }
        public string ExterneSN() { return _FM.ExterneSN; }
        public DateTime ExpiraciaAU() { return _FM.ExpiraciaAU; }
        public bool Mobilna() { return _FM.Mobilna; }

        /// <summary>
        /// The CHDU has no battery of its own; 0 tells the caller there is no battery reading.
        /// </summary>
        public int BatteryInfo() { return 0; }
        #endregion

        #region Kompatibilita
        public bool ZasuvkaVklad(double Suma, string Poznamka) { return _FM.ZasuvkaVklad(Suma, Poznamka); }
        public bool ZasuvkaVyber(double Suma, string Poznamka) { return _FM.ZasuvkaVyber(Suma, Poznamka); }
        public bool FiServUlozNastavenie(int ComPort, int TcpPort, string TypTlaciarne) { return _FM.FiServUlozNastavenie(ComPort, TcpPort, TypTlaciarne); }
        #endregion

        #region Poloha, AU
        public bool HlaseniePolohy(int pTyp, string pAdresaUlica, string pAdresaSupisne, string pAdresaOrientacne, string pAdresaMesto, string pAdresaPSC, float pGpsLatitude, float pGpsLongitude, string pEc)
        {
            return _FM.HlaseniePolohy(pTyp, pAdresaUlica, pAdresaSupisne, pAdresaOrientacne, pAdresaMesto, pAdresaPSC, pGpsLatitude, pGpsLongitude, pEc);
        }
        /// <summary>
        /// Both ref strings are filled by FM and returned to the COM caller by reference.
        /// </summary>
        public bool PoslednaPolohaString(ref string pTyp, ref string pText) { return _FM.PoslednaPolohaString(ref pTyp, ref pText); }
        public bool NahrajAU(string pCestaXML, string pHeslo) { return _FM.NahrajAU(pCestaXML, pHeslo); }
        #endregion

        #region Doklady
        public bool OdosliVsetky() { return _FM.OdosliVsetky(); }
        /// <summary>
        /// FM writes the number of the sent document back into Cislo.
        /// </summary>
        public bool OdosliPosledny(ref string Cislo) { return _FM.OdosliPosledny(ref Cislo); }
        public int VratNeodoslaneDokladyPocet() { return _FM.VratNeodoslaneDokladyPocet(); }

        /// <summary>
        /// The document lists come back as the XML of FM's item list (ArrayOfDokladItem, ...); empty when FM reports a failure.
        /// </summary>
        public string VratDnesneDoklady()
        {
            var Doklady = new List<DokladItem>();
            // FM fills the list passed by ref. On false the partly filled list is discarded and
            // the caller gets an empty string, the same as for a day with no documents only if FM
            // reports failure then.
            return _FM.VratDnesneDoklady(ref Doklady) ? Xml(Doklady) : string.Empty;
        }
        public string VratZaDatumDoklady(DateTime pDatum)
        {
            var Doklady = new List<DokladItem>();
            // Same contract as VratDnesneDoklady, for the day given by pDatum.
            return _FM.VratZaDatumDoklady(ref Doklady, pDatum) ? Xml(Doklady) : string.Empty;
        }
        public string VratNeodoslaneDoklady()
        {
            var Doklady = new List<NeodoslanyDokladItem>();
            // Unsent documents use their own item type, so the XML root is
            // ArrayOfNeodoslanyDokladItem.
            return _FM.VratNeodoslaneDoklady(ref Doklady) ? Xml(Doklady) : string.Empty;
        }
        public string VratDokladInfo(DateTime pDatum, int pCislo)
        {
            DokladItem Doklad = _FM.VratDokladInfo(pDatum, pCislo);
            // A document FM cannot find comes back as null and is returned as an empty string. A
            // found one is serialized as a single DokladItem element, not a list.
            return Doklad == null ? string.Empty : Xml(Doklad);
        }
        public string VratDenneUzavierky(DateTime pDatumOd, DateTime pDatumDo)
        {
            var Uzavierky = new List<DennaUzavierkaItem>();
            // Both dates go to FM unchanged; the XML root is ArrayOfDennaUzavierkaItem.
            return _FM.VratDenneUzavierky(ref Uzavierky, pDatumOd, pDatumDo) ? Xml(Uzavierky) : string.Empty;
        }
        #endregion

        #region Pomocne
        /// <summary>
        /// COM passes the VAT letter as a string; FM takes its first character. An empty string gives
        /// no letter, which FM refuses like any other wrong letter.
        /// </summary>
        private static char Dph(string DPH)
        {
            // Any characters after the first are ignored, so "B" and "B 10%" both give 'B'. Case
            // is kept, so "b" reaches FM as 'b'.
            return string.IsNullOrEmpty(DPH) ? default(char) : DPH[0];
        }

        /// <summary>
        /// Reads a rate without touching the open receipt. A fresh Paragon.Polozka gets only its
        /// DphIndex, and the rate that item class derives for that letter is returned.
        /// </summary>
        private static decimal SadzbaDph(char Pismeno)
        {
            return new Paragon.Polozka { DphIndex = Pismeno }.DphPercento;
        }

        /// <summary>
        /// The serializer is built for the static type T, which decides the root element name, for
        /// example List&lt;DokladItem&gt; gives ArrayOfDokladItem.
        /// </summary>
        private static string Xml<T>(T Obsah)
        {
            using (var sw = new StringWriter())
            {
                // Because the target is a StringWriter, the XML declaration names utf-16 as its
                // encoding.
                new XmlSerializer(typeof(T)).Serialize(sw, Obsah);
                return sw.ToString();
            }
        }
        #endregion
    }
}
