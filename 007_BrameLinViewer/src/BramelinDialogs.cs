/*
 * Wraps a BramelinSession and its BramelinDriver in WinForms prompts, so each driver action is
 * paired with the messages the user sees. ImportKeyStoreWithPrompt and LoadKeyStoreFile both read
 * the file first through ReadKeyStoreFile. After that, the first hands the text to
 * LoadAuthorization, may retry it once, and then checks registration through BosSender. The second
 * hands the text to NahrajIU and filters errors through ShowInitResultError. PrintReport gathers
 * driver info into template parameters, using ChduStatusText for the status field, and stores the
 * printed text remotely. No state is kept between calls; everything comes from the session passed
 * in.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BramelinDrv;
using BramelinDrv.WebClient;
using BramelinDrvAPI;

/// <summary>
/// Dialog helpers around a BramelinSession. Each method reports failures through message boxes owned
/// by the given window and returns a success flag instead of throwing, except where noted.
/// </summary>
internal static class BramelinDialogs
{
    /// <summary>
    /// Nacita subor s IU; ak sa neda precitat, zobrazi chybu a vrati false
    /// </summary>
    private static bool ReadKeyStoreFile(IWin32Window owner, string iuPath, out string text)
    {
        // Every exception from File.ReadAllText is caught here, including one for a missing file,
        // a bad path or a null path. Callers therefore only ever see false, with text set to null.
        try
        {
            text = File.ReadAllText(iuPath);
            return true;
        }
        catch (Exception ex)
        {
            text = null;
            // The box combines the localized read-failure text with the exception message, on a
            // new line below it.
            MessageBox.Show(owner, TDTLocalizedStrings.UpdateDriveFileReadFailure + Environment.NewLine + ex.Message, TDTLocalizedStrings.BramelinDrvAppCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }

    /// <summary>
    /// Zobrazi dialog ak nahravanie aktualneho IU zlyha a kontroluje aj ci nahravany IU je rovnaky ako je v drv
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="session"></param>
    /// <param name="iuPath"> Cesta k suboru</param>
    /// <param name="iuPassword"></param>
    /// <returns></returns>
    public static bool ImportKeyStoreWithPrompt(IWin32Window owner, BramelinSession session, string iuPath, string iuPassword)
    {
        string text;
        // This returns before the session is touched, because the error box has already been
        // shown.
        if (!ReadKeyStoreFile(owner, iuPath, out text))
            return false;
        // The first attempt passes false as the third argument. A call with true happens only
        // after the user confirms one of the prompts below.
        var iu = session.LoadAuthorization(text, iuPassword, false);

        var success = false;

        // v pripade OK alebo TDD INFO_DOCHADZANIE si upravim navrat a tdd musi potvrdit vybranym dialogom
        if (iu != null)
        {
            // Example: OK=false, ErrorCode=0, Message="" gives true, while ErrorCode=0 with a
            // non-empty Message gives false. A null iu leaves success false.
            success = iu.OK || (iu.ErrorCode == 0 && string.IsNullOrEmpty(iu.Message)); // v pripade ze spusti AUTO update iba tak. DLL vracia OK = false ErrorCode = 0 Message = string.Empty
        }

        // Only error codes 101 and 102 lead to a retry. Every other failure goes straight to the
        // status message below with success unchanged. Here success is false, because OK is false
        // and the code is non-zero.
        if (iu != null && !iu.OK && (iu.ErrorCode == 101 || iu.ErrorCode == 102))
        {
            // The CHDU driver is fetched once, and its IsUsed result decides which branch runs. If
            // it is not used, the user gets the plain confirmation. If it is used, the DIC in the
            // file must first match the DIC the driver reports.
            var cDets = session.GetChduDriver();

            // Both branches require ExistsIU, ExistsAU and a non-null driver. If any of these is
            // missing, no retry happens and the first result stands.
            if (session.ExistsIU && session.ExistsAU && cDets != null && !cDets.IsUsed()) // !!
            {
                if(MessageBox.Show(owner, BramelinDrv.TDTLocalizedStrings.UpdateDriveFileConfirm, string.Format(BramelinDrv.TDTLocalizedStrings.UpdateDriveFileException, iu.ErrorCode), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The retry replaces iu, so the status message below reflects the retried
                    // result. Success is recomputed with the same rule as the first attempt.
                    iu = session.LoadAuthorization(text, iuPassword, true);
                    if (iu != null && (iu.OK || iu.ErrorCode == 0 && string.IsNullOrEmpty(iu.Message))) // v pripade ze spusti AUTO update iba tak. DLL vracia OK = false ErrorCode = 0 Message = string.Empty
                        success = true;
                }
            }
            else if (session.ExistsIU && session.ExistsAU && cDets != null)
            {
                // zistim ci na Taxize je iny iu pripadne DIC a naopak. Zistim rovnake cislo chdu
                try
                {
                    // The key-store text is parsed separately with the same password, only to read
                    // its DIC. Any exception in this block is swallowed, which leaves iu as the
                    // first failure and success false.
                    var keyStore = BramelinDrvKeyStore.LoadFromXml(text, iuPassword);
                    var bramelinInfo = session.BramelinDriver.BramelinInfo();

                    // If either object is null or the DICs differ, no prompt appears. The &&
                    // ordering also means the message box is shown only once the DIC comparison
                    // has passed.
                    if (keyStore != null && bramelinInfo != null && keyStore.DIC == bramelinInfo.Dic && 
                        MessageBox.Show(owner, BramelinDrv.TDTLocalizedStrings.UpdateDriveFileExistIOBramelinConfirm, string.Format(BramelinDrv.TDTLocalizedStrings.UpdateDriveFileException, iu.ErrorCode), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        iu = session.LoadAuthorization(text, iuPassword, true);

                        if (iu != null)
                        {
                            if (iu.OK || iu.ErrorCode == 0 && string.IsNullOrEmpty(iu.Message)) // v pripade ze spusti AUTO update iba tak. DLL vracia OK = false ErrorCode = 0 Message = string.Empty
                                success = true;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        // ShowStatusMessage receives the latest iu, whether from the first or the retried call.
        // The registration check below runs only when it returns false.
        if (!BramelinSession.ShowStatusMessage(owner, iu, string.Empty))
        {
            try
            {
                // Driver info is read again here. Any exception in this block, including one
                // caused by null driver info or null stored info, is shown as a warning box
                // instead of escaping.
                var bramelinInfo = session.BramelinDriver.BramelinInfo();
                // The remote registration is consulted only when IsValidDicDkp rejects the DIC/DKP
                // pair.
                if (!session.IsValidDicDkp(bramelinInfo.Dic, bramelinInfo.Dkp))
                {
                    var storedInfo = session.GetChduDriver().GetChduStoredInfo();
                    // The first query sends both DIC and DKP. If StateCode is 0 and the message is
                    // non-empty, a warning is formatted with DIC, DKP, the returned message and
                    // the returned date.
                    var registration = BosSender.SendRegistration(storedInfo.RegisterKey, storedInfo.SerialNumber, bramelinInfo.Dic, bramelinInfo.Dkp);
                    if (registration != null && registration.StateCode == 0 && !string.IsNullOrEmpty(registration.GetMessage()))
                    {
                        MessageBox.Show(owner, string.Format(StringResources.Lookup(1497175972), bramelinInfo.Dic, bramelinInfo.Dkp, registration.GetMessage(), registration.GetDateTime()), TDTLocalizedStrings.BramelinDrvAppCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Otherwise the query is repeated with an empty DKP. A warning naming only
                        // the DIC appears when StateCode and the returned integer value are both
                        // 0.
                        registration = BosSender.SendRegistration(storedInfo.RegisterKey, storedInfo.SerialNumber, bramelinInfo.Dic, string.Empty);
                        if (registration != null && registration.StateCode == 0 && registration.GetIntValue() == 0)
                        {
                            MessageBox.Show(owner, string.Format(StringResources.Lookup(1497209276), bramelinInfo.Dic), TDTLocalizedStrings.BramelinDrvAppCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(owner, ex.Message, StringResources.Lookup(1497209105), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // The result reflects only the load and retry outcome; nothing in the registration check
        // changes it.
        return success;
    }


    /// <summary>
    /// Zobrazi dialog ak nahravanie aktualneho IU zlyha
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="iu"></param>
    public static void ShowInitResultError(IWin32Window owner, BramelinDrvAPIInitResult iu, bool zobrazitInfo)
    {
        // OK results show nothing. The method reads iu.OK directly, so a null iu throws here.
        if (!iu.OK)
        {
            // Because && binds tighter than ||, zobrazitInfo alone forces the box. Otherwise codes
            // 0, 1000, 4002, 4012 and 4030 stay silent. For example, ErrorCode 4012 with
            // zobrazitInfo false shows nothing, and ErrorCode 5 shows the message.
            if (zobrazitInfo || iu.ErrorCode != 0 && iu.ErrorCode != 1000 && iu.ErrorCode != 4002 && iu.ErrorCode != 4012 && iu.ErrorCode != 4030)
                MessageBox.Show(owner, iu.Message, TDTLocalizedStrings.BramelinDrvAppCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Zobrazi dialog ak nahravanie aktualneho IU zlyha
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="iu"></param>
    public static void ShowStatusError(IWin32Window owner, BramelinDrvAPI.BramelinStatus iu, bool zobrazitInfo)
    {
        // This applies the same OK check and silent-code filter as ShowInitResultError, but to a
        // BramelinStatus.
        if (!iu.OK)
        {
            if (zobrazitInfo || iu.ErrorCode != 0 && iu.ErrorCode != 1000 && iu.ErrorCode != 4002 && iu.ErrorCode != 4012 && iu.ErrorCode != 4030)
                MessageBox.Show(owner, iu.Message, TDTLocalizedStrings.BramelinDrvAppCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }


    /// <summary>
    /// Zobrazi dialog ak nahravanie aktualneho IU zlyha
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="session"></param>
    /// <param name="iuPath"></param>
    public static bool LoadKeyStoreFile(IWin32Window owner, BramelinSession session, string iuPath, out BramelinDrvAPIInitResult iu, bool zobrazitInfo)
    {

        var success = false;
        string text;
        if (!ReadKeyStoreFile(owner, iuPath, out text))
        {
            iu = null;
            return false;
        }
        try
        {
            // NahrajIU takes the raw file text alone. Unlike ImportKeyStoreWithPrompt, no
            // password, confirmation or retry is involved.
            iu = session.BramelinDriver.NahrajIU(text);
            if (iu != null && iu.OK)
                success = true;

            // This is called for every result, since ShowInitResultError skips OK ones itself. A
            // null iu throws inside that call and ends in the catch below.
            BramelinDialogs.ShowInitResultError(owner, iu, zobrazitInfo);

        }
        catch (Exception ex)
        {
            // The exception text is shown, and iu is reset to null so the out parameter carries no
            // partial result.
            MessageBox.Show(owner, ex.Message, TDTLocalizedStrings.BramelinDrvAppCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            iu = null;
            success = false;
        }

        return success;
    }


    /// <summary>
    /// Nastavi rychlost a kontrolu pripojenia.
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="session"></param>
    /// <param name="rychlost"></param>
    /// <param name="kontrolovatPripojenie"></param>
    /// <returns></returns>
    public static bool SetPrinterSpeed(IWin32Window owner, BramelinSession session, int? rychlost, bool kontrolovatPripojenie)
    {
        var success = true;

        // A missing speed is treated as a failed precondition: a warning is shown and false is
        // returned, without calling the driver.
        if (rychlost.HasValue)
        {
            var newRychlost = rychlost.Value;
            var newKontrolovatPripojenie = kontrolovatPripojenie;

            // Speed and the connection-check flag are sent together in one params object.
            var nastavTlacarneStatus = session.BramelinDriver.NastavRychlostTlaciarne(new BramelinDrvAPI.BramelinNastavTlaciarentParams
            {
                Rychlost = newRychlost,
                KontrolovatPripojenie = newKontrolovatPripojenie,
            });

            // A driver failure only shows its message and success stays true, so the return value
            // flags only the missing-speed case. A failure whose ErrorCode is 0 shows nothing.
            if (!nastavTlacarneStatus.OK && nastavTlacarneStatus.ErrorCode != 0)
                MessageBox.Show(owner, nastavTlacarneStatus.Message, TDTLocalizedStrings.BramelinDrvAppCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
            MessageBox.Show(owner, TDTLocalizedStrings.PrinterSpeedBeforeChange, TDTLocalizedStrings.BramelinDrvAppCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            success = false;
        }

        return success;
    }


    /// <summary>
    /// Nastavi rychlost vstupu RS232
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="session"></param>
    /// <param name="rychlost"></param>
    /// <returns></returns>
    public static bool SetRs232Speed(IWin32Window owner, BramelinSession session, int? rychlost)
    {
        var success = true;

        // This follows the same pattern as SetPrinterSpeed. Only a null speed yields false, and
        // driver errors with a non-zero code are shown without changing the result.
        if (rychlost.HasValue)
        {
            var newRychlost = rychlost.Value;

            var nastavRS232Status = session.BramelinDriver.NastavRychlostVstupuRS232(new BramelinDrvAPI.BramelinNastavRS232Params
            {
                Rychlost = newRychlost,
            });

            if (!nastavRS232Status.OK && nastavRS232Status.ErrorCode != 0)
                MessageBox.Show(owner, nastavRS232Status.Message, TDTLocalizedStrings.BramelinDrvAppCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
            MessageBox.Show(owner, TDTLocalizedStrings.RS232SpeedBeforeChange, TDTLocalizedStrings.BramelinDrvAppCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            success = false;
        }

        return success;
    }


    /// <summary>
    /// Vykona akciu s tlacou textu cez sablonu.
    /// <para>vracia booleovsku hodnotu ak vsetko prebehlo v poriadku</para>
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="session"></param>
    /// <param name="akcia"></param>
    /// <param name="saveFilePath"></param>
    /// <param name="todayInfoMessage"></param>
    /// <param name="tdtOznaceneInfoMessage"></param>
    public static bool PrintReport(IWin32Window owner, BramelinSession session, ChoiceKind akcia, string saveFilePath, string todayInfoMessage, string tdtOznaceneInfoMessage)
    {
        var success = true;

        // Choosing TlacNetlac skips all work and returns true.
        if (akcia != ChoiceKind.TlacNetlac)
        {
            // This read is outside any try, so exceptions from BramelinInfo or from dereferencing
            // its result leave this method.
            var bramelinInfo = session.BramelinDriver.BramelinInfo();
            SiteResponse chdu = null;
            try
            {
                // The remote stored-info lookup is optional. On any failure chdu stays null, the
                // code parameter becomes null and the key-date parameter an empty string.
                chdu = BosSender.SendStoredInfo(session);
            }
            catch (Exception)
            {
            }

            // Dates equal to DateTime.MinValue are treated as absent and print as empty strings.
            // All shown dates, including the print time, use the dd.MM.yyyy, HH:mm:ss format.
            var listParams = new BramelinDrvAPI.PrintParams()
                .AddPrintParam(TDTLocalizedStrings.TDInfoNofRegisteredParam, bramelinInfo.PocetNeprihlasenych.ToString())
                .AddPrintParam(TDTLocalizedStrings.TDInfoOldestMessageDateParam, bramelinInfo.DatumNajstarsejSpravy > DateTime.MinValue ? bramelinInfo.DatumNajstarsejSpravy.ToString("dd.MM.yyyy, HH:mm:ss") : string.Empty)
                .AddPrintParam(TDTLocalizedStrings.TDInfoExceptedFrom48Param, bramelinInfo.JeVynimka48 ? TDTLocalizedStrings.TDInfoExceptedYes : TDTLocalizedStrings.TDInfoExceptedNo)
                .AddPrintParam(TDTLocalizedStrings.TDInfoCHDUVersionParam, bramelinInfo.Chdu.Verzia)
                .AddPrintParam(TDTLocalizedStrings.TDInfoCHDUSerialNrParam, bramelinInfo.Chdu.SerioveCislo)
                .AddPrintParam(TDTLocalizedStrings.TDInfoCHDUSerialNrExtParam, bramelinInfo.Chdu.ExterneSerioveCislo)
                .AddPrintParam(TDTLocalizedStrings.TDInfoCHDUBlockCntParam, bramelinInfo.Chdu.PocetBlokov.ToString())
                .AddPrintParam(TDTLocalizedStrings.TDInfoCHDUStatusParam, ChduStatusText(bramelinInfo.Chdu.ChduStatus))
                .AddPrintParam(TDTLocalizedStrings.TDInfoDriverVersionParam, bramelinInfo.Verzia)
                .AddPrintParam(TDTLocalizedStrings.TDInfoDriverCodeParam, chdu?.GetMessage())
                .AddPrintParam(TDTLocalizedStrings.TDInfoDriverKeyNrParam, chdu != null && chdu.GetDateTime() != DateTime.MinValue ? chdu.GetDateTime().ToString("dd.MM.yyyy, HH:mm:ss") : string.Empty)
                .AddPrintParam(TDTLocalizedStrings.TDInfoReceiptLastDateParam, bramelinInfo.DatumPoslednehoDokladu > DateTime.MinValue ? bramelinInfo.DatumPoslednehoDokladu.ToString("dd.MM.yyyy, HH:mm:ss") : string.Empty)
                .AddPrintParam(TDTLocalizedStrings.TDInfoReceiptLastNrParam, bramelinInfo.PosledneCisloDokladu.ToString())
                .AddPrintParam(TDTLocalizedStrings.TDInfoTotalParam, bramelinInfo.Total.ToString())
                .AddPrintParam(TDTLocalizedStrings.TDInfoCloseLastDateParam, bramelinInfo.DatumPoslednejUzavierky > DateTime.MinValue ? bramelinInfo.DatumPoslednejUzavierky.ToString("dd.MM.yyyy, HH:mm:ss") : string.Empty)
                .AddPrintParam(TDTLocalizedStrings.TDOnePerLineTextParam, tdtOznaceneInfoMessage)
                .AddPrintParam(TDTLocalizedStrings.TDDatePrintParam, DateTime.Now.ToString("dd.MM.yyyy, HH:mm:ss"))
                .AddPrintParam(TDTLocalizedStrings.TDOtherContentParam, todayInfoMessage);

            // Tlac is the default output. NahladNetlac and NahladSTlacou switch it to Nahlad.
            BramelinDrvAPI.TlacVystup tlacVystup = BramelinDrvAPI.TlacVystup.Tlac;
            // pripadne poziadavka nato aby sa direkt zobrazilo okno
            if (akcia == ChoiceKind.NahladNetlac || akcia == ChoiceKind.NahladSTlacou)
                tlacVystup = BramelinDrvAPI.TlacVystup.Nahlad;

            var tlacTextuParams = new BramelinDrvAPI.BramelinDrvAPITlacTextParams()
            {
                SablonaId = TDTLocalizedStrings.TDTemplateIdParam,
                PrintParams = listParams,
                TlacVystup = tlacVystup,
            };

            // The returned text is what gets stored. A null or empty result ends the method with
            // nothing stored and still returns true.
            string tlacTextu = session.BramelinDriver.TlacTextuSablona(tlacTextuParams);

            if (!String.IsNullOrEmpty(tlacTextu))
            {
                // Only Tlac and NahladSTlacou send the output through SendStoredData with
                // saveFilePath. A storage failure shows an error box but does not change the
                // result.
                if (akcia == ChoiceKind.Tlac || akcia == ChoiceKind.NahladSTlacou)
                {
                    try
                    {
                        BosSender.SendStoredData(session, saveFilePath, StringResources.Lookup(1497187092), tlacTextu);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(owner, TDTLocalizedStrings.TDFileReadForPrintFailure + Environment.NewLine + ex.Message, TDTLocalizedStrings.BramelinDrvAppCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        // success is never set to false in this method, so callers get true whenever no exception
        // escapes.
        return success;
    }


    /// <summary>
    /// Prevedie status v eChduStatus na string.
    /// </summary>
    /// <param name="eChduStatus"></param>
    /// <returns></returns>
    internal static string ChduStatusText(BramelinDrvAPI.ChduStatus eChduStatus)
    {
        // Each listed status maps to its localized text. Any other value falls back to the enum's
        // own ToString result.
        switch (eChduStatus)
        {
            case BramelinDrvAPI.ChduStatus.Err:
                return TDTLocalizedStrings.TDInfoCHDUStatusErr;
            case BramelinDrvAPI.ChduStatus.Normal:
                return TDTLocalizedStrings.TDInfoCHDUStatusNormal;
            case BramelinDrvAPI.ChduStatus.Warn:
                return TDTLocalizedStrings.TDInfoCHDUStatusWarn;
            case BramelinDrvAPI.ChduStatus.Overflow:
                return TDTLocalizedStrings.TDInfoCHDUStatusOverflow;
            case BramelinDrvAPI.ChduStatus.NoCHDU:
                return TDTLocalizedStrings.TDInfoCHDUStatusNoCHDU;
            case BramelinDrvAPI.ChduStatus.OverFull:
                return TDTLocalizedStrings.TDInfoCHDUStatusOverFull;
            default:
                return eChduStatus.ToString();
        }
    }


    /// <summary>
    /// Poskladá viacriadkový informačný text z neprázdnych častí.
    /// </summary>
    public static string BuildInfoText(string title, string prefix, string first, string second, string label, string value)
    {
        // Up to three lines are built: the title, then prefix with first/second, then label with
        // value. Each part is skipped when null or empty.
        var builder = new StringBuilder();
        if (!string.IsNullOrEmpty(title))
        {
            builder.AppendLine(title);
        }

        // The middle line is written only if at least one of its three parts is non-empty, and it
        // always ends with a newline.
        if (!string.IsNullOrEmpty(prefix) || !string.IsNullOrEmpty(first) || !string.IsNullOrEmpty(second))
        {
            if (!string.IsNullOrEmpty(prefix))
            {
                builder.Append(prefix + StringResources.Lookup(1497171414));
            }

            // When both parts are present they are joined by a looked-up separator; otherwise
            // whichever is present is appended alone. Example: prefix "", first "", second "B"
            // yields just "B" and a newline.
            if (!string.IsNullOrEmpty(first) && !string.IsNullOrEmpty(second))
            {
                builder.Append(first + StringResources.Lookup(1497172876) + second);
            }
            else if (!string.IsNullOrEmpty(first))
            {
                builder.Append(first);
            }
            else if (!string.IsNullOrEmpty(second))
            {
                builder.Append(second);
            }

            builder.AppendLine();
        }

        // Label and value share the last line. A label without a value leaves the text without a
        // trailing newline, while a value without a label still ends with one.
        if (!string.IsNullOrEmpty(label))
        {
            builder.Append(label + StringResources.Lookup(1497171414));
        }

        if (!string.IsNullOrEmpty(value))
        {
            builder.AppendLine(value);
        }

        return builder.ToString();
    }


    /// <summary>
    /// Vykona odoslanie neodoslanych sprav
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="session"></param>
    public static bool SendUnsentMessages(IWin32Window owner, BramelinSession session)
    {
        try
        {
            // The driver is given a timeout of 120000 ms, which is two minutes.
            var odosliNeodoslaneParams = new BramelinDrvAPIOdosliNeodoslaneParams
            {
                Timeout = 120000, //ms
            };

            var odosliNeodoslaneStatus = session.BramelinDriver.OdosliNeodoslane(odosliNeodoslaneParams);

            // A null or empty array skips the block and returns false without any message.
            // Otherwise only the last entry decides what is shown.
            if (odosliNeodoslaneStatus != null && odosliNeodoslaneStatus.Length > 0)
            {
                var lastInfo = odosliNeodoslaneStatus[odosliNeodoslaneStatus.Length - 1];

                var caption = String.Empty;
                var message = string.Empty;

                MessageBoxIcon messageBoxIcon = MessageBoxIcon.Information;
                // Errors take precedence over warnings because ErrorCode is tested first. Both
                // cases use the same caption format, filled with their own code.
                if (lastInfo.WarningCode == 0 && lastInfo.ErrorCode == 0)
                {
                    caption = TDTLocalizedStrings.TDInfoMessageCaption;
                    message = TDTLocalizedStrings.TDSendOnCloseReceiptMessageCaption;
                    messageBoxIcon = MessageBoxIcon.Information;
                }
                else if (lastInfo.ErrorCode != 0)
                {
                    caption = String.Format(TDTLocalizedStrings.TDSendOnCloseReceiptMessageStatusCaptionError, lastInfo.ErrorCode);
                    messageBoxIcon = MessageBoxIcon.Error;
                    message += lastInfo.Message;
                }
                else if (lastInfo.WarningCode != 0)
                {
                    caption = String.Format(TDTLocalizedStrings.TDSendOnCloseReceiptMessageStatusCaptionError, lastInfo.WarningCode);
                    messageBoxIcon = MessageBoxIcon.Warning;
                    message += lastInfo.Message;
                }

                // The box is skipped when the chosen text is empty, for example an error entry
                // with an empty Message. The method still returns true.
                if (!string.IsNullOrEmpty(message))
                {
                    MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, messageBoxIcon, MessageBoxDefaultButton.Button1);
                }

                return true;
            }
        }
        catch (Exception ex)
        {
            // The exception is shown together with its stack trace, and the method then falls
            // through to return false.
            MessageBox.Show(owner, ex.Message + Environment.NewLine + ex.StackTrace, TDTLocalizedStrings.BramelinDrvAppCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        return false;
    }
}
