/*
 * The timeout operator in both semantics, with clock TimerID measuring time since the operator
 * started. In the zone semantics CalculateIdleTime keeps the clock at or below d and MoveOneStep
 * adds a tau step guarded by clock at least d, so the handover to SecondProcess happens exactly at
 * d; the steps of FirstProcess are returned as well. In the tick semantics the bound itself counts
 * down: each tock replaces DelayTime by a constant one lower, and at 0 time stops and the urgent
 * timeout step is the way on. SetTimer numbers FirstProcess's clocks before its own.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// P timeout[d] Q: P, if it takes a visible step (an event or its termination) within d time
    /// units of the start (clock TimerID); else, at d, a tau step ([timeout]) hands over to Q.
    /// The tau steps of P keep the timeout running.
    /// </summary>
    public sealed class TimeoutProcess : RTSProcess
    {
        public RTSProcess FirstProcess;
        public RTSProcess SecondProcess;
        public Expression DelayTime;
        public int TimerID;

        public TimeoutProcess(RTSProcess first, RTSProcess second, Expression delay, int timerID)
        {
            FirstProcess = first;
            SecondProcess = second;
            DelayTime = delay;
            TimerID = timerID;
            ProcessID = RTSDataStore.DataManager.InitializeProcessID(FirstProcess.ProcessID + "T[" + delay.ExpressionID + "]" + SecondProcess.ProcessID);
        }

        private int Delay(Valuation env)
        {
            return EvaluateBound(DelayTime, env, "timeout");
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            FirstProcess.CalculateIdleTime(eStep, delayDBM);
            // The invariant adds clock <= d on top of P's own; e.g. d = 3 lets the state wait at
            // most 3 units.
            delayDBM.AddConstraint(TimerID, TimerOperationType.LessThanOrEqualTo, Delay(eStep.GlobalEnv));
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            List<ZoneConfiguration> steps = FirstProcess.MoveOneStep(eStep);
            foreach (ZoneConfiguration step in steps)
            {
                // Only tau steps keep the timeout running; a visible step returns P's successor
                // bare, discarding Q and the clock.
                if (step.Event == Ultility.TAU)
                {
                    step.Process = new TimeoutProcess(step.Process, SecondProcess, DelayTime, TimerID);
                }
            }
            int delay = Delay(eStep.GlobalEnv);
            // The guard is added to a clone, so eStep's zone and the zones of P's steps are not
            // affected.
            DBM zone = eStep.DBM.Clone();
            zone.AddConstraint(TimerID, TimerOperationType.GreaterThanOrEqualTo, delay);
            steps.Add(new ZoneConfiguration(SecondProcess, Ultility.TAU, "[timeout[" + delay + "]]", eStep.GlobalEnv, false, zone));
            return steps;
        }

        public override List<ZoneConfigurationWithChannelData> SyncOutput(ZoneConfiguration eStep)
        {
            // Channel communication is visible, so the successors come back without the timeout
            // wrapper.
            return FirstProcess.SyncOutput(eStep);
        }

        public override List<ZoneConfiguration> SyncInput(ZoneConfigurationWithChannelData eStep)
        {
            return FirstProcess.SyncInput(eStep);
        }

        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            List<TickConfiguration> steps = new List<TickConfiguration>();
            FirstProcess.GetDiscretEventTransitions(eStep, steps);
            foreach (TickConfiguration step in steps)
            {
                if (step.Event == Ultility.TAU)
                {
                    step.Process = new TimeoutProcess(step.Process, SecondProcess, DelayTime, TimerID);
                }
            }
            int delay = Delay(eStep.GlobalEnv);
            // At a remaining delay of 0 the timeout step is added as urgent, which stops
            // MakeOneMove from offering tock.
            if (delay <= 0)
            {
                steps.Add(new TickConfiguration(SecondProcess, Ultility.TAU, "[timeout]", eStep.GlobalEnv, false, true));
            }
            toReturn.AddRange(steps);
        }

        public override RTSProcess GetProcessAfterDelay(TickConfiguration eStep)
        {
            int delay = Delay(eStep.GlobalEnv);
            // Example: d = 2 gives timeout[1] after one tock and timeout[0] after two; at 0 the
            // result is null and no more time passes. A null from P also blocks the delay.
            RTSProcess after = delay <= 0 ? null : FirstProcess.GetProcessAfterDelay(eStep);
            return after == null ? null : new TimeoutProcess(after, SecondProcess, new IntConstant(delay - 1), TimerID);
        }

        public override RTSProcess SetTimer(Valuation globalEnv, List<int> clockBound, Dictionary<int, int> mapping)
        {
            RTSProcess first = FirstProcess.SetTimer(globalEnv, clockBound, mapping);
            // The own bound is appended after P's clocks, so this operator gets the highest ID so
            // far; e.g. with an empty list and P untimed, d = 5 gives clockBound [5] and ID 1.
            clockBound.Add(Delay(globalEnv));
            // An ID of 0 means not yet numbered, so there is no old ID to map.
            if (TimerID > 0)
            {
                mapping.Add(TimerID, clockBound.Count);
            }
            return new TimeoutProcess(first, SecondProcess, DelayTime, clockBound.Count);
        }

        public override bool IsTimeImmediate()
        {
            return true;
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = FirstProcess.GetAlphabets(visitedDefinitionRefs);
            alphabet.UnionWith(SecondProcess.GetAlphabets(visitedDefinitionRefs));
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = new List<string>(FirstProcess.GetGlobalVariables());
            vars.AddList(SecondProcess.GetGlobalVariables());
            vars.AddList(DelayTime.GetVars());
            return vars;
        }

        public override List<string> GetChannels()
        {
            return Ultility.Union(new List<string>(FirstProcess.GetChannels()), SecondProcess.GetChannels());
        }

        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new TimeoutProcess(FirstProcess.ClearConstant(constMapping), SecondProcess.ClearConstant(constMapping), DelayTime.ClearConstant(constMapping), TimerID);
        }

        public override bool MustBeAbstracted()
        {
            return FirstProcess.MustBeAbstracted() || SecondProcess.MustBeAbstracted();
        }

        public override string ToString()
        {
            return "(" + FirstProcess + " timeout[" + DelayTime + "]" + (TimerID == 0 ? "" : "c" + TimerID) + " " + SecondProcess + ")";
        }
    }
}
