using Newtonsoft.Json;
using System;

namespace BramelinDrvAPI
{
	/// <summary>
	/// Parametre pre nastavenie ceiselnej rady, ktora sa pouzije na pokladnicny doklad.
	/// 
	/// Poznamka: Aby sa pouzila nove nastavena ciselna rada, je treba ukoncit BRAMELIN a pustit ho znovu.
	/// </summary>
	public class NastavenieDokladuPars
	{
		int fCisloPoslednehoDokladu;
		/// <summary>
		/// Udava cislo posledneho dokladu, ktory existoval.
		/// </summary>
		public int CisloPoslednehoDokladu {
			get { return fCisloPoslednehoDokladu; }
			set { fCisloPoslednehoDokladu = value; }
		}
		/// <summary>
		/// Internal, so external callers cannot set it; DateTime.MinValue marks it as unset.
		/// </summary>
		DateTime fDatum;
        
		internal DateTime Datum {
            get { return fDatum; }
            set { fDatum = value; }
        }

		internal DateTime mj()
		{
			return Datum;
		}

		String fDovod;

		/// <summary>
		/// Doplnujuca informacia ktora sa vpise do CHDU.
		/// </summary>
		public String Dovod {
			get { return fDovod; }
			set { fDovod = value; }
		}
		/// <summary>
		/// Konstruktor nastavi Datum na hodnotu 1.1.0001 , aby bolo mozne zistit, ci bolo nastavene.
		/// </summary>
		public NastavenieDokladuPars()
		{
			// DateTime.MinValue is the "not set" marker, so a real date must never be equal to it.
			Datum = DateTime.MinValue;
		}
	}
}
