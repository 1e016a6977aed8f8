/*
 * Finds a property by name on a type, searching the type and its chain of base types with the
 * given binding flags.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using BrameLinViewer.Extensions;
using BramelinDrv.CHDU;

namespace BrameLinViewer.Core
{
    public static class MemoryManager
    {
        #region Public Methods
        public static PropertyInfo GetProperty(Type objectType, string property, BindingFlags bindingAttr)
        {
            PropertyInfo pi = null;
            // The loop does not stop at the first match. Each later match on a base type replaces
            // the earlier one, so the result comes from the furthest ancestor that still exposes
            // the name. The method returns null if no type has it.
            for (Type type = objectType; type != null; type = type.BaseType)
            {
                PropertyInfo info = type.GetProperties(bindingAttr).ToList().Find(m => m.Name == property);
                if (info != null)
                {
                    pi = info;
                }
            }
            return pi;
        }
        #endregion
    }
}
