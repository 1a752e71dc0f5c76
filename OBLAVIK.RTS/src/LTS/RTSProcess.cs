using System.Collections.Generic;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// The ProcessBase forms of the members that RTSProcess gives in its own types (an RTSProcess
    /// result, a set of events): each forwards to the RTS form, so a caller that holds an RTS
    /// process as a ProcessBase (a Definition, the framework's assertions) reaches the RTS code.
    /// </summary>
    public abstract class RTSProcessForms : ProcessBase
    {
        public sealed override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return ClearConstantRTS(constMapping);
        }

        public sealed override ProcessBase GetTopLevelConcurrency(List<string> visitedDef)
        {
            return GetTopLevelConcurrencyRTS(visitedDef);
        }

        public sealed override List<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return new List<string>(GetAlphabetsRTS(visitedDefinitionRefs));
        }

        public sealed override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            return GetGlobalVariablesRTS();
        }

        public sealed override List<string> GetChannels(List<string> visitedDef)
        {
            return GetChannelsRTS();
        }

        public sealed override bool MustBeAbstracted(List<string> visitedDef)
        {
            return MustBeAbstractedRTS();
        }

        protected abstract RTSProcess ClearConstantRTS(Dictionary<string, Expression> constMapping);
        protected abstract RTSProcess GetTopLevelConcurrencyRTS(List<string> visitedDef);
        protected abstract HashSet<string> GetAlphabetsRTS(Dictionary<string, string> visitedDefinitionRefs);
        protected abstract List<string> GetGlobalVariablesRTS();
        protected abstract List<string> GetChannelsRTS();
        protected abstract bool MustBeAbstractedRTS();
    }

    /// <summary>
    /// A real-time process term. Its zone semantics: MoveOneStep(ZoneConfiguration) gives the
    /// discrete steps from a state whose zone (eStep.DBM) already holds the delays the process
    /// allows, each step carrying the zone narrowed to the times at which it can happen;
    /// CalculateIdleTime narrows a delayed zone to the times the process can wait (its
    /// invariant); SetTimer numbers the clocks of the timed operators that are running (a new one
    /// gets TimerID 0 until then). ZoneConfiguration puts these together into the zone graph.
    /// Its digitised (tick) semantics: GetDiscretEventTransitions and GetProcessAfterDelay (one
    /// time unit passes; null when time can not pass). Synchronous channels hand their data over
    /// in SyncOutput / SyncInput.
    /// </summary>
    public abstract class RTSProcess : RTSProcessForms
    {
        /// <summary>
        /// The value of a timed operator's bound in env, which must be an integer.
        /// </summary>
        protected static int EvaluateBound(Expression bound, Valuation env, string operatorName)
        {
            IntConstant value = EvaluatorDenotational.Evaluate(bound, env) as IntConstant;
            if (value == null)
            {
                throw new RuntimeException("The bound " + bound + " of " + operatorName + " is not an integer.");
            }
            return value.Value;
        }

        public abstract List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep);

        public virtual List<ZoneConfigurationWithChannelData> SyncOutput(ZoneConfiguration eStep)
        {
            return new List<ZoneConfigurationWithChannelData>(0);
        }

        public virtual List<ZoneConfiguration> SyncInput(ZoneConfigurationWithChannelData eStep)
        {
            return new List<ZoneConfiguration>(0);
        }

        /// <summary>
        /// The discrete steps in the tick semantics. A process without its own tick rules takes
        /// the steps of its zone semantics (an untimed step does not depend on the clocks).
        /// </summary>
        public virtual void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            foreach (ZoneConfiguration step in MoveOneStep(ZoneConfiguration.FromTick(eStep)))
            {
                toReturn.Add(TickConfiguration.FromZone(step));
            }
        }

        /// <summary>
        /// The process after one time unit, or null when it can not let time pass; an untimed
        /// process is not changed by time.
        /// </summary>
        public virtual RTSProcess GetProcessAfterDelay(TickConfiguration eStep)
        {
            return this;
        }

        public virtual void SyncOutput(TickConfiguration eStep, List<TickConfigurationWithChannelData> toReturn)
        {
            foreach (ZoneConfigurationWithChannelData step in SyncOutput(ZoneConfiguration.FromTick(eStep)))
            {
                toReturn.Add(new TickConfigurationWithChannelData(step.Process, step.Event, step.DisplayName, step.GlobalEnv, step.IsDataOperation, false, step.ChannelName, step.Expressions));
            }
        }

        public virtual void SyncInput(TickConfigurationWithChannelData eStep, List<TickConfiguration> toReturn)
        {
            ZoneConfigurationWithChannelData zone = new ZoneConfigurationWithChannelData(eStep.Process, eStep.Event, eStep.DisplayName, eStep.GlobalEnv, eStep.IsDataOperation, eStep.ChannelName, eStep.Expressions, new DBM());
            foreach (ZoneConfiguration step in SyncInput(zone))
            {
                toReturn.Add(TickConfiguration.FromZone(step));
            }
        }

        /// <summary>
        /// Numbers the clocks of the running timed operators: each takes the next ID
        /// (clockBound.Count after adding its largest constant to clockBound) and records its old
        /// ID in mapping. A process with no running timed operator is returned as it is.
        /// </summary>
        public virtual RTSProcess SetTimer(Valuation globalEnv, List<int> clockBound, Dictionary<int, int> mapping)
        {
            return this;
        }

        /// <summary>
        /// The framework form: numbers the clocks from timerID on (the lower IDs are left to the
        /// assertion, e.g. the global clock of timed refinement) and returns the process, or null
        /// when it runs no timed operator.
        /// </summary>
        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            ZoneConfiguration.FirstProcessTimer = timerID;
            List<int> clockBound = new List<int>();
            for (int i = 1; i < timerID; i++)
            {
                clockBound.Add(int.MaxValue);
            }
            RTSProcess process = SetTimer(eStep.GlobalEnv, clockBound, new Dictionary<int, int>());
            return clockBound.Count >= timerID ? process : null;
        }

        /// <summary>
        /// The framework form of a step: the successors in the zone graph.
        /// </summary>
        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            ZoneConfiguration zone = eStep as ZoneConfiguration ?? new RTSConfiguration(this, eStep.Event, eStep.DisplayName, eStep.GlobalEnv);
            List<Configuration> steps = new List<Configuration>();
            foreach (RTSConfiguration step in zone.MakeOneMoveLocal())
            {
                if (evt == null || step.Event == evt)
                {
                    steps.Add(step);
                }
            }
            return steps;
        }

        /// <summary>
        /// Whether a timed operator runs before the first event.
        /// </summary>
        public virtual bool IsTimeImmediate()
        {
            return false;
        }

        /// <summary>
        /// Whether a timed operator runs in the process at some point: in it, in a process it
        /// holds (its public fields) or in a definition it calls.
        /// </summary>
        public bool IsTime()
        {
            return UsesTime(this, new HashSet<string>());
        }

        private static bool UsesTime(RTSProcess process, HashSet<string> visited)
        {
            if (process == null)
            {
                return false;
            }
            DefinitionRef reference = process as DefinitionRef;
            if (reference != null)
            {
                return reference.Def != null && visited.Add(reference.Name) && UsesTime(Of(reference.Def.Process), visited);
            }
            if (process.IsTimeImmediate())
            {
                return true;
            }
            foreach (System.Reflection.FieldInfo field in process.GetType().GetFields())
            {
                object value = field.GetValue(process);
                IEnumerable<RTSProcess> processes = value as IEnumerable<RTSProcess>;
                if (value is RTSProcess ? UsesTime((RTSProcess)value, visited) : processes != null && System.Linq.Enumerable.Any(processes, p => UsesTime(p, visited)))
                {
                    return true;
                }
            }
            return false;
        }

        public new virtual RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return this;
        }

        public new virtual RTSProcess GetTopLevelConcurrency(List<string> visitedDef)
        {
            return null;
        }

        public new virtual HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return new HashSet<string>();
        }

        public new virtual List<string> GetGlobalVariables()
        {
            return new List<string>();
        }

        public new virtual List<string> GetChannels()
        {
            return new List<string>();
        }

        public new virtual bool MustBeAbstracted()
        {
            return false;
        }

        protected sealed override RTSProcess ClearConstantRTS(Dictionary<string, Expression> constMapping)
        {
            return ClearConstant(constMapping);
        }

        protected sealed override RTSProcess GetTopLevelConcurrencyRTS(List<string> visitedDef)
        {
            return GetTopLevelConcurrency(visitedDef);
        }

        protected sealed override HashSet<string> GetAlphabetsRTS(Dictionary<string, string> visitedDefinitionRefs)
        {
            return GetAlphabets(visitedDefinitionRefs);
        }

        protected sealed override List<string> GetGlobalVariablesRTS()
        {
            return GetGlobalVariables();
        }

        protected sealed override List<string> GetChannelsRTS()
        {
            return GetChannels();
        }

        protected sealed override bool MustBeAbstractedRTS()
        {
            return MustBeAbstracted();
        }

        /// <summary>
        /// The RTS process of a term built as a ProcessBase (the nesC translator builds them so).
        /// </summary>
        public static RTSProcess Of(ProcessBase process)
        {
            RTSProcess rts = process as RTSProcess;
            if (rts == null && process != null)
            {
                throw new System.ArgumentException("Not a real-time process: " + process);
            }
            return rts;
        }
    }
}
