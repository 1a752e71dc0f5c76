// $ANTLR 3.4

#pragma warning disable 168, 219
#pragma warning disable 162

using System;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.BA;
using OBLAVIK.Common.Classes.CSProcess;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions.ExpressionInterface;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.TranslatedProcess;
using OBLAVIK.Common.Classes.ProcessInterface;
using OBLAVIK.Common.Ultility;
using System.Collections.Generic;
using OBLAVIK.CSP.Parser;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
using Antlr.Runtime;
using IDictionary = System.Collections.Generic.IDictionary<System.String, object>;

using System.Collections;
using Antlr.Runtime.Tree;

public partial class NCCompTreeParser : Parser
{
    /// <summary>
    /// Each class ending in _return carries one parser rule's result: the inherited scope holds the
    /// rule's start and stop tokens, and Tree holds the AST node the rule built, which the calling
    /// rule then attaches to its own tree.
    /// </summary>
    public class expr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Backing field typed as CommonTree; it stays null until the rule assigns Tree, and the
        /// getter hands it back typed as object because the base property requires that.
        /// </summary>
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            // The cast lets only CommonTree nodes be stored: assigning any other tree type throws
            // InvalidCastException, while null passes through and simply leaves the rule without a
            // tree.
            set { tree = (CommonTree) value; }
        }
    };

    /// <summary>
    /// Same shape as expr_return; only the type differs, so each rule's result has its own class
    /// while storage and casting behave identically.
    /// </summary>
    public class compNameExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class interfaceExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class provideListExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class useListExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class interfaceDefExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class provideExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class usesExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class interfaceArgExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class compBlockExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    /// <summary>
    /// varDeclarationExpr_return and varAssignExpr_return belong to rules named in both DFA20 and
    /// DFA34, where each must be followed by ';' before the alternative is complete.
    /// </summary>
    public class varDeclarationExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class varDeclarationElementExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class varAssignExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    /// <summary>
    /// commandBlockExpr_return, eventBlockExpr_return and taskBlockExpr_return belong to DFA20's
    /// block alternatives, which need no trailing ';', unlike taskDeclarationExpr in the same
    /// choice.
    /// </summary>
    public class commandBlockExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class eventBlockExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class taskBlockExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class taskDeclarationExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class funcBlockExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    /// <summary>
    /// commandCallExpr_return, eventSignalExpr_return and taskPostExpr_return belong to DFA34's
    /// statement alternatives, each of which ends with ';'.
    /// </summary>
    public class commandCallExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class eventSignalExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class taskPostExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    /// <summary>
    /// ifExpr_return and elseExpr_return pair with DFA39 and DFA42, which decide whether an else
    /// follows an if and which of the two else forms it takes.
    /// </summary>
    public class ifExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class elseExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class whileExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class forExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class forPreListExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class forPreAssignExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class forPostListExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class forPostExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class argumentListExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class argumentExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class valueListExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class mathExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class conditionalAndExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class equalityExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class relationalExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class additiveExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class multiveExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class unaryExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class dataType_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class dataTypeNonPointer_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class defaultTypeExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };


	/// <summary>
	/// Prediction automaton for the choice at grammar position 198:2 between the six alternatives
	/// in Description. The ANTLR runtime walks it over the upcoming tokens, using as many as
	/// needed, so the parser picks one alternative before it consumes anything.
	/// </summary>
	protected class DFA20 : DFA
	{
		public DFA20(BaseRecognizer recognizer)
		{
			// The recognizer is kept so the automaton can read the parser's token stream and state
			// while it predicts.
			this.recognizer = recognizer;
			// Identifies this choice in the error raised when no alternative matches.
			this.decisionNumber = 20;
			// These assignments give the base DFA its static tables. eot and eof hold the moves on
			// end of token and end of file, and min and max bound the token types each state
			// handles. accept maps states to the chosen alternative, special marks states whose
			// move is computed rather than looked up, and transition holds the per-state moves.
			// Prediction reads all seven, so each must be set here.
			this.eot = DFA20_eot;
			this.eof = DFA20_eof;
			this.min = DFA20_min;
			this.max = DFA20_max;
			this.accept = DFA20_accept;
			this.special = DFA20_special;
			this.transition = DFA20_transition;
		}

		/// <summary>
		/// Text the runtime puts into a NoViableAltException when the lookahead fits none of the
		/// alternatives; the leading 198:2 locates the decision in the grammar.
		/// </summary>
		public override string Description { get { return "198:2: (l1= varDeclarationExpr ';' | l2= varAssignExpr ';' | l3= commandBlockExpr | l4= eventBlockExpr | l5= taskBlockExpr | l6= taskDeclarationExpr ';' )"; } }

	}


	/// <summary>
	/// Predicts which statement form comes next from the nine alternatives in Description,
	/// including a lone ';' taken as an empty statement.
	/// </summary>
	protected class DFA34 : DFA
	{
		public DFA34(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			this.decisionNumber = 34;
			this.eot = DFA34_eot;
			this.eof = DFA34_eof;
			this.min = DFA34_min;
			this.max = DFA34_max;
			this.accept = DFA34_accept;
			this.special = DFA34_special;
			this.transition = DFA34_transition;
		}

		/// <summary>
		/// The if, while and for alternatives take no trailing ';' here; every other labelled
		/// alternative ends with one.
		/// </summary>
		public override string Description { get { return "302:2: (l1= varDeclarationExpr ';' | l2= varAssignExpr ';' | l3= commandCallExpr ';' | l4= eventSignalExpr ';' | l5= taskPostExpr ';' | l6= ifExpr | l7= whileExpr | l9= forExpr | ';' )"; } }

	}


	/// <summary>
	/// Decides the optional elseExpr after an if: one outcome enters elseExpr, the other skips it
	/// and ends the if. A DFA is used where a single token of lookahead cannot settle the choice.
	/// </summary>
	protected class DFA39 : DFA
	{
		public DFA39(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			this.decisionNumber = 39;
			this.eot = DFA39_eot;
			this.eof = DFA39_eof;
			this.min = DFA39_min;
			this.max = DFA39_max;
			this.accept = DFA39_accept;
			this.special = DFA39_special;
			this.transition = DFA39_transition;
		}

		/// <summary>
		/// The '?' makes skipping a valid outcome, so input without else after an if still parses.
		/// </summary>
		public override string Description { get { return "362:61: (e2= elseExpr )?"; } }

	}


	/// <summary>
	/// Chooses between the two else forms, each guarded by a syntactic predicate, the parts before
	/// '=&gt;'. The short form 'else' funcBlockExpr builds ELSE_EXPR_SHORT_NODE with one child. The
	/// braced form 'else' '{' funcBlockExpr+ '}' builds ELSE_EXPR_LONG_NODE with every collected
	/// funcBlockExpr as a child. The predicates are checked by speculative parsing during
	/// prediction.
	/// </summary>
	protected class DFA42 : DFA
	{
		public DFA42(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			this.decisionNumber = 42;
			this.eot = DFA42_eot;
			this.eof = DFA42_eof;
			this.min = DFA42_min;
			this.max = DFA42_max;
			this.accept = DFA42_accept;
			this.special = DFA42_special;
			this.transition = DFA42_transition;
		}

		/// <summary>
		/// When both predicates could succeed on the same input, the alternative listed first, the
		/// short form, is the one tried first.
		/// </summary>
		public override string Description { get { return "366:1: elseExpr : ( ( 'else' f1= funcBlockExpr )=> 'else' f1= funcBlockExpr -> ^( ELSE_EXPR_SHORT_NODE $f1) | ( 'else' '{' (f2+= funcBlockExpr )+ '}' )=> 'else' '{' (f2+= funcBlockExpr )+ '}' -> ^( ELSE_EXPR_LONG_NODE ( $f2)+ ) );"; } }

	}

}
