/*
 * Parses service interactions in a tree grammar using the ANTLR 3 runtime. serviceInvokingExpr
 * looks up to three tokens ahead to choose one of three forms: an invoking form, an invoked form,
 * or a hand-off of the whole input to caseExpr. channelElement parses one entry of the invoking
 * form's list. Both methods share the parser's state: the backtracking depth, the memo table, the
 * follow stack, and the paraphrases stack used for error context. Matched tokens and subtrees go
 * into rewrite streams only when not backtracking, and are then rebuilt into a
 * SERVICE_INVOKING_NODE, SERVICE_INVOKED_NODE or CHANNEL_ELEMENT_NODE tree, while every channel
 * identifier is reported to AddChannelRoleMapping as it is matched.
 */
#pragma warning disable 168, 219
#pragma warning disable 162

using System;
using System.Collections.Generic;
using System.Linq;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;
using OBLAVIK.Common;

namespace  OBLAVIK.WS.LTS 
{
public partial class WSTreeParser : Parser
{
    // $ANTLR start "serviceInvokingExpr"
    // OBLAVIK.WS/LTS/WSTreeParser.g:108:1: serviceInvokingExpr : ( ID '?' '(' channelElement ( ',' channelElement )* ')' '->' assignmentExpr -> ^( SERVICE_INVOKING_NODE ID assignmentExpr ( channelElement )+ ) | ID '!' '(' a+= ID ( ',' a+= ID )* ')' '->' assignmentExpr -> ^( SERVICE_INVOKED_NODE ID ( ID )+ assignmentExpr ) | caseExpr );
    public WSTreeParser.serviceInvokingExpr_return serviceInvokingExpr() // throws RecognitionException [1]
    {   
        // Adds a context phrase to paraphrases for error messages while this rule runs; it is
        // popped near the end of the try block when not backtracking.
        paraphrases.Push("in web service invoking/invoked process");
        WSTreeParser.serviceInvokingExpr_return retval = new WSTreeParser.serviceInvokingExpr_return();
        // Start and, later, Stop bracket the consumed tokens so SetTokenBoundaries can give the
        // finished tree its token range.
        retval.Start = input.LT(1);
        // The input index at entry is the key that Memoize uses in the finally block to record
        // this attempt at this position.
        int serviceInvokingExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken a = null;
        IToken ID1 = null;
        IToken char_literal2 = null;
        IToken char_literal3 = null;
        IToken char_literal5 = null;
        IToken char_literal6 = null;
        IToken string_literal8 = null;
        IToken ID10 = null;
        IToken char_literal11 = null;
        IToken char_literal12 = null;
        IToken char_literal13 = null;
        IToken char_literal14 = null;
        IToken string_literal15 = null;
        WSTreeParser.channelElement_return channelElement4 = default(WSTreeParser.channelElement_return);

        WSTreeParser.channelElement_return channelElement7 = default(WSTreeParser.channelElement_return);

        WSTreeParser.assignmentExpr_return assignmentExpr9 = default(WSTreeParser.assignmentExpr_return);

        WSTreeParser.assignmentExpr_return assignmentExpr16 = default(WSTreeParser.assignmentExpr_return);

        WSTreeParser.caseExpr_return caseExpr17 = default(WSTreeParser.caseExpr_return);


        // Each rewrite stream collects matched tokens or subtrees in match order, and the rewrite
        // step pulls them back out to build the result tree; they are filled only when
        // backtracking is 0.
        RewriteRuleTokenStream stream_67 = new RewriteRuleTokenStream(adaptor,"token 67");
        RewriteRuleTokenStream stream_T__78 = new RewriteRuleTokenStream(adaptor,"token 78");
        RewriteRuleTokenStream stream_56 = new RewriteRuleTokenStream(adaptor,"token 56");
        RewriteRuleTokenStream stream_55 = new RewriteRuleTokenStream(adaptor,"token 55");
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_75 = new RewriteRuleTokenStream(adaptor,"token 75");
        RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream(adaptor,"token 74");
        RewriteRuleSubtreeStream stream_assignmentExpr = new RewriteRuleSubtreeStream(adaptor,"rule assignmentExpr");
        RewriteRuleSubtreeStream stream_channelElement = new RewriteRuleSubtreeStream(adaptor,"rule channelElement");
        try 
    	{
    	    // During a speculative pass, a memoized result for rule 41 at this position lets the
    	    // rule return at once instead of parsing again.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 41) ) 
    	    {
    	    	return retval; 
    	    }
            // OBLAVIK.WS/LTS/WSTreeParser.g:110:2: ( ID '?' '(' channelElement ( ',' channelElement )* ')' '->' assignmentExpr -> ^( SERVICE_INVOKING_NODE ID assignmentExpr ( channelElement )+ ) | ID '!' '(' a+= ID ( ',' a+= ID )* ')' '->' assignmentExpr -> ^( SERVICE_INVOKED_NODE ID ( ID )+ assignmentExpr ) | caseExpr )
            int alt3 = 3;
            // Decision by lookahead. An ID followed by token 74 and then token 55 selects
            // alternative 1, an ID followed by token 75 selects alternative 2, and other accepted
            // shapes go to caseExpr. For example, ID, 74, 55 gives 1, and ID, 75 gives 2 without
            // reading a third token.
            int LA3_0 = input.LA(1);

            if ( (LA3_0 == ID) )
            {
                int LA3_1 = input.LA(2);

                if ( (LA3_1 == 74) )
                {
                    int LA3_3 = input.LA(3);

                    // Only this path needs a third token. With token 74 second, token 55 commits
                    // to the invoking form, while a token in the ID..INT range or 64, 65, 70 or
                    // 100 sends the input to caseExpr instead.
                    if ( (LA3_3 == 55) )
                    {
                        alt3 = 1;
                    }
                    else if ( ((LA3_3 >= ID && LA3_3 <= INT) || LA3_3 == 64 || LA3_3 == 65 || LA3_3 == 70 || LA3_3 == 100) )
                    {
                        alt3 = 3;
                    }
                    else 
                    {
                        // While backtracking, a dead end sets state.failed and returns so the
                        // enclosing speculative attempt can try another path; outside backtracking
                        // the NoViableAltException is thrown and caught below.
                        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                        NoViableAltException nvae_d3s3 =
                            new NoViableAltException("", 77, 3, input);

                        throw nvae_d3s3;
                    }
                }
                else if ( (LA3_1 == 75) )
                {
                    // Token 75 right after the ID is enough to commit to the invoked form.
                    alt3 = 2;
                }
                else if ( (LA3_1 == -1 || LA3_1 == ID || (LA3_1 >= INT && LA3_1 <= 46) || LA3_1 == 52 || LA3_1 == 56 || LA3_1 == 63 || LA3_1 == 64 || LA3_1 == 65 || LA3_1 == 70 || LA3_1 == 71 || LA3_1 == 72 || LA3_1 == 95 || LA3_1 == 100 || LA3_1 == 106 || LA3_1 == 109) )
                {
                    // The accepted set includes -1, end of input, so an ID standing alone at the
                    // end is parsed as caseExpr.
                    alt3 = 3;
                }
                else 
                {
                    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    NoViableAltException nvae_d3s1 =
                        new NoViableAltException("", 77, 1, input);

                    throw nvae_d3s1;
                }
            }
            else if ( (LA3_0 == 70 || LA3_0 == 103 || LA3_0 == 108 || (LA3_0 >= 110 && LA3_0 <= 111)) )
            {
                // Input that does not start with an ID can only be caseExpr, and only when it
                // starts with one of these tokens.
                alt3 = 3;
            }
            else 
            {
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d3s0 =
                    new NoViableAltException("", 77, 0, input);

                throw nvae_d3s0;
            }
            switch (alt3) 
            {
                case 1 :
                    // OBLAVIK.WS/LTS/WSTreeParser.g:111:5: ID '?' '(' channelElement ( ',' channelElement )* ')' '->' assignmentExpr
                    {
                    	// Match checks the expected token type and consumes it; if it fails while
                    	// backtracking it sets state.failed, and the method returns the partly
                    	// filled retval.
                    	ID1=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvokingExpr2989); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_ID.Add(ID1);

                    	char_literal2=(IToken)Match(input,74,FOLLOW_74_in_serviceInvokingExpr2991); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_74.Add(char_literal2);

                    	char_literal3=(IToken)Match(input,55,FOLLOW_55_in_serviceInvokingExpr2993); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_55.Add(char_literal3);

                    	// PushFollow records the follow set for channelElement, and the decrement
                    	// right after the call pops it; the two must stay paired, or the follow
                    	// stack drifts.
                    	PushFollow(FOLLOW_channelElement_in_serviceInvokingExpr2996);
                    	channelElement4 = channelElement();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking == 0) ) stream_channelElement.Add(channelElement4.Tree);
                    	// OBLAVIK.WS/LTS/WSTreeParser.g:111:31: ( ',' channelElement )*
                    	while (true) 
                    	{
                    	    // Token 67 means another channel element follows, and any other token
                    	    // ends the loop, so a list with a single element is valid.
                    	    int alt1 = 2;
                    	    int LA1_0 = input.LA(1);

                    	    if ( (LA1_0 == 67) )
                    	    {
                    	        alt1 = 1;
                    	    }

                    	    if ( alt1 != 1 ) break;

                    	    // OBLAVIK.WS/LTS/WSTreeParser.g:111:32: ',' channelElement
                    	    char_literal5=(IToken)Match(input,67,FOLLOW_67_in_serviceInvokingExpr2999); if (state.failed) return retval; 
                    	    if ( (state.backtracking == 0) ) stream_67.Add(char_literal5);

                    	    PushFollow(FOLLOW_channelElement_in_serviceInvokingExpr3001);
                    	    channelElement7 = channelElement();
                    	    state.followingStackPointer--;
                    	    if (state.failed) return retval;
                    	    if ( (state.backtracking == 0) ) stream_channelElement.Add(channelElement7.Tree);
                    	}

                    	// After the list, the closing token 56, the T__78 token and an
                    	// assignmentExpr must follow in that order.
                    	char_literal6=(IToken)Match(input,56,FOLLOW_56_in_serviceInvokingExpr3006); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_56.Add(char_literal6);

                    	string_literal8=(IToken)Match(input,T__78,FOLLOW_78_in_serviceInvokingExpr3008); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_T__78.Add(string_literal8);

                    	PushFollow(FOLLOW_assignmentExpr_in_serviceInvokingExpr3010);
                    	assignmentExpr9 = assignmentExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking == 0) ) stream_assignmentExpr.Add(assignmentExpr9.Tree);


                    	// AST REWRITE
                    	// elements:          ID, assignmentExpr, channelElement
                    	// token labels:      
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( (state.backtracking == 0) ) {
                    	// Rebuilds alternative 1 as SERVICE_INVOKING_NODE with children ID,
                    	// assignmentExpr, then every channel element, so the assignment comes
                    	// before the elements in the tree although it follows them in the input.
                    	// For example, ID S with elements c1 and c2 and expression e gives
                    	// SERVICE_INVOKING_NODE(S, e, c1, c2).
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	// The nil root only gathers the rewritten tree; RulePostProcessing later
                    	// unwraps it when it holds a single child.
                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 112:4: -> ^( SERVICE_INVOKING_NODE ID assignmentExpr ( channelElement )+ )
                    	{
                    	    // OBLAVIK.WS/LTS/WSTreeParser.g:112:8: ^( SERVICE_INVOKING_NODE ID assignmentExpr ( channelElement )+ )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(SERVICE_INVOKING_NODE, "SERVICE_INVOKING_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_ID.NextNode());
                    	    adaptor.AddChild(root_1, stream_assignmentExpr.NextTree());
                    	    // The rewrite requires at least one channel element and throws
                    	    // RewriteEarlyExitException on an empty stream; the match step above
                    	    // always adds the first element.
                    	    if ( !(stream_channelElement.HasNext()) ) {
                    	        throw new RewriteEarlyExitException();
                    	    }
                    	    while ( stream_channelElement.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_channelElement.NextTree());

                    	    }
                    	    // Reset rewinds the stream so that a later read starts from the first
                    	    // element again.
                    	    stream_channelElement.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 2 :
                    // OBLAVIK.WS/LTS/WSTreeParser.g:112:69: ID '!' '(' a+= ID ( ',' a+= ID )* ')' '->' assignmentExpr
                    {
                    	ID10=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvokingExpr3028); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_ID.Add(ID10);

                    	char_literal11=(IToken)Match(input,75,FOLLOW_75_in_serviceInvokingExpr3030); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_75.Add(char_literal11);

                    	char_literal12=(IToken)Match(input,55,FOLLOW_55_in_serviceInvokingExpr3032); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_55.Add(char_literal12);

                    	// The first role identifier is labelled a and added to the same stream_ID
                    	// as the service ID, so the stream holds the service ID first and then
                    	// each role in order.
                    	a=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvokingExpr3037); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_ID.Add(a);

                    	// Mappings are recorded only outside backtracking, so speculative passes
                    	// leave them untouched; this runs once for each role identifier in the
                    	// list.
                    	if ( (state.backtracking == 0) ) 
                    	{
                    	  AddChannelRoleMapping(a); 
                    	}
                    	// OBLAVIK.WS/LTS/WSTreeParser.g:114:9: ( ',' a+= ID )*
                    	while (true) 
                    	{
                    	    // Same list loop as in alternative 1: token 67 continues the loop, and
                    	    // anything else moves on to the closing token 56.
                    	    int alt2 = 2;
                    	    int LA2_0 = input.LA(1);

                    	    if ( (LA2_0 == 67) )
                    	    {
                    	        alt2 = 1;
                    	    }

                    	    if ( alt2 != 1 ) break;

                    	    // OBLAVIK.WS/LTS/WSTreeParser.g:114:10: ',' a+= ID
                    	    char_literal13=(IToken)Match(input,67,FOLLOW_67_in_serviceInvokingExpr3042); if (state.failed) return retval; 
                    	    if ( (state.backtracking == 0) ) stream_67.Add(char_literal13);

                    	    a=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvokingExpr3046); if (state.failed) return retval; 
                    	    if ( (state.backtracking == 0) ) stream_ID.Add(a);

                    	    if ( (state.backtracking == 0) ) 
                    	    {
                    	      AddChannelRoleMapping(a); 
                    	    }
                    	}

                    	char_literal14=(IToken)Match(input,56,FOLLOW_56_in_serviceInvokingExpr3054); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_56.Add(char_literal14);

                    	string_literal15=(IToken)Match(input,T__78,FOLLOW_78_in_serviceInvokingExpr3056); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_T__78.Add(string_literal15);

                    	PushFollow(FOLLOW_assignmentExpr_in_serviceInvokingExpr3058);
                    	assignmentExpr16 = assignmentExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking == 0) ) stream_assignmentExpr.Add(assignmentExpr16.Tree);


                    	// AST REWRITE
                    	// elements:          ID, assignmentExpr
                    	// token labels:      
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( (state.backtracking == 0) ) {
                    	// Rebuilds alternative 2 as SERVICE_INVOKED_NODE: the first ID from the
                    	// stream is the service, the remaining IDs are the roles, and
                    	// assignmentExpr comes last. For example, stream_ID holding S, x, y with
                    	// expression e gives SERVICE_INVOKED_NODE(S, x, y, e).
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 115:4: -> ^( SERVICE_INVOKED_NODE ID ( ID )+ assignmentExpr )
                    	{
                    	    // OBLAVIK.WS/LTS/WSTreeParser.g:115:8: ^( SERVICE_INVOKED_NODE ID ( ID )+ assignmentExpr )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(SERVICE_INVOKED_NODE, "SERVICE_INVOKED_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_ID.NextNode());
                    	    // After the service ID is taken, at least one role must remain; the
                    	    // first role is always matched above, so this check holds on normal
                    	    // parses.
                    	    if ( !(stream_ID.HasNext()) ) {
                    	        throw new RewriteEarlyExitException();
                    	    }
                    	    while ( stream_ID.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_ID.NextNode());

                    	    }
                    	    stream_ID.Reset();
                    	    adaptor.AddChild(root_1, stream_assignmentExpr.NextTree());

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 3 :
                    // OBLAVIK.WS/LTS/WSTreeParser.g:120:17: caseExpr
                    {
                    	// caseExpr's tree is added under a nil root, and RulePostProcessing then
                    	// returns that subtree itself, so this alternative passes caseExpr's
                    	// result through unchanged.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_caseExpr_in_serviceInvokingExpr3077);
                    	caseExpr17 = caseExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, caseExpr17.Tree);

                    }
                    break;

            }
            // LT(-1) is the last token consumed, which closes the token range of the result.
            retval.Stop = input.LT(-1);

            // Tree post-processing and token boundaries are set only outside backtracking, because
            // no tree is built during speculative passes.
            if ( (state.backtracking == 0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( (state.backtracking == 0) ) 
            {
                // Pops the phrase pushed on entry, so the paraphrases stack is back to its depth
                // at the start of the rule.
                paraphrases.Pop();
            }

        }

        catch (RecognitionException e)
    	{
            // A recognition error is turned into a ParsingException that carries the formatted
            // message and the offending token; the error goes to the caller instead of being
            // recovered here.
            string msg = GetErrorMessage(e, tokenNames);
			throw new ParsingException(msg, e.Token);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// While backtracking, the outcome of rule 41 at the entry index is memoized, so
            	// later speculative attempts at the same position are answered by
            	// AlreadyParsedRule.
            	Memoize(input, 41, serviceInvokingExpr_StartIndex);
            }
        }
        return retval;
    }
    // $ANTLR end "serviceInvokingExpr"


    // $ANTLR start "channelElement"
    // OBLAVIK.WS/LTS/WSTreeParser.g:125:1: channelElement : ID ( ':' conditionalOrExpression )? -> ^( CHANNEL_ELEMENT_NODE ID ( conditionalOrExpression )? ) ;
    public WSTreeParser.channelElement_return channelElement() // throws RecognitionException [1]
    {   
        // Parses one channel element: an ID, optionally followed by token 59, a
        // conditionalOrExpression and token 60. The result is CHANNEL_ELEMENT_NODE(ID), or
        // CHANNEL_ELEMENT_NODE(ID, expression) when the optional part is present.
        WSTreeParser.channelElement_return retval = new WSTreeParser.channelElement_return();
        retval.Start = input.LT(1);
        int channelElement_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken ID19 = null;
        IToken char_literal20 = null;
        IToken char_literal22 = null;
        WSTreeParser.conditionalOrExpression_return conditionalOrExpression21 = default(WSTreeParser.conditionalOrExpression_return);


        RewriteRuleTokenStream stream_59 = new RewriteRuleTokenStream(adaptor,"token 59");
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_60 = new RewriteRuleTokenStream(adaptor,"token 60");
        RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
        try 
    	{
    	    // Rule 42 uses the same memo scheme as serviceInvokingExpr, keyed by rule number and
    	    // start index.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 42) ) 
    	    {
    	    	return retval; 
    	    }
            // OBLAVIK.WS/LTS/WSTreeParser.g:126:2: ( ID ( ':' conditionalOrExpression )? -> ^( CHANNEL_ELEMENT_NODE ID ( conditionalOrExpression )? ) )
            // OBLAVIK.WS/LTS/WSTreeParser.g:127:2: ID ( ':' conditionalOrExpression )?
            {
            	ID19=(IToken)Match(input,ID,FOLLOW_ID_in_channelElement3089); if (state.failed) return retval; 
            	if ( (state.backtracking == 0) ) stream_ID.Add(ID19);

            	// Every element identifier is reported to AddChannelRoleMapping here, so the
            	// invoking form records its channels through this method, while the invoked form
            	// records its roles directly.
            	if ( (state.backtracking == 0) ) 
            	{
            	  AddChannelRoleMapping(ID19); 
            	}
            	// OBLAVIK.WS/LTS/WSTreeParser.g:128:2: ( ':' conditionalOrExpression )?
            	int alt4 = 2;
            	// One token of lookahead decides the optional part: token 59 enters it, and any
            	// other token skips it without an error, leaving the caller to check what follows.
            	int LA4_0 = input.LA(1);

            	if ( (LA4_0 == 59) )
            	{
            	    alt4 = 1;
            	}
            	switch (alt4) 
            	{
            	    case 1 :
            	        // OBLAVIK.WS/LTS/WSTreeParser.g:129:4: ':' conditionalOrExpression
            	        {
            	        	char_literal20=(IToken)Match(input,59,FOLLOW_59_in_channelElement3094); if (state.failed) return retval; 
            	        	if ( (state.backtracking == 0) ) stream_59.Add(char_literal20);

            	        	PushFollow(FOLLOW_conditionalOrExpression_in_channelElement3096);
            	        	conditionalOrExpression21 = conditionalOrExpression();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( (state.backtracking == 0) ) stream_conditionalOrExpression.Add(conditionalOrExpression21.Tree);
            	        	// Once token 59 has been consumed, token 60 must follow the
            	        	// expression; otherwise Match reports an error, or sets failed while
            	        	// backtracking.
            	        	char_literal22=(IToken)Match(input,60,FOLLOW_60_in_channelElement3098); if (state.failed) return retval; 
            	        	if ( (state.backtracking == 0) ) stream_60.Add(char_literal22);


            	        }
            	        break;

            	}



            	// AST REWRITE
            	// elements:          conditionalOrExpression, ID
            	// token labels:      
            	// rule labels:       retval
            	// token list labels: 
            	// rule list labels:  
            	// wildcard labels: 
            	if ( (state.backtracking == 0) ) {
            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// 131:2: -> ^( CHANNEL_ELEMENT_NODE ID ( conditionalOrExpression )? )
            	{
            	    // OBLAVIK.WS/LTS/WSTreeParser.g:131:5: ^( CHANNEL_ELEMENT_NODE ID ( conditionalOrExpression )? )
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CHANNEL_ELEMENT_NODE, "CHANNEL_ELEMENT_NODE"), root_1);

            	    // The expression child is added only when the optional part matched, because
            	    // that is the only time the stream holds a tree.
            	    adaptor.AddChild(root_1, stream_ID.NextNode());
            	    // OBLAVIK.WS/LTS/WSTreeParser.g:131:31: ( conditionalOrExpression )?
            	    if ( stream_conditionalOrExpression.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());

            	    }
            	    // Resetting the stream keeps it ready for another read, as with the other
            	    // rewrite streams.
            	    stream_conditionalOrExpression.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }

        catch (RecognitionException e)
    	{
            // Errors are converted to ParsingException just as in serviceInvokingExpr, so an error
            // in a channel element reaches the caller the same way.
            string msg = GetErrorMessage(e, tokenNames);
			throw new ParsingException(msg, e.Token);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Records the outcome of rule 42 at the entry index, but only during speculative
            	// passes.
            	Memoize(input, 42, channelElement_StartIndex);
            }

        }
        return retval;
    }
    // $ANTLR end "channelElement"
}
}
