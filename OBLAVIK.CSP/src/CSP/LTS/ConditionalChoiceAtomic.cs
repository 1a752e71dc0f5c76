/*
 * Models a conditional choice that takes no step of its own. Branch evaluates the condition in the
 * valuation at hand, and each step method forwards to the branch it picks. The check of the
 * condition and that branch's first step therefore form a single transition. If the chosen branch
 * has no step, this process has none either, even when the other branch could move.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// ifa (condition) { P } else { Q }: the condition is evaluated together with the first step of
    /// the branch it selects, so the choice takes no step of its own (Q is Skip when there is no
    /// else).
    /// </summary>
    public sealed class ConditionalChoiceAtomic : CSPProcess
    {
        public CSPProcess FirstProcess;
        public CSPProcess SecondProcess;
        public Expression ConditionalExpression;

        public ConditionalChoiceAtomic(CSPProcess first, CSPProcess second, Expression condition)
        {
            FirstProcess = first;
            SecondProcess = second;
            ConditionalExpression = condition;
            ProcessID = CSPDataStore.DataManager.InitializeProcessID("ifa(" + condition.ExpressionID + "){" + FirstProcess.ProcessID + "}else{" + SecondProcess.ProcessID + "}");
        }

        private CSPProcess Branch(Valuation env)
        {
            // The condition is evaluated afresh on each call, so different valuations can pick
            // different branches.
            return GuardProcess.Holds(ConditionalExpression, env) ? FirstProcess : SecondProcess;
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            // The branch's configurations go straight into list; no τ step or label is added for
            // the choice itself.
            Branch(GlobalEnv).MoveOneStep(GlobalEnv, list);
        }

        public override void SyncOutput(Valuation GlobalEnv, List<ConfigurationWithChannelData> list)
        {
            Branch(GlobalEnv).SyncOutput(GlobalEnv, list);
        }

        public override void SyncInput(ConfigurationWithChannelData eStep, List<Configuration> list)
        {
            // For synchronisation, the condition is read in the valuation carried by the offered
            // output.
            Branch(eStep.GlobalEnv).SyncInput(eStep, list);
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = FirstProcess.GetAlphabets(visitedDefinitionRefs);
            alphabet.UnionWith(SecondProcess.GetAlphabets(visitedDefinitionRefs));
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = OBLAVIK.Common.Classes.Ultility.Ultility.Union(FirstProcess.GetGlobalVariables(), SecondProcess.GetGlobalVariables());
            // The condition's variables are added to those of both branches.
            vars.AddList(ConditionalExpression.GetVars());
            return vars;
        }

        public override List<string> GetChannels()
        {
            return OBLAVIK.Common.Classes.Ultility.Ultility.Union(FirstProcess.GetChannels(), SecondProcess.GetChannels());
        }

        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // The mapping is applied to the condition as well, so a parameter used in it takes its
            // argument's value.
            return new ConditionalChoiceAtomic(FirstProcess.ClearConstant(constMapping), SecondProcess.ClearConstant(constMapping), ConditionalExpression.ClearConstant(constMapping));
        }

        public override bool MustBeAbstracted()
        {
            // True when either branch must be abstracted.
            return FirstProcess.MustBeAbstracted() || SecondProcess.MustBeAbstracted();
        }

        public override string ToString()
        {
            return "ifa(" + ConditionalExpression + "){" + FirstProcess + "}else{" + SecondProcess + "}";
        }
    }
}
