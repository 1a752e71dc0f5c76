/*
 * Parses the channel-expression rule of a tree grammar built on the ANTLR 3 runtime and returns a
 * rewritten subtree. An ID, then token 74 or token 75, then a second ID marks a channel output or
 * input. Any other start token, or an ID that neither syntactic predicate accepts, is parsed as
 * serviceInvokingExpr instead. The output and input forms take zero or more guards, each token 82
 * followed by a conditionalOrExpression, then token 78 and an assignmentExpr, and are rebuilt as
 * CHANNEL_OUT_NODE or CHANNEL_IN_NODE trees. While backtracking, the method builds no trees,
 * memoizes under rule index 40, and signals failure through state.failed instead of throwing.
 */
using System;
using Antlr.Runtime;
using IList = System.Collections.IList;
using ArrayList = System.Collections.ArrayList;
using Stack = Antlr.Runtime.Collections.StackList;

using IDictionary = System.Collections.IDictionary;
using Hashtable = System.Collections.Hashtable;

using Antlr.Runtime.Tree;using OBLAVIK.Common;

namespace OBLAVIK.WS.LTS {
public partial class WSTreeParser : Parser {

    // $ANTLR start "channelExpr"
    public WSTreeParser.channelExpr_return channelExpr() {
    	// Returns retval with Start, Stop and Tree set on a full parse. A speculative failure
    	// returns early with retval only partly filled, so callers must check state.failed before
    	// using it.
    	WSTreeParser.channelExpr_return retval = new WSTreeParser.channelExpr_return();
    	retval.Start = input.LT(1);
    	// Token index where the rule begins. The finally block uses it as the memo key for rule
    	// 40.
    	int channelExpr_StartIndex = input.Index();
    	CommonTree root_0 = null;

    	IToken name = null;
    	IToken msg = null;
    	IToken char_literal1 = null;
    	IToken char_literal2 = null;
    	IToken char_literal4 = null;
    	IToken char_literal6 = null;
    	IToken char_literal7 = null;
    	IToken char_literal9 = null;
    	WSTreeParser.conditionalOrExpression_return conditionalOrExpression3 = default(WSTreeParser.conditionalOrExpression_return);

    	WSTreeParser.assignmentExpr_return assignmentExpr5 = default(WSTreeParser.assignmentExpr_return);

    	WSTreeParser.conditionalOrExpression_return conditionalOrExpression8 = default(WSTreeParser.conditionalOrExpression_return);

    	WSTreeParser.assignmentExpr_return assignmentExpr10 = default(WSTreeParser.assignmentExpr_return);

    	WSTreeParser.serviceInvokingExpr_return serviceInvokingExpr11 = default(WSTreeParser.serviceInvokingExpr_return);


    	// Matched tokens and sub-rule trees are queued into these streams only when not
    	// backtracking. The rewrite sections below draw from stream_conditionalOrExpression and
    	// stream_assignmentExpr.
    	RewriteRuleTokenStream stream_78 = new RewriteRuleTokenStream(adaptor,"token 78");
    	RewriteRuleTokenStream stream_82 = new RewriteRuleTokenStream(adaptor,"token 82");
    	RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
    	RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream(adaptor,"token 74");
    	RewriteRuleTokenStream stream_75 = new RewriteRuleTokenStream(adaptor,"token 75");
    	RewriteRuleSubtreeStream stream_assignmentExpr = new RewriteRuleSubtreeStream(adaptor,"rule assignmentExpr");
    	RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
        // Context text for this rule. It is popped only after a successful non-speculative parse.
        paraphrases.Push("in channel output/input process"); 
    	try 
    	{
    	    // While backtracking, this returns at once if the rule was already tried at this
    	    // index, so the earlier outcome is reused.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 40) ) 
    	    {
    	    	return retval; 
    	    }
    	    // Alternative 1 is the channel output form, 2 is the channel input form and 3 is
    	    // serviceInvokingExpr. An ID start can lead to any of the three, so it is settled by
    	    // trial parses.
    	    int alt74 = 3;
    	    int LA74_0 = input.LA(1);

    	    if ( (LA74_0 == ID) )
    	    {
    	        input.LA(2);

    	        // The predicates gating alternatives 1 and 2 are tried in that order, and the
    	        // first that succeeds wins. If neither succeeds, the ID goes to
    	        // serviceInvokingExpr rather than being rejected.
    	        if ( (synpred115_WSTree()) )
    	        {
    	            alt74 = 1;
    	        }
    	        else if ( (synpred117_WSTree()) )
    	        {
    	            alt74 = 2;
    	        }
    	        else
    	        {
    	            alt74 = 3;
    	        }
    	    }
    	    else if ( (LA74_0 == 70 || LA74_0 == 103 || LA74_0 == 108 || (LA74_0 >= 110 && LA74_0 <= 111)) )
    	    {
    	        alt74 = 3;
    	    }
    	    else 
    	    {
    	        // Inside a trial parse, an unexpected start token only sets state.failed so the
    	        // enclosing predicate can fail. Otherwise NoViableAltException is thrown and
    	        // converted in the catch below.
    	        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	        NoViableAltException nvae_d74s0 =
    	            new NoViableAltException("", 74, 0, input);

    	        throw nvae_d74s0;
    	    }
    	    switch (alt74) 
    	    {
    	        // Output form: ID token 74 ID, guards, token 78, assignmentExpr. The first ID is
    	        // kept as name and the second as msg.
    	        case 1 :
    	            {
    	            	name=(IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2882); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_ID.Add(name);

    	            	char_literal1=(IToken)Match(input,74,FOLLOW_74_in_channelExpr2884); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_74.Add(char_literal1);

    	            	msg=(IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2888); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_ID.Add(msg);

    	            	// The loop stops at the first lookahead that is not token 82, which must
    	            	// then be the token 78 matched after it. With no guards, the loop runs
    	            	// zero times.
    	            	while (true)
    	            	{
    	            	    int alt72 = 2;
    	            	    int LA72_0 = input.LA(1);

    	            	    if ( (LA72_0 == 82) )
    	            	    {
    	            	        alt72 = 1;
    	            	    }

    	            	    if ( alt72 != 1 ) break;

    	            	    char_literal2=(IToken)Match(input,82,FOLLOW_82_in_channelExpr2892); if (state.failed) return retval; 
    	            	    if ( state.backtracking == 0 ) stream_82.Add(char_literal2);

    	            	    // PushFollow records the follow set for this call, and the decrement
    	            	    // pops it once the sub-rule returns. The decrement runs before the
    	            	    // failure check, so the stack stays balanced on an early return.
    	            	    PushFollow(FOLLOW_conditionalOrExpression_in_channelExpr2894);
    	            	    conditionalOrExpression3 = conditionalOrExpression();
    	            	    state.followingStackPointer--;
    	            	    if (state.failed) return retval;
    	            	    if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(conditionalOrExpression3.Tree);
    	            	}

    	            	char_literal4=(IToken)Match(input,78,FOLLOW_78_in_channelExpr2899); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_78.Add(char_literal4);

    	            	PushFollow(FOLLOW_assignmentExpr_in_channelExpr2901);
    	            	assignmentExpr5 = assignmentExpr();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_assignmentExpr.Add(assignmentExpr5.Tree);


    	            	// AST REWRITE
    	            	if ( state.backtracking == 0 ) {
    	            	retval.Tree = root_0;
    	            	RewriteRuleTokenStream stream_name = new RewriteRuleTokenStream(adaptor, "token name", name);
    	            	RewriteRuleTokenStream stream_msg = new RewriteRuleTokenStream(adaptor, "token msg", msg);
    	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	            	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	{
    	            	    {
    	            	    // BecomeRoot makes the new CHANNEL_OUT_NODE the parent of the children
    	            	    // added next. For ID 74 ID 82 e1 82 e2 78 a, the result is
    	            	    // CHANNEL_OUT_NODE(name msg a e1 e2), with the assignment placed
    	            	    // before the guards.
    	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CHANNEL_OUT_NODE, "CHANNEL_OUT_NODE"), root_1);

    	            	    adaptor.AddChild(root_1, stream_name.NextNode());
    	            	    adaptor.AddChild(root_1, stream_msg.NextNode());
    	            	    adaptor.AddChild(root_1, stream_assignmentExpr.NextTree());
    	            	    while ( stream_conditionalOrExpression.HasNext() ) {
    	            	        adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());

    	            	    }
    	            	    // Rewinds the guard stream after the loop has drained it.
    	            	    stream_conditionalOrExpression.Reset();

    	            	    adaptor.AddChild(root_0, root_1);
    	            	    }

    	            	}

    	            	retval.Tree = root_0;retval.Tree = root_0;
    	            	}

    	            }
    	            break;
    	        // Input form: the same shape as case 1, but with token 75 after the first ID, and
    	        // it builds CHANNEL_IN_NODE.
    	        case 2 :
    	            {
    	            	name=(IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2925); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_ID.Add(name);

    	            	char_literal6=(IToken)Match(input,75,FOLLOW_75_in_channelExpr2927); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_75.Add(char_literal6);

    	            	msg=(IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2931); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_ID.Add(msg);

    	            	while (true)
    	            	{
    	            	    int alt73 = 2;
    	            	    int LA73_0 = input.LA(1);

    	            	    if ( (LA73_0 == 82) )
    	            	    {
    	            	        alt73 = 1;
    	            	    }

    	            	    if ( alt73 != 1 ) break;

    	            	    char_literal7=(IToken)Match(input,82,FOLLOW_82_in_channelExpr2935); if (state.failed) return retval; 
    	            	    if ( state.backtracking == 0 ) stream_82.Add(char_literal7);

    	            	    PushFollow(FOLLOW_conditionalOrExpression_in_channelExpr2937);
    	            	    conditionalOrExpression8 = conditionalOrExpression();
    	            	    state.followingStackPointer--;
    	            	    if (state.failed) return retval;
    	            	    if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(conditionalOrExpression8.Tree);
    	            	}

    	            	char_literal9=(IToken)Match(input,78,FOLLOW_78_in_channelExpr2942); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_78.Add(char_literal9);

    	            	PushFollow(FOLLOW_assignmentExpr_in_channelExpr2944);
    	            	assignmentExpr10 = assignmentExpr();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_assignmentExpr.Add(assignmentExpr10.Tree);


    	            	// AST REWRITE
    	            	if ( state.backtracking == 0 ) {
    	            	retval.Tree = root_0;
    	            	RewriteRuleTokenStream stream_name = new RewriteRuleTokenStream(adaptor, "token name", name);
    	            	RewriteRuleTokenStream stream_msg = new RewriteRuleTokenStream(adaptor, "token msg", msg);
    	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	            	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	{
    	            	    {
    	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	            	    // Children are ordered differently from the output node. For ID 75 ID
    	            	    // 82 e1 82 e2 78 a, the result is CHANNEL_IN_NODE(name msg e1 e2 a),
    	            	    // with the assignment last, so code walking these trees cannot assume
    	            	    // one child layout for both.
    	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CHANNEL_IN_NODE, "CHANNEL_IN_NODE"), root_1);

    	            	    adaptor.AddChild(root_1, stream_name.NextNode());
    	            	    adaptor.AddChild(root_1, stream_msg.NextNode());
    	            	    while ( stream_conditionalOrExpression.HasNext() ) {
    	            	        adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());

    	            	    }
    	            	    stream_conditionalOrExpression.Reset();
    	            	    adaptor.AddChild(root_1, stream_assignmentExpr.NextTree());

    	            	    adaptor.AddChild(root_0, root_1);
    	            	    }

    	            	}

    	            	retval.Tree = root_0;retval.Tree = root_0;
    	            	}

    	            }
    	            break;
    	        // Fallback with no rewrite: the serviceInvokingExpr tree is attached under a nil
    	        // root and passed through unchanged.
    	        case 3 :
    	            {
    	            	root_0 = (CommonTree)adaptor.GetNilNode();

    	            	PushFollow(FOLLOW_serviceInvokingExpr_in_channelExpr2966);
    	            	serviceInvokingExpr11 = serviceInvokingExpr();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, serviceInvokingExpr11.Tree);

    	            }
    	            break;

    	    }
    	    // Stop is the last token consumed, the one just before the current lookahead. Together
    	    // with Start, it sets the tree's token range.
    	    retval.Stop = input.LT(-1);

    	    // root_0 is a nil node with exactly one child in every case. RulePostProcessing
    	    // replaces it with that child, so callers get the CHANNEL node or the service tree
    	    // itself.
    	    if ( state.backtracking == 0 )
    	    {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
    	    if ( state.backtracking == 0 ) paraphrases.Pop(); 
    	}
    	catch (RecognitionException re) 
    	{
    	    // Recognition errors are not recovered from here. They are rethrown as
    	    // Common.ParsingException carrying the text from GetErrorMessage and the offending
    	    // token.
    	    throw new Common.ParsingException(GetErrorMessage(re, tokenNames), re.Token);
    	}
    	finally 
    	{
    	    if ( state.backtracking > 0 ) 
    	    {
    	    	// Only speculative runs are memoized, on success and on failure alike. Later
    	    	// predicates starting at the same index can then skip reparsing.
    	    	Memoize(input, 40, channelExpr_StartIndex);
    	    }
    	}
    	return retval;
    }

}
}
