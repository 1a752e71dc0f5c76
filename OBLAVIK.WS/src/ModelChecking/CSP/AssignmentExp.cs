/*
 * Models a step that runs an assignment expression and then behaves as a follow-on process.
 * MoveOneStep evaluates the expression on a cloned global environment and yields exactly one
 * successor state on the internal event "τ", recording which variables were written and read. The
 * remaining overrides either rebuild the node around a transformed body (constant clearing,
 * instantiation, channel renaming, synthesis) or pass the query straight through to the body. An
 * optional role ties the step to a participant when roles are checked, synthesized or projected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.ModelChecking.Specification;

namespace OBLAVIK.ModelChecking.CSP
{
    /// <summary>
    /// Action Prefix Definition, death: variables might be changed and caused deadlock by STOP
    /// </summary>
    public sealed class AssignmentExp : ProcessBase
    {
        /// <summary>
        /// The assignment to evaluate; several members check it for null before using it.
        /// </summary>
        private Expression AssignmentExpr;
        private ProcessBase Process;
        /// <summary>
        /// Role that owns this step; when null, role-aware methods carry on with the role handed in
        /// by the caller.
        /// </summary>
        private string MyRole;

        public AssignmentExp(Expression assign, ProcessBase process, string role)
        {
            this.AssignmentExpr = assign;
            this.Process = process;
            this.MyRole = role;
            // The ID joins the expression text and the body's ID with ";", so the role is not part
            // of it.
            this.ProcessID = DataManager.InitializeProcessID(AssignmentExpr + ";" + Process.ProcessID);
        }

        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            List<VM> newStep = new List<VM>(1);

            Expressions.Environment env = eStep.GlobalEnv;

            List<string> writtableVars = new List<string>();
            List<string> readableVars = new List<string>();
            // Evaluation writes into this clone, so the environment of eStep keeps its old values
            // for any other successor built from the same state.
            Expressions.Environment newEnv = env.GetClone();
            //the variables do not need to be cloned
            EvaluatorDenotational.Evaluate(AssignmentExpr, newEnv, writtableVars, readableVars);

            ProcessBase p = Process;
            // The body becomes the next process on the invisible event "τ"; channels and the data
            // mappings are passed on from eStep as they are.
            VM newVM = new VM(p, "τ", newEnv, eStep.Channels, eStep.ServiceChannels, eStep.MessageDataMapping, eStep.ChannelDataMapping);
            // Marks the variables gathered by the evaluation above as written and read in the new
            // state.
            newVM.AddGVariablesToWrite(writtableVars);
            newVM.AddGVariablesToRead(readableVars);
            
            newStep.Add(newVM);
            return newStep;
        }

        public override string ToString()
        {
            return "(" + AssignmentExpr + "->" + this.Process.ToString() + ")";
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            // Starts from the body's list and appends only assignment variables not already in it,
            // so each name appears once in the result.
            List<string> newResult = Process.GetGlobalVariables(visitedDef);

            if (AssignmentExpr != null)
            {
                //to see whether there is some variables not included in our list
                foreach (string str in AssignmentExpr.Vars)
                {
                    if (!newResult.Contains(str))
                        newResult.Add(str);
                }
            }

            return newResult;
        }

        public override List<string> GetEnabled(VM eStep)
        {
            List<string> enabledInLastState = new List<string>(1);
            // An assignment is always offered as exactly one "τ" step, whatever the current
            // variable values are.
            enabledInLastState.Add("τ");

            if (AssignmentExpr != null)
            {
                // Evaluated against a throwaway clone, so the state's environment is untouched and
                // the result is discarded.
                Expressions.Environment env = eStep.GlobalEnv.GetClone();
                EvaluatorDenotational.Evaluate(AssignmentExpr, env);
            }

            return enabledInLastState;
        }

        public override List<string> GetCurrentEvents(VM eStep)
        {
            List<string> newResult = new List<string>(1);
            newResult.Add("τ");
            return newResult;
        }

        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (needClone)
            {
                // Clone mode builds a new node from the cleared expression and body, leaving this
                // instance unchanged.
                Expression newExpr = AssignmentExpr.ClearConstant(avoidsVars, constMapping, needClone);
                AssignmentExp newResult = new AssignmentExp(newExpr, Process.ClearConstant(avoidsVars, constMapping, needClone), this.MyRole);
                return newResult;
            }
            else
            {
                // In-place mode replaces the body and expression on this instance and returns it.
                Process = Process.ClearConstant(avoidsVars, constMapping, needClone);

                if (AssignmentExpr != null)
                {
                    AssignmentExpr = AssignmentExpr.ClearConstant(avoidsVars, constMapping, needClone);
                }

                return this;
            }

        }

        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping)
        {
            ProcessBase newProcess = Process.Instantiate(avoidsVars, constMapping);
            Expression newExpr = AssignmentExpr.ClearConstant(avoidsVars, constMapping, true);
            return new AssignmentExp(newExpr, newProcess, this.MyRole);
        }

        public override ProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels)
        {
            ProcessBase newProcess = Process.InstantiateChannels(visitedDef, channels);
            return new AssignmentExp(this.AssignmentExpr, newProcess, MyRole);
        }

        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            List<string> res = new List<string>(1);
            // The list is new, so this holds exactly when MyRole is set; otherwise the initial
            // roles come from the body.
            if (MyRole != null && !res.Contains(MyRole))
            {
                res.Add(MyRole);
            }
            if (res.Count == 0)
            {
                res = this.Process.GetInitialRole(visitedDef);
            }
            return res;
        }
        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            // A step owned by one role cannot directly follow a different, known incoming role.
            if (initRole != null && MyRole != null && initRole != MyRole)
            {
                return false;
            }
            else
            {
                // The body is checked from this node's role when it has one, else from the role
                // that was handed in.
                return Process.IsStronglyConnected(visitedDef, this.MyRole ?? initRole, endRole);
            }
        }
        public override ProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            ProcessBase res = null;
            if (this.MyRole != null)
            {
                // Synthesis of the body starts from this node's role if set, otherwise from the
                // incoming role.
                res = this.Process.ForwardSynthesize(definitionDatabase, visitedDef, channels, this.MyRole, endRole);
            }
            else
            {
                res = this.Process.ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, endRole);
            }
            res = new AssignmentExp(this.AssignmentExpr, res, MyRole);
            // When the incoming role and this node's role are both known and differ, ConnectRoles
            // wraps the result to link initRole to MyRole.
            if (this.MyRole != null && this.MyRole != initRole && initRole != null)
            {
                res = Choreography.ConnectRoles(initRole, this.MyRole, channels, res);
            }
            return res;
        }
        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
            if (MyRole != null && !roles.Contains(MyRole))
            {
                roles.Add(MyRole);
            }
            Process.GetAllRoles(visitedDef, roles);
        }
        public override ProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, Expressions.ExpressionClass.IntConstant variableCount, Dictionary<string, Definition> synthesisDefinitions)
        {
            ProcessBase res = Process.GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);
            // The projection for another role keeps only the body; the assignment stays only in
            // its own role's projection.
            if (this.MyRole != role)
            {
                return res;
            }
            else
            {
                return new AssignmentExp(this.AssignmentExpr, res, MyRole);
            }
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
