/*
 * Wraps a real-time process with a deadline on its first visible step, which clock TimerID tracks.
 * In the zone semantics the wrapper adds the invariant TimerID <= delay to the inner idle time and
 * survives tau steps only. In the tick semantics it counts the delay down by one per tick and
 * forbids a tick at zero. SetTimer gives the wrapper its clock number and bound, and tau
 * successors keep the same DelayTime and TimerID, so the bound keeps running from the start.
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
    /// P within[d]: P must take its first visible step (an event or its termination) within d
    /// time units of the start (clock TimerID); its tau steps before that keep the bound.
    /// </summary>
    public sealed class WithinProcess : RTSProcess
    {
        public RTSProcess Process;
        public Expression DelayTime;
        public int TimerID;

        public WithinProcess(RTSProcess process, Expression delay, int timerID)
        {
            Process = process;
            DelayTime = delay;
            TimerID = timerID;
            // TimerID is not part of the ID, so wrappers that differ only in clock number share a
            // ProcessID.
            ProcessID = RTSDataStore.DataManager.InitializeProcessID(Process.ProcessID + "W[" + delay.ExpressionID + "]");
        }

        private int Delay(Valuation env)
        {
            return EvaluateBound(DelayTime, env, "within");
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            Process.CalculateIdleTime(eStep, delayDBM);
            // The inner invariant is applied first, then the deadline; if the clock's lower bound
            // already exceeds the delay the zone becomes inconsistent and MakeOneMoveLocal returns
            // no successor.
            delayDBM.AddConstraint(TimerID, TimerOperationType.LessThanOrEqualTo, Delay(eStep.GlobalEnv));
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            List<ZoneConfiguration> steps = Process.MoveOneStep(eStep);
            foreach (ZoneConfiguration step in steps)
            {
                // Only tau successors are rewrapped; any other step is visible, so its successor
                // is the inner process alone and the bound ends, and SyncOutput and SyncInput
                // likewise return the inner results unwrapped.
                if (step.Event == Ultility.TAU)
                {
                    step.Process = new WithinProcess(step.Process, DelayTime, TimerID);
                }
            }
            return steps;
        }

        public override List<ZoneConfigurationWithChannelData> SyncOutput(ZoneConfiguration eStep)
        {
            return Process.SyncOutput(eStep);
        }

        public override List<ZoneConfiguration> SyncInput(ZoneConfigurationWithChannelData eStep)
        {
            return Process.SyncInput(eStep);
        }

        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            List<TickConfiguration> steps = new List<TickConfiguration>();
            Process.GetDiscretEventTransitions(eStep, steps);
            // At zero remaining delay no tick may follow, so every step is marked urgent.
            bool lastTick = Delay(eStep.GlobalEnv) == 0;
            foreach (TickConfiguration step in steps)
            {
                if (step.Event == Ultility.TAU)
                {
                    step.Process = new WithinProcess(step.Process, DelayTime, TimerID);
                }
                step.IsUrgent = step.IsUrgent || lastTick;
            }
            toReturn.AddRange(steps);
        }

        public override RTSProcess GetProcessAfterDelay(TickConfiguration eStep)
        {
            int delay = Delay(eStep.GlobalEnv);
            // A zero delay yields null, meaning no tick; otherwise the inner process ages and the
            // bound drops by one, e.g. within[3] becomes within[2], and within[0] then blocks the
            // next tick; a null inner result also yields null.
            RTSProcess after = delay == 0 ? null : Process.GetProcessAfterDelay(eStep);
            return after == null ? null : new WithinProcess(after, new IntConstant(delay - 1), TimerID);
        }

        public override RTSProcess SetTimer(Valuation globalEnv, List<int> clockBound, Dictionary<int, int> mapping)
        {
            RTSProcess process = Process.SetTimer(globalEnv, clockBound, mapping);
            // The inner clocks are numbered first, so this wrapper's clock comes last and is
            // numbered clockBound.Count, with the delay as its bound; a running clock (TimerID >
            // 0) is mapped from its old number so the zone can rename it, while TimerID 0 gets no
            // mapping and starts as a new clock.
            clockBound.Add(Delay(globalEnv));
            if (TimerID > 0)
            {
                mapping.Add(TimerID, clockBound.Count);
            }
            return new WithinProcess(process, DelayTime, clockBound.Count);
        }

        public override bool IsTimeImmediate()
        {
            return true;
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return Process.GetAlphabets(visitedDefinitionRefs);
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = new List<string>(Process.GetGlobalVariables());
            vars.AddList(DelayTime.GetVars());
            return vars;
        }

        public override List<string> GetChannels()
        {
            return Process.GetChannels();
        }

        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new WithinProcess(Process.ClearConstant(constMapping), DelayTime.ClearConstant(constMapping), TimerID);
        }

        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }

        public override string ToString()
        {
            return "(" + Process + " within[" + DelayTime + "]" + (TimerID == 0 ? "" : "c" + TimerID) + ")";
        }
    }
}
