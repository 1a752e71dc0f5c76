/*
 * Blocking conditional for the real-time process model: when the condition holds in the current
 * valuation the process takes one silent step into its body, and when it does not hold it offers
 * no transition at all and so blocks until another part of the system changes the valuation. The
 * remaining members pass queries and constant substitution through to the body, adding the
 * condition's variables where needed.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.RTS.Assertions;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.PCSP.LTS
{
    /// <summary>
    /// Another type of guarded choice
    /// ifb ([cond]) { [process] }
    /// </summary>
    public sealed class ConditionalChoiceBlocking : RTSProcess
    {
        public RTSProcess FirstProcess;
        public Expression ConditionalExpression;

        public ConditionalChoiceBlocking(RTSProcess firstProcess, Expression conditionExpression)
        {
            this.FirstProcess = firstProcess;
            this.ConditionalExpression = conditionExpression;
            // The ID joins the body's ID and the condition's ID with "@".
            this.ProcessID = RTSDataStore.DataManager.InitializeProcessID(FirstProcess.ProcessID + "@" + conditionExpression.ExpressionID);
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            List<ZoneConfiguration> result = new List<ZoneConfiguration>(1);

            // The condition is evaluated against the current global valuation and the result is
            // read as a BoolConstant.
            ExpressionValue value = EvaluatorDenotational.Evaluate(ConditionalExpression, eStep.GlobalEnv);
            if ((value as BoolConstant).Value)
            {
                // The step is labelled "τ" with the display "[ifb(cond)]", and the valuation and
                // DBM carry over unchanged, so no time or data changes happen.
                ZoneConfiguration clonedEStep = new ZoneConfiguration(FirstProcess, "τ", "[ifb(" + ConditionalExpression + ")]", eStep.GlobalEnv, false, eStep.DBM);
                result.Add(clonedEStep);
            }
            // A false condition yields an empty list, which is what makes this choice blocking.
            return result;
        }

        public override string ToString()
        {
            return "ifb " + ConditionalExpression + " {" + FirstProcess.ToString() + "}";
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return FirstProcess.GetAlphabets(visitedDefinitionRefs);
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = FirstProcess.GetGlobalVariables();
            // Variables read by the condition are added to those of the body.
            vars.AddList(ConditionalExpression.GetVars());
            return vars;
        }

        public override List<string> GetChannels()
        {
            // The condition uses no channels, so only the body's channels are reported.
            return FirstProcess.GetChannels();
        }

        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // Substitution is applied to both the condition and the body before rebuilding the
            // node.
            Expression expression = ConditionalExpression.ClearConstant(constMapping);
            RTSProcess newProcess = FirstProcess.ClearConstant(constMapping);
            return new ConditionalChoiceBlocking(newProcess, expression);
        }

        public override bool MustBeAbstracted()
        {
            return FirstProcess.MustBeAbstracted();
        }
    }
}
