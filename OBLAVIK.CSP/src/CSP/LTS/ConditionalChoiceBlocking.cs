/*
 * Models a guarded process that waits for its condition. MoveOneStep adds a τ step to P, labelled
 * with the condition, only when the condition holds in the current valuation. Otherwise it adds
 * nothing, so the process stays blocked until other steps change the variables it reads.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// ifb (condition) { P }: waits until the condition holds, then a τ step, shown as
    /// [ifb(condition)], to P; it has no else branch.
    /// </summary>
    public sealed class ConditionalChoiceBlocking : CSPProcess
    {
        public CSPProcess FirstProcess;
        public Expression ConditionalExpression;

        public ConditionalChoiceBlocking(CSPProcess first, Expression condition)
        {
            FirstProcess = first;
            ConditionalExpression = condition;
            // The key includes the IDs of the condition and of P.
            ProcessID = CSPDataStore.DataManager.InitializeProcessID("ifb(" + condition.ExpressionID + "){" + FirstProcess.ProcessID + "}");
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            // With x = 0, ifb(x > 0) has no step; once another step sets x to 1, it moves to P
            // with the valuation unchanged.
            if (GuardProcess.Holds(ConditionalExpression, GlobalEnv))
            {
                list.Add(new Configuration(FirstProcess, OBLAVIK.Common.Classes.Ultility.Ultility.TAU, "[ifb(" + ConditionalExpression + ")]", GlobalEnv, false));
            }
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return FirstProcess.GetAlphabets(visitedDefinitionRefs);
        }

        public override List<string> GetGlobalVariables()
        {
            // The condition's variables are joined with P's global variables.
            return OBLAVIK.Common.Classes.Ultility.Ultility.Union(FirstProcess.GetGlobalVariables(), ConditionalExpression.GetVars());
        }

        public override List<string> GetChannels()
        {
            return FirstProcess.GetChannels();
        }

        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new ConditionalChoiceBlocking(FirstProcess.ClearConstant(constMapping), ConditionalExpression.ClearConstant(constMapping));
        }

        public override bool MustBeAbstracted()
        {
            // Only P can need abstraction, since the guard adds no process of its own.
            return FirstProcess.MustBeAbstracted();
        }

        public override string ToString()
        {
            return "ifb(" + ConditionalExpression + "){" + FirstProcess + "}";
        }
    }
}
