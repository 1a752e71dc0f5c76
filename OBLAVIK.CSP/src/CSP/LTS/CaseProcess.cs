/*
 * Models a case choice as a process node whose branches are stored as a condition and a process at
 * the same index. The constructor derives the node's identity from those pairs, and MoveOneStep
 * tests the conditions in array order against the current valuation. The remaining methods walk
 * every branch to gather alphabets, variables and channels, to substitute constants into a new
 * node, and to decide abstraction.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// case { c1: P1 c2: P2 ... default: Q }: a τ step, shown as [case(ci)], to the process of the
    /// first condition that holds in the current valuation (default is the condition true); none
    /// when no condition holds.
    /// </summary>
    public sealed class CaseProcess : CSPProcess
    {
        /// <summary>
        /// Parallel to Conditions: index i pairs Conditions[i] with Processes[i]. Every loop runs
        /// to Processes.Length and indexes Conditions with it, so Conditions needs at least as many
        /// entries.
        /// </summary>
        public CSPProcess[] Processes;
        public Expression[] Conditions;

        public CaseProcess(CSPProcess[] processes, Expression[] conditions)
        {
            Processes = processes;
            Conditions = conditions;
            // The key is built from condition and process IDs. For example, one branch with
            // condition ID a and process ID b gives "case{a:b;}", which is passed to
            // InitializeProcessID to obtain ProcessID.
            StringBuilder key = new StringBuilder("case{");
            for (int i = 0; i < Processes.Length; i++)
            {
                key.Append(Conditions[i].ExpressionID).Append(":").Append(Processes[i].ProcessID).Append(";");
            }
            ProcessID = CSPDataStore.DataManager.InitializeProcessID(key.Append("}").ToString());
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            for (int i = 0; i < Processes.Length; i++)
            {
                // Array order decides precedence: the first condition that holds wins even if
                // later ones also hold. The return below adds at most one configuration. If the
                // arrays are empty or no condition holds, the list is left unchanged.
                if (GuardProcess.Holds(Conditions[i], GlobalEnv))
                {
                    // The valuation is passed on unchanged, because taking a branch updates no
                    // variables.
                    list.Add(new Configuration(Processes[i], OBLAVIK.Common.Classes.Ultility.Ultility.TAU, "[case(" + Conditions[i] + ")]", GlobalEnv, false));
                    return;
                }
            }
        }

        /// <summary>
        /// Only branches contribute events, since conditions are not events; visitedDefinitionRefs
        /// is handed on to each branch.
        /// </summary>
        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = new HashSet<string>();
            foreach (CSPProcess process in Processes)
            {
                alphabet.UnionWith(process.GetAlphabets(visitedDefinitionRefs));
            }
            return alphabet;
        }

        /// <summary>
        /// Conditions are included here because their variables are read when MoveOneStep tests
        /// them.
        /// </summary>
        public override List<string> GetGlobalVariables()
        {
            List<string> vars = new List<string>();
            for (int i = 0; i < Processes.Length; i++)
            {
                vars.AddList(Processes[i].GetGlobalVariables());
                vars.AddList(Conditions[i].GetVars());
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

        /// <summary>
        /// Builds new arrays instead of changing this node, so the new CaseProcess gets its
        /// ProcessID from the substituted IDs.
        /// </summary>
        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            CSPProcess[] processes = new CSPProcess[Processes.Length];
            Expression[] conditions = new Expression[Conditions.Length];
            for (int i = 0; i < Processes.Length; i++)
            {
                processes[i] = Processes[i].ClearConstant(constMapping);
                conditions[i] = Conditions[i].ClearConstant(constMapping);
            }
            return new CaseProcess(processes, conditions);
        }

        /// <summary>
        /// Only branches are checked; conditions play no part in this decision.
        /// </summary>
        public override bool MustBeAbstracted()
        {
            foreach (CSPProcess process in Processes)
            {
                if (process.MustBeAbstracted())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the readable text of conditions and processes, not their IDs.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("case{");
            for (int i = 0; i < Processes.Length; i++)
            {
                sb.Append(Conditions[i]).Append(":").Append(Processes[i]).Append(" ");
            }
            return sb.Append("}").ToString();
        }
    }
}
