/*
 * Orders DateTime values newest first by swapping the arguments to CompareTo.
 */
using System;
using System.Collections.Generic;

namespace BramelinDrvAPI
{
    public class DescendingDateComparer : IComparer<DateTime>
    {
        public int Compare(DateTime x, DateTime y)
        {
            return y.CompareTo(x);
        }
    }

}
