using System.Collections.Generic;

namespace OBLAVIK.ORC.Ultility
{
    /// <summary>
    /// A set of names (free variables, pattern variables). Union returns a new set, so the terms
    /// can chain it without changing their operands.
    /// </summary>
    public class HashSet<T> : System.Collections.Generic.HashSet<T>
    {
        public HashSet()
        {
        }

        public HashSet(int capacity)
        {
        }

        public HashSet(IEnumerable<T> items) : base(items)
        {
        }

        public HashSet<T> Union(HashSet<T> other)
        {
            HashSet<T> set = new HashSet<T>(this);
            set.UnionWith(other);
            return set;
        }
    }
}
