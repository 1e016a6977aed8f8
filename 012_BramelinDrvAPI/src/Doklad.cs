/*
 * Adds to OdosielanaSprava four plain properties for a document, a type, a number, a receipt
 * number and a double amount, each stored in its own field with no checks.
 */
using BramelinDrvAPI;
using System.Xml.Serialization;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Doklad.
    /// </summary>
    public class Doklad : OdosielanaSprava
    {
        /// <summary>
        /// Typ dokladu.
        /// </summary>
        public string Typ
        {
            get { return typ; }
            set { typ = value; }
        }
        private string typ;

        /// <summary>
        /// Suma dokladu.
        /// </summary>
        public double Suma
        {
            get { return suma; }
            set { suma = value; }
        }
        private double suma;

        /// <summary>
        /// Číslo dokladu.
        /// </summary>
        public string CisloDokladu
        {
            get { return cislo_dokladu; }
            set { cislo_dokladu = value; }
        }
        private string cislo_dokladu;

        /// <summary>
        /// Číslo paragónu.
        /// </summary>
        public string CisloParagonu
        {
            // CisloParagonu reads and writes the cislo_pokladnice field, which no other member
            // here uses.
            get { return cislo_pokladnice; }
            set { cislo_pokladnice = value; }
        }
        private string cislo_pokladnice;

    }

}
