/*
 * Models a conditional choice that resolves in a τ step of its own. MoveOneStep evaluates the
 * condition once in the current valuation and adds exactly one configuration, for the chosen
 * branch, leaving the valuation unchanged. The display name records which way the choice went. The
 * other members combine both branches, since either one may be taken.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// if (condition) { P } else { Q }: a τ step, shown as [if(condition)] or [if!(condition)], to
    /// the branch the condition selects in the current valuation (Q is Skip when there is no else).
    /// </summary>
    public sealed class ConditionalChoice : CSPProcess
    {
        public CSPProcess FirstProcess;
        public CSPProcess SecondProcess;
        public Expression ConditionalExpression;

        public ConditionalChoice(CSPProcess first, CSPProcess second, Expression condition)
        {
            FirstProcess = first;
            SecondProcess = second;
            ConditionalExpression = condition;
            // The key includes the IDs of the condition and of both branches.
            ProcessID = CSPDataStore.DataManager.InitializeProcessID("if(" + condition.ExpressionID + "){" + FirstProcess.ProcessID + "}else{" + SecondProcess.ProcessID + "}");
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            // Both outcomes give a step, so this process never blocks: with x = 0, if(x > 0) steps
            // to Q with the label [if!(x > 0)].
            bool holds = GuardProcess.Holds(ConditionalExpression, GlobalEnv);
            list.Add(new Configuration(holds ? FirstProcess : SecondProcess, OBLAVIK.Common.Classes.Ultility.Ultility.TAU, "[if" + (holds ? "" : "!") + "(" + ConditionalExpression + ")]", GlobalEnv, false));
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = FirstProcess.GetAlphabets(visitedDefinitionRefs);
            // UnionWith adds the second branch's events to the set that the first branch returned.
            alphabet.UnionWith(SecondProcess.GetAlphabets(visitedDefinitionRefs));
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = OBLAVIK.Common.Classes.Ultility.Ultility.Union(FirstProcess.GetGlobalVariables(), SecondProcess.GetGlobalVariables());
            // The condition reads variables too, so they count among this process's global
            // variables.
            vars.AddList(ConditionalExpression.GetVars());
            return vars;
        }

        public override List<string> GetChannels()
        {
            return OBLAVIK.Common.Classes.Ultility.Ultility.Union(FirstProcess.GetChannels(), SecondProcess.GetChannels());
        }

        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new ConditionalChoice(FirstProcess.ClearConstant(constMapping), SecondProcess.ClearConstant(constMapping), ConditionalExpression.ClearConstant(constMapping));
        }

        public override bool MustBeAbstracted()
        {
            // Abstraction is needed when either branch needs it.
            return FirstProcess.MustBeAbstracted() || SecondProcess.MustBeAbstracted();
        }

        public override string ToString()
        {
            return "if(" + ConditionalExpression + "){" + FirstProcess + "}else{" + SecondProcess + "}";
        }
    }
}
