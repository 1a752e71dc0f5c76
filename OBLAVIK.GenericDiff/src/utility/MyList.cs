/*
 * Extends List with element-wise equality and a matching hash, so two lists with equal elements in
 * the same order compare equal.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace OBLAVIK.GenericDiff.utility
{
    public class MyList<T> : List<T>
    {
        public MyList(IEnumerable<T> elements) : base(elements) { }
        public MyList(int capacity) : base(capacity) { }

        public override int GetHashCode()
        {
            if (this.Count == 0)
            {
                return 1;
            }
            int hash = 1;
            foreach (T element in this)
            {
                // Example: element hashes 2 and 3 give 31 * (31 * 1 + 2) + 3 = 1026; a null
                // element throws NullReferenceException.
                hash = 31 * hash + element.GetHashCode();
            }
            return hash;
        }

        public override bool Equals(Object obj)
        {
            // Any List<T> is accepted, but a plain List<T> keeps reference equality, so comparing
            // in the other direction can give false.
            if (!(obj is List<T>))
            {
                return false;
            }
            List<T> o = obj as List<T>;
            if (this.Count != o.Count) 
            {
                return false;
            }

            for (int i = 0; i < this.Count; i ++) 
            {
                // A null element in this list throws NullReferenceException.
                if (!this[i].Equals(o[i])) 
                {
                    return false;
                }
            }
            return true;
        }
    }
}
