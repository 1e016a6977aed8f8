/*
 * Maps the flags of a block's index to a message part type. The flags are tested in the order
 * request, response, print, stamp, and the first true one wins. If none is set, the result is
 * Request.
 */
using BramelinDrv.CHDU;

namespace BrameLinViewer.Extensions
{
    static class ChduBlockDataExt
    {
        internal static EMessagePartType GetMessagePartType(this ChduBlockData BlockData)
        {
            EMessagePartType type = EMessagePartType.Request;

            if (BlockData.BlockIndex.IsRequestMessage)
            {
                type = EMessagePartType.Request;
            }
            else if (BlockData.BlockIndex.IsResponseMessage)
            {
                type = EMessagePartType.Response;
            }
            else if (BlockData.BlockIndex.IsPrintMessage)
            {
                type = EMessagePartType.Print;
            }
            else if (BlockData.BlockIndex.IsStampMessage)
            {
                type = EMessagePartType.Stamp;
            }

            return type; 
        }
    }
 }
