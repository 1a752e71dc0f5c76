using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.Common.Classes.LTS
{
    /// <summary>
    /// The buffer of an asynchronous channel: a FIFO queue of messages (each an array of values)
    /// bounded by Size. Size 0 marks a synchronous channel.
    /// </summary>
    public sealed class ChannelQueue
    {
        public int Size;
        private Queue<ExpressionValue[]> queue;

        public ChannelQueue(int size)
        {
            Size = size;
            queue = new Queue<ExpressionValue[]>(size);
        }

        public int Count
        {
            get { return queue.Count; }
        }

        public void Enqueue(ExpressionValue[] message)
        {
            queue.Enqueue(message);
        }

        public ExpressionValue[] Dequeue()
        {
            return queue.Dequeue();
        }

        public ExpressionValue[] Peek()
        {
            return queue.Peek();
        }

        /// <summary>
        /// A copy with its own queue, so enqueueing or dequeueing on it leaves this one unchanged.
        /// The messages themselves are values and are shared.
        /// </summary>
        public ChannelQueue Clone()
        {
            ChannelQueue copy = new ChannelQueue(Size);
            copy.queue = new Queue<ExpressionValue[]>(queue);
            return copy;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (ExpressionValue[] message in queue)
            {
                if (sb.Length > 0)
                {
                    sb.Append(",");
                }
                for (int i = 0; i < message.Length; i++)
                {
                    if (i > 0)
                    {
                        sb.Append(".");
                    }
                    sb.Append(message[i].ExpressionID);
                }
            }
            return "[" + sb + "]";
        }
    }
}
