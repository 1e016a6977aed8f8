using System;
using System.IO;
using System.Reflection;
using System.Resources;


namespace BrameLinViewer.Core
{
    public static class ResourcesHandler
    {
        #region Public Methods

        /// <summary>
        /// Gets the resource file converted by the callback
        /// </summary>
        /// <param name="resourceNamespace">The namespace</param>
        /// <param name="internalFilePath">The internal file path</param>
        /// <param name="resourceName">The Resource name</param>
        /// <param name="conversionCallback">The conversion callback function</param>
        /// <returns>The converted resource file</returns>
        public static T GetResourceFile<T>(string resourceNamespace, string internalFilePath, string resourceName, Func<Stream, T> conversionCallback)
        {
            // Any failure, including a missing resource or a throwing callback, is swallowed and
            // gives default(T).
            T result = default(T);
            try
            {

                // The name is namespace.path.resource, and the path segment is dropped when it is
                // empty. GetCallingAssembly means the resource is looked up in the caller's
                // assembly.
                using (var reader = Assembly.GetCallingAssembly().GetManifestResourceStream(resourceNamespace + "." + (String.IsNullOrEmpty(internalFilePath) ? String.Empty : internalFilePath + ".") + resourceName))
                {
                    result = conversionCallback(reader);
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
        #endregion
    }
}
