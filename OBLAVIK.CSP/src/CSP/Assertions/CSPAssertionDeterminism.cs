/*
 * Sets up a CSP determinism assertion for one referenced process. Initialize builds the
 * model-checking options and registers an "All" behavior. It offers depth-first and breadth-first
 * witness-trace searches only when the specification has no wild variable. It then hands off to
 * CSPAssertion.Initialize. The starting process is reported as the reference's string form.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.CSP.LTS;

namespace OBLAVIK.CSP.Assertions
{
    public class CSPAssertionDeterminism :AssertionDeterminism
    {
      DefinitionRef Process;

      public CSPAssertionDeterminism(DefinitionRef processDef)
	    {
          this.Process = processDef;
	    }

      public override void Initialize(SpecificationBase spec)
      {
          ModelCheckingOptions = new ModelCheckingOptions();          
          List<string> ltsBasedSearchOptions = new List<string>();
          // With a wild variable, "All" is registered with an empty search-option list.
          if (false == ((spec as Specification).HasWildVariable))
          {              
                ltsBasedSearchOptions.Add("First Witness Trace using Depth First Search");
                ltsBasedSearchOptions.Add("Shortest Witness Trace using Breadth First Search");
            }
          ModelCheckingOptions.AddAddimissibleBehavior("All", ltsBasedSearchOptions);
          CSPAssertion.Initialize(this, Process, spec);
      }

      public override string StartingProcess
      {
          get { return Process.ToString(); }
      }
    }
}
