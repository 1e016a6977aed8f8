/*
 * Three methods send requests to a fiscal driver through `Client`. `PrintIUReport` fetches daily
 * closure records for a date range, totals their counts and sums split into online and offline,
 * and prints the totals through a text template. `PrintSimpleInvoice` and `PrintInvoice` build an
 * invoice payment request from the shared `DKP`, `UhradaFaMulti` and header/footer settings, send
 * it, and hand back HTML, a block identifier and a receipt number through `ref` parameters.
 * Exceptions from the driver are caught and turned into an `MBx` message and a `false` result,
 * while warnings go through `MBv` and do not stop the flow.
 */
using System;
using System.Globalization;
using System.Linq;
using Microsoft.VisualBasic.CompilerServices;
using BramelinDrvAPI;

namespace ObneDor.FiscalModul.TordelixBrameLin;

public partial class FM
{
    /// <summary>
    /// Makes two driver calls in order: `DennaUzavierka` to read the records, then
    /// `TlacTextuSablona` to print. Any failure of the first call ends the method before anything
    /// is printed. Returns `true` only when the print call returns non-empty text.
    /// </summary>
    private bool PrintIUReport(DateTime DatumCasOd, DateTime DatumCasDo, bool Podrobna, string Poznamka)
    {
        DennaUzavierkaStatus val = null;
        string text = string.Empty;
        BramelinDrvAPITlacTextParams val2 = new BramelinDrvAPITlacTextParams();
        DennaUzavierkaPars val3;
        var text2 = string.Empty;
        // `num` to `num4` count PokladnicnyDoklad, UhradaFaktury, Vklad and Vyber for Prihlasene,
        // and `num5` to `num8` count the same for Neprihlasene. `num9` to `num16` hold the
        // matching sums in the same order. `num17` and `num18` hold the opening and closing
        // balance.
        var num = default(int);
        var num2 = default(int);
        var num3 = default(int);
        var num4 = default(int);
        var num5 = default(int);
        var num6 = default(int);
        var num7 = default(int);
        var num8 = default(int);
        var num9 = default(decimal);
        var num10 = default(decimal);
        var num11 = default(decimal);
        var num12 = default(decimal);
        var num13 = default(decimal);
        var num14 = default(decimal);
        var num15 = default(decimal);
        var num16 = default(decimal);
        var num17 = default(decimal);
        var num18 = default(decimal);
        // Because of `checked`, an `int` count total that exceeds `int.MaxValue` throws
        // `OverflowException`, which is not caught here and leaves the method.
        checked
        {
            val3 = new DennaUzavierkaPars();
            val3.DatumOd = DatumCasOd;
            // The query ends one day after `DatumCasDo`, while the printed `DFU_DATUM_DO` still
            // shows the unshifted `DatumCasDo`.
            val3.DatumDo = DatumCasDo.AddDays(1.0);
            try
            {
                // An exception is captured only as its message in `text2`, and that message
                // decides the failure branch just below.
                val = Client.DennaUzavierka(val3);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var ex2 = ex;
                text2 = ex2.Message;
                ProjectData.ClearProjectError();
            }

            if (!string.IsNullOrEmpty(text2))
            {
                MBx("Tlač reportu zlyhala!", $"Chyba: {text2}.", "");
                return false;
            }

            // A null status or a null record array counts as a failure, so the code below can
            // index `DenneUzavierky` directly.
            if (val?.DenneUzavierky == null)
            {
                MBx("Tlač reportu zlyhala!", "Status Is Nothing.", "");
                return false;
            }

            // The warning is checked before the error, so a status carrying both shows the warning
            // box and then the error box.
            if (val.WarningCode != 0)
            {
                MBv("Tlač reportu hlási varovanie!",
                    $"WarningCode: {val.WarningCode}, Message: {val.Message}", "");
            }

            if (val.ErrorCode != 0)
            {
                MBx("Tlač reportu zlyhala!",
                    $"ErrorCode: {val.ErrorCode}, Message: {val.Message}", "");
                return false;
            }

            // The opening balance comes from the first record and the closing balance from the
            // last, so the result depends on the order the driver returns. With an empty array
            // both stay 0 and print as "0.00".
            if (val.DenneUzavierky.Count() > 0)
            {
                num17 = Convert.ToDecimal(val.DenneUzavierky[0].PociatocnyZostatok);
                num18 = Convert.ToDecimal(val.DenneUzavierky[val.DenneUzavierky.Count() - 1].KonecnyZostatok);
            }

            DennaUzavierka[] denneUzavierky = val.DenneUzavierky;
            foreach (DennaUzavierka val4 in denneUzavierky)
            {
                num = num + val4.PocetPrihlasene.PokladnicnyDoklad;
                num2 = num2 + val4.PocetPrihlasene.UhradaFaktury;
                num3 = num3 + val4.PocetPrihlasene.Vklad;
                num4 = num4 + val4.PocetPrihlasene.Vyber;
                num5 = num5 + val4.PocetNeprihlasene.PokladnicnyDoklad;
                num6 = num6 + val4.PocetNeprihlasene.UhradaFaktury;
                num7 = num7 + val4.PocetNeprihlasene.Vklad;
                num8 = num8 + val4.PocetNeprihlasene.Vyber;
                num9 = Decimal.Add(num9, val4.SumaPrihlasene.PokladnicnyDoklad);
                num10 = Decimal.Add(num10, val4.SumaPrihlasene.UhradaFaktury);
                num11 = Decimal.Add(num11, val4.SumaPrihlasene.Vklad);
                num12 = Decimal.Add(num12, val4.SumaPrihlasene.Vyber);
                num13 = Decimal.Add(num13, val4.SumaNeprihlasene.PokladnicnyDoklad);
                num14 = Decimal.Add(num14, val4.SumaNeprihlasene.UhradaFaktury);
                num15 = Decimal.Add(num15, val4.SumaNeprihlasene.Vklad);
                num16 = Decimal.Add(num16, val4.SumaNeprihlasene.Vyber);
            }
        }

        // Sends output mode value 2 with template "INTU". Every template field is filled in below
        // even when the totals are zero.
        val2.TlacVystup = (TlacVystup)2;
        val2.SablonaId = "INTU";
        val2.PrintParams = new PrintParams();
        checked
        {
            // Dates are printed as day.month.year with two-digit day and month.
            val2.PrintParams.AddPrintParam("DFU_DATUM_OD", $"{DatumCasOd:dd.MM.yyyy}");
            val2.PrintParams.AddPrintParam("DFU_DATUM_DO", $"{DatumCasDo:dd.MM.yyyy}");
            val2.PrintParams.AddPrintParam("DFU_PD_POCET_ONLINE", num.ToString());
            val2.PrintParams.AddPrintParam("DFU_PD_POCET_OFFLINE", num5.ToString());
            val2.PrintParams.AddPrintParam("DFU_UF_POCET_ONLINE", num2.ToString());
            val2.PrintParams.AddPrintParam("DFU_UF_POCET_OFFLINE", num6.ToString());
            val2.PrintParams.AddPrintParam("DFU_VK_POCET_ONLINE", num3.ToString());
            val2.PrintParams.AddPrintParam("DFU_VK_POCET_OFFLINE", num7.ToString());
            val2.PrintParams.AddPrintParam("DFU_VY_POCET_ONLINE", num4.ToString());
            val2.PrintParams.AddPrintParam("DFU_VY_POCET_OFFLINE", num8.ToString());
            // "F2" with the invariant culture always gives two decimals and a dot separator, e.g.
            // 1234.5 becomes "1234.50" whatever the machine's locale.
            val2.PrintParams.AddPrintParam("DFU_PD_SUMA_ONLINE", num9.ToString("F2", CultureInfo.InvariantCulture));
            val2.PrintParams.AddPrintParam("DFU_PD_SUMA_OFFLINE", num13.ToString("F2", CultureInfo.InvariantCulture));
            val2.PrintParams.AddPrintParam("DFU_UF_SUMA_ONLINE", num10.ToString("F2", CultureInfo.InvariantCulture));
            val2.PrintParams.AddPrintParam("DFU_UF_SUMA_OFFLINE", num14.ToString("F2", CultureInfo.InvariantCulture));
            val2.PrintParams.AddPrintParam("DFU_VK_SUMA_ONLINE", num11.ToString("F2", CultureInfo.InvariantCulture));
            val2.PrintParams.AddPrintParam("DFU_VK_SUMA_OFFLINE", num15.ToString("F2", CultureInfo.InvariantCulture));
            val2.PrintParams.AddPrintParam("DFU_VY_SUMA_ONLINE", num12.ToString("F2", CultureInfo.InvariantCulture));
            val2.PrintParams.AddPrintParam("DFU_VY_SUMA_OFFLINE", num16.ToString("F2", CultureInfo.InvariantCulture));
            val2.PrintParams.AddPrintParam("DFU_SUMA_PZ", num17.ToString("F2", CultureInfo.InvariantCulture));
            val2.PrintParams.AddPrintParam("DFU_SUMA_KZ", num18.ToString("F2", CultureInfo.InvariantCulture));
            // The note field is added only when one is given, after filtering through
            // `Ostatne.IbaPovoleneZnaky`.
            if (!string.IsNullOrEmpty(Poznamka))
            {
                val2.PrintParams.AddPrintParam("Poznamka", Ostatne.IbaPovoleneZnaky(Poznamka));
            }

            // Both holders are cleared so that only an outcome of the print call is judged.
            text = string.Empty;
            text2 = string.Empty;
            try
            {
                text = Client.TlacTextuSablona(val2);
            }
            catch (Exception ex3)
            {
                ProjectData.SetProjectError(ex3);
                var ex4 = ex3;
                text2 = ex4.Message;
                ProjectData.ClearProjectError();
            }

            // A print exception is reported here but does not return early. `text` stays empty in
            // that case, so the final result is `false`.
            if (!string.IsNullOrEmpty(text2))
            {
                MBx("Tlač reportu zlyhala!", $"Chyba: {text2}.", "");
            }
        }

        return !string.IsNullOrEmpty(text);
    }

    /// <summary>
    /// Clears all three `ref` outputs first, so every early `false` return leaves them empty or 0.
    /// Sends `Suma` as an invoice payment with the caller's `Poznamka` as the note.
    /// </summary>
    private bool PrintSimpleInvoice(ref string pHTML, ref string pBlokCHDU, ref int pSkutocneCislo, string IDfa,
        string TextUhrady, double Suma, string Poznamka)
    {
        BramelinDrvAPISendStatus val = null;
        var text = string.Empty;
        pHTML = string.Empty;
        pBlokCHDU = string.Empty;
        pSkutocneCislo = 0;
        // When `JeZaokruhlovanieNaPatCentov` is set and no tenders are marked `Pouzite` yet, the
        // tenders are set up with the full `Suma` as cash before `Spracuj` applies them to the
        // request.
        if (JeZaokruhlovanieNaPatCentov && !UhradaFaMulti.Platidla.Pouzite)
        {
            UhradaFaMulti.Platidla.Inicializacia(new decimal(Suma));
            UhradaFaMulti.Platidla.PridatHotovost(new decimal(Suma));
        }

        var val2 = new UhradaFakturyParams();
        val2.ExtId = IDfa;
        val2.DKP = DKP;
        val2.TlacVystup = (TlacVystup)3;
        val2.CisloFaktury = Ostatne.IbaPovoleneZnaky(TextUhrady);
        val2.Suma = Suma;
        // `Spracuj` may leave `PrintParams` unset, and the null check after it makes sure
        // `AddPrintParam` has a collection to add to.
        UhradaFaMulti.Platidla.Spracuj(val2);
        if (val2.PrintParams == null)
        {
            val2.PrintParams = new PrintParams();
        }

        val2.AddPrintParam("Poznamka", Ostatne.IbaPovoleneZnaky(Poznamka));
        val2.AddPrintParam("TextHlavicka", Ostatne.IbaPovoleneZnaky(ParagonTextHeader));
        val2.AddPrintParam("TextPaticka", Ostatne.IbaPovoleneZnaky(ParagonTextFooter));
        // As in the report, an exception is kept only as its message in `text`.
        try
        {
            val = Client.UhradaFaktury(val2);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            text = ex2.Message;
            ProjectData.ClearProjectError();
        }

        if (!string.IsNullOrEmpty(text))
        {
            MBx("Tlač úhrady faktúry zlyhala!", $"Chyba: {text}.", "");
            return false;
        }

        if (val == null)
        {
            MBx("Tlač úhrady faktúry zlyhala!", "Status Is Nothing.", "");
            return false;
        }

        // Here the error is checked before the warning, so a failed status never shows the warning
        // box.
        if (val.ErrorCode != 0)
        {
            MBx("Tlač alebo registrácia úhrady faktúry zlyhala!",
                $"ErrorCode: {val.ErrorCode}, Message: {val.Message}", "");
            return false;
        }

        // Warning code 2 is never shown, and code 32 is hidden only when `VypnutVarovanieInternet`
        // is `true`. For example, code 32 with the flag `false` is shown, and any other nonzero
        // code is always shown.
        if (val.WarningCode != 0 && val.WarningCode != 2 &&
            (val.WarningCode != 32 | !VypnutVarovanieInternet))
        {
            MBv("Tlač alebo registrácia úhrady faktúry hlási varovanie!",
                $"WarningCode: {val.WarningCode}, Message: {val.Message}", "");
        }

        // The outputs are filled in before the final check, so they hold the driver's values even
        // when `PresloSkutocneDoCHDU` returns `false`.
        pHTML = val.HTML;
        pBlokCHDU = val.UniqueBlockIdentifier;
        // `pSkutocneCislo` is set only when the receipt number passes `Versioned.IsNumeric`.
        // Otherwise it stays 0.
        if (Versioned.IsNumeric(val.ReceiptNumber))
        {
            pSkutocneCislo = Convert.ToInt32(val.ReceiptNumber);
        }

        // The return value is decided by `PresloSkutocneDoCHDU` with the status and `IDfa`, not by
        // the checks above alone.
        return PresloSkutocneDoCHDU(val, IDfa);
    }

    /// <summary>
    /// Same request and result handling as `PrintSimpleInvoice`, but the printed texts come from
    /// `UhradaFaMulti` instead of a caller-supplied note.
    /// </summary>
    private bool PrintInvoice(ref string pHTML, ref string pBlokCHDU, ref int pSkutocneCislo, string IDfa,
        string TextUhrady, double Suma)
    {
        BramelinDrvAPISendStatus val = null;
        var text = string.Empty;
        pHTML = string.Empty;
        pBlokCHDU = string.Empty;
        pSkutocneCislo = 0;
        if (JeZaokruhlovanieNaPatCentov && !UhradaFaMulti.Platidla.Pouzite)
        {
            UhradaFaMulti.Platidla.Inicializacia(new decimal(Suma));
            UhradaFaMulti.Platidla.PridatHotovost(new decimal(Suma));
        }

        var val2 = new UhradaFakturyParams();
        val2.ExtId = IDfa;
        val2.DKP = DKP;
        val2.TlacVystup = (TlacVystup)3;
        val2.CisloFaktury = Ostatne.IbaPovoleneZnaky(TextUhrady);
        val2.Suma = Suma;
        UhradaFaMulti.Platidla.Spracuj(val2);
        if (val2.PrintParams == null)
        {
            val2.PrintParams = new PrintParams();
        }

        val2.AddPrintParam("Hlavicka", Ostatne.IbaPovoleneZnaky(UhradaFaMulti.Hlavicka));
        // `UhradaFaMulti.Pata` is sent under the "Poznamka" key, so the template shows it where
        // `PrintSimpleInvoice` puts the caller's note.
        val2.AddPrintParam("Poznamka", Ostatne.IbaPovoleneZnaky(UhradaFaMulti.Pata));
        val2.AddPrintParam("Predavac", Ostatne.IbaPovoleneZnaky(UhradaFaMulti.Predavac));
        val2.AddPrintParam("TextHlavicka", Ostatne.IbaPovoleneZnaky(ParagonTextHeader));
        val2.AddPrintParam("TextPaticka", Ostatne.IbaPovoleneZnaky(ParagonTextFooter));
        try
        {
            val = Client.UhradaFaktury(val2);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            text = ex2.Message;
            ProjectData.ClearProjectError();
        }

        if (!string.IsNullOrEmpty(text))
        {
            MBx("Tlač úhrady faktúry zlyhala!", $"Chyba: {text}.", "");
            return false;
        }

        if (val == null)
        {
            MBx("Tlač úhrady faktúry zlyhala!", "Status Is Nothing.", "");
            return false;
        }

        if (val.ErrorCode != 0)
        {
            MBx("Tlač alebo registrácia úhrady faktúry zlyhala!",
                $"ErrorCode: {val.ErrorCode}, Message: {val.Message}", "");
            return false;
        }

        // This is the same filter as in `PrintSimpleInvoice`: warning codes 0 and 2 are hidden,
        // and code 32 is hidden only when `VypnutVarovanieInternet` is set.
        if (val.WarningCode != 0 && val.WarningCode != 2 &&
            (val.WarningCode != 32 | !VypnutVarovanieInternet))
        {
            MBv("Tlač alebo registrácia úhrady faktúry hlási varovanie!",
                $"WarningCode: {val.WarningCode}, Message: {val.Message}", "");
        }

        pHTML = val.HTML;
        pBlokCHDU = val.UniqueBlockIdentifier;
        if (Versioned.IsNumeric(val.ReceiptNumber))
        {
            pSkutocneCislo = Convert.ToInt32(val.ReceiptNumber);
        }

        // As above, the outputs are already set when `PresloSkutocneDoCHDU` decides the result.
        return PresloSkutocneDoCHDU(val, IDfa);
    }
}
