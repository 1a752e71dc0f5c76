/*
 * Sequential composition P; Q in both semantics: every step, channel output and channel input of
 * the composite is a step of FirstProcess, relabelled afterwards. A step whose event is the
 * termination event becomes a tau step whose process is SecondProcess; any other step keeps the
 * composite shape, with SecondProcess waiting behind P's successor. Timing (idle invariant, delay
 * by a tick, clock numbering, immediacy) is asked of FirstProcess only, as Q does not run until P
 * has terminated.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// P; Q: P runs; when it terminates, a tau step starts Q (whose clocks start then).
    /// </summary>
    public sealed class Sequence : RTSProcess
    {
        public RTSProcess FirstProcess;
        public RTSProcess SecondProcess;

        public Sequence(ProcessBase first, ProcessBase second)
        {
            // Of throws for a ProcessBase that is not an RTSProcess.
            FirstProcess = Of(first);
            SecondProcess = Of(second);
            // The ID is built from the string of both parts' IDs joined by ";".
            ProcessID = RTSDataStore.DataManager.InitializeProcessID(FirstProcess.ProcessID + ";" + SecondProcess.ProcessID);
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            // The list FirstProcess returns is changed in place and returned; each step keeps the
            // zone P gave it, so Q starts in the zone in which P terminated.
            List<ZoneConfiguration> steps = FirstProcess.MoveOneStep(eStep);
            foreach (ZoneConfiguration step in steps)
            {
                if (step.Event == AssertionDeadLock.TERMINATION_EVENT)
                {
                    // P's termination is internal to P; Q: it is hidden as tau, and the state
                    // after it is SecondProcess alone, no longer wrapped.
                    step.Event = Ultility.TAU;
                    step.Process = SecondProcess;
                }
                else
                {
                    step.Process = new Sequence(step.Process, SecondProcess);
                }
            }
            return steps;
        }

        public override List<ZoneConfigurationWithChannelData> SyncOutput(ZoneConfiguration eStep)
        {
            // Channel steps are never the termination event, so each one is rewrapped.
            List<ZoneConfigurationWithChannelData> steps = FirstProcess.SyncOutput(eStep);
            foreach (ZoneConfigurationWithChannelData step in steps)
            {
                step.Process = new Sequence(step.Process, SecondProcess);
            }
            return steps;
        }

        public override List<ZoneConfiguration> SyncInput(ZoneConfigurationWithChannelData eStep)
        {
            List<ZoneConfiguration> steps = FirstProcess.SyncInput(eStep);
            foreach (ZoneConfiguration step in steps)
            {
                step.Process = new Sequence(step.Process, SecondProcess);
            }
            return steps;
        }

        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            List<TickConfiguration> steps = new List<TickConfiguration>();
            // The tick form follows MoveOneStep: P's steps are collected into a list of their own,
            // relabelled, and only then added to toReturn.
            FirstProcess.GetDiscretEventTransitions(eStep, steps);
            foreach (TickConfiguration step in steps)
            {
                if (step.Event == AssertionDeadLock.TERMINATION_EVENT)
                {
                    step.Event = Ultility.TAU;
                    step.Process = SecondProcess;
                }
                else
                {
                    step.Process = new Sequence(step.Process, SecondProcess);
                }
            }
            toReturn.AddRange(steps);
        }

        public override void SyncOutput(TickConfiguration eStep, List<TickConfigurationWithChannelData> toReturn)
        {
            List<TickConfigurationWithChannelData> steps = new List<TickConfigurationWithChannelData>();
            FirstProcess.SyncOutput(eStep, steps);
            foreach (TickConfigurationWithChannelData step in steps)
            {
                step.Process = new Sequence(step.Process, SecondProcess);
            }
            toReturn.AddRange(steps);
        }

        public override void SyncInput(TickConfigurationWithChannelData eStep, List<TickConfiguration> toReturn)
        {
            List<TickConfiguration> steps = new List<TickConfiguration>();
            FirstProcess.SyncInput(eStep, steps);
            foreach (TickConfiguration step in steps)
            {
                step.Process = new Sequence(step.Process, SecondProcess);
            }
            toReturn.AddRange(steps);
        }

        public override RTSProcess GetProcessAfterDelay(TickConfiguration eStep)
        {
            // A null from P (it can not let a time unit pass) is passed on as null, so P; Q can
            // delay only when P can.
            RTSProcess first = FirstProcess.GetProcessAfterDelay(eStep);
            return first == null ? null : new Sequence(first, SecondProcess);
        }

        public override void CalculateIdleTime(Configuration eStep, Common.Classes.DataStructure.DBM delayDBM)
        {
            // Only P's invariant bounds the waiting; Q's timed operators have not started.
            FirstProcess.CalculateIdleTime(eStep, delayDBM);
        }

        public override RTSProcess SetTimer(Valuation globalEnv, List<int> clockBound, Dictionary<int, int> mapping)
        {
            // Only P's clocks are numbered; Q keeps its IDs (0 for operators not yet numbered)
            // until it becomes the running process.
            return new Sequence(FirstProcess.SetTimer(globalEnv, clockBound, mapping), SecondProcess);
        }

        public override bool IsTimeImmediate()
        {
            // Q's timed operators run only after a step of P, so P alone decides.
            return FirstProcess.IsTimeImmediate();
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            // The set P returns is extended with Q's events and returned.
            HashSet<string> alphabet = FirstProcess.GetAlphabets(visitedDefinitionRefs);
            alphabet.UnionWith(SecondProcess.GetAlphabets(visitedDefinitionRefs));
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            return Ultility.Union(new List<string>(FirstProcess.GetGlobalVariables()), SecondProcess.GetGlobalVariables());
        }

        public override List<string> GetChannels()
        {
            return Ultility.Union(new List<string>(FirstProcess.GetChannels()), SecondProcess.GetChannels());
        }

        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new Sequence(FirstProcess.ClearConstant(constMapping), SecondProcess.ClearConstant(constMapping));
        }

        public override bool MustBeAbstracted()
        {
            return FirstProcess.MustBeAbstracted() || SecondProcess.MustBeAbstracted();
        }

        public override string ToString()
        {
            return "(" + FirstProcess + ";" + SecondProcess + ")";
        }
    }
}
