/*
 * Sorts every EMessageType into an EMessageGroup through an extension method, so callers write
 * type.GetMessageGroup(). The switch names None, the system and device-setup types, the print
 * types and the cFsMessages types, and every other value lands in Data.
 */
namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Skupina, do ktorej patri typ spravy
    /// </summary>
    public static class ExtensionMessageType
    {
        /// <summary>
        /// Accepts any value of the enum, including an integer cast to EMessageType that names no
        /// member; such a value reaches the default branch.
        /// </summary>
        public static EMessageGroup GetMessageGroup(this EMessageType type)
        {
            switch (type)
            {
                case EMessageType.None:
                    return EMessageGroup.Unknown;
                case EMessageType.StartCHDU:
                case EMessageType.AuthData:
                case EMessageType.IdentityData:
                case EMessageType.ServiceMessage:
                case EMessageType.PPEKK_Change_Version:
                case EMessageType.ExportCHDU:
                case EMessageType.SetLastReceiptId:
                case EMessageType.TotalCorrection:
                case EMessageType.Vynimka48:
                case EMessageType.SendLogo:
                case EMessageType.License:
                case EMessageType.Init:
                case EMessageType.SwitchOn:
                    return EMessageGroup.System;
                case EMessageType.PrintTreasuryDocument:
                case EMessageType.PrintPaymentOfInvoices:
                case EMessageType.PrintDeposit:
                case EMessageType.PrintWithdrawalCash:
                case EMessageType.PrintParagon:
                case EMessageType.CopyDocument:
                case EMessageType.PrintText:
                case EMessageType.PrintFinancialStatement:
                case EMessageType.PrintUnsendMessage:
                    return EMessageGroup.Print;
                case EMessageType.PreMessageFsSend:
                case EMessageType.LoginDocumentFailFS:
                case EMessageType.LoginLocationFailFS:
                case EMessageType.ReLoginDocumentFailFS:
                case EMessageType.ReLoginLocationFailFS:
                    return EMessageGroup.cFsMessages;
                // Data is the fallback, so a type gets another group only if a case above names
                // it; PrintText gives Print, while a type named in no case gives Data.
                default:
                    return EMessageGroup.Data;
            }
        }
    }
}
