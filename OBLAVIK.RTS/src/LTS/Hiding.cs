/*
 * Wraps a process and hides a set of its events. On MoveOneStep and GetDiscretEventTransitions,
 * each step whose event IsHidden matches is renamed to tau with its display name cleared, and each
 * successor is wrapped again. Termination steps are left as they are, so hiding ends with the
 * process. The sync methods only rewrap their successors and rename nothing. GetAlphabets removes
 * the hidden names, and GetTopLevelConcurrency returns the inner process's result without the
 * wrapper.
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
    /// P \ {a, b.1}: P, with the listed events (an event named without its values stands for all
    /// of them: b for b.1, b.2, the channel events b!1, b?1) turned into tau steps.
    /// </summary>
    public sealed class Hiding : RTSProcess
    {
        public RTSProcess Process;
        public EventCollection HidingAlphabets;

        public Hiding(ProcessBase process, EventCollection hidingAlphabets)
        {
            Process = Of(process);
            HidingAlphabets = hidingAlphabets;
            ProcessID = RTSDataStore.DataManager.InitializeProcessID(Process.ProcessID + "\\" + HidingAlphabets);
        }

        private bool IsHidden(string evt)
        {
            foreach (string name in HidingAlphabets.EventNames)
            {
                // Matches an event equal to a listed name, or one that continues it with '.', '!'
                // or '?'. With b listed, b, b.1, b!1 and b?1 are hidden, but bc and bc.1 are not;
                // with b.1 listed, b.1.2 is hidden too.
                if (evt == name || (evt.StartsWith(name) && evt.Length > name.Length && ".!?".IndexOf(evt[name.Length]) >= 0))
                {
                    return true;
                }
            }
            return false;
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            List<ZoneConfiguration> steps = Process.MoveOneStep(eStep);
            foreach (ZoneConfiguration step in steps)
            {
                // A termination step keeps its event and unwrapped successor, so the hiding scope
                // closes when the process ends.
                if (step.Event != AssertionDeadLock.TERMINATION_EVENT)
                {
                    if (IsHidden(step.Event))
                    {
                        step.Event = Ultility.TAU;
                        // The display name is cleared so that the hidden event's text is not shown
                        // on the tau step.
                        step.DisplayName = null;
                    }
                    step.Process = new Hiding(step.Process, HidingAlphabets);
                }
            }
            return steps;
        }

        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            // A local list keeps the renaming to this process's steps and away from entries
            // already in toReturn.
            List<TickConfiguration> steps = new List<TickConfiguration>();
            Process.GetDiscretEventTransitions(eStep, steps);
            foreach (TickConfiguration step in steps)
            {
                if (step.Event != AssertionDeadLock.TERMINATION_EVENT)
                {
                    if (IsHidden(step.Event))
                    {
                        step.Event = Ultility.TAU;
                        step.DisplayName = null;
                    }
                    step.Process = new Hiding(step.Process, HidingAlphabets);
                }
            }
            toReturn.AddRange(steps);
        }

        public override List<ZoneConfigurationWithChannelData> SyncOutput(ZoneConfiguration eStep)
        {
            List<ZoneConfigurationWithChannelData> steps = Process.SyncOutput(eStep);
            foreach (ZoneConfigurationWithChannelData step in steps)
            {
                // Synchronisation steps keep their event here; only the successor is wrapped
                // again.
                step.Process = new Hiding(step.Process, HidingAlphabets);
            }
            return steps;
        }

        public override List<ZoneConfiguration> SyncInput(ZoneConfigurationWithChannelData eStep)
        {
            List<ZoneConfiguration> steps = Process.SyncInput(eStep);
            foreach (ZoneConfiguration step in steps)
            {
                step.Process = new Hiding(step.Process, HidingAlphabets);
            }
            return steps;
        }

        public override RTSProcess GetProcessAfterDelay(TickConfiguration eStep)
        {
            RTSProcess after = Process.GetProcessAfterDelay(eStep);
            // A null from the inner process passes through as null.
            return after == null ? null : new Hiding(after, HidingAlphabets);
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            Process.CalculateIdleTime(eStep, delayDBM);
        }

        public override RTSProcess SetTimer(Valuation globalEnv, List<int> clockBound, Dictionary<int, int> mapping)
        {
            return new Hiding(Process.SetTimer(globalEnv, clockBound, mapping), HidingAlphabets);
        }

        public override bool IsTimeImmediate()
        {
            return Process.IsTimeImmediate();
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = Process.GetAlphabets(visitedDefinitionRefs);
            // Removes every name IsHidden matches, for example b and b.1 when b is listed.
            alphabet.RemoveWhere(IsHidden);
            return alphabet;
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
            // The hidden event set is substituted too, so parameterised events such as b.i are
            // resolved together with the process.
            return new Hiding(Process.ClearConstant(constMapping), HidingAlphabets.ClearConstant(constMapping));
        }

        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }

        public override RTSProcess GetTopLevelConcurrency(List<string> visitedDef)
        {
            return Process.GetTopLevelConcurrency(visitedDef);
        }

        public override string ToString()
        {
            // Parentheses keep the printed form unambiguous when it is nested inside other
            // operators.
            return "(" + Process + "\\" + HidingAlphabets + ")";
        }
    }
}
