/*
 * Represents an Orc tuple term by building a List over the same elements and handing almost every
 * operation to it; any List that comes back (as a step's process, a sync result or a timer result)
 * is wrapped again as a Tuple, so callers only ever see tuples. The tuple's ProcessID is built
 * from its elements' IDs and registered with the shared DataManager. Once every element is a
 * value, the tuple publishes itself and becomes Stop.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A tuple (e1, ..., en). Its elements are evaluated as a list's are (each runs until it
    /// publishes its first value); a tuple of values is a value and publishes itself.
    /// </summary>
    public sealed class Tuple : ORCProcessBase
    {
        /// <summary>
        /// The element processes in order; they are also the elements of every List that AsList
        /// builds.
        /// </summary>
        public ORCProcessBase[] Procs;

        public Tuple(List<ORCProcessBase> procs)
        {
            // ToArray copies the caller's list, so later changes to that list do not reach this
            // tuple.
            Procs = procs.ToArray();
            StringBuilder sb = new StringBuilder(ORCConstant.TUPLE);
            foreach (ORCProcessBase p in Procs)
            {
                // The ID is the TUPLE marker followed by each element's ID and a delimiter, so two
                // tuples with equal element IDs in the same order get the same ID.
                sb.Append(p.ProcessID).Append(ORCConstant.DELIM);
            }
            ProcessID = DataManager.InitializeProcessID(sb.ToString());
        }

        public override bool IsValue()
        {
            foreach (ORCProcessBase p in Procs)
            {
                // A tuple with no elements passes this loop untouched and counts as a value.
                if (!p.IsValue()) return false;
            }
            return true;
        }

        private List AsList()
        {
            // Each call builds a fresh List over a copy of Procs, so the steps computed on it
            // leave this tuple unchanged.
            return new List(new List<ORCProcessBase>(Procs));
        }

        /// <summary>
        /// The steps of the elements, as a list takes them, with the list turned back into a tuple.
        /// </summary>
        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            if (IsValue())
            {
                // The event is PUB_SYMBOL followed by ToString's text, e.g. the tuple of 1 and 2
                // gives PUB_SYMBOL + "(1,2)"; the next process is Stop.
                return new List<Configuration> { new ORCConfiguration(new Stop(), this, ORCConstant.PUB_SYMBOL + this, null, eStep.GlobalEnv) };
            }
            List<Configuration> steps = AsList().MoveOneStep(eStep);
            foreach (Configuration step in steps)
            {
                // Only results whose process is a List are rewrapped; any other process is kept as
                // it is.
                if (step.Process is List)
                {
                    step.Process = new Tuple((step.Process as List).Procs);
                }
            }
            return steps;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            // Computes every step and then keeps those whose event equals evt.
            return MoveOneStep(eStep).FindAll(c => c.Event == evt);
        }

        public override List<SyncChannelInfo> ORCSyncOutput(Configuration eStep)
        {
            return Retuple(AsList().ORCSyncOutput(eStep));
        }

        public override List<SyncChannelInfo> ORCSyncInput(Configuration eStep, string channeluniqueid, ORCProcessBase value)
        {
            return Retuple(AsList().ORCSyncInput(eStep, channeluniqueid, value));
        }

        private static List<SyncChannelInfo> Retuple(List<SyncChannelInfo> infos)
        {
            foreach (SyncChannelInfo info in infos)
            {
                if (info.Process is List)
                {
                    // Changes the infos in place and returns the same list.
                    info.Process = new Tuple((info.Process as List).Procs);
                }
            }
            return infos;
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            return AsList().FreeVariables();
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            List<ORCProcessBase> procs = new List<ORCProcessBase>(Procs.Length);
            foreach (ORCProcessBase p in Procs)
            {
                procs.Add(p.ClearConstant(constMapping));
            }
            // Building a new Tuple recomputes ProcessID from the rewritten elements.
            return new Tuple(procs);
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            AsList().CalculateIdleTime(eStep, delayDBM);
        }

        public override List<byte> GetActiveTimer()
        {
            return AsList().GetActiveTimer();
        }

        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            // A result that is null or not a List makes this return null.
            List list = AsList().SetTimer(timerID, eStep, visitedDef) as List;
            return list == null ? null : new Tuple(list.Procs);
        }

        public override string ToString()
        {
            // The cast makes Join take the array as its params object[] argument, giving e.g.
            // "(1,2)" with no spaces.
            return "(" + string.Join(",", (object[])Procs) + ")";
        }
    }
}
