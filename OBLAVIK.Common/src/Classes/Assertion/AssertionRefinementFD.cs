/*
 * Runs the failures/divergence check. The specification is determinised with the flag set to true,
 * and CheckInclusion then checks both the refusals at stable states and divergence. The search
 * goes depth first or breadth first, as UseBreadthFirst chooses.
 */
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.Assertion
{
    /// <summary>
    /// Failures/divergence refinement: failures refinement where the implementation may diverge
    /// only where the specification diverges; after a divergent specification state anything is
    /// allowed.
    /// </summary>
    public class AssertionRefinementFD : AssertionRefinement
    {
        public AssertionRefinementFD()
        {
            AssertionType = AssertionType.FailureDivergenceRefinement;
        }

        public AssertionRefinementFD(ProcessBase processDef, ProcessBase target) : base(processDef, target)
        {
            AssertionType = AssertionType.FailureDivergenceRefinement;
        }

        public override string ToString()
        {
            return StartingProcess + " refines <FD> " + SpecProcess;
        }

        public static DeterministicAutomata BuildDeterministicAutomataWithRefusalsAndDiv(ConfigurationBase init)
        {
            // The same construction as the stable failures check uses; the trace check passes
            // false instead.
            return DeterministicAutomata.Build(Automata.Build(init), true);
        }

        public override void RunVerification()
        {
            DeterministicAutomata spec = BuildDeterministicAutomataWithRefusalsAndDiv(InitSpecStep);
            if (UseBreadthFirst())
            {
                FailuresDivergenceInclusionCheckBFS(spec);
            }
            else
            {
                FailuresDivergenceInclusionCheckDFS(spec);
            }
        }

        public void FailuresDivergenceInclusionCheckDFS(DeterministicAutomata spec)
        {
            // Both flags are true, so refusals and divergence are checked, and pairs at divergent
            // specification states are not expanded.
            CheckInclusion(new DeterministicSpec(spec), false, true, true);
        }

        public void FailuresDivergenceInclusionCheckBFS(DeterministicAutomata spec)
        {
            // The same check, with pairs taken from the front of the working list instead of the
            // back.
            CheckInclusion(new DeterministicSpec(spec), true, true, true);
        }
    }
}
