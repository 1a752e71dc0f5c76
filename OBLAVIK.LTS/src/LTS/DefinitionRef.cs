/*
 * Models a call of a named process definition with argument expressions. The call is unfolded on
 * demand into a concrete process by binding the definition's parameters to the arguments. Unfolded
 * instances are cached in the shared DefinitionInstanceDatabase under the instance name, so equal
 * calls reuse one process object. Either Def (a process-term definition) or GraphDef (a symbolic
 * LTS graph) supplies the body, and Def wins whenever it is non-null. Both are public fields set
 * after construction, and ClearConstant copies them onto the new reference. The step methods
 * unfold with the configuration's global valuation and delegate. Alphabet, variable, channel,
 * encoding and event queries delegate to whichever definition is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.SemanticModels.LTS.BDD;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.LTS.Assertions;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// A reference that is stateless apart from its ProcessID, which GetProcess overwrites on every
    /// cache miss.
    /// </summary>
    public sealed class DefinitionRef : LTSProcessBase
    {
        public string Name;
        /// <summary>
        /// Argument expressions in call order; position i binds to parameter i of
        /// Def.LocalVariables or GraphDef.Parameters.
        /// </summary>
        public Expression[] Args;
        /// <summary>
        /// Graph-form body, consulted only when Def is null.
        /// </summary>
        public SymbolicLTS GraphDef;
        /// <summary>
        /// Process-term body; when non-null every method uses it in preference to GraphDef.
        /// </summary>
        public Definition Def;

        public DefinitionRef(string name, Expression[] args)
        {
            this.Name = name;
            this.Args = args;

            // The ID key is the name followed by the comma-separated argument ExpressionIDs, e.g.
            // "P(" + id(a) + "," + id(b) + ")", or "P()" when there are no arguments.
            StringBuilder idBuilder = new StringBuilder(Name + "(");
            for (int i = 0; i < Args.Length; i++)
            {
                idBuilder.Append(Args[i].ExpressionID);
                if (i < Args.Length - 1)
                    idBuilder.Append(",");
            }

            idBuilder.Append(")");

            // The registered ID depends only on the name and the argument IDs, so two references
            // built with identical arguments get the same ProcessID.
            ProcessID = (int)CSPDataStore.DataManager.InitializeProcessID(idBuilder.ToString());
        }


        //Closure(Constant Mapping)
        public LTSProcessBase GetProcess(Valuation global)
        {
            //Generate new name for unfolding
            Expression[] newArgs = new Expression[Args.Length];
            // Two keys are built side by side. definitionInstanceName uses evaluated values for
            // arguments with variables and keys the instance cache. fullName keeps the unevaluated
            // IDs and keys the ProcessID. For P(x) under x=1 and then x=2, the instance names
            // differ but fullName stays the same.
            String definitionInstanceName = Name + "(";
            String fullName = Name + "(";

            Expression arg;
            ExpressionValue value;
            for (int i = 0; i < Args.Length; i++)
            {
                arg = Args[i];
                fullName += arg.ExpressionID;
                // Constant arguments are used as they are; only arguments containing variables are
                // evaluated against the global valuation.
                if (!arg.HasVar)
                {
                    newArgs[i] = arg;
                    definitionInstanceName += arg.ExpressionID;
                }
                else
                {
                    // The valuation may be null when GetAlphabets unfolds, but that path first
                    // rejects any argument with HasVar, so this branch is not reached there.
                    value = EvaluatorDenotational.Evaluate(arg, global);
                    newArgs[i] = value;
                    definitionInstanceName += value.ExpressionID;
                }

                if (i < Args.Length - 1)
                {
                    definitionInstanceName += ",";
                    fullName += ",";
                }
            }
            fullName += ")";
            definitionInstanceName += ")";

            //Re-use previous generated definition instance
            LTSProcessBase processAlreadyExisting = CSPDataStore.DataManager.DefinitionInstanceDatabase.GetContainsKey(definitionInstanceName);
            // A cache hit returns the shared instance as it is, and this reference's ProcessID is
            // left unchanged.
            if (processAlreadyExisting != null)
                return processAlreadyExisting;

            if (Def != null)
            {
                //Generate new Locals for unfolding
                Dictionary<string, Expression> newLocalMapping = new Dictionary<string, Expression>(Args.Length);
                for (int i = 0; i < newArgs.Length; i++)
                {
                    // Parameters are bound by position, so Args must not be longer than
                    // LocalVariables; a repeated parameter name makes Dictionary.Add throw.
                    newLocalMapping.Add(Def.LocalVariables[i], newArgs[i]);
                }

                // This reference's own ProcessID is replaced with the one registered for the
                // unevaluated call text before the body is instantiated.
                ProcessID = ((int)CSPDataStore.DataManager.InitializeProcessID(fullName));

                LTSProcessBase newProcess;
                // Holding the DataManager lock keeps the body substitution and SetLastProcessID
                // from interleaving with other code that locks the same object.
                lock (CSPDataStore.DataManager)
                {
                    newProcess = Def.Process.ClearConstant(newLocalMapping);
                    CSPDataStore.DataManager.SetLastProcessID(ProcessID);
                }

                newProcess.ProcessID = ProcessID;
                // Storing the instance under its evaluated name makes later calls with the same
                // argument values return it at the cache check above.
                CSPDataStore.DataManager.DefinitionInstanceDatabase.Add(definitionInstanceName, newProcess);

                return newProcess;
            }
            else
            {
                //BIG definition. define in GraphDef
                //Generate new Locals for unfolding
                Dictionary<string, Expression> newLocalMapping = new Dictionary<string, Expression>(Args.Length);
                // Same positional binding as the Def branch, using the graph's parameter names.
                for (int i = 0; i < newArgs.Length; i++)
                {
                    newLocalMapping.Add(GraphDef.Parameters[i], newArgs[i]);
                }

                ProcessID = ((int)CSPDataStore.DataManager.InitializeProcessID(fullName));

                LTSProcessBase newProcess;
                lock (CSPDataStore.DataManager)
                {
                    // The cleared states keep the order of GraphDef.States, which the transition
                    // rewriting below relies on when it is given this list.
                    List<State> states = new List<State>(GraphDef.States.Count);

                    for (int i = 0; i < GraphDef.States.Count; i++)
                    {
                        states.Add(GraphDef.States[i].ClearConstant(newLocalMapping));
                    }

                    List<Transition> transitions = new List<Transition>();
                    for (int i = 0; i < GraphDef.Transitions.Count; i++)
                    {
                        // Each transition receives the new state list so it can attach to the
                        // substituted states. One original transition may expand into several,
                        // hence AddRange.
                        transitions.AddRange(GraphDef.Transitions[i].ClearConstantExtended(states, newLocalMapping));
                    }

                    // The copy keeps the original parameter names and state set, and only the
                    // substituted states and transitions are new.
                    SymbolicLTS newGraph = new SymbolicLTS(this.Name, GraphDef.Parameters, states);
                    newGraph.SetTransitions(transitions);

                    // The unfolded graph runs as a process starting from its initial state.
                    newProcess = new LTSGraphProcess(newGraph, newGraph.InitialState);
                    CSPDataStore.DataManager.SetLastProcessID(ProcessID);
                }

                newProcess.ProcessID = ProcessID;
                CSPDataStore.DataManager.DefinitionInstanceDatabase.Add(definitionInstanceName, newProcess);

                return newProcess;
            }
        }

        public override List<LTSConfiguration> MoveOneStep(LTSConfiguration eStep)
        {
            // Unfolding uses the configuration's global valuation, so the instance chosen can
            // change as global variables change between steps.
            return GetProcess(eStep.GlobalEnv).MoveOneStep(eStep);
        }

        public override List<LTSConfigurationWithChannelData> SyncOutput(LTSConfiguration eStep)
        {
            return GetProcess(eStep.GlobalEnv).SyncOutput(eStep);
        }

        public override List<LTSConfiguration> SyncInput(LTSConfigurationWithChannelData eStep)
        {
            return GetProcess(eStep.GlobalEnv).SyncInput(eStep);
        }

        public override string ToString()
        {
            return (this.Name + "(" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList(Args) + ")");
        }


        /// <summary>
        /// visitedDefinitionRefs maps each definition name on the current unfolding path to the
        /// argument text it was entered with. A null map yields an empty set. The checks run in
        /// order: a precomputed alphabet, then a declared alphabet with arguments substituted, then
        /// rejection of variable arguments, then recursion detection, and finally unfolding.
        /// </summary>
        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            if (visitedDefinitionRefs == null)
            {
                return new HashSet<string>();
            }

            if (Def != null)
            {
                //If it is already calculated, return the results
                if (Def.AlphabetsCalculable == true)
                    return new HashSet<string>(Def.Alphabets);

                //Assume all args are constants
                if (Def.AlphabetEvents != null)
                {
                    // Parameters are bound to the raw, unevaluated arguments; an event that still
                    // contains a variable after substitution leads to the exception below.
                    Dictionary<string, Expression> localMap = new Dictionary<string, Expression>();
                    for (int i = 0; i < this.Args.Length; i++)
                    {
                        string local = Def.LocalVariables[i];
                        localMap.Add(local, Args[i]);
                    }

                    EventCollection clearedList = Def.AlphabetEvents.ClearConstant(localMap);
                    if (clearedList.ContainsVariable() == false)
                        return new HashSet<string>(clearedList.EventNames);

                    StringBuilder strB = new StringBuilder();
                    strB.AppendLine("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + this.Name + ".");
                    strB.AppendLine("CAUSE - Process " + this.Name + " is invoked with gloabl variables as parameters!");
                    strB.AppendLine("REMEDY - 1) Avoid passing global variable as parameters  2) Or manually specify the alphabet of process " + this.Name + " using the following syntax: \n\r\t #alphabet " + this.Name + " {X}; \n\rwhere X is a set of event names with no variables.");
                    throw new Common.Classes.Expressions.ExpressionClass.RuntimeException(strB.ToString());
                }
                // With no declared alphabet the body must be unfolded without a valuation, so any
                // argument containing a variable aborts the computation.
                foreach (Expression arg in Args)
                {
                    if (arg.HasVar)
                    {
                        StringBuilder strB = new StringBuilder();
                        strB.AppendLine("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + this.Name + ".");
                        strB.AppendLine("CAUSE - Process " + this.Name + " is invoked with gloabl variables as parameters!");
                        strB.AppendLine("REMEDY - Manually specify the alphabet of process " + this.Name + " using the following syntax: \n\r\t #alphabet " + this.Name + " {X}; \n\rwhere X is a set of events.");
                        throw new Common.Classes.Expressions.ExpressionClass.RuntimeException(strB.ToString());
                    }
                }

                //Should check if it is already calculating, if yes then constant parameters will be wrong
                String instanceStr = Name + "(";
                for (int i = 0; i < Args.Length; i++)
                {
                    Expression arg = Args[i];
                    // The recursion key uses ToString, not ExpressionID, so it matches the text of
                    // the arguments.
                    instanceStr += arg.ToString();
                    if (i < Args.Length - 1)
                        instanceStr += ",";
                }
                instanceStr += ")";

                // Re-entering the same definition with identical arguments adds nothing, because
                // the outer unfolding already gathers those events; with different arguments it
                // throws. Under P(1), a call to P(1) returns an empty set, while a call to P(2)
                // throws.
                if (visitedDefinitionRefs.ContainsKey(Name))
                {
                    if (visitedDefinitionRefs[Name] != instanceStr)
                    {
                        StringBuilder strB = new StringBuilder();
                        strB.AppendLine("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + this.Name + ".");
                        strB.AppendLine("CAUSE - Process " + this.Name + " is recursively invoked with different parameters!");
                        strB.AppendLine("REMEDY - Manually specify the alphabet of process " + this.Name + " using the following syntax: \n\r\t #alphabet " + this.Name + " {X}; \n\rwhere X is a set of events.");
                        throw new Common.Classes.Expressions.ExpressionClass.RuntimeException(strB.ToString());
                    }

                    return new HashSet<string>();
                }

                // The map is copied so that entries added along this path are not seen by sibling
                // branches that share the caller's map.
                Dictionary<string, string> newVisitedDefinitionRefs = new Dictionary<string, string>();
                foreach (string key in visitedDefinitionRefs.Keys)
                {
                    newVisitedDefinitionRefs.Add(key, visitedDefinitionRefs[key]);
                }

                newVisitedDefinitionRefs.Add(Name, instanceStr);

                //Unfold it to find 
                return GetProcess(null).GetAlphabets(newVisitedDefinitionRefs);
            }
            else
            {
                //If it is already calculated, return the results
                if (GraphDef.AlphabetsCalculable == true)
                    return new HashSet<string>(GraphDef.Alphabets);

                //Assume all args are constants
                if (GraphDef.AlphabetEvents != null)
                {
                    // Mirrors the Def branch, binding GraphDef.Parameters by position to the raw
                    // arguments.
                    Dictionary<string, Expression> localMap = new Dictionary<string, Expression>();
                    for (int i = 0; i < this.Args.Length; i++)
                    {
                        string local = GraphDef.Parameters[i];
                        localMap.Add(local, Args[i]);
                    }

                    EventCollection clearedList = GraphDef.AlphabetEvents.ClearConstant(localMap);
                    if (clearedList.ContainsVariable() == false)
                        return new HashSet<string>(clearedList.EventNames);

                    StringBuilder strB = new StringBuilder();
                    strB.AppendLine("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + this.Name + ".");
                    strB.AppendLine("CAUSE - Process " + this.Name + " is invoked with gloabl variables as parameters!");
                    strB.AppendLine("REMEDY - 1) Avoid passing global variable as parameters  2) Or manually specify the alphabet of process " + this.Name + " using the following syntax: \n\r\t #alphabet " + this.Name + " {X}; \n\rwhere X is a set of event names with no variables.");
                    throw new Common.Classes.Expressions.ExpressionClass.RuntimeException(strB.ToString());
                }
                // As in the Def branch, a graph body cannot be unfolded for its alphabet while an
                // argument still has variables.
                foreach (Expression arg in Args)
                {
                    if (arg.HasVar)
                    {
                        StringBuilder strB = new StringBuilder();
                        strB.AppendLine("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + this.Name + ".");
                        strB.AppendLine("CAUSE - Process " + this.Name + " is invoked with gloabl variables as parameters!");
                        strB.AppendLine("REMEDY - Manually specify the alphabet of process " + this.Name + " using the following syntax: \n\r\t #alphabet " + this.Name + " {X}; \n\rwhere X is a set of events.");
                        throw new Common.Classes.Expressions.ExpressionClass.RuntimeException(strB.ToString());
                    }
                }

                //Should check if it is already calculating, if yes then constant parameters will be wrong
                String instanceStr = Name + "(";
                for (int i = 0; i < Args.Length; i++)
                {
                    Expression arg = Args[i];
                    instanceStr += arg.ToString();
                    if (i < Args.Length - 1)
                        instanceStr += ",";
                }
                instanceStr += ")";

                // Same recursion rule as the Def branch: identical argument text yields an empty
                // set and differing text throws.
                if (visitedDefinitionRefs.ContainsKey(Name))
                {
                    if (visitedDefinitionRefs[Name] != instanceStr)
                    {
                        StringBuilder strB = new StringBuilder();
                        strB.AppendLine("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + this.Name + ".");
                        strB.AppendLine("CAUSE - Process " + this.Name + " is recursively invoked with different parameters!");
                        strB.AppendLine("REMEDY - Manually specify the alphabet of process " + this.Name + " using the following syntax: \n\r\t #alphabet " + this.Name + " {X}; \n\rwhere X is a set of events.");
                        throw new Common.Classes.Expressions.ExpressionClass.RuntimeException(strB.ToString());
                    }

                    return new HashSet<string>();
                }

                // Path-local copy of the visited map, as in the Def branch.
                Dictionary<string, string> newVisitedDefinitionRefs = new Dictionary<string, string>();
                foreach (string key in visitedDefinitionRefs.Keys)
                {
                    newVisitedDefinitionRefs.Add(key, visitedDefinitionRefs[key]);
                }

                newVisitedDefinitionRefs.Add(Name, instanceStr);

                //Unfold it to find 
                return GetProcess(null).GetAlphabets(newVisitedDefinitionRefs);
            }
        }


        /// <summary>
        /// Starts from the body's global variables and then merges in the variables used by each
        /// argument expression.
        /// </summary>
        public override List<string> GetGlobalVariables()
        {
            List<string> varsList = new List<string>();

            if (Def != null)
            {
                // varsList becomes the definition's own GlobalVars list, not a copy, and the empty
                // list created above is discarded.
                varsList = Def.GlobalVars;
            }
            else
            {
                varsList = GraphDef.GetGlobalVariables();
            }

            foreach (Expression arg in Args)
            {
                OBLAVIK.Common.Classes.Ultility.Ultility.Union<string>(varsList, arg.GetVars());
            }

            return varsList;
        }

        /// <summary>
        /// For Def the definition's own Channels list is returned; for a graph, a fresh list is
        /// filled on each call.
        /// </summary>
        public override List<string> GetChannels()
        {
            if (Def != null)
            {
                return Def.Channels;
            }
            else
            {
                List<string> channels = new List<string>();
                GraphDef.GetChannels(channels);
                return channels;
            }
        }

        

        /// <summary>
        /// Substitutes constants into each argument. An argument left without variables is
        /// evaluated to a value with a null valuation, since no variable lookup is needed.
        /// </summary>
        public override LTSProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            Expression[] newArgs = new Expression[Args.Length];
            for (int i = 0; i < Args.Length; i++)
            {
                Expression argAfterClear = Args[i].ClearConstant(constMapping);
                if (argAfterClear.HasVar == false)
                {
                    newArgs[i] = EvaluatorDenotational.Evaluate(argAfterClear, null);
                }
                else
                {
                    newArgs[i] = argAfterClear;
                }
            }

            DefinitionRef newProcess = new DefinitionRef(this.Name, newArgs);
            // A reference with neither body attached yet is appended to LTSTreeWalker.dlist, with
            // a null entry added to dtokens at the same time.
            if (this.GraphDef == null && this.Def == null)
            {
                LTSTreeWalker.dlist.Add(newProcess);
                LTSTreeWalker.dtokens.Add(null);
            }

            // Both bodies are shared by reference with the new call, not copied.
            newProcess.GraphDef = GraphDef;
            newProcess.Def = Def;

            return newProcess;
        }

        /// <summary>
        /// Only process-term definitions carry the abstraction flag; graph bodies always answer
        /// false.
        /// </summary>
        public override bool MustBeAbstracted()
        {
            if (Def != null)
                return Def.MustAbstract;

            return false;
        }


        /// <summary>
        /// Descends into the body with a copy of the visited list extended by this name. A
        /// definition already on the path, or a graph body, yields null, which ends the recursion.
        /// </summary>
        public override LTSProcessBase GetTopLevelConcurrency(List<string> visitedDef)
        {
            if (Def != null)
            {
                if (!visitedDef.Contains(Name))
                {
                    List<string> newVisitedDef = new List<string>(visitedDef);
                    newVisitedDef.Add(Name);
                    return Def.Process.GetTopLevelConcurrency(newVisitedDef);
                }

                return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Def bodies are encoded without argument substitution. A graph body first receives this
        /// reference's arguments, but GraphDef is shared, so its Arguments field holds whichever
        /// reference encoded last.
        /// </summary>
        public override AutomataBDD Encode(BDDEncoder encoder)
        {
            if (Def != null)
                return Def.Process.Encode(encoder);
            else
            {
                GraphDef.Arguments = new List<Expression>(Args);
                return GraphDef.Encode(encoder, false, null);
            }
        }


        /// <summary>
        /// Events are collected from the unsubstituted body, so the arguments play no part here.
        /// </summary>
        public override void CollectEvent(List<string> allEvents)
        {
            if (Def != null)
                Def.Process.CollectEvent(allEvents);
            else
            {
                GraphDef.CollectEvent(allEvents);
            }
        }
    }
}
