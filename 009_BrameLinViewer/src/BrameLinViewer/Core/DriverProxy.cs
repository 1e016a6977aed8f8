using BramelinDrv.CHDU;

namespace BrameLinViewer.Core
{
    /// <summary>
    /// Abstract access to the storage device, so the viewer does not depend on one transport.
    /// </summary>
    public abstract class DriverProxy
    {
        public abstract bool IsConnected { get; }

        /// <summary>
        /// Stop communication with device.
        /// </summary>
        public abstract void StopDevice();

        /// <summary>
        /// Reset communication with device.
        /// </summary>
        public abstract void ResetDevice();

        /// <summary>
        /// Get version.
        /// </summary>
        public abstract string GetVersion();

        /// <summary>
        /// Ziskanie seriveho cisla z EPROM.
        /// </summary>
        public abstract string GetSerialNumber();

        /// <summary>
        /// Precital aktualy pocet zapsanych blokov v CHDU.
        /// </summary>
        public abstract long GetUsedBlockCount();

        /// <summary>
        /// Precital obsah pamäte externej EEPROM.
        /// </summary>
        public abstract DriverStoredInfo GetChduStoredInfo();

        /// <summary>
        /// Precital block data pamate CHDU.
        /// </summary>
        public abstract ChduBlockData ReadBlock(long blockId);

        /// <summary>
        /// Precitanie poslednej spravy zadanych typov
        /// </summary>
        public abstract ChduMessage ReadLastMessage(EMessageType[] types);

        /// <summary>
        /// Precitanie poslednej spravy zadanych typov
        /// </summary>
        public abstract ChduMessage ReadLastMessage(EMessageType[] types, EReadMessageMode mode);

        /// <summary>
        /// Precitanie spravy z pamate CHDU
        /// </summary>
        public abstract ChduMessage ReadMessage(long blockId);

        public abstract ChduMessage ReadMessage(long blockId, EReadMessageMode mode);

        public abstract ChduMessage ReadMessage(string chduIdentifikator);

        public abstract ChduMessage ReadMessage(int receiptNumber, int year, int month);

        /// <summary>
        /// Reads only a block's index header. LoadData uses it to step over messages without
        /// reading the full blocks.
        /// </summary>
        public abstract ChduBlockIndex ReadBlockIndex(long blockId);

        public abstract ChduMessage ReadMessageFromExternalId(string externalId, EMessageType[] messageTypes);

        public abstract MessageStamp ReadMessageStamp(long blockId);

        public abstract bool ExistsDriverExport();

        /// <summary>
        /// Does nothing unless a subclass overrides it. ExistsDriverExport tells whether an export
        /// is available.
        /// </summary>
        public virtual void ExportChdu(string fileName, ChduFilterMessages filter)
        {
        }
    }
}
