// The variable 'variable' is assigned but its value is never used.
#pragma warning disable 219
// Unreachable code detected.
#pragma warning disable 162

    using System.Collections.Generic;
    using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
    using OBLAVIK.Common.Classes.SemanticModel;
    using OBLAVIK.Common.Classes.Ultility;
    using OBLAVIK.Common.Classes.CSP.AST;


using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using Antlr.Runtime.Tree;
namespace OBLAVIK.ModelChecking.CSP {
public partial class CSPTreeParser : Parser
{
    /// <summary>
    /// Declares the per-rule return scopes and the lookahead DFAs used by CSPTreeParser. Each
    /// nested *_return class extends ParserRuleReturnScope and carries the CommonTree built by one
    /// grammar rule. The ANTLR runtime reads and writes that tree through the untyped Tree property
    /// while it assembles the AST. Each DFA subclass binds one decision number to its transition
    /// tables, and the runtime's DFA.Predict walks those tables over the upcoming tokens to pick an
    /// alternative. The Description strings quote the grammar fragment behind each decision.
    /// </summary>
    public class specification_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Backing store for Tree. It stays null until the rule assigns the tree it built, and
        /// every sibling return class below repeats this same shape with its own field.
        /// </summary>
        CommonTree tree;
        /// <summary>
        /// Overrides the object-typed property of ParserRuleReturnScope, so runtime code can treat
        /// every rule's result the same way while the stored value stays a CommonTree.
        /// </summary>
        public override object Tree
        {
            get { return tree; }
            // The cast means only CommonTree nodes can be stored. A null passes through, but any
            // other tree type throws InvalidCastException here instead of failing later.
            set { tree = (CommonTree) value; }
        }
    };

    public class specBody_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class channel_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class assertion_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class definitionRef_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class alphabet_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    /// <summary>
    /// Return scope for the define rule, whose alternatives DFA11 below chooses between. Its Tree
    /// holds the rewritten DEFINE_CONSTANT_NODE or DEFINE_NODE subtree.
    /// </summary>
    public class define_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class block_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class statement_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class expression_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class conditionalOrExpression_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class conditionalAndExpression_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class equalityExpression_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class relationalExpression_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class additiveExpression_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class multiplicativeExpression_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class unaryExpression_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class unaryExpressionNotPlusMinus_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class letDefintion_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class ifExpression_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class whileExpression_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class recordExpression_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class definition_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class interleaveExpr_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class parallelExpr_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class paralDef_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class paralDef2_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class internalChoiceExpr_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class externalChoiceExpr_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class interruptExpr_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class hidingExpr_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class selectingExpr_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class sequentialExpr_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class guardExpr_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    /// <summary>
    /// Return scope for channelExpr. Its Tree is one of the CHANNEL_OUT_NODE or CHANNEL_IN_NODE
    /// subtrees from the DFA65 alternatives, or the eventExpr tree when the last alternative is
    /// taken.
    /// </summary>
    public class channelExpr_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class eventExpr_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class caseExpr_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class caseCondition_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class ifExpr_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class atom_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class eventM_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    public class eventName_return : ParserRuleReturnScope
    {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };


    /// <summary>
    /// Prediction automaton for decision 4, which picks among the property forms quoted in its
    /// Description.
    /// </summary>
    protected class DFA4 : DFA
    {
        /// <summary>
        /// Copies the DFA4_* tables into the fields of the base DFA. The recognizer reference is
        /// used by the runtime when a prediction fails and must be reported.
        /// </summary>
        public DFA4( BaseRecognizer recognizer )
        {
            this.recognizer = recognizer;
            // The decision number travels with a NoViableAltException, so a parse error can be
            // traced back to this decision.
            this.decisionNumber = 4;
            // In Predict, min and max bound the token types each state handles. The transition
            // table maps a token to the next state, and accept holds the chosen alternative for
            // final states. The eot and eof tables give the moves at end of token and end of file,
            // and special marks states resolved through SpecialStateTransition.
            this.eot = DFA4_eot;
            this.eof = DFA4_eof;
            this.min = DFA4_min;
            this.max = DFA4_max;
            this.accept = DFA4_accept;
            this.special = DFA4_special;
            this.transition = DFA4_transition;
        }

        /// <summary>
        /// 'refines' and 'equals' each open three alternatives, distinguished by whether
        /// '&lt;F&gt;', '&lt;FD&gt;' or a definitionRef follows, so at least two tokens of
        /// lookahead are needed. The runtime puts this text into the exception message when
        /// prediction fails.
        /// </summary>
        public override string Description { get { return "188:2: ( ( '|=' ( '(' | ')' | '[]' | '<>' | ID | STRING | '!' | '&&' | '||' | '->' | '<->' | '/\\\\' | '\\\\/' | '.' | INT )+ ) | 'deadlockfree' | 'reaches' ID | 'refines' definitionRef | 'refines' '<F>' definitionRef | 'refines' '<FD>' definitionRef | 'equals' definitionRef | 'equals' '<F>' definitionRef | 'equals' '<FD>' definitionRef )"; } }

    }

    /// <summary>
    /// Decision 11, choosing among the three alternatives of define.
    /// </summary>
    protected class DFA11 : DFA
    {
        /// <summary>
        /// Same table binding as DFA4, using the DFA11_* arrays.
        /// </summary>
        public DFA11( BaseRecognizer recognizer )
        {
            this.recognizer = recognizer;
            this.decisionNumber = 11;
            this.eot = DFA11_eot;
            this.eof = DFA11_eof;
            this.min = DFA11_min;
            this.max = DFA11_max;
            this.accept = DFA11_accept;
            this.special = DFA11_special;
            this.transition = DFA11_transition;
        }

        /// <summary>
        /// All three alternatives start with '#' 'define' ID, so the choice rests only on the
        /// tokens after ID. These are an optional '-' and INT, a 'true' or 'false' literal, or a
        /// general conditionalOrExpression.
        /// </summary>
        public override string Description { get { return "220:1: define : ( '#' 'define' ID ( '-' )? INT ';' -> ^( DEFINE_CONSTANT_NODE ID INT ( '-' )? ) | '#' 'define' ID value= ( 'true' | 'false' ) ';' -> ^( DEFINE_CONSTANT_NODE ID $value) | '#' 'define' ID conditionalOrExpression ';' -> ^( DEFINE_NODE ID conditionalOrExpression ) );"; } }

    }

    /// <summary>
    /// Loop decision 12, which predicts at each step whether another statement follows or the loop
    /// ends.
    /// </summary>
    protected class DFA12 : DFA
    {
        /// <summary>
        /// Same table binding as DFA4, using the DFA12_* arrays.
        /// </summary>
        public DFA12( BaseRecognizer recognizer )
        {
            this.recognizer = recognizer;
            this.decisionNumber = 12;
            this.eot = DFA12_eot;
            this.eof = DFA12_eof;
            this.min = DFA12_min;
            this.max = DFA12_max;
            this.accept = DFA12_accept;
            this.special = DFA12_special;
            this.transition = DFA12_transition;
        }

        /// <summary>
        /// Predict runs once per iteration, so a list of n statements costs n + 1 table walks: one
        /// per statement plus the one that exits.
        /// </summary>
        public override string Description { get { return "()* loopback of 230:11: (s= statement )*"; } }

    }

    /// <summary>
    /// Loop decision 61, deciding after each guardExpr whether a ';' and another guardExpr follow.
    /// </summary>
    protected class DFA61 : DFA
    {
        public DFA61( BaseRecognizer recognizer )
        {
            this.recognizer = recognizer;
            this.decisionNumber = 61;
            this.eot = DFA61_eot;
            this.eof = DFA61_eof;
            this.min = DFA61_min;
            this.max = DFA61_max;
            this.accept = DFA61_accept;
            this.special = DFA61_special;
            this.transition = DFA61_transition;
        }

        /// <summary>
        /// The accept table tells continuing the loop apart from leaving it. A ';' alone does not
        /// settle this whenever the tables need more than one token to decide.
        /// </summary>
        public override string Description { get { return "()* loopback of 463:14: ( ';' guardExpr )*"; } }

    }

    /// <summary>
    /// Decision 65, choosing among the five channelExpr alternatives.
    /// </summary>
    protected class DFA65 : DFA
    {
        public DFA65( BaseRecognizer recognizer )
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

        /// <summary>
        /// The typed alternatives share type '(' ID and are told apart by '!' or '?' as the fourth
        /// token. The untyped ones share ID and differ at the second token. eventExpr is the
        /// remaining alternative.
        /// </summary>
        public override string Description { get { return "473:1: channelExpr : (type= ( 'wl' | 'sl' | 'sf' | 'wf' ) '(' name= ID '!' e= expression ')' '->' channelExpr -> ^( CHANNEL_OUT_NODE $name expression channelExpr $type) | type= ( 'wl' | 'sl' | 'sf' | 'wf' ) '(' name= ID '?' var= ID ')' '->' channelExpr -> ^( CHANNEL_IN_NODE $name $var channelExpr $type) | name= ID '!' expression '->' channelExpr -> ^( CHANNEL_OUT_NODE $name expression channelExpr ) | name= ID '?' var= ID '->' channelExpr -> ^( CHANNEL_IN_NODE $name $var channelExpr ) | eventExpr );"; } }

    }

    /// <summary>
    /// Decision 75, for an optional parenthesised list of expressions.
    /// </summary>
    protected class DFA75 : DFA
    {
        public DFA75( BaseRecognizer recognizer )
        {
            this.recognizer = recognizer;
            this.decisionNumber = 75;
            this.eot = DFA75_eot;
            this.eof = DFA75_eof;
            this.min = DFA75_min;
            this.max = DFA75_max;
            this.accept = DFA75_accept;
            this.special = DFA75_special;
            this.transition = DFA75_transition;
        }

        /// <summary>
        /// The whole group is optional and its contents may be empty, so both '(' ')' and '('
        /// expression, expression ')' are accepted. Prediction must also decide whether a '(' at
        /// this point starts the list at all.
        /// </summary>
        public override string Description { get { return "517:9: ( '(' ( expression ( ',' expression )* )? ')' )?"; } }

    }

}
}
