using Antlr.Runtime;
using OBLAVIK.Common.Classes.BA;

namespace OBLAVIK.ORC.Modelchecking.BA
{
    /// <summary>
    /// LTL to Buchi automaton for the Orc module: the framework's translation (LTL2BA).
    /// </summary>
    public static class ORCLTL2BA
    {
        public static ORCBuchiAutomata FormulaToBA(string formula, string options, IToken token)
        {
            return new ORCBuchiAutomata(LTL2BA.FormulaToBA(formula, options, token));
        }
    }
}
