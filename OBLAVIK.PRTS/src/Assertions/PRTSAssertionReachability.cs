/*
 * Sets up a reachability check of one process against a labelled condition. Initialize runs the
 * base initialization first and looks the label up in the specification's declarations. It then
 * checks that the condition is boolean. Finally it builds the initial zone configuration over a
 * cloned environment that holds the variables of both the process and the condition.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.ModuleInterface;
using System.Windows.Forms;

using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Ultility;



using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Ultility;
using Antlr.Runtime;

using OBLAVIK.Common.Classes.SemanticModels.MDP.Assertion;
using OBLAVIK.PRTS.LTS;
using OBLAVIK.RTS.LTS;


namespace OBLAVIK.PRTS.Assertions
{
    public class PRTSAssertionReachability : OBLAVIK.Common.Classes.SemanticModels.MDP.Assertion.AssertionReachability
    {
        public DefinitionRef Process;

        public PRTSAssertionReachability(DefinitionRef processDef, string reachableState, QueryConstraintType constraintType)
            : base(reachableState)
        {
            Process = processDef;
            this.ConstraintType = constraintType;
        }

        public override void Initialize(SpecificationBase spec)
        {
            // The base initialization runs before ReachableStateLabel is looked up in the
            // declaration database.
            base.Initialize(spec);

            var lts = spec as PRTS.LTS.Specification;
            ReachableStateCondition = lts.DeclarationDatabase[ReachableStateLabel];
            // The condition is checked to be a boolean expression before it is used as the target.
            // The error text names both the label and this assertion.
            ParsingUltility.TestIsBooleanExpression(ReachableStateCondition, new CommonToken(-1), " used in the condition \"" + ReachableStateLabel + "\" of reachablity assertion \"" + ToString() + "\"", lts.SpecValuation, new Dictionary<string, Expression>());


            var neededVariables = Process.GetGlobalVariables();
            // The condition's variables are added to the process's variables so that the cloned
            // environment also holds the ones only the condition reads, and the condition can be
            // evaluated against it.
            neededVariables.AddRange(ReachableStateCondition.GetVars());
            var newGlobalEnvironment = lts.SpecValuation.GetVariableChannelClone(neededVariables, Process.GetChannels());
            InitialStep = new ZoneConfiguration(Process, "init", null, newGlobalEnvironment, false, new DBM(), 1, -1);

            (InitialStep as ZoneConfiguration).SetTimer();
        }


        public override string StartingProcess
        {
            get { return Process.ToString(); }
        }
    }
}
