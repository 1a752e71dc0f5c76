/*
 * Models a choice among processes. Its steps are the steps of every branch put together, and since
 * those steps are returned without wrapping, each one leaves only the successor of the branch that
 * made it. The alphabet and the variables are gathered branch by branch, and constant substitution
 * is applied branch by branch.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.LTS.Assertions;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// P [] Q [] ...: the steps of every branch; a step chooses its branch.
    /// </summary>
    public sealed class ExternalChoice : LTSProcessBase
    {
        public List<LTSProcessBase> Processes;

        public ExternalChoice(List<LTSProcessBase> processes)
        {
            Processes = processes;
            // ToString reads the branches' ProcessIDs, so Processes must be set before the ID is
            // made.
            ProcessID = CSPDataStore.DataManager.InitializeProcessID(ToString());
        }

        public override List<LTSConfiguration> MoveOneStep(LTSConfiguration eStep)
        {
            List<LTSConfiguration> steps = new List<LTSConfiguration>();
            foreach (LTSProcessBase process in Processes)
            {
                // Tau steps are added the same way, so they settle the choice too. An empty list
                // of branches gives no steps, an empty alphabet and the text "[]()".
                steps.AddRange(process.MoveOneStep(eStep));
            }
            return steps;
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = new HashSet<string>();
            foreach (LTSProcessBase process in Processes)
            {
                alphabet.UnionWith(process.GetAlphabets(visitedDefinitionRefs));
            }
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            return Composition.GlobalVariables(Processes);
        }

        public override LTSProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // A new choice is built, so its ProcessID comes from the substituted branches.
            return new ExternalChoice(Processes.ConvertAll(p => p.ClearConstant(constMapping)));
        }

        public override string ToString()
        {
            return "[](" + string.Join(",", Processes.ConvertAll(p => p.ProcessID.ToString())) + ")";
        }
    }
}
