/*
 * Fixed Slovak texts and parameter names for the driver's dialogs and for printing cash register
 * information. Each getter returns the same string literal on every call, so nothing here depends
 * on the current culture or on resource files, and the values can be compared directly. Properties
 * whose names end in Param return identifier-like names such as DATUM or ChduPocetBlokov, while
 * the other properties return sentences meant for a user.
 */
namespace BramelinDrv
{
    /// <summary>
    /// Texty driveru pre aplikacie (dialogy a tlac informacii o pokladnici)
    /// </summary>
    public static class TDTLocalizedStrings
    {
        public static string BramelinDrvAppCaption { get { return "BramelinDrv"; } }
        public static string PrinterSpeedBeforeChange { get { return "Pred zmenou rýchlosti tlačiarne skontrolujte nastavenie tlačiarne."; } }
        public static string RS232SpeedBeforeChange { get { return "Pred zmenou rýchlosti RS232 skontrolujte nastavenie portu."; } }
        /// <summary>
        /// Parameter names mix two styles: upper case with underscores (DATUM, CHDU_STAV) and camel
        /// case (ChduVerzia). A lookup keyed on them needs the exact spelling, unless it ignores
        /// case the way PrintParams does.
        /// </summary>
        public static string TDDatePrintParam { get { return "DATUM"; } }
        public static string TDFileReadForPrintFailure { get { return "Súbor na tlač sa nepodarilo načítať."; } }
        public static string TDInfoCHDUBlockCntParam { get { return "ChduPocetBlokov"; } }
        public static string TDInfoCHDUSerialNrExtParam { get { return "ChduExterneSerioveCislo"; } }
        public static string TDInfoCHDUSerialNrParam { get { return "ChduSerioveCislo"; } }
        /// <summary>
        /// Six status texts for the CHDU, placed next to TDInfoCHDUStatusParam, which returns a
        /// parameter name rather than a text.
        /// </summary>
        public static string TDInfoCHDUStatusErr { get { return "Chyba CHDU"; } }
        public static string TDInfoCHDUStatusNoCHDU { get { return "CHDU nie je pripojené"; } }
        public static string TDInfoCHDUStatusNormal { get { return "V poriadku"; } }
        public static string TDInfoCHDUStatusOverflow { get { return "CHDU je plné"; } }
        public static string TDInfoCHDUStatusOverFull { get { return "CHDU je preplnené"; } }
        public static string TDInfoCHDUStatusParam { get { return "CHDU_STAV"; } }
        public static string TDInfoCHDUStatusWarn { get { return "CHDU sa zapĺňa"; } }
        public static string TDInfoCHDUVersionParam { get { return "ChduVerzia"; } }
        public static string TDInfoCloseLastDateParam { get { return "ChduPoslednyDatumFS"; } }
        public static string TDInfoDriverCodeParam { get { return "DodatocnyKod"; } }
        public static string TDInfoDriverKeyNrParam { get { return "REGISTRACNY_KLUC"; } }
        public static string TDInfoDriverVersionParam { get { return "BramelinDrvVerzia"; } }
        public static string TDInfoExceptedFrom48Param { get { return "StatusV48"; } }
        /// <summary>
        /// The two answer texts contain diacritics, so any output that shows them needs an encoding
        /// such as UTF-8 that can carry characters like Á.
        /// </summary>
        public static string TDInfoExceptedNo { get { return "Nie"; } }
        public static string TDInfoExceptedYes { get { return "Áno"; } }
        public static string TDInfoMessageCaption { get { return "Informácie o pokladnici"; } }
        public static string TDInfoNofRegisteredParam { get { return "PocetNeprihlasenych"; } }
        public static string TDInfoOldestMessageDateParam { get { return "DatumNajstarsejNeprihlasenej"; } }
        public static string TDInfoReceiptLastDateParam { get { return "ChduPoslednyDatumDokladu"; } }
        public static string TDInfoReceiptLastNrParam { get { return "ChduPoslednyTlcDokladu"; } }
        public static string TDInfoTotalParam { get { return "UhrnTrzbyNarastajuce"; } }
        /// <summary>
        /// TEXT and INY_OBSAH are returned as parameter names, not as content to print.
        /// </summary>
        public static string TDOnePerLineTextParam { get { return "TEXT"; } }
        public static string TDOtherContentParam { get { return "INY_OBSAH"; } }
        public static string TDSendOnCloseReceiptMessageCaption { get { return "Odoslanie dokladov pri uzávierke"; } }
        public static string TDSendOnCloseReceiptMessageStatusCaptionError { get { return "Chyba pri odosielaní dokladov"; } }
        public static string TDTemplateIdParam { get { return "InfoOVysledkochSpracovania"; } }
        /// <summary>
        /// Confirmation and failure texts for updating the driver file; the two confirmations are
        /// worded as yes/no questions.
        /// </summary>
        public static string UpdateDriveFileConfirm { get { return "Chcete aktualizovať súbor driveru?"; } }
        public static string UpdateDriveFileException { get { return "Súbor driveru sa nepodarilo aktualizovať."; } }
        public static string UpdateDriveFileExistIOBramelinConfirm { get { return "Súbor driveru už existuje. Chcete ho prepísať?"; } }
        public static string UpdateDriveFileReadFailure { get { return "Súbor driveru sa nepodarilo načítať."; } }
    }
}
