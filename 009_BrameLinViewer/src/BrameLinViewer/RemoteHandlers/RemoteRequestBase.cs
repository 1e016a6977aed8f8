namespace BrameLinViewer.RemoteHandlers
{
    /// <summary>
    /// Base of the requests sent to the remote relay and to the REST service; a request gives its
    /// JSON text through GetJSon.
    /// </summary>
    public abstract class RemoteRequestBase : IJSonObject
    {
        public virtual string GetJSon()
        {
            return Converter.ToJson(this);
        }
    }
}
