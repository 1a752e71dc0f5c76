using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;

namespace OBLAVIK.Common.Classes.LTS
{
    /// <summary>
    /// A state of the system under verification together with the event that led to it. The
    /// searches (deadlock, reachability, refinement, LTL) explore the state space only through
    /// MakeOneMove and identify states by GetID.
    /// </summary>
    public abstract class ConfigurationBase
    {
        public string Event;
        public string DisplayName;
        public Valuation GlobalEnv;
        public bool IsDataOperation;
        public bool IsAtomic;
        public string[] ParticipatingProcesses;

        /// <summary>
        /// Probabilistic models: the probability of this step within its distribution, and which
        /// distribution of the source state it belongs to (-1: a step of its own, taken with
        /// probability 1). Steps with the same DisIndex are the branches of one probabilistic
        /// choice.
        /// </summary>
        public double Probability = 1;
        public int DisIndex = -1;

        /// <summary>
        /// All successors of this state. A configuration either overrides this or, when it offers
        /// MakeOneMove with another result type (as Configuration does), Successors.
        /// </summary>
        public virtual IEnumerable<ConfigurationBase> MakeOneMove()
        {
            return Successors();
        }

        protected virtual IEnumerable<ConfigurationBase> Successors()
        {
            throw new NotSupportedException(GetType().Name + " defines no successors.");
        }

        /// <summary>
        /// The successors reached by the event evt; a null evt means any event.
        /// </summary>
        public virtual IEnumerable<ConfigurationBase> MakeOneMove(string evt)
        {
            List<ConfigurationBase> list = new List<ConfigurationBase>();
            foreach (ConfigurationBase step in MakeOneMove())
            {
                if (evt == null || step.Event == evt)
                {
                    list.Add(step);
                }
            }
            return list;
        }

        /// <summary>
        /// The identity of the state (not of the event): two configurations with the same ID are the
        /// same state.
        /// </summary>
        public abstract string GetID();

        /// <summary>
        /// The event as the user reads it in a trace: the display name when there is one.
        /// </summary>
        public virtual string GetDisplayEvent()
        {
            return DisplayName ?? Event;
        }

        public override string ToString()
        {
            return GetDisplayEvent();
        }
    }
}
