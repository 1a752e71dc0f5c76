/*
 * Models a two-way if/else process whose guard, read against the global environment, selects
 * FirstProcess when true and SecondProcess when false. Stepping and the event queries re-evaluate
 * the guard on every call and delegate to the selected branch. MoveOneStep also attaches the
 * global variables recorded during evaluation to each resulting VM. ClearConstant (when cloning)
 * and Instantiate collapse the choice to one branch when the rewritten guard has no variables
 * left. ForwardSynthesize pushes MyRole, or the caller's role when MyRole is null, down both
 * branches.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.ModelChecking;

namespace OBLAVIK.ModelChecking.CSP
{
    public class ConditionalChoice : ProcessBase
    {
          /// <summary>
          /// Branch taken when the guard evaluates to true.
          /// </summary>
          private ProcessBase FirstProcess;
          /// <summary>
          /// Branch taken when the guard evaluates to false, so one of the two branches is chosen
          /// on every evaluation.
          /// </summary>
          private ProcessBase SecondProcess;

          /// <summary>
          /// Guard; it must reduce to a BoolConstant wherever it is evaluated, and its Vars must
          /// already be built before GetGlobalVariables, ClearConstant, Instantiate or the role
          /// queries read them.
          /// </summary>
          private Expression ConditionalExpression;

          /// <summary>
          /// Role that owns the guard, or null; when null, IsStronglyConnected and
          /// ForwardSynthesize use the caller's role instead.
          /// </summary>
          private string MyRole;
        
        public ConditionalChoice(ProcessBase firstProcess, ProcessBase secondProcess, Expression conditionExpression, string role)
            : base()
        {
            FirstProcess = firstProcess;
            SecondProcess = secondProcess;
            ConditionalExpression = conditionExpression;
            MyRole = role;

            // The ID joins the first child's ID, the ID of the guard's text and the second child's
            // ID with "@", and passes the result through InitializeProcessID. MyRole is not
            // included, so the branch order affects the ID but the role does not.
            ProcessID =  Specification.DataManager.InitializeProcessID(FirstProcess.ProcessID + "@" + Specification.DataManager.InitializeProcessID(ConditionalExpression.ToString()) + "@" + SecondProcess.ProcessID);
        }

        public override List<VM> MoveOneStep(VM eStep, string evt)
        {

            Expressions.Environment globalEnv = eStep.GlobalEnv;
            // A fresh list per call collects what Evaluate records while reading the guard; it is
            // attached to each move only when it is not empty.
            List<string> gReads = new List<string>();
            Expression reducedExpr = EvaluatorDenotational.Evaluate(ConditionalExpression, globalEnv, new List<string>(), gReads);

            List<VM> allMoves;
            if ((reducedExpr as BoolConstant).Value)
            {
                allMoves = FirstProcess.MoveOneStep(eStep, evt);
            }
            else
            {
                allMoves = SecondProcess.MoveOneStep(eStep, evt);
            }

            if (gReads.Count > 0)
            {
                foreach (VM eStep2 in allMoves)
                {
                    eStep2.AddGVariablesToRead(gReads);
                }
            }

            return allMoves;
        }

        public override string ToString()
        {
            return "if " + ConditionalExpression + " {" + FirstProcess.ToString() + "} else {" + SecondProcess.ToString() + "}";
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            // The list returned by SecondProcess is extended in place, first through AddList with
            // FirstProcess's globals and then with any guard variables not yet present.
            List<string> returnResult = SecondProcess.GetGlobalVariables(visitedDef);
            Ultility.Ultility.AddList(returnResult, FirstProcess.GetGlobalVariables(visitedDef));



            foreach (string gVaribale in ConditionalExpression.Vars)
            {
                if (!returnResult.Contains(gVaribale))
                    returnResult.Add(gVaribale);
            }

            return returnResult;
        }

        /// <summary>
        /// There is no read tracking here, and no empty-result fallback, since a false guard
        /// selects SecondProcess.
        /// </summary>
        public override List<string> GetEnabled(VM eStep)
        {
            Expression reducedExpr = EvaluatorDenotational.Evaluate(ConditionalExpression, eStep.GlobalEnv);
            if ((reducedExpr as BoolConstant).Value)
            {
                return FirstProcess.GetEnabled(eStep);
            }
            else
            {
                return SecondProcess.GetEnabled(eStep);
            }
        }

        public override List<string> GetCurrentEvents(VM eStep)
        {
            Expression reducedExpr = EvaluatorDenotational.Evaluate(ConditionalExpression, eStep.GlobalEnv);
            // Only the cast and the branch queries sit inside the try. Any exception there is
            // rethrown as a RuntimeException carrying only the message, while an exception from
            // Evaluate above propagates unchanged.
            try
            {
                if ((reducedExpr as BoolConstant).Value)
                {
                    return FirstProcess.GetCurrentEvents(eStep);
                }
                else
                {
                    return SecondProcess.GetCurrentEvents(eStep);
                }
            }
            catch (Exception ex)
            {
                throw new RuntimeException(ex.Message); 
            }

        }

        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string,Expression> constMapping, bool needClone)
        {
            // Without cloning, both children and the guard are rewritten in place and this
            // instance is returned, even if the guard became constant.
            if (!needClone)
            {
                FirstProcess = FirstProcess.ClearConstant(avoidsVars, constMapping, needClone);
                SecondProcess = SecondProcess.ClearConstant(avoidsVars, constMapping, needClone);

                ConditionalExpression = ConditionalExpression.ClearConstant(avoidsVars, constMapping, needClone);
                return this;
            }
        

            Expression newExpr = ConditionalExpression.ClearConstant(avoidsVars, constMapping, needClone);

            // A guard left with no variables is evaluated once with a null environment, and the
            // choice collapses to the selected branch. For example, if clearing turns the guard
            // into 3>0, only the cleared FirstProcess is returned.
            if (newExpr.Vars.Count == 0)
            {
                Expression reducedExpr = EvaluatorDenotational.Evaluate(newExpr, null);
                if ((reducedExpr as BoolConstant).Value)
                {
                    return FirstProcess.ClearConstant(avoidsVars, constMapping, needClone);
                }
                else
                {
                    return SecondProcess.ClearConstant(avoidsVars, constMapping, needClone);
                }
            }
            else
            {
                ProcessBase p1 = FirstProcess.ClearConstant(avoidsVars, constMapping, needClone);
                ProcessBase p2 = SecondProcess.ClearConstant(avoidsVars, constMapping, needClone);
                return new ConditionalChoice(p1, p2, newExpr, MyRole);
            }
        }

        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping)
        {
            // The guard is always cleared with cloning here. The collapse rule matches the cloning
            // path of ClearConstant, with children rebuilt through Instantiate.
            Expression newExpr = ConditionalExpression.ClearConstant(avoidsVars, constMapping, true);

            if (newExpr.Vars.Count == 0)
            {
                Expression reducedExpr = EvaluatorDenotational.Evaluate(newExpr, null);
                if ((reducedExpr as BoolConstant).Value)
                {
                    return FirstProcess.Instantiate(avoidsVars, constMapping);
                }
                else
                {
                    return SecondProcess.Instantiate(avoidsVars, constMapping);
                }
            }
            else
            {
                ProcessBase p1 = FirstProcess.Instantiate(avoidsVars, constMapping);
                ProcessBase p2 = SecondProcess.Instantiate(avoidsVars, constMapping);
                return new ConditionalChoice(p1, p2, newExpr, MyRole);
            }
        }

        public override ProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels)
        {
            ProcessBase left = FirstProcess.InstantiateChannels(visitedDef, channels);
            ProcessBase right = SecondProcess.InstantiateChannels(visitedDef, channels);

            // Only the children are rebuilt; the new node shares the same guard object and role.
            return new ConditionalChoice(left, right, ConditionalExpression, MyRole);
        }

        /// <summary>
        /// Roles come from the guard's variables through GetRoleName, skipping nulls and
        /// duplicates. If the guard names none, only FirstProcess's initial roles are returned, and
        /// SecondProcess is not consulted.
        /// </summary>
        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            List<string> returnList = new List<string>(1);
            string tmp;
            foreach (string tmpIter in ConditionalExpression.Vars)
            {
                tmp = OBLAVIK.ModelChecking.Ultility.Ultility.GetRoleName(tmpIter);
                if (tmp != null && !returnList.Contains(tmp))
                {
                    returnList.Add(tmp);
                }
            }

            if (returnList.Count == 0)
            {
                returnList = FirstProcess.GetInitialRole(visitedDef);
            }

            return returnList;
        }

        /// <summary>
        /// Get All the roles that this process involves
        /// </summary>
        /// <param name="roles"></param>
        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
            // Adds into the caller's list: first the guard's roles that are not yet present, then
            // whatever both branches add.
            string tmp;
            foreach (string tmpIter in ConditionalExpression.Vars)
            {
                tmp = OBLAVIK.ModelChecking.Ultility.Ultility.GetRoleName(tmpIter);
                if (tmp != null && !roles.Contains(tmp))
                {
                    roles.Add(tmp);
                }
            }

            FirstProcess.GetAllRoles(visitedDef, roles);
            SecondProcess.GetAllRoles(visitedDef, roles);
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
            if (initRole != null && MyRole != null && initRole != MyRole)
            {
                return false;
            }
                
            // Both branches are checked against this node's own role, falling back to initRole
            // when it is null.
            return FirstProcess.IsStronglyConnected(visitedDef, MyRole ?? initRole, endRole) && SecondProcess.IsStronglyConnected(visitedDef, MyRole ?? initRole, endRole);
        }

        /// <summary>
        /// Synthesize the process to a distributed system
        /// </summary>
        /// <param name="definitionDatabase"></param>
        /// <param name="initRole"></param>
        /// <returns></returns>
        public override ProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            //further connected together
            ProcessBase processConnected1 = null, processConnected2 = null;
            // Both branches are synthesized under MyRole when it is set, and otherwise under
            // initRole.
            if (MyRole != null)
            {
                processConnected1 = FirstProcess.ForwardSynthesize(definitionDatabase, visitedDef, channels, MyRole, endRole);
                processConnected2 = SecondProcess.ForwardSynthesize(definitionDatabase, visitedDef, channels, MyRole, endRole);
            }
            else
            {
                processConnected1 = FirstProcess.ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, endRole);
                processConnected2 = SecondProcess.ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, endRole);
            }

            ConditionalChoice cp = new ConditionalChoice(processConnected1, processConnected2, ConditionalExpression, MyRole);

            // The rebuilt choice is handed to Choreography.ConnectRoles only when both roles are
            // set and differ; otherwise it is returned as it is.
            if (MyRole != null && MyRole != initRole && initRole != null)
            {
                return Choreography.ConnectRoles(initRole, MyRole, channels, cp);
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
            ProcessBase processConnected1 = null, processConnected2 = null;

            // Both branches are projected for role before the shape of this node is decided.
            processConnected1 = FirstProcess.GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);
            processConnected2 = SecondProcess.GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);

            // When MyRole differs from role, including when MyRole is null and role is not, the
            // guard is dropped and the two projections become an IndexExternalChoice. Stop results
            // are kept in that choice.
            if (MyRole != role)
            {
                List<ProcessBase> comm = new List<ProcessBase>(2);
                comm.Add(processConnected1);
                comm.Add(processConnected2);
                return new IndexExternalChoice(comm);
            }
            else
            {
                // When MyRole equals role, the guard is kept over the projected branches.
                ConditionalChoice cp = new ConditionalChoice(processConnected1, processConnected2, ConditionalExpression, MyRole);
                return cp;
            }
        }

        public override bool SetCutNumber(List<string> visitedDef)
        {
            // Both calls always run, as in GetAllRoles. The second branch is visited even when
            // the first reports true.
            return FirstProcess.SetCutNumber(visitedDef) | SecondProcess.SetCutNumber(visitedDef);
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            // The OR short-circuits, so SecondProcess is not checked once FirstProcess must be
            // abstracted.
            return FirstProcess.MustBeAbstracted(visitedDef) || SecondProcess.MustBeAbstracted(visitedDef);
        }
    }
}
