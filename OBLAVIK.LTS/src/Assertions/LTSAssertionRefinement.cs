using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.LTS.LTS;

namespace OBLAVIK.LTS.Assertions
{
    /// <summary>
    /// The framework's Refinement assertion between two processes of an LTS model: the
    /// implementation ProcessRef and the specification SpecRef.
    /// </summary>
    public sealed class LTSAssertionRefinement : AssertionRefinement
    {
        public DefinitionRef ProcessRef;
        public DefinitionRef SpecRef;

        public LTSAssertionRefinement(DefinitionRef processRef, DefinitionRef specRef)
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
