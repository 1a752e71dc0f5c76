/*
 * Sets up a reachability check on a CSP process under a MIN/MAX constraint condition. The
 * constructor only stores the process reference and passes the rest to the base class. Initialize
 * must run before the check uses the condition or the starting configuration. It registers the
 * search behaviours, resolves the reachable-state label to a boolean condition and builds the
 * initial configuration over only the variables and channels that are used. It rejects any process
 * that must be abstracted.
 */
using System;
using System.Collections.Generic;

using OBLAVIK.CSP.CodeGenerator;
using OBLAVIK.CSP.LTS;

using OBLAVIK.Common;
using OBLAVIK.Common.Classes;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Ultility;

namespace OBLAVIK.CSP.Assertions
{
    /// <summary>
    /// Represents a reachability-with assertion on a process
    /// </summary>
    public class CSPAssertionReachabilityWith : AssertionReachabilityWith
    {
        /// <summary>
        /// The process whose states are explored; its text is also what StartingProcess returns.
        /// </summary>
        DefinitionRef Process;

        public CSPAssertionReachabilityWith(DefinitionRef processDef, String reachableState, QueryConstraintType cont, Expression constraintCondition)
            : base(reachableState, cont, constraintCondition)
        {
            Process = processDef;
        }

        public override string StartingProcess
        {
            get { return Process.ToString(); }
        }


        public override void Initialize(SpecificationBase spec)
        {
            ModelCheckingOptions = new ModelCheckingOptions();

            List<string> admissibleBehavior = new List<string>();
            // When the specification has a wild variable no behaviour is added, so "All" is
            // registered with an empty list.
            if (!(spec as Specification).HasWildVariable)
            {
                admissibleBehavior.Add("First Witness Trace using Depth First Search");
                admissibleBehavior.Add("Shortest Witness Trace using Breadth First Search");
                
                admissibleBehavior.Add("Shortest Witness Trace using Breadth First Search with Monotonically With Value"); 
            }

            ModelCheckingOptions.AddAddimissibleBehavior("All", admissibleBehavior);

            //prepare final result
            Specification csp = spec as Specification;

            // The label must be a key of the declaration database; the expression found there is
            // the condition each reached state is tested against.
            ReachableStateCondition = csp.DeclarationDatabase[ReachableStateLabel];

            // Rejects a non-boolean condition; the token has no source position, so the message
            // names the label and this assertion instead.
            ParsingUltility.TestIsBooleanExpression(ReachableStateCondition, new Antlr.Runtime.CommonToken(null, -1, -1, -1, -1), " used in the condition \"" + ReachableStateLabel + "\" of reachablity assertion \"" + ToString() + "\"", csp.SpecValuation, new Dictionary<string, Expression>());

            // Variables of the process and of both conditions decide which parts of the
            // specification valuation are cloned; the list may hold repeats.
            List<string> variableNames = Process.GetGlobalVariables();
            variableNames.AddRange(ReachableStateCondition.GetVars());
            variableNames.AddRange(ConstraintCondition.GetVars());

            Valuation initValuation = csp.SpecValuation.GetVariableChannelClone(variableNames, csp.GetChannelNames(Process.GetChannels()));
            InitialStep = new Configuration(Process, "init", null, initValuation, false);

            MustAbstract = Process.MustBeAbstracted();

            // A process that must be abstracted has infinite states, so the assertion fails at
            // parse time with an error tied to its token.
            if(MustAbstract)
            {
                throw new ParsingException("Process " + StartingProcess + " has infinite states and therefore can not be used to assert reachability with MIN/MAX constraints!", AssertToken);
            }
        }
   }
}
