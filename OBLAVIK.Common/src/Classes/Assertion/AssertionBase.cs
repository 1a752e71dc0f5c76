using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Antlr.Runtime;
using OBLAVIK.Common.Classes.BA;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.Common.Classes.Assertion
{
    /// <summary>
    /// A property of a model to verify. Initialize (or UIInitialize) prepares it from a
    /// specification, which sets InitialStep; RunVerification (or InternalStart) searches the state
    /// space from InitialStep through ConfigurationBase.MakeOneMove and fills VerificationOutput:
    /// the result, the counterexample (or witness) trace and the statistics. GetResultString
    /// reports them.
    /// </summary>
    public abstract class AssertionBase
    {
        /// <summary>
        /// Whether steps record the processes that take part in them (ParticipatingProcesses), which
        /// process-level fairness needs.
        /// </summary>
        public static bool CalculateParticipatingProcess;

        public AssertionType AssertionType;

        /// <summary>
        /// The state the search starts from; the specification sets it.
        /// </summary>
        public ConfigurationBase InitialStep;

        /// <summary>
        /// The process the assertion is about, for assertions built on a ProcessBase.
        /// </summary>
        public ProcessBase ProcessDef;

        public IToken AssertToken;

        /// <summary>
        /// The Buchi automaton of an LTL assertion.
        /// </summary>
        public BuchiAutomata BA;

        public bool MustAbstract;
        public bool ShortestPath;
        public FairnessType FairnessType;
        public int InitTimerID;

        /// <summary>
        /// Set from another thread to stop a running search; the search then ends with UNKNOWN.
        /// </summary>
        public volatile bool CancelRequested;

        public VerificationOutput VerificationOutput = new VerificationOutput();
        public ModelCheckingOptions ModelCheckingOptions;
        public string SelectedBahaviorName;
        public string SelectedEngineName;

        public virtual string StartingProcess
        {
            get { return ProcessDef == null ? null : ProcessDef.ToString(); }
        }

        public virtual string SpecProcess
        {
            get { return null; }
        }

        public VerificationResultType VerificationResult
        {
            get { return VerificationOutput.VerificationResult; }
            set { VerificationOutput.VerificationResult = value; }
        }

        public int NoOfStates
        {
            get { return VerificationOutput.NoOfStates; }
            set { VerificationOutput.NoOfStates = value; }
        }

        public long Transitions
        {
            get { return VerificationOutput.Transitions; }
            set { VerificationOutput.Transitions = value; }
        }

        public List<ConfigurationBase> CounterExampleTrace
        {
            get { return VerificationOutput.CounterExampleTrace; }
            set { VerificationOutput.CounterExampleTrace = value; }
        }

        /// <summary>
        /// Prepares a run: a fresh output, and the initial state from the specification.
        /// </summary>
        public virtual void Initialize(SpecificationBase spec)
        {
            VerificationOutput = new VerificationOutput();
            CancelRequested = false;
            spec.AssertionInitialization(this);
        }

        public virtual void Initialize(ISynchronizeInvoke target, SpecificationBase spec, FairnessType fairness, bool por, bool verbose, bool parallel, bool shortestPath)
        {
            FairnessType = fairness;
            ShortestPath = shortestPath;
            Initialize(spec);
        }

        public virtual void UIInitialize(ISynchronizeInvoke target, SpecificationBase spec, FairnessType fairness, bool por, bool verbose, bool parallel, bool shortestPath, bool checkNonZenoness, bool generateCounterExample)
        {
            Initialize(target, spec, fairness, por, verbose, parallel, shortestPath);
        }

        public abstract void RunVerification();

        /// <summary>
        /// Runs the verification in the calling thread. A search that runs out of memory ends with
        /// OutOfMemory, a cancelled one with UNKNOWN.
        /// </summary>
        public void InternalStart()
        {
            try
            {
                RunVerification();
                if (CancelRequested)
                {
                    VerificationResult = VerificationResultType.UNKNOWN;
                }
            }
            catch (OutOfMemoryException)
            {
                VerificationResult = VerificationResultType.OutOfMemory;
            }
        }

        private sealed class SearchNode
        {
            public ConfigurationBase Config;
            public SearchNode Parent;
        }

        private SearchNode searchCurrent;

        /// <summary>
        /// During FindState: the trace from InitialStep to the state being examined.
        /// </summary>
        protected List<ConfigurationBase> CurrentTrace()
        {
            List<ConfigurationBase> trace = new List<ConfigurationBase>();
            for (SearchNode n = searchCurrent; n != null; n = n.Parent)
            {
                trace.Add(n.Config);
            }
            trace.Reverse();
            return trace;
        }

        /// <summary>
        /// Explores the states reachable from InitialStep (depth first, or breadth first for a
        /// shortest trace) until one satisfies goal, which is given the state and its successors.
        /// Returns the trace from InitialStep to that state, or null when no state does (or the
        /// search was cancelled). Counts the states and transitions visited. A goal that does not
        /// need the successors (goalNeedsSuccessors false, given null) is tested before they are
        /// computed, so a goal state whose moves fail (e.g. a variable leaving its range) is found.
        /// </summary>
        protected List<ConfigurationBase> FindState(Func<ConfigurationBase, List<ConfigurationBase>, bool> goal, bool breadthFirst, bool goalNeedsSuccessors = true)
        {
            HashSet<string> visited = new HashSet<string>();
            LinkedList<SearchNode> working = new LinkedList<SearchNode>();
            visited.Add(InitialStep.GetID());
            working.AddLast(new SearchNode { Config = InitialStep });

            try
            {
                while (working.Count > 0)
                {
                    if (CancelRequested)
                    {
                        return null;
                    }

                    SearchNode current;
                    if (breadthFirst)
                    {
                        current = working.First.Value;
                        working.RemoveFirst();
                    }
                    else
                    {
                        current = working.Last.Value;
                        working.RemoveLast();
                    }

                    searchCurrent = current;
                    if (!goalNeedsSuccessors && goal(current.Config, null))
                    {
                        return CurrentTrace();
                    }
                    List<ConfigurationBase> nexts = new List<ConfigurationBase>(current.Config.MakeOneMove());
                    Transitions += nexts.Count;

                    if (goalNeedsSuccessors && goal(current.Config, nexts))
                    {
                        return CurrentTrace();
                    }

                    for (int i = nexts.Count - 1; i >= 0; i--)
                    {
                        if (visited.Add(nexts[i].GetID()))
                        {
                            working.AddLast(new SearchNode { Config = nexts[i], Parent = current });
                        }
                    }
                }
                return null;
            }
            finally
            {
                NoOfStates = visited.Count;
            }
        }

        /// <summary>
        /// Breadth first when a shortest trace is asked for, by the setting or by the selected
        /// engine.
        /// </summary>
        protected bool UseBreadthFirst()
        {
            return ShortestPath || (SelectedEngineName != null && SelectedEngineName.Contains("Breadth First"));
        }

        public virtual List<string> GetRelevantVariables()
        {
            return ProcessDef == null ? new List<string>() : ProcessDef.GetGlobalVariables();
        }

        public virtual List<string> GetRelevantChannels()
        {
            return ProcessDef == null ? new List<string>() : ProcessDef.GetChannels();
        }

        /// <summary>
        /// Appends the counterexample as "init -> a -> b".
        /// </summary>
        public virtual void GetCounterxampleString(StringBuilder sb)
        {
            if (CounterExampleTrace == null || CounterExampleTrace.Count == 0)
            {
                return;
            }
            sb.AppendLine("A counterexample is presented as follows.");
            sb.AppendLine(TraceToString(CounterExampleTrace));
        }

        public static string TraceToString(List<ConfigurationBase> trace)
        {
            StringBuilder sb = new StringBuilder("<");
            for (int i = 0; i < trace.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(" -> ");
                }
                sb.Append(trace[i].GetDisplayEvent());
            }
            sb.Append(">");
            return sb.ToString();
        }

        public virtual string GetResultString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("********Verification Result********");
            switch (VerificationResult)
            {
                case VerificationResultType.VALID:
                    sb.AppendLine("The Assertion (" + ToString() + ") is VALID.");
                    break;
                case VerificationResultType.INVALID:
                    sb.AppendLine("The Assertion (" + ToString() + ") is NOT valid.");
                    GetCounterxampleString(sb);
                    break;
                case VerificationResultType.OutOfMemory:
                    sb.AppendLine("The Assertion (" + ToString() + ") is NEITHER PROVED NOR DISPROVED: out of memory.");
                    break;
                default:
                    sb.AppendLine("The Assertion (" + ToString() + ") is NEITHER PROVED NOR DISPROVED.");
                    break;
            }
            sb.AppendLine();
            sb.AppendLine("********Verification Setting********");
            if (SelectedEngineName != null)
            {
                sb.AppendLine("Method: " + SelectedEngineName);
            }
            sb.AppendLine("Fairness: " + FairnessType);
            sb.AppendLine("System abstraction: " + MustAbstract);
            sb.AppendLine();
            sb.AppendLine("********Verification Statistics********");
            sb.AppendLine("Visited States:" + NoOfStates);
            sb.AppendLine("Total Transitions:" + Transitions);
            return sb.ToString();
        }
    }
}
