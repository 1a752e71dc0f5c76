/*
 * Holds integers in insertion order: Enqueue appends, First and Last peek at the ends, and Dequeue
 * removes the front. On an empty queue, First, Last and Dequeue throw RuntimeException, and the
 * queue is left unchanged. GetClone copies the elements, and ExpressionID lists them in order, so
 * equal contents give equal IDs.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.Lib
{
    /// <summary>
    /// The library OBLAVIK.Lib.Queue (#import "OBLAVIK.Lib.Queue"; var&lt;Queue&gt; q;): a queue of
    /// integers, a value of the model's state (its elements are its identity).
    /// </summary>
    public sealed class Queue : ExpressionValue
    {
        private readonly List<int> Items = new List<int>();

        public void Enqueue(int item)
        {
            Items.Add(item);
        }

        public int Dequeue()
        {
            // First runs before RemoveAt, so an empty queue throws RuntimeException before
            // anything is removed.
            int first = First();
            Items.RemoveAt(0);
            return first;
        }

        public int First()
        {
            if (Items.Count == 0)
            {
                throw new RuntimeException("The queue is empty.");
            }
            return Items[0];
        }

        public int Last()
        {
            if (Items.Count == 0)
            {
                throw new RuntimeException("The queue is empty.");
            }
            return Items[Items.Count - 1];
        }

        public int Count()
        {
            return Items.Count;
        }

        public override Expression GetClone()
        {
            Queue copy = new Queue();
            copy.Items.AddRange(Items);
            return copy;
        }

        public override string ExpressionID
        {
            get { return "[" + string.Join(",", Items) + "]"; }
        }
    }
}
