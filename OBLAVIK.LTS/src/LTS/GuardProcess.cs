/*
 * Blocks a process unless a condition holds. Steps are taken from the guarded process only while
 * the condition is true in the current valuation, and the guard is gone after the step, since
 * those steps are returned without wrapping. The alphabet ignores the condition, while the
 * variables and constant substitution cover both parts.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.LTS.Assertions;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// [condition] P: the steps of P, where the condition holds.
    /// </summary>
    public sealed class GuardProcess : LTSProcessBase
    {
        public Expression Condition;
        public LTSProcessBase Process;

        public GuardProcess(Expression condition, LTSProcessBase process)
        {
            Condition = condition;
            Process = process;
            // ToString needs Condition and Process.ProcessID, so both are set before the ID is
            // made.
            ProcessID = CSPDataStore.DataManager.InitializeProcessID(ToString());
        }

        public override List<LTSConfiguration> MoveOneStep(LTSConfiguration eStep)
        {
            // The condition is read in the valuation of the state being left.
            if (Holds(Condition, eStep.GlobalEnv))
            {
                return Process.MoveOneStep(eStep);
            }
            // A false condition gives an empty list: no step and no event.
            return new List<LTSConfiguration>(0);
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return Process.GetAlphabets(visitedDefinitionRefs);
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = Process.GetGlobalVariables();
            // The condition's variables are appended to the list the guarded process returned.
            OBLAVIK.Common.Classes.Ultility.Ultility.AddList(vars, Condition.GetVars());
            return vars;
        }

        public override LTSProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // Both the condition and the process are substituted, and the new guard gets its own
            // ID.
            return new GuardProcess(Condition.ClearConstant(constMapping), Process.ClearConstant(constMapping));
        }

        public override string ToString()
        {
            return "[" + Condition + "]" + Process.ProcessID;
        }
    }
}
