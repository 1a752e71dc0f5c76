/*
 * Models an event that updates the global variables. MoveOneStep runs the program on a variable
 * clone of the valuation, drops the program's own local variables when it declares any, checks the
 * ranges, and adds one step to P marked as a data operation. The event's name is worked out in the
 * valuation from before the program ran. The alphabet takes in the event unless it is τ.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// e{program} -> P: the event, which runs the program (assignments, if, while, local
    /// variables) on the global variables, then P. The variables the program declares (HasLocalVar)
    /// are dropped after it; every variable must stay in the range it is declared with.
    /// </summary>
    public sealed class DataOperationPrefix : CSPProcess
    {
        public Event Event;
        public Expression AssignmentExpr;
        public CSPProcess Process;
        public bool HasLocalVar;

        public DataOperationPrefix(Event evt, Expression assignment, CSPProcess process, bool hasLocalVar)
        {
            Event = evt;
            AssignmentExpr = assignment;
            Process = process;
            HasLocalVar = hasLocalVar;
            // The key joins the event's text with the IDs of the program and of P.
            ProcessID = CSPDataStore.DataManager.InitializeProcessID(Event + "{" + AssignmentExpr.ExpressionID + "}->" + Process.ProcessID);
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            Valuation newEnv = GlobalEnv.GetVariableClone();
            EvaluatorDenotational.Evaluate(AssignmentExpr, newEnv);
            // With x global and a declared t, x keeps the value the program gave it and t is
            // dropped; variables missing from the earlier valuation do not survive the step.
            if (HasLocalVar)
            {
                // only the variables that were there before the program are kept
                Valuation oldEnv = GlobalEnv.GetVariableClone();
                foreach (StringDictionaryEntryWithKey<ExpressionValue> entry in oldEnv.Variables._entries)
                {
                    if (entry != null)
                    {
                        entry.Value = newEnv.Variables[entry.Key];
                    }
                }
                newEnv = oldEnv;
            }
            // The range check sees the final valuation, after the local variables are gone.
            CSPDataStore.DataManager.CheckRanges(newEnv, AssignmentExpr);
            // GetEventID receives GlobalEnv, not newEnv, so a variable in the event shows its
            // value from before the program: a.x{x = x + 1} with x = 1 names the event with x as
            // 1.
            list.Add(new Configuration(Process, Event.GetEventID(GlobalEnv), null, newEnv, true));
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = Process.GetAlphabets(visitedDefinitionRefs);
            // τ is left out of the alphabet. An event with variables adds only its base name,
            // since its values are not known here, and a ground event adds its full ID.
            if (Event.BaseName != OBLAVIK.Common.Classes.Ultility.Ultility.TAU)
            {
                alphabet.Add(Event.ContainsVariable() ? Event.BaseName : Event.GetEventID(null));
            }
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = Process.GetGlobalVariables();
            vars.AddList(AssignmentExpr.GetVars());
            // Variables used in the event's expressions also count as global variables.
            if (Event.ExpressionList != null)
            {
                foreach (Expression expr in Event.ExpressionList)
                {
                    vars.AddList(expr.GetVars());
                }
            }
            return vars;
        }

        public override List<string> GetChannels()
        {
            return Process.GetChannels();
        }

        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new DataOperationPrefix(Event.ClearConstant(constMapping), AssignmentExpr.ClearConstant(constMapping), Process.ClearConstant(constMapping), HasLocalVar);
        }

        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }

        public override string ToString()
        {
            return Event + "{" + AssignmentExpr + "}->" + Process;
        }
    }
}
