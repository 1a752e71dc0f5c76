using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.LTS.LTS;

namespace OBLAVIK.LTS.Assertions
{
    /// <summary>
    /// The framework's RefinementFD assertion between two processes of an LTS model: the
    /// implementation ProcessRef and the specification SpecRef.
    /// </summary>
    public sealed class LTSAssertionRefinementFD : AssertionRefinementFD
    {
        public DefinitionRef ProcessRef;
        public DefinitionRef SpecRef;

        public LTSAssertionRefinementFD(DefinitionRef processRef, DefinitionRef specRef)
        {
            ProcessRef = processRef;
            SpecRef = specRef;
        }

        public override string StartingProcess
        {
            get { return ProcessRef.ToString(); }
        }

        public override string SpecProcess
        {
            get { return SpecRef.ToString(); }
        }
    }
}
