using System.Collections.Generic;

namespace OBLAVIK.ModelChecking.Ultility
{
    /// <summary>
    /// A set of strings, e.g. the IDs of the visited states.
    /// </summary>
    public class StringHashTable
    {
        private readonly HashSet<string> table = new HashSet<string>();

        /// <summary>
        /// capacity is the expected size; the table grows as entries are added, so nothing is
        /// reserved up front.
        /// </summary>
        public StringHashTable(int capacity)
        {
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
