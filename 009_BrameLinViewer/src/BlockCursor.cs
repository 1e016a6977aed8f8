/*
 * Keeps a snapshot of the state a CHDU device reports about itself: the failed-block data with a
 * failure count, the last written block and date, the last receipt number and date,
 * identification, authentication and start ids, the register key, a total, the last financial
 * statement with its date, the Vynimka48 flag, the last error and warning codes and message, and
 * two serial numbers. Each value sits in a private field behind a Get/Set pair that does no
 * checking, so callers may set any combination. The constructor that takes ChduStoredInfo fills
 * every field in one pass, and ChduDeviceDriver.GetChduStoredInfo builds its cursors that way.
 */
using System;
using BramelinDrv.CHDU;

/// <summary>
/// An instance owns its values: every field is a value type or an immutable string, so a cursor
/// filled from ChduStoredInfo does not follow later changes to that record.
/// </summary>
public sealed class BlockCursor
{
    /// <summary>
    /// Block index of the last failure, kept next to failCounts and oldestFailBlock.
    /// </summary>
    private long lastFailBlock;
    private int failCounts;
    /// <summary>
    /// Despite its name this holds a date, not a block index, and on a default-constructed cursor
    /// it is DateTime.MinValue.
    /// </summary>
    private DateTime oldestFailBlock;
    private DateTime lastWriteDate;
    private int lastReceiptNumber;
    private DateTime lastReceiptDate;
    private long identificationId;
    private long authentificationId;
    private long startChduId;
    private string registerKey;
    /// <summary>
    /// Decimal keeps base-10 amounts exact, so adding 0.1 and 0.2 gives exactly 0.3 instead of the
    /// drift a double would show.
    /// </summary>
    private decimal total;
    private long lastFinancialStatement;
    private DateTime lastFinancialStatementDt;
    /// <summary>
    /// Copied as is from ChduStoredInfo.Vynimka48, and nothing in this class reads or interprets
    /// it.
    /// </summary>
    private bool vynimka48;
    private long lastWriteBlock;
    /// <summary>
    /// The error and warning codes start at 0 on a default-constructed cursor, like every other
    /// numeric field.
    /// </summary>
    private int lastErrorCode;
    private int lastWarningCode;
    private string lastMessage;
    private string serialNumber;
    private string externalSerialNumber;

    public long GetLastFailBlock()
    {
        return this.lastFailBlock;
    }

    public void SetLastFailBlock(long value)
    {
        this.lastFailBlock = value;
    }

    public int GetFailCounts()
    {
        return this.failCounts;
    }

    public void SetFailCounts(int value)
    {
        this.failCounts = value;
    }

    public DateTime GetOldestFailBlock()
    {
        return this.oldestFailBlock;
    }

    public void SetOldestFailBlock(DateTime value)
    {
        this.oldestFailBlock = value;
    }

    public DateTime GetLastWriteDate()
    {
        return this.lastWriteDate;
    }

    public void SetLastWriteDate(DateTime value)
    {
        this.lastWriteDate = value;
    }

    public int GetLastReceiptNumber()
    {
        return this.lastReceiptNumber;
    }

    public void SetLastReceiptNumber(int value)
    {
        this.lastReceiptNumber = value;
    }

    public DateTime GetLastReceiptDate()
    {
        return this.lastReceiptDate;
    }

    public void SetLastReceiptDate(DateTime value)
    {
        this.lastReceiptDate = value;
    }

    public long GetIdentificationId()
    {
        return this.identificationId;
    }

    public void SetIdentificationId(long value)
    {
        this.identificationId = value;
    }

    public long GetAuthentificationId()
    {
        return this.authentificationId;
    }

    public void SetAuthentificationId(long value)
    {
        this.authentificationId = value;
    }

    public long GetStartChduId()
    {
        return this.startChduId;
    }

    public void SetStartChduId(long value)
    {
        this.startChduId = value;
    }

    public string GetRegisterKey()
    {
        return this.registerKey;
    }

    public void SetRegisterKey(string value)
    {
        this.registerKey = value;
    }

    public decimal GetTotal()
    {
        return this.total;
    }

    public void SetTotal(decimal value)
    {
        this.total = value;
    }

    public long GetLastFinancialStatement()
    {
        return this.lastFinancialStatement;
    }

    public void SetLastFinancialStatement(long value)
    {
        this.lastFinancialStatement = value;
    }

    public DateTime GetLastFinancialStatementDt()
    {
        return this.lastFinancialStatementDt;
    }

    public void SetLastFinancialStatementDt(DateTime value)
    {
        this.lastFinancialStatementDt = value;
    }

    public bool GetVynimka48()
    {
        return this.vynimka48;
    }

    public void SetVynimka48(bool value)
    {
        this.vynimka48 = value;
    }

    public long GetLastWriteBlock()
    {
        return this.lastWriteBlock;
    }

    public void SetLastWriteBlock(long value)
    {
        this.lastWriteBlock = value;
    }

    public int GetLastErrorCode()
    {
        return this.lastErrorCode;
    }

    public void SetLastErrorCode(int value)
    {
        this.lastErrorCode = value;
    }

    public int GetLastWarningCode()
    {
        return this.lastWarningCode;
    }

    public void SetLastWarningCode(int value)
    {
        this.lastWarningCode = value;
    }

    public string GetLastMessage()
    {
        return this.lastMessage;
    }

    public void SetLastMessage(string value)
    {
        this.lastMessage = value;
    }

    public string GetSerialNumber()
    {
        return this.serialNumber;
    }

    public void SetSerialNumber(string value)
    {
        this.serialNumber = value;
    }

    public string GetExternalSerialNumber()
    {
        return this.externalSerialNumber;
    }

    public void SetExternalSerialNumber(string value)
    {
        this.externalSerialNumber = value;
    }

    /// <summary>
    /// Leaves every field at its default value: 0 for numbers, false for the flag,
    /// DateTime.MinValue for dates and null for the four strings, so code that reads the strings
    /// must allow for null.
    /// </summary>
    public BlockCursor()
    {
    }

    /// <summary>
    /// Copies all twenty values from the device record, and the setter calls do not depend on each
    /// other, so their order does not matter. A null info throws NullReferenceException on the
    /// first property read, before any field is set.
    /// </summary>
    public BlockCursor(ChduStoredInfo info)
    {
        this.SetLastFailBlock(info.LastFailBlock);
        this.SetFailCounts(info.FailCounts);
        this.SetOldestFailBlock(info.OldestFailBlock);
        this.SetLastWriteDate(info.LastWriteDate);
        this.SetLastReceiptNumber(info.LastReceiptNumber);
        this.SetLastReceiptDate(info.LastReceiptDate);
        // The source properties IdentificationID and AutentificationID feed IdentificationId and
        // AuthentificationId here, so keep this pairing if either side is renamed.
        this.SetIdentificationId(info.IdentificationID);
        this.SetAuthentificationId(info.AutentificationID);
        this.SetStartChduId(info.StartChduID);
        this.SetRegisterKey(info.RegisterKey);
        this.SetTotal(info.Total);
        this.SetLastFinancialStatement(info.LastFinancialStatement);
        this.SetLastFinancialStatementDt(info.LastFinancialStatementDT);
        this.SetVynimka48(info.Vynimka48);
        this.SetLastWriteBlock(info.LastWriteBlock);
        this.SetLastErrorCode(info.LastErrorCode);
        this.SetLastWarningCode(info.LastWarningCode);
        this.SetLastMessage(info.LastMessage);
        this.SetSerialNumber(info.SerialNumber);
        this.SetExternalSerialNumber(info.ExternalSerialNumber);
    }
}
