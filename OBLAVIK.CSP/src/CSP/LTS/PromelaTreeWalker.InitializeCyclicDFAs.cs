/*
 * Creates the walker's four nested DFA objects, passing each a reference back to this walker, and
 * stores them in its fields.
 */
namespace OBLAVIK.CSP.LTS {
    public partial class PromelaTreeWalker : Antlr.Runtime.Tree.TreeParser {
        private void InitializeCyclicDFAs() {
            dfa15 = new PromelaTreeWalker.DFA15(this);
            dfa34 = new PromelaTreeWalker.DFA34(this);
            dfa49 = new PromelaTreeWalker.DFA49(this);
            dfa52 = new PromelaTreeWalker.DFA52(this);
        }
    } 
}
