using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A state of an Orc model, or a step into it: the process, the value the step publishes
    /// (null when it publishes none), the event and the event a combinator hid (HidenEvent, e.g.
    /// the publication that >x> consumed), and the valuation with the zone of the timers.
    /// </summary>
    public class ORCConfiguration : Configuration
    {
        /// <summary>
        /// Set while ORCDenotational evaluates a term: combinators that can not be evaluated that
        /// way refuse to step.
        /// </summary>
        public static bool denotationalEvaluate;

        public ORCProcessBase PublishedValue;
        public string HidenEvent;

        public ORCConfiguration(ORCProcessBase process, ORCProcessBase publishedValue, string evt, string hiddenEvt, Valuation env)
            : base(process, evt, null, env)
        {
            PublishedValue = publishedValue;
            HidenEvent = hiddenEvt;
        }

        /// <summary>
        /// The process's steps, each made a state. Calls, publications and events take no time
        /// and are urgent: while one of them can happen, time does not pass, so a timer whose
        /// time has not come yet can not fire. Clocks that no timer uses any more leave the zone,
        /// the timers that the step started get a new clock (started at 0), and a step whose zone
        /// is empty (its timing is impossible) is dropped.
        /// </summary>
        protected override IEnumerable<ConfigurationBase> Successors()
        {
            List<Configuration> steps = Process.MoveOneStep(this);
            bool urgent = steps.Exists(step => step.GlobalEnv.DBM.IsConsistent && step.GlobalEnv.DBM.IsSubSetOf(GlobalEnv.DBM));
            List<ConfigurationBase> states = new List<ConfigurationBase>();
            foreach (Configuration next in steps)
            {
                ProcessBase process = next.Process;
                Valuation env = next.GlobalEnv.GetDBMClone();
                if (urgent)
                {
                    env.DBM.Conjunction(GlobalEnv.DBM);
                }
                env.DBM.KeepTimers(process.GetActiveTimer());
                byte timerID = 1;
                while (env.DBM.HasTimer(timerID))
                {
                    timerID++;
                }
                ProcessBase timed = process.SetTimer(timerID, next, new List<string>());
                if (timed != null)
                {
                    process = timed;
                    env.DBM.AddTimer(timerID);
                }
                if (env.DBM.IsConsistent)
                {
                    next.Process = process;
                    next.GlobalEnv = env;
                    states.Add(next);
                }
            }
            return states;
        }

        public override string GetDisplayEvent()
        {
            return HidenEvent != null && Event == "τ" ? "τ(" + HidenEvent + ")" : base.GetDisplayEvent();
        }
    }
}
