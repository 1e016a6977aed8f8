#if !COMPACT_FRAMEWORK

namespace BramelinDrvAPI
{
    /// <summary>
    /// Typ správy.
    /// </summary>
    public enum TypSpravy
    {
        /// <summary>
        /// Zobrazí všetky.
        /// </summary>
        Vsetky = 0,
        /// <summary>
        /// Štart CHDU.
        /// </summary>
        StartChdu = 1,
        /// <summary>
        /// Autentifikačné údaje.
        /// </summary>
        AutentifikacneUdaje = 2,
        /// <summary>
        /// Identifikačné údaje.
        /// </summary>
        IdentifikacneUdaje = 3,
        /// <summary>
        /// Servisné správy.
        /// </summary>
        ServisneSpravy = 4,
        /// <summary>
        /// Zmena verzie.
        /// </summary>
        ZmenaVerzie = 5,
        /// <summary>
        /// Export CHDU.
        /// </summary>
        ExportChdu = 6,
        /// <summary>
        /// Oprava čísla dokladu.
        /// </summary>
        OpravaCislaDokladu = 7,
        /// <summary>
        /// Oprava celkovej sumy.
        /// </summary>
        OpravaCelkovejSumy = 8,
        /// <summary>
        /// Nastavenie výnimky 48 hodín.
        /// </summary>
        NastavenieVynimky48 = 9,
        /// <summary>
        /// Úspešné prihlásenie dokladu.
        /// </summary>
        PrihlasenieDokladuUspesne = 10,
        /// <summary>
        /// Neúspešné prihlásenie dokladu.
        /// </summary>
        PrihlasenieDokladuNeuspesne = 11,
        /// <summary>
        /// Úspešné opakované prihlásenie dokladu.
        /// </summary>
        OpakovanePrihlasenieDokladuUspesne = 12,
        /// <summary>
        /// Neúspešné opakované prihlásenie dokladu.
        /// </summary>
        OpakovanePrihlasenieDokladuNespesne = 13,
        /// <summary>
        /// Úspešné prihlásenie polohy.
        /// </summary>
        PrihlaseniePolohyUspesne = 14,
        /// <summary>
        /// Neúspešné prihlásenie polohy.
        /// </summary>
        PrihlaseniePolohyNeuspesne = 15,
        /// <summary>
        /// Úspešné opakované prihlásenie polohy.
        /// </summary>
        OpakovanePrihlaseniePolohyUspesne = 16,
        /// <summary>
        /// Neúspešné opakované prihlásenie polohy.
        /// </summary>
        OpakovanePrihlaseniePolohyNeuspesne = 17,
        /// <summary>
        /// Finančná uzávierka.
        /// </summary>
        FinancnaUzavierka = 18,
        /// <summary>
        /// Odoslanie loga.
        /// </summary>
        OdoslanieLoga = 20,
        /// <summary>
        /// Tlač Pokladničný doklad.
        /// </summary>
        TlacPD = 21,
        /// <summary>
        /// Tlač Úhrada faktúry.
        /// </summary>
        TlacUF = 22,
        /// <summary>
        /// Tlač Vklad.
        /// </summary>
        TlacVK = 23,
        /// <summary>
        /// Tlač Výber.
        /// </summary>
        TlacVY = 24,
        /// <summary>
        /// Tlač Paragón.
        /// </summary>
        TlacParagon = 25,
        /// <summary>
        /// Tlač kópie.
        /// </summary>
        TlacKopie = 26,
        /// <summary>
        /// Tlač textu.
        /// </summary>
        TlacTextu = 27,
        /// <summary>
        /// Tlač finančnej uzávierky.
        /// </summary>
        TlacFinancnejUzavierky = 28,
        /// <summary>
        /// Tlač neodoslaných správ.
        /// </summary>
        TlacNeprihlasenychSprav = 29,
        /// <summary>
        /// Neúspešné prihlásenie dokladu vo FS.
        /// </summary>
        PrihlasenieDokladuNeuspesneFS = 30,
        /// <summary>
        /// Úspešné prihlásenie polohy vo FS.
        /// </summary>
        PrihlaseniePolohyUspesneFS = 31,
        /// <summary>
        /// Oprava neúspešného dokladu.
        /// </summary>
        OpravaNeuspesnehoDokladu = 32,
        /// <summary>
        /// Oprava neúspešnej polohy.
        /// </summary>
        OpravaNeuspesnejPolohy = 33,
        /// <summary>
        /// Neúspešné opakované prihlásenie dokladu vo FS.
        /// </summary>
        OpakovanePrihlasenieDokladuNespesneFS = 34,
        /// <summary>
        /// Neúspešné opakované prihlásenie polohy vo FS.
        /// </summary>
        OpakovanePrihlaseniePolohyNeuspesneFS = 35,
        /// <summary>
        /// Správa pred odoslaním na FS.
        /// </summary>
        SpravaPredOdoslanimNaFS = 36,
        /// <summary>
        /// Licencia.
        /// </summary>
        LicenciaBrameLin = 37
    }
}
#endif
