/*
 * Plain mutable record for one journal entry: every property reads and writes its own private
 * field, with no validation, conversion or computed value. Three numbered groups each hold Spolu,
 * Bez and a bare decimal, while group 0 has only Spolu. Nothing in the class ties these amounts
 * together, so any consistency between Sumar, SumarHruby and the group amounts rests with whoever
 * fills the object.
 */
using System;
using _time = System.Threading;

namespace ObneDor.FiscalModul.TordelixBrameLin
{
    public class BinaryJournalItem
    {
        private DateTime _DatumCas;
        private int _Cislo;
        private int _CisloDU;
        private decimal _Sumar;
        private decimal _SumarHruby;
        private decimal _Dph1Spolu;
        private decimal _Dph1Bez;
        private decimal _Dph1;
        private decimal _Dph2Spolu;
        private decimal _Dph2Bez;
        private decimal _Dph2;
        private decimal _Dph3Spolu;
        private decimal _Dph3Bez;
        private decimal _Dph3;
        private decimal _Dph0Spolu;
        /// <summary>
        /// ID is the only reference-typed member, so it stays null until set, while the numeric
        /// fields start at zero and DatumCas at DateTime.MinValue.
        /// </summary>
        private string _ID;

        public DateTime DatumCas { get { return _DatumCas; } set { _DatumCas = value; } }
        public int Cislo { get { return _Cislo; } set { _Cislo = value; } }
        public int CisloDU { get { return _CisloDU; } set { _CisloDU = value; } }
        public decimal Sumar { get { return _Sumar; } set { _Sumar = value; } }
        public decimal SumarHruby { get { return _SumarHruby; } set { _SumarHruby = value; } }
        public decimal Dph1Spolu { get { return _Dph1Spolu; } set { _Dph1Spolu = value; } }
        public decimal Dph1Bez { get { return _Dph1Bez; } set { _Dph1Bez = value; } }
        public decimal Dph1 { get { return _Dph1; } set { _Dph1 = value; } }
        public decimal Dph2Spolu { get { return _Dph2Spolu; } set { _Dph2Spolu = value; } }
        public decimal Dph2Bez { get { return _Dph2Bez; } set { _Dph2Bez = value; } }
        public decimal Dph2 { get { return _Dph2; } set { _Dph2 = value; } }
        public decimal Dph3Spolu { get { return _Dph3Spolu; } set { _Dph3Spolu = value; } }
        public decimal Dph3Bez { get { return _Dph3Bez; } set { _Dph3Bez = value; } }
        public decimal Dph3 { get { return _Dph3; } set { _Dph3 = value; } }
        public decimal Dph0Spolu { get { return _Dph0Spolu; } set { _Dph0Spolu = value; } }
        public string ID { get { return _ID; } set { _ID = value; } }
    }
}
