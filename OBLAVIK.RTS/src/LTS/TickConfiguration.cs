/*
 * A tick-semantics state: MakeOneMove asks the process for its discrete steps and then decides
 * whether the time step "tock" is offered as well. FromZone turns zone-semantics successors into
 * such states, dropping the zone and keeping only its urgency.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// A state of the digitised (tick) semantics: time passes in whole units, by the step
    /// "tock", which a state offers when no urgent step is enabled and its process can let time
    /// pass (GetProcessAfterDelay).
    /// </summary>
    public class TickConfiguration : ConfigurationBase
    {
        public RTSProcess Process;
        public bool IsUrgent;
        public bool IsDeadLock;

        public TickConfiguration(RTSProcess p, string e, string hiddenEvent, Valuation globalEnv, bool isDataOperation, bool isUrgent)
        {
            Process = p;
            Event = e;
            DisplayName = hiddenEvent;
            GlobalEnv = globalEnv;
            IsDataOperation = isDataOperation;
            IsUrgent = isUrgent;
        }

        public static TickConfiguration FromZone(ZoneConfiguration zone)
        {
            // A step is urgent when either the zone configuration or its DBM says so; the zone
            // itself is not kept.
            TickConfiguration tick = new TickConfiguration(zone.Process, zone.Event, zone.DisplayName, zone.GlobalEnv, zone.IsDataOperation, zone.IsUrgent || zone.DBM.IsUrgent);
            tick.IsAtomic = zone.IsAtomic;
            return tick;
        }

        public override IEnumerable<ConfigurationBase> MakeOneMove()
        {
            List<TickConfiguration> steps = new List<TickConfiguration>();
            Process.GetDiscretEventTransitions(this, steps);
            bool urgent = false;
            foreach (TickConfiguration step in steps)
            {
                // One urgent or atomic step among the successors is enough to block tock.
                urgent = urgent || step.IsUrgent || step.IsAtomic;
            }
            if (!urgent && !IsUrgent)
            {
                // tock is also left out when the process returns null, i.e. it can not let a time
                // unit pass.
                RTSProcess after = Process.GetProcessAfterDelay(this);
                if (after != null)
                {
                    steps.Add(new TickConfiguration(after, "tock", null, GlobalEnv, false, false));
                }
            }
            return steps.ToArray();
        }

        public override string GetID()
        {
            if (GlobalEnv == null || GlobalEnv.IsEmpty())
            {
                // With an empty or missing valuation the ID is the process ID alone; otherwise the
                // valuation's ID is appended after "$".
                return Process.ProcessID;
            }
            return Process.ProcessID + "$" + GlobalEnv.GetID();
        }
    }
}
