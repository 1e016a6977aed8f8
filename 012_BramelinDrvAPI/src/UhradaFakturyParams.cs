using System;
using System.Xml.Serialization;
using BramelinDrv;
using BramelinDrv.CHDU.Messages;
using BramelinDrvAPI.APIData;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá reprezentuje Úhradu faktúry.
    /// </summary>
    [XmlRoot("UhradaFaktury")]
    public class UhradaFakturyParams : RegisterReceiptRequest
    {
        /// <summary>
        /// Vytvorí nového inštanciu triedy UhradaFakturyParams.
        /// </summary>
        public UhradaFakturyParams() : base("UhradaFaktury")
        {
        }

        /// <summary>
        /// Vytvorí nového inštanciu triedy UhradaFakturyParams s parametrami.
        /// </summary>
        /// <param name="suma">Suma</param>
        /// <param name="cisloFaktury">Číslo faktúry.</param>
        public UhradaFakturyParams(double suma, String cisloFaktury)
    :base("UhradaFaktury")
        {
            // Suma has no own field and goes through the base class's single-rate amount, so this
            // assignment fills base-class data.
            this.Suma = suma;
            this.InvoiceNumber = cisloFaktury;
        }

        /// <summary>
        /// Vráti, alebo nastaví sumu.
        /// </summary>
        public double Suma
        {
            // Read back from the base on every get, so the value reflects any later change made
            // through the base class.
            get { return this.GetSumaVStupnejSadzbe(); }
            set { this.SetSumaVStupnejSadzbe(value); }
        }

        /// <summary>
        /// Vráti, alebo nastaví zaokrúhlenie.
        /// </summary>
        public double Zaokruhlenie
        {
            // This property and the ones below are only aliases over base-class properties. Both
            // names share one value, and writing either changes the other.
            get { return this.RoundAmount; }
            set { this.RoundAmount = value; }
        }

        /// <summary>
        /// Vráti, alebo nastaví číslo faktúry.
        /// </summary>
        public string CisloFaktury
        {
            get { return this.InvoiceNumber; }
            set { this.InvoiceNumber = value; }
        }

        /// <summary>
        /// Vráti, alebo nastaví dátum.
        /// </summary>
        public DateTime Datum
        {
            get { return this.IssueDate; }
            set { this.IssueDate = value; }
        }

        /// <summary>
        /// Číslo dokladu pre zápis výnimky.
        /// </summary>
        public String CisloParagonu
        {
            get {return this.ParagonNumber;}
            set { this.ParagonNumber = value; }
        }

        /// <summary>
        /// Vráti REST akciu.
        /// </summary>
        /// <returns>Akcia.</returns>
        public override string GetRestAction()
        {
            // Deliberately differs from "UhradaFaktury" passed to the base constructor. The two
            // strings are used separately, so keep each as it stands.
            return "Uhrada_Faktury";
        }
    }
}
