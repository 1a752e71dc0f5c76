/*
 * Models a call of a process definition by unfolding it when needed. GetProcess evaluates the
 * arguments, checks integer ones against their parameters' ranges, and returns the definition's
 * body with the values substituted. Each instance is cached under the call's name, so repeated
 * calls share one object and one ProcessID. Every step method forwards to that instance.
 * GetAlphabets follows calls through the bodies and uses visitedDefinitionRefs to stop at
 * recursion, which it accepts only with the same arguments.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// A call P(e1, ..., en) of a process definition: every step is the step of the definition's
    /// process with the arguments (evaluated in the current valuation) put for its parameters.
    /// Def is set once the model is read.
    /// </summary>
    public sealed class DefinitionRef : CSPProcess
    {
        public string Name;
        public Expression[] Args;
        /// <summary>
        /// Must be set before any step or query, because the constructor leaves it null.
        /// </summary>
        public Definition Def;

        public DefinitionRef(string name, Expression[] args)
        {
            Name = name;
            Args = args;
            // The ID is keyed by the IDs of the argument expressions, not by their values.
            ProcessID = CSPDataStore.DataManager.InitializeProcessID(Key(Args, false));
        }

        /// <summary>
        /// "P(a1,a2)" with the arguments' IDs, or their values in global.
        /// </summary>
        private string Key(Expression[] args, bool text)
        {
            StringBuilder key = new StringBuilder(Name + "(");
            for (int i = 0; i < args.Length; i++)
            {
                // With text set, each argument's ToString is used, for example P(1,x); otherwise
                // its ExpressionID is used, as the keys need.
                key.Append(i > 0 ? "," : "").Append(text ? args[i].ToString() : args[i].ExpressionID);
            }
            return key.Append(")").ToString();
        }

        /// <summary>
        /// The definition's process with the arguments' values for its parameters (each checked
        /// against the range its parameter is declared with); a definition applied to the same
        /// values is built once.
        /// </summary>
        public CSPProcess GetProcess(Valuation global)
        {
            Expression[] values = new Expression[Args.Length];
            for (int i = 0; i < Args.Length; i++)
            {
                // Arguments that are already values are used as they are; any other argument is
                // evaluated in global.
                values[i] = Args[i] is ExpressionValue ? Args[i] : EvaluatorDenotational.Evaluate(Args[i], global);
                IntConstant value = values[i] as IntConstant;
                string parameter = Def.LocalVariables[i];
                // Only integer values of parameters with a declared lower bound are checked, and
                // against both bounds: a parameter ranged 0..3 and called with 5 throws.
                if (value != null && Def.ParameterLowerBound.ContainsKey(parameter) && (value.Value < Def.ParameterLowerBound.GetContainsKey(parameter) || value.Value > Def.ParameterUpperLowerBound.GetContainsKey(parameter)))
                {
                    throw new VariableValueOutOfRangeException("Argument " + parameter + "'s current value " + value.Value + " is out of its range {" + Def.ParameterLowerBound.GetContainsKey(parameter) + ".." + Def.ParameterUpperLowerBound.GetContainsKey(parameter) + "} in " + ToString());
                }
            }

            // The cache key is built from the values' IDs, so P(x) with x = 2 and P(2) share one
            // instance.
            string fullName = Key(values, false);
            CSPProcess instance = CSPDataStore.DataManager.DefinitionInstanceDatabase.GetContainsKey(fullName);
            // A cache hit returns the object built before, so it is not unfolded again.
            if (instance != null)
            {
                return instance;
            }

            Dictionary<string, Expression> constMapping = new Dictionary<string, Expression>(Args.Length);
            for (int i = 0; i < values.Length; i++)
            {
                // Parameters are matched to values by position.
                constMapping[Def.LocalVariables[i]] = values[i];
            }
            instance = Def.Process.ClearConstant(constMapping);
            // the state of the instance is named by the call, not by the body it unfolds to
            instance.ProcessID = CSPDataStore.DataManager.InitializeProcessID(fullName);
            CSPDataStore.DataManager.DefinitionInstanceDatabase.Add(fullName, instance);
            return instance;
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            // Each step forwards to the instance for the current values; the call adds no step of
            // its own.
            GetProcess(GlobalEnv).MoveOneStep(GlobalEnv, list);
        }

        public override void SyncOutput(Valuation GlobalEnv, List<ConfigurationWithChannelData> list)
        {
            GetProcess(GlobalEnv).SyncOutput(GlobalEnv, list);
        }

        public override void SyncInput(ConfigurationWithChannelData eStep, List<Configuration> list)
        {
            GetProcess(eStep.GlobalEnv).SyncInput(eStep, list);
        }

        /// <summary>
        /// The declared alphabet (#alphabet) with the arguments put for the parameters, or the
        /// events of the definition's process; either needs the arguments to be constants.
        /// </summary>
        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            foreach (Expression arg in Args)
            {
                // An argument with variables stops the alphabet computation with a
                // RuntimeException that asks for an #alphabet declaration.
                if (arg.HasVar)
                {
                    throw new RuntimeException("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + Name + ": it is invoked with global variables as parameters. REMEDY - specify its alphabet with #alphabet " + Name + " {X};");
                }
            }
            // A declared alphabet takes precedence over the body. The arguments are substituted
            // for the parameters, and an event that still holds a variable is an error.
            if (Def.AlphabetEvents != null)
            {
                Dictionary<string, Expression> constMapping = new Dictionary<string, Expression>();
                for (int i = 0; i < Args.Length; i++)
                {
                    constMapping[Def.LocalVariables[i]] = Args[i];
                }
                EventCollection events = Def.AlphabetEvents.ClearConstant(constMapping);
                if (events.ContainsVariable())
                {
                    throw new RuntimeException("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + Name + ": its #alphabet names events with variables.");
                }
                return new HashSet<string>(events.EventNames);
            }

            // visitedDefinitionRefs maps each definition being expanded to the text of its call.
            // Meeting the same call again closes a cycle and adds nothing, while the same name
            // with other arguments, for example P(1) reaching P(2), throws.
            string call = Key(Args, true);
            string visited;
            if (visitedDefinitionRefs.TryGetValue(Name, out visited))
            {
                if (visited != call)
                {
                    throw new RuntimeException("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + Name + ": it is recursively invoked with different parameters. REMEDY - specify its alphabet with #alphabet " + Name + " {X};");
                }
                return new HashSet<string>();
            }
            // Each branch works on its own copy, so calls visited in one branch are not seen by
            // its siblings: both sides of a choice that call Q get Q's events.
            Dictionary<string, string> newVisited = new Dictionary<string, string>(visitedDefinitionRefs);
            newVisited.Add(Name, call);
            // GetProcess gets no valuation here, which works only because every argument was
            // checked to be free of variables.
            return GetProcess(null).GetAlphabets(newVisited);
        }

        public override List<string> GetGlobalVariables()
        {
            // New lists, so a caller adding to the result leaves Def's lists unchanged.
            List<string> vars = new List<string>(Def.GlobalVars);
            foreach (Expression arg in Args)
            {
                vars.AddList(arg.GetVars());
            }
            return vars;
        }

        public override List<string> GetChannels()
        {
            return new List<string>(Def.Channels);
        }

        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            Expression[] args = new Expression[Args.Length];
            for (int i = 0; i < Args.Length; i++)
            {
                // Arguments left with no variables are evaluated to values, so the new call's ID
                // and later GetProcess lookups use those values.
                args[i] = Args[i].ClearConstant(constMapping);
                if (!args[i].HasVar)
                {
                    args[i] = EvaluatorDenotational.Evaluate(args[i], null);
                }
            }
            // Def is carried over because the constructor does not set it.
            return new DefinitionRef(Name, args) { Def = Def };
        }

        public override bool MustBeAbstracted()
        {
            // The answer comes from the definition, not from unfolding the body.
            return Def.MustAbstract;
        }

        public override string ToString()
        {
            return Key(Args, true);
        }
    }
}
