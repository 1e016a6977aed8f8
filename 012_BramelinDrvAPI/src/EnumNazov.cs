using System;
using System.Reflection;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Name of an enum value as first declared. Some enums carry a second name for a value (the
    /// manager's names), and Enum.ToString() may return either; the levels and item types written
    /// into receipts must keep their first name.
    /// </summary>
    internal static class EnumNazov
    {
        internal static string Daj(Enum hodnota)
        {
            foreach (FieldInfo f in hodnota.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (Equals(f.GetValue(null), hodnota))
                {
                    return f.Name;
                }
            }
            return hodnota.ToString();
        }
    }
}
