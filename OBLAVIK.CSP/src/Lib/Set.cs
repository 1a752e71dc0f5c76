using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.Lib
{
    /// <summary>
    /// The library OBLAVIK.Lib.Set (#import "OBLAVIK.Lib.Set"; var&lt;Set&gt; s;): a set of
    /// integers, a value of the model's state (its elements are its identity).
    /// </summary>
    public sealed class Set : ExpressionValue
    {
        private readonly SortedSet<int> Items = new SortedSet<int>();

        public void Add(int item)
        {
            Items.Add(item);
        }

        public void Remove(int item)
        {
            Items.Remove(item);
        }

        public bool Contains(int item)
        {
            return Items.Contains(item);
        }

        /// <summary>
        /// The elements in ascending order (as EntryList.GetData gives the keys of a list).
        /// </summary>
        public int[] GetData()
        {
            return new List<int>(Items).ToArray();
        }

        public override Expression GetClone()
        {
            Set copy = new Set();
            copy.Items.UnionWith(Items);
            return copy;
        }

        public override string ExpressionID
        {
            get { return "{" + string.Join(",", Items) + "}"; }
        }
    }
}
