/*
 * Dictionary with lookup helpers: get returns default(M) for a missing key instead of throwing,
 * put keeps the first value stored for a key, and replace overwrites it.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security;
namespace OBLAVIK.GenericDiff.utility
{
    public class DictionaryJ<T,M> : Dictionary<T,M>
    {
        public M get(T key){
            if(this.ContainsKey(key)){
                return this[key];
            }
            return default(M);
        }
        public void put(T key,M value) {
            if (!this.ContainsKey(key))
            {
                this.Add(key, value);
            }
        }
        public void replace(T key,M value)
        {
            if (this.ContainsKey(key))
            {
                this.Remove(key);
            }
            this.put(key, value);
        }
    }
}
