/*
 * Puts a boolean guard in front of a process. Each discrete step evaluates the condition in the
 * current step's global environment and delegates to the wrapped process only when the condition
 * is true; otherwise it yields no successors. This applies to moves, outputs and inputs, in both
 * zone and tick form. The timing methods (idle time, immediacy, delay and timer setup) go straight
 * to the wrapped process without testing the guard. Results that rebuild the body are wrapped
 * again in a new GuardProcess with the same condition. Alphabets and channels come from the body
 * alone, but the global variables also include those the condition reads.
 */
using System.Collections.Generic;
using OBLAVIK.PRTS.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Ultility;
using OBLAVIK.Common.Classes.Expressions;
using Antlr.Runtime;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Ultility;
using System.Windows.Forms;
using OBLAVIK.PRTS.Assertions;
using OBLAVIK.RTS.LTS;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.PRTS.LTS
{
    public sealed class GuardProcess : PRTSProcess
    {
        public RTSProcess FirstProcess;
        public Expression ConditionalExpression;

        public GuardProcess(RTSProcess firstProcess, Expression conditionExpression)
        {
            FirstProcess = firstProcess;
            ConditionalExpression = conditionExpression;

            // The ID key joins the body's ID and the condition's expression ID with "@". Guards of
            // the same body under different conditions therefore pass different keys.
            ProcessID = RTSDataStore.DataManager.InitializeProcessID(FirstProcess.ProcessID + "@" + conditionExpression.ExpressionID);
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            // The guard is read from the environment of the step given, so a variable changed by
            // an earlier step can open or close it.
            var value = EvaluatorDenotational.Evaluate(ConditionalExpression, eStep.GlobalEnv) as BoolConstant;
            
            if (value.Value)
            {
                return FirstProcess.MoveOneStep(eStep);
            }

            // A false guard blocks every move, and the result is an empty list rather than null.
            return new List<ZoneConfiguration>();
        }

        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            // This tick form appends to the caller's list, so a false guard simply adds nothing to
            // it.
            var value = EvaluatorDenotational.Evaluate(ConditionalExpression,eStep.GlobalEnv) as BoolConstant;

            if (value.Value)
            {
                FirstProcess.GetDiscretEventTransitions(eStep, toReturn);
            }
        }

        public override void SyncOutput(TickConfiguration step, List<TickConfigurationWithChannelData> list)
        {
            var value = EvaluatorDenotational.Evaluate(ConditionalExpression, step.GlobalEnv) as BoolConstant;
            
            if (value.Value)
            {
                FirstProcess.SyncOutput(step, list);
            }
        }

        public override void SyncInput(TickConfigurationWithChannelData eStep, List<TickConfiguration> list)
        {
            var value = EvaluatorDenotational.Evaluate(ConditionalExpression, eStep.GlobalEnv) as BoolConstant;

            if (value.Value)
            {
                FirstProcess.SyncInput(eStep, list);
            }
        }

        public override List<ZoneConfigurationWithChannelData> SyncOutput(ZoneConfiguration step)
        {
            // A false guard yields no channel outputs, just as it yields no plain moves.
            var value = EvaluatorDenotational.Evaluate(ConditionalExpression, step.GlobalEnv) as BoolConstant;

            if (value.Value)
            {
                return FirstProcess.SyncOutput(step);
            }

            return new List<ZoneConfigurationWithChannelData>(0);
        }

        public override List<ZoneConfiguration> SyncInput(ZoneConfigurationWithChannelData eStep)
        {
            var value = EvaluatorDenotational.Evaluate(ConditionalExpression, eStep.GlobalEnv) as BoolConstant;

            if (value.Value)
            {
                return FirstProcess.SyncInput(eStep);
            }

            return new List<ZoneConfiguration>(0);
        }

        public override string ToString()
        {
            return "([" + ConditionalExpression + "]" + FirstProcess + ")";
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return FirstProcess.GetAlphabets(visitedDefinitionRefs);
        }

        public override List<string> GetGlobalVariables()
        {
            var returnList = FirstProcess.GetGlobalVariables();
            // The condition's own variables are added to the body's list, so the cloned
            // environment can evaluate the guard.
            returnList.AddList(ConditionalExpression.GetVars());
            return returnList;
        }

        public override List<string> GetChannels()
        {
            return FirstProcess.GetChannels();
        }

        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // Constants are substituted in both the condition and the body, and a new guard is
            // built from the two results.
            Expression ce = ConditionalExpression.ClearConstant(constMapping);
            RTSProcess pr = FirstProcess.ClearConstant(constMapping);
            return new GuardProcess(pr, ce);
        }

        public override bool MustBeAbstracted()
        {
            return FirstProcess.MustBeAbstracted();
        }

        public override bool IsTimeImmediate()
        {
            return FirstProcess.IsTimeImmediate();
        }

        /// <summary>
        /// The timed operators of the body run (and bound the idling) from the start, before the
        /// guard lets the body take its first step.
        /// </summary>
        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            FirstProcess.CalculateIdleTime(eStep, delayDBM);
        }

        public override RTSProcess SetTimer(Valuation globalEnv, List<int> clockBound, Dictionary<int, int> mapping)
        {
            // Only the body gets its timers set; the condition is carried over as it is.
            return new GuardProcess(FirstProcess.SetTimer(globalEnv, clockBound, mapping), ConditionalExpression);
        }

        public override RTSProcess GetProcessAfterDelay(TickConfiguration eStep)
        {
            RTSProcess after = FirstProcess.GetProcessAfterDelay(eStep);
            // A null from the body is passed on as null rather than being wrapped in a guard.
            return after == null ? null : new GuardProcess(after, ConditionalExpression);
        }
    }
}
