/*
 * Deadlock assertion over one CSP process reference. Initialize must run before checking. It
 * restricts the specification's valuation to the process's global variables and channels and
 * starts from an init Configuration of the process. It also notes whether the process must be
 * abstracted and sets up the admissible behaviour options.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.CSP.LTS;

namespace OBLAVIK.CSP.Assertions
{
    public class CSPAssertionDeadLock : AssertionDeadLock
    {
        private DefinitionRef Process;

        public CSPAssertionDeadLock(DefinitionRef processDef)
        {
            Process = processDef;
        }

        public CSPAssertionDeadLock(DefinitionRef processDef, bool isNontermination)
            : base(isNontermination)
        {
            Process = processDef;
        }

        public override void Initialize(SpecificationBase spec)
        {
            // spec must be a CSP Specification; the as cast yields null for any other type, and
            // the next line dereferences the result.
            Specification specification = spec as Specification;

            Valuation initialValuation = specification.SpecValuation.GetVariableChannelClone(Process.GetGlobalVariables(), specification.GetChannelNames(Process.GetChannels()));

            InitialStep = new Configuration(Process, "init", null, initialValuation, false);
            MustAbstract = Process.MustBeAbstracted();

            ModelCheckingOptions = new ModelCheckingOptions();

            List<string> witnessOptions = new List<string>();
            // Witness trace options are offered only when the specification has no wild variable;
            // otherwise the All behaviour gets an empty option list.
            if (!specification.HasWildVariable)
            {
                witnessOptions.Add("First Witness Trace using Depth First Search");
                witnessOptions.Add("Shortest Witness Trace using Breadth First Search");
            }
            ModelCheckingOptions.AddAddimissibleBehavior("All", witnessOptions);
        }

        public override string StartingProcess
        {
            get { return Process.ToString(); }
        }
    }
}
