/*
 * Adapts a ChduDriver to the ChduMessageReader base by passing each overridden member on to the
 * wrapped driver. Only two members add behavior of their own: GetChduStoredInfo copies the
 * driver's stored info into a new BlockCursor, and IsCtikChdu returns false without asking the
 * driver.
 */
using BramelinDrv.CHDU;

/// <summary>
/// Adapter for ChduDriver
/// </summary>
internal sealed class ChduDeviceDriver : ChduMessageReader
{
    /// <summary>
    /// Set by the constructor and replaceable through SetDriver. Every forwarding member reads this
    /// field at call time, so while it is null each call throws NullReferenceException.
    /// </summary>
    private ChduDriver driver;

    public ChduDriver GetDriver()
    {
        return this.driver;
    }

    public void SetDriver(ChduDriver value)
    {
        this.driver = value;
    }

    /// <summary>
    /// Asks the driver on every access instead of caching the answer.
    /// </summary>
    public override bool IsConnected
    {
        get
        {
            return this.GetDriver().IsConnected;
        }
    }

    public override string GetSerialNumber()
    {
        return this.GetDriver().GetSerialNumber();
    }

    public override long GetUsedBlockCount()
    {
        return this.GetDriver().GetUsedBlockCount();
    }

    public override string GetVersion()
    {
        return this.GetDriver().GetVersion();
    }

    public override void ResetDevice()
    {
        this.GetDriver().ResetDevice();
    }

    public override void StopDevice()
    {
        this.GetDriver().StopDevice();
    }

    /// <summary>
    /// Returns a new BlockCursor on each call, so the caller gets a snapshot that later device
    /// changes do not update.
    /// </summary>
    public override BlockCursor GetChduStoredInfo()
    {
        return new BlockCursor(this.GetDriver().GetChduStoredInfo());
    }

    public override ChduBlockData ReadBlock(long blockId)
    {
        return this.GetDriver().ReadBlock(blockId);
    }

    public override ChduMessage ReadLastMessage(EMessageType[] messageTypes)
    {
        return this.GetDriver().ReadLastMessage(messageTypes);
    }

    public override ChduMessage ReadLastMessage(EMessageType[] messageTypes, EReadMessageMode mode)
    {
        return this.GetDriver().ReadLastMessage(messageTypes, mode);
    }

    public override ChduMessage ReadMessage(long blockId)
    {
        return this.GetDriver().ReadMessage(blockId);
    }

    public override ChduMessage ReadMessage(long blockId, EReadMessageMode mode)
    {
        return this.GetDriver().ReadMessage(blockId, mode);
    }

    public override ChduMessage ReadMessage(string id)
    {
        return this.GetDriver().ReadMessage(id);
    }

    /// <summary>
    /// Passes the three ints through unchanged and leaves their meaning to ChduDriver.
    /// </summary>
    public override ChduMessage ReadMessage(int first, int second, int third)
    {
        return this.GetDriver().ReadMessage(first, second, third);
    }

    public override ChduBlockIndex ReadBlockIndex(long blockId)
    {
        return this.GetDriver().ReadBlockIndex(blockId);
    }

    public override ChduMessage ReadMessageFromExternalId(string externalId, EMessageType[] messageTypes)
    {
        return this.GetDriver().ReadMessageFromExternalId(externalId, messageTypes);
    }

    public override MessageStamp ReadMessageStamp(long blockId)
    {
        return this.GetDriver().ReadMessageStamp(blockId);
    }

    public ChduDeviceDriver(ChduDriver driver)
    {
        this.SetDriver(driver);
    }

    /// <summary>
    /// Returns a fixed answer without asking the wrapped driver.
    /// </summary>
    public override bool IsCtikChdu()
    {
        return false;
    }
}
