/*
 * Holds the nested types that CSPTreeParser uses next to its rule methods. There is one
 * return-scope class per grammar rule, each carrying the CommonTree that rule builds. There are
 * also DFA subclasses for decisions that need more than fixed lookahead. No DFA subclass predicts
 * anything itself: its constructor binds the base DFA to the recognizer, a decision number and
 * seven static tables kept on CSPTreeParser, and the inherited ANTLR prediction walks those tables
 * over the upcoming tokens to pick an alternative. The Description string gives the grammar
 * position and the competing alternatives, and ANTLR reports it in the NoViableAltException raised
 * when no alternative fits.
 */
namespace  OBLAVIK.ModelChecking.CSP 
{

using Antlr.Runtime;


using Antlr.Runtime.Tree;
using TreeAdaptor = Antlr.Runtime.Tree.ITreeAdaptor;
using IToken=Antlr.Runtime.IToken;

public partial class CSPTreeParser : Parser
{
    /// <summary>
    /// Result of the specification rule: the rule method stores the tree it built here, and callers
    /// read it back through the untyped Tree property inherited from ParserRuleReturnScope.
    /// </summary>
    public class specification_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Typed backing store for Tree. It stays null until the rule assigns it, and only a
        /// CommonTree or null can reach it because the setter casts.
        /// </summary>
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	// The cast throws InvalidCastException for any other node type, so the tree adaptor in
        	// use must produce CommonTree nodes.
        	set { tree = (CommonTree) value; }
        }
    };

    /// <summary>
    /// Same shape as specification_return; every rule return class in this file repeats that
    /// pattern, and only the class name changes.
    /// </summary>
    public class specBody_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class channel_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class assertion_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class definitionRef_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class alphabet_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class define_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class block_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class statement_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    /// <summary>
    /// Returned by the expression rule. As with the other return classes, a caller that reads Tree
    /// before the rule finishes sees null.
    /// </summary>
    public class expression_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class conditionalOrExpression_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class conditionalAndExpression_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class equalityExpression_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class relationalExpression_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class additiveExpression_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class multiplicativeExpression_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class unaryExpression_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class unaryExpressionNotPlusMinus_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class letDefintion_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class ifExpression_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class whileExpression_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class recordExpression_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    /// <summary>
    /// Holds the tree for the definition rule; the backing field and the cast rule match the
    /// classes above.
    /// </summary>
    public class definition_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class interleaveExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class parallelExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class paralDef_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class internalChoiceExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class externalChoiceExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class interruptExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class hidingExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class selectingExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class sequentialExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class guardExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class channelExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class eventExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class caseExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class caseCondition_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class ifExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    /// <summary>
    /// Result holder for atom; reading Tree gives back the same CommonTree reference that was last
    /// assigned.
    /// </summary>
    public class atom_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class eventM_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    public class eventName_return : ParserRuleReturnScope
    {
        private CommonTree tree;

        public override object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

	/// <summary>
	/// Predicts decision 4, the choice among the assertion forms listed in Description.
	/// </summary>
	protected class DFA4 : DFA {
		public DFA4(BaseRecognizer recognizer) 
    	{
			this.recognizer = recognizer;
			// The decision number travels into any NoViableAltException raised during prediction,
			// which is how an error names the decision that failed.
			this.decisionNumber = 4;
			// eot, eof, min, max, accept, special and transition are the encoded state tables. All
			// seven must belong to the same decision, or prediction follows states that do not
			// match each other.
			this.eot = CSPTreeParser.DFA4_eot;
			this.eof = CSPTreeParser.DFA4_eof;
			this.min = CSPTreeParser.DFA4_min;
			this.max = CSPTreeParser.DFA4_max;
			this.accept = CSPTreeParser.DFA4_accept;
			this.special = CSPTreeParser.DFA4_special;
			this.transition = CSPTreeParser.DFA4_transition;
	}
    public override string Description 
    { 
		// Several alternatives share their first token. For input refines <F> P, the token
		// 'refines' alone fits three alternatives, and only the next token ('<F>', '<FD>' or the
		// start of definitionRef) settles it, so a DFA is used instead of single-token lookahead.
		get { return "186:2: ( ( '|=' ( '(' | ')' | '[]' | '<>' | ID | STRING | '!' | '&&' | '||' | '->' | '<->' | '/\\\\' | '\\\\/' | '.' | INT )+ ) | 'deadlockfree' | 'reaches' ID | 'refines' definitionRef | 'refines' '<F>' definitionRef | 'refines' '<FD>' definitionRef | 'srefines' definitionRef | 'srefines' '<F>' definitionRef | 'srefines' '<FD>' definitionRef | 'equals' definitionRef | 'equals' '<F>' definitionRef | 'equals' '<FD>' definitionRef | 'sequals' definitionRef | 'sequals' '<F>' definitionRef | 'sequals' '<FD>' definitionRef )"; }
	}

	}


	/// <summary>
	/// Chooses among the three define alternatives. All of them begin with '#' 'define' ID, so
	/// prediction must look at least at the fourth token to choose.
	/// </summary>
	protected class DFA11 : DFA {
		public DFA11(BaseRecognizer recognizer) 
    	{
			this.recognizer = recognizer;
			// Unlike DFA4, this decision number is taken from a named constant of the parser
			// rather than written as a literal.
			this.decisionNumber = APPLICATION_NODE;
			this.eot = CSPTreeParser.DFA11_eot;
			this.eof = CSPTreeParser.DFA11_eof;
			this.min = CSPTreeParser.DFA11_min;
			this.max = CSPTreeParser.DFA11_max;
			this.accept = CSPTreeParser.DFA11_accept;
			this.special = CSPTreeParser.DFA11_special;
			this.transition = CSPTreeParser.DFA11_transition;
	}
    public override string Description 
    { 
		// The first alternative keeps an optional '-' before INT, while the third accepts a full
		// conditionalOrExpression, so what follows the ID decides between a constant and an
		// expression definition.
		get { return "218:1: define : ( '#' 'define' ID ( '-' )? INT ';' -> ^( DEFINE_CONSTANT_NODE ID INT ( '-' )? ) | '#' 'define' ID value= ( 'true' | 'false' ) ';' -> ^( DEFINE_CONSTANT_NODE ID $value) | '#' 'define' ID conditionalOrExpression ';' -> ^( DEFINE_NODE ID conditionalOrExpression ) );"; }
	}

	}


	/// <summary>
	/// Runs on each pass of the (s= statement)* loop and decides whether to parse another statement
	/// or leave the loop.
	/// </summary>
	protected class DFA12 : DFA {
		public DFA12(BaseRecognizer recognizer) 
    	{
			this.recognizer = recognizer;
			// As in DFA11, the decision number comes from a parser constant rather than a literal.
			this.decisionNumber = RECORD_NODE;
			this.eot = CSPTreeParser.DFA12_eot;
			this.eof = CSPTreeParser.DFA12_eof;
			this.min = CSPTreeParser.DFA12_min;
			this.max = CSPTreeParser.DFA12_max;
			this.accept = CSPTreeParser.DFA12_accept;
			this.special = CSPTreeParser.DFA12_special;
			this.transition = CSPTreeParser.DFA12_transition;
	}
    public override string Description 
    { 
		get { return "()* loopback of 228:11: (s= statement )*"; }
	}

	}


	/// <summary>
	/// Loopback decision for ( ';' guardExpr )*: after each guardExpr it decides whether to consume
	/// another ';' guardExpr pair or exit the loop.
	/// </summary>
	protected class DFA60 : DFA {
		public DFA60(BaseRecognizer recognizer) 
    	{
			this.recognizer = recognizer;
			// Decision number taken from a parser constant, in the same way as DFA11 and DFA12.
			this.decisionNumber = T__60;
			this.eot = CSPTreeParser.DFA60_eot;
			this.eof = CSPTreeParser.DFA60_eof;
			this.min = CSPTreeParser.DFA60_min;
			this.max = CSPTreeParser.DFA60_max;
			this.accept = CSPTreeParser.DFA60_accept;
			this.special = CSPTreeParser.DFA60_special;
			this.transition = CSPTreeParser.DFA60_transition;
	}
    public override string Description 
    { 
		get { return "()* loopback of 454:14: ( ';' guardExpr )*"; }
	}

	}


	/// <summary>
	/// The channelExpr alternatives overlap at the start. The first two share type '(' ID and
	/// differ only at '!' or '?'. The next two share ID and likewise differ at '!' or '?'. For
	/// input c!x -&gt; P, prediction reads c, then '!', and picks the plain output form; anything
	/// not matching those four falls to eventExpr.
	/// </summary>
	protected class DFA64 : DFA {
		public DFA64(BaseRecognizer recognizer) 
    	{
			this.recognizer = recognizer;
			// Like the other decisions after DFA4, this one uses a parser constant as its decision
			// number.
			this.decisionNumber = T__64;
			this.eot = CSPTreeParser.DFA64_eot;
			this.eof = CSPTreeParser.DFA64_eof;
			this.min = CSPTreeParser.DFA64_min;
			this.max = CSPTreeParser.DFA64_max;
			this.accept = CSPTreeParser.DFA64_accept;
			this.special = CSPTreeParser.DFA64_special;
			this.transition = CSPTreeParser.DFA64_transition;
	}
    public override string Description 
    { 
		get { return "464:1: channelExpr : (type= ( 'wl' | 'sl' | 'sf' | 'wf' ) '(' name= ID '!' e= expression ')' '->' channelExpr -> ^( CHANNEL_OUT_NODE $name expression channelExpr $type) | type= ( 'wl' | 'sl' | 'sf' | 'wf' ) '(' name= ID '?' var= ID ')' '->' channelExpr -> ^( CHANNEL_IN_NODE $name $var channelExpr $type) | name= ID '!' expression '->' channelExpr -> ^( CHANNEL_OUT_NODE $name expression channelExpr ) | name= ID '?' var= ID '->' channelExpr -> ^( CHANNEL_IN_NODE $name $var channelExpr ) | eventExpr );"; }
	}

	}


	/// <summary>
	/// Decides whether the optional parenthesised, comma-separated expression list described at
	/// 508:9 is present at this point.
	/// </summary>
	protected class DFA74 : DFA {
		public DFA74(BaseRecognizer recognizer) 
    	{
			this.recognizer = recognizer;
			// Decision number comes from a parser constant, as in the preceding DFA classes.
			this.decisionNumber = T__74;
			this.eot = CSPTreeParser.DFA74_eot;
			this.eof = CSPTreeParser.DFA74_eof;
			this.min = CSPTreeParser.DFA74_min;
			this.max = CSPTreeParser.DFA74_max;
			this.accept = CSPTreeParser.DFA74_accept;
			this.special = CSPTreeParser.DFA74_special;
			this.transition = CSPTreeParser.DFA74_transition;
	}
    public override string Description 
    { 
		// The list inside the parentheses is itself optional, so both "()" and a missing
		// parenthesis group are accepted forms.
		get { return "508:9: ( '(' ( expression ( ',' expression )* )? ')' )?"; }
	}

	}

}

}
