using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.DataStructure
{
    /// <summary>
    /// A set of strings, e.g. the IDs of the visited states.
    /// </summary>
    public sealed class StringHashTable
    {
        private readonly HashSet<string> table;

        /// <summary>
        /// capacity is the expected size; the table grows as entries are added.
        /// </summary>
        public StringHashTable(int capacity)
        {
            table = new HashSet<string>();
        }

        public int Count
        {
            get { return table.Count; }
        }

        public void Add(string key)
        {
            table.Add(key);
        }

        public bool ContainsKey(string key)
        {
            return table.Contains(key);
        }

        public void Remove(string key)
        {
            table.Remove(key);
        }
    }
}
