/*
 * Bundles a query string, a CHDU filter and an export mode with a cancellation token. The second
 * constructor copies the first three values from an existing request and supplies a token. Each
 * value is exposed both through a property and through a Get method.
 */
using System;

namespace BrameLinViewer {
internal sealed class ExportParams {

    private readonly String query;
    private readonly BramelinDrv.CHDU.IChduFilter filter;
    private readonly EExportMode source;

    private readonly BramelinDrv.CHDU.CancelationTokenChdu cancellationToken;

    public ExportParams(String query, BramelinDrv.CHDU.IChduFilter filter, EExportMode source) {
        this.query = query;
        this.filter = filter;
        this.source = source;
        // GetCancellationToken returns the field being assigned, which still holds its default
        // here, so the token keeps that default.
        this.cancellationToken = GetCancellationToken();
    }

    public ExportParams(ExportParams request, BramelinDrv.CHDU.CancelationTokenChdu cancellationToken) {
        this.query = request.GetQuery();
        this.filter = request.GetFilter();
        this.source = request.GetSource();
        this.cancellationToken = cancellationToken;
    }

    /// <summary>
    /// Returns the query field, the same value GetQuery returns.
    /// </summary>
    public String ExportLocation { get { return query; } }
    public BramelinDrv.CHDU.IChduFilter Filter { get { return filter; } }
    public EExportMode ExportMode { get { return source; } }
    public BramelinDrv.CHDU.CancelationTokenChdu CancelationToken { get { return cancellationToken; } }

    public String GetQuery() { return query; }
    public BramelinDrv.CHDU.IChduFilter GetFilter() { return filter; }
    public EExportMode GetSource() { return source; }
    public BramelinDrv.CHDU.CancelationTokenChdu GetCancellationToken() { return cancellationToken; }
}
}
