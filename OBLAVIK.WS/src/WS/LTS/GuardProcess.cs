/*
 * Gates a process behind a boolean condition. Each step, synchronous output or input and
 * enabled-event query goes to the inner process only while the condition evaluates to true in the
 * configuration's global valuation, and is empty otherwise. ClearConstant can fold the guard away
 * into the inner process or Stop. In the synthesis methods MyRole is the role that evaluates the
 * guard: a different initial role fails the connectivity check, forward synthesis adds a
 * connection from the initial role to MyRole, and orchestration generation keeps the guard only in
 * MyRole's own process.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;

namespace OBLAVIK.WS.LTS
{
    /// <summary>
    /// A guarded process [cond]P: it moves as P while the condition holds in the current valuation.
    /// The condition reads the variables of one role (MyRole), which decides the choice.
    /// </summary>
    public sealed class GuardProcess : WSProcessBase
    {
        /// <summary>
        /// Body that runs while the condition holds.
        /// </summary>
        private readonly WSProcessBase Process;
        /// <summary>
        /// Must evaluate to a BoolConstant, since Holds and ClearConstant unbox the result as one.
        /// </summary>
        private readonly Expression Condition;
        /// <summary>
        /// May be null; the synthesis methods then carry on with the role passed in.
        /// </summary>
        private readonly string MyRole;

        public GuardProcess(WSProcessBase process, Expression cond, string role)
        {
            Process = process;
            Condition = cond;
            MyRole = role;
            // The condition's own registered ID is nested in brackets before the body's ID, so
            // guards differ by both condition and body.
            ProcessID = DataManager.InitializeProcessID("[" + DataManager.InitializeProcessID(Condition.ToString()) + "]" + Process.ProcessID);
        }

        /// <summary>
        /// Re-evaluated on every call against the configuration's valuation, so the guard can open
        /// or close as variables change between steps.
        /// </summary>
        private bool Holds(Configuration eStep)
        {
            return (EvaluatorDenotational.Evaluate(Condition, eStep.GlobalEnv) as BoolConstant).Value;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            // A false guard gives no successors, so in that state the guarded process cannot move
            // at all.
            return Holds(eStep) ? Process.MoveOneStep(eStep, evt) : new List<Configuration>(0);
        }

        public override List<Configuration> SyncOutput(Configuration eStep)
        {
            return Holds(eStep) ? Process.SyncOutput(eStep) : new List<Configuration>(0);
        }

        public override List<Configuration> SyncInput(Configuration eStep, string syncChannel, Expression[] values)
        {
            return Holds(eStep) ? Process.SyncInput(eStep, syncChannel, values) : new List<Configuration>(0);
        }

        public override List<string> GetEnabled(Configuration eStep)
        {
            // Kept in step with MoveOneStep: a closed guard offers no events either.
            return Holds(eStep) ? Process.GetEnabled(eStep) : new List<string>(0);
        }

        public override string ToString()
        {
            return "([" + Condition + "]" + Process + ")";
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            // The body's variables with the condition's variables merged into the same list.
            List<string> result = Process.GetGlobalVariables(visitedDef);
            OBLAVIK.Common.Classes.Ultility.Ultility.AddList(result, Condition.GetVars());
            return result;
        }

        /// <summary>
        /// A condition without variables left is decided here: the process itself when it holds,
        /// Stop when it does not.
        /// </summary>
        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // Constants are substituted first, so [N > 0]P with N mapped to 3 leaves no variables
            // and is decided at once: 3 > 0 is true, so the cleared P replaces the guard. A null
            // valuation is enough because nothing is left to look up.
            Expression newCondition = Condition.ClearConstant(constMapping);
            if (!newCondition.HasVar)
            {
                if ((EvaluatorDenotational.Evaluate(newCondition, null) as BoolConstant).Value)
                {
                    return Process.ClearConstant(constMapping);
                }
                return new Stop();
            }
            // Variables remain, so the guard is rebuilt around the cleared body and keeps its
            // role.
            return new GuardProcess(Process.ClearConstant(constMapping) as WSProcessBase, newCondition, MyRole);
        }

        public override WSProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels, string portNumber)
        {
            // Only the body is renamed; the condition is passed on unchanged.
            return new GuardProcess(Process.InstantiateChannels(visitedDef, channels, portNumber), Condition, MyRole);
        }

        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            // If the condition reads variables of roles A and B, the result is [A, B] with
            // duplicates skipped; if none of its variables maps to a role, the body's initial
            // roles are used instead.
            List<string> roles = new List<string>(1);
            foreach (string v in Condition.GetVars())
            {
                string role = OBLAVIK.WS.Ultility.Ultility.GetRoleName(v);
                if (role != null && !roles.Contains(role))
                {
                    roles.Add(role);
                }
            }
            return roles.Count == 0 ? Process.GetInitialRole(visitedDef) : roles;
        }

        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
            // Adds the roles of the condition's variables without duplicates before collecting the
            // body's roles into the same list.
            foreach (string v in Condition.GetVars())
            {
                string role = OBLAVIK.WS.Ultility.Ultility.GetRoleName(v);
                if (role != null && !roles.Contains(role))
                {
                    roles.Add(role);
                }
            }
            Process.GetAllRoles(visitedDef, roles);
        }

        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            // The guard has to be evaluated by MyRole, so control arriving at a different known
            // role fails the check.
            if (initRole != null && MyRole != null && initRole != MyRole)
            {
                return false;
            }
            // The body is checked from MyRole, or from initRole when the guard has no role.
            return Process.IsStronglyConnected(visitedDef, MyRole ?? initRole, endRole);
        }

        public override WSProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            // The body is synthesized as if control starts at MyRole, and the guard is then put
            // back around it.
            WSProcessBase result = Process.ForwardSynthesize(definitionDatabase, visitedDef, channels, MyRole ?? initRole, endRole);
            result = new GuardProcess(result, Condition, MyRole);
            // When control arrives at another role, ConnectRoles builds the connection from
            // initRole to MyRole around the guarded process using the incoming channels.
            if (MyRole != null && initRole != null && MyRole != initRole)
            {
                result = Choreography.ConnectRoles(initRole, MyRole, channels, result);
            }
            return result;
        }

        public override WSProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, IntConstant variableCount, Dictionary<string, Definition> synthesisDefinitions)
        {
            WSProcessBase p = Process.GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);
            // Only MyRole's projection keeps the guard; every other role gets the body's
            // projection unguarded, including every role when MyRole is null.
            return MyRole != role ? p : new GuardProcess(p, Condition, MyRole);
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            // The guard adds no need of its own, so the answer is the body's.
            return Process.MustBeAbstracted(visitedDef);
        }
    }
}
