/*
 * Turns a JSON string into an object of the given type with JavaScriptSerializer; null or empty
 * input gives null.
 */
using System;
using System.Web.Script.Serialization;

namespace BramelinDrv.Common
{
    /// <summary>
    /// Deserializacia JSON
    /// </summary>
    public static class BDeserialize
    {
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json))
                return null;
            return new JavaScriptSerializer().Deserialize(json, type);
        }
    }
}
