/*
 * Sets up a failures/divergence refinement assertion between an implementation process and a
 * specification process. The constructor stores both references. Initialize rejects specifications
 * that have wild variables, registers four checking engines under the "All" behavior, and then
 * passes both references and the specification to CSPAssertion.Initialize. The two string
 * properties expose the processes as their ToString text.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.CSP.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK;
using OBLAVIK.Common.Classes.Assertion;

namespace OBLAVIK.CSP.Assertions
{
    public class CSPAssertionRefinementFD : AssertionRefinementFD
    {
        private DefinitionRef ImplementationProcess;
        private DefinitionRef SpecificationProcess;

        /// <summary>
        /// processDef becomes the implementation side and target the specification side.
        /// </summary>
        public CSPAssertionRefinementFD(DefinitionRef processDef, DefinitionRef target)
        {
            this.ImplementationProcess = processDef;
            this.SpecificationProcess = target;
        }

        public override void Initialize(SpecificationBase spec)
        {
            // The check runs before any options are built, so a rejected specification leaves
            // ModelCheckingOptions untouched.
            if ((spec as Specification).HasWildVariable)
            {
                throw new RuntimeException("Wild variables are not allowed in the specification;");
            }

            this.ModelCheckingOptions = new ModelCheckingOptions();
            List<string> bfsall = new List<string>();
            bfsall.Add("On-the-fly Failures/Divergence Refinement Checking using DFS and Antichain");
            bfsall.Add("On-the-fly Failures/Divergence Refinement Checking using BFS and Antichain");
            bfsall.Add("On-the-fly Failures/Divergence Refinement Checking using Depth First Search");
            bfsall.Add("On-the-fly Failures/Divergence Refinement Checking using Breadth First Search");
            ModelCheckingOptions.AddAddimissibleBehavior("All", bfsall);
            
            CSPAssertion.Initialize(this, ImplementationProcess, SpecificationProcess, spec);
        }

        public override String StartingProcess
        {
            get { return this.ImplementationProcess.ToString(); }
        }

        public override string SpecProcess
        {
            get { return SpecificationProcess.ToString(); }
        }
    }
}
