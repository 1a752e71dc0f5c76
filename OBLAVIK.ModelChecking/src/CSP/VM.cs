/*
 * A VM is one state of the explored system: the active process term, the event that led to it, the
 * global variable environment and the channel queues. Its step and query methods delegate to
 * Process and pass the VM itself, so process terms read the environment and queues from it. After
 * a step it sets IsDeadLock from whether anything could fire. GetID and ToStateHashedString
 * flatten the state into strings that serve as keys for visited states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

namespace OBLAVIK.ModelChecking.CSP
{
    /// <summary>
    /// VM: Virtual Machine
    /// Process is the active one.
    /// </summary>
    public sealed class VM
    {
        public ProcessBase Process;
        /// <summary>
        /// Label of the transition that produced this state; the refinement check uses "init" for
        /// starting states and "τ" for silent moves.
        /// </summary>
        public string Event;
        public Expressions.Environment GlobalEnv;
        /// <summary>
        /// Queues keyed by channel name. GetID and ToStateHashedString accept a null dictionary,
        /// but Channel's methods index into it.
        /// </summary>
        public Dictionary<string, OBLAVIKQueue> Channels;

        //two list are used to maintain the global variable accessed by the local interleaving actions.
        //If they happen to overlap with the set variables in the other process, then the two cannot be interleaved. 
        public List<string> GlobalVarsToRead;     
        public List<string> GlobalVarsToWrite;
        
        /// <summary>
        /// used to decide whether the last event is a hiden event (corresonding to tau); 
        /// </summary>
        public string HidenEvent;

        /// <summary>
        /// used to decide whether the next state is a deadlock state;
        /// </summary>
        public bool IsDeadLock = false;


        /// <summary>
        /// The read and write lists start empty. The environment and dictionary are stored as
        /// given, not copied.
        /// </summary>
        public VM(ProcessBase p, string e, Expressions.Environment globalEnv, Dictionary<string, OBLAVIKQueue> channels)
        {
            this.Process = p;
            this.Event = e;
            this.GlobalEnv = globalEnv;
            this.GlobalVarsToRead = new List<string>();
            this.GlobalVarsToWrite = new List<string>();
            this.Channels = channels;
        }


        /// <summary>
        /// IsDeadLock is set only for unfiltered calls; a filtered call that finds no matching move
        /// does not mark a deadlock.
        /// </summary>
        public List<VM> MakeOneMove(string evt)
        {
            List<VM> children = this.Process.MoveOneStep(this, evt);
            this.IsDeadLock = (children.Count == 0 && evt == null); //nothing can be fired;
            return children;
        }

        public List<string> GetEnabled()
        {
            return this.Process.GetEnabled(this);
        }

        public List<string> GetCurrentEvents()
        {
            return this.Process.GetCurrentEvents(this);
        }



        public List<VM> AmpleTau(List<string> procPath, bool returnOnlyIfPORApplicable)
        {
            return this.Process.AmpleTau(this, new List<string>(), procPath, returnOnlyIfPORApplicable);
        }

        /// <summary>
        /// Here any empty result marks a deadlock, because there is no event filter.
        /// </summary>
        public List<VM> Ample4Deadlock()
        {
            List<VM> result = this.Process.Ample4Deadlock(this);
            this.IsDeadLock = (result.Count == 0);
            return result;
        }



        public List<VM> Ample4NextFreeLTL(List<string> VisibleEvents, List<string> VisibleVariables, List<string> procPath)
        {
            List<VM> result = this.Process.Ample4NextFreeLTL(this, VisibleEvents, VisibleVariables, procPath);
            this.IsDeadLock = (result.Count == 0);
            return result;
        }


        /// <summary>
        /// Every fairness query passes two flags: the first is true for weak and false for strong,
        /// and the second is true for live and false for fair.
        /// </summary>
        public List<string> GetStrongLiveEvents()
        {
            return this.Process.GetFairEvents(this, false, true);
        }


        public List<string> GetWeakLiveEvents()
        {
            return this.Process.GetFairEvents(this, true, true);
        }

        public List<string> GetStrongFairEvents()
        {
            return this.Process.GetFairEvents(this, false, false);
        }

        public List<string> GetWeakFairEvents()
        {
            return this.Process.GetFairEvents(this, true, false);
        }



        /// <summary>
        /// A name is skipped if it is already in either list. AddGVariablesToWrite does not remove
        /// names from the read list, so a name can end up in both.
        /// </summary>
        public void AddGVariablesToRead(List<string> toRead)
        {
            foreach (string s in toRead)
            {
                if (!this.GlobalVarsToRead.Contains(s) && !this.GlobalVarsToWrite.Contains(s)) this.GlobalVarsToRead.Add(s);
            }
        }

        public void AddGVariablesToWrite(List<string> toWrite)
        {
            foreach (string s in toWrite)
            {
                if (!this.GlobalVarsToWrite.Contains(s)) this.GlobalVarsToWrite.Add(s);
            }
        }

        public override string ToString()
        {
            return this.GetID();
        }

        /// <summary>
        /// Joins the environment's values (not their names), then each queue's text followed by
        /// "+", then the process ID. For example, x=1, y=2 and channel c holding 3 give "1,2,3,+"
        /// followed by the ID. The result depends on the dictionaries' enumeration order.
        /// </summary>
        public string GetID()
        {
            // When there are no globals and no channel dictionary, the process ID alone identifies
            // the state.
            if (this.GlobalEnv.Count == 0 && this.Channels == null)
            {
                return this.Process.ProcessID;
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                if (this.GlobalEnv.Count > 0)
                {
                    foreach (KeyValuePair<string, Expression> kvp in this.GlobalEnv)
                    {
                        sb.Append(kvp.Value.ToString() + ",");
                    }
                }

                if (this.Channels != null)
                {
                    StringBuilder sb1 = new StringBuilder();
                    foreach (OBLAVIKQueue queue in this.Channels.Values)
                    {
                        sb1.Append(queue.ToString());
                        sb1.Append("+");
                    }
                    sb.Append(sb1);
                }

                sb.Append(this.Process.ProcessID);
                return sb.ToString();
            }
        }

        /// <summary>
        /// Same layout as GetID, followed by "=" and the event, so the same state reached by
        /// different events hashes differently.
        /// </summary>
        public string ToStateHashedString()
        {
            if (this.GlobalEnv.Count == 0 && this.Channels == null)
            {
                return this.Process.ProcessID + "=" + this.Event;
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                if (this.GlobalEnv.Count > 0)
                {
                    foreach (KeyValuePair<string, Expression> kvp in this.GlobalEnv)
                    {
                        sb.Append(kvp.Value.ToString() + ",");
                    }
                }

                if (this.Channels != null)
                {
                    StringBuilder sb1 = new StringBuilder();
                    foreach (OBLAVIKQueue queue in this.Channels.Values)
                    {
                        sb1.Append(queue.ToString());
                        sb1.Append("+");
                    }
                    sb.Append(sb1);
                }

                sb.Append(this.Process.ProcessID);
                sb.Append("=");
                sb.Append(this.Event);
                return sb.ToString();
            }
        }

        /// <summary>
        /// Builds a VM with the given process but this VM's event, environment and channels. It
        /// returns true when that VM's weak-live or strong-live events differ from localStep's.
        /// Counts are compared first, then membership of each of localStep's events.
        /// </summary>
        public bool FairVisible(ProcessBase process, VM localStep)
        {
            VM copy = new VM(process, this.Event, this.GlobalEnv, this.Channels);
            List<string> WeakLive1 = copy.GetWeakLiveEvents();
            List<string> StrongLive1 = copy.GetStrongLiveEvents();
            List<string> WeakLive2 = localStep.GetWeakLiveEvents();
            List<string> StrongLive2 = localStep.GetStrongLiveEvents();

            if (WeakLive1.Count != WeakLive2.Count || StrongLive2.Count != StrongLive1.Count) return true;
            for (int m = 0; m < WeakLive2.Count; m++)
            {
                if (!WeakLive1.Contains(WeakLive2[m])) return true;
            }
            for (int s = 0; s < StrongLive2.Count; s++)
            {
                if (!StrongLive1.Contains(StrongLive2[s])) return true;
            }
            return false;
        }
    }
}
