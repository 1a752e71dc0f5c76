/*
 * Gives the steps of an interrupt between a first and a second process, in an untimed form or a
 * timed form chosen by whether DelayTime is null. In the untimed form both run: the first's steps
 * stay wrapped in a new interrupt with the same second, the second's tau steps keep the first, and
 * any other step of the second leaves the second alone. In the timed form only the first runs.
 * Clock TimerID bounds its stay in zone steps, and in tick steps DelayTime counts down by one per
 * tick until an urgent tau hands over. With and the constructor build each successor, keeping
 * DelayTime and TimerID unless the countdown or SetTimer replaces them.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// P interrupt Q: P runs until Q takes a visible step, which discards P (Q's tau steps leave
    /// P running); when P terminates, the whole does. P interrupt[d] Q: P runs for d time units
    /// (clock TimerID), then a tau step ([interrupt]) hands over to Q, unless P has terminated.
    /// </summary>
    public sealed class InterruptProcess : RTSProcess
    {
        public RTSProcess FirstProcess;
        public RTSProcess SecondProcess;
        /// <summary>
        /// The time bound of interrupt[d]; null for the untimed interrupt.
        /// </summary>
        public Expression DelayTime;
        /// <summary>
        /// Clock of the timed form; SetTimer sets it to a 1-based position in clockBound, and a
        /// value of 0 leaves it out of ToString.
        /// </summary>
        public int TimerID;

        public InterruptProcess(RTSProcess first, RTSProcess second, Expression delay, int timerID)
        {
            FirstProcess = first;
            SecondProcess = second;
            DelayTime = delay;
            TimerID = timerID;
            // The key is the first ID, "I[", the delay's ExpressionID or nothing, "]" and then the
            // second ID.
            ProcessID = RTSDataStore.DataManager.InitializeProcessID(FirstProcess.ProcessID + "I[" + (delay == null ? "" : delay.ExpressionID) + "]" + SecondProcess.ProcessID);
        }

        private InterruptProcess With(RTSProcess first, RTSProcess second)
        {
            return new InterruptProcess(first, second, DelayTime, TimerID);
        }

        /// <summary>
        /// Evaluated through EvaluateBound in the given environment; called only when DelayTime is
        /// not null.
        /// </summary>
        private int Delay(Valuation env)
        {
            return EvaluateBound(DelayTime, env, "interrupt");
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            FirstProcess.CalculateIdleTime(eStep, delayDBM);
            if (DelayTime == null)
            {
                // In the untimed form the second is also running, so its limits on delay apply as
                // well.
                SecondProcess.CalculateIdleTime(eStep, delayDBM);
            }
            else
            {
                // In the timed form the second has not started; instead the timer may not exceed
                // d, so time cannot pass the hand-over.
                delayDBM.AddConstraint(TimerID, TimerOperationType.LessThanOrEqualTo, Delay(eStep.GlobalEnv));
            }
        }

        /// <summary>
        /// Termination steps are left as they are, so the first's termination ends the whole
        /// interrupt and drops the second.
        /// </summary>
        private void WrapFirst<T>(List<T> steps) where T : ZoneConfiguration
        {
            foreach (T step in steps)
            {
                if (step.Event != AssertionDeadLock.TERMINATION_EVENT)
                {
                    step.Process = With(step.Process, SecondProcess);
                }
            }
        }

        /// <summary>
        /// Only tau steps keep the first; every other step, termination included, leaves the
        /// second's successor alone and discards the first.
        /// </summary>
        private void WrapSecond<T>(List<T> steps) where T : ZoneConfiguration
        {
            foreach (T step in steps)
            {
                if (step.Event == Ultility.TAU)
                {
                    step.Process = With(FirstProcess, step.Process);
                }
            }
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            List<ZoneConfiguration> steps = FirstProcess.MoveOneStep(eStep);
            WrapFirst(steps);
            if (DelayTime == null)
            {
                List<ZoneConfiguration> second = SecondProcess.MoveOneStep(eStep);
                WrapSecond(second);
                steps.AddRange(second);
            }
            else
            {
                int delay = Delay(eStep.GlobalEnv);
                DBM zone = eStep.DBM.Clone();
                // The hand-over is a tau step to the second, enabled once the timer reaches d;
                // with d = 5 it is shown as "[interrupt[5]]".
                zone.AddConstraint(TimerID, TimerOperationType.GreaterThanOrEqualTo, delay);
                steps.Add(new ZoneConfiguration(SecondProcess, Ultility.TAU, "[interrupt[" + delay + "]]", eStep.GlobalEnv, false, zone));
            }
            return steps;
        }

        public override List<ZoneConfigurationWithChannelData> SyncOutput(ZoneConfiguration eStep)
        {
            List<ZoneConfigurationWithChannelData> steps = FirstProcess.SyncOutput(eStep);
            WrapFirst(steps);
            if (DelayTime == null)
            {
                // The second's channel steps are visible, so they are added unwrapped and discard
                // the first; in the timed form the second cannot communicate before the hand-over.
                steps.AddRange(SecondProcess.SyncOutput(eStep));
            }
            return steps;
        }

        public override List<ZoneConfiguration> SyncInput(ZoneConfigurationWithChannelData eStep)
        {
            List<ZoneConfiguration> steps = FirstProcess.SyncInput(eStep);
            WrapFirst(steps);
            if (DelayTime == null)
            {
                steps.AddRange(SecondProcess.SyncInput(eStep));
            }
            return steps;
        }

        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            List<TickConfiguration> steps = new List<TickConfiguration>();
            FirstProcess.GetDiscretEventTransitions(eStep, steps);
            foreach (TickConfiguration step in steps)
            {
                if (step.Event != AssertionDeadLock.TERMINATION_EVENT)
                {
                    step.Process = With(step.Process, SecondProcess);
                }
            }
            if (DelayTime == null)
            {
                List<TickConfiguration> second = new List<TickConfiguration>();
                SecondProcess.GetDiscretEventTransitions(eStep, second);
                foreach (TickConfiguration step in second)
                {
                    if (step.Event == Ultility.TAU)
                    {
                        step.Process = With(FirstProcess, step.Process);
                    }
                }
                steps.AddRange(second);
            }
            else if (Delay(eStep.GlobalEnv) <= 0)
            {
                steps.Add(new TickConfiguration(SecondProcess, Ultility.TAU, "[interrupt]", eStep.GlobalEnv, false, true));
            }
            toReturn.AddRange(steps);
        }

        public override RTSProcess GetProcessAfterDelay(TickConfiguration eStep)
        {
            RTSProcess first = FirstProcess.GetProcessAfterDelay(eStep);
            if (DelayTime == null)
            {
                RTSProcess second = SecondProcess.GetProcessAfterDelay(eStep);
                return first == null || second == null ? null : With(first, second);
            }
            int delay = Delay(eStep.GlobalEnv);
            // Each tick rebuilds the interrupt with DelayTime as the constant d - 1, and no tick
            // is possible once d is 0 or below. Example: d = 2 allows two ticks, leaving 0, after
            // which only the first's steps or the urgent hand-over remain.
            return first == null || delay <= 0 ? null : new InterruptProcess(first, SecondProcess, new IntConstant(delay - 1), TimerID);
        }

        public override RTSProcess SetTimer(Valuation globalEnv, List<int> clockBound, Dictionary<int, int> mapping)
        {
            RTSProcess first = FirstProcess.SetTimer(globalEnv, clockBound, mapping);
            if (DelayTime == null)
            {
                return With(first, SecondProcess.SetTimer(globalEnv, clockBound, mapping));
            }
            // The timed form appends d as the bound of a new clock, numbered by the new count of
            // clockBound; only the first gets timers here, not the second. Example: with two
            // bounds already listed and d = 5, the timer becomes clock 3.
            clockBound.Add(Delay(globalEnv));
            if (TimerID > 0)
            {
                // A timer that was already set is mapped from its old number to the new one;
                // Dictionary.Add throws if that old number is already a key.
                mapping.Add(TimerID, clockBound.Count);
            }
            return new InterruptProcess(first, SecondProcess, DelayTime, clockBound.Count);
        }

        public override bool IsTimeImmediate()
        {
            // The timed form always counts as time-immediate.
            return DelayTime != null || FirstProcess.IsTimeImmediate() || SecondProcess.IsTimeImmediate();
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            // The first's set is extended in place with the second's.
            HashSet<string> alphabet = FirstProcess.GetAlphabets(visitedDefinitionRefs);
            alphabet.UnionWith(SecondProcess.GetAlphabets(visitedDefinitionRefs));
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = new List<string>(FirstProcess.GetGlobalVariables());
            vars.AddList(SecondProcess.GetGlobalVariables());
            if (DelayTime != null)
            {
                vars.AddList(DelayTime.GetVars());
            }
            return vars;
        }

        public override List<string> GetChannels()
        {
            return Ultility.Union(new List<string>(FirstProcess.GetChannels()), SecondProcess.GetChannels());
        }

        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // TimerID is kept as it is, and constants are cleared in the delay expression as well.
            return new InterruptProcess(FirstProcess.ClearConstant(constMapping), SecondProcess.ClearConstant(constMapping), DelayTime == null ? null : DelayTime.ClearConstant(constMapping), TimerID);
        }

        public override bool MustBeAbstracted()
        {
            return FirstProcess.MustBeAbstracted() || SecondProcess.MustBeAbstracted();
        }

        public override string ToString()
        {
            // Examples: "(P interrupt Q)" in the untimed form and "(P interrupt[5]c3 Q)" with
            // timer 3.
            return "(" + FirstProcess + " interrupt" + (DelayTime == null ? "" : "[" + DelayTime + "]" + (TimerID == 0 ? "" : "c" + TimerID)) + " " + SecondProcess + ")";
        }
    }
}
