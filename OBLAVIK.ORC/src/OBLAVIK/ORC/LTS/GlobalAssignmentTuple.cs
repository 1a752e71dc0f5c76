using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.ModelChecking;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// The assignments {x := e, ...} of an OBLAVIKEvent call. It is passed to the event as a
    /// value; the event's step applies it (MoveOneStep) to the valuation of the new state, which
    /// the event has copied: each right-hand side is evaluated in that valuation, in order.
    /// </summary>
    public sealed class GlobalAssignmentTuple : ORCProcessBase
    {
        public List<GlobalAssignment> Assignments;

        public GlobalAssignmentTuple(List<GlobalAssignment> assignments)
        {
            Assignments = assignments;
            ProcessID = DataManager.InitializeProcessID(ORCConstant.GLOBAL_VAR_ASSGN_TUPLE_CONST + ToString());
        }

        public override bool IsValue()
        {
            return true;
        }

        /// <summary>
        /// Changes eStep.GlobalEnv in place; the result is the step of the assignment itself.
        /// </summary>
        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            ORCValuation env = eStep.GlobalEnv as ORCValuation;
            foreach (GlobalAssignment assignment in Assignments)
            {
                env.Variables[assignment.Var.Var] = ORCDenotational.Evaluate(assignment.Value, env);
            }
            return new List<Configuration> { new ORCConfiguration(new Stop(), new SignalConstant(), "τ", null, env) };
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> vars = new OBLAVIK.ORC.Ultility.HashSet<string>();
            foreach (GlobalAssignment assignment in Assignments)
            {
                vars = vars.Union(assignment.Value.FreeVariables());
            }
            return vars;
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            return new GlobalAssignmentTuple(Assignments.ConvertAll(a => a.ClearConstant(constMapping)));
        }

        public override string ToString()
        {
            return "{" + string.Join(",", Assignments) + "}";
        }
    }
}
