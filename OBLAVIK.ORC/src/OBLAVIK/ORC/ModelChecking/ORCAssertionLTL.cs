using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.ORC.LTS;
using OBLAVIK.ORC.Modelchecking.BA;

namespace OBLAVIK.ORC.ModelChecking
{
    /// <summary>
    /// #assert P |= formula: every run of the definition P satisfies the LTL formula, whose
    /// propositions are #define conditions (true in the states where the condition holds) and
    /// the events of the runs (e.g. an OBLAVIKEvent's name). The framework's LTL search runs on
    /// the automaton of the negated formula.
    /// </summary>
    public sealed class ORCAssertionLTL : AssertionLTL
    {
        public new ORCBuchiAutomata BA;

        public ORCAssertionLTL(DefinitionRef processDef, string ltl) : base(processDef, ltl)
        {
        }

        public override void Initialize(SpecificationBase spec)
        {
            base.BA = BA.Automaton;
            base.Initialize(spec);
        }
    }
}
