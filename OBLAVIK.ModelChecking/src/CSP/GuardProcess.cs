/*
 * Wraps a process behind a boolean condition, shown as [cond]P, so that the process can act only
 * while the condition holds in the current global environment. The step queries (MoveOneStep,
 * GetEnabled, GetFairEvents, GetCurrentEvents) first evaluate the condition against the step's
 * GlobalEnv. If it is true they delegate to the inner process; otherwise they return an empty
 * list. Static queries such as channels, alphabets and name checks go straight to the inner
 * process. On their cloning paths, ClearConstant and Instantiate substitute constants into the
 * condition and, when no variables remain, fold the guard away into either the inner process or a
 * Stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.ModelChecking;

namespace OBLAVIK.ModelChecking.CSP
{

    public sealed class GuardProcess : ProcessBase
    {
        /// <summary>
        /// The guarded process; the in-place path of ClearConstant overwrites it.
        /// </summary>
        ProcessBase Process;
        /// <summary>
        /// The guard; every evaluation casts its result straight to BoolConstant, so it must
        /// evaluate to a boolean constant wherever it is evaluated.
        /// </summary>
        Expression Condition;
     

        public GuardProcess(ProcessBase process, Expression cond)
        {
            Process = process;
            Condition = cond;
        }

        public override List<String> GetGlobalVariables(List<String> visitedDef)
        {
            // Starts from the inner process's variables and appends each condition variable that
            // is not already in the list.
            List<string> result = Process.GetGlobalVariables(visitedDef);

            // Vars is filled lazily, so it has to be built here before it is enumerated.
            if (Condition.Vars == null)
                Condition.BuildVars();

            foreach (String s in Condition.Vars)
            {
                if (!result.Contains(s))
                    result.Add(s);
            }
            return result;
        }

        public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef)
        {
            Process.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
        }

        public override List<String> GetChannels(List<String> visitedDef)
        {
            List<string> result = Process.GetChannels(visitedDef);

            return result;
        }
        public override List<VM> MoveOneStep(VM eStep, String evt)
        {
            Expressions.Environment e = eStep.GlobalEnv;
            List<String> outputvars = new List<string>();

            // Whatever variable names the evaluator puts into outputvars are recorded on every
            // resulting step through AddGVariablesToRead, but only when the guard is true and
            // steps exist.
            Expression result = EvaluatorDenotational.Evaluate(Condition, e, new List<string>(), outputvars);
            // A false guard blocks the process completely: no step is produced, whatever the
            // event.
            if (((result as BoolConstant).Value))
            {
                List<VM> returns = Process.MoveOneStep(eStep, evt);
                if (outputvars.Count > 0)
                {
                    foreach (VM step in returns)
                        step.AddGVariablesToRead(outputvars);
                }
                return returns;
            }
            else
                return new List<VM>(0);
        }

        public override string ToString()
        {
            // Renders the condition in brackets in front of the inner process, with the whole
            // thing in parentheses.
            return "([" + Condition + "]" + Process.ToString() + ")";
        }

        public override List<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return Process.GetAlphabets(visitedDefinitionRefs);
        }

        #region OBLAVIK additions.

        public override List<String> GetEnabled(VM eStep)
        {
            // Unlike MoveOneStep, these queries do not record which variables the condition read.
            Expression e = EvaluatorDenotational.Evaluate(Condition, eStep.GlobalEnv);
            bool result = (e as BoolConstant).Value;
            if (result)
                return Process.GetEnabled(eStep);
            else
                return new List<String>(0);
        }


        public override List<String> GetFairEvents(VM eStep, bool isWeak, bool isLive)
        {
            Expressions.Environment e = eStep.GlobalEnv;

            Expression result = EvaluatorDenotational.Evaluate(Condition, e);
            if ((result as BoolConstant).Value)
                return Process.GetFairEvents(eStep, isWeak, isLive);
            else
                return new List<String>(0);

        }

        public override List<String> GetCurrentEvents(VM eStep)
        {


            Expressions.Environment e = eStep.GlobalEnv;

            Expression result = EvaluatorDenotational.Evaluate(Condition, e);
            if ((result as BoolConstant).Value)
                return Process.GetCurrentEvents(eStep);
            else
                return new List<String>(0);
        }
        #endregion

        #region OBLAVIK Parameter addition.

        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<String, Expression> constMapping, bool needClone)
        {

            // The clone path builds a new node and may simplify the guard away; the in-place path
            // rewrites both fields and keeps the guard even when it has become constant.
            if (needClone)
            {
                Expression newCondition = Condition.ClearConstant(avoidsVars, constMapping, needClone);

                // Once constants are substituted and no variable remains, the guard is decided now
                // with no environment. For example, x > 0 with x mapped to 3 evaluates to true, so
                // only the cleared inner process is returned; a false result turns the whole
                // process into Stop.
                if (newCondition.Vars.Count == 0)
                {
                    Expression cur = EvaluatorDenotational.Evaluate(newCondition, null);
                    if ((cur as BoolConstant).Value)
                        return Process.ClearConstant(avoidsVars, constMapping, needClone);
                    else
                        return new Stop();
                }

                GuardProcess gp =
                  new GuardProcess(Process.ClearConstant(avoidsVars, constMapping, needClone), newCondition);

                return gp;
            }
            else
            {
                this.Process = Process.ClearConstant(avoidsVars, constMapping, needClone);
                // The returned expression replaces Condition on the in-place path.
                Condition = Condition.ClearConstant(avoidsVars, constMapping, needClone);
                return this;
            }


        }

        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<String, Expression> constMapping, DataManagerBase dataManager)
        {
            // Always clones the condition, so the original guard is left untouched.
            Expression newCondition = Condition.ClearConstant(avoidsVars, constMapping, true);

            if (newCondition.Vars.Count == 0)
            {
                Expression cur = EvaluatorDenotational.Evaluate(newCondition, null);
                if ((cur as BoolConstant).Value)
                    return Process.Instantiate(avoidsVars, constMapping, dataManager);
                else
                    return new Stop();
            }


            // The inner process is instantiated first because its ProcessID is part of this
            // guard's ID.
            ProcessBase process = Process.Instantiate(avoidsVars, constMapping, dataManager);


            // The ID text is "[", then the ID the data manager assigns to the condition's text,
            // then "]", then the inner process ID; that whole string is then registered through
            // InitializeProcessID.
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            sb.Append(dataManager.InitializeProcessID(newCondition.ToString()));
            sb.Append("]");
            sb.Append(process.ProcessID.ToString());


            GuardProcess gp = new GuardProcess(process, newCondition);

            gp.ProcessID = dataManager.InitializeProcessID(sb.ToString());

            return gp;
        }

        #endregion
    }
}
