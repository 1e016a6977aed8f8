using System;
using System.IO;
using FMTordelixTaxISCOM;

/// <summary>
/// Example of the COM client's part under Mono, where there is no COM: it drives the wrapper the way a
/// POS program drives FMTordelixTaxISCOM over IDispatch. One receipt with two items paid in cash, a
/// cash deposit, an X and a Z closure, then Destroy.
/// Arguments: CestaHDD RestServer RestPort DKP Heslo (REST server: 012's service under xsp4 on
/// 127.0.0.1). With RestServer "-" FM runs the driver in process on ComPort (sixth argument).
/// </summary>
internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        string CestaHDD = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "PIPE");
        string RestServer = args.Length > 1 && args[1] != "-" ? args[1] : string.Empty;
        int RestPort = args.Length > 2 ? int.Parse(args[2]) : 0;
        string DKP = args.Length > 3 ? args[3] : string.Empty;
        string Heslo = args.Length > 4 ? args[4] : string.Empty;
        int ComPort = args.Length > 5 ? int.Parse(args[5]) : 0;

        Directory.CreateDirectory(CestaHDD);

        _FMTordelixBrameLinWrapper fm = new FMTordelixBrameLinWrapper();

        // ComPortDisp 0 is "COM0": no customer display.
        if (!Krok("Inicializacia", fm.Inicializacia(CestaHDD, string.Empty, ComPort, 0, DKP, Heslo, 5000, true, RestServer, RestPort)))
            return 1;
        Console.WriteLine("  FM {0}, DKP {1}, SN {2}, protokol {3}, dalsi paragon c. {4}, DU c. {5}", fm.Verzia(), fm.DKP(), fm.SN(), fm.Protokol(), fm.Paragon_Cislo(), fm.Paragon_CisloDU());

        // Paragon: dve polozky, platba v hotovosti.
        if (!Krok("ParagonVytvorit", fm.ParagonVytvorit("POS-1")))
            return 1;
        Krok("ParagonPolozkaPridat Rozok", fm.ParagonPolozkaPridat("1", "Rozok", 2, 0.12, "A", "ks", ""));
        Krok("ParagonPolozkaPridat Mlieko", fm.ParagonPolozkaPridat("2", "Mlieko", 1, 1.19, "B", "ks", ""));
        Console.WriteLine("  spolu {0:F2}, A {1:F2} (zaklad {2:F2}, DPH {3:F2}), B {4:F2} (zaklad {5:F2}, DPH {6:F2})",
            fm.Paragon_SumaCelkom(), fm.Paragon_SumaCelkom_A(), fm.Paragon_SumaBez_A(), fm.Paragon_SumaDPH_A(),
            fm.Paragon_SumaCelkom_B(), fm.Paragon_SumaBez_B(), fm.Paragon_SumaDPH_B());
        fm.ParagonPlatidlaInicializacia(fm.Paragon_SumaCelkom());
        Krok("ParagonPlatidlaPridatHotovost 5.00", fm.ParagonPlatidlaPridatHotovost(5.00));
        Console.WriteLine("  na uhradu {0:F2}, zaokruhlenie {1:F2}, vydat {2:F2}", fm.ParagonPlatidlaCelkom(), fm.ParagonPlatidlaZaokruhlenie(), fm.ParagonPlatidlaVydat());
        Krok("ParagonUzatvorit", fm.ParagonUzatvorit("Priklad", "Dakujeme za nakup", "Pokladnik 1", 5.00, "H", 0, DateTime.MinValue));
        Console.WriteLine("  paragon c. {0}, ID {1}, blok CHDU {2}", fm.Paragon_Cislo(), fm.Paragon_ID(), fm.Paragon_BlokCHDU());
        fm.ParagonZahodit();

        Krok("ZasuvkaVklad 100.00", fm.ZasuvkaVklad(100.00, "Zmena do pokladne"));
        Krok("UzavierkaDennaPriebezna (X)", fm.UzavierkaDennaPriebezna("Priklad X"));
        Krok("UzavierkaDenna (Z)", fm.UzavierkaDenna("Priklad Z"));
        Krok("Destroy", fm.Destroy());
        return 0;
    }

    private static bool Krok(string Nazov, bool Vysledok)
    {
        Console.WriteLine("{0}: {1}", Nazov, Vysledok ? "OK" : "CHYBA");
        return Vysledok;
    }
}
