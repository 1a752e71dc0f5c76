/*
 * Parses the two choice operators of the CSP process grammar into ANTLR trees, with
 * internalChoiceExpr one level above externalChoiceExpr so that external choice binds tighter:
 * each operand of an internal choice is parsed as an external choice, and each operand of that as
 * an interruptExpr. Both rules accept either an infix chain of operands joined by one operator
 * token (55 for internal, 54 for external) or a prefix form starting with that token, which lists
 * paralDef items separated by token 48, then token 99 and an interleaveExpr body. A chain becomes
 * one flat node rooted at its first operator token, a prefix form becomes an INTERNAL_CHOICE_NODE
 * or EXTERNAL_CHOICE_NODE, and a lone operand passes through unchanged. Both rules share the
 * parser's backtracking state, memoization table and paraphrases stack, build trees only when not
 * backtracking, and rethrow recognition errors as ParsingException.
 */
using System;
using System.Windows.Forms;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Automata;
using OBLAVIK.Common.Classes.CSP;


using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using Stack = System.Collections.Generic.Stack<object>;
using List = System.Collections.IList;
using ArrayList = System.Collections.Generic.List<object>;

namespace OBLAVIK.ModelChecking.CSP
{

public partial class CSPTreeParser : Parser {

/// <summary>
/// Result of internalChoiceExpr: the Start and Stop tokens inherited from ParserRuleReturnScope
/// plus the rewritten tree.
/// </summary>
public class internalChoiceExpr_return : ParserRuleReturnScope {
		/// <summary>
		/// Backing store for Tree, typed as CommonTree.
		/// </summary>
		private CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			// The cast makes assigning a non-CommonTree value throw InvalidCastException instead
			// of storing it; null passes through.
			set { tree = (CommonTree) value; }
		}
	};

	// $ANTLR start "internalChoiceExpr"
	public CSPTreeParser.internalChoiceExpr_return internalChoiceExpr() // throws RecognitionException [1]
	{   
		CSPTreeParser.internalChoiceExpr_return retval = new CSPTreeParser.internalChoiceExpr_return();
		// First lookahead token, kept so the finished tree can be bounded by the tokens it covers.
		retval.Start = input.LT(1);
		// Stream position at entry; the finally block memoizes the rule's outcome against this
		// index while backtracking.
		int internalChoiceExpr_StartIndex = input.Index();
		// Stays null unless a rewrite runs, so during backtracking the returned Tree is null.
		CommonTree root_0 = null;

		IToken SEMICOLON97 = null;
		IToken char_literal100 = null;
		IToken char_literal101 = null;
		IToken char_literal104 = null;
		CSPTreeParser.externalChoiceExpr_return p = default(CSPTreeParser.externalChoiceExpr_return);

		CSPTreeParser.externalChoiceExpr_return externalChoiceExpr98 =default(CSPTreeParser.externalChoiceExpr_return);
		CSPTreeParser.paralDef_return paralDef102 =default(CSPTreeParser.paralDef_return);
		CSPTreeParser.paralDef_return paralDef103 =default(CSPTreeParser.paralDef_return);
		CSPTreeParser.interleaveExpr_return interleaveExpr105 =default(CSPTreeParser.interleaveExpr_return);

		// These streams collect the tokens and subtrees matched below so the rewrite can reorder
		// them; they are filled only outside backtracking.
		RewriteRuleTokenStream stream_55 = new RewriteRuleTokenStream(adaptor,"token 55");
		RewriteRuleTokenStream stream_48 = new RewriteRuleTokenStream(adaptor,"token 48");
		RewriteRuleTokenStream stream_99 = new RewriteRuleTokenStream(adaptor,"token 99");
		RewriteRuleSubtreeStream stream_externalChoiceExpr = new RewriteRuleSubtreeStream(adaptor,"rule externalChoiceExpr");
		RewriteRuleSubtreeStream stream_paralDef = new RewriteRuleSubtreeStream(adaptor,"rule paralDef");
		RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");

		// Context label for this rule, pushed on entry and popped at the end of a run that
		// finishes outside backtracking.
		paraphrases.Push("in internal choice process"); 
		try 
		{
    		// While speculating, an earlier success or failure of rule index 27 at this position
    		// is reused instead of reparsing.
    		if ( (state.backtracking > 0) && AlreadyParsedRule(input, 27) ) 
    		{
    			return retval; 
    		}
			// One token of lookahead picks the alternative: a token that can start an
			// externalChoiceExpr selects the chained form, token 55 selects the prefix form. Token
			// 54 is in the first set because externalChoiceExpr's own prefix form starts with it.
			int alt25 = 2;
			int LA25_0 = input.LA(1);

			if ( (LA25_0 == ID || LA25_0 == 52 || LA25_0 == 54 || LA25_0 == 91 || LA25_0 == 95 || (LA25_0 >= 104 && LA25_0 <= 107) || LA25_0 == 109 || (LA25_0 >= 111 && LA25_0 <= 112)) )
			{
				alt25 = 1;
			}
			else if ( (LA25_0 == 55) )
			{
				alt25 = 2;
			}
			else 
			{
				// While backtracking a mismatch only flags failure so the enclosing predicate can
				// try something else; otherwise NoViableAltException is thrown and converted by
				// the catch below.
				if ( state.backtracking > 0 ) {state.failed = true; return retval;}
				NoViableAltException nvae_d25s0 =
				    new NoViableAltException("", 50, 0, input);

				throw nvae_d25s0;
			}
			switch (alt25) 
			{
			    case 1 :
			        {
			        	// PushFollow records the follow set used for error recovery inside the
			        	// called rule, and the decrement after the call pops it, so the two must
			        	// stay paired.
			        	PushFollow(FOLLOW_externalChoiceExpr_in_internalChoiceExpr2045);
			        	// The first operand is kept in p as well as in the subtree stream, because
			        	// the single-operand rewrite returns p's tree directly.
			        	p = externalChoiceExpr();
			        	state.followingStackPointer--;
			        	if (state.failed) return retval;
			        	if ( state.backtracking == 0 ) stream_externalChoiceExpr.Add(p.Tree);

			        	int alt24 = 2;
			        	int LA24_0 = input.LA(1);

			        	// A following token 55 does not settle the choice by itself, so the
			        	// syntactic predicate synpred93 parses ahead speculatively; if it fails,
			        	// the operand is returned alone and the 55 is left for an enclosing rule.
			        	if ( (LA24_0 == 55) )
			        	{
			        	    int LA24_1 = input.LA(2);

			        	    if ( (synpred93_CSPTree()) )
			        	    {
			        	        alt24 = 1;
			        	    }
			        	    else
			        	    {
			        	        alt24 = 2;
			        	    }
			        	}
			        	else if ( (LA24_0 == -1 || LA24_0 == ID || LA24_0 == INT || LA24_0 == 48 || (LA24_0 >= 52 && LA24_0 <= 53) || LA24_0 == 56 || LA24_0 == 58 || LA24_0 == 75 || (LA24_0 >= 77 && LA24_0 <= 79) || LA24_0 == 87 || LA24_0 == 93 || LA24_0 == 98 || LA24_0 == 110) )
			        	{
			        	    // Any token in this follow set, end of input (-1) included, ends the
			        	    // expression after a single operand.
			        	    alt24 = 2;
			        	}
			        	else 
			        	{
			        	    // Any other token cannot follow an operand of an internal choice.
			        	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
			        	    NoViableAltException nvae_d24s0 =
			        	        new NoViableAltException("", 48, 0, input);

			        	    throw nvae_d24s0;
			        	}
			        	switch (alt24) 
			        	{
			        	    case 1 :
			        	        {
			        	        	// cnt23 counts operator-operand pairs; the loop needs at least
			        	        	// one, or it throws EarlyExitException (only flags failure
			        	        	// while backtracking).
			        	        	int cnt23 = 0;
			        	        	while (true) 
			        	        	{
			        	        	    int alt23 = 2;
			        	        	    int LA23_0 = input.LA(1);

			        	        	    // Each further pair is gated by synpred92, so a 55 that
			        	        	    // does not begin a valid continuation ends the loop
			        	        	    // instead of being consumed.
			        	        	    if ( (LA23_0 == 55) )
			        	        	    {
			        	        	        int LA23_1 = input.LA(2);

			        	        	        if ( (synpred92_CSPTree()) )
			        	        	        {
			        	        	            alt23 = 1;
			        	        	        }
			        	        	    }

			        	        	    if ( alt23 != 1 )
			        	        	    {
			        	        	        if ( cnt23 >= 1 ) break;
			        	        	        if (state.backtracking > 0) {state.failed = true; return retval;}
			        	        	        EarlyExitException eee23 =
			        	        	            new EarlyExitException(47, input);
			        	        	        throw eee23;
			        	        	    }

			        	        	    // Every operator token is stored, but only the first
			        	        	    // becomes the tree root below.
			        	        	    SEMICOLON97 = (IToken)Match(input,55,FOLLOW_55_in_internalChoiceExpr2057); if (state.failed) return retval; 
			        	        	    if ( state.backtracking == 0 ) stream_55.Add(SEMICOLON97);

			        	        	    PushFollow(FOLLOW_externalChoiceExpr_in_internalChoiceExpr2059);
			        	        	    externalChoiceExpr98 = externalChoiceExpr();
			        	        	    state.followingStackPointer--;
			        	        	    if (state.failed) return retval;
			        	        	    if ( state.backtracking == 0 ) stream_externalChoiceExpr.Add(externalChoiceExpr98.Tree);

			        	        	    cnt23++;
			        	        	}

			        	        	// AST REWRITE
			        	        	if ( state.backtracking == 0 ) {
			        	        	retval.Tree = root_0;
			        	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

			        	        	// Builds one flat node for the whole chain: the first 55 token
			        	        	// is the root and every operand, p included, becomes a child
			        	        	// in source order. For example, A 55 B 55 C gives a root with
			        	        	// the three children A, B and C, and the second 55 is not in
			        	        	// the tree.
			        	        	root_0 = (CommonTree)adaptor.GetNilNode();
			        	        	{
			        	        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
			        	        	    root_1 = (CommonTree)adaptor.BecomeRoot(stream_55.NextNode(), root_1);

			        	        	    // At least one operand must be in the stream for the chain
			        	        	    // rewrite to proceed.
			        	        	    if ( !(stream_externalChoiceExpr.HasNext()) ) {
			        	        		throw new RewriteEarlyExitException();
			        	        	    }
			        	        	    while ( stream_externalChoiceExpr.HasNext() )
			        	        	    {
			        	        	        adaptor.AddChild(root_1, stream_externalChoiceExpr.NextTree());

			        	        	    }
			        	        	    // Rewinds the stream after all operands have been taken.
			        	        	    stream_externalChoiceExpr.Reset();

			        	        	    // The chain node hangs under the nil root_0, which
			        	        	    // RulePostProcessing unwraps later.
			        	        	    adaptor.AddChild(root_0, root_1);
			        	        	}

			        	        	retval.Tree = root_0;retval.Tree = root_0;}
			        	        }
			        	        break;
			        	    case 2 :
			        	        {
			        	        	// AST REWRITE
			        	        	if ( state.backtracking == 0 ) {
			        	        	// A single operand gets no choice node; its tree is passed
			        	        	// through as the whole result.
			        	        	retval.Tree = root_0;
			        	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);
			        	        	RewriteRuleSubtreeStream stream_p = new RewriteRuleSubtreeStream(adaptor, "token p", p!=null ? p.Tree : null);

			        	        	root_0 = (CommonTree)adaptor.GetNilNode();
			        	        	{
			        	        	    adaptor.AddChild(root_0, stream_p.NextTree());

			        	        	}

			        	        	retval.Tree = root_0;retval.Tree = root_0;}
			        	        }
			        	        break;
			        	}
			        }
			        break;
			    // Prefix form: token 55, one or more paralDef items separated by token 48, token
			    // 99, then an interleaveExpr body.
			    case 2 :
			        {
			        	// The rewrite below creates a fresh INTERNAL_CHOICE_NODE, so this token
			        	// and the 48 and 99 tokens do not appear in the tree.
			        	char_literal100=(IToken)Match(input,55,FOLLOW_55_in_internalChoiceExpr2097); if (state.failed) return retval; 
			        	if ( state.backtracking == 0 ) stream_55.Add(char_literal100);

			        	PushFollow(FOLLOW_paralDef_in_internalChoiceExpr2100);
			        	paralDef102 = paralDef();
			        	state.followingStackPointer--;
			        	if (state.failed) return retval;
			        	if ( state.backtracking == 0 ) stream_paralDef.Add(paralDef102.Tree);
			        	// Takes further paralDef items while the next token is 48; zero
			        	// repetitions are allowed, so one paralDef suffices.
			        	while (true) 
			        	{
			        	    int alt22 = 2;
			        	    int LA22_0 = input.LA(1);

			        	    if ( (LA22_0 == 48) )
			        	    {
			        	        alt22 = 1;
			        	    }

			        	    if ( alt22 != 1 ) break;

			        	    char_literal101=(IToken)Match(input,48,FOLLOW_48_in_internalChoiceExpr2103); if (state.failed) return retval; 
			        	    if ( state.backtracking == 0 ) stream_48.Add(char_literal101);

			        	    PushFollow(FOLLOW_paralDef_in_internalChoiceExpr2105);
			        	    paralDef103 = paralDef();
			        	    state.followingStackPointer--;
			        	    if (state.failed) return retval;
			        	    if ( state.backtracking == 0 ) stream_paralDef.Add(paralDef103.Tree);
			        	}

			        	// Token 99 is required after the last paralDef; otherwise Match fails,
			        	// setting state.failed while backtracking.
			        	char_literal104=(IToken)Match(input,99,FOLLOW_99_in_internalChoiceExpr2111); if (state.failed) return retval; 
			        	if ( state.backtracking == 0 ) stream_99.Add(char_literal104);

			        	PushFollow(FOLLOW_interleaveExpr_in_internalChoiceExpr2113);
			        	interleaveExpr105 = interleaveExpr();
			        	state.followingStackPointer--;
			        	if (state.failed) return retval;
			        	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(interleaveExpr105.Tree);


			        	// AST REWRITE
			        	if ( state.backtracking == 0 ) {
			        	retval.Tree = root_0;
			        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

			        	// Produces INTERNAL_CHOICE_NODE whose children are all paralDef items in
			        	// order, followed by the interleaveExpr body. With two paralDef items the
			        	// node has three children, the body at the last index.
			        	root_0 = (CommonTree)adaptor.GetNilNode();
			        	{
			        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
			        	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(INTERNAL_CHOICE_NODE, "INTERNAL_CHOICE_NODE"), root_1);

			        	    // At least one paralDef must be present, as the grammar requires.
			        	    if ( !(stream_paralDef.HasNext()) ) {
			        		throw new RewriteEarlyExitException();
			        	    }
			        	    while ( stream_paralDef.HasNext() )
			        	    {
			        	        adaptor.AddChild(root_1, stream_paralDef.NextTree());

			        	    }
			        	    stream_paralDef.Reset();
			        	    // Added after the paralDef loop, so the body is always the final
			        	    // child.
			        	    adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

			        	    adaptor.AddChild(root_0, root_1);
			        	}

			        	retval.Tree = root_0;retval.Tree = root_0;}
			        }
			        break;
			
			}
			// Last consumed token; with Start it bounds the tree's token range.
			retval.Stop = input.LT(-1);

			if ( state.backtracking == 0 )
			{
			// RulePostProcessing collapses the nil root_0 so the caller receives the chain or
			// choice node, or the lone operand's tree, rather than a nil wrapper.
			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
			// Records the covered token span on the returned tree.
			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
			if ( state.backtracking == 0 )
			{
			paraphrases.Pop(); 
			}
		}
		    
			catch (RecognitionException re)
			{
				// Each RecognitionException leaving this rule is rethrown as ParsingException with
				// the formatted message and offending token, instead of being recovered from here.
				string msg; 
			   	msg = GetErrorMessage(re,tokenNames);
			   	
			   	throw new ParsingException(msg, re.Token);
			}
		finally 
    	{
	    	// Stores this attempt's outcome for rule index 27 at the start index only while
	    	// speculating, feeding the AlreadyParsedRule check at the top.
	    	if ( state.backtracking > 0 ) 
	    	{
	    	    Memoize(input, 27, internalChoiceExpr_StartIndex); 
	    	}
        }
        
		return retval;
	}

	/// <summary>
	/// Result of externalChoiceExpr: the Start and Stop tokens plus the rewritten tree, with the
	/// same cast on assignment as internalChoiceExpr_return.
	/// </summary>
	public class externalChoiceExpr_return : ParserRuleReturnScope {
		private CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	// $ANTLR start "externalChoiceExpr"
	public CSPTreeParser.externalChoiceExpr_return externalChoiceExpr() // throws RecognitionException [1]
	{   
		CSPTreeParser.externalChoiceExpr_return retval = new CSPTreeParser.externalChoiceExpr_return();
		retval.Start = input.LT(1);
		// Start index used by the finally block to memoize this rule while backtracking.
		int externalChoiceExpr_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken string_literal108 = null;
		IToken string_literal109 = null;
		IToken string_literal112 = null;
		IToken char_literal114 = null;
		CSPTreeParser.interruptExpr_return p = default(CSPTreeParser.interruptExpr_return);

		CSPTreeParser.interruptExpr_return interruptExpr110 =default(CSPTreeParser.interruptExpr_return);
		CSPTreeParser.paralDef_return paralDef111 =default(CSPTreeParser.paralDef_return);
		CSPTreeParser.paralDef_return paralDef113 =default(CSPTreeParser.paralDef_return);
		CSPTreeParser.interleaveExpr_return interleaveExpr116 =default(CSPTreeParser.interleaveExpr_return);

		RewriteRuleTokenStream stream_48 = new RewriteRuleTokenStream(adaptor,"token 48");
		RewriteRuleTokenStream stream_54 = new RewriteRuleTokenStream(adaptor,"token 54");
		RewriteRuleTokenStream stream_99 = new RewriteRuleTokenStream(adaptor,"token 99");
		RewriteRuleSubtreeStream stream_interruptExpr = new RewriteRuleSubtreeStream(adaptor,"rule interruptExpr");
		RewriteRuleSubtreeStream stream_paralDef = new RewriteRuleSubtreeStream(adaptor,"rule paralDef");
		RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");

		// Context label pushed on entry, popped when the rule finishes outside backtracking.
		paraphrases.Push("in external choice process"); 
		try 
		{
    		// Reuses an earlier speculative result of rule index 28 at this position.
    		if ( (state.backtracking > 0) && AlreadyParsedRule(input, 28) ) 
    		{
    			return retval; 
    		}
			// Same one-token decision as internalChoiceExpr, except that token 54 selects the
			// prefix form and is not in the first set of interruptExpr.
			int alt28 = 2;
			int LA28_0 = input.LA(1);

			if ( (LA28_0 == ID || LA28_0 == 52 || LA28_0 == 91 || LA28_0 == 95 || (LA28_0 >= 104 && LA28_0 <= 107) || LA28_0 == 109 || (LA28_0 >= 111 && LA28_0 <= 112)) )
			{
				alt28 = 1;
			}
			else if ( (LA28_0 == 54) )
			{
				alt28 = 2;
			}
			else 
			{
				// Mismatch flags failure while backtracking, otherwise throws for the catch below
				// to convert.
				if ( state.backtracking > 0 ) {state.failed = true; return retval;}
				NoViableAltException nvae_d28s0 =
				    new NoViableAltException("", 54, 0, input);

				throw nvae_d28s0;
			}
			switch (alt28) 
			{
			    case 1 :
			        {
			        	PushFollow(FOLLOW_interruptExpr_in_externalChoiceExpr2158);
			        	// The first operand is kept in p for the single-operand pass-through and
			        	// also queued for a chain rewrite.
			        	p = interruptExpr();
			        	state.followingStackPointer--;
			        	if (state.failed) return retval;
			        	if ( state.backtracking == 0 ) stream_interruptExpr.Add(p.Tree);

			        	int alt27 = 2;
			        	int LA27_0 = input.LA(1);

			        	// No predicate here: a following 54 always starts a chain, while the
			        	// follow set, which includes 55, ends the external choice so an enclosing
			        	// internalChoiceExpr can take the 55.
			        	if ( (LA27_0 == 54) )
			        	{
			        	    alt27 = 1;
			        	}
			        	else if ( (LA27_0 == -1 || LA27_0 == ID || LA27_0 == INT || LA27_0 == 48 || (LA27_0 >= 52 && LA27_0 <= 53) || (LA27_0 >= 55 && LA27_0 <= 56) || LA27_0 == 58 || LA27_0 == 75 || (LA27_0 >= 77 && LA27_0 <= 79) || LA27_0 == 87 || LA27_0 == 93 || LA27_0 == 98 || LA27_0 == 110) )
			        	{
			        	    alt27 = 2;
			        	}
			        	else 
			        	{
			        	    // Any other token cannot follow an operand of an external choice.
			        	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
			        	    NoViableAltException nvae_d27s0 =
			        	        new NoViableAltException("", 52, 0, input);

			        	    throw nvae_d27s0;
			        	}
			        	switch (alt27) 
			        	{
			        	    case 1 :
			        	        {
			        	        	// alt27 is 1 only when 54 is next, and the loop checks the
			        	        	// same token, so it always runs at least once.
			        	        	int cnt26 = 0;
			        	        	while (true) 
			        	        	{
			        	        	    int alt26 = 2;
			        	        	    int LA26_0 = input.LA(1);

			        	        	    if ( (LA26_0 == 54) )
			        	        	    {
			        	        	        alt26 = 1;
			        	        	    }

			        	        	    if ( alt26 != 1 )
			        	        	    {
			        	        	        if ( cnt26 >= 1 ) break;
			        	        	        if (state.backtracking > 0) {state.failed = true; return retval;}
			        	        	        EarlyExitException eee26 =
			        	        	            new EarlyExitException(51, input);
			        	        	        throw eee26;
			        	        	    }

			        	        	    // Each 54 is stored; the first one becomes the chain root.
			        	        	    string_literal108=(IToken)Match(input,54,FOLLOW_54_in_externalChoiceExpr2170); if (state.failed) return retval; 
			        	        	    if ( state.backtracking == 0 ) stream_54.Add(string_literal108);

			        	        	    PushFollow(FOLLOW_interruptExpr_in_externalChoiceExpr2172);
			        	        	    interruptExpr110 = interruptExpr();
			        	        	    state.followingStackPointer--;
			        	        	    if (state.failed) return retval;
			        	        	    if ( state.backtracking == 0 ) stream_interruptExpr.Add(interruptExpr110.Tree);

			        	        	    cnt26++;
			        	        	}

			        	        	// AST REWRITE
			        	        	if ( state.backtracking == 0 ) {
			        	        	retval.Tree = root_0;
			        	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

			        	        	root_0 = (CommonTree)adaptor.GetNilNode();
			        	        	{
			        	        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
			        	        	    // Flat node rooted at the first 54 token with every
			        	        	    // interruptExpr, p included, as children in order; P 54 Q
			        	        	    // 54 R gives a root with P, Q and R.
			        	        	    root_1 = (CommonTree)adaptor.BecomeRoot(stream_54.NextNode(), root_1);

			        	        	    // At least one operand must be in the stream for the chain
			        	        	    // rewrite to proceed.
			        	        	    if ( !(stream_interruptExpr.HasNext()) ) {
			        	        		throw new RewriteEarlyExitException();
			        	        	    }
			        	        	    while ( stream_interruptExpr.HasNext() )
			        	        	    {
			        	        	        adaptor.AddChild(root_1, stream_interruptExpr.NextTree());

			        	        	    }
			        	        	    // Rewinds the stream after all operands have been taken.
			        	        	    stream_interruptExpr.Reset();

			        	        	    adaptor.AddChild(root_0, root_1);
			        	        	}

			        	        	retval.Tree = root_0;retval.Tree = root_0;}
			        	        }
			        	        break;
			        	    case 2 :
			        	        {
			        	        	// AST REWRITE
			        	        	if ( state.backtracking == 0 ) {
			        	        	// A single operand gets no choice node; p's tree becomes the
			        	        	// result.
			        	        	retval.Tree = root_0;
			        	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);
			        	        	RewriteRuleSubtreeStream stream_p = new RewriteRuleSubtreeStream(adaptor, "token p", p!=null ? p.Tree : null);

			        	        	root_0 = (CommonTree)adaptor.GetNilNode();
			        	        	{
			        	        	    adaptor.AddChild(root_0, stream_p.NextTree());

			        	        	}

			        	        	retval.Tree = root_0;retval.Tree = root_0;}
			        	        }
			        	        break;
			        	}
			        }
			        break;
			    // Prefix form: token 54, paralDef items separated by token 48, token 99, then an
			    // interleaveExpr body.
			    case 2 :
			        {
			        	string_literal109=(IToken)Match(input,54,FOLLOW_54_in_externalChoiceExpr2210); if (state.failed) return retval; 
			        	if ( state.backtracking == 0 ) stream_54.Add(string_literal109);

			        	PushFollow(FOLLOW_paralDef_in_externalChoiceExpr2213);
			        	paralDef111 = paralDef();
			        	state.followingStackPointer--;
			        	if (state.failed) return retval;
			        	if ( state.backtracking == 0 ) stream_paralDef.Add(paralDef111.Tree);
			        	// Further paralDef items are taken while the next token is 48; one
			        	// paralDef alone is valid.
			        	while (true) 
			        	{
			        	    int alt29 = 2;
			        	    int LA29_0 = input.LA(1);

			        	    if ( (LA29_0 == 48) )
			        	    {
			        	        alt29 = 1;
			        	    }

			        	    if ( alt29 != 1 ) break;

			        	    string_literal112=(IToken)Match(input,48,FOLLOW_48_in_externalChoiceExpr2216); if (state.failed) return retval; 
			        	    if ( state.backtracking == 0 ) stream_48.Add(string_literal112);

			        	    PushFollow(FOLLOW_paralDef_in_externalChoiceExpr2218);
			        	    paralDef113 = paralDef();
			        	    state.followingStackPointer--;
			        	    if (state.failed) return retval;
			        	    if ( state.backtracking == 0 ) stream_paralDef.Add(paralDef113.Tree);
			        	}

			        	// Token 99 must close the paralDef list.
			        	char_literal114=(IToken)Match(input,99,FOLLOW_99_in_externalChoiceExpr2224); if (state.failed) return retval; 
			        	if ( state.backtracking == 0 ) stream_99.Add(char_literal114);

			        	PushFollow(FOLLOW_interleaveExpr_in_externalChoiceExpr2226);
			        	interleaveExpr116 = interleaveExpr();
			        	state.followingStackPointer--;
			        	if (state.failed) return retval;
			        	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(interleaveExpr116.Tree);


			        	// AST REWRITE
			        	if ( state.backtracking == 0 ) {
			        	retval.Tree = root_0;
			        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

			        	// Produces EXTERNAL_CHOICE_NODE with every paralDef in order and the
			        	// interleaveExpr body as the last child; the 54, 48 and 99 tokens are left
			        	// out of the tree.
			        	root_0 = (CommonTree)adaptor.GetNilNode();
			        	{
			        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
			        	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EXTERNAL_CHOICE_NODE, "EXTERNAL_CHOICE_NODE"), root_1);

			        	    // At least one paralDef must be present, as the grammar requires.
			        	    if ( !(stream_paralDef.HasNext()) ) {
			        		throw new RewriteEarlyExitException();
			        	    }
			        	    while ( stream_paralDef.HasNext() )
			        	    {
			        	        adaptor.AddChild(root_1, stream_paralDef.NextTree());

			        	    }
			        	    stream_paralDef.Reset();
			        	    // Added after the loop, so the body is always the final child.
			        	    adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

			        	    adaptor.AddChild(root_0, root_1);
			        	}

			        	retval.Tree = root_0;retval.Tree = root_0;}
			        }
			        break;
			
			}
			// Last consumed token, closing the tree's token range.
			retval.Stop = input.LT(-1);

			if ( state.backtracking == 0 )
			{
			// Unwraps the nil root_0 so the caller receives the choice node or the lone operand's
			// tree directly.
			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
			if ( state.backtracking == 0 )
			{
			paraphrases.Pop(); 
			}
		}
		    
			catch (RecognitionException re)
			{
				string msg; 
			   	// Errors leave as ParsingException with the formatted message and offending token.
			   	msg = GetErrorMessage(re,tokenNames);
			   	
			   	throw new ParsingException(msg, re.Token);
			}
		finally 
    	{
	    	// Stores this attempt's outcome for rule index 28 only while speculating, matching the
	    	// check at the top.
	    	if ( state.backtracking > 0 ) 
	    	{
	    	    Memoize(input, 28, externalChoiceExpr_StartIndex); 
	    	}
        }
        
		return retval;
	}

	}
}
