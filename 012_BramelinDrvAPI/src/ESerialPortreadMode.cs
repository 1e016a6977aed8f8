#if !COMPACT_FRAMEWORK

namespace BramelinDrvAPI
{
    /// <summary>
    /// Režim čítania zo sériového portu.
    /// </summary>
    public enum ESerialPortreadMode
    {
        /// <summary>
        /// Po bytoch.
        /// </summary>
        PerByte = 0,

        /// <summary>
        /// Cez vyrovnávaciu pamäť.
        /// </summary>
        Buffered = 1
    }
}
#endif
