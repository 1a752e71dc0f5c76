/*
 * Models a guarded process that behaves as its body only while a boolean condition holds in the
 * current global environment and offers nothing otherwise. Step, enabled-event and current-event
 * queries evaluate the condition first and delegate to the body only when it is true; stepping
 * also marks the variables the condition read in every successor. Constant clearing in clone mode
 * and instantiation fold a condition left with no variables, replacing the guard by its body or by
 * Stop. Role queries take roles from the condition's variables, and synthesis and projection
 * rebuild the guard around the transformed body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.ModelChecking.Specification;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.CSP
{
    /// <summary>
    /// ( [Condition] -> P) ~ guard
    /// </summary>
    public sealed class GuardProcess : ProcessBase
    {
        /// <summary>
        /// Body that runs while the condition is true.
        /// </summary>
        private ProcessBase Process;
        /// <summary>
        /// Condition that must evaluate to a BoolConstant; the step and query methods cast the
        /// result directly.
        /// </summary>
        private Expression Condition;
        /// <summary>
        /// Owning role used in connectivity checks, synthesis and projection; initial roles come
        /// from the condition's variables instead.
        /// </summary>
        private string MyRole;

        public GuardProcess(ProcessBase process, Expression cond, string role)
        {
            this.Process = process;
            this.Condition = cond;
            this.MyRole = role;

            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("[");
            // The condition's text is turned into an ID of its own before it is placed between the
            // brackets and the body's ID.
            strBuilder.Append(DataManager.InitializeProcessID(Condition.ToString()));
            strBuilder.Append("]");
            strBuilder.Append(this.Process.ProcessID.ToString());


            this.ProcessID = DataManager.InitializeProcessID(strBuilder.ToString());
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            List<string> newResult = Process.GetGlobalVariables(visitedDef);

            // Variable lists are built on demand when missing, before the loop below reads them.
            if (Condition.Vars == null)
            {
                Condition.BuildVars();
            }

            foreach (string str in Condition.Vars)
            {
                if (!newResult.Contains(str))
                    newResult.Add(str);
            }

            return newResult;
        }


        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            Expressions.Environment e = eStep.GlobalEnv;

            List<string> variablesUsed = new List<string>();
            // Read variables are collected into variablesUsed; the written list is a throwaway
            // because a guard only reads.
            Expression newCond = EvaluatorDenotational.Evaluate(Condition, e, new List<String>(), variablesUsed);
            if ((newCond as BoolConstant).Value)
            {
                List<VM> results = Process.MoveOneStep(eStep, evt);
                // Each successor from the body is marked as having read the condition's variables,
                // so the read of the guard is charged to the step that passes it.
                if (variablesUsed.Count > 0)
                {
                    foreach (VM vm in results)
                    {
                        vm.AddGVariablesToRead(variablesUsed);
                    }
                }
                return results;
            }
            else
            {
                // A false guard blocks: no successor for any event.
                return new List<VM>(0);
            }
        }

        /// <summary>
        /// PrintClearly the string content of this process
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "([" + Condition + "]" + Process.ToString() + ")";
        }


        public override List<string> GetEnabled(VM eStep)
        {
            Expression newCond = EvaluatorDenotational.Evaluate(Condition, eStep.GlobalEnv);
            if ((newCond as BoolConstant).Value)
            {
                // Offers the body's events only while the guard holds in the current environment.
                return Process.GetEnabled(eStep);
            }
            else
            {
                return new List<string>(0);
            }
        }

        public override List<string> GetCurrentEvents(VM eStep)
        {
            Expressions.Environment e = eStep.GlobalEnv;

            Expression newCond = EvaluatorDenotational.Evaluate(Condition, e);
            if ((newCond as BoolConstant).Value)
            {
                return Process.GetCurrentEvents(eStep);
            }
            else
            {
                return new List<string>(0);
            }
        }

        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (needClone)
            {
                Expression newCondition = Condition.ClearConstant(avoidsVars, constMapping, needClone);
                // No variables left means the condition is constant; with a null environment, e.g.
                // [1 < 2] evaluates to true and the guard disappears.
                if (newCondition.Vars.Count == 0)
                {
                    //simplfied by clear constant
                    BoolConstant evaluatedBool = (BoolConstant)EvaluatorDenotational.Evaluate(newCondition, null);
                    if (evaluatedBool.Value)
                    {
                        //no branchcondition, because it is independent in the variable evaluation
                        return Process.ClearConstant(avoidsVars, constMapping, needClone);
                    }
                    else
                        return new Stop();
                }
                else
                {
                    // A condition that still has variables keeps the guard around the cleared
                    // body.
                    return new GuardProcess(Process.ClearConstant(avoidsVars, constMapping, needClone), newCondition, MyRole);
                }
            }
            else
            {
                // The condition is replaced by its simplified expression.
                Condition = Condition.ClearConstant(avoidsVars, constMapping, needClone);
                Process = Process.ClearConstant(avoidsVars, constMapping, needClone);
                return this;
            }
        }

        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping)
        {
            // Always clears into a copy so this node is left unchanged.
            Expression newCondition = Condition.ClearConstant(avoidsVars, constMapping, true);

            // Same folding as clone-mode ClearConstant: a constant true condition leaves the
            // instantiated body, a constant false one leaves Stop.
            if (newCondition.Vars.Count == 0)
            {
                //simplfied by clear constant
                BoolConstant evaluatedBool = (BoolConstant)EvaluatorDenotational.Evaluate(newCondition, null);
                if (evaluatedBool.Value)
                {
                    //no branchcondition, because it is independent in the variable evaluation
                    return Process.Instantiate(avoidsVars, constMapping);
                }
                else
                    return new Stop();
            }

            ProcessBase newProcess = Process.Instantiate(avoidsVars, constMapping);
            return new GuardProcess(newProcess, newCondition, this.MyRole);
        }

        public override ProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels)
        {
            ProcessBase newProcess = Process.InstantiateChannels(visitedDef, channels);

            return new GuardProcess(newProcess, Condition, this.MyRole);
        }
        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            List<string> res = new List<string>(1);
            // Roles come from the condition's variables by their names; MyRole is not consulted
            // here.
            foreach (string v in this.Condition.Vars)
            {
                string vRole = Ultility.Ultility.GetRoleName(v);
                if (vRole != null && !res.Contains(vRole))
                {
                    res.Add(vRole);
                }
            }
            if (res.Count == 0)
            {
                // Only when no variable names a role are the initial roles taken from the body.
                res = this.Process.GetInitialRole(visitedDef);
            }
            return res;
        }

        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {

            // Adds each role named by a condition variable once, then lets the body add its own
            // roles to the same list.
            foreach (string v in Condition.Vars)
            {
                string vRole = Ultility.Ultility.GetRoleName(v);
                if (vRole != null && !roles.Contains(vRole))
                {
                    roles.Add(vRole);
                }
            }
            Process.GetAllRoles(visitedDef, roles);
        }

        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            // A guard owned by one role cannot follow a different, known incoming role.
            if (initRole != null && MyRole != null && initRole != MyRole)
            {
                return false;
            }
            else
            {
                return Process.IsStronglyConnected(visitedDef, this.MyRole ?? initRole, endRole);
            }
        }

        public override ProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            ProcessBase res = null;
            if (this.MyRole != null)
            {
                // The body is synthesized from this guard's role if set, otherwise from the
                // incoming one.
                res = this.Process.ForwardSynthesize(definitionDatabase, visitedDef, channels, this.MyRole, endRole);
            }
            else
            {
                res = this.Process.ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, endRole);
            }
            res = new GuardProcess(res, this.Condition, MyRole);

            // If both roles are known and differ, ConnectRoles links initRole to MyRole around the
            // guarded result.
            if (this.MyRole != null && this.MyRole != initRole && initRole != null)
            {
                res = Choreography.ConnectRoles(initRole, this.MyRole, channels, res);
            }
            return res;
        }
        public override ProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, IntConstant variableCount, Dictionary<string, Definition> synthesisDefinitions)
        {
            ProcessBase p = this.Process.GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);
            // For another role's projection the guard is dropped and only the body's projection
            // remains.
            if (MyRole != role)
            {
                return p;
            }
            return new GuardProcess(p, this.Condition, this.MyRole);
        }

        public override bool SetCutNumber(List<string> visitedDef)
        {
            return Process.SetCutNumber(visitedDef);
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            return Process.MustBeAbstracted(visitedDef);
        }

    }
}
