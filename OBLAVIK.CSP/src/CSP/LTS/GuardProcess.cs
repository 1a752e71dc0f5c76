/*
 * Builds the guarded process [b] P: whenever steps are asked for, it evaluates b in the valuation
 * at hand and passes the request on to P only when b is true, for ordinary steps and for
 * synchronous outputs and inputs alike. The static Holds does that evaluation and rejects a
 * non-boolean result. The alphabet and channels are P's, and the variables also include those read
 * by b.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// [condition] P: the steps of P, in a valuation where the condition holds; none in others.
    /// </summary>
    public sealed class GuardProcess : CSPProcess
    {
        public Expression Condition;
        public CSPProcess Process;

        public GuardProcess(CSPProcess process, Expression condition)
        {
            Process = process;
            Condition = condition;
            // The ID key puts the condition's ID in brackets before P's ID.
            ProcessID = CSPDataStore.DataManager.InitializeProcessID("[" + Condition.ExpressionID + "]" + Process.ProcessID);
        }

        /// <summary>
        /// Whether the condition expression holds in env.
        /// </summary>
        public static bool Holds(Expression condition, Valuation env)
        {
            // A result that is not a BoolConstant, such as a number, gives null here and ends in
            // the exception below.
            BoolConstant value = EvaluatorDenotational.Evaluate(condition, env) as BoolConstant;
            if (value == null)
            {
                throw new RuntimeException("The condition " + condition + " must be a boolean expression.");
            }
            return value.Value;
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            // When the condition is false nothing is added, so the guard blocks P in this
            // valuation; it is evaluated again the next time steps are asked for.
            if (Holds(Condition, GlobalEnv))
            {
                Process.MoveOneStep(GlobalEnv, list);
            }
        }

        public override void SyncOutput(Valuation GlobalEnv, List<ConfigurationWithChannelData> list)
        {
            if (Holds(Condition, GlobalEnv))
            {
                Process.SyncOutput(GlobalEnv, list);
            }
        }

        public override void SyncInput(ConfigurationWithChannelData eStep, List<Configuration> list)
        {
            // The condition is tested in the valuation carried by the output step, the one the
            // input would proceed from.
            if (Holds(Condition, eStep.GlobalEnv))
            {
                Process.SyncInput(eStep, list);
            }
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return Process.GetAlphabets(visitedDefinitionRefs);
        }

        public override List<string> GetGlobalVariables()
        {
            // The condition's variables are read by this process too, so they are joined with P's.
            return OBLAVIK.Common.Classes.Ultility.Ultility.Union(Process.GetGlobalVariables(), Condition.GetVars());
        }

        public override List<string> GetChannels()
        {
            return Process.GetChannels();
        }

        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new GuardProcess(Process.ClearConstant(constMapping), Condition.ClearConstant(constMapping));
        }

        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }

        public override string ToString()
        {
            return "[" + Condition + "]" + Process;
        }
    }
}
