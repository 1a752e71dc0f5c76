/*
 * Reachability assertion for a PCSP process: it resolves the named state label to a boolean
 * condition, checks that condition, and builds the first configuration of the search from a
 * valuation cut down to what the process and the condition use. Initialize must run before the
 * search starts, because it sets ReachableStateCondition, InitialStep and MustAbstract.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.SemanticModels.MDP.Assertion;
using OBLAVIK.RTS.LTS;
using Specification = OBLAVIK.CSP.LTS.Specification;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Ultility;
using Antlr.Runtime;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.PCSP.Assertions
{
    public class PCSPAssertionReachability : AssertionReachability
    {
        /// <summary>
        /// Process whose reachable states are explored; StartingProcess prints it.
        /// </summary>
        public DefinitionRef Process;
         
        public PCSPAssertionReachability(DefinitionRef processDef, string reachableState, QueryConstraintType constraintType)
            : base(reachableState)
        {
            // The constraint type is kept on the base assertion, beside the state label that was
            // passed to the base constructor.
            this.ConstraintType = constraintType;
            Process = processDef;

    }

        public override void Initialize(SpecificationBase spec)
        {
            base.Initialize(spec);

            Specification pcspSpec = spec as Specification;

            //converting the state label to condition
            this.ReachableStateCondition = pcspSpec.DeclarationDatabase[this.ReachableStateLabel];
            // The condition is type-checked as boolean; the token uses position -1 only to satisfy
            // the checker's signature.
            Expression condition = this.ReachableStateCondition;
            CommonToken dummyToken = new CommonToken(null, -1, -1, -1, -1);
            ParsingUltility.TestIsBooleanExpression(condition, dummyToken, " used in the condition \"" + this.ReachableStateLabel + "\" of reachablity assertion \"" + this.ToString() + "\"", pcspSpec.SpecValuation, new Dictionary<string,Expression>());

            // Only variables used by the process or by the condition, and only the process's
            // channels, are cloned into the starting valuation.
            List<string> assertedExpVars = Process.GetGlobalVariables();
            assertedExpVars.AddRange(this.ReachableStateCondition.GetVars());
            Valuation valuation = pcspSpec.SpecValuation.GetVariableChannelClone(assertedExpVars, Process.GetChannels());
            this.InitialStep = new RTSConfiguration(Process, "init", null, valuation);

            this.MustAbstract = Process.MustBeAbstracted();
        }

        public override string StartingProcess
        {
            get { return Process.ToString();} 
        }
    }
}
