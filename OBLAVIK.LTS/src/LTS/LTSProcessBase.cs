using System.Collections.Generic;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.SemanticModels.LTS.BDD;
using OBLAVIK.LTS.Assertions;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// A process term of the LTS module: a graph process at one of its states, or a term of the
    /// declaration language (references, prefixes, guards, choices, parallel compositions).
    /// ProcessID numbers the term within a state ID.
    /// </summary>
    public abstract class LTSProcessBase
    {
        public const string TAU = "tau";

        public int ProcessID;

        /// <summary>
        /// The steps of the process from the state eStep (its valuation is eStep.GlobalEnv).
        /// </summary>
        public abstract List<LTSConfiguration> MoveOneStep(LTSConfiguration eStep);

        /// <summary>
        /// Channel communication; the LTS labels have no channels, so no term offers any.
        /// </summary>
        public virtual List<LTSConfigurationWithChannelData> SyncOutput(LTSConfiguration eStep)
        {
            return new List<LTSConfigurationWithChannelData>(0);
        }

        public virtual List<LTSConfiguration> SyncInput(LTSConfigurationWithChannelData eStep)
        {
            return new List<LTSConfiguration>(0);
        }

        /// <summary>
        /// The events the process can engage in; visitedDefinitionRefs stops the unfolding of
        /// recursive definitions.
        /// </summary>
        public abstract HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs);

        public virtual List<string> GetGlobalVariables()
        {
            return new List<string>();
        }

        public virtual List<string> GetChannels()
        {
            return new List<string>();
        }

        public abstract LTSProcessBase ClearConstant(Dictionary<string, Expression> constMapping);

        public virtual bool MustBeAbstracted()
        {
            return false;
        }

        public virtual LTSProcessBase GetTopLevelConcurrency(List<string> visitedDef)
        {
            return null;
        }

        /// <summary>
        /// The symbolic (BDD) encoding of the process; graph processes and their parallel and
        /// interleaved compositions are encoded, other terms are not.
        /// </summary>
        public virtual AutomataBDD Encode(BDDEncoder encoder)
        {
            throw new System.NotSupportedException("The BDD encoding covers graph processes and their parallel and interleaved compositions; " + GetType().Name + " " + this + " is not encoded.");
        }

        /// <summary>
        /// Adds the names of the events the process can engage in to allEvents.
        /// </summary>
        public virtual void CollectEvent(List<string> allEvents)
        {
            foreach (string evt in GetAlphabets(new Dictionary<string, string>()))
            {
                if (!allEvents.Contains(evt))
                {
                    allEvents.Add(evt);
                }
            }
        }

        /// <summary>
        /// Whether a guard holds in env; no guard holds always.
        /// </summary>
        public static bool Holds(Expression guard, Valuation env)
        {
            if (guard == null)
            {
                return true;
            }
            BoolConstant value = EvaluatorDenotational.Evaluate(guard, env) as BoolConstant;
            if (value == null)
            {
                throw new RuntimeException("The guard " + guard + " must be a boolean expression.");
            }
            return value.Value;
        }

        /// <summary>
        /// The valuation after the program, run on a copy of env; every variable must stay in the
        /// range it is declared with.
        /// </summary>
        public static Valuation Update(Expression program, Valuation env)
        {
            if (program == null)
            {
                return env;
            }
            Valuation newEnv = env.GetVariableClone();
            EvaluatorDenotational.Evaluate(program, newEnv);
            foreach (KeyValuePair<string, int[]> range in CSPDataStore.DataManager.VariableRanges)
            {
                ExpressionValue value = newEnv.Variables[range.Key];
                ExpressionValue[] values = value is RecordValue ? ((RecordValue)value).Associations : new ExpressionValue[] { value };
                foreach (ExpressionValue v in values)
                {
                    IntConstant i = v as IntConstant;
                    if (i != null && (i.Value < range.Value[0] || i.Value > range.Value[1]))
                    {
                        throw new VariableValueOutOfRangeException("Variable " + range.Key + "'s current value " + value + " is out of the range {" + range.Value[0] + ".." + range.Value[1] + "} after " + program + ".");
                    }
                }
            }
            return newEnv;
        }

        /// <summary>
        /// The names of the events, each evaluated; an event that depends on a variable can't be
        /// named before the run.
        /// </summary>
        protected static string EventName(OBLAVIK.Common.Classes.LTS.Event evt, string process)
        {
            if (evt.ContainsVariable())
            {
                throw new RuntimeException("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + process + ": the event " + evt + " depends on a variable. REMEDY - specify the alphabet with #alphabet " + process + " {X};");
            }
            return evt.GetEventID(null);
        }
    }
}
