using System.Collections.Generic;

namespace OBLAVIK.ModelChecking.Ultility
{
    /// <summary>
    /// A map from strings to values, e.g. from process texts to their IDs.
    /// </summary>
    public class StringDictionary<T>
    {
        private readonly Dictionary<string, T> table = new Dictionary<string, T>();

        public StringDictionary()
        {
        }

        /// <summary>
        /// capacity is the expected size; the map grows as entries are added, so nothing is
        /// reserved up front.
        /// </summary>
        public StringDictionary(int capacity)
        {
        }

        public int Count
        {
            get { return table.Count; }
        }

        public void Add(string key, T value)
        {
            table.Add(key, value);
        }

        public bool ContainsKey(string key)
        {
            return table.ContainsKey(key);
        }

        /// <summary>
        /// The value of key, or the default value (null for classes) when key is absent.
        /// </summary>
        public T GetContainsKey(string key)
        {
            T value;
            table.TryGetValue(key, out value);
            return value;
        }

        public T this[string key]
        {
            get { return table[key]; }
            set { table[key] = value; }
        }
    }
}
