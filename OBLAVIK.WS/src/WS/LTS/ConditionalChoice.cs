/*
 * Models an if-then-else process that has no step of its own. Each stepping and query method
 * evaluates the condition against the current global valuation and delegates wholly to one branch.
 * ClearConstant settles the choice statically once substitution leaves the condition without
 * variables. The role-based methods treat MyRole as the role that owns the decision, and they read
 * further roles from the condition's variables through GetRoleName. When an orchestration is
 * generated for a role that does not own the decision, the choice becomes an external choice
 * between the two generated branches.
 */
using System.Collections.Generic;
using System.Linq;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.Assertion;

namespace OBLAVIK.WS.LTS
{
    public class ConditionalChoice : WSProcessBase
    {
        WSProcessBase FirstProcess;
        WSProcessBase SecondProcess;
        Expression ConditionalExpression;

        string MyRole;

        public ConditionalChoice(WSProcessBase firstProcess, WSProcessBase secondProcess, Expression conditionExpression, string role)
        {
            FirstProcess = firstProcess;
            SecondProcess = secondProcess;
            ConditionalExpression = conditionExpression;
            this.MyRole = role;

            // The ID joins the first branch's ID, an ID interned for the condition text and the
            // second branch's ID with "@", so the two branch orders stay distinct.
            ProcessID = DataStore.DataManager.InitializeProcessID(FirstProcess.ProcessID + "@" + DataStore.DataManager.InitializeProcessID(ConditionalExpression.ToString()) + "@" + SecondProcess.ProcessID);

        }

        //If condition does not satisfy, goes to otherwise
        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            ExpressionValue con = EvaluatorDenotational.Evaluate(ConditionalExpression, eStep.GlobalEnv);
            // The condition must evaluate to a BoolConstant. It is evaluated again on each call,
            // so MoveOneStep, the Sync methods and GetEnabled pick the same branch for the same
            // environment.
            if ((con as BoolConstant).Value == true)
                return FirstProcess.MoveOneStep(eStep, evt);
            else
                return SecondProcess.MoveOneStep(eStep, evt);
        }

        public override List<Configuration> SyncOutput(Configuration eStep)
        { 
            ExpressionValue con = EvaluatorDenotational.Evaluate(ConditionalExpression, eStep.GlobalEnv);
            if ((con as BoolConstant).Value == true)
                return FirstProcess.SyncOutput(eStep);
            else
                return SecondProcess.SyncOutput(eStep);
        }
        public override List<Configuration> SyncInput(Configuration eStep, string syncChannel, Expression[] values)
        {
            ExpressionValue con = EvaluatorDenotational.Evaluate(ConditionalExpression, eStep.GlobalEnv);
            if ((con as BoolConstant).Value == true)
                return FirstProcess.SyncInput(eStep, syncChannel, values);
            else
                return SecondProcess.SyncInput(eStep, syncChannel, values);
        }


        public override string ToString()
        {
            return "if " + ConditionalExpression + " {" + FirstProcess.ToString() + "} else {" + SecondProcess.ToString() + "}";
        }




        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            // The result is the second branch's variables, then the first branch's, then the
            // condition's, merged through AddList into one list.
            List<string> varList = SecondProcess.GetGlobalVariables(visitedDef);
            OBLAVIK.Common.Classes.Ultility.Ultility.AddList(varList, FirstProcess.GetGlobalVariables(visitedDef));
            OBLAVIK.Common.Classes.Ultility.Ultility.AddList(varList, ConditionalExpression.GetVars());
            return varList;
        }
        public override List<string> GetEnabled(Configuration eStep)
        {
            ExpressionValue con = EvaluatorDenotational.Evaluate(ConditionalExpression, eStep.GlobalEnv);
            if ((con as BoolConstant).Value == true)
                return FirstProcess.GetEnabled(eStep);
            else
                return SecondProcess.GetEnabled(eStep);

        }
        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            Expression newCond = ConditionalExpression.ClearConstant(constMapping);

            // For example, the condition x > 0 with the mapping x to 3 becomes closed and
            // evaluates to true, so only the first branch survives. If the mapping lacks x, both
            // branches are substituted and the choice is kept with the partly substituted
            // condition.
            if (!newCond.HasVar)
            {
                ExpressionValue con = EvaluatorDenotational.Evaluate(newCond, (Valuation)null);
                if ((con as BoolConstant).Value == true)
                    return FirstProcess.ClearConstant(constMapping);
                else
                    return SecondProcess.ClearConstant(constMapping);
            }
            else
            {
                ProcessBase newProc1 = FirstProcess.ClearConstant(constMapping);
                ProcessBase newProc2 = SecondProcess.ClearConstant(constMapping);
                return new ConditionalChoice(newProc1 as WSProcessBase, newProc2 as WSProcessBase, newCond, this.MyRole);
            }
        }

        public override WSProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels, string portNumber)
        {
            WSProcessBase p1 = FirstProcess.InstantiateChannels(visitedDef, channels, portNumber);
            WSProcessBase p2 = SecondProcess.InstantiateChannels(visitedDef, channels, portNumber);

            // Channel instantiation leaves the condition unchanged and renames channels only
            // inside the branches.
            return new ConditionalChoice(p1, p2, this.ConditionalExpression, this.MyRole);
        }



        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            List<string> roles = new List<string>(1);

            //A condition can only contain vars from one role thus no need to do union
            List<string> vars = this.ConditionalExpression.GetVars();
            // Roles come from the condition's variables. Variables for which GetRoleName returns
            // null are skipped, and duplicates are added once.
            foreach (string v in vars)
            {
                string role = OBLAVIK.WS.Ultility.Ultility.GetRoleName(v);
                if (role != null)
                {
                    if (!roles.Contains(role))
                        roles.Add(role);
                }
            }

            // Only the first branch is consulted for the fallback, so roles that appear only in
            // the second branch are not reported here.
            if (roles.Count == 0)
            {
                //it may be the case that is a client does not have the role selected
                roles = FirstProcess.GetInitialRole(visitedDef);
            }

            return roles;
        }

        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
            List<string> vars = this.ConditionalExpression.GetVars();
            foreach (string v in vars)
            {
                string role = OBLAVIK.WS.Ultility.Ultility.GetRoleName(v);
                if (role != null)
                {
                    if (!roles.Contains(role))
                        roles.Add(role);
                }
            }

            // Both branches add to the caller's shared list, so GetAllRoles gathers every role in
            // the subtree without duplicates.
            FirstProcess.GetAllRoles(visitedDef, roles);
            SecondProcess.GetAllRoles(visitedDef, roles);
        }

        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            // The check fails when a known incoming role differs from the role that owns the
            // decision. Otherwise both branches must pass.
            if (initRole != null && this.MyRole != null && initRole != this.MyRole)
                return false;
            else
            {
                // Both branches are checked starting from this choice's role, or from the incoming
                // role when MyRole is null.
                return FirstProcess.IsStronglyConnected(visitedDef, this.MyRole ?? initRole, endRole)
                       && SecondProcess.IsStronglyConnected(visitedDef, this.MyRole ?? initRole, endRole);
            }
        }


        public override WSProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            WSProcessBase p1 = null;
            WSProcessBase p2 = null;

            // When a decision role is set, both branches are synthesized as if control starts at
            // that role. Otherwise they inherit the incoming role.
            if (this.MyRole != null)
            {
                p1 = FirstProcess.ForwardSynthesize(definitionDatabase, visitedDef, channels, this.MyRole, endRole);
                p2 = SecondProcess.ForwardSynthesize(definitionDatabase, visitedDef, channels, this.MyRole, endRole);
            }
            else
            {
                p1 = FirstProcess.ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, endRole);
                p2 = SecondProcess.ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, endRole);
            }

            ConditionalChoice c = new ConditionalChoice(p1, p2, this.ConditionalExpression, this.MyRole);

            // When control arrives from a different known role, the result of
            // Choreography.ConnectRoles for the incoming role, MyRole and channels is returned in
            // place of the bare choice.
            if (this.MyRole != null && this.MyRole != initRole && initRole != null)
                return Choreography.ConnectRoles(initRole, this.MyRole, channels, c);
            else
                return c;
        }

        public override WSProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, IntConstant variableCount,
                                               Dictionary<string, Definition> synthesisDefinitions)
        {
            // Both branches are generated for the requested role before the shape of the result is
            // decided, so both paths return processes built for that same role.
            WSProcessBase p1 = FirstProcess.GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);
            WSProcessBase p2 = SecondProcess.GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);

            if (this.MyRole != role)
            {
                //if role is not my role we need to perform external choice branching
                List<WSProcessBase> plist = new List<WSProcessBase>(2);
                plist.Add(p1);
                plist.Add(p2);
                return new IndexExternalChoice(plist);
            }

            // The owning role keeps the original condition, which it can evaluate itself.
            return new ConditionalChoice(p1, p2, this.ConditionalExpression, this.MyRole);
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            // Abstraction is needed if either branch needs it.
            return FirstProcess.MustBeAbstracted(visitedDef) || SecondProcess.MustBeAbstracted(visitedDef);
        }
    }
}
