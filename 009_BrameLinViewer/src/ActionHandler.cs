using System;
using BramelinDrv.CHDU;

/// <summary>
/// Node in a chain of handlers. A child shares its parent's transform and adds its own cancel
/// token.
/// </summary>
internal class ActionHandler
{
    private readonly Func<object, object> transform;
    private readonly CancelationTokenChdu cancelToken;
    private readonly ActionHandler parent;

    /// <summary>
    /// Root handler. Its parent and cancel token stay null.
    /// </summary>
    public ActionHandler(Func<object, object> transform)
    {
        this.transform = transform;
    }

    public ActionHandler(ActionHandler parent, CancelationTokenChdu cancelToken)
    {
        this.transform = parent.GetTransform();
        this.parent = parent;
        this.cancelToken = cancelToken;
    }

    public Func<object, object> GetTransform()
    {
        return this.transform;
    }

    public ActionHandler GetParent()
    {
        return this.parent;
    }

    public CancelationTokenChdu GetCancelToken()
    {
        return this.cancelToken;
    }
}
