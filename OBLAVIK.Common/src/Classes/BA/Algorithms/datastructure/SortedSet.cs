/*
 * Keeps distinct items in sorted order as the keys of a sorted dictionary.
 */
using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.BA.Algorithms.datastructure
{
    public class SortedSet<T> : SortedDictionary<T, bool>
    {
        public SortedSet()
            : base()
        {

        }

        public void Add(T item)
        {
            // The value is a placeholder; adding a duplicate or null item throws, as the base Add
            // does.
            base.Add(item, false);
        }
    }
}
