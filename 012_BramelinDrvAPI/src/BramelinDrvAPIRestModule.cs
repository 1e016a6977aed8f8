using System;
using System.Web;

namespace BramelinDrvAPI
{
    /// <summary>
    /// The Bramelin DRV API Rest HTTP Module
    /// </summary>
    public class BramelinDrvAPIRestModule : IHttpModule
    {
        private string mAttr = "/taxisdrv.svc/";
        // The clients (the viewer's REST finder and connection, the fiscal module) call /taxisapi/<ver>/<action>.
        private string mAttrApi = "/taxisapi/";

        /// <summary>
        /// Constructor
        /// </summary>
        public BramelinDrvAPIRestModule()
        {
        }

        private void Context_BeginRequest(object sender, EventArgs e)
        {
            HttpContext context = HttpContext.Current;
            // The URL path is lowered before matching, so the API version and action reach the
            // service in lower case; the query string is kept as sent.
            string rawUrl = context.Request.RawUrl;
            int queryPos = rawUrl.IndexOf('?');
            string path = queryPos > -1
                ? rawUrl.Substring(0, queryPos).ToLower() + rawUrl.Substring(queryPos)
                : rawUrl.ToLower();

            string marker = path.IndexOf(mAttr) > -1 ? mAttr : mAttrApi;
            int pos = path.IndexOf(marker);
            if (pos > -1)
            {
                // Keeps only what follows the marker; for example, "/x/taxisdrv.svc/v1/send" gives
                // "v1/send".
                path = path.Substring(pos + marker.Length);
                string[] paths = path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

                // Exactly two segments means a version and an action; "kasa" maps to the service
                // root.
                if (paths.Length == 2)
                {
                    // The version is kept in the request's own items, so each request is served
                    // under the version of its own URL.
                    BramelinDrvAPISvc.ApiVer = paths[0];
                    string action = paths[1];
                    string newPath = String.Empty;

                    if (action == "kasa")
                    {
                        newPath = "/taxisdrv.svc";
                    }
                    else
                    {
                        newPath = "/taxisdrv.svc?" + TalterixPosLib.Rest.RestParamNames.Action + "=" + action;
                    }

                    context.RewritePath(newPath, true);
                    return;
                }
                else if (paths.Length == 0)
                {
                    context.RewritePath("/taxisdrv.svc");
                    return;
                }

                // Any other number of segments after the marker ends the request with 404.
                context.Response.StatusCode = 404;
                context.Response.End();
                return;
            }

            string s = context.Request.AppRelativeCurrentExecutionFilePath;
            // A request for the application root is served the viewer page.
            if (s == "~/")
            {
                context.RewritePath("api/html/viewer.html");
            }
        }

        /// <summary>
        /// IHttpModule interface
        /// </summary>
        public void Dispose()
        {
            
        }

        /// <summary>
        /// IHttpModule interface
        /// </summary>
        /// <param name="context"><seealso cref="HttpApplication"/></param>
        public void Init(HttpApplication context)
        {
            // Rewriting has to happen in BeginRequest, before the request is mapped to a handler.
            context.BeginRequest += new EventHandler(Context_BeginRequest);
        }
    }
}
