using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.LTS.LTS;

namespace OBLAVIK.LTS.Assertions
{
    /// <summary>
    /// The framework's LTL assertion on a process of an LTS model; the specification
    /// starts its search from the process that ProcessRef names.
    /// </summary>
    public sealed class LTSAssertionLTL : AssertionLTL
    {
        public DefinitionRef ProcessRef;

        public LTSAssertionLTL(DefinitionRef processRef, string ltl) : base(ltl)
        {
            ProcessRef = processRef;
        }

        public override string StartingProcess
        {
            get { return ProcessRef.ToString(); }
        }
    }
}
