using System.Collections.Generic;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.ORC.LTS;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.ModelChecking
{
    /// <summary>
    /// #assert P reaches goal: some reachable state of the definition P satisfies the condition
    /// "#define goal ..." (an Orc expression over the global variables). The trace to it is the
    /// witness.
    /// </summary>
    public sealed class ORCAssertionReachability : AssertionReachability
    {
        public ORCProcessBase Condition;

        public ORCAssertionReachability(DefinitionRef processDef, string goal) : base(processDef, goal)
        {
        }

        public override void Initialize(SpecificationBase spec)
        {
            Condition = (spec as Specification).DeclarationDatabase[ReachableStateLabel];
            base.Initialize(spec);
        }

        /// <summary>
        /// Whether the condition evaluates to true in the valuation; a condition without a value
        /// there does not hold.
        /// </summary>
        public static bool Holds(ORCProcessBase condition, Valuation env)
        {
            try
            {
                LTS.BoolConstant value = ORCDenotational.Evaluate(condition, env) as LTS.BoolConstant;
                return value != null && value.Value;
            }
            catch (DenotationalNoValueException)
            {
                return false;
            }
            catch (RuntimeException)
            {
                ORCConfiguration.denotationalEvaluate = false;
                return false;
            }
        }

        public override void RunVerification()
        {
            List<ConfigurationBase> trace = FindState((state, nexts) => Holds(Condition, state.GlobalEnv), UseBreadthFirst());
            if (trace != null)
            {
                CounterExampleTrace = trace;
                VerificationResult = VerificationResultType.VALID;
            }
            else
            {
                CounterExampleTrace = new List<ConfigurationBase>();
                VerificationResult = CancelRequested ? VerificationResultType.UNKNOWN : VerificationResultType.INVALID;
            }
        }
    }
}
