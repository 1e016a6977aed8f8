namespace BramelinDrvAPI
{
    /// <summary>
    /// Names of the REST actions (/taxisdrv.svc/&lt;verzia&gt;/&lt;akcia&gt;). The service lowers the action,
    /// so every name is lower case. Each action has a name with underscores (A) and one without (B);
    /// where a parameter class names its action (GetRestAction), that name is used.
    /// </summary>
    internal static class RestActions
    {
        internal const string IsAlive = "is_alive";
        internal const string Authorize = "authorize";
        internal const string Init = "init";
        internal const string CheckQueue = "check_queue";
        internal const string CheckRemoteQueue = "check_remote_queue";
        internal const string FileImport = "file_import";
        internal const string LicenciaInfo = "licencia_info";
        internal const string IdentifikacneUdaje = "identifikacne_udaje";
        internal const string DisplayPortPrint = "display_port_print";
        internal const string ZobrazStatus = "zobraz_status";
        internal const string TlacStatus = "tlac_status";

        internal const string GetStatusA = "get_status";
        internal const string GetStatusB = "getstatus";
        internal const string GetStatusC = "status";
        internal const string BramelinInfoA = "bramelin_info";
        internal const string BramelinInfoB = "bramelininfo";
        internal const string BramelinInfoC = "info_pokladnice";
        internal const string ChduInfoA = "chdu_info";
        internal const string ChduInfoB = "chduinfo";
        internal const string ChduInfoC = "info_chdu";

        internal const string PokladnicnyDokladA = "pokladnicny_doklad";
        internal const string PokladnicnyDokladB = "pokladnicnydoklad";
        internal const string NeplatnyDokladA = "neplatny_doklad";
        internal const string NeplatnyDokladB = "neplatnydoklad";
        internal const string UhradaFakturyA = "uhrada_faktury";
        internal const string UhradaFakturyB = "uhradafaktury";
        internal const string Vklad = "vklad";
        internal const string Vyber = "vyber";
        internal const string ZamenaPlatidlaA = "zamena_platidla";
        internal const string ZamenaPlatidlaB = "zamenaplatidla";
        internal const string HlaseniePolohyA = "hlasenie_polohy";
        internal const string HlaseniePolohyB = "hlaseniepolohy";
        internal const string DajPoslednuPolohuA = "daj_poslednu_polohu";
        internal const string DajPoslednuPolohuB = "dajposlednupolohu";

        internal const string TlacTextuA = "tlac_textu";
        internal const string TlacTextuB = "tlactextu";
        internal const string TlacDokladuA = "tlac_dokladu";
        internal const string TlacDokladuB = "tlacdokladu";
        internal const string KopiaDokladuA = "kopia_dokladu";
        internal const string KopiaDokladuB = "kopia";
        internal const string DokladInfoA = "doklad_info";
        internal const string DokladInfoB = "info";
        internal const string GetStavDokladuA = "stav_dokladu";
        internal const string GetStavDokladuB = "stavdokladu";
        internal const string OtvorZasuvkuA = "otvor_zasuvku";
        internal const string OtvorZasuvkuB = "otvorzasuvku";

        internal const string OdosliNeodoslaneA = "odosli_neodoslane";
        internal const string OdosliNeodoslaneB = "odoslineodoslane";
        internal const string OdosliPoslNeodoslanyA = "odosli_posl_neodoslany";
        internal const string OdosliPoslNeodoslanyB = "odosliposlneodoslany";
        internal const string TlacNeodoslaneA = "tlac_neodoslane";
        internal const string TlacNeodoslaneB = "tlacneodoslanespravy";
        internal const string ReportNeodoslanychA = "report_neodoslanych";
        internal const string ReportNeodoslanychB = "reportneodoslanych";
        internal const string RekapitulaciaOfflineDokladovA = "rekapitulacia_offline_dokladov";
        internal const string RekapitulaciaOfflineDokladovB = "rekapitulaciaofflinedokladov";

        internal const string DennaUzavierkaA = "denna_uzavierka";
        internal const string DennaUzavierkaB = "dennauzavierka";
        internal const string PredbeznaUzavierkaA = "predbezna_uzavierka";
        internal const string PredbeznaUzavierkaB = "predbeznauzavierka";
        internal const string IntervalovaUzavierkaA = "intervalova_uzavierka";
        internal const string IntervalovaUzavierkaB = "intervalovauzavierka";
        internal const string VytvorDennuUzavierkuA = "vytvor_dennu_uzavierku";
        internal const string VytvorDennuUzavierkuB = "vytvordennuuzavierku";
        internal const string VytlacDennuUzavierkuA = "vytlac_dennu_uzavierku";
        internal const string VytlacDennuUzavierkuB = "tlacuzavierky";
        internal const string ZmenovaUzavierkaA = "zmenova_uzavierka";
        internal const string ZmenovaUzavierkaB = "zmenovauzavierka";
        internal const string KopiaZmenovejUzavierkyA = "kopia_zmenovej_uzavierky";
        internal const string KopiaZmenovejUzavierkyB = "tlaczmenovejuzavierky";

        internal const string DajBlokChduA = "daj_blok_chdu";
        internal const string DajBlokChduB = "blokchdu";
        internal const string DajSpravuChduA = "daj_spravu_chdu";
        internal const string DajSpravuChduB = "spravachdu";

        internal const string PlatbaKartouA = "platba_kartou";
        internal const string PlatbaKartouB = "platbakartousuplatka";
        internal const string StornoPlatbyA = "storno_platby";
        internal const string StornoPlatbyB = "stornoplatby";
        internal const string VrateniePlatbyA = "vratenie_platby";
        internal const string VrateniePlatbyB = "vrateniekartovejplatby";
        internal const string UzavierkaTerminaluA = "uzavierka_terminalu";
        internal const string UzavierkaTerminaluB = "uzavierkaterminalu";
        internal const string DajVahuA = "daj_vahu";
        internal const string DajVahuB = "dajvahu";
        internal const string VynulujVahuA = "vynuluj_vahu";
        internal const string VynulujVahuB = "vynulujvahu";
        internal const string SpustiPikazyVahyA = "prikazy_vahy";
        internal const string SpustiPikazyVahyB = "prikazyprevahu";
        internal const string RegistrujSkenerA = "registruj_skener";
        internal const string RegistrujSkenerB = "registrujskener";
        internal const string OdregistrujSkenerA = "odregistruj_skener";
        internal const string OdregistrujSkenerB = "odregistrujskener";
        internal const string ZapniSkenerA = "zapni_skener";
        internal const string ZapniSkenerB = "zapniskener";
        internal const string VypniSkenerA = "vypni_skener";
        internal const string VypniSkenerB = "vypniskener";
    }

    /// <summary>
    /// REST action names and XML node names that the parameter classes use as their document type and action.
    /// </summary>
    internal static class BramelinRestAPI
    {
        internal static class Action
        {
            internal const string PokladnicaDoklad = Constants.cTYP_RACUN;
            internal const string FRPredbeznaUzavierka = RestActions.PredbeznaUzavierkaA;
        }

        internal static class Node
        {
            internal const string PrintParams = "PrintParams";
        }
    }
}
