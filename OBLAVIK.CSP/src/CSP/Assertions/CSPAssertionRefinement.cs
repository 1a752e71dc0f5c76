/*
 * Sets up a trace refinement assertion that checks an implementation process against a
 * specification process. Initialize must run before the assertion is checked. It replaces the
 * options, throws on a specification with wild variables, offers four on-the-fly trace refinement
 * behaviors under "All", and then passes both process references to CSPAssertion.Initialize.
 * StartingProcess and SpecProcess report the two references as text.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.CSP.LTS;

namespace OBLAVIK.CSP.Assertions
{
    public class CSPAssertionRefinement : AssertionRefinement
    {
        DefinitionRef ImplementationProcess;
        DefinitionRef SpecificationProcess;


        public CSPAssertionRefinement(DefinitionRef processDef, DefinitionRef target)
        {
            ImplementationProcess = processDef;
            SpecificationProcess = target;
        }

        public override void Initialize(SpecificationBase spec)
        {
            // Each call starts from fresh options, so calling Initialize again does not pile up
            // duplicate behaviors.
            this.ModelCheckingOptions = new ModelCheckingOptions();

            if ((spec as Specification).HasWildVariable)
            {
                // The check comes before any option is registered, so a rejected specification
                // leaves only the empty options object behind.
                throw new RuntimeException("Wild variables are not allowed in the specification;");
            }

            List<string> list = new List<string>();
            list.Add("On-the-fly Trace Refinement Checking using DFS and Antichain");
            list.Add("On-the-fly Trace Refinement Checking using BFS and Antichain");
            list.Add("On-the-fly Trace Refinement Checking using Depth First Search");
            list.Add("On-the-fly Trace Refinement Checking using Breadth First Search");
            this.ModelCheckingOptions.AddAddimissibleBehavior("All", list);
            CSPAssertion.Initialize(this, ImplementationProcess, SpecificationProcess, spec);
        }

        public override string StartingProcess
        {
            get
            {
                return ImplementationProcess.ToString();
            }
        }
        public override string SpecProcess
        {
            get
            {
                return SpecificationProcess.ToString();
            }
        }
    }
}
