/*
 * Mutable holder for one document as returned by VratDokladInfo, where Typ is already converted to
 * words and ID carries the external number.
 */
using System;

namespace ObneDor.FiscalModul.TordelixBrameLin
{
    public class DokladItem
    {
        private int _Cislo;
        private decimal _Suma;
        private string _Typ;
        private DateTime _Datum;
        private string _ID;
        private decimal _Total;

        public int Cislo { get { return _Cislo; } set { _Cislo = value; } }
        public decimal Suma { get { return _Suma; } set { _Suma = value; } }
        public string Typ { get { return _Typ; } set { _Typ = value; } }
        public DateTime Datum { get { return _Datum; } set { _Datum = value; } }
        public string ID { get { return _ID; } set { _ID = value; } }
        public decimal Total { get { return _Total; } set { _Total = value; } }
    }
}
