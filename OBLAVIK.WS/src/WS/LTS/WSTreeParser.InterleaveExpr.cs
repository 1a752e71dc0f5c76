/*
 * Parses one interleave expression from the token stream and, when not backtracking, builds its
 * AST through rewrite streams. One or two tokens of lookahead pick one of three forms. The first
 * is a plain externalChoiceExpr, optionally followed by repeated token-106/externalChoiceExpr
 * pairs. The other two each start with token 106, take paralDef or paralDef2 definitions and token
 * 107, then recurse into interleaveExpr and wrap the result in an INTERLEAVE_NODE. During
 * backtracking, failures set state.failed instead of throwing, and results are memoized under rule
 * index 31 so a repeated speculative attempt at the same position is skipped.
 */
namespace  OBLAVIK.WS.LTS 
{
using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using Antlr.Runtime.Tree;
using OBLAVIK.Common;
public partial class WSTreeParser : Antlr.Runtime.Parser
{
    /// <summary>
    /// Returns a rule result holding Start, Stop and Tree; during backtracking Tree is never built
    /// and callers must check state.failed.
    /// </summary>
    public interleaveExpr_return interleaveExpr()
    {   
        interleaveExpr_return retval = new interleaveExpr_return();
        retval.Start = input.LT(1);
        // The start index keys the memo entry written in the finally block, so it must be read
        // before any token is consumed.
        int interleaveExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_literal74 = null;
        IToken char_literal78 = null;
        IToken char_literal80 = null;
        IToken string_literal82 = null;
        IToken char_literal84 = null;
        IToken char_literal85 = null;
        externalChoiceExpr_return p = default(externalChoiceExpr_return);
        externalChoiceExpr_return null1 = default(externalChoiceExpr_return);
        paralDef_return paralDef75 = default(paralDef_return);
        paralDef_return paralDef76 = default(paralDef_return);
        interleaveExpr_return pn = default(interleaveExpr_return);
        paralDef2_return pl = default(paralDef2_return);
        interleaveExpr_return pn1 = default(interleaveExpr_return);

        // Matched tokens and subtrees are only added to these streams when backtracking is 0; the
        // rewrites below read them back to assemble the tree.
        RewriteRuleTokenStream stream_107 = new RewriteRuleTokenStream(adaptor,"token 107");
        RewriteRuleTokenStream stream_106 = new RewriteRuleTokenStream(adaptor,"token 106");
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleSubtreeStream stream_externalChoiceExpr = new RewriteRuleSubtreeStream(adaptor,"rule externalChoiceExpr");
        RewriteRuleSubtreeStream stream_paralDef = new RewriteRuleSubtreeStream(adaptor,"rule paralDef");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
        RewriteRuleSubtreeStream stream_paralDef2 = new RewriteRuleSubtreeStream(adaptor,"rule paralDef2");
        // Pushed on every entry; the matching Pop further down only runs when not backtracking and
        // the rule finished without an exception.
        paraphrases.Push("in interleave process");
        try 
    	{
    	// With ANTLR memoization, AlreadyParsedRule returns true when this rule was already tried
    	// here while backtracking, after either skipping past the earlier result or marking
    	// failure, so the rule exits at once.
    	if ( state.backtracking > 0 && AlreadyParsedRule(input, 31) ) 
    	{
    	    return retval; 
        }
        // Chooses the alternative from the first token and, for token 106, the second. For
        // example, 106 then ID picks alternative 2, 106 then 55 picks 3, and a leading ID picks 1.
        int alt29 = 3;
        switch ( input.LA(1) ) 
    	{
    	case ID:
    	case 55:
    	case 59:
    	case 70:
    	case 72:
    	case 103:
    	case 108:
    	case 110:
    	case 111:
    		{
            alt29 = 1;
            }
            break;
    	case 106:
    		{
            int LA29_2 = input.LA(2);
            
            if ( (LA29_2 == ID) )
            {
                alt29 = 2;
            }
            else if ( (LA29_2 == 55) )
            {
                alt29 = 3;
            }
            else 
            {
                // While backtracking, a mismatch sets state.failed and returns so the enclosing
                // predicate can try something else; outside backtracking it throws.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d29s2 =
                    new NoViableAltException("", 57, 2, input);

                throw nvae_d29s2;
            }
            }
            break;
        	default:
        	    // Any first token outside the listed set cannot start an interleave expression.
        	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
        	    NoViableAltException nvae_d29s0 =
        	        new NoViableAltException("", 57, 0, input);
        	
        	    throw nvae_d29s0;
        	}
        
        switch (alt29) 
    	{
    	    case 1 :
    	        {
    	        	// PushFollow records the follow set for error recovery, and the decrement
    	        	// after the call pops it again; the two must stay paired.
    	        	PushFollow(FOLLOW_externalChoiceExpr_in_interleaveExpr2169);
    	        	p = externalChoiceExpr();
    	        	state.followingStackPointer--;
    	        	if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) stream_externalChoiceExpr.Add(p.Tree);

    	        	// After the first operand, a following 106 only starts a repetition if the
    	        	// speculative check synpred96_WSTree succeeds; otherwise the operand stands
    	        	// alone.
    	        	int alt28 = 2;
    	        	int LA28_0 = input.LA(1);
    	        	if ( (LA28_0 == 106) )
    	        	{
    	        	    int LA28_1 = input.LA(2);
    	        	    if ( (synpred96_WSTree()) )
    	        	    {
    	        	        alt28 = 1;
    	        	    }
    	        	    else
    	        	    {
    	        	        alt28 = 2;
    	        	    }
    	        	}
    	        	else if ( (LA28_0 == -1 || (LA28_0 >= ID && LA28_0 <= INT) || LA28_0 == 52 || LA28_0 == 56 || (LA28_0 >= 63 && LA28_0 <= 65) || (LA28_0 >= 70 && LA28_0 <= 71) || LA28_0 == 74 || LA28_0 == 95 || LA28_0 == 100 || LA28_0 == 109) )
    	        	{
    	        	    alt28 = 2;
    	        	}
    	        	else 
    	        	{
    	        	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	        	    NoViableAltException nvae_d28s0 =
    	        	        new NoViableAltException("", 55, 0, input);

    	        	    throw nvae_d28s0;
    	        	}

    	        	switch (alt28) 
    	        	{
    	        	    case 1 :
    	        	        {
    	        	        	// One-or-more loop over pairs of token 106 and externalChoiceExpr.
    	        	        	// cnt26 counts the pairs, so failing to match on the first pass
    	        	        	// raises EarlyExitException, while on later passes it just ends
    	        	        	// the loop.
    	        	        	int cnt26 = 0;
    	        	        	do 
    	        	        	{
    	        	        	    int alt26 = 2;
    	        	        	    int LA26_0 = input.LA(1);
    	        	        	    if ( (LA26_0 == 106) )
    	        	        	    {
    	        	        	        int LA26_1 = input.LA(2);
    	        	        	        // Each further pair is again guarded by a speculative
    	        	        	        // check, so a 106 that belongs to something else is left
    	        	        	        // in the input.
    	        	        	        if ( (synpred95_WSTree()) )
    	        	        	        {
    	        	        	            alt26 = 1;
    	        	        	        }
    	        	        	    }

    	        	        	    if ( alt26 != 1 )
    	        	        	    {
    	        	        	        if ( cnt26 >= 1 ) break;
    	        	        	        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	        	        	        EarlyExitException eee26 =
    	        	        	            new EarlyExitException(54, input);
    	        	        	        throw eee26;
    	        	        	    }

    	        	        	    char_literal74 = (IToken)Match(input,106,FOLLOW_106_in_interleaveExpr2181); if (state.failed) return retval; 
    	        	        	    if ( state.backtracking == 0 ) stream_106.Add(char_literal74);

    	        	        	    PushFollow(FOLLOW_externalChoiceExpr_in_interleaveExpr2183);
    	        	        	    null1 = externalChoiceExpr();
    	        	        	    state.followingStackPointer--;
    	        	        	    if (state.failed) return retval; 
    	        	        	    if ( state.backtracking == 0 ) stream_externalChoiceExpr.Add(null1.Tree);

    	        	        	    // Example: A 106 B 106 C leaves three subtrees in
    	        	        	    // stream_externalChoiceExpr (A, B, C) and cnt26 at 2.
    	        	        	    cnt26++;
    	        	        	} while (true);

    	        	        	// AST REWRITE
    	        	        	// elements:          106, externalChoiceExpr
    	        	        	// rule labels:       retval
    	        	        	if ( state.backtracking == 0 ) {
    	        	        	retval.Tree = root_0;
    	        	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	        	        	root_0 = (CommonTree)adaptor.GetNilNode();
    	        	        	{
    	        	        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	        	        	    // The first collected 106 token becomes the root, and every
    	        	        	    // operand, including the leading one, becomes a direct child.
    	        	        	    // A 106 B 106 C therefore becomes one flat node with children
    	        	        	    // A, B, C rather than a nested chain.
    	        	        	    root_1 = (CommonTree)adaptor.BecomeRoot(stream_106.NextNode(), root_1);

    	        	        	    if ( !(stream_externalChoiceExpr.HasNext()) ) {
    	        	        	        throw new RewriteEarlyExitException();
    	        	        	    }
    	        	        	    while ( stream_externalChoiceExpr.HasNext() )
    	        	        	    {
    	        	        	        adaptor.AddChild(root_1, stream_externalChoiceExpr.NextTree());
    	        	        	    }
    	        	        	    // Reset rewinds the stream after it has been read.
    	        	        	    stream_externalChoiceExpr.Reset();

    	        	        	    adaptor.AddChild(root_0, root_1);
    	        	        	}

    	        	        	retval.Tree = root_0;retval.Tree = root_0;}
    	        	        }
    	        	        break;
    	        	    // With no repetition, the rule's tree is simply the first operand's tree
    	        	    // placed under a nil root.
    	        	    case 2 :
    	        	        {
    	        	        	// AST REWRITE
    	        	        	// rule labels:       retval, p
    	        	        	if ( state.backtracking == 0 ) {
    	        	        	retval.Tree = root_0;
    	        	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
    	        	        	RewriteRuleSubtreeStream stream_p = new RewriteRuleSubtreeStream(adaptor, "rule p", p!=null ? p.Tree : null);

    	        	        	root_0 = (CommonTree)adaptor.GetNilNode();
    	        	        	adaptor.AddChild(root_0, stream_p.NextTree());

    	        	        	retval.Tree = root_0;retval.Tree = root_0;}
    	        	        }
    	        	        break;
    	        	}
    	        }
    	        break;
    	    case 2 :
    	        {
    	        	// Second form: token 106, one paralDef, any number of further paralDef
    	        	// separated by token 52, then token 107 and a nested interleaveExpr.
    	        	char_literal78 = (IToken)Match(input,106,FOLLOW_106_in_interleaveExpr2221); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) stream_106.Add(char_literal78);

    	        	PushFollow(FOLLOW_paralDef_in_interleaveExpr2224);
    	        	paralDef75 = paralDef();
    	        	state.followingStackPointer--;
    	        	if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) stream_paralDef.Add(paralDef75.Tree);
    	        	do 
    	        	{
    	        	    int alt27 = 2;
    	        	    int LA27_0 = input.LA(1);
    	        	    if ( (LA27_0 == 52) )
    	        	    {
    	        	        alt27 = 1;
    	        	    }

    	        	    // The loop is zero-or-more, so a single paralDef is valid and the loop
    	        	    // ends at the first token that is not 52.
    	        	    if ( alt27 != 1 ) break;

    	        	    char_literal80 = (IToken)Match(input,52,FOLLOW_52_in_interleaveExpr2227); if (state.failed) return retval; 
    	        	    if ( state.backtracking == 0 ) stream_52.Add(char_literal80);

    	        	    PushFollow(FOLLOW_paralDef_in_interleaveExpr2229);
    	        	    paralDef76 = paralDef();
    	        	    state.followingStackPointer--;
    	        	    if (state.failed) return retval; 
    	        	    if ( state.backtracking == 0 ) stream_paralDef.Add(paralDef76.Tree);
    	        	} while (true);

    	        	string_literal82 = (IToken)Match(input,107,FOLLOW_107_in_interleaveExpr2235); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) stream_107.Add(string_literal82);

    	        	PushFollow(FOLLOW_interleaveExpr_in_interleaveExpr2237);
    	        	// This recursive call parses the body, so chains of this form nest to the
    	        	// right, each level wrapping the next.
    	        	pn = interleaveExpr();
    	        	state.followingStackPointer--;
    	        	if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(pn.Tree);
    	        	// AST REWRITE
    	        	// elements:          paralDef, interleaveExpr
    	        	// rule labels:       retval
    	        	if ( state.backtracking == 0 ) {
    	        	retval.Tree = root_0;
    	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
    	        	
    	        	root_0 = (CommonTree)adaptor.GetNilNode();
    	        	// -> ^( INTERLEAVE_NODE ( paralDef )+ interleaveExpr )
    	        	{
    	        	    {
    	        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	        	    // Builds an INTERLEAVE_NODE whose children are all the paralDef subtrees
    	        	    // in source order, followed by the body. For example, 106 d1 52 d2 107 X
    	        	    // yields INTERLEAVE_NODE with children d1, d2, X.
    	        	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(INTERLEAVE_NODE, "INTERLEAVE_NODE"), root_1);

    	        	    // The rewrite requires at least one paralDef, which the match above always
    	        	    // supplies when not backtracking.
    	        	    if ( !(stream_paralDef.HasNext()) ) {
    	        	        throw new RewriteEarlyExitException();
    	        	    }
    	        	    while ( stream_paralDef.HasNext() )
    	        	    {
    	        	        adaptor.AddChild(root_1, stream_paralDef.NextTree());
    	        	    
    	        	    }
    	        	    stream_paralDef.Reset();

    	        	    adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());
    	        	    
    	        	    adaptor.AddChild(root_0, root_1);
    	        	    }
    	        	
    	        	}
    	
    	        	retval.Tree = root_0;retval.Tree = root_0;}
    	        }
    	        break;
    	    case 3 :
    	        {
    	        	// Third form: token 106, exactly one paralDef2, token 107, then a recursive
    	        	// interleaveExpr body.
    	        	char_literal84 = (IToken)Match(input,106,FOLLOW_106_in_interleaveExpr2253); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) stream_106.Add(char_literal84);

    	        	PushFollow(FOLLOW_paralDef2_in_interleaveExpr2255);
    	        	pl = paralDef2();
    	        	state.followingStackPointer--;
    	        	if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) stream_paralDef2.Add(pl.Tree);
    	        	char_literal85 = (IToken)Match(input,107,FOLLOW_107_in_interleaveExpr2257); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) stream_107.Add(char_literal85);

    	        	PushFollow(FOLLOW_interleaveExpr_in_interleaveExpr2259);
    	        	pn1 = interleaveExpr();
    	        	state.followingStackPointer--;
    	        	if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(pn1.Tree);
    	        	// AST REWRITE
    	        	// elements:          paralDef2, interleaveExpr
    	        	// rule labels:       retval
    	        	if ( state.backtracking == 0 ) {
    	        	retval.Tree = root_0;
    	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
    	        	
    	        	root_0 = (CommonTree)adaptor.GetNilNode();
    	        	// -> ^( INTERLEAVE_NODE paralDef2 interleaveExpr )
    	        	{
    	        	    {
    	        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	        	    // The tree has exactly two children: the paralDef2 subtree first, then the
    	        	    // body.
    	        	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(INTERLEAVE_NODE, "INTERLEAVE_NODE"), root_1);

    	        	    adaptor.AddChild(root_1, stream_paralDef2.NextTree());
    	        	    adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

    	        	    adaptor.AddChild(root_0, root_1);
    	        	    }
    	        	
    	        	}
    	
    	        	retval.Tree = root_0;retval.Tree = root_0;}
    	        }
    	        break;
    	
    	}
    	// LT(-1) is the last consumed token, which marks the end of the span this rule covered.
    	retval.Stop = input.LT(-1);

    	if ( state.backtracking == 0 )
    	{
    	// RulePostProcessing can replace a nil root that has a single child with that child.
    	// SetTokenBoundaries then records the start and stop tokens on the resulting node.
    	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        	if (state.backtracking == 0)  
        	{
        		paraphrases.Pop();
        	}
    	}
    	
              	catch (RecognitionException re)
              	{
              		// A recognition error is turned into a ParsingException carrying the formatted
              		// message and the offending token, so errors leave this rule as that type.
              		string errMsg = GetErrorMessage(re, tokenNames);
              		throw new ParsingException(errMsg, re.Token);
              	}
              	finally 
    	{
            // The memo entry is written even when the attempt failed, letting the check at the top
            // of the rule short-circuit a later speculative attempt at the same index.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 31, interleaveExpr_StartIndex); 
            }
        }
        return retval;
    }
}
}
