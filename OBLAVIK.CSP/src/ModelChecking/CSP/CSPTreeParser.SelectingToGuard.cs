// The variable 'variable' is assigned but its value is never used.
#pragma warning disable 168, 219
// Unreachable code detected.
#pragma warning disable 162


using System;
using System.Collections;
using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;
using Antlr.Runtime.Tree;
using OBLAVIK.Common;

namespace  OBLAVIK.ModelChecking.CSP {
public partial class CSPTreeParser : Parser {

    // selectingExpr : sequentialExpr ( 88 73 eventName ( 71 eventName )* 74 -> ^( SELECTING_NODE sequentialExpr ( eventName )+ ) | -> sequentialExpr ) ;
    public CSPTreeParser.selectingExpr_return selectingExpr() // throws RecognitionException [1]
    {   
        // Parses a sequential process and, when token 88, token 73, one or more event names
        // separated by token 71 and a closing token 74 follow it, wraps it in a SELECTING_NODE.
        // Otherwise the sequentialExpr tree is returned unchanged. retval carries the start and
        // stop tokens and the built tree back to the caller.
        CSPTreeParser.selectingExpr_return retval = new CSPTreeParser.selectingExpr_return();
        retval.Start = input.LT(1);
        // This start index is the key under which the outcome is memoized as rule 32 in the
        // finally block while backtracking.
        int selectingExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal92 = null;
        IToken char_literal94 = null;
        IToken char_literal96 = null;
        IToken char_literal98 = null;
        CSPTreeParser.sequentialExpr_return sequentialExpr91 = default(CSPTreeParser.sequentialExpr_return);

        CSPTreeParser.eventName_return eventName95 = default(CSPTreeParser.eventName_return);

        CSPTreeParser.eventName_return eventName97 = default(CSPTreeParser.eventName_return);


        // Rewrite streams collect matched tokens and subtrees during recognition, and the rewrite
        // step drains them into the new tree. That step reads only the subtree streams, so the
        // delimiter tokens 71, 73, 74 and 88 do not appear in the resulting tree.
        RewriteRuleTokenStream stream_71 = new RewriteRuleTokenStream(adaptor,"token 71");
        RewriteRuleTokenStream stream_73 = new RewriteRuleTokenStream(adaptor,"token 73");
        RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream(adaptor,"token 74");
        RewriteRuleTokenStream stream_88 = new RewriteRuleTokenStream(adaptor,"token 88");
        RewriteRuleSubtreeStream stream_sequentialExpr = new RewriteRuleSubtreeStream(adaptor,"rule sequentialExpr");
        RewriteRuleSubtreeStream stream_eventName = new RewriteRuleSubtreeStream(adaptor,"rule eventName");
        try 
    	{
    	    // The context label is pushed on entry and popped at the end of a successful,
    	    // non-backtracking parse.
    	    paraphrases.Push("in selecting process");
    	    {
    	    	// While backtracking, a rule already tried at this input position is not reparsed.
    	    	// ANTLR's memo lookup either skips the input past the earlier result or marks the
    	    	// earlier failure, and the rule returns at once.
    	    	if ( (state.backtracking > 0) && AlreadyParsedRule(input, 32) ) 
    	    	{
    	    	    return retval; 
    	    	}
    	    	// The follow set is pushed for error recovery before the sub-rule is called. It is
    	    	// popped right after the call returns, which keeps the follow stack balanced.
    	    	PushFollow(FOLLOW_sequentialExpr_in_selectingExpr2383);
    	    	sequentialExpr91 = sequentialExpr();

    	    	state.followingStackPointer--;
    	    	// A failure during backtracking returns the incomplete retval, and the caller
    	    	// checks state.failed rather than catching an exception.
    	    	if (state.failed) return retval;
    	    	// Subtrees are gathered only when not backtracking, because speculative parses
    	    	// build no trees.
    	    	if ( (state.backtracking==0) ) stream_sequentialExpr.Add(sequentialExpr91.Tree);
    	    	// One token of lookahead picks the branch. Token 88 starts the selection suffix
    	    	// (alt 1). Any token in the listed set, including end of input (-1), ends the rule
    	    	// with the bare sequentialExpr (alt 2). Any other token throws
    	    	// NoViableAltException, or, while backtracking, sets state.failed and returns
    	    	// quietly.
    	    	int alt60 = 2;
    	    	int LA60_0 = input.LA(1);

    	    	if ( (LA60_0 == 88) )
    	    	{
    	    	    alt60 = 1;
    	    	}
    	    	else if ( (LA60_0 == -1 || LA60_0 == ID || LA60_0 == INT || LA60_0 == 49 || (LA60_0 >= 53 && LA60_0 <= 57) || LA60_0 == 59 || LA60_0 == 74 || (LA60_0 >= 76 && LA60_0 <= 78) || LA60_0 == 86 || LA60_0 == 92 || LA60_0 == 97 || (LA60_0 >= 101 && LA60_0 <= 102) || LA60_0 == 109) ) 
    	    	{
    	    	    alt60 = 2;
    	    	}
    	    	else 
    	    	{
    	    	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	    	    NoViableAltException nvae_d60s0 =
    	    	        new NoViableAltException("", 60, 0, input);

    	    	    throw nvae_d60s0;
    	    	}
    	    	switch (alt60) 
    	    	{
    	    	    case 1 :
    	    	        {
    	    	        	// Token 88 and then token 73 must come next; each Match returns early
    	    	        	// if it fails while backtracking.
    	    	        	string_literal92=(IToken)Match(input,88,FOLLOW_88_in_selectingExpr2394); if (state.failed) return retval; 
    	    	        	if ( (state.backtracking==0) ) stream_88.Add(string_literal92);

    	    	        	char_literal94=(IToken)Match(input,73,FOLLOW_73_in_selectingExpr2396); if (state.failed) return retval; 
    	    	        	if ( (state.backtracking==0) ) stream_73.Add(char_literal94);

    	    	        	PushFollow(FOLLOW_eventName_in_selectingExpr2398);
    	    	        	eventName95 = eventName();

    	    	        	state.followingStackPointer--;
    	    	        	if (state.failed) return retval;
    	    	        	if ( (state.backtracking==0) ) stream_eventName.Add(eventName95.Tree);
    	    	        	// ( 71 eventName )*
    	    	        	while (true) 
    	    	        	{
    	    	        	    // The loop continues only while the next token is 71, and each
    	    	        	    // pass consumes 71 and one more event name. For example, e1 71 e2
    	    	        	    // 71 e3 74 leaves three eventName subtrees in stream_eventName.
    	    	        	    int alt25 = 2;
    	    	        	    int LA25_0 = input.LA(1);

    	    	        	    if ( (LA25_0 == 71) )
    	    	        	    {
    	    	        	        alt25 = 1;
    	    	        	    }

    	    	        	    if (alt25 != 1) break;

    	    	        	    char_literal96=(IToken)Match(input,71,FOLLOW_71_in_selectingExpr2402); if (state.failed) return retval; 
    	    	        	    if ( (state.backtracking==0) ) stream_71.Add(char_literal96);

    	    	        	    PushFollow(FOLLOW_eventName_in_selectingExpr2404);
    	    	        	    eventName97 = eventName();

    	    	        	    state.followingStackPointer--;
    	    	        	    if (state.failed) return retval;
    	    	        	    if ( (state.backtracking==0) ) stream_eventName.Add(eventName97.Tree);
    	    	        	}

    	    	        	// The closing token 74 must follow the last event name; the loop exits
    	    	        	// only when it sees a token other than 71.
    	    	        	char_literal98=(IToken)Match(input,74,FOLLOW_74_in_selectingExpr2409); if (state.failed) return retval; 
    	    	        	if ( (state.backtracking==0) ) stream_74.Add(char_literal98);



    	    	        	// AST REWRITE
    	    	        	// elements:          sequentialExpr, eventName
    	    	        	// rule labels:       retval
    	    	        	if ( (state.backtracking==0) ) {
    	    	        	// This step rebuilds the output as ^(SELECTING_NODE sequentialExpr
    	    	        	// eventName+) on a fresh nil root. For example, S 88 73 e1 71 e2 74
    	    	        	// yields a SELECTING_NODE with children S, e1, e2 in that order.
    	    	        	retval.Tree = root_0;
    	    	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	    	        	root_0 = (CommonTree)adaptor.GetNilNode();
    	    	        	// -> ^( SELECTING_NODE sequentialExpr ( eventName )+ )
    	    	        	{
    	    	        	    {
    	    	        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	    	        	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(SELECTING_NODE, "SELECTING_NODE"), root_1);

    	    	        	    adaptor.AddChild(root_1, stream_sequentialExpr.NextTree());
    	    	        	    // The + in the rewrite requires at least one event name, and an
    	    	        	    // empty stream raises RewriteEarlyExitException. On this path the
    	    	        	    // first eventName has already been added before this point.
    	    	        	    if ( !(stream_eventName.HasNext()) ) {
    	    	        	        throw new RewriteEarlyExitException();
    	    	        	    }
    	    	        	    while ( stream_eventName.HasNext() )
    	    	        	    {
    	    	        	        adaptor.AddChild(root_1, stream_eventName.NextTree());

    	    	        	    }
    	    	        	    // Reset rewinds the stream's cursor after every event name has
    	    	        	    // been copied into the node.
    	    	        	    stream_eventName.Reset();

    	    	        	    adaptor.AddChild(root_0, root_1);
    	    	        	    }

    	    	        	}

    	    	        	retval.Tree = root_0;retval.Tree = root_0;}
    	    	        }
    	    	        break;
    	    	    case 2 :
    	    	        {
    	    	        	// AST REWRITE
    	    	        	// elements:          sequentialExpr
    	    	        	// rule labels:       retval
    	    	        	if ( (state.backtracking==0) ) {
    	    	        	retval.Tree = root_0;
    	    	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	    	        	// Alt 2 passes the sequentialExpr subtree through under a nil root.
    	    	        	// RulePostProcessing later collapses that nil root, so the caller
    	    	        	// receives the subtree itself.
    	    	        	root_0 = (CommonTree)adaptor.GetNilNode();
    	    	        	// -> sequentialExpr
    	    	        	{
    	    	        	    adaptor.AddChild(root_0, stream_sequentialExpr.NextTree());

    	    	        	}

    	    	        	retval.Tree = root_0;retval.Tree = root_0;}
    	    	        }
    	    	        break;

    	    	}


    	    }

    	    // Stop is the last consumed token, LT(-1). Together with Start it sets the token
    	    // boundaries of the finished tree.
    	    retval.Stop = input.LT(-1);

    	    if ( (state.backtracking==0) )
    	    {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    	    	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
    	    if ( (state.backtracking==0) ) 
    	    {
    	      paraphrases.Pop();
    	    }
    	}
    	catch (RecognitionException re) 
    	{
    	      // A RecognitionException is turned into the project's ParsingException, which
    	      // carries the formatted message and the offending token.
    	      string errMessage = GetErrorMessage(re, tokenNames);
    	      throw new OBLAVIK.Common.ParsingException(errMessage, re.Token);
    	}
    	finally 
    	{
            // While backtracking, the outcome at this start index is recorded under rule 32, so a
            // retry at the same index takes the shortcut at the top of the rule. Because this sits
            // in finally, it also runs after the early returns on failure.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 32, selectingExpr_StartIndex); 
            }
        }
        return retval;
    }

    // sequentialExpr : guardExpr ( 49 ^ guardExpr )* ;
    public CSPTreeParser.sequentialExpr_return sequentialExpr() // throws RecognitionException [1]
    {   
        // Parses one or more guardExpr separated by token 49 and builds a left-nested tree in
        // which each 49 token is an operator root.
        CSPTreeParser.sequentialExpr_return retval = new CSPTreeParser.sequentialExpr_return();
        retval.Start = input.LT(1);
        int sequentialExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_literal100 = null;
        CSPTreeParser.guardExpr_return guardExpr99 = default(CSPTreeParser.guardExpr_return);

        CSPTreeParser.guardExpr_return guardExpr101 = default(CSPTreeParser.guardExpr_return);


        CommonTree char_literal100_tree=null;

        try 
    	{
    	    // The context label is pushed on entry and popped only after a successful,
    	    // non-backtracking parse.
    	    paraphrases.Push("in sequential process");
    	    {
    	    	if ( (state.backtracking > 0) && AlreadyParsedRule(input, 33) ) 
    	    	{
    	    	    return retval; 
    	    	}
    	    	// The first guardExpr becomes a child of this nil root. It is what the rule
    	    	// returns when no 49 token follows.
    	    	root_0 = (CommonTree)adaptor.GetNilNode();

    	    	PushFollow(FOLLOW_guardExpr_in_sequentialExpr2458);
    	    	guardExpr99 = guardExpr();

    	    	state.followingStackPointer--;
    	    	if (state.failed) return retval;
    	    	if ( (state.backtracking==0) ) adaptor.AddChild(root_0, guardExpr99.Tree);
    	    	// ( 49 ^ guardExpr )*
    	    	while (true) 
    	    	{
    	    	    int alt61 = 2;
    	    	    // The dfa61 prediction decides whether another 49 and guardExpr follow; any
    	    	    // result other than 1 ends the loop.
    	    	    alt61 = dfa61.Predict(input);

    	    	    if (alt61 != 1) break;

    	    	    char_literal100=(IToken)Match(input,49,FOLLOW_49_in_sequentialExpr2461); if (state.failed) return retval;
    	    	    if ( state.backtracking == 0 )
    	    	    {char_literal100_tree = (CommonTree)adaptor.Create(char_literal100);
    	    	    	// BecomeRoot makes the new 49 node the parent of everything built so far,
    	    	    	// so repeated operators group to the left. For example, g1 49 g2 49 g3
    	    	    	// becomes (49 g1), then (49 g1 g2), then (49 (49 g1 g2) g3).
    	    	    	root_0 = (CommonTree)adaptor.BecomeRoot(char_literal100_tree, root_0);
    	    	    }

    	    	    PushFollow(FOLLOW_guardExpr_in_sequentialExpr2464);
    	    	    guardExpr101 = guardExpr();

    	    	    state.followingStackPointer--;
    	    	    if (state.failed) return retval;
    	    	    // Each later guardExpr becomes the right-hand child of the 49 node created
    	    	    // just before it.
    	    	    if ( (state.backtracking==0) ) adaptor.AddChild(root_0, guardExpr101.Tree);
    	    	}


    	    }

    	    retval.Stop = input.LT(-1);

    	    if ( (state.backtracking==0) )
    	    {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    	    	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
    	    if ( (state.backtracking==0) ) 
    	    {
    	      paraphrases.Pop();
    	    }
    	}
    	catch (RecognitionException re) 
    	{
    	      // Errors surface as ParsingException with the formatted message and the failing
    	      // token.
    	      string errMessage = GetErrorMessage(re, tokenNames);
    	      throw new OBLAVIK.Common.ParsingException(errMessage, re.Token);
    	}
    	finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// While backtracking, the result at this start index is memoized as rule 33.
            	Memoize(input, 33, sequentialExpr_StartIndex); 
            }
        }
        return retval;
    }

    // guardExpr : channelExpr | 90 conditionalOrExpression 91 channelExpr -> ^( GUARD_NODE conditionalOrExpression channelExpr ) ;
    public CSPTreeParser.guardExpr_return guardExpr() // throws RecognitionException [1]
    {   
        // Parses either a bare channelExpr or a guarded form made of token 90, a
        // conditionalOrExpression, token 91 and a channelExpr. The guarded form is rewritten to
        // ^(GUARD_NODE condition channelExpr).
        CSPTreeParser.guardExpr_return retval = new CSPTreeParser.guardExpr_return();
        retval.Start = input.LT(1);
        int guardExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_literal103 = null;
        IToken char_literal105 = null;
        CSPTreeParser.channelExpr_return channelExpr102 = default(CSPTreeParser.channelExpr_return);

        CSPTreeParser.conditionalOrExpression_return conditionalOrExpression104 = default(CSPTreeParser.conditionalOrExpression_return);

        CSPTreeParser.channelExpr_return channelExpr106 = default(CSPTreeParser.channelExpr_return);


        RewriteRuleTokenStream stream_91 = new RewriteRuleTokenStream(adaptor,"token 91");
        RewriteRuleTokenStream stream_90 = new RewriteRuleTokenStream(adaptor,"token 90");
        RewriteRuleSubtreeStream stream_channelExpr = new RewriteRuleSubtreeStream(adaptor,"rule channelExpr");
        RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
        try 
    	{
    	    // The context label is pushed on entry and popped only on a successful,
    	    // non-backtracking exit.
    	    paraphrases.Push("in guard process");
    	    {
    	    	if ( (state.backtracking > 0) && AlreadyParsedRule(input, 34) ) 
    	    	{
    	    	    return retval; 
    	    	}
    	    	// Lookahead decides the form. ID, 53, 94, 103 to 106, 108, 110 and 111 select the
    	    	// bare channelExpr, and token 90 selects the guarded form. Anything else is a
    	    	// syntax error, or a silent failure while backtracking.
    	    	int alt62 = 2;
    	    	int LA62_0 = input.LA(1);

    	    	if ( (LA62_0 == ID || LA62_0 == 53 || LA62_0 == 94 || (LA62_0 >= 103 && LA62_0 <= 106) || LA62_0 == 108 || (LA62_0 >= 110 && LA62_0 <= 111)) )
    	    	{
    	    	    alt62 = 1;
    	    	}
    	    	else if ( (LA62_0 == 90) ) 
    	    	{
    	    	    alt62 = 2;
    	    	}
    	    	else 
    	    	{
    	    	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	    	    NoViableAltException nvae_d62s0 =
    	    	        new NoViableAltException("", 62, 0, input);

    	    	    throw nvae_d62s0;
    	    	}
    	    	switch (alt62) 
    	    	{
    	    	    case 1 :
    	    	        {
    	    	        	// Alt 1 builds the tree directly, without rewrite streams. The
    	    	        	// channelExpr subtree is added under a nil root and comes back
    	    	        	// unchanged after post-processing.
    	    	        	root_0 = (CommonTree)adaptor.GetNilNode();

    	    	        	PushFollow(FOLLOW_channelExpr_in_guardExpr2489);
    	    	        	channelExpr102 = channelExpr();

    	    	        	state.followingStackPointer--;
    	    	        	if (state.failed) return retval;
    	    	        	if ( (state.backtracking==0) ) adaptor.AddChild(root_0, channelExpr102.Tree);
    	    	        }
    	    	        break;
    	    	    case 2 :
    	    	        {
    	    	        	// Tokens 90 and 91 are matched and collected, but the rewrite leaves
    	    	        	// them out of the tree; only the condition and channel subtrees are
    	    	        	// kept.
    	    	        	char_literal103=(IToken)Match(input,90,FOLLOW_90_in_guardExpr2494); if (state.failed) return retval; 
    	    	        	if ( (state.backtracking==0) ) stream_90.Add(char_literal103);

    	    	        	PushFollow(FOLLOW_conditionalOrExpression_in_guardExpr2496);
    	    	        	conditionalOrExpression104 = conditionalOrExpression();

    	    	        	state.followingStackPointer--;
    	    	        	if (state.failed) return retval;
    	    	        	if ( (state.backtracking==0) ) stream_conditionalOrExpression.Add(conditionalOrExpression104.Tree);

    	    	        	char_literal105=(IToken)Match(input,91,FOLLOW_91_in_guardExpr2498); if (state.failed) return retval; 
    	    	        	if ( (state.backtracking==0) ) stream_91.Add(char_literal105);

    	    	        	PushFollow(FOLLOW_channelExpr_in_guardExpr2500);
    	    	        	channelExpr106 = channelExpr();

    	    	        	state.followingStackPointer--;
    	    	        	if (state.failed) return retval;
    	    	        	if ( (state.backtracking==0) ) stream_channelExpr.Add(channelExpr106.Tree);



    	    	        	// AST REWRITE
    	    	        	// elements:          conditionalOrExpression, channelExpr
    	    	        	// rule labels:       retval
    	    	        	if ( (state.backtracking==0) ) {
    	    	        	retval.Tree = root_0;
    	    	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	    	        	// For example, 90 x 91 c produces a GUARD_NODE whose first child is x
    	    	        	// and whose second is c. Code reading GUARD_NODE relies on this order.
    	    	        	root_0 = (CommonTree)adaptor.GetNilNode();
    	    	        	// -> ^( GUARD_NODE conditionalOrExpression channelExpr )
    	    	        	{
    	    	        	    {
    	    	        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	    	        	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(GUARD_NODE, "GUARD_NODE"), root_1);

    	    	        	    adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());
    	    	        	    adaptor.AddChild(root_1, stream_channelExpr.NextTree());

    	    	        	    adaptor.AddChild(root_0, root_1);
    	    	        	    }

    	    	        	}

    	    	        	retval.Tree = root_0;retval.Tree = root_0;}
    	    	        }
    	    	        break;

    	    	}


    	    }

    	    // Stop is set to the last consumed token so the tree's token boundaries span the whole
    	    // guard.
    	    retval.Stop = input.LT(-1);

    	    if ( (state.backtracking==0) )
    	    {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    	    	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
    	    if ( (state.backtracking==0) ) 
    	    {
    	      paraphrases.Pop();
    	    }
    	}
    	catch (RecognitionException re) 
    	{
    	      // A RecognitionException becomes a ParsingException holding the formatted message
    	      // and offending token.
    	      string errMessage = GetErrorMessage(re, tokenNames);
    	      throw new OBLAVIK.Common.ParsingException(errMessage, re.Token);
    	}
    	finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// While backtracking, the outcome at this start index is memoized as rule 34.
            	Memoize(input, 34, guardExpr_StartIndex); 
            }
        }
        return retval;
    }


}
}
