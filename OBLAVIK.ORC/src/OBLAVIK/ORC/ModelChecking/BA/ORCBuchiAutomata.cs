using OBLAVIK.Common.Classes.BA;

namespace OBLAVIK.ORC.Modelchecking.BA
{
    /// <summary>
    /// The Buchi automaton of an Orc LTL assertion (of the negated formula), with the automaton
    /// of the formula itself (PositiveBuchiAutomata) and whether the formula uses X.
    /// </summary>
    public sealed class ORCBuchiAutomata
    {
        public BuchiAutomata Automaton;
        public ORCBuchiAutomata PositiveBuchiAutomata;
        public bool HasXOperator;

        public ORCBuchiAutomata(BuchiAutomata automaton)
        {
            Automaton = automaton;
        }

        public override string ToString()
        {
            return Automaton.ToString();
        }
    }
}
