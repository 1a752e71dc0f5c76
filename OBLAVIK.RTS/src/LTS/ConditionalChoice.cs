/*
 * Chooses a branch from the current valuation each time it is asked to step. MoveOneStep evaluates
 * the condition and returns exactly one tau step to the selected branch, passing the valuation and
 * zone on unchanged. A condition that does not evaluate to a boolean raises an error instead of
 * producing no step. The alphabet, variable, channel and abstraction queries combine both
 * branches, since either one may run.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// if (condition) { P } else { Q }: a tau step, shown as [if(condition)] or
    /// [if!(condition)], to the branch the condition selects in the current valuation.
    /// </summary>
    public sealed class ConditionalChoice : RTSProcess
    {
        public RTSProcess FirstProcess;
        public RTSProcess SecondProcess;
        public Expression ConditionalExpression;
        public Dictionary<string, string> Labels;

        public ConditionalChoice(ProcessBase first, ProcessBase second, Expression condition, Dictionary<string, string> labels)
        {
            FirstProcess = Of(first);
            SecondProcess = Of(second);
            ConditionalExpression = condition;
            Labels = labels;
            // The ID is built from the condition's ID and both branch IDs, so a change in either
            // branch gives a different ID.
            ProcessID = RTSDataStore.DataManager.InitializeProcessID("if(" + condition.ExpressionID + "){" + FirstProcess.ProcessID + "}else{" + SecondProcess.ProcessID + "}");
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            BoolConstant value = EvaluatorDenotational.Evaluate(ConditionalExpression, eStep.GlobalEnv) as BoolConstant;
            if (value == null)
            {
                // A non-boolean condition stops exploration with an exception rather than being
                // treated as false.
                throw new RuntimeException("The condition " + ConditionalExpression + " is not a boolean expression.");
            }
            List<ZoneConfiguration> steps = new List<ZoneConfiguration>(1);
            // With the condition x>0 true, the label is [if(x>0)]; when false it is [if!(x>0)].
            // Neither the valuation nor the DBM is changed by this step.
            steps.Add(new ZoneConfiguration(value.Value ? FirstProcess : SecondProcess, Ultility.TAU,
                "[if" + (value.Value ? "" : "!") + "(" + ConditionalExpression + ")]", eStep.GlobalEnv, false, eStep.DBM));
            return steps;
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = FirstProcess.GetAlphabets(visitedDefinitionRefs);
            // The first branch's set is extended in place with the second's, and that set is
            // returned.
            alphabet.UnionWith(SecondProcess.GetAlphabets(visitedDefinitionRefs));
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = new List<string>(FirstProcess.GetGlobalVariables());
            vars.AddList(SecondProcess.GetGlobalVariables());
            // The condition's variables are included because the choice reads them, even though
            // neither branch may mention them.
            vars.AddList(ConditionalExpression.GetVars());
            return vars;
        }

        public override List<string> GetChannels()
        {
            return Ultility.Union(new List<string>(FirstProcess.GetChannels()), SecondProcess.GetChannels());
        }

        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // Labels is shared with the new choice, not copied.
            return new ConditionalChoice(FirstProcess.ClearConstant(constMapping), SecondProcess.ClearConstant(constMapping), ConditionalExpression.ClearConstant(constMapping), Labels);
        }

        public override bool MustBeAbstracted()
        {
            // A choice needs abstraction as soon as either branch does.
            return FirstProcess.MustBeAbstracted() || SecondProcess.MustBeAbstracted();
        }

        public override string ToString()
        {
            return "if(" + ConditionalExpression + "){" + FirstProcess + "}else{" + SecondProcess + "}";
        }
    }
}
