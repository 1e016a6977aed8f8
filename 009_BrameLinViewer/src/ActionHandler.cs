/*
 * Holds the parameters for an asynchronous task: a transform delegate, an optional parent and an
 * optional cancelation token. Each property returns the same field as its matching Get method.
 */
using System;
using BramelinDrv.CHDU;

namespace BrameLinViewer
{
public class AsyncTaskParams
{
    private readonly Func<object, object> transform;
    private readonly CancelationTokenChdu cancelToken;
    private readonly AsyncTaskParams parent;

    public AsyncTaskParams(Func<object, object> transform)
    {
        this.transform = transform;
    }

    /// <summary>
    /// Derives a child from parent: it reuses the parent's transform and keeps a link back to it,
    /// so parent must not be null.
    /// </summary>
    public AsyncTaskParams(AsyncTaskParams parent, CancelationTokenChdu cancelToken)
    {
        this.transform = parent.GetTransform();
        this.parent = parent;
        this.cancelToken = cancelToken;
    }

    public Func<object, object> Callback
    {
        get { return this.transform; }
    }

    public AsyncTaskParams TaskParams
    {
        get { return this.parent; }
    }

    public CancelationTokenChdu CancelationToken
    {
        get { return this.cancelToken; }
    }

    public Func<object, object> GetTransform()
    {
        return this.transform;
    }

    public AsyncTaskParams GetParent()
    {
        return this.parent;
    }

    public CancelationTokenChdu GetCancelToken()
    {
        return this.cancelToken;
    }
}
}
