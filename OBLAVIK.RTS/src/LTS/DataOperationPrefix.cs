/*
 * Models an event that runs a program on the global variables before moving to its continuation.
 * MoveOneStep runs the program on a cloned valuation, checks variable ranges and returns a single
 * step to the continuation. The step's label is computed from the valuation as it was before the
 * program ran. The variables the program touches are kept so that GetGlobalVariables can report
 * them without re-walking the program.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// e{program} -> P: the event e, which runs the program (an assignment or a sequence of
    /// statements) on the global variables, then P.
    /// </summary>
    public sealed class DataOperationPrefix : RTSProcess
    {
        public Event Event;
        public Expression AssignmentExpr;
        public RTSProcess Process;
        public string[] LocalVariables;
        public List<string> ProgramVariables;

        public DataOperationPrefix(Event evt, Expression assignment, ProcessBase process, string[] localVariables, List<string> programVariables)
        {
            Event = evt;
            AssignmentExpr = assignment;
            Process = Of(process);
            LocalVariables = localVariables;
            // When no list is given, the variables are taken from the assignment; ClearConstant
            // passes null, so they are recomputed from the substituted program.
            ProgramVariables = programVariables ?? assignment.GetVars();
            ProcessID = RTSDataStore.DataManager.InitializeProcessID(Event + "{" + AssignmentExpr + "}->" + Process.ProcessID);
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            // The program writes into this clone by side effect, and Evaluate's return value is
            // not used, so eStep's valuation stays unchanged.
            Valuation env = eStep.GlobalEnv.GetVariableClone();
            EvaluatorDenotational.Evaluate(AssignmentExpr, env);
            // Ranges are checked after the whole program has run, against the new values.
            RTSDataStore.DataManager.CheckRanges(env, AssignmentExpr);
            // The label uses the old valuation, so with x = 1, e.x{x = x + 1} is labelled with 1,
            // not 2.
            string evt = Event.GetEventID(eStep.GlobalEnv);
            List<ZoneConfiguration> steps = new List<ZoneConfiguration>(1);
            steps.Add(new ZoneConfiguration(Process, evt, null, env, true, eStep.DBM));
            return steps;
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = Process.GetAlphabets(visitedDefinitionRefs);
            // An event with variables adds only its base name, since its values are not fixed
            // statically; otherwise its full ID, evaluated without a valuation.
            alphabet.Add(Event.ContainsVariable() ? Event.BaseName : Event.GetEventID(null));
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = new List<string>(Process.GetGlobalVariables());
            vars.AddList(ProgramVariables);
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

        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // LocalVariables is kept as it is; only the event, program and continuation are
            // substituted.
            return new DataOperationPrefix(Event.ClearConstant(constMapping), AssignmentExpr.ClearConstant(constMapping), Process.ClearConstant(constMapping), LocalVariables, null);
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
