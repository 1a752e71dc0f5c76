/*
 * Prediction automaton for decision 5 of CSPTreeWalker, which chooses among assertion forms: a
 * '|=' formula of tokens, deadlockfree, reaches with a label, or an equals, refines, drefines,
 * srefines or sequals check, several optionally marked <F> or <FD>.
 */
#region auto-generated code
namespace OBLAVIK.ModelChecking.CSP {
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using Antlr.Runtime.Misc;
using OBLAVIK.ModelChecking.CSP.Processes;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.CSP.Assertions;
public partial class CSPTreeWalker : TreeParser
{
	protected class DFA5 : DFA
	{
		/// <summary>
		/// Binds this decision's transition tables to the base DFA fields, so prediction runs
		/// entirely on that table data.
		/// </summary>
		public DFA5( BaseRecognizer recognizer ) 
		{
			this.recognizer = recognizer;
			this.decisionNumber = 5;
			this.eot = DFA5_eot;
			this.eof = DFA5_eof;
			this.min = DFA5_min;
			this.max = DFA5_max;
			this.accept = DFA5_accept;
			this.special = DFA5_special;
			this.transition = DFA5_transition;
		}
		/// <summary>
		/// The text gives rule position 578:2 and the alternatives; ANTLR places it in
		/// no-viable-alternative errors raised by this DFA.
		/// </summary>
		public override string Description { get { return "578:2: ( ( '|=' (tk= ( '(' | ')' | '[]' | '<>' | ID | STRING | '!' | '&&' | '||' | '->' | '<->' | '/\\\\' | '\\/' | '.' | INT ) )+ ) | ( 'deadlockfree' ) | ( 'reaches' label= ID ) | ( 'equals' targetProcess= definitionRef ) | ( 'equals' '<F>' targetProcess= definitionRef ) | ( 'equals' '<FD>' targetProcess= definitionRef ) | ( 'refines' targetProcess= definitionRef ) | ( 'refines' '<F>' targetProcess= definitionRef ) | ( 'refines' '<FD>' targetProcess= definitionRef ) | ( 'drefines' targetProcess= definitionRef ) | ( 'srefines' '<F>' targetProcess= definitionRef ) | ( 'srefines' '<FD>' targetProcess= definitionRef ) | ( 'sequals' targetProcess= definitionRef ) | ( 'sequals' '<F>' targetProcess= definitionRef ) | ( 'sequals' '<FD>' targetProcess= definitionRef ) )"; } }
	}
}
}
#endregion
