using System;

namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Opravna sprava CHDU: upravi priznak (sumy, cisla dokladov) a nesie vlastne udaje
    /// </summary>
    public abstract class CorrectMessage
    {
        /// <summary>
        /// Dovod / popis opravy
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Upravi priznak spravy, ktora sa zapise do CHDU
        /// </summary>
        public abstract void CorrectStamp(ref MessageStamp stamp);

        /// <summary>
        /// Udaje opravy (poziadavka spravy)
        /// </summary>
        public abstract byte[] GetBytes();

        public abstract EMessageType GetMessageType();
    }

    /// <summary>
    /// Udaje pre kontrolu pripravenosti tlaciarne
    /// </summary>
    public class CheckPrinterStatusEventArgs : EventArgs
    {
        public CheckPrinterStatusEventArgs(string printer)
        {
            Printer = printer;
            IsReady = true;
            Message = string.Empty;
        }

        public string Printer { get; private set; }
        public bool IsReady { get; set; }
        public string Message { get; set; }
        public long StatusCode { get; set; }
    }

    /// <summary>
    /// Kontrola pripravenosti tlaciarne pred tlacou
    /// </summary>
    public delegate void CheckPrinterStatusEventHandler(object sender, CheckPrinterStatusEventArgs e);

    /// <summary>
    /// Texty driveru
    /// </summary>
    public static class AppStrings
    {
        /// <summary>
        /// Vymena CHDU: {0} povodne seriove cislo, {1} nove seriove cislo
        /// </summary>
        public static string IC0200Lbl
        {
            get { return "Výmena CHDU {0} za CHDU {1}"; }
        }
    }
}
