/*
 * Searches a type and then each of its base types for a property with the exact name. Each later
 * match replaces the earlier one, so the match on the most basic type is returned, or null if
 * there is none.
 */
using System;
using System.Linq;
using System.Reflection;

public static class PropertyFinder
{
    public static PropertyInfo FindProperty (Type type, string propertyName, BindingFlags flags)
    {
        PropertyInfo result = null;
        for (Type current = type; current != null; current = current.BaseType)
        {
            PropertyInfo found = current.GetProperties (flags).ToList ().Find (property => property.Name == propertyName);
            if (found != null)
            {
                result = found;
            }
        }
        return result;
    }
}
