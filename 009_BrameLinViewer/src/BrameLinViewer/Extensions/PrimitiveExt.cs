/*
 * Adds In, which tells whether a value equals any of the given arguments.
 */
using System;
using System.Linq;

namespace BrameLinViewer.Extensions
{
    static class PrimitiveExt
    {
        internal static Boolean In<T>(this T input, params T[] args)
        {
            return args.Contains(input);
        }
    }
}
