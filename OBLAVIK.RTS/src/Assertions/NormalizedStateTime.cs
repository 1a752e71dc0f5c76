/*
 * Keeps the set of specification configurations that a timed refinement check treats as one
 * normalized specification state, together with the union of their clock-1 intervals, which is
 * collected once in the constructor. MakeOneMove advances every member on one event into a new,
 * duplicate-free set, and TauReachable grows the current set in place with every configuration
 * reachable by τ moves. GetCompressedState builds an order-independent key from the members' IDs
 * and caches it on first use. In the refinement check, TauReachable runs on a set before its key
 * is read, so the cached key covers the τ-closed set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.RTS.Assertions
{
    public sealed class NormalizedStateTime
    {
        /// <summary>
        /// Multiplied by the current state count to give only the initial capacity of the worklist
        /// and seen-set in TauReachable, e.g. 4 states give capacity 20.
        /// </summary>
        private const Int32 EXPENDING_FACTOR = 5; //larger than 1
        public List<RTSConfiguration> States;
        public Intervals Interval;

        private String StateString;

        public NormalizedStateTime(List<RTSConfiguration> states)
        {
            States = states;
            Interval = new Intervals();
            foreach (RTSConfiguration conf in states)
            {
                // Each configuration adds the range of clock 1 in its zone to the one shared
                // Intervals object, so Interval is the union over all starting members.
                conf.DBM.GetClockInterval(1, Interval);
            }
        }

        public void ResetTimer()
        {
            for (int i = 0; i < States.Count; i++)
            {
                // The zone is cloned before timer 1 is reset, so the zone object the configuration
                // held before is not changed in place.
                States[i].DBM = States[i].DBM.Clone();
                States[i].DBM.ResetTimer(1);
                States[i].ConfigID = null;
            }
        }


        public NormalizedStateTime MakeOneMove(String evt)
        {
            //Preconditon: the set only contains deterministic configurations
            List<RTSConfiguration> resultStates = new List<RTSConfiguration>(1024);
            // Keyed by configuration ID, so when two source states reach the same configuration
            // only the first one reached is kept.
            StringHashTable set = new StringHashTable(1024);

            for (int i = 0; i < States.Count; i++)
            {
                List<RTSConfiguration> tempStates = States[i].MakeOneMoveLocal(evt);
                foreach (RTSConfiguration conf in tempStates)
                {
                    string id = conf.GetID();

                    if (!set.ContainsKey(id))
                    {
                        resultStates.Add(conf);
                        set.Add(id);
                    }
                }
            }

            return new NormalizedStateTime(resultStates);
        }

        public string GetCompressedState()
        {
            if (StateString == null)
            {
                List<String> Ids = new List<string>(States.Count);
                for (int i = 0; i < States.Count; i++)
                {
                    Ids.Add(States[i].GetID());
                }

                // Sorting makes the key independent of the order of States, e.g. IDs "b" and "a"
                // in either order give "a~b~".
                Ids.Sort();

                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < States.Count; i++)
                {
                    builder.Append(Ids[i]);
                    builder.Append("~");
                }

                StateString = builder.ToString();
            }

            return StateString;
        }

        public void TauReachable()
        {
            int stackSize = States.Count * EXPENDING_FACTOR;

            Stack<RTSConfiguration> toBeProcessed = new Stack<RTSConfiguration>(stackSize);
            StringHashTable processed = new StringHashTable(stackSize);

            foreach (RTSConfiguration conf in States)
            {
                toBeProcessed.Push(conf);
                // Starting members are marked seen up front, so a τ cycle back to one of them
                // never adds it again.
                processed.Add(conf.GetID());
            }

            while (toBeProcessed.Count > 0)
            {
                RTSConfiguration conf = toBeProcessed.Pop();
                // Depth-first worklist: each τ successor not seen before is appended to States and
                // also explored, so States ends up closed under τ.
                List<RTSConfiguration> toProcessStates = conf.MakeOneMoveLocal("τ");

                for (int i = 0; i < toProcessStates.Count; i++)
                {
                    RTSConfiguration newConf = toProcessStates[i];

                    string id = newConf.GetID();
                    if (!processed.ContainsKey(id))
                    {
                        States.Add(newConf);
                        processed.Add(id);
                        toBeProcessed.Push(newConf);
                    }
                }
            }
        }
    }
}
