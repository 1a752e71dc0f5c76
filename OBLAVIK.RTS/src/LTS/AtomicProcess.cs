/*
 * Wraps a process so that each step it produces is flagged IsAtomic and its successor stays
 * wrapped. The wrapper stops at the termination event. MoveOneStep, SyncOutput, SyncInput and
 * GetDiscretEventTransitions call the inner process and then change the returned configurations in
 * place. The delay, timer and constant methods wrap whatever process the inner one returns. The
 * remaining queries forward to the inner process unchanged.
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
    /// atomic{P}: the steps of P (IsAtomic), once they are enabled, go before those of every
    /// other process and happen without delay when they can, until P terminates.
    /// </summary>
    public sealed class AtomicProcess : RTSProcess
    {
        public RTSProcess Process;

        public AtomicProcess(ProcessBase process)
        {
            Process = Of(process);
            // The ID is the inner process's ID inside atomic{...}, so wrapping the same inner
            // process twice passes the same string to InitializeProcessID.
            ProcessID = RTSDataStore.DataManager.InitializeProcessID("atomic{" + Process.ProcessID + "}");
        }

        /// <summary>
        /// Changes the step in place. On the termination event the flag is still set, but the
        /// successor is left unwrapped, so the atomic scope ends there.
        /// </summary>
        private void Mark(ZoneConfiguration step)
        {
            step.IsAtomic = true;
            if (step.Event != AssertionDeadLock.TERMINATION_EVENT)
            {
                step.Process = new AtomicProcess(step.Process);
            }
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            List<ZoneConfiguration> steps = Process.MoveOneStep(eStep);
            // The list the inner process returned is changed and handed on as it is, not copied.
            steps.ForEach(Mark);
            return steps;
        }

        public override List<ZoneConfigurationWithChannelData> SyncOutput(ZoneConfiguration eStep)
        {
            List<ZoneConfigurationWithChannelData> steps = Process.SyncOutput(eStep);
            steps.ForEach(Mark);
            return steps;
        }

        public override List<ZoneConfiguration> SyncInput(ZoneConfigurationWithChannelData eStep)
        {
            List<ZoneConfiguration> steps = Process.SyncInput(eStep);
            steps.ForEach(Mark);
            return steps;
        }

        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            // The steps are gathered in a local list so that only this process's steps are marked,
            // not entries already in toReturn.
            List<TickConfiguration> steps = new List<TickConfiguration>();
            Process.GetDiscretEventTransitions(eStep, steps);
            foreach (TickConfiguration step in steps)
            {
                step.IsAtomic = true;
                if (step.Event != AssertionDeadLock.TERMINATION_EVENT)
                {
                    step.Process = new AtomicProcess(step.Process);
                }
            }
            toReturn.AddRange(steps);
        }

        public override RTSProcess GetProcessAfterDelay(TickConfiguration eStep)
        {
            RTSProcess after = Process.GetProcessAfterDelay(eStep);
            // A null from the inner process passes through as null instead of being wrapped.
            return after == null ? null : new AtomicProcess(after);
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            // The idle-time bounds written into delayDBM come from the inner process alone, since
            // being atomic adds no timing constraint here.
            Process.CalculateIdleTime(eStep, delayDBM);
        }

        public override RTSProcess SetTimer(Valuation globalEnv, List<int> clockBound, Dictionary<int, int> mapping)
        {
            return new AtomicProcess(Process.SetTimer(globalEnv, clockBound, mapping));
        }

        public override bool IsTimeImmediate()
        {
            return Process.IsTimeImmediate();
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return Process.GetAlphabets(visitedDefinitionRefs);
        }

        public override List<string> GetGlobalVariables()
        {
            return Process.GetGlobalVariables();
        }

        public override List<string> GetChannels()
        {
            return Process.GetChannels();
        }

        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new AtomicProcess(Process.ClearConstant(constMapping));
        }

        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }

        public override string ToString()
        {
            return "atomic{" + Process + "}";
        }
    }
}
