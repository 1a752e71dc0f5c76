using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.Assertion
{
    /// <summary>
    /// An LTL assertion whose formula is a safety property: BA is the automaton of the formula
    /// itself and a trace after which it has no run left is the counterexample.
    /// </summary>
    public class AssertionLTLSafety : AssertionLTL
    {
        public AssertionLTLSafety(string ltl) : base(ltl)
        {
            IsSafety = true;
        }

        public AssertionLTLSafety(ProcessBase processDef, string ltl) : base(processDef, ltl)
        {
            IsSafety = true;
        }
    }
}
