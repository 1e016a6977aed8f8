/*
 * A wizard page that keeps a ChduRecord in its tag and, through SetSession, fills four panels that
 * set the record's data beside what a session's device reports. CanPrint runs its checks in a
 * fixed order: it connects the shared BramelinSession if needed, then handles pending offline
 * messages, then sends a VymenaChdu request built from the record and the CHDU driver. Any failure
 * or user refusal returns false before base.CanPrint is reached.
 */
using System;
using BramelinDrvAPI;

public sealed partial class ConfirmPage : WizardPage
{
    public ConfirmPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The record goes into the tag. CanPrint calls members on CurrentReceipt() without a null
    /// check, so a record must be set before printing.
    /// </summary>
    internal ConfirmPage(ChduRecord record)
        : this()
    {
        SetTag(record);
    }

    internal ChduRecord CurrentReceipt()
    {
        // The as-cast yields null when no tag is set or the tag is another type.
        return GetTag() as ChduRecord;
    }

    internal void SetSession(BramelinSession session)
    {
        // A null session gives a null status, and the panels are told the device is not connected.
        BramelinInfoStatus status = session?.BramelinDriver?.BramelinInfo();
        deviceInfoPanel.ShowStatus(status, session != null && session.IsConnected);
        IdentifikacneUdaje iu = null;
        try
        {
            // Identity data is read only while connected, and any exception from the driver
            // becomes null so the identity panel still gets a call.
            iu = (session?.IsConnected == true) ? session.BramelinDriver?.IdentifikacneUdaje() : null;
        }
        catch (Exception)
        {
            iu = null;
        }
        identityView.ShowDifferences(iu, CurrentReceipt()?.SecondaryMessage2());
        cashRegisterPanel.CompareKeystores(session != null && session.IsConnected, status, session?.Password, CurrentReceipt()?.PrimaryMessage2(), CurrentReceipt()?.SeventhText2());
        bramelinStatusPanel.ShowStatus(status, session != null && session.IsConnected);
    }

    public override void OnLoading(InitContext context)
    {
        base.OnLoading(context);
        // Going back to this page resets the shared session.
        if (context == InitContext.Back)
            BramelinSession.GetInstance().Reset();
    }

    public override bool CanPrint()
    {
        // check connection
        if (!BramelinSession.GetInstance().IsConnected)
        {
            // OK tries to connect; Cancel stops printing.
            if (System.Windows.Forms.MessageBox.Show(this, StringResources.Lookup2(1497214650), StringResources.Lookup2(1497173940), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
            {
                // Only SixthText2 from the record is passed; the other strings are empty.
                BramelinDrvAPIInitResult init = BramelinSession.GetInstance().Initialize(string.Empty, string.Empty, CurrentReceipt().SixthText2(), string.Empty, false);
                BramelinDialogs.ShowInitResultError(this, init, false);
                // Printing stops only if init failed and either the error code is nonzero or the
                // session is still not connected. A failed result with error code 0 on a connected
                // session continues.
                if (!init.OK && (init.ErrorCode != 0 || !BramelinSession.GetInstance().IsConnected))
                    return false;
            }
            else
                return false;
        }

        // check verification
        if (BramelinSession.GetInstance().ExistsOffline)
        {
            // Pending offline messages must be sent first; answering No stops printing.
            if (System.Windows.Forms.MessageBox.Show(this, StringResources.Lookup2(1497214357), StringResources.Lookup2(1497173940), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {
                // Without a decrypt AU, the initialize dialog must succeed, or an error is shown.
                if (!BramelinSession.GetInstance().ExistsDecryptAU && !BramelinSession.GetInstance().ShowInitializeDialog(this))
                {
                    System.Windows.Forms.MessageBox.Show(this, StringResources.Lookup2(1497214153), StringResources.Lookup2(1497173940), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return false;
                }
                // A failed send stops printing, and so does a successful send that leaves offline
                // messages behind.
                if (BramelinDialogs.SendUnsentMessages(this, BramelinSession.GetInstance()))
                {
                    if (BramelinSession.GetInstance().ExistsOffline)
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }
        // Fields ending in N come from the CHDU driver's stored info and used block count; the
        // rest come from the record. Totals default to 0 when the tertiary message or its stamp is
        // missing.
        BramelinDrv.CHDU.ChduStoredInfo sci = BramelinSession.GetInstance().GetChduDriver().GetChduStoredInfo();
        VymenaChduStatus status =
            BramelinSession.GetInstance().BramelinDriver.VymenaChdu(
                new VymenaChduParams()
                {
                    IU = CurrentReceipt().SecondaryMessage2().Request,
                    AU = CurrentReceipt().PrimaryMessage2().Request,
                    PasswordAu = CurrentReceipt().SeventhText2(),
                    Exception48 = CurrentReceipt().Flag2(),
                    BlockCount = CurrentReceipt().FirstNumber2(),
                    BlockCountN = BramelinSession.GetInstance().GetChduDriver().GetUsedBlockCount(),
                    SerialNumber = CurrentReceipt().SecondText2(),
                    SerialNumberN = sci.SerialNumber,
                    ExternalSerialNumber = CurrentReceipt().ThirdText2(),
                    ExternalSerialNumberN = sci.ExternalSerialNumber,
                    ChduKey = CurrentReceipt().FirstText2(),
                    ChduKeyN = sci.RegisterKey,
                    LastReceiptNumber = CurrentReceipt().Count2(),
                    LastreceiptDate = CurrentReceipt().Timestamp2(),
                    Total_P1 = CurrentReceipt()?.TertiaryMessage2()?.Stamp?.Total_P1 ?? 0,
                    Total_P2 = CurrentReceipt()?.TertiaryMessage2()?.Stamp?.Total_P2 ?? 0,
                    Total_P3 = CurrentReceipt()?.TertiaryMessage2()?.Stamp?.Total_P3 ?? 0,
                    Total_P4 = CurrentReceipt()?.TertiaryMessage2()?.Stamp?.Total_P4 ?? 0,
                    Total_P5 = CurrentReceipt()?.TertiaryMessage2()?.Stamp?.Total_P5 ?? 0
                });
        // A rejected exchange shows its error and blocks printing.
        if (!status.OK)
        {
            BramelinDialogs.ShowStatusError(this, status, true);
            return false;
        }
        // Only after every check passes does the base class decide.
        return base.CanPrint();
    }

    protected override void Dispose(bool disposing)
    {
        // components holds designer-created resources and may be null.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
