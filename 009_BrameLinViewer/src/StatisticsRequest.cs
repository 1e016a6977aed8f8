/*
 * Carries the parameters of one closure query: minimum block ID, inclusive date range, message
 * type, a MainForm reference and an optional cancel token. All setters are private, so the values
 * are fixed at construction.
 */
using System;
using BramelinDrv.CHDU;

internal sealed class StatisticsRequest
{
    private BramelinDrv.CHDU.CancelationTokenChdu cancelToken;

    /// <summary>
    /// Lower block bound: the daily walk stops at a message below it, and FindDailyClosing scans no
    /// lower.
    /// </summary>
    private long minBlockId;

    private DateTime fromDate;

    private DateTime toDate;

    private MainForm options;

    private EMessageType messageType;

    public StatisticsRequest(long minBlockId, DateTime fromDate, DateTime toDate, EMessageType messageType, MainForm options)
    {
        this.SetMinBlockId(minBlockId);
        this.SetFromDate(fromDate);
        this.SetToDate(toDate);
        this.SetMessageType(messageType);
        this.SetOptions(options);
        // The field still holds its default here, so this passes null and requests built this way
        // carry no cancel token.
        this.SetCancelToken(this.GetCancelToken());
    }

    /// <summary>
    /// Copies every value from source and attaches cancelToken, so a walk can be given a token
    /// without changing the original request.
    /// </summary>
    public StatisticsRequest(StatisticsRequest source, BramelinDrv.CHDU.CancelationTokenChdu cancelToken)
    {
        this.SetMinBlockId(source.GetMinBlockId());
        this.SetFromDate(source.GetFromDate());
        this.SetToDate(source.GetToDate());
        this.SetMessageType(source.GetMessageType());
        this.SetOptions(source.GetOptions());
        this.SetCancelToken(cancelToken);
    }

    public BramelinDrv.CHDU.CancelationTokenChdu GetCancelToken()
    {
        return this.cancelToken;
    }

    private void SetCancelToken(BramelinDrv.CHDU.CancelationTokenChdu cancelToken)
    {
        this.cancelToken = cancelToken;
    }

    public long GetMinBlockId()
    {
        return this.minBlockId;
    }

    private void SetMinBlockId(long minBlockId)
    {
        this.minBlockId = minBlockId;
    }

    public System.DateTime GetFromDate()
    {
        return this.fromDate;
    }

    private void SetFromDate(DateTime fromDate)
    {
        this.fromDate = fromDate;
    }

    public System.DateTime GetToDate()
    {
        return this.toDate;
    }

    private void SetToDate(DateTime toDate)
    {
        this.toDate = toDate;
    }

    public MainForm GetOptions()
    {
        return this.options;
    }

    private void SetOptions(MainForm options)
    {
        this.options = options;
    }

    public BramelinDrv.CHDU.EMessageType GetMessageType()
    {
        return this.messageType;
    }

    private void SetMessageType(EMessageType messageType)
    {
        this.messageType = messageType;
    }
}
