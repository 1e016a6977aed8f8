/*
 * Carries one statistics request: its id, start and end dates, the MainForm it came from, and an
 * optional cancellation token. All setters are private, so values are fixed at construction; the
 * second constructor copies an existing query and adds a token, giving a new instance rather than
 * changing the old one.
 */
using System;

using BramelinDrv.CHDU;

#region Service data layout

internal sealed class StatisticsQuery
{
    #region Fields

    CancelationTokenChdu _cancelationToken;

    long _requestId;

    DateTime _startDate;
    DateTime _endDate;

    MainForm _source;

    #endregion

    #region Constructors

    public StatisticsQuery(long requestId, DateTime startDate, DateTime endDate, MainForm source)
    {
        // A fresh query starts with no cancellation token.
        this.SetCancellationToken(null);

        this.SetRequestId(requestId);

        this.SetStartDate(startDate);
        this.SetEndDate(endDate);

        this.SetSource(source);
    }

    // Cancel constructor
    public StatisticsQuery(StatisticsQuery query, CancelationTokenChdu cancelationToken)
    {
        // The source query must not be null, since its getters are called directly; its own token
        // is not copied, and the given one takes its place.
        this.SetRequestId(query.GetRequestId());

        this.SetStartDate(query.GetStartDate());
        this.SetEndDate(query.GetEndDate());

        this.SetSource(query.GetSource());

        this.SetCancellationToken(cancelationToken);
    }

    #endregion

    #region Accessors

    public CancelationTokenChdu GetCancellationToken()
    {
        return _cancelationToken;
    }

    private void SetCancellationToken(CancelationTokenChdu value)
    {
        _cancelationToken = value;
    }

    public long GetRequestId()
    {
        return _requestId;
    }

    private void SetRequestId(long value)
    {
        _requestId = value;
    }

    public DateTime GetStartDate()
    {
        return _startDate;
    }

    private void SetStartDate(DateTime value)
    {
        _startDate = value;
    }

    public DateTime GetEndDate()
    {
        return _endDate;
    }

    private void SetEndDate(DateTime value)
    {
        _endDate = value;
    }

    public MainForm GetSource()
    {
        return _source;
    }

    private void SetSource(MainForm value)
    {
        _source = value;
    }

    #endregion
}

#endregion
