/*
 * Mutable holder for one daily closing, filled field by field in VratDenneUzavierky from the
 * driver's closing record. There the four Pocet counts and four Suma totals are each the sum of a
 * Prihlasene and a Neprihlasene figure. DokladStart and DokladKoniec are looked up from the block
 * range rather than copied.
 */
using System;

namespace ObneDor.FiscalModul.TordelixBrameLin
{
    public class DennaUzavierkaItem
    {
        private DateTime _Datum;
        private DateTime _DatumVytvorenia;
        /// <summary>
        /// BlokStart and BlokKoniec are long, while DokladStart and DokladKoniec are int, so the
        /// block numbers and the document numbers derived from them are held at different widths.
        /// </summary>
        private long _BlokStart;
        private long _BlokKoniec;
        private decimal _ZostatokPociatocny;
        private decimal _ZostatokKoncovy;
        private int _PocetPD;
        private int _PocetUF;
        private int _PocetVK;
        private int _PocetVY;
        private decimal _SumaPD;
        private decimal _SumaUF;
        private decimal _SumaVK;
        private decimal _SumaVY;
        private int _DokladStart;
        private int _DokladKoniec;

        public DateTime Datum { get { return _Datum; } set { _Datum = value; } }
        public DateTime DatumVytvorenia { get { return _DatumVytvorenia; } set { _DatumVytvorenia = value; } }
        public long BlokStart { get { return _BlokStart; } set { _BlokStart = value; } }
        public long BlokKoniec { get { return _BlokKoniec; } set { _BlokKoniec = value; } }
        public decimal ZostatokPociatocny { get { return _ZostatokPociatocny; } set { _ZostatokPociatocny = value; } }
        public decimal ZostatokKoncovy { get { return _ZostatokKoncovy; } set { _ZostatokKoncovy = value; } }
        /// <summary>
        /// When filled by VratDenneUzavierky, each count is added in a checked context, so an int
        /// overflow throws instead of wrapping.
        /// </summary>
        public int PocetPD { get { return _PocetPD; } set { _PocetPD = value; } }
        public int PocetUF { get { return _PocetUF; } set { _PocetUF = value; } }
        public int PocetVK { get { return _PocetVK; } set { _PocetVK = value; } }
        public int PocetVY { get { return _PocetVY; } set { _PocetVY = value; } }
        public decimal SumaPD { get { return _SumaPD; } set { _SumaPD = value; } }
        public decimal SumaUF { get { return _SumaUF; } set { _SumaUF = value; } }
        public decimal SumaVK { get { return _SumaVK; } set { _SumaVK = value; } }
        public decimal SumaVY { get { return _SumaVY; } set { _SumaVY = value; } }
        public int DokladStart { get { return _DokladStart; } set { _DokladStart = value; } }
        public int DokladKoniec { get { return _DokladKoniec; }  set { _DokladKoniec = value; } }
    }
} // namespace ObneDor.FiscalModul.TordelixBrameLin
