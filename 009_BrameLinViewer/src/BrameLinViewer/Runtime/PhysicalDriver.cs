/*
 * Adapts a ChduDriver to the DriverProxy base by forwarding each member to the wrapped driver with
 * the same arguments. Stored info is wrapped in a Core.DriverStoredInfo. ExistsDriverExport always
 * answers false without asking the driver.
 */
using BramelinDrv.CHDU;

namespace BrameLinViewer.Runtime
{
    class PhysicalDriver: Core.DriverProxy
    {
        /// <summary>
        /// Settable after construction; each call goes to whichever driver is assigned at that
        /// moment, and a null driver makes every forwarding member throw.
        /// </summary>
        public ChduDriver Driver { get; set; }

        public PhysicalDriver(ChduDriver driver)
        {
            Driver = driver;
        }
        public override bool IsConnected => Driver.IsConnected;

        public override string GetSerialNumber()
        {
            return Driver.GetSerialNumber();        
        }
        public override long GetUsedBlockCount()
        {
            return Driver.GetUsedBlockCount();
        }
        public override string GetVersion()
        {
            return Driver.GetVersion();
        }
        public override void ResetDevice()
        {
            Driver.ResetDevice();
        }
        public override void StopDevice()
        {
            Driver.StopDevice();
        }
        public override Core.DriverStoredInfo GetChduStoredInfo()
        {
            // A new wrapper is built around the driver's stored info on each call.
            return new Core.DriverStoredInfo(Driver.GetChduStoredInfo());
        }
        public override ChduBlockData ReadBlock(long blockId)
        {
            return Driver.ReadBlock(blockId);
        }

        /// <summary>
        /// These overloads map one to one onto the driver's methods with the same parameters,
        /// including the lookups by identifier, by receipt number with year and month, and by
        /// external id.
        /// </summary>
        public override ChduMessage ReadLastMessage(EMessageType[] types)
        {
            return Driver.ReadLastMessage(types);
        }
        public override ChduMessage ReadLastMessage(EMessageType[] types, EReadMessageMode mode)
        {
            return  Driver.ReadLastMessage(types, mode);
        }
        public override ChduMessage ReadMessage(long blockId)
        {
            return Driver.ReadMessage(blockId);
        }
        public override ChduMessage ReadMessage(long blockId, EReadMessageMode mode)
        {
            return Driver.ReadMessage(blockId, mode);
        }
        public override ChduMessage ReadMessage(string chduIdentifikator)
        {
            return Driver.ReadMessage(chduIdentifikator);
        }
        public override ChduMessage ReadMessage(int receiptNumber, int year, int month)
        {
            return Driver.ReadMessage(receiptNumber, year, month);
        }
        public override ChduBlockIndex ReadBlockIndex(long blockId)
        {
            return Driver.ReadBlockIndex(blockId);
        }
        public override ChduMessage ReadMessageFromExternalId(string externalId, EMessageType[] messageTypes)
        {
            return Driver.ReadMessageFromExternalId(externalId, messageTypes);
        }
        public override BramelinDrv.CHDU.MessageStamp ReadMessageStamp(long blockId)
        {
            return Driver.ReadMessageStamp(blockId);
        }
        public override bool ExistsDriverExport()
        {
            return false;
        }
    }
}
