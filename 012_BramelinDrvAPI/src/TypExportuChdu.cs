#if !COMPACT_FRAMEWORK
using BramelinDrv;
using BramelinDrv.CHDU.Messages;
using BramelinDrvAPI.APIData;
using BramelinDrv.CHDU;
using BramelinDrv.Commands;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Typ exportu CHDU.
    /// </summary>
    public enum TypExportuChdu
    {
        /// <summary>
        /// Export bol vykonaný zo správ.
        /// </summary>
        Spravy,
        /// <summary>
        /// Export bol vykonaný z binárneho CHDU.
        /// </summary>
        BinarneChdu,
        Xml = Spravy
    }
}
#endif
