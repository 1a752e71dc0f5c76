using System;
using System.Collections.Generic;
using System.ComponentModel;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.LTL;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// One assertion of a specification: Initialize takes the state of the specification, then
    /// RunVerification searches and sets VerificationResult (and CounterExampleTrace when it
    /// fails), and GetResultString reports it.
    /// </summary>
    public abstract class AssertionBase
    {
        public delegate void ActionEvent(string action);

        /// <summary>
        /// Raised by PrintMessage with a progress message, through the target given to Initialize
        /// when there is one.
        /// </summary>
        public event ActionEvent Action;

        public DefinitionRef ProcessDef;
        public List<VM> CounterExampleTrace = new List<VM>();
        public bool VerificationResult;
        public DataManagerBase DataManager;

        public bool ApplyPOR = false;
        public bool ParallelVerification = false;

        public Expressions.Environment GlobalEnv;
        public Dictionary<string, OBLAVIKQueue> Channels;

        public long Transitions;
        public int SearchedDepth;

        /// <summary>
        /// The search stops expanding states at this depth; unbounded by default.
        /// </summary>
        public int SearchDepth = int.MaxValue;

        public BuchiAutomata BA;
        public AssertionType AssertionType;
        public FairnessType FairnessType;

        private ISynchronizeInvoke target;
        private bool cancelledFlag;

        /// <summary>
        /// Takes the fairness, the relevant global variables and channels (copied, so the search
        /// leaves the specification unchanged) and a fresh data manager sharing the process IDs of
        /// the specification's, so states visited by an earlier assertion don't count here.
        /// target may be null.
        /// </summary>
        public virtual void Initialize(ISynchronizeInvoke target, Specification spec, FairnessType type)
        {
            this.target = target;
            this.FairnessType = type;
            lock (this)
            {
                cancelledFlag = false;
            }
            Transitions = 0;
            SearchedDepth = 0;
            VerificationResult = false;
            CounterExampleTrace = new List<VM>();

            spec.AssignDataManager(spec.DataManager is DataManagerTree ? DataManagerType.DataManagerTree : DataManagerType.DataManagerTable);
            DataManager = spec.DataManager;

            GlobalEnv = new Expressions.Environment();
            foreach (string var in GetRelevantVariables())
            {
                if (spec.SpecEnvironment.ContainsKey(var) && !GlobalEnv.ContainsKey(var))
                {
                    GlobalEnv.Add(var, spec.SpecEnvironment[var].GetClone());
                }
            }

            // VM IDs leave channels out when the map is null, so a model without channels keeps it
            // null.
            Channels = null;
            foreach (string channel in GetRelevantChannels())
            {
                if (spec.ChannelDatabase.ContainsKey(channel))
                {
                    if (Channels == null)
                    {
                        Channels = new Dictionary<string, OBLAVIKQueue>();
                    }
                    Channels[channel] = spec.ChannelDatabase[channel].Clone();
                }
            }
        }

        public abstract void RunVerification();

        /// <summary>
        /// Check all reachable states from root by DFS Depth Bounded Model checking, stopping at
        /// the first state that isTarget accepts (asked once the state's successors are made, so
        /// IsDeadLock is known); CounterExampleTrace then leads to it. Returns whether such a
        /// state was found, or null when the search was cancelled.
        /// </summary>
        protected bool? DepthFirstSearch(VM rootVM, Func<VM, List<VM>> successors, Predicate<VM> isTarget)
        {
            this.CounterExampleTrace = new List<VM>(64);

            Stack<VM> stack = new Stack<VM>(1024);
            // The root is marked visited before the search, so no successor can push it again.
            this.DataManager.Visit(rootVM.GetID());
            stack.Push(rootVM);

            //record depth information
            Stack<int> stackDepth = new Stack<int>(1024);
            stackDepth.Push(0);

            List<int> stackPath = new List<int>(1024);

            //DFS
            while (stack.Count > 0)
            {
                if (this.CancelRequested) //user terminate the verification
                {
                    return null;
                }


                VM currentVM = stack.Pop();
                int parentDepth = stackDepth.Pop();

                if (this.SearchedDepth < parentDepth)
                {
                    SearchedDepth = parentDepth;
                }

                // stackPath holds the depth of each entry in CounterExampleTrace. Entries at or
                // below the popped state's depth are dropped, so the trace stays the path from the
                // root. For example, with depths [0,1,2] and a popped state at depth 1, entries 2
                // and 1 are removed before the new state is added.
                while (parentDepth > 0 && stackPath[stackPath.Count - 1] >= parentDepth)
                {
                    stackPath.RemoveAt(stackPath.Count - 1);
                    CounterExampleTrace.RemoveAt(stackPath.Count);
                }


                //counter example
                CounterExampleTrace.Add(currentVM);
                stackPath.Add(parentDepth);


                List<VM> nextstates = successors(currentVM);

                this.Transitions += nextstates.Count;

                if (isTarget(currentVM))
                {
                    return true;
                }

                //add to the stack
                if (parentDepth + 1 <= SearchDepth)
                {
                    // Successors are pushed in reverse so the first one is popped and explored
                    // first.
                    for (int i = nextstates.Count - 1; i >= 0; i--)
                    {
                        var succ = nextstates[i];
                        // A successor is pushed only when Visit reports it as newly seen, so each
                        // state is expanded at most once.
                        if (!this.DataManager.Visit(succ.GetID()))
                        {
                            stack.Push(succ);
                            stackDepth.Push(parentDepth + 1);
                        }
                    }
                }

            }

            // This is reached only after the bounded state space is exhausted with no target
            // found.
            return false;
        }

        public abstract string GetResultString();

        protected virtual List<string> GetRelevantVariables()
        {
            return ProcessDef.GetGlobalVariables(new List<string>());
        }

        protected virtual List<string> GetRelevantChannels()
        {
            return ProcessDef.GetChannels(new List<string>());
        }

        /// <summary>
        /// Asks a running verification to stop; it returns at its next state.
        /// </summary>
        public void Cancel()
        {
            lock (this)
            {
                cancelledFlag = true;
            }
        }

        protected bool CancelRequested
        {
            get
            {
                lock (this)
                {
                    return cancelledFlag;
                }
            }
        }

        public void PrintMessage(string msg)
        {
            ActionEvent handler = Action;
            if (handler == null)
            {
                return;
            }

            if (target != null)
            {
                target.BeginInvoke(handler, new object[] { msg + "\r\n" });
            }
            else
            {
                handler(msg + "\r\n");
            }
        }
    }
}
