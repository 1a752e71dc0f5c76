/*
 * Models a single event followed by a continuation. MoveOneStep returns one step, labelled with
 * the event's ID evaluated in the current valuation, that leaves the valuation and zone unchanged
 * and carries the prefix's urgency. The structural queries add the event's names and expression
 * variables to what the continuation reports.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// e -> P: the event e (its expressions evaluated in the current valuation), then P; it may
    /// wait any time first. e ->> P (IsUrgent) happens as soon as it can: its step is urgent.
    /// </summary>
    public sealed class EventPrefix : RTSProcess
    {
        public Event Event;
        public RTSProcess Process;
        public bool IsUrgent;

        public EventPrefix(Event evt, ProcessBase process, bool isUrgent)
        {
            Event = evt;
            Process = Of(process);
            IsUrgent = isUrgent;
            // The arrow is part of the ID, so e -> P and e ->> P get different IDs.
            ProcessID = RTSDataStore.DataManager.InitializeProcessID(Event + (IsUrgent ? "->>" : "->") + Process.ProcessID);
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            List<ZoneConfiguration> steps = new List<ZoneConfiguration>(1);
            // Urgency is set on the step itself, so it is the step, not the continuation, that
            // cannot wait.
            steps.Add(new ZoneConfiguration(Process, Event.GetEventID(eStep.GlobalEnv), null, eStep.GlobalEnv, false, eStep.DBM) { IsUrgent = IsUrgent });
            return steps;
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = Process.GetAlphabets(visitedDefinitionRefs);
            // tau is kept out of the alphabet, since it is not a visible event.
            if (Event.BaseName != Ultility.TAU)
            {
                // With variables, only the base name is added, since the values are not known
                // without a valuation.
                alphabet.Add(Event.ContainsVariable() ? Event.BaseName : Event.GetEventID(null));
            }
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = new List<string>(Process.GetGlobalVariables());
            if (Event.ExpressionList != null)
            {
                foreach (Expression expr in Event.ExpressionList)
                {
                    vars.AddList(expr.GetVars());
                }
            }
            return vars;
        }

        public override List<string> GetChannels()
        {
            return Process.GetChannels();
        }

        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // Urgency is carried over to the substituted prefix.
            return new EventPrefix(Event.ClearConstant(constMapping), Process.ClearConstant(constMapping), IsUrgent);
        }

        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }

        public override string ToString()
        {
            return Event + (IsUrgent ? "->>" : "->") + Process;
        }
    }
}
