using System;
using BramelinDrv.CHDU;

namespace BrameLinViewer.Core
{
    /// <summary>
    /// Settable copy of the device status so it can be held or serialized apart from the driver
    /// type.
    /// </summary>
    public class DriverStoredInfo
    {
        public DriverStoredInfo()
        {
        }

        /// <summary>
        /// info must not be null, because every field is read from it.
        /// </summary>
        public DriverStoredInfo(ChduStoredInfo info)
        {
            LastFailBlock = info.LastFailBlock;
            FailCounts = info.FailCounts;
            OldestFailBlock = info.OldestFailBlock;
            LastWriteDate = info.LastWriteDate;
            LastReceiptNumber = info.LastReceiptNumber;
            LastReceiptDate = info.LastReceiptDate;
            IdentificationID = info.IdentificationID;
            AutentificationID = info.AutentificationID;
            StartChduID = info.StartChduID;
            RegisterKey = info.RegisterKey;
            Total = info.Total;
            LastFinancialStatement = info.LastFinancialStatement;
            LastFinancialStatementDT = info.LastFinancialStatementDT;
            Vynimka48 = info.Vynimka48;
            LastWriteBlock = info.LastWriteBlock;
            LastErrorCode = info.LastErrorCode;
            LastWarningCode = info.LastWarningCode;
            LastMessage = info.LastMessage;
            SerialNumber = info.SerialNumber;
            ExternalSerialNumber = info.ExternalSerialNumber;
        }

        /// <summary>
        /// Blok, ktory neuspesne zapisal do blok
        /// </summary>
        public long LastFailBlock { get; set; }

        /// <summary>
        /// Pocet neuspesnych zapisov
        /// </summary>
        public int FailCounts { get; set; }

        /// <summary>
        /// Datum najstarsieho probleho zapisu
        /// </summary>
        public DateTime OldestFailBlock { get; set; }

        /// <summary>
        /// Datum poslednho uspesneho zapisu
        /// </summary>
        public DateTime LastWriteDate { get; set; }

        /// <summary>
        /// Posledny zapisany doklad
        /// </summary>
        public int LastReceiptNumber { get; set; }

        /// <summary>
        /// Datum posledneho zapisaneho dokladu
        /// </summary>
        public DateTime LastReceiptDate { get; set; }

        /// <summary>
        /// ID zapisu
        /// </summary>
        public long IdentificationID { get; set; }

        /// <summary>
        /// ID autentifikacie programu
        /// </summary>
        public long AutentificationID { get; set; }

        /// <summary>
        /// ChduID v akom doslo ku nastaveniu neviazaneho rezimu
        /// </summary>
        public long StartChduID { get; set; }

        /// <summary>
        /// Hexadecimlana (ASCII) reprezentacia base64 zaefruj 256bitoveho kluca
        /// </summary>
        public string RegisterKey { get; set; }

        /// <summary>
        /// Dan
        /// </summary>
        public decimal Total { get; set; }

        /// <summary>
        /// Posledna dennna uzavierka
        /// </summary>
        public long LastFinancialStatement { get; set; }

        /// <summary>
        /// Cas poslednej dennej uzavierky
        /// </summary>
        public DateTime LastFinancialStatementDT { get; set; }

        /// <summary>
        /// Priznak vynimky cl.48
        /// </summary>
        public bool Vynimka48 { get; set; }

        /// <summary>
        /// Posledny cislo bloku zapisu v CHDU
        /// </summary>
        public long LastWriteBlock { get; set; }

        /// <summary>
        /// Posledna chybova sprava - cislo chyby
        /// </summary>
        public int LastErrorCode { get; set; }

        /// <summary>
        /// Posledna varovna sprava - cislo varovnej spravy
        /// </summary>
        public int LastWarningCode { get; set; }

        /// <summary>
        /// Text poslednej chyboveho hlasenia
        /// </summary>
        public string LastMessage { get; set; }

        /// <summary>
        /// Seriove cislo softweru
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Seriove cislo PIN (externe)
        /// </summary>
        public string ExternalSerialNumber { get; set; }
    }
}
