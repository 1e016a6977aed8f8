/*
 * Carries the message types that a remote CHDU message query is filtered by.
 */
using ETypSpravy = BramelinDrv.CHDU.EMessageType;
namespace BrameLinViewer.RemoteHandlers
{
    public class RemoteBramelinFilterSpravy
    {
        public ETypSpravy[] TypySprav { get; set; }
    }
}
