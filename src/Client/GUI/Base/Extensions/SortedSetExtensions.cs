using System;
using System.Collections.Generic;
using System.Linq;

namespace Client.GUI.Base.Extensions
{
    public static class SortedSetExtensions
    {
        /// <summary>
        /// Returns the element nearest to value, the smaller one when two are equally near, or value
        /// itself when the set is empty.
        /// </summary>
        public static decimal FindClosest(this SortedSet<decimal> set, decimal value)
        {
            return set.Count == 0 ? value : set.OrderBy(v => Math.Abs(v - value)).First();
        }
    }
}
