// $ANTLR 3.5.2 Promela.g 2011-08-03 12:09:29

// The variable 'variable' is assigned but its value is never used.
#pragma warning disable 168, 219
// Unreachable code detected.
#pragma warning disable 162
// missing XML comment for publicly visible type or member 'Type_or_Member'
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.SemanticModel;
using OBLAVIK.Common.Classes.SemanticModel.ProcessExpression;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass.BinaryExpressions.ComparisonExpressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass.NonAssociativeExpressions.ValuedExpressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass.BinaryExpressions.NonStrictAssociativeExpressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass.BinaryExpressions.StrictNonAssociativeExpressions.Arithmetic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass.BinaryExpressions.StrictNonAssociativeExpressions.Logic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass.NonAssociativeExpressions.NonValuedExpressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass.NonAssociativeExpressions.SpecialPromelaExpressions;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using Antlr.Runtime.Contexts;


using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using CommonTree = Antlr.Runtime.Tree.CommonTree;
using ITree = Antlr.Runtime.Tree.ITree;

namespace OBLAVIK.CSP.LTS 
{
public partial class PromelaTreeWalker : Antlr.Runtime.Tree.TreeParser
{

		/// <summary>
		/// Lookahead automata for four choice points of the Promela tree walker: two in the plain
		/// expression and process rules, and two in their active counterparts. Each class binds its
		/// own static tables from PromelaTreeWalker to the ANTLR DFA base class and supplies a rule
		/// text. The base class's prediction then walks those tables over the incoming tree nodes
		/// to pick an alternative. A walker has to build each DFA with itself as recognizer before
		/// the matching rule runs, and every instance reads the same static tables. DFA15 serves
		/// conditionalOrExpression.
		/// </summary>
		protected class DFA15 : DFA
{
	/// <summary>
	/// The walker passes itself in, so the base class can report a failed prediction through the
	/// walker that is parsing.
	/// </summary>
	public DFA15(BaseRecognizer recognizer) 
    {
		this.recognizer = recognizer;
		// Decision number 15 ties this automaton to one choice point in the walker, and it is
		// carried into any NoViableAltException so a failure can be traced back to this decision.
		this.decisionNumber = 15;
		// The seven arrays are references to static tables, not copies, so all DFA15 instances
		// share them. Editing one in place would change prediction for every walker.
		this.eot = PromelaTreeWalker.DFA15_eot;
		this.eof = PromelaTreeWalker.DFA15_eof;
		this.min = PromelaTreeWalker.DFA15_min;
		this.max = PromelaTreeWalker.DFA15_max;
		this.accept = PromelaTreeWalker.DFA15_accept;
		this.special = PromelaTreeWalker.DFA15_special;
		// With transition assigned, all seven tables the base prediction needs are in place. Until
		// the constructor returns, the object is not usable for prediction.
		this.transition = PromelaTreeWalker.DFA15_transition;
	}
    /// <summary>
    /// The rule text shown in the no-viable-alternative message when none of the alternatives fits
    /// the current tree node.
    /// </summary>
    public override string Description
    {
    	get
    	{
    		// Twenty-two alternatives. Most start with a distinct token, but the two VAR_NODE
    		// forms share the prefix VAR_NODE ID, so the automaton must look past the identifier.
    		// For a tree VAR_NODE(a, 3) the next node is an index expression and the indexed
    		// alternative wins. For VAR_NODE(a) followed by the end of its children, the plain
    		// variable alternative is chosen.
    		return "940:1: conditionalOrExpression[List<string> vars, bool check, List<string> sourceVars, string defID] returns [Expression exp = null] : ( ^( '||' e1= conditionalOrExpression[vars, check, sourceVars, defID ] e2= conditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '&&' e1= conditionalOrExpression[vars, check, sourceVars, defID ] e2= conditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '==' e1= conditionalOrExpression[vars, check, sourceVars, defID ] e2= conditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '!=' e1= conditionalOrExpression[vars, check, sourceVars, defID ] e2= conditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '<' e1= conditionalOrExpression[vars, check, sourceVars, defID ] e2= conditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '>' e1= conditionalOrExpression[vars, check, sourceVars, defID ] e2= conditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '<=' e1= conditionalOrExpression[vars, check, sourceVars, defID ] e2= conditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '>=' e1= conditionalOrExpression[vars, check, sourceVars, defID ] e2= conditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '+' e1= conditionalOrExpression[vars, check, sourceVars, defID ] e2= conditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '-' e1= conditionalOrExpression[vars, check, sourceVars, defID ] e2= conditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '*' e1= conditionalOrExpression[vars, check, sourceVars, defID ] e2= conditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '/' e1= conditionalOrExpression[vars, check, sourceVars, defID ] e2= conditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '%' e1= conditionalOrExpression[vars, check, sourceVars, defID ] e2= conditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( UNARY_NODE e1= conditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( PID_NODE '_pid' ) | ^( VAR_NODE ID ) | ^( VAR_NODE ( ID ) (index= conditionalOrExpression[vars, check, sourceVars, defID ] )+ ) | INT | 'true' | 'false' | ^( '!' e1= conditionalOrExpression[vars, check, sourceVars, defID] ) | ^( 'empty' e1= conditionalOrExpression[vars, check, sourceVars, defID] ) );";
    	}
    }

}
		/// <summary>
		/// Predicts which processExpr alternative applies, using the DFA34 tables the same way
		/// DFA15 does for expressions.
		/// </summary>
		protected class DFA34 : DFA
{
	public DFA34(BaseRecognizer recognizer) 
    {
		this.recognizer = recognizer;
		// Decision 34 identifies this automaton when a process prediction fails.
		this.decisionNumber = 34;
		this.eot = PromelaTreeWalker.DFA34_eot;
		this.eof = PromelaTreeWalker.DFA34_eof;
		this.min = PromelaTreeWalker.DFA34_min;
		this.max = PromelaTreeWalker.DFA34_max;
		this.accept = PromelaTreeWalker.DFA34_accept;
		this.special = PromelaTreeWalker.DFA34_special;
		this.transition = PromelaTreeWalker.DFA34_transition;
	}
    public override string Description
    {
    	get
    	{
    		// Twenty-three alternatives, three of them beginning with ';'. The walker must look
    		// one level down to see whether the first child is LOCAL_DEC_NODE, LOCAL_CHAN_SEND or
    		// some other process, so ';'(LOCAL_DEC_NODE ...) and ';'(skip ...) reach different
    		// alternatives. The '||' here is a process operator, separate from the logical '||'
    		// handled by DFA15.
    		return "1160:1: processExpr[List<string> varsInit, String defID, List<string> sourceVars] returns [ProcessBase proc = null] : ( ^( SKIP_NODE 'skip' ) | ^( CHAN_SEND_NODE varN= ID ( ^( SIZE_NODE index= INT ) )? (e= expression[vars, true, null,defID] )+ ) | ^( CHAN_RCV_NODE chanName= ID ( ^( SIZE_NODE chanIndex= INT ) )? (e= expression[vars, true, null,defID] )+ ) | ^(token= CONDITION_NODE e1= conditionalOrExpression[vars, true, sourceVars, defID] ) | ^(ass= 'assert' e1= expression[vars, true, sourceVars, defID] ) | ^( GO_TO_NODE ID ) | ^( LABEL_NODE ID p= processExpr[vars, defID, svars] ) | ^( DO_NODE lineNumber= 'do' p1= processExpr[vars, defID, svars] ) | ^( ';' p2= processExpr[vars, defID, svars] p= processExpr[vars, defID, svars] ) | ^( ';' ^( LOCAL_DEC_NODE p= processExpr[vars, defID, svars] ) p2= processExpr[vars, defID, svars] ) | ^( ';' ^( LOCAL_CHAN_SEND p= processExpr[vars, defID, svars] ) p2= processExpr[vars, defID, svars] ) | ^( BREAK_NODE 'break' ) | ^( UNLESS_NODE p= processExpr[vars, defID, svars] (p2= processExpr[vars, defID, svars] )? ) | ^( GUARD_NODE p= processExpr[vars, defID, svars] (e= conditionalOrExpression[vars, true, null,defID] )? ) | ^( CASE_PROCESS_NODE p= processExpr[vars, defID, svars] (elsec= processExpr[vars, defID, svars] )? ) | ^( '::' (p= processExpr[vars, defID, svars] )+ ) | ^( 'atomic' p= processExpr[vars, defID, svars] ) | ^( '|||' (p= processExpr[vars, defID, svars] )+ ) | ^( '||' (p= processExpr[vars, defID, svars] )+ ) | ^( '<>' (p= processExpr[vars, defID, svars] )+ ) | ^( '[*]' (p= processExpr[vars, defID, svars] )+ ) | ^( ASSIGNMENT_NODE e1= conditionalOrExpression[vars, true, svars,defID] e2= expression[vars, true, svars,defID] ) | ^( LET_NODE ID (e= expression[vars, true, null,\"\"] )? ( ^( SIZE_NODE range= INT ) )? ) );";
    	}
    }

}
		/// <summary>
		/// Mirror of DFA34 for activeProcessExpr. It has the same alternative shapes, but nested
		/// expressions go to the active expression rules and it reads its own DFA49 tables.
		/// </summary>
		protected class DFA49 : DFA
{
	public DFA49(BaseRecognizer recognizer) 
    {
		this.recognizer = recognizer;
		// A separate decision number keeps errors in the active process rule distinguishable from
		// decision 34.
		this.decisionNumber = 49;
		this.eot = PromelaTreeWalker.DFA49_eot;
		this.eof = PromelaTreeWalker.DFA49_eof;
		this.min = PromelaTreeWalker.DFA49_min;
		this.max = PromelaTreeWalker.DFA49_max;
		this.accept = PromelaTreeWalker.DFA49_accept;
		this.special = PromelaTreeWalker.DFA49_special;
		this.transition = PromelaTreeWalker.DFA49_transition;
	}
    public override string Description
    {
    	get
    	{
    		// Lists the alternatives of activeProcessExpr in the same order as processExpr, so the
    		// alternative numbers chosen by DFA34 and DFA49 correspond one to one.
    		return "1739:1: activeProcessExpr[List<string> varsInit, String defID, List<string> sourceVars] returns [ProcessBase proc = null] : ( ^( SKIP_NODE 'skip' ) | ^( CHAN_SEND_NODE varN= ID ( ^( SIZE_NODE index= INT ) )? (e= activeExpression[vars, true, null,defID] )+ ) | ^( CHAN_RCV_NODE chanName= ID ( ^( SIZE_NODE chanIndex= INT ) )? (e= activeExpression[vars, true, null,defID] )+ ) | ^(token= CONDITION_NODE e1= activeConditionalOrExpression[vars, true, sourceVars, defID] ) | ^(ass= 'assert' e1= activeExpression[vars, true, sourceVars, defID] ) | ^( GO_TO_NODE ID ) | ^( LABEL_NODE ID p= activeProcessExpr[vars, defID, svars] ) | ^( DO_NODE lineNumber= 'do' p1= activeProcessExpr[vars, defID, svars] ) | ^( ';' p2= activeProcessExpr[vars, defID, svars] p= activeProcessExpr[vars, defID, svars] ) | ^( ';' ^( LOCAL_DEC_NODE p= activeProcessExpr[vars, defID, svars] ) p2= activeProcessExpr[vars, defID, svars] ) | ^( ';' ^( LOCAL_CHAN_SEND p= activeProcessExpr[vars, defID, svars] ) p2= activeProcessExpr[vars, defID, svars] ) | ^( BREAK_NODE 'break' ) | ^( UNLESS_NODE p= activeProcessExpr[vars, defID, svars] (p2= activeProcessExpr[vars, defID, svars] )? ) | ^( GUARD_NODE p= activeProcessExpr[vars, defID, svars] (e= activeConditionalOrExpression[vars, true, null,defID] )? ) | ^( CASE_PROCESS_NODE p= activeProcessExpr[vars, defID, svars] (elsec= activeProcessExpr[vars, defID, svars] )? ) | ^( '::' (p= activeProcessExpr[vars, defID, svars] )+ ) | ^( 'atomic' p= activeProcessExpr[vars, defID, svars] ) | ^( '|||' (p= activeProcessExpr[vars, defID, svars] )+ ) | ^( '||' (p= activeProcessExpr[vars, defID, svars] )+ ) | ^( '<>' (p= activeProcessExpr[vars, defID, svars] )+ ) | ^( '[*]' (p= activeProcessExpr[vars, defID, svars] )+ ) | ^( ASSIGNMENT_NODE e1= activeConditionalOrExpression[vars, true, svars,defID] e2= activeExpression[vars, true, svars,defID] ) | ^( LET_NODE ID (e= activeExpression[vars, true, null,\"\"] )? ( ^( SIZE_NODE range= INT ) )? ) );";
    	}
    }

}
		/// <summary>
		/// Mirror of DFA15 for activeConditionalOrExpression, reading the DFA52 tables instead of
		/// the DFA15 ones.
		/// </summary>
		protected class DFA52 : DFA
{
	public DFA52(BaseRecognizer recognizer) 
    {
		this.recognizer = recognizer;
		// Decision 52 is distinct from 15, 34 and 49, so each of the four automata can be told
		// apart in prediction errors.
		this.decisionNumber = 52;
		this.eot = PromelaTreeWalker.DFA52_eot;
		this.eof = PromelaTreeWalker.DFA52_eof;
		this.min = PromelaTreeWalker.DFA52_min;
		this.max = PromelaTreeWalker.DFA52_max;
		this.accept = PromelaTreeWalker.DFA52_accept;
		this.special = PromelaTreeWalker.DFA52_special;
		this.transition = PromelaTreeWalker.DFA52_transition;
	}
    public override string Description
    {
    	get
    	{
    		// As with DFA15, the two VAR_NODE alternatives share a prefix, so the tables must look
    		// past the identifier to tell a plain variable from an indexed one. Unary minus
    		// arrives as UNARY_NODE with one child, so it never competes with the two-child binary
    		// '-' alternative.
    		return "2422:1: activeConditionalOrExpression[List<string> vars, bool check, List<string> sourceVars, string defID] returns [Expression exp = null] : ( ^( '||' e1= activeConditionalOrExpression[vars, check, sourceVars, defID ] e2= activeConditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '&&' e1= activeConditionalOrExpression[vars, check, sourceVars, defID ] e2= activeConditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '==' e1= activeConditionalOrExpression[vars, check, sourceVars, defID ] e2= activeConditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '!=' e1= activeConditionalOrExpression[vars, check, sourceVars, defID ] e2= activeConditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '<' e1= activeConditionalOrExpression[vars, check, sourceVars, defID ] e2= activeConditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '>' e1= activeConditionalOrExpression[vars, check, sourceVars, defID ] e2= activeConditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '<=' e1= activeConditionalOrExpression[vars, check, sourceVars, defID ] e2= activeConditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '>=' e1= activeConditionalOrExpression[vars, check, sourceVars, defID ] e2= activeConditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '+' e1= activeConditionalOrExpression[vars, check, sourceVars, defID ] e2= activeConditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '-' e1= activeConditionalOrExpression[vars, check, sourceVars, defID ] e2= activeConditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '*' e1= activeConditionalOrExpression[vars, check, sourceVars, defID ] e2= activeConditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '/' e1= activeConditionalOrExpression[vars, check, sourceVars, defID ] e2= activeConditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( '%' e1= activeConditionalOrExpression[vars, check, sourceVars, defID ] e2= activeConditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( UNARY_NODE e1= activeConditionalOrExpression[vars, check, sourceVars, defID ] ) | ^( PID_NODE '_pid' ) | ^( VAR_NODE ID ) | ^( VAR_NODE ( ID ) (index= activeConditionalOrExpression[vars, check, sourceVars, defID ] )+ ) | INT | 'true' | 'false' | ^( '!' e1= activeConditionalOrExpression[vars, check, sourceVars, defID] ) | ^( 'empty' e1= activeConditionalOrExpression[vars, check, sourceVars, defID] ) );";
    	}
    }

}
}
}
