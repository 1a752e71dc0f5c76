/*
 * Builds the prefix process e -> P, which offers exactly one step: the event, with its expressions
 * evaluated in the current valuation, leading to P. Its alphabet, variables and constant clearing
 * combine the event with those of P, and its process ID is derived from the event text and P's ID.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// e.x1.x2 -> P: the event (its expressions evaluated in the current valuation), then P. The
    /// event tau is the invisible step τ.
    /// </summary>
    public sealed class EventPrefix : CSPProcess
    {
        public Event Event;
        public CSPProcess Process;

        public EventPrefix(Event evt, CSPProcess process)
        {
            Event = evt;
            Process = process;
            // The ID key is the event's text, then "->", then P's ID, so two prefixes with the
            // same event and the same P give the same key string.
            ProcessID = CSPDataStore.DataManager.InitializeProcessID(Event + "->" + Process.ProcessID);
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            // The event ID is computed from GlobalEnv at this step, and GlobalEnv is passed on
            // unchanged, so the prefix itself changes no variable.
            list.Add(new Configuration(Process, Event.GetEventID(GlobalEnv), null, GlobalEnv, false));
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = Process.GetAlphabets(visitedDefinitionRefs);
            if (Event.BaseName != OBLAVIK.Common.Classes.Ultility.Ultility.TAU)
            {
                // An event with variables has no fixed ID until there is a valuation, so its base
                // name is used; any other event's ID needs no valuation, hence null.
                alphabet.Add(Event.ContainsVariable() ? Event.BaseName : Event.GetEventID(null));
            }
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = Process.GetGlobalVariables();
            // A plain event may have no expression list at all.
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

        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new EventPrefix(Event.ClearConstant(constMapping), Process.ClearConstant(constMapping));
        }

        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }

        public override string ToString()
        {
            return Event + "->" + Process;
        }
    }
}
