/*
 * Thin static wrappers over Newtonsoft.Json's JsonConvert that turn objects into JSON text and
 * back. One overload can produce indented text, and one variant returns error text instead of
 * throwing.
 */
using System;
using Newtonsoft.Json;

namespace BramelinDrvAPI
{
    sealed class JsonStringSerializer
    {
        public static string Serialize(object aobj)
        {
            return JsonConvert.SerializeObject(aobj);
        }

        public static string Serialize(object aobj, bool aindented)
        {
            return JsonConvert.SerializeObject(aobj, aindented ? Formatting.Indented : Formatting.None);
        }

        public static object Deserialize(string atext, Type atype)
        {
            return JsonConvert.DeserializeObject(atext, atype);
        }

        /// <summary>
        /// Catches any exception and returns its message after a fixed prefix, so the caller always
        /// gets a string back.
        /// </summary>
        public static string SafeSerialize(object aobj)
        {
            try
            {
                return JsonConvert.SerializeObject(aobj);
            }
            catch (Exception lex)
            {
                return "Serialization error: " + lex.Message;
            }
        }
    }
}
