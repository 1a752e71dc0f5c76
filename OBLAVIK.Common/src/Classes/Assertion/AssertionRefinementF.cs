using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.Assertion
{
    /// <summary>
    /// Stable failures refinement: trace refinement, and at each stable implementation state the
    /// set of events it refuses is one the specification can refuse after the same trace.
    /// </summary>
    public class AssertionRefinementF : AssertionRefinement
    {
        public AssertionRefinementF()
        {
            AssertionType = AssertionType.FailureRefinement;
        }

        public AssertionRefinementF(ProcessBase processDef, ProcessBase target) : base(processDef, target)
        {
            AssertionType = AssertionType.FailureRefinement;
        }

        public override string ToString()
        {
            return StartingProcess + " refines <F> " + SpecProcess;
        }

        public override void RunVerification()
        {
            DeterministicAutomata spec = DeterministicAutomata.Build(Automata.Build(InitSpecStep), true);
            CheckInclusion(new DeterministicSpec(spec), UseBreadthFirst(), true, false);
        }
    }
}
