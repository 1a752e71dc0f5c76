/*
 * Wait[d] in both semantics. In the zone semantics the invariant clock <= d from CalculateIdleTime
 * and the guard clock >= d on the termination step make it terminate, into Stop, exactly at d. In
 * the tick semantics each tock lowers the bound by one, and termination is possible only once it
 * reaches 0, where time can no longer pass.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// Wait[d]: idles exactly d time units (clock TimerID, 0 until it runs), then terminates.
    /// </summary>
    public sealed class WaitProcess : RTSProcess
    {
        public Expression DelayTime;
        public int TimerID;

        public WaitProcess(Expression delay, int timerID)
        {
            DelayTime = delay;
            TimerID = timerID;
            ProcessID = RTSDataStore.DataManager.InitializeProcessID("Wait[" + delay.ExpressionID + "]c" + timerID);
        }

        private int Delay(Valuation env)
        {
            IntConstant value = EvaluatorDenotational.Evaluate(DelayTime, env) as IntConstant;
            if (value == null)
            {
                throw new RuntimeException("The delay " + DelayTime + " is not an integer.");
            }
            return value.Value;
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            DBM zone = eStep.DBM.Clone();
            // The guard goes on a clone, so eStep's zone is unchanged; e.g. d = 4 gives the step
            // the times with clock >= 4.
            zone.AddConstraint(TimerID, TimerOperationType.GreaterThanOrEqualTo, Delay(eStep.GlobalEnv));
            List<ZoneConfiguration> steps = new List<ZoneConfiguration>(1);
            steps.Add(new ZoneConfiguration(new Stop(), AssertionDeadLock.TERMINATION_EVENT, null, eStep.GlobalEnv, false, zone));
            return steps;
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            delayDBM.AddConstraint(TimerID, TimerOperationType.LessThanOrEqualTo, Delay(eStep.GlobalEnv));
        }

        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            // Termination is offered only at a remaining delay of 0 or less; e.g. Wait[2] reaches
            // it after two tocks.
            if (Delay(eStep.GlobalEnv) <= 0)
            {
                toReturn.Add(new TickConfiguration(new Stop(), AssertionDeadLock.TERMINATION_EVENT, null, eStep.GlobalEnv, false, false));
            }
        }

        public override RTSProcess GetProcessAfterDelay(TickConfiguration eStep)
        {
            int delay = Delay(eStep.GlobalEnv);
            // At 0 the null result blocks tock, so the termination step is the only successor; the
            // lowered copy keeps the clock ID.
            return delay <= 0 ? null : new WaitProcess(new IntConstant(delay - 1), TimerID);
        }

        public override RTSProcess SetTimer(Valuation globalEnv, List<int> clockBound, Dictionary<int, int> mapping)
        {
            // Wait holds no inner process, so it only appends its bound and takes the new last ID;
            // an earlier ID, when nonzero, is recorded in mapping.
            clockBound.Add(Delay(globalEnv));
            if (TimerID > 0)
            {
                mapping.Add(TimerID, clockBound.Count);
            }
            return new WaitProcess(DelayTime, clockBound.Count);
        }

        public override bool IsTimeImmediate()
        {
            return true;
        }

        public override List<string> GetGlobalVariables()
        {
            return DelayTime.GetVars();
        }

        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new WaitProcess(DelayTime.ClearConstant(constMapping), TimerID);
        }

        public override string ToString()
        {
            return "Wait[" + DelayTime + "]" + (TimerID == 0 ? "" : "c" + TimerID);
        }
    }
}
