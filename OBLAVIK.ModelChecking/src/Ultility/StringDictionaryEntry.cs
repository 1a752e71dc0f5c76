namespace OBLAVIK.ModelChecking.Ultility
{
    /// <summary>
    /// One entry of a hashtable containing two hash values and the associated value
    /// </summary>
    /// <typeparam name="T"></typeparam> 
    public sealed class StringDictionaryEntry<T> 
    {
        /// <summary>
        /// One half of string hash table's key
        /// </summary>
        public uint HashA;
        
        /// <summary>
        /// Another half of string hash table's key
        /// </summary>
        public uint HashB;

        /// <summary>
        /// The value associated with the key
        /// </summary>
        public T Value;

        /// <summary>
        /// Initialize hash
        /// </summary>
        public StringDictionaryEntry(uint hashA, uint hashB, T val)
        {
            HashA = hashA;
            HashB = hashB;
            Value = val;
        }
    }
}
