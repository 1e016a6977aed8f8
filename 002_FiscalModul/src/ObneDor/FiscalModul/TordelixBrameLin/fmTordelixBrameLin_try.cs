/*
 * Shared constants for the partial class: two cut-over dates and a message-type enum. The dates
 * are static readonly because DateTime cannot be a C# const.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BramelinDrvAPI;

namespace ObneDor.FiscalModul.TordelixBrameLin
{
    /// <summary>Eet uctovky - fiskalny modul</summary>
    public partial class FM
    {
        #region constants

        public static readonly DateTime constDatumPlatnostiZaokruhlovaniaNaPatCentov = new DateTime(year: 2022, month: 7, day: 1);
        public static readonly DateTime constDatumNoveSadzbyDph                      = new DateTime(year: 2025, month: 1, day: 1);

        /// <summary>
        /// Nedefinovane comes first, so it has value zero and is the default value of an unset
        /// eMessageTyp.
        /// </summary>
        private enum eMessageTyp
        {
            Nedefinovane,
            Warning,
            Error,
            Exception,
            Nothing,
        }

        #endregion constants

    }// class
}// namespace
