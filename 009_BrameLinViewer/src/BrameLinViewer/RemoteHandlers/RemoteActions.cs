/*
 * Gathers the remote service's action names as string constants, with no logic. Most actions have
 * two spellings, one with underscores and one with the words run together, kept as an A and B
 * pair; the rest have a single name. BrameLinRemoteDriver in this code passes the same texts as
 * literals ("is_alive", "bramelin_info", "daj_blok_chdu", "daj_spravu_chdu"), so editing a
 * constant here does not change what it sends.
 */
namespace BrameLinViewer.RemoteHandlers
{
    class RemoteActions
    {
        /// <summary>
        /// In most pairs A carries the underscores and B is the same words joined.
        /// </summary>
        internal const string PokladnicnyDokladA = "pokladnicny_doklad";
        internal const string PokladnicnyDokladB = "pokladnicnydoklad";

        internal const string Vklad = "vklad";

        internal const string Vyber = "vyber";

        internal const string UhradaFakturyA = "uhrada_faktury";
        internal const string UhradaFakturyB = "uhradafaktury";

        /// <summary>
        /// This pair is the other way round: A is the joined form and B has the underscore.
        /// </summary>
        internal const string TlacTextuA = "tlactextu";
        internal const string TlacTextuB = "tlac_textu";

        internal const string OdosliNeodoslaneA = "odosli_neodoslane";
        internal const string OdosliNeodoslaneB = "odoslineodoslane";

        internal const string KopiaDokladuA = "kopia_dokladu";
        internal const string KopiaDokladuB = "kopiadokladu";

        internal const string DokladInfoA = "get_doklad_info";
        internal const string DokladInfoB = "getdokladinfo";
        
        internal const string OdosliPoslNeodoslanyA = "odosli_posl_neodoslany";
        internal const string OdosliPoslNeodoslanyB = "odosliposlneodoslany";

        internal const string HlaseniePolohyA = "hlasenie_polohy";
        internal const string HlaseniePolohyB = "hlaseniepolohy";

        internal const string TlacNeodoslaneA = "tlac_neodoslane";
        internal const string TlacNeodoslaneB = "tlacneodoslane";

        internal const string DennaUzavierkaA = "denna_uzavierka";
        internal const string DennaUzavierkaB = "dennauzavierka";

        internal const string PredbeznaUzavierkaA = "predbezna_uzavierka";
        internal const string PredbeznaUzavierkaB = "predbeznauzavierka";

        internal const string VytlacDennuUzavierkuA = "vytlac_dennu_uzavierku";
        internal const string VytlacDennuUzavierkuB = "vytlacdennuuzavierku";

        internal const string ReportNeodoslanychA = "report_neodoslanych";
        internal const string ReportNeodoslanychB = "reportneodoslanych";

        internal const string GetStatusA = "get_status";
        internal const string GetStatusB = "getstatus";

        /// <summary>
        /// B is not the joined form of A but a different word, so a search for "bramelininfo" finds
        /// neither constant.
        /// </summary>
        internal const string BramelinInfoA = "bramelin_info";
        internal const string BramelinInfoB = "taxisinfo";

        internal const string DajPoslednuPolohuA = "daj_poslednu_polohu";
        internal const string DajPoslednuPolohuB = "dajposlednupolohu";

        internal const string Init = "init";

        internal const string NeplatnyDokladA = "neplatny_doklad";
        internal const string NeplatnyDokladB = "neplatnydoklad";

        internal const string OtvorZasuvkuA = "otvor_zasuvku";
        internal const string OtvorZasuvkuB = "otvorzasuvku";

        internal const string ZobrazStatus = "zobraz_status";

        internal const string TlacStatus = "tlac_status";

        internal const string LicenciaInfo = "licencia_info";

        internal const string Authorize = "authorize";
         
        internal const string IdentifikacneUdaje = "identifikacne_udaje";

        internal const string IsAlive = "is_alive";

        /// <summary>
        /// These are two separate names, not two spellings of one action.
        /// </summary>
        internal const string CheckQueue = "check_queue";
        internal const string CheckRemoteQueue = "check_remote_queue";

        internal const string DajBlokChduA = "daj_blok_chdu";
        internal const string DajBlokChduB = "dajblokchdu";

        internal const string DajSpravuChduA = "daj_spravu_chdu";
        internal const string DajSpravuChduB = "dajspravuchdu";

        /// <summary>
        /// Unlike the other names this one is slash-separated and shaped like a path rather than a
        /// single word, and it has no second spelling.
        /// </summary>
        internal const string ExportChdu = "export/chdu/bytes";
    }
}
