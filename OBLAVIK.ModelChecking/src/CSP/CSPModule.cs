/*
 * Defines two process terms of a CSP-style model: Sequence runs one process until it terminates
 * and then continues with another, and DefinitionRef stands for a call of a named definition with
 * argument expressions. Both answer the ProcessBase queries used while exploring states
 * (successors, enabled, fair and current events) and the static passes (alphabets, global
 * variables, channels, name conflicts). A DefinitionRef resolves its body lazily through
 * GetProcess, which evaluates the arguments, builds a textual key and caches the instantiated body
 * in the data manager's DefinitionInstanceDatabase. ClearConstant either clones or rewrites in
 * place, while Instantiate substitutes constants and, for these two types, builds new objects
 * rather than changing the receiver.
 */
using System;
using System.Text;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.ModelChecking;
using OBLAVIK.ModelChecking.Ultility;
using Environment = OBLAVIK.ModelChecking.Expressions.Environment;

namespace OBLAVIK.ModelChecking.CSP
{
    /// <summary>
    /// Sequential composition; most methods treat a leading Skip as already finished and simply
    /// forward to SecondProcess.
    /// </summary>
    public class Sequence : ProcessBase
    {
        /// <summary>
        /// FirstProcess and SecondProcess are reassigned by ClearConstant when it rewrites in
        /// place.
        /// </summary>
        private ProcessBase FirstProcess;
        protected ProcessBase SecondProcess;

        public Sequence(ProcessBase firstProcess, ProcessBase secondProcess)
        {
            this.FirstProcess = firstProcess;
            this.SecondProcess = secondProcess;
            // With a leading Skip the term behaves as the second process alone, so it shares that
            // process's ID; otherwise both IDs are joined, e.g. IDs "a" and "b" give ";a=b".
            if (firstProcess is CSP.Skip)
            {
                ProcessID = SecondProcess.ProcessID;
            }
            else
            {
                ProcessID = ";" + this.FirstProcess.ProcessID + "=" + SecondProcess.ProcessID;
            }
        }

        /// <summary>
        /// Successors come only from FirstProcess; SecondProcess cannot move until FirstProcess
        /// takes a TERMINATION step.
        /// </summary>
        public override List<VM> MoveOneStep(VM eStep, String evt)
        {
            if (this.FirstProcess is CSP.Skip)
            {
                return this.SecondProcess.MoveOneStep(eStep, evt);
            }
            else
            {
                List<VM> result = this.FirstProcess.MoveOneStep(eStep, evt);
                if (result.Count > 0)
                {
                    for (int i = 0; i < result.Count; i++)
                    {
                        VM target = result[i];
                        // A terminating step of the first part becomes an internal τ step straight
                        // into SecondProcess, so the sequence itself does not terminate here.
                        if (target.Event == ProcessBase.TERMINATION)
                        {
                            //Not hidden, but renamed as 'tau'
                            target.Event = "τ";
                            target.Process = this.SecondProcess;
                        }
                        else
                        {
                            // Any other step keeps the sequence: the successor of the first part
                            // is wrapped again with the same SecondProcess.
                            Sequence newSequence = new Sequence(target.Process, this.SecondProcess);
                            target.Process = newSequence;
                        }
                        // Writing target back keeps the list correct whether VM is a reference or
                        // a value type.
                        result[i] = target;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Both parts are checked against the same shared table and visited list.
        /// </summary>
        public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef)
        {
            FirstProcess.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
            SecondProcess.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            // The first part's list is extended in place with the second part's variables through
            // Ultility.AddList.
            List<string> mergedList = FirstProcess.GetGlobalVariables(visitedDef);
            Ultility.Ultility.AddList(mergedList, SecondProcess.GetGlobalVariables(visitedDef));
            return mergedList;
        }

        public override List<string> GetChannels(List<string> visitedDef)
        {
            List<string> mergedList = FirstProcess.GetChannels(visitedDef);
            Ultility.Ultility.AddList(mergedList, SecondProcess.GetChannels(visitedDef));
            return mergedList;
        }

        public override String ToString()
        {
            return "(" + FirstProcess.ToString() + ";" + SecondProcess.ToString() + ")";
        }

        /// <summary>
        /// The alphabet covers both parts, unlike the step methods, because the second part's
        /// events can still happen later; with a leading Skip only SecondProcess counts.
        /// </summary>
        public override List<String> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            if (FirstProcess is CSP.Skip)
            {
                return SecondProcess.GetAlphabets(visitedDefinitionRefs);
            }
            else
            {
                List<string> mergedAlphabet = SecondProcess.GetAlphabets(visitedDefinitionRefs);
                Ultility.Ultility.AddList(mergedAlphabet, FirstProcess.GetAlphabets(visitedDefinitionRefs));
                return mergedAlphabet;
            }
        }

        /// <summary>
        /// Only the first part's events are enabled now; TERMINATION is reported as τ to match the
        /// renaming done in MoveOneStep.
        /// </summary>
        public override List<String> GetEnabled(VM eStep)
        {
            if (FirstProcess is CSP.Skip)
            {
                return SecondProcess.GetEnabled(eStep);
            }
            else
            {
                List<String> firstResult = FirstProcess.GetEnabled(eStep);
                if (firstResult.Contains(TERMINATION))
                {
                    firstResult.Add("τ");
                    firstResult.Remove(TERMINATION);
                }
                return firstResult;
            }
        }

        /// <summary>
        /// Fair events come from whichever part is active; no TERMINATION renaming happens here.
        /// </summary>
        public override List<String> GetFairEvents(VM eStep, bool isWeak, bool isLive)
        {
            if (FirstProcess is CSP.Skip)
            {
                return SecondProcess.GetFairEvents(eStep, isWeak, isLive);
            }
            else
            {
                return FirstProcess.GetFairEvents(eStep, isWeak, isLive);
            }
        }

        /// <summary>
        /// Same rule as GetEnabled: the first part's current events, with TERMINATION shown as τ.
        /// </summary>
        public override List<String> GetCurrentEvents(VM eStep)
        {
            if (FirstProcess is CSP.Skip)
            {
                return SecondProcess.GetCurrentEvents(eStep);
            }
            else
            {
                List<String> firstResult = FirstProcess.GetCurrentEvents(eStep);
                if (firstResult.Contains(TERMINATION))
                {
                    firstResult.Add("τ");
                    firstResult.Remove(TERMINATION);
                }
                return firstResult;
            }
        }

        /// <summary>
        /// With needClone the term is rebuilt from cleared copies of both parts and the constructor
        /// recomputes ProcessID; without it both fields are replaced in place and this object is
        /// returned with its old ProcessID. A leading Skip drops the wrapper in either mode.
        /// </summary>
        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (FirstProcess is CSP.Skip)
            {
                return SecondProcess.ClearConstant(avoidsVars, constMapping, needClone);
            }
            else if (needClone)
            {
                Sequence clonedProcess = new Sequence(this.FirstProcess.ClearConstant(avoidsVars, constMapping, needClone),
                    SecondProcess.ClearConstant(avoidsVars, constMapping, needClone));
                return clonedProcess;
            }
            else
            {
                this.FirstProcess = this.FirstProcess.ClearConstant(avoidsVars, constMapping, needClone);
                this.SecondProcess = SecondProcess.ClearConstant(avoidsVars, constMapping, needClone);
                return this;
            }
        }

        /// <summary>
        /// Always builds a new term; a leading Skip is dropped, so the result is just the
        /// instantiated second part.
        /// </summary>
        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping, DataManagerBase dataManager)
        {
            if (FirstProcess is Skip)
            {
                return SecondProcess.Instantiate(avoidsVars, constMapping, dataManager);
            }
            else
            {
                return new Sequence(
                    FirstProcess.Instantiate(avoidsVars, constMapping, dataManager),
                    SecondProcess.Instantiate(avoidsVars, constMapping, dataManager));
            }
        }
    }

    /// <summary>
    /// A call of a named definition with argument expressions. Def is not set by the constructor
    /// and must be assigned before any method reads its body or parameters; parameters match
    /// Def.LocalVariables by position.
    /// </summary>
    public sealed class DefinitionRef : ProcessBase
    {        
        public String Name;
        public Expression[] Args;
        public Definition Def;

        readonly Specification Specification;
        
        public DefinitionRef(Specification spec, string name, Expression[] args)
        {
            Name = name;
            Args = args;
            this.Specification = spec;
        }

        /// <summary>
        /// Resolves this call to its instantiated body. Arguments with no variables are used as
        /// written and the rest are evaluated in global; their texts form a key, e.g. P with
        /// arguments 1 and n where n is 3 gives "P(1,3)". Calls with equal keys share one cached
        /// body, so a body is instantiated once per distinct argument list.
        /// </summary>
        public ProcessBase GetProcess(Environment global)
        {
            ProcessBase returnValue;

            Expression[] parameterValues = new Expression[Args.Length];
            String extra = Name + "(";
            for (int i = 0; i < Args.Length; i++)
            {
                Expression arg = Args[i];
                if (arg.Vars.Count == 0)   //If no variable, then always evaluated to same result
                {
                    extra = extra + arg.ToString();
                    parameterValues[i] = arg;
                }
                else
                {
                    Expression value = EvaluatorDenotational.Evaluate(arg, global);
                    parameterValues[i] = value;
                    extra = extra + value.ToString();
                }
                
                if(i < Args.Length - 1)
                    extra = extra + ",";
            }
            extra = extra + ")";

            // On a cache hit the stored body is returned and this object's ProcessID is left
            // unchanged.
            if (this.Specification.DataManager.DefinitionInstanceDatabase.ContainsKey(extra))
            {
                return Specification.DataManager.DefinitionInstanceDatabase[extra];
            }
            else
            {
                // Parameter names map by position to the argument values; Dictionary.Add throws if
                // two parameters share a name, and Def.LocalVariables needs at least Args.Length
                // entries.
                Dictionary<string, Expression> mapping = new Dictionary<string, Expression>(Args.Length);
                for (int i = 0; i < parameterValues.Length; i++)
                {
                    mapping.Add(Def.LocalVariables[i], parameterValues[i]);
                }
                
                // The ID is registered for the key, set on this reference and copied onto the new
                // body, so both carry the same ID.
                base.ProcessID = this.Specification.DataManager.InitializeProcessID(extra);

                returnValue = Def.Process.Instantiate(new List<string>(), mapping, Specification.DataManager);
                returnValue.ProcessID = ProcessID;
                this.Specification.DataManager.DefinitionInstanceDatabase.Add(extra, returnValue);
            }

            return returnValue;
        }

        /// <summary>
        /// Each query resolves the body through GetProcess in the step's global environment and
        /// forwards to it; the cache makes repeated resolution of the same key a lookup.
        /// </summary>
        public override List<VM> AmpleTau(VM eStep, List<string> hidingEvents, List<string> procPath, bool returnOnlyIfPORApplicable)
        {
            return GetProcess(eStep.GlobalEnv).AmpleTau(eStep, hidingEvents, procPath, returnOnlyIfPORApplicable);
        }

        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            return GetProcess(eStep.GlobalEnv).MoveOneStep(eStep, evt);
        }

        public override String ToString()
        {
            return Name + "(" + Ultility.Ultility.PPStringList(Args) + ")";
        }

        /// <summary>
        /// A user-declared alphabet for Name in AlphaDatabase takes priority: it is instantiated
        /// with the parameters bound to the raw argument expressions and is accepted only if no
        /// variable remains.
        /// </summary>
        public override List<String> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {            
            if (this.Specification.AlphaDatabase.ContainsKey(Name))
            {
                Dictionary<string, Expression> constMapping = new Dictionary<string, Expression>();
                for (int i = 0; i < Args.Length; i++)
                {
                    String parameterName = Def.LocalVariables[i];
                    constMapping.Add(parameterName, Args[i]);
                }

                EventCollection collection = this.Specification.AlphaDatabase[Name].Instantiate(new List<string>(), constMapping, Specification.DataManager);
                if (!collection.ContainsVariable())
                {
                    return collection.GetAllEvents();
                }

                StringBuilder builder = new StringBuilder();
                builder.AppendLine("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + Name + ".");
                builder.AppendLine("CAUSE - Process " + Name + " is invoked with gloabl variables as parameters!");
                builder.AppendLine("REMEDY - 1) Avoid passing global variable as parameters  2) Or manually specify the alphabet of process " + Name + " using the following syntax: \n\r\t #alphabet " + Name + " {X}; \n\rwhere X is a set of event names with no variables.");

                throw new RuntimeException(builder.ToString());
            }
            else
            {
                // Without a declared alphabet the body must be unfolded, which needs arguments
                // free of variables.
                foreach (var para in Args)
                {
                    if (para.Vars.Count > 0)
                    {
                        StringBuilder builder = new StringBuilder();
                        builder.AppendLine("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + Name + ".");
                        builder.AppendLine("CAUSE - Process " + Name + " is invoked with gloabl variables as parameters!");
                        builder.AppendLine("REMEDY - Manually specify the alphabet of process " + Name + " using the following syntax: \n\r\t #alphabet " + Name + " {X}; \n\rwhere X is a set of events.");

                        throw new RuntimeException(builder.ToString());
                    }
                }
                // visitedDefinitionRefs maps each definition already being unfolded to the
                // ProcessID it was entered with. Meeting the same name with the same ID is a
                // recursive loop whose events are already being collected, so it adds nothing; a
                // different ID means recursion with changed arguments, which this method rejects.
                if (visitedDefinitionRefs.ContainsKey(Name))
                {
                    if (visitedDefinitionRefs[Name] != ProcessID)
                    {
                        StringBuilder builder = new StringBuilder();
                        builder.AppendLine("ERROR - OBLAVIK FAILED to calculate the alphabet of process " + Name + ".");
                        builder.AppendLine("CAUSE - Process " + Name + " is recursively invoked with different parameters!");
                        builder.AppendLine("REMEDY - Manually specify the alphabet of process " + Name + " using the following syntax: \n\r\t #alphabet " + Name + " {X}; \n\rwhere X is a set of events.");

                        throw new RuntimeException(builder.ToString());
                    }
                    else
                    {
                        return new List<string>();
                    }
                }
                else
                {
                    // The map is copied so names recorded on this branch are not seen by sibling
                    // branches of the caller.
                    Dictionary<string, string> newVisitedDefinitionRefs = new Dictionary<string, string>();
                    foreach (string key in visitedDefinitionRefs.Keys)
                    {
                        newVisitedDefinitionRefs.Add(key, visitedDefinitionRefs[key]);
                    }
                    newVisitedDefinitionRefs.Add(Name, ProcessID);
                    // A null environment is enough because every argument was shown above to have
                    // no variables, so GetProcess evaluates nothing.
                    return GetProcess(null).GetAlphabets(newVisitedDefinitionRefs);
                }
            }
        }

        /// <summary>
        /// A definition already on the path is skipped, ending recursion; a copy of the list is
        /// extended so sibling branches stay independent.
        /// </summary>
        public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef)
        {
            if (visitedDef.Contains(Name))
            {
                return;
            }

            List<string> newVisitedDef = new List<string>(visitedDef);
            newVisitedDef.Add(Name);
            Def.Process.CheckNameConflictBetweenSynAndLocalAction(table, newVisitedDef);
        }

        /// <summary>
        /// Collects, without duplicates, the variables used in the arguments and then those of the
        /// body; a definition already on the path contributes nothing.
        /// </summary>
        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            if (visitedDef.Contains(Name))
            {
                return new List<string>(0);
            }

            List<string> mergedList = new List<string>();

            foreach (Expression e in Args)
            {
                foreach (string var in e.Vars)
                {
                    if (!mergedList.Contains(var)) mergedList.Add(var);
                }
            }

            List<string> newVisitedDef = new List<string>(visitedDef);
            newVisitedDef.Add(Name);
            List<string> list = Def.Process.GetGlobalVariables(newVisitedDef);
            foreach (string var in list)
            {
                if (!mergedList.Contains(var)) mergedList.Add(var);
            }

            return mergedList;
        }

        /// <summary>
        /// Channels come only from the body, with the same name-based recursion guard.
        /// </summary>
        public override List<string> GetChannels(List<string> visitedDef)
        {
            if (visitedDef.Contains(Name))
            {
                return new List<string>(0);
            }
            List<string> newVisitedDef = new List<string>(visitedDef);
            newVisitedDef.Add(Name);
            return Def.Process.GetChannels(newVisitedDef);
        }

        public override List<String> GetEnabled(VM eStep)
        {
            return GetProcess(eStep.GlobalEnv).GetEnabled(eStep);
        }

        public override List<String> GetFairEvents(VM eStep, bool isWeak, bool isLive)
        {
            return GetProcess(eStep.GlobalEnv).GetFairEvents(eStep, isWeak, isLive);
        }

        public override List<String> GetCurrentEvents(VM eStep)
        {
            return GetProcess(eStep.GlobalEnv).GetCurrentEvents(eStep);
        }

        /// <summary>
        /// With needClone a new reference with cleared argument copies is built. If Def is known it
        /// is shared; if not, the clone is appended to CSPTreeWalker.dlist and a null entry to
        /// CSPTreeWalker.dtokens. Without needClone the arguments are replaced in place and this
        /// object is returned.
        /// </summary>
        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (needClone)
            {
                Expression[] clonedArgs = new Expression[Args.Length];
                for (int i = 0; i < Args.Length; i++)
                {
                    Expression newExp = Args[i].ClearConstant(avoidsVars, constMapping, needClone);
                    clonedArgs[i] = newExp;
                }

                DefinitionRef clonedProc = new DefinitionRef(this.Specification, Name, clonedArgs);
                if (this.Def == null)
                {
                    CSPTreeWalker.dlist.Add(clonedProc);
                    CSPTreeWalker.dtokens.Add(null);                    
                }
                else
                {
                    clonedProc.Def = this.Def;
                }
                
                return clonedProc;
            }
            else
            {
                for (int i = 0; i < Args.Length; i++)
                {
                    Args[i] = Args[i].ClearConstant(avoidsVars, constMapping, needClone);
                }

                return this;
            }
        }

        /// <summary>
        /// Produces a new reference with constants substituted into copies of the arguments and an
        /// ID registered for the resulting text; unlike GetProcess it neither instantiates the body
        /// nor touches the cache.
        /// </summary>
        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping, DataManagerBase dataManager)
        {
            Expression[] newargs = new Expression[Args.Length];
            StringBuilder builder = new StringBuilder(Name + "(");
            for (int i = 0; i < Args.Length; i++)
            {
                Expression newArg = Args[i].ClearConstant(avoidsVars, constMapping, true);
                // An argument left without variables is evaluated now, e.g. N+1 with N mapped to 1
                // becomes 2, and its variable list is reset to empty; arguments still holding
                // variables are kept for GetProcess to evaluate later.
                if (newArg.Vars.Count == 0)
                {
                    Expression val = EvaluatorDenotational.Evaluate(newArg, null);
                    builder.Append(val.ToString());
                    val.Vars = new List<string>();
                    newargs[i] = val;
                }
                else
                {
                    builder.Append(newArg.ToString());
                    newargs[i] = newArg;
                }
                if (i < Args.Length - 1)
                    builder.Append(",");
            }
            builder.Append(")");
            DefinitionRef instance = new DefinitionRef(Specification, Name, newargs);
            // The definition is shared with the new reference, not copied.
            instance.Def = Def;
            instance.ProcessID = dataManager.InitializeProcessID(builder.ToString());
            return instance;
        }
    }
}
