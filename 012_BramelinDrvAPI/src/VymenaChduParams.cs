using System;
using BramelinDrv;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;
using BramelinDrvAPI.APIData;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá reprezentuje požiadavok na automatickú výmenu CHDU.
    /// </summary>
    public class VymenaChduParams
    {
        /// <summary>
        /// Vytvorí novú inštanciu triedy VymenaChduParams.
        /// </summary>
        public VymenaChduParams()
        {
        }

        /// <summary>
        /// Vráti, alebo nastaví CHDU kľúč.
        /// </summary>
        public String ChduKey { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví Výrobné číslo CHDU.
        /// </summary>
        public String SerialNumber { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví výrobné číslo externého modulu (vykonávajúci device obsahujúci CHDU).
        /// </summary>
        public String ExternalSerialNumber { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví počet blokov do exportu.
        /// </summary>
        public Int64 BlockCount { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví nový CHDU kľúč.
        /// </summary>
        public String ChduKeyN { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví nové výrobné číslo CHDU.
        /// </summary>
        public String SerialNumberN { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví Výrobné číso externého zariadenia (vykonávajúci device obsahujúci CHDU).
        /// </summary>
        public String ExternalSerialNumberN { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví nový počet blokov do exportu.
        /// </summary>
        public Int64 BlockCountN { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví Autentifikačný EAN používaný v systéme BRAMELIN.
        /// </summary>
        public String AU { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví Hash AU kódu.
        /// </summary>
        public String PasswordAu { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví UUID - identifikátor PDP.
        /// </summary>
        public String IU { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví, či CHDU používa výnimku Zjednodušený režim 48 hodinové pravidlo pre komunikáciu s BRAMELIN FS, povolené = true.
        /// </summary>
        public Boolean Exception48 { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví číslo posledného odoslaného dokladu do BRAMELIN FS.
        /// </summary>
        public Int32 LastReceiptNumber { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví dátum/čas posledného odoslaného dokladu do BRAMELIN FS.
        /// </summary>
        public DateTime LastreceiptDate { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví stav platidla 1 v CHDU.
        /// </summary>
        public decimal Total_P1 { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví stav platidla 2 v CHDU.
        /// </summary>
        public decimal Total_P2 { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví stav platidla 3 v CHDU.
        /// </summary>
        public decimal Total_P3 { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví stav platidla 4 v CHDU.
        /// </summary>
        public decimal Total_P4 { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví stav platidla 5 v CHDU.
        /// </summary>
        public decimal Total_P5 { get; set; }
    }

    /// <summary>
    /// Trieda, ktorá reprezentuje výstup operácie výmeny CHDU.
    /// </summary>
    public class VymenaChduStatus : BramelinStatus
    {
        /// <summary>
        /// Inicializuje triedu, ktorá reprezentuje výstup operácie výmeny CHDU.
        /// </summary>
        public VymenaChduStatus() : base()
        {
        }

        /// <summary>
        /// Inicializuje triedu, ktorá reprezentuje výstup operácie výmeny CHDU, výnimkou.
        /// </summary>
        /// <param name="i">Výnimka.</param>
        internal VymenaChduStatus(Exception i)
            : base(i)
        {
        }

        /// <summary>
        /// Inicializuje triedu, ktorá reprezentuje výstup operácie výmeny CHDU, výsledkom inicializácie.
        /// </summary>
        /// <param name="i">Výsledok inicializácie.</param>
        internal VymenaChduStatus(BramelinDrvAPIInitResult i) : base((BramelinStatus)i)
        {

        }    
    }
}
