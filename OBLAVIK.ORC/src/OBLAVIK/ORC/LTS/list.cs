/*
 * Runs a fixed-order collection of sites in parallel and publishes the whole list once every
 * element has become a value. A list step is a step of one non-value element, with that element
 * replaced in a copied list. In the timed overload the step's clock zone is also conjoined with
 * the idle-time zones of all other elements, so no site is pushed past its own waiting limit.
 * Synchronous channel handshakes are formed between pairs of distinct elements, and the sync,
 * timer and constant queries lift element results back into a new List in the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.ORC.ModelChecking;
using OBLAVIK.ORC.Ultility;
using OBLAVIK.Common.Classes.Assertion;
using static OBLAVIK.Common.Classes.Assertion.DataStore;

namespace OBLAVIK.ORC.LTS
{
	/// <summary>
    /// Description of List.
	/// </summary>
    public sealed class List : ORCProcessBase
    {
        /// <summary>
        /// Element order matters: indices are used for replacement and as participating-process
        /// names.
        /// </summary>
        public List<ORCProcessBase> Procs;

        public List(List<ORCProcessBase> procs)
        {
            this.Procs = procs;
            // The key is [ followed by each element ID with a $ after it, for example [A$B$ for
            // IDs A and B. The empty list passes [.
            StringBuilder sb = new StringBuilder(50);
            sb.Append("[");
            foreach (ORCProcessBase p in Procs)
            {                
                sb.Append(p.ProcessID);
                sb.Append("$");
            }
            ProcessID = DataManager.InitializeProcessID(sb.ToString());
        }

        /// <summary>
        /// True only when every element is a value, so an empty list counts as a value.
        /// </summary>
        public override bool IsValue()
        {
            foreach (ORCProcessBase p in Procs)
            {
                if (!p.IsValue()) return false;
            }

            return true;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            bool done = true;

            //calculate idle times
            List<DBM> CalculatedIdelTimes = new List<DBM>();
            for (int j = 0; j < Procs.Count; j++)
            {
                // Each element gets its own clone of the current zone, which is delayed and then
                // narrowed by that element's idle-time limits. All of these zones are computed
                // before any element moves.
                DBM delayDBM = eStep.GlobalEnv.DBM.Clone();
                delayDBM.Delay();

                Procs[j].CalculateIdleTime(eStep, delayDBM);
                CalculatedIdelTimes.Add(delayDBM);
            }      

            List<Configuration> returnList = new List<Configuration>();

            for (int i = 0; i < Procs.Count; i++)
            {
                ORCProcessBase current = Procs[i];

                // Elements that are already values take no step, but they still take part in the
                // handshake pairing below.
                if (!current.IsValue())
                {
                    done = false;

                    List<Configuration> list = current.MoveOneStep(eStep);

                    //calculate the idel time constraint for other sites
                    DBM idelTime = new DBM();
                    // This conjoins the idle zones of every other element. With three elements,
                    // when element 1 moves, the constraint is the conjunction of the zones of
                    // elements 0 and 2.
                    for (int j = 0; j < Procs.Count; j++)
                    {
                        if (i != j)
                        {
                            idelTime.Conjunction(CalculatedIdelTimes[j]);
                        }
                    }

                    // The configurations returned by the element are reused and changed in place:
                    // their zone, event, published value and process are overwritten.
                    foreach (ORCConfiguration newStep in list)
                    {
                        // The valuation is cloned before conjoining, so the element's original
                        // valuation object is not narrowed.
                        Valuation newGlobal = newStep.GlobalEnv.GetDBMClone();
                        newGlobal.DBM.Conjunction(idelTime);
                        newStep.GlobalEnv = newGlobal;

                        ORCProcessBase val = (newStep as ORCConfiguration).PublishedValue;

                        // An erroring Stop replaces the whole list, so one failing element fails
                        // the list. The new configuration keeps the element's event and hidden
                        // event.
                        if (newStep.Process is Stop && ((Stop)newStep.Process).hasErr())
                        {
                            returnList.Add(new ORCConfiguration(newStep.Process as ORCProcessBase, null, newStep.Event, newStep.HidenEvent, newStep.GlobalEnv));
                        }
                        else if (val != null)
                        {
                            // A published value takes the element's place. For example, [1,f]
                            // where f publishes 2 gives [1,2] with a τ event, and the list
                            // publishes itself at a later step.
                            List<ORCProcessBase> leave = new List<ORCProcessBase>(Procs);
                            leave[i] = val;
                            
                            (newStep).PublishedValue = null;//we need clear the previous value, other wise we will not calc the paticipating prcoess again
                            (newStep).Event = "τ";//this is publish
                            (newStep).Process = new List(leave);

                            returnList.Add(newStep);
                        }
                        else
                        {
                            // Without a publication, the element's successor takes its place and
                            // the event stays as the element reported it.
                            List<ORCProcessBase> leave = new List<ORCProcessBase>(Procs);
                            leave[i] = newStep.Process as ORCProcessBase;
                            newStep.Process = new List(leave);

                            returnList.Add(newStep);
                        }
                    }
                }

                // Handshakes are tried for every index, including elements that are already
                // values.
                if (Specification.HasSyncrhonousChannel)
                {
                    SynchronousChannelInputOutput(returnList, CalculatedIdelTimes, i,eStep,null);
                }
            }

            // Reached only when no element was a non-value, which includes the empty list. For
            // example, [1,2] steps to Stop with event ![1,2] and a copy of itself as the published
            // value.
            if (done)
            {
                // The published list is built from a copy of Procs, so it does not share its
                // element list with this instance.
                List<ORCProcessBase> procs = new List<ORCProcessBase>(Procs);
                List p = new List(procs);

                returnList.Add(new ORCConfiguration(new Stop(), p, "!" + p.ToString(), null, eStep.GlobalEnv));
            }



            return returnList;
        }

        /// <summary>
        /// Event-guided overload: each element is asked for steps matching evt, and the results are
        /// lifted by replacing that element. This overload uses no idle-time zones and no
        /// synchronous channel pairing.
        /// </summary>
        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            bool done = true;

            List<Configuration> returnList = new List<Configuration>();

            for (int i = 0; i < Procs.Count; i++)
            {
                ORCProcessBase current = Procs[i];

                if (!current.IsValue())
                {
                    done = false;

                    List<Configuration> list = current.MoveOneStep(eStep, evt);                    

                    foreach (ORCConfiguration newStep in list)
                    {
                        ORCProcessBase val = (newStep as ORCConfiguration).PublishedValue;

                        if (newStep.Process is Stop && ((Stop)newStep.Process).hasErr())
                        {
                            returnList.Add(new ORCConfiguration(newStep.Process as ORCProcessBase, null, newStep.Event, newStep.HidenEvent, newStep.GlobalEnv));
                        }
                        else if (val != null)
                        {
                            List<ORCProcessBase> leave = new List<ORCProcessBase>(Procs);
                            leave[i] = val;
                            newStep.Process = new List(leave);

                            returnList.Add(newStep);
                        }
                        else
                        {
                            List<ORCProcessBase> leave = new List<ORCProcessBase>(Procs);
                            leave[i] = newStep.Process as ORCProcessBase;
                            newStep.Process = new List(leave);

                            returnList.Add(newStep);
                        }
                    }
                }
            }

            if (done)
            {
                List<ORCProcessBase> procs = new List<ORCProcessBase>(Procs);
                List p = new List(procs);
                string str = "!" + p.ToString();

                // The final publication is offered only if evt is exactly the event the other
                // overload would produce, ! followed by the printed list.
                if (evt == str)
                {
                    returnList.Add(new ORCConfiguration(new Stop(), p, str, null, eStep.GlobalEnv));
                }
            }
            return returnList;
        }

     

        /// <summary>
        /// Pairs every output offered by element i with every input offered by a different element
        /// j. Each pair becomes one τ step in which both elements are replaced by their successors.
        /// </summary>
        private void SynchronousChannelInputOutput(List<Configuration> returnList, List<DBM> CalculatedIdelTimes, int i, Configuration step, string evt)
        {
            List<SyncChannelInfo> outputChannels = Procs[i].ORCSyncOutput(step);
            foreach (SyncChannelInfo outC in outputChannels)
            {
                // Handshakes are formed only for an absent or silent event, and the call in
                // MoveOneStep passes null.
                if (evt == null || evt == "τ")
                {
                    for (int j = 0; j < Procs.Count; j++)
                    {
                        if (j != i)
                        {
                            //calculate the idel time constraint for other sites
                            DBM idelTime = new DBM();
                            // The idle constraint excludes both partners. With four elements, i=0
                            // and j=2, only the zones of elements 1 and 3 are conjoined.
                            for (int k = 0; k < Procs.Count; k++)
                            {
                                if (k != i && k != j)
                                {
                                    idelTime.Conjunction(CalculatedIdelTimes[k]);
                                }
                            }

                            // Element j is asked for inputs on the output's channel carrying the
                            // output's value, and each returned entry is one possible partner.
                            List<SyncChannelInfo> inputChannels = Procs[j].ORCSyncInput(step,outC.ChannelUniqueID, outC.ChannelValue);
                            foreach (SyncChannelInfo input in inputChannels)
                            {
                                List<ORCProcessBase> leave = new List<ORCProcessBase>(Procs.Count);
                                leave.AddRange(Procs);
                                leave[i] = outC.Process;
                                leave[j] = input.Process;
                                List leaveList = new List(leave);

                                // The zone starts from the output side's valuation, then takes the
                                // other elements' idle limits and the input side's zone, so the
                                // step needs all three to hold.
                                Valuation newGlobal = outC.GlobalEnv.GetDBMClone();
                                newGlobal.DBM.Conjunction(idelTime);
                                newGlobal.DBM.Conjunction(input.GlobalEnv.DBM);

                                // The visible event is τ, and the received value is recorded as
                                // the hidden event prefixed by ?.
                                Configuration STEP = new ORCConfiguration(leaveList, null, "τ", "?" + input.ChannelValue.ToString(), newGlobal);
                                // When participation is tracked, the two indices are stored as
                                // strings, for example "0" and "2".
                                if(AssertionBase.CalculateParticipatingProcess)
                                    STEP.ParticipatingProcesses = new string[2]{i.ToString(), j.ToString()};
                                returnList.Add(STEP);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lifts element outputs to the list level as MoveOneStep does. Each entry's zone is
        /// narrowed by the other elements' idle times, and its process becomes a copy of the list
        /// with element i replaced; the entries returned by the elements are modified in place.
        /// </summary>
        public override List<SyncChannelInfo> ORCSyncOutput(Configuration eStep)
        {
            //calculate idle times
            List<DBM> CalculatedIdelTimes = new List<DBM>();
            for (int j = 0; j < Procs.Count; j++)
            {
                DBM delayDBM = eStep.GlobalEnv.DBM.Clone();
                delayDBM.Delay();

                this.Procs[j].CalculateIdleTime(eStep, delayDBM);
                CalculatedIdelTimes.Add(delayDBM);
            }      

            List<SyncChannelInfo> outputChannels = new List<SyncChannelInfo>();
            for (int i = 0; i < Procs.Count; i++)
            {
                ORCProcessBase current = this.Procs[i];

                if (!current.IsValue())
                {
                    List<SyncChannelInfo> chn = current.ORCSyncOutput(eStep);

                    //calculate the idel time constraint for other sites
                    DBM idelTime = new DBM();
                    for (int j = 0; j < Procs.Count; j++)
                    {
                        if (i != j)
                        {
                            idelTime.Conjunction(CalculatedIdelTimes[j]);
                        }
                    }

                    foreach (SyncChannelInfo newStep in chn)
                    {
                        Valuation newGlobal = newStep.GlobalEnv.GetDBMClone();
                        newGlobal.DBM.Conjunction(idelTime);
                        newStep.GlobalEnv = newGlobal;

                        List<ORCProcessBase> leave = new List<ORCProcessBase>(Procs);
                        leave[i] = newStep.Process;
                        newStep.Process = new List(leave);

                        outputChannels.Add(newStep);
                    }
                }
            }
            return outputChannels;
        }

        /// <summary>
        /// Same lifting as ORCSyncOutput, for inputs on channeluniqueid with the given value. Every
        /// non-value element may offer entries, so a list can receive at several positions.
        /// </summary>
        public override List<SyncChannelInfo> ORCSyncInput(Configuration eStep, string channeluniqueid, ORCProcessBase value)
        {
            //calculate idle times
            List<DBM> CalculatedIdelTimes = new List<DBM>();
            for (int j = 0; j < this.Procs.Count; j++)
            {
                DBM delayDBM = eStep.GlobalEnv.DBM.Clone();
                delayDBM.Delay();

                this.Procs[j].CalculateIdleTime(eStep, delayDBM);
                CalculatedIdelTimes.Add(delayDBM);
            }          
         

            List<SyncChannelInfo> inputsChannel = new List<SyncChannelInfo>();
            for (int i = 0; i < this.Procs.Count; i++)
            {
                ORCProcessBase current = this.Procs[i];

                if (!current.IsValue())
                {
                    List<SyncChannelInfo> chn = current.ORCSyncInput(eStep, channeluniqueid, value);

                    //calculate the idel time constraint for other sites
                    DBM idelTime = new DBM();
                    for (int j = 0; j < Procs.Count; j++)
                    {
                        if (i != j)
                        {
                            idelTime.Conjunction(CalculatedIdelTimes[j]);
                        }
                    }

                    foreach (SyncChannelInfo newStep in chn)
                    {
                        Valuation newGlobal = newStep.GlobalEnv.GetDBMClone();
                        newGlobal.DBM.Conjunction(idelTime);
                        newStep.GlobalEnv = newGlobal;

                        List<ORCProcessBase> leave = new List<ORCProcessBase>(Procs);
                        leave[i] = newStep.Process;
                        newStep.Process = new List(leave);

                        inputsChannel.Add(newStep);
                    }
                }
            }
            return inputsChannel;
        }
      
        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> hashset = new OBLAVIK.ORC.Ultility.HashSet<string>();

            foreach (ORCProcessBase p in Procs)
            {
                hashset = hashset.Union(p.FreeVariables());
            }

            return hashset;
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            // Each element is cleared separately and a new List is built, so its key is recomputed
            // from the cleared elements.
            List<ORCProcessBase> newlist = new List<ORCProcessBase>(Procs.Count);
            foreach (ORCProcessBase p in Procs)
            {
                newlist.Add(p.ClearConstant(constMapping));
            }
            return new List(newlist);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("[");

            foreach (ORCProcessBase p in Procs)
            {
                sb.Append(p.ToString());
                sb.Append(",");
            }
            // Drops the trailing comma, so an empty list prints as [].
            if (Procs.Count > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }
            sb.Append("]");

            return sb.ToString();
        }

        /// <summary>
        /// All elements narrow the same zone in turn, so the result meets every element's idle
        /// limit at once.
        /// </summary>
        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            for (int i = 0; i < this.Procs.Count; i++)
            {
                this.Procs[i].CalculateIdleTime(eStep, delayDBM);
            }
        }

        public override List<byte> GetActiveTimer()
        {
            List<byte> activeTimer = new List<byte>();
            for (int i = 0; i < this.Procs.Count; i++)
            {
                // Each element's active timers are combined through Ultility.Union.
                OBLAVIK.Common.Classes.Ultility.Ultility.Union<byte>(activeTimer, this.Procs[i].GetActiveTimer());
            }
            return activeTimer;
        }

        /// <summary>
        /// Returns null when no element changed, so callers can keep this instance. Otherwise
        /// unchanged elements are kept and changed ones substituted: for [a,b] where only b becomes
        /// b2, the result is [a,b2].
        /// </summary>
        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            List<ORCProcessBase> lst = new List<ORCProcessBase>();
            bool change = false;
            for (int i = 0; i < this.Procs.Count; i++)
            {
                ORCProcessBase p = (ORCProcessBase)this.Procs[i].SetTimer(timerID, eStep, visitedDef);
                if (p == null)
                {
                    //no need to update
                    lst.Add(this.Procs[i]);
                }
                else
                {
                    change = true;
                    lst.Add(p);
                }
            }

            if (change)
            {
                return new List(lst);
            }
            else
            {
                return null;
            }
        }
    }

}
