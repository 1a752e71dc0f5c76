/*
 * Supplies what the indexed operators over a component list have in common: building the list and
 * the ProcessID, rebuilding a successor through Make and Replace, and the time and static queries,
 * which go to the components in list order. GetProcessAfterDelay fails when any component cannot
 * delay, while IsTimeImmediate and MustBeAbstracted hold as soon as one component does.
 * Transformations such as SetTimer and ClearConstant rebuild the same operator over the
 * transformed components.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// What the indexed operators over a list of processes (interleaving, parallel, the choices)
    /// share: every component is running, so time passes for all of them, their clocks run and
    /// their alphabets, variables and channels are joined.
    /// </summary>
    public abstract class IndexProcess : RTSProcess
    {
        /// <summary>
        /// Replace and the successor builders copy this list rather than change it.
        /// </summary>
        public List<RTSProcess> Processes;

        protected IndexProcess(IEnumerable<ProcessBase> processes, string op)
        {
            Processes = new List<RTSProcess>();
            // The key is the operator text, then each incoming ProcessID followed by a comma:
            // components with IDs 7 and 9 under "|||" give "|||(7,9,)".
            StringBuilder key = new StringBuilder(op + "(");
            foreach (ProcessBase process in processes)
            {
                Processes.Add(Of(process));
                key.Append(process.ProcessID).Append(",");
            }
            ProcessID = RTSDataStore.DataManager.InitializeProcessID(key.Append(")").ToString());
        }

        /// <summary>
        /// The same operator over other components.
        /// </summary>
        protected abstract IndexProcess Make(List<RTSProcess> processes);

        protected abstract string Operator { get; }

        /// <summary>
        /// This instance is left unchanged, so one state can produce many successors.
        /// </summary>
        protected IndexProcess Replace(int i, RTSProcess process)
        {
            List<RTSProcess> processes = new List<RTSProcess>(Processes);
            processes[i] = process;
            return Make(processes);
        }

        /// <summary>
        /// Every component writes into the same delayDBM, so what each one adds applies to the
        /// whole.
        /// </summary>
        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            foreach (RTSProcess process in Processes)
            {
                process.CalculateIdleTime(eStep, delayDBM);
            }
        }

        /// <summary>
        /// A null from any component means the whole cannot let time pass, and null is returned at
        /// once.
        /// </summary>
        public override RTSProcess GetProcessAfterDelay(TickConfiguration eStep)
        {
            List<RTSProcess> processes = new List<RTSProcess>(Processes.Count);
            foreach (RTSProcess process in Processes)
            {
                RTSProcess after = process.GetProcessAfterDelay(eStep);
                if (after == null)
                {
                    return null;
                }
                processes.Add(after);
            }
            return Make(processes);
        }

        /// <summary>
        /// clockBound and mapping are shared in list order, so what one component adds is already
        /// there for the next.
        /// </summary>
        public override RTSProcess SetTimer(Valuation globalEnv, List<int> clockBound, Dictionary<int, int> mapping)
        {
            List<RTSProcess> processes = new List<RTSProcess>(Processes.Count);
            foreach (RTSProcess process in Processes)
            {
                processes.Add(process.SetTimer(globalEnv, clockBound, mapping));
            }
            return Make(processes);
        }

        public override bool IsTimeImmediate()
        {
            foreach (RTSProcess process in Processes)
            {
                if (process.IsTimeImmediate())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The same visitedDefinitionRefs is passed to every component.
        /// </summary>
        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = new HashSet<string>();
            foreach (RTSProcess process in Processes)
            {
                alphabet.UnionWith(process.GetAlphabets(visitedDefinitionRefs));
            }
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = new List<string>();
            foreach (RTSProcess process in Processes)
            {
                vars.AddList(process.GetGlobalVariables());
            }
            return vars;
        }

        public override List<string> GetChannels()
        {
            List<string> channels = new List<string>();
            foreach (RTSProcess process in Processes)
            {
                channels.AddList(process.GetChannels());
            }
            return channels;
        }

        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            List<RTSProcess> processes = new List<RTSProcess>(Processes.Count);
            foreach (RTSProcess process in Processes)
            {
                processes.Add(process.ClearConstant(constMapping));
            }
            return Make(processes);
        }

        public override bool MustBeAbstracted()
        {
            foreach (RTSProcess process in Processes)
            {
                if (process.MustBeAbstracted())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Example: two components with Operator " ||| " give "(P ||| Q)"; an empty list gives
        /// "()".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("(");
            for (int i = 0; i < Processes.Count; i++)
            {
                sb.Append(i > 0 ? Operator : "").Append(Processes[i]);
            }
            return sb.Append(")").ToString();
        }
    }
}
