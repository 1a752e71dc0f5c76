using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.WS.LTS
{
    /// <summary>
    /// The channel service queue is similar to CSP channels, but can be extended with native types.
    /// </summary>
    public sealed class ServiceQueue : Queue<string[]>
    {
        /// <summary>
        /// Capacity used when the channel is declared. Enqueue itself does not enforce it.
        /// </summary>
        public int Size;

        public ServiceQueue(int s)
        {
            this.Size = s;
        }


        /// <summary>
        /// Copy a channel, the underlying channel queue is shared by performing a shadow copy
        /// </summary>
        /// <returns></returns>
        public ServiceQueue Clone()
        {
            // New queue in the same order, but each message array is the same reference as in the
            // original. Mutating an element affects both queues.
            ServiceQueue tbr = new ServiceQueue(this.Size);
            foreach (string[] tempS in this)
            {
                tbr.Enqueue(tempS);
            }
            return tbr;
        }
        // Constructor
        #region ToString

        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder();


            // Every message, including the last, is followed by a comma. An empty queue gives "".
            foreach (string[] tempStrings in this)
            {
                strBuilder.Append(OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList(tempStrings) + ",");
            }

            return strBuilder.ToString();
        }
        #endregion 

      
    }
}
