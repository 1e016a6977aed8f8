/*
 * Holds the settings of one block search: a starting block, a date range, the MainForm that
 * started it, a view mode and an optional cancellation token, all fixed at construction.
 */
using System;
using BramelinDrv.CHDU;

internal sealed class SearchCriteria
{
    private readonly long _startBlock;
    private readonly System.DateTime _from;
    private readonly System.DateTime _to;
    private readonly MainForm _source;
    private readonly ViewMode _filter;
    private readonly BramelinDrv.CHDU.CancelationTokenChdu _cancelationToken;
    /// <summary>
    /// The token defaults to null when not given.
    /// </summary>
    public SearchCriteria(long blockId, System.DateTime dateFrom, System.DateTime dateTo, MainForm specialSearchMode, ViewMode chduEx, BramelinDrv.CHDU.CancelationTokenChdu cancelationToken = null)
    {
        this._startBlock = blockId;
        this._from = dateFrom;
        this._to = dateTo;
        this._source = specialSearchMode;
        this._filter = chduEx;
        this._cancelationToken = cancelationToken;
    }
    /// <summary>
    /// Copies every setting from another instance except the token, which is replaced, so the same
    /// search can run again under a different token.
    /// </summary>
    public SearchCriteria(SearchCriteria copy, BramelinDrv.CHDU.CancelationTokenChdu cancelationToken)
    {
        this._startBlock = copy.StartBlock();
        this._from = copy.From();
        this._to = copy.To();
        this._source = copy.Source();
        this._filter = copy.Filter();
        this._cancelationToken = cancelationToken;
    }
    /// <summary>
    /// May return null if no token was supplied, so check before use.
    /// </summary>
    public BramelinDrv.CHDU.CancelationTokenChdu CancelationToken()
    {
        return _cancelationToken;
    }
    public long StartBlock()
    {
        return _startBlock;
    }
    public System.DateTime From()
    {
        return _from;
    }
    public System.DateTime To()
    {
        return _to;
    }
    public MainForm Source()
    {
        return _source;
    }
    public ViewMode Filter()
    {
        return _filter;
    }
}
