using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// Represents the abstracted transition system with one time tick. tock is also explicitly modeled 
    /// since if we use implicit tock, there would be problem of stuttering tock as is in the UPPAAL model
    /// Time can not pass if there exists eagerly urgent events, e.g., urgent or dataoperation
    /// </summary>
    public class TickSimulationConfiguration : TickConfiguration
    {
        public TickSimulationConfiguration(TickConfiguration config)
            : base(config.Process, config.Event, config.DisplayName, config.GlobalEnv, config.IsDataOperation, config.IsUrgent) { }

        public TickSimulationConfiguration(RTSProcess p, string e, string hiddenEvent, OBLAVIK.Common.Classes.Expressions.Valuation globalEnv, bool isDataOperation, bool isUrgent)
            : base(p, e, hiddenEvent, globalEnv, isDataOperation, isUrgent) { }

        public override IEnumerable<ConfigurationBase> MakeOneMove()
        {
            List<TickConfiguration> subs = new List<TickConfiguration>();

            Process.GetDiscretEventTransitions(this, subs);
            List<TickConfiguration> instantTrans = new List<TickConfiguration>();
            bool hasInterruptanceEvent = false;

            foreach (TickConfiguration nextStep in subs)
            {
                // Atomic successors take priority: when any exist, only they are returned, and
                // neither tock nor other events are offered from this state.
                if (nextStep.IsAtomic)
                {
                    instantTrans.Add(new TickSimulationConfiguration(nextStep));
                }

                if (nextStep.IsUrgent)
                {
                    hasInterruptanceEvent = true;
                }
            }

            if (instantTrans.Count > 0)
            {
                return instantTrans.ToArray();
            }

            // Urgent successors block time, so tock is only considered when none exist.
            if (!hasInterruptanceEvent)
            {
                RTSProcess afterTimeStep = Process.GetProcessAfterDelay(this);
                if (afterTimeStep != null)
                {
                    subs.Add(new TickConfiguration(afterTimeStep, "tock", "tock", GlobalEnv, false, false));
                    // Count 1 means the tock just added is the only successor. If the delay also
                    // leaves the process unchanged, the state can only stutter in time and is
                    // flagged as a deadlock.
                    if (subs.Count == 1 && afterTimeStep.ProcessID == Process.ProcessID)
                    {
                        IsDeadLock = true; //tock is used to model stuttering behavior, hence considered deadlock is support
                    }
                    else
                    {
                        IsDeadLock = false;
                    }
                }
                else
                {
                    // No delay is possible, so the state is stuck only when no discrete event is
                    // enabled either.
                    IsDeadLock = (subs.Count == 0);
                }
            }
            else
            {
                IsDeadLock = (subs.Count == 0);//Deadlock, not because of tock
            }


            ConfigurationBase[] clone = new ConfigurationBase[subs.Count];
            // Every successor, tock included, is rewrapped so that further expansion keeps using
            // this override.
            for (int i2 = 0; i2 < subs.Count; i2++)
            {
                //when computing TICK simulation, we always expand the states with more details, thus must create new ones
                clone[i2] = new TickSimulationConfiguration(subs[i2]);
            }

            return clone;
        }

    }
}
