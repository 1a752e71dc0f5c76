/*
 * Represents a call to a named process definition with argument expressions, resolved lazily into
 * a concrete process. GetProcess evaluates arguments that contain variables against the current
 * valuation and checks integer arguments against the definition's parameter bounds. It caches the
 * instantiated body in DefinitionInstanceDatabase under the evaluated call string, so equal calls
 * return the stored instance. The step, delay, synchronisation and timer methods delegate to that
 * instance. GetAlphabets and GetTopLevelConcurrency track visited definition names to stop on
 * recursion. Def must be assigned before most members run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.RTS.LTS
{
    public sealed class DefinitionRef : RTSProcess
    {
        public string Name;
        public Expression[] Args;

        /// <summary>
        /// Null until assigned. ClearConstant copies it to the new ref, or records the ref in
        /// RTSTreeWalker.dlist when it is null.
        /// </summary>
        public Definition Def;

        /// <summary>
        /// The key has the form "Name(id1,id2)" built from the argument expression IDs, with no
        /// evaluation.
        /// </summary>
        public DefinitionRef(string name, Expression[] args)
        {
            Name = name;
            Args = args;

            StringBuilder key = new StringBuilder(Name + "(");
            for (int i = 0; i < Args.Length; i++)
            {
                key.Append(Args[i].ExpressionID);
                if (i < Args.Length - 1)
                {
                    key.Append(",");
                }
            }
            key.Append(")");

            ProcessID = RTSDataStore.DataManager.InitializeProcessID(key.ToString());
        }

        /// <summary>
        /// Builds two call strings. fullName uses evaluated argument IDs and serves as the cache
        /// key; fullNameWithGlobalVar uses the raw argument IDs and becomes the ProcessID.
        /// </summary>
        public RTSProcess GetProcess(Valuation global)
        {
            //Calculate the constant value
            Expression[] exprList = new Expression[Args.Length];
            string fullName = Name + "(";
            string fullNameWithGlobalVar = Name + "(";

            for (int i = 0; i < Args.Length; i++)
            {
                Expression expr = Args[i];
                fullNameWithGlobalVar += expr.ExpressionID;

                // Variable-free arguments are used as they stand. Only arguments with variables
                // are evaluated against global.
                if (!expr.HasVar)
                {
                    exprList[i] = expr;
                    fullName += expr.ExpressionID;
                }
                else
                {                    
                    // Here global may be null only when no argument has a variable, as in the
                    // GetProcess(null) call from GetAlphabets.
                    ExpressionValue exprVal = EvaluatorDenotational.Evaluate(expr, global);
                    exprList[i] = exprVal;
                    fullName += exprVal.ExpressionID;
                }

                //Type check for parameters
                if (exprList[i] is IntConstant)
                {
                    // Parameter i is named by Def.LocalVariables[i]. For example, with bounds 0..5
                    // declared for n, an argument of 7 throws the upper-bound error.
                    int paraValue = ((IntConstant)exprList[i]).Value;
                    string paraName = Def.LocalVariables[i];

                    if (Def.ParameterLowerBound.ContainsKey(paraName))
                    {
                        int lowerBound = Def.ParameterLowerBound.GetContainsKey(paraName);

                        if (lowerBound > paraValue)
                            throw new VariableValueOutOfRangeException("Argument " + paraName + "'s current value " + paraValue + " is smaller than its lower bound " + lowerBound);
                    }

                    if (Def.ParameterUpperLowerBound.ContainsKey(paraName))
                    {
                        int upperBound = Def.ParameterUpperLowerBound.GetContainsKey(paraName);

                        if (paraValue > upperBound)
                            throw new VariableValueOutOfRangeException("Argument " + paraName + "'s current value " + paraValue + " is greater than its upper bound " + upperBound);
                    }
                }

                if (i < Args.Length - 1)
                {
                    fullName += ",";
                    fullNameWithGlobalVar += ",";
                }
            }

            fullNameWithGlobalVar += ")";
            fullName += ")";

            //See if we can reuse existing instance
            RTSProcess reuseInstance = RTSDataStore.DataManager.DefinitionInstanceDatabase.GetContainsKey(fullName);
            if (reuseInstance != null)
            {
                return reuseInstance;
            }

            // Maps each parameter name to its evaluated argument, so ClearConstant can substitute
            // them into the body.
            Dictionary<string, Expression> constMapping = new Dictionary<string, Expression>(Args.Length);
            for (int i = 0; i < exprList.Length; i++)
            {
                constMapping.Add(Def.LocalVariables[i], exprList[i]);
            }

            // Overwrites this ref's own ProcessID with the ID for the call text with unevaluated
            // arguments.
            ProcessID = RTSDataStore.DataManager.InitializeProcessID(fullNameWithGlobalVar);

            // Instantiating the body and recording the last process ID are done as one step under
            // a lock on the shared DataManager.
            lock (RTSDataStore.DataManager)
            {
                //add the local variable and global variable as constant mappings
                reuseInstance = Of(Def.Process.ClearConstant(constMapping));

                //backup the existing process ID, and assume it as starting process also
                RTSDataStore.DataManager.SetLastProcessID(ProcessID);
            }

            // The instantiated body takes the call's ProcessID, not the ID from its own structure.
            reuseInstance.ProcessID = ProcessID;

            RTSDataStore.DataManager.DefinitionInstanceDatabase.Add(fullName, reuseInstance);

            return reuseInstance;
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            GetProcess(eStep.GlobalEnv).CalculateIdleTime(eStep, delayDBM);
        }

        /// <summary>
        /// Each semantic method resolves the instance for the current valuation first, so argument
        /// evaluation, bounds checks and cache lookup run on every call.
        /// </summary>
        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            RTSProcess process = GetProcess(eStep.GlobalEnv);
            return process.MoveOneStep(eStep);         
        }

        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            RTSProcess process = GetProcess(eStep.GlobalEnv);
            process.GetDiscretEventTransitions(eStep, toReturn);
        }

        public override RTSProcess GetProcessAfterDelay(TickConfiguration eStep)
        {
            RTSProcess process = GetProcess(eStep.GlobalEnv);
            return process.GetProcessAfterDelay(eStep);
        }

        public override List<ZoneConfigurationWithChannelData> SyncOutput(ZoneConfiguration eStep)
        {
            RTSProcess process = GetProcess(eStep.GlobalEnv);
            return process.SyncOutput(eStep); 
        }

        public override List<ZoneConfiguration> SyncInput(ZoneConfigurationWithChannelData eStep)
        {
            RTSProcess process = GetProcess(eStep.GlobalEnv);
            return process.SyncInput(eStep);  
        }

        public override void SyncOutput(TickConfiguration eStep, List<TickConfigurationWithChannelData> toReturn)
        {   
            RTSProcess process = GetProcess(eStep.GlobalEnv);
            process.SyncOutput(eStep, toReturn); 
        }

        public override void SyncInput(TickConfigurationWithChannelData eStep, List<TickConfiguration> toReturn)
        {    
            RTSProcess process = GetProcess(eStep.GlobalEnv);
            process.SyncInput(eStep, toReturn);  
        }

        public override string ToString()
        {
           return Name + "(" + Ultility.PPStringList(Args) + ")";
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            // A null visited map yields an empty set without inspecting the definition.
            if (visitedDefinitionRefs == null) return new HashSet<string>();
            

            // A precomputed alphabet is returned as a copy, so callers may modify the set.
            if (Def.AlphabetsCalculable) return new HashSet<string>(Def.Alphabets);           

            // An explicit alphabet declaration is instantiated with the raw arguments. It is
            // usable only if no variable remains after substitution.
            if (Def.AlphabetEvents != null)
            {
                Dictionary<string, Expression> constMapping = new Dictionary<string, Expression>();
                for (int i = 0; i < Args.Length; i++)
                {
                    string localVar = Def.LocalVariables[i];
                    constMapping.Add(localVar, Args[i]);
                }

                EventCollection events = Def.AlphabetEvents.ClearConstant(constMapping);

                if (!events.ContainsVariable())
                {                     
                    return new HashSet<string>(events.EventNames);
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + Name + ".");
                    sb.AppendLine("CAUSE - Process " + Name + " is invoked with gloabl variables as parameters!");
                    sb.AppendLine("REMEDY - 1) Avoid passing global variable as parameters  2) Or manually specify the alphabet of process " + Name + " using the following syntax: \n\r\t #alphabet " + Name + " {X}; \n\rwhere X is a set of event names with no variables."); 
                    throw new RuntimeException(sb.ToString());
                }
            }
            else
            {
                // Without a declaration, the body must be explored, which requires every argument
                // to be variable-free.
                foreach (Expression expr in Args)
                {
                    if (expr.HasVar)
                    {

                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + Name + ".");
                        sb.AppendLine("CAUSE - Process " + Name + " is invoked with gloabl variables as parameters!");
                        sb.AppendLine("REMEDY - Manually specify the alphabet of process " + Name + " using the following syntax: \n\r\t #alphabet " + Name + " {X}; \n\rwhere X is a set of events."); 
                        throw new RuntimeException(sb.ToString());
                    }
                }

                // The recursion check compares calls by the printed text of their arguments, such
                // as "P(1,2)".
                string originalFullName = Name + "(";
                for (int i = 0; i < Args.Length; i++)
                {
                    Expression expr = Args[i];
                    originalFullName += expr.ToString();
                    if (i < Args.Length - 1)
                    {
                        originalFullName += ",";
                    }
                }
                originalFullName += ")";


                //detect if recursive def is calculated with different valuations
                if (visitedDefinitionRefs.ContainsKey(Name))
                {
                    // Re-entering the same call adds no new events and returns an empty set;
                    // re-entering with different arguments could grow without bound, so it throws.
                    if (visitedDefinitionRefs[Name] != originalFullName)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + Name + ".");
                        sb.AppendLine("CAUSE - Process " + Name + " is recursively invoked with different parameters!");
                        sb.AppendLine("REMEDY - Manually specify the alphabet of process " + Name + " using the following syntax: \n\r\t #alphabet " + Name + " {X}; \n\rwhere X is a set of events.");
                        throw new RuntimeException(sb.ToString());
                    }
                    else
                    {
                        return new HashSet<string>();
                    }
                }
                else
                {
                    // The visited map is copied per branch, so sibling subprocesses do not see
                    // each other's entries.
                    Dictionary<string, string> newVisitedDefinitionRefs = new Dictionary<string, string>();
                    foreach (string refName in visitedDefinitionRefs.Keys)
                    {
                        newVisitedDefinitionRefs.Add(refName, visitedDefinitionRefs[refName]);
                    }
                    newVisitedDefinitionRefs.Add(Name, originalFullName);

                    // GetProcess(null) is reached only after the check that no argument has a
                    // variable, so no evaluation needs a valuation.
                    return GetProcess(null).GetAlphabets(newVisitedDefinitionRefs);
                }
            }
        }

        public override List<string> GetGlobalVariables()
        {
            // Starts from the definition's global variables and adds each argument's variables
            // through Ultility.Union.
            List<string> vars = Def.GlobalVars;
            foreach (Expression expr in Args)
            {
                Ultility.Union(vars, expr.GetVars());
            }

            return vars;
        }
        public override List<string> GetChannels()
        {
            // Returns the definition's channel list directly; arguments contribute no channels.
            return Def.Channels;
        }

        /// <summary>
        /// After substitution, variable-free arguments are folded into values with a null
        /// valuation, while the rest stay symbolic. The new ref's constructor derives its ProcessID
        /// from these folded IDs.
        /// </summary>
        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            Expression[] exprList = new Expression[Args.Length];
            for (int i = 0; i < Args.Length; i++)
            {
                Expression expr = Args[i].ClearConstant(constMapping);
                if (!expr.HasVar)
                {
                    exprList[i] = EvaluatorDenotational.Evaluate(expr, null);
                }
                else
                {
                    exprList[i] = expr;
                }
            }

            DefinitionRef defRef = new DefinitionRef(Name, exprList);
            if (Def == null)
            {
                RTSTreeWalker.dlist.Add(defRef);
                RTSTreeWalker.dtokens.Add(null);
            }
            else
            {
                defRef.Def = Def;
            }
            return defRef;
        }

        public override bool MustBeAbstracted()
        {
            return Def.MustAbstract;
        }

        /// <summary>
        /// Returns null when the definition is already on the current path, which stops recursive
        /// definitions. The visited list is copied so branches stay independent.
        /// </summary>
        public override RTSProcess GetTopLevelConcurrency(List<string> visitedDef)
        {
            if (visitedDef.Contains(Name))
            {
                return null;
            }
            else
            {
                List<string> newVisitedDef = new List<string>(visitedDef);
                newVisitedDef.Add(Name);
                return (RTSProcess)Def.Process.GetTopLevelConcurrency(newVisitedDef);
            }
        }

        /// <summary>
        /// Timer assignment applies to the instantiated body for globalEnv, not to the reference.
        /// </summary>
        public override RTSProcess SetTimer(Valuation globalEnv, List<int> clockBound, Dictionary<int, int> mapping)
        {
            ///doing nothing just get the actual expression ref and do the stuff
            return this.GetProcess(globalEnv).SetTimer(globalEnv, clockBound, mapping);
        }

        /// <summary>
        /// Inspects the uninstantiated body, so no arguments are evaluated and no bounds are
        /// checked.
        /// </summary>
        public override bool IsTimeImmediate()
        {
            return Of(Def.Process).IsTimeImmediate();
        }
    }
}
