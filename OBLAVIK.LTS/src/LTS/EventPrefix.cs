/*
 * A process that offers exactly one step: its event, with the global valuation updated by the
 * attached program, leading on to the continuation process.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.LTS.Assertions;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// e{program} -> P: the event, with the program run on the valuation, then P.
    /// </summary>
    public sealed class EventPrefix : LTSProcessBase
    {
        public Event Event;
        public Expression Program;
        public LTSProcessBase Process;

        public EventPrefix(Event evt, Expression program, LTSProcessBase process)
        {
            Event = evt;
            Program = program;
            Process = process;
            // The ID is keyed by the prefix text and the continuation's ID, so equal prefixes over
            // the same continuation share one.
            ProcessID = CSPDataStore.DataManager.InitializeProcessID(ToString() + "#" + process.ProcessID);
        }

        public override List<LTSConfiguration> MoveOneStep(LTSConfiguration eStep)
        {
            List<LTSConfiguration> steps = new List<LTSConfiguration>(1);
            // Arguments are evaluated left to right, so the event ID comes from the valuation
            // before the program updates it.
            steps.Add(new LTSConfiguration(Process, Event.GetEventID(eStep.GlobalEnv), null, Update(Program, eStep.GlobalEnv)));
            return steps;
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = Process.GetAlphabets(visitedDefinitionRefs);
            string evt = EventName(Event, ToString());
            // tau is left out, so an internal step never enters an alphabet.
            if (evt != TAU)
            {
                alphabet.Add(evt);
            }
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = Process.GetGlobalVariables();
            if (Program != null)
            {
                // The program's variables are added to the continuation's list.
                OBLAVIK.Common.Classes.Ultility.Ultility.AddList(vars, Program.GetVars());
            }
            return vars;
        }

        public override LTSProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // The rebuilt prefix registers a ProcessID for its new text.
            return new EventPrefix(Event.ClearConstant(constMapping), Program == null ? null : Program.ClearConstant(constMapping), Process.ClearConstant(constMapping));
        }

        public override string ToString()
        {
            return Event + (Program == null ? "" : "{" + Program + "}") + "->" + Process.ProcessID;
        }
    }
}
