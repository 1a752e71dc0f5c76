/*
 * Offers the steps of every component of a general choice. MoveOneStep and
 * GetDiscretEventTransitions collect each component's steps with the component's index. When
 * TauKeepsChoice holds and a step is a non-probabilistic tau (DisIndex below zero), its successor
 * is passed to Replace with that index, so the choice stays open. Otherwise the step keeps the
 * component's own successor, which drops the other components. The sync methods concatenate what
 * each component returns, with no replacement. Subclasses supply another operator string and can
 * turn TauKeepsChoice on.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// [] P1 ... Pn, the general choice: the first step of a component, a tau step too, decides
    /// for it (in the external choice, a tau step keeps the choice open: TauKeepsChoice).
    /// </summary>
    public class IndexChoice : IndexProcess
    {
        public IndexChoice(List<ProcessBase> processes)
            : this(processes, "[]")
        {
        }

        /// <summary>
        /// Lets subclasses pass their own operator string to the base class.
        /// </summary>
        protected IndexChoice(List<ProcessBase> processes, string op)
            : base(processes, op)
        {
        }

        protected override IndexProcess Make(List<RTSProcess> processes)
        {
            // The RTSProcess list is copied into a ProcessBase list for the public constructor,
            // which builds an IndexChoice.
            return new IndexChoice(new List<ProcessBase>(processes));
        }

        protected override string Operator
        {
            get { return " [] "; }
        }

        /// <summary>
        /// Whether a tau step of a component (not a probabilistic one, a branch of a pcase, which
        /// decides) keeps the choice open.
        /// </summary>
        protected virtual bool TauKeepsChoice
        {
            // False here, so in the general choice every step, tau included, commits to its
            // component.
            get { return false; }
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            List<ZoneConfiguration> steps = new List<ZoneConfiguration>();
            for (int i = 0; i < Processes.Count; i++)
            {
                foreach (ZoneConfiguration step in Processes[i].MoveOneStep(eStep))
                {
                    // For example, with components a -> P and tau -> Q: when the tau step keeps
                    // the choice open its successor becomes a -> P [] Q; in this class it is just
                    // Q.
                    if (TauKeepsChoice && step.Event == Ultility.TAU && step.DisIndex < 0)
                    {
                        step.Process = Replace(i, step.Process);
                    }
                    steps.Add(step);
                }
            }
            return steps;
        }

        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            for (int i = 0; i < Processes.Count; i++)
            {
                // A separate list per component keeps index i tied to that component's steps.
                List<TickConfiguration> steps = new List<TickConfiguration>();
                Processes[i].GetDiscretEventTransitions(eStep, steps);
                foreach (TickConfiguration step in steps)
                {
                    if (TauKeepsChoice && step.Event == Ultility.TAU && step.DisIndex < 0)
                    {
                        step.Process = Replace(i, step.Process);
                    }
                    toReturn.Add(step);
                }
            }
        }

        public override void SyncOutput(TickConfiguration eStep, List<TickConfigurationWithChannelData> toReturn)
        {
            // Each component appends directly into toReturn; a synchronisation step always commits
            // to its component, so there is nothing to replace.
            foreach (RTSProcess process in Processes)
            {
                process.SyncOutput(eStep, toReturn);
            }
        }

        public override void SyncInput(TickConfigurationWithChannelData eStep, List<TickConfiguration> toReturn)
        {
            foreach (RTSProcess process in Processes)
            {
                process.SyncInput(eStep, toReturn);
            }
        }

        public override List<ZoneConfigurationWithChannelData> SyncOutput(ZoneConfiguration eStep)
        {
            List<ZoneConfigurationWithChannelData> steps = new List<ZoneConfigurationWithChannelData>();
            foreach (RTSProcess process in Processes)
            {
                // The results are concatenated in component order, with no replacement, because a
                // synchronisation decides the choice.
                steps.AddRange(process.SyncOutput(eStep));
            }
            return steps;
        }

        public override List<ZoneConfiguration> SyncInput(ZoneConfigurationWithChannelData eStep)
        {
            List<ZoneConfiguration> steps = new List<ZoneConfiguration>();
            foreach (RTSProcess process in Processes)
            {
                steps.AddRange(process.SyncInput(eStep));
            }
            return steps;
        }
    }
}
