/*
 * Holds a FIFO of string arrays together with a stored Size, which the queue itself never checks.
 * Clone refills a new queue of the same Size with the same array references in order, so the
 * arrays are shared rather than copied. ToString prints each array followed by a comma, including
 * after the last.
 */
using System;
using System.Text;
using System.Collections.Generic;

using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.CSP
{
    public sealed class ServiceQueue : Queue<String[]>
    {
        public int Size;

        public ServiceQueue(int s)
        {
            Size = s;
        }

        public ServiceQueue Clone()
        {
            ServiceQueue queue = new ServiceQueue(Size);

            foreach (String[] serviceTriple in this)
            {         
                queue.Enqueue(serviceTriple);
            }

            return queue;
        }

        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder();
            foreach (String[] serviceTriple in this)
            {
                strBuilder.Append(Ultility.Ultility.PPStringList<String>(serviceTriple) + ",");
            }

            return strBuilder.ToString();
        }
    }
}
