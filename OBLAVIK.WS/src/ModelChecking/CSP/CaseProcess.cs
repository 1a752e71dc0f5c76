/*
 * Models a guarded multi-way choice in which the first branch whose guard evaluates to true
 * decides what the process does. Processes, Conditions and MyRoles are parallel arrays, and the
 * methods index them together by branch number. Stepping and the enabled-event and current-event
 * queries try the guards in order against the VM's global environment and delegate to the chosen
 * branch. ClearConstant (when cloning) and Instantiate rebuild the branch list and drop or
 * collapse branches whose guards become constant. InstantiateChannels, ForwardSynthesize and
 * GenerateOrchestrationProcess rebuild the children. The role queries gather role names from guard
 * variables and from the branches.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.ModelChecking;

namespace OBLAVIK.ModelChecking.CSP
{
    public sealed class CaseProcess : ProcessBase
    {
        /// <summary>
        /// Branch bodies; Processes[i] runs when Conditions[i] is the first guard to evaluate true.
        /// </summary>
        private ProcessBase[] Processes;
        /// <summary>
        /// Branch guards, parallel to Processes; the constructor reads Conditions[i] for every i
        /// below Processes.Length, so this array must be at least that long.
        /// </summary>
        private Expression[] Conditions;

        /// <summary>
        /// Optional role per branch, parallel to Processes; a null entry means the branch takes the
        /// role passed in by the caller in IsStronglyConnected and ForwardSynthesize.
        /// </summary>
        private string[] MyRoles;
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="processes"></param>
        /// <param name="conds"></param>
        /// <param name="roles"></param>
        public CaseProcess(ProcessBase[] processes, Expression[] conds, string[] roles)
            : base()
        {
            this.Processes = processes;
            this.Conditions = conds;
            this.MyRoles = roles;

            // The ID is a "?" marker followed by one "guardID:childID;" entry per branch, and the
            // whole string is then passed through InitializeProcessID. For two branches the input
            // reads "?g0:p0;g1:p1;", where g is the ID given to each guard's text and p each
            // child's ProcessID. Roles take no part, so two instances that differ only in MyRoles
            // build the same input.
            StringBuilder b = new StringBuilder("?");
            for (int i = 0; i < Processes.Length; i++)
            {
                b.Append(Specification.DataManager.InitializeProcessID(Conditions[i].ToString()));
                b.Append(":");
                b.Append(Processes[i].ProcessID);
                b.Append(";");
            }

            this.ProcessID = Specification.DataManager.InitializeProcessID(b.ToString());
        }

        /// <summary>
        /// Builds an ordered union without duplicates: for each branch, the child's globals come
        /// first, then the guard's variables, and each name is added only if it is not yet present.
        /// </summary>
        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            List<string> unionSet = new List<string>();

            for (int i = 0; i < Conditions.Length; i++)
            {
                List<string> processSet = Processes[i].GetGlobalVariables(visitedDef);
                foreach (string tmp in processSet)
                {
                    if (!unionSet.Contains(tmp))
                        unionSet.Add(tmp);
                }

                {
                    Expression ex = Conditions[i];
                    // Guard variable sets are built lazily here; ClearConstant, Instantiate,
                    // GetInitialRole and GetAllRoles read Vars without this check, so they rely on
                    // it being built already.
                    if(ex.Vars == null)
                        ex.BuildVars();

                    foreach (string tmp in ex.Vars)
                    {
                        if (!unionSet.Contains(tmp))
                            unionSet.Add(tmp);
                    }
                }
            }

            return unionSet;
        }

        /// <summary>
        /// Takes the step of the first branch whose guard is true; when no guard holds, the only
        /// move is to Stop with the TERMINATION event, carrying over eStep's environment, channels
        /// and mappings.
        /// </summary>
        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            //Stop process can be used to resolve the right-recursion
            List<string> gReads = new List<string>();
            // gReads is created once, before the loop, so it accumulates whatever Evaluate records
            // for every guard tried, including earlier false ones, and all of it is attached to
            // the chosen branch's moves.
            for (int i = 0; i < Processes.Length; i++)
            {
                Expression condition = Conditions[i];
                ProcessBase process = Processes[i];

                Expressions.Environment globalEnv = eStep.GlobalEnv;

                Expression reducedExpr = EvaluatorDenotational.Evaluate(condition, globalEnv, new List<string>(), gReads);

                // Each guard must reduce to a BoolConstant. Guards are tried strictly in array
                // order, so an earlier true guard shadows any later one.
                if ((reducedExpr as BoolConstant).Value)
                {
                    //the first condition holds good
                    List<VM> allMoves = process.MoveOneStep(eStep, evt);

                    // Read variables are attached to each resulting VM, and only when at least one
                    // was recorded.
                    if (gReads.Count > 0)
                    {
                        foreach (VM eStep2 in allMoves)
                        {
                            eStep2.AddGVariablesToRead(gReads);
                        }
                    }

                    return allMoves;
                }
            }

            //all false
            List<VM> allMoves2 = new List<VM>(1);
            {
                Stop stop = new Stop();

                // Example: with guards x>0 and x<0 and x equal to 0, no branch fires and this
                // single Stop move is the whole result.
                allMoves2.Add(new VM(stop, TERMINATION, eStep.GlobalEnv, eStep.Channels, eStep.ServiceChannels, eStep.MessageDataMapping, eStep.ChannelDataMapping));
                return allMoves2;
            }
        }

        public override string ToString()
        {
            // A single branch prints as "if" directly followed by the guard text and the body in
            // braces, with no space after "if". More branches print a "case {" block with one
            // "guard:process" line each.
            if (Processes.Length == 1)
            {
                return "if" + Conditions[0] + "{" + Processes[0].ToString() + "}";
            }

            StringBuilder b = new StringBuilder();
            b.AppendLine("case {");
            for (int i = 0; i < Processes.Length; i++)
            {
                Expression c = Conditions[i];
                ProcessBase p = Processes[i];
                b.AppendLine(c + ":" + p.ToString());
            }
            b.AppendLine("}");
            return b.ToString();
        }

        /// <summary>
        /// Uses the same first-true-guard selection as MoveOneStep, but without read tracking. When
        /// no guard holds, an empty list is returned rather than a Stop.
        /// </summary>
        public override List<string> GetEnabled(VM eStep)
        {
            for (int i = 0; i < Processes.Length; i++)
            {
                Expression condition = Conditions[i];
                ProcessBase process = Processes[i];

                Expression reducedExpr = EvaluatorDenotational.Evaluate(condition, eStep.GlobalEnv);
                //use the first condition
                if ((reducedExpr as BoolConstant).Value)
                {
                    return process.GetEnabled(eStep);
                }
            }

            return new List<string>(0);
        }

        /// <summary>
        /// Mirrors GetEnabled: delegates to the first branch whose guard is true, and otherwise
        /// returns an empty list.
        /// </summary>
        public override List<string> GetCurrentEvents(VM eStep)
        {
            for (int i = 0; i < Processes.Length; i++)
            {
                Expression condition = Conditions[i];
                ProcessBase process = Processes[i];
                Expressions.Environment globalEnv = eStep.GlobalEnv;

                Expression reducedExpr = EvaluatorDenotational.Evaluate(condition, globalEnv);
                if ((reducedExpr as BoolConstant).Value)
                {
                    //use the first condition
                    return process.GetCurrentEvents(eStep);
                }
            }

            return new List<string>(0);
        }

        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            // Without cloning, children and guards are rewritten in place inside the existing
            // arrays and this same instance is returned, so no branch is dropped or collapsed.
            if (!needClone)
            {
                for (int i = 0; i < Processes.Length; i++)
                {
                    Processes[i] = Processes[i].ClearConstant(avoidsVars, constMapping, needClone);
                    Conditions[i] = Conditions[i].ClearConstant(avoidsVars, constMapping, needClone);
                }
                return this;
            }

            List<ProcessBase> newProcesses = new List<ProcessBase>(Processes.Length);
            List<Expression> newExprs = new List<Expression>(Processes.Length);
            List<string> newRoles = new List<string>(Processes.Length);

            for (int i = 0; i < Processes.Length; i++)
            {
                Expression newExpr = Conditions[i].ClearConstant(avoidsVars, constMapping, needClone);
                // Reads Vars directly, so the cleared guard must carry a built variable set. A
                // guard with no variables left is evaluated with a null environment. A false
                // result has no else, which drops that branch.
                if (newExpr.Vars.Count == 0)
                {
                    Expression reducedExpr = EvaluatorDenotational.Evaluate(newExpr, null);
                    if ((reducedExpr as BoolConstant).Value)
                    {
                        // A constant-true guard with no earlier branch kept becomes the whole
                        // result, since every earlier guard was constant false and no later branch
                        // can be reached. If an earlier guard still has variables, this branch is
                        // kept instead and the loop goes on. Example: guards [false, x>0, true,
                        // y>0] keep x>0, true and y>0, in that order.
                        if (newProcesses.Count == 0)
                        {
                            return Processes[i].ClearConstant(avoidsVars, constMapping, needClone);
                        }
                        else
                        {
                            newExprs.Add(newExpr);
                            newRoles.Add(MyRoles[i]);
                            newProcesses.Add(Processes[i].ClearConstant(avoidsVars, constMapping, needClone));
                        }
                    }
                }
                else
                {
                    newExprs.Add(newExpr);
                    newRoles.Add(MyRoles[i]);
                    newProcesses.Add(Processes[i].ClearConstant(avoidsVars, constMapping, needClone));
                }
            }

            ProcessBase returnProcess = null;

            if (newProcesses.Count > 0)
            {
                // The roles of the kept branches stay in step with them by index.
                returnProcess = new CaseProcess(newProcesses.ToArray(), newExprs.ToArray(), newRoles.ToArray());
            }
            else
            {
                // Here Skip is returned when every guard is constantly false, as Instantiate
                // does in the same case.
                returnProcess = new Skip();
            }

            return returnProcess;
        }

        /// <summary>
        /// Uses the same pruning as the cloning path of ClearConstant, except that guards are
        /// always cleared with cloning and children are rebuilt through Instantiate.
        /// </summary>
        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping)
        {
            List<ProcessBase> newProcesses = new List<ProcessBase>(Processes.Length);
            List<Expression> newExprs = new List<Expression>(Processes.Length);
            List<string> newRoles = new List<string>(Processes.Length);

            for (int i = 0; i < Processes.Length; i++)
            {
                Expression newExpr = Conditions[i].ClearConstant(avoidsVars, constMapping, true);

                if (newExpr.Vars.Count == 0)
                {
                    Expression reducedExpr = EvaluatorDenotational.Evaluate(newExpr, null);
                    if ((reducedExpr as BoolConstant).Value)
                    {
                        if (newProcesses.Count == 0)
                        {
                            return Processes[i].Instantiate(avoidsVars, constMapping);
                        }
                        newExprs.Add(newExpr);
                        newRoles.Add(MyRoles[i]);

                        ProcessBase p = Processes[i].Instantiate(avoidsVars, constMapping);
                        newProcesses.Add(p);
                    }
                }
                else
                {
                    newExprs.Add(newExpr);
                    newRoles.Add(MyRoles[i]);
                    ProcessBase p = Processes[i].Instantiate(avoidsVars, constMapping);
                    newProcesses.Add(p);
                }
            }

            if (newProcesses.Count > 0)
            {
                return new CaseProcess(newProcesses.ToArray(), newExprs.ToArray(), newRoles.ToArray());
            }
            else
            {
                return new Skip();
            }
        }

        /// <summary>
        /// Only the children are rebuilt. The new CaseProcess reuses the same Conditions and
        /// MyRoles array instances, so an in-place ClearConstant on either instance also rewrites
        /// the other's guards.
        /// </summary>
        public override ProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels)
        {
            List<ProcessBase> newProcesses = new List<ProcessBase>(Processes.Length);
            for (int i = 0; i < Processes.Length; i++)
            {
                ProcessBase p = Processes[i].InstantiateChannels(visitedDef, channels);
                newProcesses.Add(p);
            }

            return new CaseProcess(newProcesses.ToArray(), Conditions, MyRoles);
        }

        /// <summary>
        /// For each branch, the roles named by the guard's variables are used, mapped through
        /// GetRoleName with nulls and in-guard duplicates skipped. A guard naming no role falls
        /// back to the branch's own initial roles. The results of all branches are concatenated, so
        /// a role can appear more than once.
        /// </summary>
        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            List<string> returnList = new List<string>(Conditions.Length);
            for (int i = 0; i < Conditions.Length; i++)
            {
                List<string> tmpList = new List<string>(Conditions.Length);
                foreach (string tmpIter in Conditions[i].Vars)
                {
                    string tmp = OBLAVIK.ModelChecking.Ultility.Ultility.GetRoleName(tmpIter);
                    if (tmp != null && !tmpList.Contains(tmp))
                    {
                        tmpList.Add(tmp);
                    }
                }

                if (tmpList.Count == 0)
                {
                    tmpList = Processes[i].GetInitialRole(visitedDef);
                }

                returnList.AddRange(tmpList);
            }

            return returnList;
        }

        /// <summary>
        /// Get All the roles 
        /// </summary>
        /// <param name="roles"></param>
        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
            // Adds into the caller's roles list: for each branch, the guard's roles come first,
            // skipping any already present, and then whatever the branch adds itself.
            for (int i = 0; i < Conditions.Length; i++)
            {
                foreach (string tmpIter in Conditions[i].Vars)
                {
                    string tmp = OBLAVIK.ModelChecking.Ultility.Ultility.GetRoleName(tmpIter);
                    if (tmp != null && !roles.Contains(tmp))
                    {
                        roles.Add(tmp);
                    }
                }

                Processes[i].GetAllRoles(visitedDef, roles);
            }
        }

        /// <summary>
        /// Check if the given process is strongly connected process, one that involves only one role and does not have external choice
        /// That is, it is deterministic. Given any actions, it will move deterministically. Here we do not consider the variable or condition.
        /// 
        /// It involves only one role.
        /// </summary>
        /// <param name="initRole"></param>
        /// <returns></returns>
        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            for (int i = 0; i < Processes.Length; i++)
            {
                // Every branch's role must match initRole when both are non-null. Each branch is
                // then checked under its own role, or under initRole when it has none.
                if (initRole != null && MyRoles[i] != null && initRole != MyRoles[i])
                {
                    return false;
                }

                // The loop stops at the first failing branch, so later branches are not checked;
                // with no branches the result is true.
                bool tempBool = Processes[i].IsStronglyConnected(visitedDef, MyRoles[i] ?? initRole, endRole);
                if (!tempBool)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Synthesize the process to a distributed system
        /// </summary>
        /// <param name="definitionDatabase"></param>
        /// <param name="initRole"></param>
        /// <returns></returns>
        public override ProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            // Each branch is synthesized under its own role when it has one, and otherwise under
            // initRole. The rebuilt CaseProcess keeps the original guard and role arrays.
            List<ProcessBase> newProcesses = new List<ProcessBase>(Processes.Length);

            for (int i = 0; i < Processes.Length; i++)
            {
                ProcessBase processConnected;

                if (MyRoles[i] != null && MyRoles[i] != initRole)
                {
                    processConnected = Processes[i].ForwardSynthesize(definitionDatabase, visitedDef, channels, MyRoles[i], endRole);
                }
                else
                {
                    processConnected = Processes[i].ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, endRole);
                }

                newProcesses.Add(processConnected);
            }

            CaseProcess cp = new CaseProcess(newProcesses.ToArray(), Conditions, MyRoles);

            // Only the first branch's role decides whether the whole choice is wrapped by
            // Choreography.ConnectRoles, and only when initRole is set and differs from it. This
            // indexing needs at least one branch.
            if (MyRoles[0] != null && MyRoles[0] != initRole && initRole != null)
            {
                return Choreography.ConnectRoles(initRole, MyRoles[0], channels, cp);
            }
            else
            {
                return cp;
            }
        }

        /// <summary>
        /// Generate the distributed orchestration process based on the higher-level language. This process is the process that 
        /// with the projection function
        /// </summary>
        /// <param name="visitedDef"></param>
        /// <param name="role"></param>
        /// <param name="variableCount"></param>
        /// <returns></returns>
        public override ProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, IntConstant variableCount, Dictionary<string, Definition> synthesisDefinitions)
        {
            // Every branch is projected for role first. Whether the guards are kept then depends
            // only on the first branch's role.
            List<ProcessBase> newProcesses = new List<ProcessBase>(Processes.Length);

            for (int i = 0; i < Processes.Length; i++)
            {
                ProcessBase processConnected;

                processConnected = Processes[i].GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);

                newProcesses.Add(processConnected);
            }

            // When the first branch's role is set and differs from role, the guards are dropped
            // and the projected branches become an external choice among those that are not Stop.
            if (MyRoles[0] != null && MyRoles[0] != role)
            {
                //It should only contain choice among inputs, and all choices will have one common output event
                List<ProcessBase> newProcesses2 = new List<ProcessBase>(Processes.Length);
                // Example: projections [Stop, P, Stop] give P alone, [Stop, Stop] give Stop, and
                // [P, Stop, Q] give an IndexExternalChoice of P and Q.
                foreach (ProcessBase pTemp in newProcesses)
                {
                    if (!(pTemp is Stop))
                    {
                        newProcesses2.Add(pTemp);
                    }
                }

                //Means remove this branch as it might mean termination
                if (newProcesses2.Count == 0)
                {
                    return new Stop();
                }
                else if (newProcesses2.Count == 1)
                {
                    return newProcesses2[0];
                }
                
                return new IndexExternalChoice(newProcesses2);
            }
            else
            {
                // Otherwise the guards stay, and the projected branches are wrapped in a new
                // CaseProcess that shares the original Conditions and MyRoles arrays.
                return new CaseProcess(newProcesses.ToArray(), Conditions, MyRoles);
            }
        }

        /// <summary>
        /// Every branch is visited, even after one reports true, and the result is true if any
        /// branch reported true.
        /// </summary>
        public override bool SetCutNumber(List<string> visitedDef)
        {
            bool isAbstracted = false;
            for (int i = 0; i < Processes.Length; i++)
            {
                if(Processes[i].SetCutNumber(visitedDef))
                    isAbstracted = true;
            }
            return isAbstracted;
        }

        /// <summary>
        /// Stops at the first branch that must be abstracted. The result is false when none must,
        /// including when there are no branches.
        /// </summary>
        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            for (int i = 0; i < Processes.Length; i++)
            {
                if (Processes[i].MustBeAbstracted(visitedDef))
                    return true;
            }

            return false;
        }
    }
}
