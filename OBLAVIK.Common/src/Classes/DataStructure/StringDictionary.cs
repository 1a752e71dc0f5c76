namespace OBLAVIK.Common.Classes.DataStructure
{
    /// <summary>
    /// A map from strings to values, e.g. from process texts to their IDs (OBLAVIK.ModelChecking's
    /// map, where Add replaces the value of a key already present).
    /// </summary>
    public sealed class StringDictionary<T> : OBLAVIK.ModelChecking.Ultility.StringDictionary<T>
    {
        public StringDictionary()
        {
        }

        public StringDictionary(int capacity) : base(capacity)
        {
        }

        /// <summary>
        /// Adds the key or replaces the value already stored under it.
        /// </summary>
        public new void Add(string key, T value)
        {
            this[key] = value;
        }
    }
}
