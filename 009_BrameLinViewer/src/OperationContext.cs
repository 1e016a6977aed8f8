/*
 * Bundles a ProxyBase, an ActionHandler and an optional callback taking an object, all fixed at
 * construction and exposed through accessors.
 */
using System;
using System.Collections.Concurrent;

using BramelinDrv.CHDU;

internal sealed class OperationContext
{
    private readonly ProxyBase _host;
    private readonly ActionHandler _settings;
    private readonly System.Action<object> _callback;
    public OperationContext(ProxyBase queue, ActionHandler findContext, System.Action<object> writer = null)
    {
        this._host = queue;
        this._settings = findContext;
        // The callback defaults to null, so callers of Callback() must check before invoking it.
        this._callback = writer;
    }
    public System.Action<object> Callback()
    {
        return _callback;
    }

    internal ProxyBase Host()
    {
        return _host;
    }

    internal ActionHandler Settings()
    {
        return _settings;
    }
}
