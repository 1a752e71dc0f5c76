/*
 * Gives the successor steps of an interleaving of components, both as zone steps (MoveOneStep,
 * with a DBM) and as tick steps (GetDiscretEventTransitions). Each component is asked for its own
 * steps, and Replace rewraps each one so that the successor is the same operator with only that
 * component advanced. A termination step for the whole is added only when every component offers
 * one. Next come the pairs formed by one component's synchronous output and another component's
 * matching input, and last the hook AddJointSteps, which IndexParallel fills. IsLocal decides
 * which component steps pass through alone, and SyncOutput and SyncInput pass the components'
 * channel steps, rewrapped, to an enclosing operator.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// P1 ||| ... ||| Pn: the components take their steps one at a time, and two of them
    /// synchronise on a synchronous channel (one outputs, another inputs, in one step named
    /// c.v). The whole terminates when every component can terminate.
    /// </summary>
    public class IndexInterleave : IndexProcess
    {
        public IndexInterleave(List<ProcessBase> processes)
            : base(processes, "|||")
        {
        }

        /// <summary>
        /// Lets a subclass give its own operator text, which goes into the key that IndexProcess
        /// passes to InitializeProcessID.
        /// </summary>
        protected IndexInterleave(IEnumerable<ProcessBase> processes, string op)
            : base(processes, op)
        {
        }

        /// <summary>
        /// Every successor state is rebuilt through this method, so a subclass that does not
        /// override it would get plain interleavings as its successors.
        /// </summary>
        protected override IndexProcess Make(List<RTSProcess> processes)
        {
            return new IndexInterleave(new List<ProcessBase>(processes));
        }

        protected override string Operator
        {
            get { return " ||| "; }
        }

        /// <summary>
        /// The steps of component i alone, for the events that need no partner.
        /// </summary>
        protected virtual bool IsLocal(int i, string evt)
        {
            // Here every event passes through alone; IndexParallel returns false for events shared
            // by two or more components, and those steps then come only from AddJointSteps.
            return true;
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            List<ZoneConfiguration> steps = new List<ZoneConfiguration>();
            int terminating = 0;
            for (int i = 0; i < Processes.Count; i++)
            {
                bool canTerminate = false;
                foreach (ZoneConfiguration step in Processes[i].MoveOneStep(eStep))
                {
                    // A component's termination is not a step of the whole; it only counts towards
                    // the termination of all of them.
                    if (step.Event == AssertionDeadLock.TERMINATION_EVENT)
                    {
                        canTerminate = true;
                    }
                    else if (IsLocal(i, step.Event))
                    {
                        // The step object is reused: its Process becomes the whole operator with
                        // component i replaced by its successor and the others unchanged.
                        step.Process = Replace(i, step.Process);
                        steps.Add(step);
                    }
                }
                if (canTerminate)
                {
                    terminating++;
                }
            }
            // When every component can terminate, the whole terminates to Stop with the zone
            // unchanged; for an empty list terminating and Count are both 0, so the termination
            // step is added at once.
            if (terminating == Processes.Count)
            {
                steps.Add(new ZoneConfiguration(new Stop(), AssertionDeadLock.TERMINATION_EVENT, null, eStep.GlobalEnv, false, eStep.DBM));
            }
            // Synchronous pairs are added before the joint steps, after all single-component steps
            // and the termination step.
            AddSynchronousSteps(eStep, steps);
            AddJointSteps(eStep, steps);
            return steps;
        }

        /// <summary>
        /// The steps in which the components share an event (none in an interleaving).
        /// </summary>
        protected virtual void AddJointSteps(ZoneConfiguration eStep, List<ZoneConfiguration> steps)
        {
        }

        /// <summary>
        /// Pairs each output of component i with every input that another component j gives for
        /// that output, where SyncInput computes the input step from the output; i and j are never
        /// the same index. Both components are replaced in one successor, which takes the output's
        /// event and display name but the input's environment and zone, and which is urgent or
        /// atomic if either side is.
        /// </summary>
        private void AddSynchronousSteps(ZoneConfiguration eStep, List<ZoneConfiguration> steps)
        {
            // Skipped when the specification lists no synchronous channel names.
            if (SpecificationBaseHasSynchronousChannel())
            {
                for (int i = 0; i < Processes.Count; i++)
                {
                    foreach (ZoneConfigurationWithChannelData output in Processes[i].SyncOutput(eStep))
                    {
                        for (int j = 0; j < Processes.Count; j++)
                        {
                            if (j == i)
                            {
                                continue;
                            }
                            foreach (ZoneConfiguration input in Processes[j].SyncInput(output))
                            {
                                List<RTSProcess> processes = new List<RTSProcess>(Processes);
                                processes[i] = output.Process;
                                processes[j] = input.Process;
                                steps.Add(new ZoneConfiguration(Make(processes), output.Event, output.DisplayName, input.GlobalEnv, false, input.DBM)
                                {
                                    IsUrgent = output.IsUrgent || input.IsUrgent,
                                    IsAtomic = output.IsAtomic || input.IsAtomic,
                                });
                            }
                        }
                    }
                }
            }
        }

        protected static bool SpecificationBaseHasSynchronousChannel()
        {
            return Common.Classes.ModuleInterface.SpecificationBase.SyncrhonousChannelNames.Count > 0;
        }

        /// <summary>
        /// Tick version of MoveOneStep with the same order of steps, writing into toReturn; the
        /// termination step here is neither a data operation nor urgent.
        /// </summary>
        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            int terminating = 0;
            for (int i = 0; i < Processes.Count; i++)
            {
                bool canTerminate = false;
                List<TickConfiguration> steps = new List<TickConfiguration>();
                Processes[i].GetDiscretEventTransitions(eStep, steps);
                foreach (TickConfiguration step in steps)
                {
                    if (step.Event == AssertionDeadLock.TERMINATION_EVENT)
                    {
                        canTerminate = true;
                    }
                    else if (IsLocal(i, step.Event))
                    {
                        step.Process = Replace(i, step.Process);
                        toReturn.Add(step);
                    }
                }
                if (canTerminate)
                {
                    terminating++;
                }
            }
            if (terminating == Processes.Count)
            {
                toReturn.Add(new TickConfiguration(new Stop(), AssertionDeadLock.TERMINATION_EVENT, null, eStep.GlobalEnv, false, false));
            }
            if (SpecificationBaseHasSynchronousChannel())
            {
                for (int i = 0; i < Processes.Count; i++)
                {
                    List<TickConfigurationWithChannelData> outputs = new List<TickConfigurationWithChannelData>();
                    Processes[i].SyncOutput(eStep, outputs);
                    foreach (TickConfigurationWithChannelData output in outputs)
                    {
                        for (int j = 0; j < Processes.Count; j++)
                        {
                            if (j == i)
                            {
                                continue;
                            }
                            List<TickConfiguration> inputs = new List<TickConfiguration>();
                            Processes[j].SyncInput(output, inputs);
                            foreach (TickConfiguration input in inputs)
                            {
                                List<RTSProcess> processes = new List<RTSProcess>(Processes);
                                processes[i] = output.Process;
                                processes[j] = input.Process;
                                // The last constructor argument is the urgency, true when either
                                // side is urgent.
                                toReturn.Add(new TickConfiguration(Make(processes), output.Event, output.DisplayName, input.GlobalEnv, false, output.IsUrgent || input.IsUrgent));
                            }
                        }
                    }
                }
            }
            AddJointSteps(eStep, toReturn);
        }

        /// <summary>
        /// The tick steps in which the components share an event (none in an interleaving).
        /// </summary>
        protected virtual void AddJointSteps(TickConfiguration eStep, List<TickConfiguration> steps)
        {
        }

        /// <summary>
        /// Offers the components' channel outputs to an enclosing operator, each wrapped so that
        /// the successor keeps the other components; outputs of different components are not
        /// combined here.
        /// </summary>
        public override void SyncOutput(TickConfiguration eStep, List<TickConfigurationWithChannelData> toReturn)
        {
            for (int i = 0; i < Processes.Count; i++)
            {
                List<TickConfigurationWithChannelData> steps = new List<TickConfigurationWithChannelData>();
                Processes[i].SyncOutput(eStep, steps);
                foreach (TickConfigurationWithChannelData step in steps)
                {
                    step.Process = Replace(i, step.Process);
                    toReturn.Add(step);
                }
            }
        }

        public override void SyncInput(TickConfigurationWithChannelData eStep, List<TickConfiguration> toReturn)
        {
            for (int i = 0; i < Processes.Count; i++)
            {
                List<TickConfiguration> steps = new List<TickConfiguration>();
                Processes[i].SyncInput(eStep, steps);
                foreach (TickConfiguration step in steps)
                {
                    step.Process = Replace(i, step.Process);
                    toReturn.Add(step);
                }
            }
        }

        public override List<ZoneConfigurationWithChannelData> SyncOutput(ZoneConfiguration eStep)
        {
            List<ZoneConfigurationWithChannelData> steps = new List<ZoneConfigurationWithChannelData>();
            for (int i = 0; i < Processes.Count; i++)
            {
                foreach (ZoneConfigurationWithChannelData step in Processes[i].SyncOutput(eStep))
                {
                    step.Process = Replace(i, step.Process);
                    steps.Add(step);
                }
            }
            return steps;
        }

        /// <summary>
        /// Any component able to take the given output contributes, each result wrapped with only
        /// that component replaced.
        /// </summary>
        public override List<ZoneConfiguration> SyncInput(ZoneConfigurationWithChannelData eStep)
        {
            List<ZoneConfiguration> steps = new List<ZoneConfiguration>();
            for (int i = 0; i < Processes.Count; i++)
            {
                foreach (ZoneConfiguration step in Processes[i].SyncInput(eStep))
                {
                    step.Process = Replace(i, step.Process);
                    steps.Add(step);
                }
            }
            return steps;
        }

        /// <summary>
        /// Returns this operator itself, without looking into the components or visitedDef.
        /// </summary>
        public override RTSProcess GetTopLevelConcurrency(List<string> visitedDef)
        {
            return this;
        }
    }
}
