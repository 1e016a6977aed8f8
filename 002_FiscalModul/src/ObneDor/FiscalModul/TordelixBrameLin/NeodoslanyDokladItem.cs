///<summary>Trieda reprezentuje jednu položku Neodoslaného dokladu.</summary>

using System;
using System.Windows.Forms;

namespace ObneDor.FiscalModul.TordelixBrameLin
{
#pragma warning disable IDE1006 // Naming Styles
	/// <summary>Trieda reprezentuje jednu položku Neodoslaného dokladu.</summary>
    public class NeodoslanyDokladItem
    {
        /// <summary>
        /// Cislo is a string here, unlike the int Cislo in DokladItem, so a value from one cannot
        /// be assigned to the other without conversion.
        /// </summary>
        private string _Cislo;
        private decimal _Suma;
        private string _Typ;
        private DateTime _Datum;
		/// <summary>
		/// The properties only pass values through to their fields, so a null Cislo or Typ stays
		/// null.
		/// </summary>
		public string Cislo { get { return _Cislo; } set { _Cislo = value; } }
		public decimal Suma { get { return _Suma; } set { _Suma = value; } }
		public string Typ { get { return _Typ; } set { _Typ = value; } }
		public DateTime Datum { get { return _Datum; } set { _Datum = value; } }
	}
} // namespace ObneDor.FiscalModul.TordelixBrameLin
