/*
 * Declares nested types of the partial WSTreeParser class. There is one return scope per grammar
 * rule, each carrying the CommonTree built by that rule back to its caller. There are also five
 * DFA subclasses, each predicting which alternative to take at one decision point. Every DFA
 * constructor binds the parser's static tables for its decision to the inherited fields that the
 * ANTLR DFA prediction routine walks. Description returns the rule text of that decision, which
 * ANTLR puts into the NoViableAltException raised when no transition matches the input.
 */
namespace     OBLAVIK.WS.LTS
{

using Antlr.Runtime;
using Antlr.Runtime.Tree;
using CommonTree = Antlr.Runtime.Tree.CommonTree;

public partial class WSTreeParser : Parser 
{
	/// <summary>
	/// Return scope for the top-level specification rule. The setter casts to CommonTree, so
	/// assigning another tree type throws InvalidCastException, while null passes the cast and is
	/// stored.
	/// </summary>
	public class specification_return : ParserRuleReturnScope
	{
		CommonTree tree;
		/// <summary>
		/// Overrides the object-typed Tree of ParserRuleReturnScope so that generic parser and
		/// adaptor code can read and set the rule's tree without knowing its concrete type.
		/// </summary>
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class specBody_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class library_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class channel_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class choreography_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class orchstration_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class role_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	/// <summary>
	/// Same shape as every other scope here: a private CommonTree exposed through the overridden
	/// Tree property, differing only in which rule returns it.
	/// </summary>
	public class roleRange_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class roleBody_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class define_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class assertion_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class block_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class statement_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class localVariableDeclaration_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};



	/// <summary>
	/// The expression scopes that follow carry the trees built by the expression rules. The rule
	/// text in DFA33 and DFA38 shows these include UNARY_NODE, ASSIGNMENT_NODE, VAR_NODE and
	/// CALL_NODE subtrees.
	/// </summary>
	public class expression_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class conditionalOrExpression_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class conditionalAndExpression_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class equalityExpression_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class relationalExpression_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class additiveExpression_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class multiplicativeExpression_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class unaryExpression_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class unaryExpressionNotPlusMinus_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	/// <summary>
	/// The misspelt rule names here and below, such as letDefintion and varaibleRange, must match
	/// the rule methods that create these scopes, so they cannot be renamed alone.
	/// </summary>
	public class letDefintion_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class varaibleRange_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class ifExpression_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class whileExpression_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class recordExpression_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class recordElement_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class definition_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class interleaveExpr_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class paralDef_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class paralDef2_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class externalChoiceExpr_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class sequentialExpr_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class guardExpr_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};


	public class assignmentExpr_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class channelCommunicationExpr_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class serviceInvocationExpr_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class channelExpr_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class serviceInvokingExpr_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class channelElement_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class caseExpr_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class caseCondition_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	public class ifExpr_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};


	public class atom_return : ParserRuleReturnScope
	{
		CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};


	/// <summary>
	/// Prediction for rule define. Three of its four alternatives begin with '#' 'define' ID, and
	/// an INT or 'true' could also begin the trailing expression. The choice therefore needs
	/// lookahead well beyond the first token: "#define N 3;" must reach the constant alternative,
	/// while "#define N 3+1;" must reach the DEFINE_NODE one.
	/// </summary>
	protected class DFA13 : DFA
	{
		/// <summary>
		/// decisionNumber 13 identifies this decision in error reports and debugging events. The
		/// assigned tables are shared statics, so every instance predicts in the same way.
		/// </summary>
		public DFA13(BaseRecognizer recognizer) 
		{
			this.recognizer = recognizer;
			this.decisionNumber = 13;
			this.eot = DFA13_eot;
			this.eof = DFA13_eof;
			this.min = DFA13_min;
			this.max = DFA13_max;
			this.accept = DFA13_accept;
			this.special = DFA13_special;
			this.transition = DFA13_transition;
		}
		/// <summary>
		/// The leading "264:1" is the line and column of the rule in the grammar, and the rest is
		/// the rule with its tree rewrites.
		/// </summary>
		override public string Description
		{
			get { return "264:1: define : ( '#' 'define' ID ( '-' )? INT ';' -> ^( DEFINE_CONSTANT_NODE ID INT ( '-' )? ) | '#' 'define' ID value= ( 'true' | 'false' ) ';' -> ^( DEFINE_CONSTANT_NODE ID $value) | 'enum' '{' a= ID ( ',' b= ID )* '}' ';' -> ^( DEFINE_CONSTANT_NODE ( ID )+ ) | '#' 'define' ID conditionalOrExpression ';' -> ^( DEFINE_NODE ID conditionalOrExpression ) );"; }
		}
	}


	/// <summary>
	/// Loopback decision of the statement list. At each iteration it predicts whether another
	/// statement follows or the loop ends, so an empty list takes the exit branch at once.
	/// </summary>
	protected class DFA16 : DFA
	{
		public DFA16(BaseRecognizer recognizer) 
		{
			this.recognizer = recognizer;
			this.decisionNumber = 16;
			this.eot = DFA16_eot;
			this.eof = DFA16_eof;
			this.min = DFA16_min;
			this.max = DFA16_max;
			this.accept = DFA16_accept;
			this.special = DFA16_special;
			this.transition = DFA16_transition;
		}
		override public string Description
		{
			get { return "()* loopback of 291:10: (s= statement )*"; }
		}
	}





	/// <summary>
	/// Prediction for unaryExpression. Its fourth and fifth alternatives both begin with
	/// unaryExpressionNotPlusMinus, so only a following '++' or '--' separates them. For example,
	/// "x++" becomes an ASSIGNMENT_NODE setting x to x + 1, where the INT "1" is a new token made
	/// from the operator.
	/// </summary>
	protected class DFA33 : DFA
	{
		public DFA33(BaseRecognizer recognizer) 
		{
			this.recognizer = recognizer;
			this.decisionNumber = 33;
			this.eot = DFA33_eot;
			this.eof = DFA33_eof;
			this.min = DFA33_min;
			this.max = DFA33_max;
			this.accept = DFA33_accept;
			this.special = DFA33_special;
			this.transition = DFA33_transition;
		}
		override public string Description
		{
			get { return "354:1: unaryExpression : ( '+' unaryExpression -> unaryExpression | '-' unaryExpression -> ^( UNARY_NODE unaryExpression ) | '!' unaryExpressionNotPlusMinus | unaryExpressionNotPlusMinus (op= '++' -> ^( ASSIGNMENT_NODE unaryExpressionNotPlusMinus ^( '+' unaryExpressionNotPlusMinus INT[$op, \"1\"] ) ) | op= '--' -> ^( ASSIGNMENT_NODE unaryExpressionNotPlusMinus ^( '-' unaryExpressionNotPlusMinus INT[$op, \"1\"] ) ) ) | unaryExpressionNotPlusMinus );"; }
		}
	}





	/// <summary>
	/// Prediction for unaryExpressionNotPlusMinus. The first two alternatives share the prefix ID
	/// ('.' ID)?, so "a.b" and "a.b[2]" can only be told apart once the token after the optional
	/// field is seen.
	/// </summary>
	protected class DFA38 : DFA
	{
		public DFA38(BaseRecognizer recognizer) 
		{
			this.recognizer = recognizer;
			this.decisionNumber = 38;
			this.eot = DFA38_eot;
			this.eof = DFA38_eof;
			this.min = DFA38_min;
			this.max = DFA38_max;
			this.accept = DFA38_accept;
			this.special = DFA38_special;
			this.transition = DFA38_transition;
		}
		override public string Description
		{
			get { return "368:1: unaryExpressionNotPlusMinus : ( ID ( '.' ID )? -> ^( VAR_NODE ID ( ID )? ) | ID ( '.' ID )? ( '[' conditionalOrExpression ']' )+ -> ^( VAR_NODE ID ( ID )? ( conditionalOrExpression )+ ) | INT | 'true' | 'false' | '(' conditionalOrExpression ')' -> conditionalOrExpression | 'call' '(' ID ( ',' conditionalOrExpression )* ')' -> ^( CALL_NODE ID ( conditionalOrExpression )* ) );"; }
		}
	}





	/// <summary>
	/// Loopback over ';' guardExpr. At each ';' it predicts whether another guardExpr follows in
	/// this list or the loop exits.
	/// </summary>
	protected class DFA65 : DFA
	{
		public DFA65(BaseRecognizer recognizer) 
		{
			this.recognizer = recognizer;
			this.decisionNumber = 65;
			this.eot = DFA65_eot;
			this.eof = DFA65_eof;
			this.min = DFA65_min;
			this.max = DFA65_max;
			this.accept = DFA65_accept;
			this.special = DFA65_special;
			this.transition = DFA65_transition;
		}
		override public string Description
		{
			get { return "()* loopback of 466:14: ( ';' guardExpr )*"; }
		}
	}





	/// <summary>
	/// Decides whether the optional parenthesised argument list is present. The list may be empty,
	/// as in "()", or hold one or more comma-separated expressions.
	/// </summary>
	protected class DFA86 : DFA
	{
		public DFA86(BaseRecognizer recognizer) 
		{
			this.recognizer = recognizer;
			this.decisionNumber = 86;
			this.eot = DFA86_eot;
			this.eof = DFA86_eof;
			this.min = DFA86_min;
			this.max = DFA86_max;
			this.accept = DFA86_accept;
			this.special = DFA86_special;
			this.transition = DFA86_transition;
		}
		override public string Description
		{
			get { return "560:9: ( '(' ( expression ( ',' expression )* )? ')' )?"; }
		}
	}


 
}
} // namespace 
