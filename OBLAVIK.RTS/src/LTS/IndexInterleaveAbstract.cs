/*
 * Builds an interleaving of size entries that all refer to one given process and otherwise behaves
 * as IndexInterleave; "|||" followed by the count, for example "|||3", is the operator text in its
 * ProcessID key.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// ||| x:{0..n-1} @ P, where P does not depend on x: n copies of P interleaved.
    /// </summary>
    public sealed class IndexInterleaveAbstract : IndexInterleave
    {
        public IndexInterleaveAbstract(ProcessBase process, int size)
            : base(Copies(process, size), "|||" + size)
        {
        }

        /// <summary>
        /// Make uses this constructor, so a successor takes its count from its component list.
        /// </summary>
        private IndexInterleaveAbstract(List<ProcessBase> processes)
            : base(processes, "|||" + processes.Count)
        {
        }

        /// <summary>
        /// The same reference is added size times; a size of 0 gives an empty list.
        /// </summary>
        private static List<ProcessBase> Copies(ProcessBase process, int size)
        {
            List<ProcessBase> processes = new List<ProcessBase>(size);
            for (int i = 0; i < size; i++)
            {
                processes.Add(process);
            }
            return processes;
        }

        protected override IndexProcess Make(List<RTSProcess> processes)
        {
            return new IndexInterleaveAbstract(new List<ProcessBase>(processes));
        }
    }
}
