/*
 * Keeps string-keyed values in a power-of-two array with linear probing, and grows it so that at
 * most half the slots are used. FindSlot is the one lookup behind every read and write. It returns
 * either the slot that holds the key or the first empty slot of its probe run, and callers tell
 * the two cases apart by null. The class itself never removes an entry, so probe runs are never
 * broken.
 */
using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.DataStructure
{
    /// <summary>
    /// One slot of a StringDictionaryWithKey: the key and the value stored under it.
    /// </summary>
    public sealed class StringDictionaryEntryWithKey<T>
    {
        public string Key;
        public T Value;

        public StringDictionaryEntryWithKey(string key, T value)
        {
            Key = key;
            Value = value;
        }
    }

    /// <summary>
    /// A string-keyed hash table with open addressing. Callers walk the slot array _entries
    /// directly; empty slots are null.
    /// </summary>
    public class StringDictionaryWithKey<T>
    {
        public StringDictionaryEntryWithKey<T>[] _entries;
        private int count;

        public StringDictionaryWithKey() : this(8)
        {
        }

        public StringDictionaryWithKey(int capacity)
        {
            // Picks the smallest power of two, starting at 8, that is at least twice capacity. For
            // example, capacity 10 goes 8, 16, then 32. A power of two lets FindSlot mask the hash
            // instead of dividing.
            int size = 8;
            while (size < capacity * 2)
            {
                size <<= 1;
            }
            _entries = new StringDictionaryEntryWithKey<T>[size];
        }

        public int Count
        {
            get { return count; }
        }

        private int FindSlot(string key)
        {
            int mask = _entries.Length - 1;
            // The mask is positive, so the result is never negative, even for a negative hash
            // code.
            int i = key.GetHashCode() & mask;
            // String != compares contents. The loop ends because growth keeps at least half the
            // slots empty.
            while (_entries[i] != null && _entries[i].Key != key)
            {
                i = (i + 1) & mask;
            }
            return i;
        }

        public bool ContainsKey(string key)
        {
            return _entries[FindSlot(key)] != null;
        }

        public T GetContainsKey(string key)
        {
            StringDictionaryEntryWithKey<T> entry = _entries[FindSlot(key)];
            return entry == null ? default(T) : entry.Value;
        }

        /// <summary>
        /// Adds the key or replaces the value already stored under it.
        /// </summary>
        public void Add(string key, T value)
        {
            int i = FindSlot(key);
            if (_entries[i] != null)
            {
                _entries[i].Value = value;
                return;
            }
            _entries[i] = new StringDictionaryEntryWithKey<T>(key, value);
            count++;
            // Slot positions depend on the array length, so after doubling every entry is placed
            // again through FindSlot. For example, a table of 8 grows when the fifth key arrives.
            if (count * 2 > _entries.Length)
            {
                StringDictionaryEntryWithKey<T>[] old = _entries;
                _entries = new StringDictionaryEntryWithKey<T>[old.Length * 2];
                foreach (StringDictionaryEntryWithKey<T> entry in old)
                {
                    if (entry != null)
                    {
                        _entries[FindSlot(entry.Key)] = entry;
                    }
                }
            }
        }

        /// <summary>
        /// Reading a key that is not stored throws KeyNotFoundException.
        /// </summary>
        public T this[string key]
        {
            get
            {
                StringDictionaryEntryWithKey<T> entry = _entries[FindSlot(key)];
                if (entry == null)
                {
                    throw new KeyNotFoundException("Variable " + key + " is not defined.");
                }
                return entry.Value;
            }
            set { Add(key, value); }
        }

        public List<string> Keys
        {
            get
            {
                List<string> keys = new List<string>(count);
                // Keys come back in slot order, which changes after growth, not in insertion
                // order.
                foreach (StringDictionaryEntryWithKey<T> entry in _entries)
                {
                    if (entry != null)
                    {
                        keys.Add(entry.Key);
                    }
                }
                return keys;
            }
        }
    }
}
