/*
 * Collects the items of a multi-invoice payment, keeps a running total of their two-decimal prices
 * and lazily provides a Platidla instance for the tenders. Each PolozkaPridat call appends an item
 * and recomputes SumaCelkom from the whole list. Header and footer text are returned without
 * surrounding line breaks, and UhradaFaUzatvorit sets XML to the ID and returns it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ObneDor.FiscalModul.TordelixBrameLin
{
    public class UhradaFaMulti
    {
        private string _Hlavicka;

        /// <summary>
        /// Null or empty reads back as an empty string; otherwise leading and trailing CR and LF
        /// characters are removed, so a value wrapped in line breaks reads back without them.
        /// </summary>
        public string Hlavicka
        {
            get { return string.IsNullOrEmpty(_Hlavicka) ? string.Empty : _Hlavicka.Trim("\r\n".ToCharArray()); }
            set { _Hlavicka = value; }
        }

        private string _Pata;

        public string Pata
        {
            get { return string.IsNullOrEmpty(_Pata) ? string.Empty : _Pata.Trim("\r\n".ToCharArray()); }
            set { _Pata = value; }
        }

        private string _Predavac;

        public string Predavac
        {
            get { return _Predavac; }
            set { _Predavac = value; }
        }

        private string _ID = "";

        public string ID
        {
            get { return _ID; }
        }

        /// <summary>
        /// JednotkovaCena keeps the price as given; Cena holds it rounded by Ostatne.Round to two
        /// decimals and is what SumaCelkom adds up.
        /// </summary>
        public struct PolozkaUFA
        {
            public string Text;
            public Decimal Cena;
            public Decimal JednotkovaCena;
            public string Poznamka;
        }

        private List<PolozkaUFA> _Obsah = null;

        public List<PolozkaUFA> Obsah
        {
            get { return _Obsah; }
        }

        private FM _fisc;

        private FM Fisc
        {
            get { return _fisc; }
        }

#pragma warning disable CS0649
        private string _XML = "";
#pragma warning restore CS0649

        public string XML
        {
            get { return _XML; }
        }

        private Decimal _SumaCelkom = 0;

        public Decimal SumaCelkom
        {
            get { return _SumaCelkom; }
        }

        public int PolozkyPocet
        {
            get { return (Obsah.Count); }
        }

        /// <summary>
        /// Restarts from zero on each call and sums the rounded Cena of every item, so the total
        /// always matches the list.
        /// </summary>
        private void SumaPocitaj()
        {
            _SumaCelkom = 0;
            foreach (PolozkaUFA P in this.Obsah)
            {
                _SumaCelkom = _SumaCelkom + P.Cena;
            }
        }

        private Platidla _Platidla;
        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public Platidla Platidla
        {
            get
            {
                if (_Platidla == null) _Platidla = new Platidla();
                return this._Platidla;
            }
        }



        /// <summary>
        /// The item list is created here, so Obsah, PolozkyPocet and PolozkaPridat work right after
        /// construction.
        /// </summary>
        public UhradaFaMulti(string ID, FM Fiscal)
        {
            _ID = ID;
            _fisc = Fiscal;
            _Obsah = new List<PolozkaUFA>();
        }

        public void PolozkaPridat(string Text, Decimal Cena, string Poznamka)
        {
            PolozkaUFA P = new PolozkaUFA();
            P.Text = Text;
            P.JednotkovaCena = Cena;
            P.Cena = Ostatne.Round(Cena, 2);
            P.Poznamka = Poznamka;
            this.Obsah.Add(P);
            this.SumaPocitaj();
        }

        /// <summary>
        /// Sets XML to the ID and returns that value.
        /// </summary>
        public string UhradaFaUzatvorit(string Hlavicka, string Pata, string Predavac)
        {
            _XML = ID;
            return this.XML;
        }
        
    }
}
