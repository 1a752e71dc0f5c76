/*
 * Holds the component list of the operators over many processes and gives them common behaviour:
 * the process ID key, Replace to advance one component, and the joined alphabet, variables,
 * channels and constant clearing. Subclasses supply Make, which rebuilds the same operator over a
 * new list, and Operator, the text shown between components.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// What the operators over a list of processes (interleaving, parallel, the choices) share:
    /// their components, whose alphabets, variables and channels they join.
    /// </summary>
    public abstract class IndexProcess : CSPProcess
    {
        public List<CSPProcess> Processes;

        protected IndexProcess(List<CSPProcess> processes, string op)
        {
            Processes = processes;
            // The key is the operator, then each component ID followed by a comma, e.g. "|||(" +
            // ID1 + "," + ID2 + ",)".
            StringBuilder key = new StringBuilder(op + "(");
            foreach (CSPProcess process in processes)
            {
                key.Append(process.ProcessID).Append(",");
            }
            ProcessID = CSPDataStore.DataManager.InitializeProcessID(key.Append(")").ToString());
        }

        /// <summary>
        /// The same operator over other components.
        /// </summary>
        protected abstract IndexProcess Make(List<CSPProcess> processes);

        protected abstract string Operator { get; }

        protected IndexProcess Replace(int i, CSPProcess process)
        {
            // The list is copied so that this process keeps its components; only the new process
            // has component i replaced.
            List<CSPProcess> processes = new List<CSPProcess>(Processes);
            processes[i] = process;
            return Make(processes);
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = new HashSet<string>();
            foreach (CSPProcess process in Processes)
            {
                alphabet.UnionWith(process.GetAlphabets(visitedDefinitionRefs));
            }
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = new List<string>();
            foreach (CSPProcess process in Processes)
            {
                vars.AddList(process.GetGlobalVariables());
            }
            return vars;
        }

        public override List<string> GetChannels()
        {
            List<string> channels = new List<string>();
            foreach (CSPProcess process in Processes)
            {
                channels.AddList(process.GetChannels());
            }
            return channels;
        }

        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // Constants are cleared in every component, and Make rebuilds the same operator around
            // the results.
            return Make(Processes.ConvertAll(process => process.ClearConstant(constMapping)));
        }

        public override bool MustBeAbstracted()
        {
            // A single component that must be abstracted makes the whole so.
            return Processes.Exists(process => process.MustBeAbstracted());
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("(");
            for (int i = 0; i < Processes.Count; i++)
            {
                // The operator text goes only between components, e.g. "(P ||| Q)"; an empty list
                // prints "()".
                sb.Append(i > 0 ? Operator : "").Append(Processes[i]);
            }
            return sb.Append(")").ToString();
        }
    }
}
