/*
 * Models a process that chooses between two subprocesses according to a Boolean condition. Every
 * runtime query (stepping, enabled events, fair events and current events) evaluates the condition
 * against the current global environment and passes the whole query to the chosen branch. Because
 * the condition is evaluated fresh each time, the branch can change as variables change. Static
 * queries (alphabets, global variables, channels, name-conflict checks) visit both branches.
 * ClearConstant and Instantiate remove the choice entirely when substitution leaves the condition
 * with no variables.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;


namespace OBLAVIK.ModelChecking.CSP
{
    ///<summary>Provides a mechanism for Boolean choices within a process.</summary> 
    /// <example>
    /// Process P can behave as process Pif expressionThen if expressionCond evaluates to true or as process Pelse if expressionCond evaluates to false. 
    /// <code>P() = if expressionCond {Pif}else{Pelse}</code>
    /// </example>
    ///<remarks>
    /// <p>expressionCond is an boolean expression, Pif and Pelse are processes.</p>
    ///</remarks>
    public class ConditionalChoice : ProcessBase
    {
        /// <summary>
        /// Branch taken when the condition evaluates to true; SecondProcess is taken when it
        /// evaluates to false.
        /// </summary>
        private ProcessBase FirstProcess;
        private ProcessBase SecondProcess;

        /// <summary>
        /// Every evaluation site casts the result to BoolConstant, so this must evaluate to a
        /// Boolean constant; any other result raises InvalidCastException.
        /// </summary>
        private OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression ConditionalExpression;

        public ConditionalChoice(ProcessBase firstProcess, ProcessBase secondProcess, Expression conditionExpression)
        {
            this.FirstProcess = firstProcess;
            this.SecondProcess = secondProcess;
            this.ConditionalExpression = conditionExpression;
        }


        public override List<VM> MoveOneStep(VM eStep, String evt)
        {
            OBLAVIK.ModelChecking.Expressions.Environment env = eStep.GlobalEnv;
            List<String> results = new List<string>();
            // The results list collects the variables the evaluation referenced, which are
            // attached to the successors below.
            Expression evaluated = OBLAVIK.ModelChecking.Expressions.EvaluatorDenotational.Evaluate(ConditionalExpression, env, new List<String>(), results);

            List<VM> res;
            // Only the chosen branch is stepped, so the successors contain no trace of the
            // ConditionalChoice node itself.
            if (((BoolConstant)evaluated).Value)
                res = FirstProcess.MoveOneStep(eStep, evt);
            else
                res = SecondProcess.MoveOneStep(eStep, evt);

            //Check if some variable has been referenced, if so, then add these variables to TransitionEntry
            if (results.Count > 0)
            {
                // Every successor is marked as reading the condition's variables, because its
                // existence depended on their values.
                foreach (VM entry in res)
                {
                    entry.AddGVariablesToRead(results);
                }
            }

            return res;
        }

        /// <summary>
        /// Both branches are checked, because either may run depending on the runtime value of the
        /// condition.
        /// </summary>
        public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef)
        {
            this.FirstProcess.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
            this.SecondProcess.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
        }

        public override String ToString()
        {
            return "if " + ConditionalExpression + " {"+ FirstProcess.ToString() +"} else {" + SecondProcess.ToString() +"}";
        }
        
        /// <summary>
        /// Starts from the list returned by the second branch and appends the first branch's
        /// alphabet into that same list before returning it.
        /// </summary>
        public override List<String> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            List<String> alphabets = SecondProcess.GetAlphabets(visitedDefinitionRefs);
            Ultility.Ultility.AddList(alphabets, FirstProcess.GetAlphabets(visitedDefinitionRefs));
            return alphabets;
        }

        public override List<String> GetGlobalVariables(List<string> visitedDef)
        {

            // The condition's variables are added without duplicates, because the choice reads
            // them even though neither branch may mention them.
            List<String> vars = SecondProcess.GetGlobalVariables(visitedDef);
            Ultility.Ultility.AddList(vars, FirstProcess.GetGlobalVariables(visitedDef));

            foreach (string v in ConditionalExpression.Vars)
            {
                if (!vars.Contains(v))
                    vars.Add(v);
            }

            return vars;
        }

        public override List<string> GetChannels(List<string> visitedDef)
        {
            List<String> vars = SecondProcess.GetChannels(visitedDef);
            Ultility.Ultility.AddList(vars, FirstProcess.GetChannels(visitedDef));
            return vars;
        }

        /// <summary>
        /// The evaluation here uses no result list, so the variables it reads are not recorded
        /// anywhere.
        /// </summary>
        public override List<String> GetEnabled(VM eStep)
        {
            Expression evaluated = Expressions.EvaluatorDenotational.Evaluate(ConditionalExpression, eStep.GlobalEnv);

            if (((BoolConstant)evaluated).Value)
                return FirstProcess.GetEnabled(eStep);
            else
                return SecondProcess.GetEnabled(eStep);
        }

        public override List<string> GetFairEvents(VM eStep, bool isWeak, bool isLive)
        {
            OBLAVIK.ModelChecking.Expressions.Environment env = eStep.GlobalEnv;
            Expression evaluated = OBLAVIK.ModelChecking.Expressions.EvaluatorDenotational.Evaluate(ConditionalExpression, env);

            if (((BoolConstant)evaluated).Value)
                return FirstProcess.GetFairEvents(eStep, isWeak, isLive);
            else
                return SecondProcess.GetFairEvents(eStep, isWeak, isLive);

        }

        /// <summary>
        /// Only exceptions raised by the branch are rethrown as RuntimeException with the same
        /// message; an error while evaluating the condition is thrown before the try.
        /// </summary>
        public override List<String> GetCurrentEvents(VM eStep)
        {
            Expression evaluated = OBLAVIK.ModelChecking.Expressions.EvaluatorDenotational.Evaluate(ConditionalExpression, eStep.GlobalEnv);
            try
            {
                if (((BoolConstant)evaluated).Value)
                    return FirstProcess.GetCurrentEvents(eStep);
                else
                    return SecondProcess.GetCurrentEvents(eStep);
            }
            catch (Exception ex)
            {
                throw new RuntimeException(ex.Message);
            }


        }


        /// <summary>
        /// When needClone is false, the branches and the condition are simplified in place and the
        /// node is returned even if the condition became constant. Only the cloning path can remove
        /// the choice.
        /// </summary>
        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (!needClone)
            {
                FirstProcess = FirstProcess.ClearConstant(avoidsVars, constMapping, needClone);
                SecondProcess = SecondProcess.ClearConstant(avoidsVars, constMapping, needClone);
                // The condition is replaced by its simplified expression.
                ConditionalExpression = ConditionalExpression.ClearConstant(avoidsVars, constMapping, needClone);
                return this;
            }

            Expression simpliedCondition = ConditionalExpression.ClearConstant(avoidsVars, constMapping, needClone);
            Expression evaluated;
            // Example: for "if N > 0 {P} else {Q}" with N mapped to 3, no variables remain. The
            // condition evaluates to true, so the cleared form of P is returned in place of a new
            // ConditionalChoice.
            if (simpliedCondition.Vars.Count == 0)
            {
                // A null environment is enough here, because the condition has no variables left
                // to look up.
                evaluated = Expressions.EvaluatorDenotational.Evaluate(simpliedCondition, null);
                if (((BoolConstant)evaluated).Value)
                    return FirstProcess.ClearConstant(avoidsVars, constMapping, needClone);
                else
                    return SecondProcess.ClearConstant(avoidsVars, constMapping, needClone);
            }

            ProcessBase p1 = FirstProcess.ClearConstant(avoidsVars, constMapping, needClone);
            ProcessBase p2 = SecondProcess.ClearConstant(avoidsVars, constMapping, needClone);
            ConditionalChoice res = new ConditionalChoice(p1, p2, simpliedCondition);
            return res;

        }

        //the only difference is that this function CAN replace some variables in the first level
        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping, OBLAVIK.ModelChecking.ModelChecking.DataManagerBase dataManager)
        {
            // The condition is always simplified as a clone here, so the original node's
            // expression is never altered.
            Expression simpliedCondition = ConditionalExpression.ClearConstant(avoidsVars, constMapping, true);
            Expression evaluated;
            if (simpliedCondition.Vars.Count == 0)
            {
                evaluated = Expressions.EvaluatorDenotational.Evaluate(simpliedCondition, null);
                if (((BoolConstant)evaluated).Value)
                    return FirstProcess.Instantiate(avoidsVars, constMapping, dataManager);
                else
                    return SecondProcess.Instantiate(avoidsVars, constMapping, dataManager);
            }

            ProcessBase p1 = FirstProcess.Instantiate(avoidsVars, constMapping, dataManager);
            ProcessBase p2 = SecondProcess.Instantiate(avoidsVars, constMapping, dataManager);
            ConditionalChoice res = new ConditionalChoice(p1, p2, simpliedCondition);
            // The ID joins the first branch's ID, an ID registered for the condition's text, and
            // the second branch's ID with "@". Identical instantiations therefore receive the same
            // ProcessID.
            res.ProcessID = dataManager.InitializeProcessID(p1.ProcessID + "@" + dataManager.InitializeProcessID(simpliedCondition.ToString()) + "@" + p2.ProcessID);
            return res;

        }
    }


}
