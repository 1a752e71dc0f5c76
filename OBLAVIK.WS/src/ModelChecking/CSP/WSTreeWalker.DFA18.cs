/*
 * Holds the prediction automaton the tree walker uses to choose an alternative of the
 * conditionalOrExpression rule. The constructor hands the decision tables to the ANTLR DFA base
 * class, whose Predict walks them against the node types of the input tree.
 */
namespace  OBLAVIK.ModelChecking.CSP 
{

using System;
using System.Collections.Generic;
using Stack = System.Collections.Generic.Stack<object>;
using Antlr.Runtime;
using Antlr.Runtime.Debug;
using IToken = Antlr.Runtime.IToken;
using IntArray = System.Int32[];
using Exception = System.Exception;
using IDictionary = System.Collections.IDictionary;
using BitSet = Antlr.Runtime.BitSet;
using Antlr.Runtime.Tree;
using  OBLAVIK.ModelChecking.ModelChecking ; 
using  OBLAVIK.ModelChecking.Expressions.ExpressionClass ; 
using  OBLAVIK.ModelChecking ; 
using  OBLAVIK.ModelChecking.Expressions ; 
using  OBLAVIK.ModelChecking.Lib ; 
public partial class WSTreeWalker : TreeParser 
{
	/// <summary>
	/// Each instance is bound to the recognizer passed to its constructor.
	/// </summary>
	protected class DFA18 : DFA 
	{
		public DFA18(BaseRecognizer recognizer) 
		    {
		        this.recognizer = recognizer;
		        this.decisionNumber = EXTERNAL_CHOICE_NODE;
		        // These are the parallel per-state tables the ANTLR DFA base class reads: min and
		        // max bound the symbols a state handles, transition gives the next state, accept
		        // the predicted alternative, and special marks states settled in
		        // SpecialStateTransition.
		        this.eot = DFA18_eot;
		        this.eof = DFA18_eof;
		        this.min = DFA18_min;
		        this.max = DFA18_max;
		        this.accept = DFA18_accept;
		        this.special = DFA18_special;
		        this.transition = DFA18_transition;

		    }


		    /// <summary>
		    /// The rule text returned here goes into the NoViableAltException raised when
		    /// prediction finds no alternative that fits.
		    /// </summary>
		    public override string Description 
		    {
		       
		        
		        		get { return "919:1: conditionalOrExpression[List<string> vars, bool check] returns [Expression exp = null] : ( ^( '||' e1= conditionalOrExpression[vars, check] e2= conditionalOrExpression[vars, check] ) | ^( '&&' e1= conditionalOrExpression[vars, check] e2= conditionalOrExpression[vars, check] ) | ^( '==' e1= conditionalOrExpression[vars, check] e2= conditionalOrExpression[vars, check] ) | ^( '!=' e1= conditionalOrExpression[vars, check] e2= conditionalOrExpression[vars, check] ) | ^( '<' e1= conditionalOrExpression[vars, check] e2= conditionalOrExpression[vars, check] ) | ^( '>' e1= conditionalOrExpression[vars, check] e2= conditionalOrExpression[vars, check] ) | ^( '<=' e1= conditionalOrExpression[vars, check] e2= conditionalOrExpression[vars, check] ) | ^( '>=' e1= conditionalOrExpression[vars, check] e2= conditionalOrExpression[vars, check] ) | ^( '+' e1= conditionalOrExpression[vars, check] e2= conditionalOrExpression[vars, check] ) | ^( '-' e1= conditionalOrExpression[vars, check] e2= conditionalOrExpression[vars, check] ) | ^( '*' e1= conditionalOrExpression[vars, check] e2= conditionalOrExpression[vars, check] ) | ^( '/' e1= conditionalOrExpression[vars, check] e2= conditionalOrExpression[vars, check] ) | ^( '%' e1= conditionalOrExpression[vars, check] e2= conditionalOrExpression[vars, check] ) | ^( UNARY_NODE e1= conditionalOrExpression[vars, check] ) | ^( VAR_NODE ID (index= conditionalOrExpression[vars, check] )? ) | ^( VAR_NODE r= ID v= ID ) | INT | 'true' | 'false' | ^( '!' e1= conditionalOrExpression[vars, check] ) | ^( 'empty' e1= conditionalOrExpression[vars, check] ) | ^( CALL_NODE ID e1= conditionalOrExpression[vars, check] (e2= conditionalOrExpression[vars, check] )? ) );"; }
		    }



	}

}
}
