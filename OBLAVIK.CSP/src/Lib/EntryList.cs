using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.Lib
{
    /// <summary>
    /// The library OBLAVIK.Lib.EntryList (#import "OBLAVIK.Lib.EntryList";
    /// var&lt;EntryList&gt; l = new EntryList(M, MIN, MAX);): the memory of a sorted singly linked
    /// list of M entries, numbered 0 to M-1. Entry 0 is the Head (key MIN), entry 1 the Tail (key
    /// MAX), and 0 is also the null number; the others are free until Create takes one. Each entry
    /// has a key, the number of its next entry and a mark, and counts the references to it: the
    /// next fields of other entries and the model's variables that take its number through
    /// Create, GetNext and Assign. Reset2 and Reset3 drop a process's references; an entry that
    /// nothing refers to any more is free again, and the reference it held goes with it. A value
    /// of the model's state: its contents are its identity.
    /// </summary>
    public sealed class EntryList : ExpressionValue
    {
        private const int Head = 0;
        private const int Tail = 1;

        private readonly int[] Keys;
        private readonly int[] Nexts;
        private readonly bool[] Marks;
        private readonly int[] References;

        public EntryList(int size, int min, int max)
        {
            Keys = new int[size];
            Nexts = new int[size];
            Marks = new bool[size];
            References = new int[size];
            Keys[Head] = min;
            Keys[Tail] = max;
            Nexts[Head] = Tail;
        }

        private EntryList(EntryList list)
        {
            Keys = (int[])list.Keys.Clone();
            Nexts = (int[])list.Nexts.Clone();
            Marks = (bool[])list.Marks.Clone();
            References = (int[])list.References.Clone();
        }

        public int Key(int entry)
        {
            return Keys[entry];
        }

        public int Next(int entry)
        {
            return Nexts[entry];
        }

        public bool Marked(int entry)
        {
            return Marks[entry];
        }

        public void SetMarked(int entry, bool marked)
        {
            Marks[entry] = marked;
        }

        /// <summary>
        /// The next entry of entry, for a variable that held old: old = entry -> next.
        /// </summary>
        public int GetNext(int old, int entry)
        {
            int next = Nexts[entry];
            Acquire(next);
            Release(old);
            return next;
        }

        /// <summary>
        /// target = source, of two variables: target refers to source's entry from now on.
        /// </summary>
        public void Assign(int target, int source)
        {
            Acquire(source);
            Release(target);
        }

        /// <summary>
        /// entry -> next = next.
        /// </summary>
        public void SetNext(int entry, int next)
        {
            Acquire(next);
            int old = Nexts[entry];
            Nexts[entry] = next;
            Release(old);
        }

        /// <summary>
        /// old = new Entry(key) with next as its next: a free entry, referred to by the variable
        /// that held old; 0 when no entry is free.
        /// </summary>
        public int Create(int old, int key, int next)
        {
            Release(old);
            for (int entry = Tail + 1; entry < Keys.Length; entry++)
            {
                if (References[entry] == 0)
                {
                    Keys[entry] = key;
                    References[entry] = 1;
                    SetNext(entry, next);
                    return entry;
                }
            }
            return 0;
        }

        public void Reset2(int first, int second)
        {
            Release(first);
            Release(second);
        }

        public void Reset3(int first, int second, int third)
        {
            Release(first);
            Release(second);
            Release(third);
        }

        /// <summary>
        /// The keys of the list, in its order from Head to Tail, less those of marked entries.
        /// </summary>
        public int[] GetData()
        {
            List<int> keys = new List<int>();
            int entry = Nexts[Head];
            for (int steps = 0; entry != Tail && entry != Head && steps < Keys.Length; steps++)
            {
                if (!Marks[entry])
                {
                    keys.Add(Keys[entry]);
                }
                entry = Nexts[entry];
            }
            return keys.ToArray();
        }

        // Head and Tail are never free, so their references are not counted.
        private void Acquire(int entry)
        {
            if (entry > Tail)
            {
                References[entry]++;
            }
        }

        private void Release(int entry)
        {
            if (entry > Tail && References[entry] > 0 && --References[entry] == 0)
            {
                int next = Nexts[entry];
                Keys[entry] = 0;
                Nexts[entry] = 0;
                Marks[entry] = false;
                Release(next);
            }
        }

        public override Expression GetClone()
        {
            return new EntryList(this);
        }

        public override string ExpressionID
        {
            get
            {
                StringBuilder id = new StringBuilder("[");
                for (int entry = 0; entry < Keys.Length; entry++)
                {
                    id.Append(entry == 0 ? "" : ",").Append(Keys[entry]).Append(Marks[entry] ? "*" : "").Append("->").Append(Nexts[entry]).Append("#").Append(References[entry]);
                }
                return id.Append("]").ToString();
            }
        }
    }
}
