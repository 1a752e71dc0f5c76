/*
 * Holds a FIFO of expression arrays together with a stored Size, which is only recorded; Enqueue
 * here never checks it. Clone fills a new queue of the same Size with the same array references in
 * the same order, so the arrays are shared, not copied. ToString writes each array followed by a
 * comma, including after the last.
 */
using System.Text;
using System.Collections.Generic;

using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.CSP
{
    public sealed class ChannelQueue : Queue<Expression[]>
    {
        public int Size;

        public ChannelQueue(int s)
        {
            Size = s;
        }

        public ChannelQueue Clone()
        {
            ChannelQueue queue = new ChannelQueue(Size);
            foreach (Expression[] exp in this)
            {
                queue.Enqueue(exp);
            }

            return queue;
        }

        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder();
            foreach (Expression[] exp in this)
            {
                strBuilder.Append(Ultility.Ultility.PPStringList<Expression>(exp) + ",");
            }

            return strBuilder.ToString();
        }
    }
}
