/*
 * Sets up a deadlock or nontermination check of one process. Initialize clones only the global
 * variables and channels that the process uses from the specification's valuation. It builds the
 * initial zone configuration over that clone, sets its timers and records whether the process must
 * be abstracted. Only then does it call the base initialization.
 */
using OBLAVIK.Common.Classes.ModuleInterface;


using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Ultility;

using OBLAVIK.Common.Classes.DataStructure;
using Antlr.Runtime;

using OBLAVIK.Common.Classes.SemanticModels.MDP.Assertion;
using OBLAVIK.PRTS.LTS;
using OBLAVIK.RTS.LTS;



namespace OBLAVIK.PRTS.Assertions
{
    public class PRTSAssertionDeadLock : OBLAVIK.Common.Classes.SemanticModels.MDP.Assertion.AssertionDeadLock
    {
        /// <summary>
        /// The process being checked; StartingProcess also prints it.
        /// </summary>
        DefinitionRef Process;

        public PRTSAssertionDeadLock(DefinitionRef processDef, QueryConstraintType constraintType, bool isNontermination)
            : base(isNontermination)
        {
            Process = processDef;
            QueryConstraintType = constraintType;
        }

        public override void Initialize(SpecificationBase spec)
        {
            var lts = spec as PRTS.LTS.Specification;
            var newGlobalEnvironment = lts.SpecValuation.GetVariableChannelClone(Process.GetGlobalVariables(), Process.GetChannels());
            InitialStep = new ZoneConfiguration(Process, "init", null, newGlobalEnvironment, false, new DBM(), 1, -1);

            (InitialStep as ZoneConfiguration).SetTimer();

            MustAbstract = Process.MustBeAbstracted();

            base.Initialize(spec);
        }

        public override string StartingProcess
        {
            get { return Process.ToString(); }
        }
    }
}
