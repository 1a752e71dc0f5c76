/*
 * Parses a web service invocation, or hands the input to channelExpr, and builds the matching
 * tree. The choice is made by looking up to seven tokens ahead. Only the exact sequence ID, 70,
 * ID, 67, ID, 67, 55 selects the invocation form, and every other accepted prefix goes to
 * channelExpr. The invocation form matches a name, caller and callee, then one or more
 * conditionalOrExpression subtrees separated by token 67, registering each one through
 * AddChannelRoleMapping. It then matches tokens 56, 71 and 78 and an assignmentExpr, and rewrites
 * the whole match into a single SERVICE_INVOCATION_NODE subtree. The rule shares parser state with
 * the other rules: the paraphrases stack, the backtracking depth and failed flag, and the memo
 * table under rule index 39. Any RecognitionException leaves as a ParsingException.
 */
#pragma warning disable 168, 219
#pragma warning disable 162

using System;
using System.IO;
using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using DictionaryEntry = System.Collections.DictionaryEntry;
				using Antlr.Runtime.Tree;
using System.Collections.Generic;

using OBLAVIK.Common;

namespace  OBLAVIK.WS.LTS 
{
public partial class WSTreeParser : Parser
{
    // $ANTLR start "serviceInvocationExpr"
    public WSTreeParser.serviceInvocationExpr_return serviceInvocationExpr (  ) // throws RecognitionException [1]
    {   
        // Collects the rule's result: its start and stop tokens and its tree, which is only built
        // when not backtracking.
        WSTreeParser.serviceInvocationExpr_return retval = new WSTreeParser.serviceInvocationExpr_return();
        retval.Start = input.LT(1);
        // This start position is the key Memoize uses in the finally block, so a later speculative
        // attempt at the same position can skip this rule.
        int serviceInvocationExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken ID296 = null;
        IToken char_literal297 = null;
        IToken ID298 = null;
        IToken char_literal299 = null;
        IToken ID300 = null;
        IToken char_literal301 = null;
        IToken char_literal302 = null;
        IToken char_literal305 = null;
        IToken char_literal307 = null;
        IToken char_literal308 = null;
        IToken char_literal309 = null;
        WSTreeParser.conditionalOrExpression_return conditionalOrExpression303 = null;

        WSTreeParser.conditionalOrExpression_return conditionalOrExpression306 = null;

        WSTreeParser.assignmentExpr_return AssignmentExpr311 = null;

        WSTreeParser.channelExpr_return channelExpr312 = null;


        // Matched tokens and subtrees are queued in these streams outside backtracking, and the
        // rewrite below reads them back in the order they were added.
        RewriteRuleTokenStream stream_78 = new RewriteRuleTokenStream(adaptor,"token 78");
        RewriteRuleTokenStream stream_56 = new RewriteRuleTokenStream(adaptor,"token 56");
        RewriteRuleTokenStream stream_55 = new RewriteRuleTokenStream(adaptor,"token 55");
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_70 = new RewriteRuleTokenStream(adaptor,"token 70");
        RewriteRuleTokenStream stream_67 = new RewriteRuleTokenStream(adaptor,"token 67");
        RewriteRuleTokenStream stream_71 = new RewriteRuleTokenStream(adaptor,"token 71");
        RewriteRuleSubtreeStream stream_AssignmentExpr = new RewriteRuleSubtreeStream(adaptor,"rule assignmentExpr");
        RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
         // Stays on the stack while the rule runs; the only Pop is on the successful
         // non-backtracking path near the end.
         paraphrases.Push("in web service invocation process"); 
        try 
    	{
    	    // While backtracking, a rule already attempted at this position returns at once, with
    	    // the earlier outcome taken from the memo rather than parsed again.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 39) ) 
    	    {
    	    	return retval; 
    	    }
            // Defaults to 2, so channelExpr is used unless the full seven-token check below proves
            // the invocation form. For example, ID 70 ID 67 ID 67 55 gives 1, while ID 70 ID 67 ID
            // 67 INT gives 2.
            int alt51 = 2;
            int LA51_0 = input.LA(1);
            
            // Each nested level tests one more lookahead position; a token outside both listed
            // sets ends the prediction with no viable alternative.
            if ( (LA51_0 == ID) )
            {
                int LA51_1 = input.LA(2);
                
                if ( (LA51_1 == 70) )
                {
                    int LA51_2 = input.LA(3);
                    
                    if ( (LA51_2 == ID) )
                    {
                        int LA51_3 = input.LA(4);
                        
                        if ( (LA51_3 == 67) )
                        {
                            int LA51_4 = input.LA(5);
                            
                            if ( (LA51_4 == ID) )
                            {
                                int LA51_5 = input.LA(6);
                                
                                if ( (LA51_5 == 67) )
                                {
                                    int LA51_6 = input.LA(7);
                                    
                                    if ( (LA51_6 == 55) )
                                    {
                                        alt51 = 1;
                                    }
                                    else if ( ((LA51_6 >= ID && LA51_6 <= INT) || (LA51_6 >= 63 && LA51_6 <= 65) || LA51_6 == 70 || LA51_6 == 74 || LA51_6 == 95 || LA51_6 == 100) )
                                    {
                                        alt51 = 2;
                                    }
                                    else 
                                    {
                                        // While backtracking, failure is signalled through
                                        // state.failed so the caller can try another path.
                                        // Otherwise a NoViableAltException tagged with decision 71
                                        // and the lookahead depth is thrown and turned into a
                                        // ParsingException by the catch below.
                                        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                                        NoViableAltException nvae_d71s7 =
                                            new NoViableAltException("", 71, 7, input);
                                    
                                        throw nvae_d71s7;
                                    }
                                }
                                else if ( (LA51_5 == 59 || LA51_5 == 61 || LA51_5 == 63 || LA51_5 == 71 || (LA51_5 >= 76 && LA51_5 <= 77) || LA51_5 == 82 || (LA51_5 >= 88 && LA51_5 <= 99)) )
                                {
                                    alt51 = 2;
                                }
                                else 
                                {
                                    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                                    NoViableAltException nvae_d71s6 =
                                        new NoViableAltException("", 71, 6, input);
                                
                                    throw nvae_d71s6;
                                }
                            }
                            else if ( (LA51_4 == INT || (LA51_4 >= 63 && LA51_4 <= 65) || LA51_4 == 70 || LA51_4 == 74 || LA51_4 == 95 || LA51_4 == 100) )
                            {
                                alt51 = 2;
                            }
                            else 
                            {
                                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                                NoViableAltException nvae_d71s5 =
                                    new NoViableAltException("", 71, 5, input);
                            
                                throw nvae_d71s5;
                            }
                        }
                        else if ( (LA51_3 == 59 || LA51_3 == 61 || LA51_3 == 63 || LA51_3 == 71 || (LA51_3 >= 76 && LA51_3 <= 77) || LA51_3 == 82 || (LA51_3 >= 88 && LA51_3 <= 99)) )
                        {
                            alt51 = 2;
                        }
                        else 
                        {
                            if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                            NoViableAltException nvae_d71s4 =
                                new NoViableAltException("", 71, 4, input);
                        
                            throw nvae_d71s4;
                        }
                    }
                    else if ( (LA51_2 == INT || (LA51_2 >= 63 && LA51_2 <= 65) || (LA51_2 >= 70 && LA51_2 <= 71) || LA51_2 == 74 || LA51_2 == 95 || LA51_2 == 100) )
                    {
                        alt51 = 2;
                    }
                    else 
                    {
                        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                        NoViableAltException nvae_d71s3 =
                            new NoViableAltException("", 71, 3, input);
                    
                        throw nvae_d71s3;
                    }
                }
                else if ( (LA51_1 == EOF || (LA51_1 >= ID && LA51_1 <= INT) || LA51_1 == 52 || LA51_1 == 56 || (LA51_1 >= 63 && LA51_1 <= 65) || (LA51_1 >= 71 && LA51_1 <= 72) || (LA51_1 >= 74 && LA51_1 <= 75) || LA51_1 == 95 || LA51_1 == 100 || LA51_1 == 106 || LA51_1 == 109) )
                {
                    alt51 = 2;
                }
                else 
                {
                    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    NoViableAltException nvae_d71s1 =
                        new NoViableAltException("", 71, 1, input);
                
                    throw nvae_d71s1;
                }
            }
            else if ( (LA51_0 == 70 || LA51_0 == 103 || LA51_0 == 108 || (LA51_0 >= 110 && LA51_0 <= 111)) )
            {
                alt51 = 2;
            }
            else 
            {
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d71s0 =
                    new NoViableAltException("", 71, 0, input);
            
                throw nvae_d71s0;
            }
            switch (alt51) 
            {
                case 1 :
                    {
                    	// Each Match consumes one expected token; if it fails while backtracking,
                    	// state.failed is set and the rule returns at once with a partial result.
                    	ID296=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvocationExpr2789); if (state.failed) return retval; 
                    	// Tokens are queued for the rewrite only outside backtracking, because no
                    	// tree is built during speculation.
                    	if ( (state.backtracking == 0) ) stream_ID.Add(ID296);

                    	char_literal297=(IToken)Match(input,70,FOLLOW_70_in_serviceInvocationExpr2791); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_70.Add(char_literal297);

                    	// The rewrite uses this second ID as the caller, the first (ID296) as the
                    	// name and the third (ID300) as the callee.
                    	ID298=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvocationExpr2795); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_ID.Add(ID298);

                    	char_literal299=(IToken)Match(input,67,FOLLOW_67_in_serviceInvocationExpr2797); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_67.Add(char_literal299);

                    	ID300=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvocationExpr2801); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_ID.Add(ID300);

                    	char_literal301=(IToken)Match(input,67,FOLLOW_67_in_serviceInvocationExpr2803); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_67.Add(char_literal301);

                    	char_literal302=(IToken)Match(input,55,FOLLOW_55_in_serviceInvocationExpr2805); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_55.Add(char_literal302);

                    	// The follow set pushed here is popped by the decrement right after the
                    	// call, so the follow stack stays balanced across the sub-rule.
                    	PushFollow(FOLLOW_conditionalOrExpression_in_serviceInvocationExpr2809);
                    	conditionalOrExpression303 = conditionalOrExpression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(conditionalOrExpression303.Tree);
                    	// The mapping runs only outside backtracking, so its side effect happens
                    	// once per real parse and not once per speculative attempt.
                    	if ( (state.backtracking == 0) )
                    	{
                    	  AddChannelRoleMapping(conditionalOrExpression303); 
                    	}
                    	// The first conditionalOrExpression is mandatory. Each further token 67
                    	// adds one more, and the loop stops at the first token that is not 67. For
                    	// example, 67 x 67 y followed by 56 yields three conditions in total.
                    	do 
                    	{
                    	    int alt50 = 2;
                    	    int LA50_0 = input.LA(1);
                    	    
                    	    if ( (LA50_0 == 67) )
                    	    {
                    	        alt50 = 1;
                    	    }
                    	    
                    	    if ( alt50 != 1 )
                    	    {
                    	        break;
                    	    }

                    	    char_literal305=(IToken)Match(input,67,FOLLOW_67_in_serviceInvocationExpr2814); if (state.failed) return retval; 
                    	    if ( (state.backtracking == 0) ) stream_67.Add(char_literal305);

                    	    PushFollow(FOLLOW_conditionalOrExpression_in_serviceInvocationExpr2818);
                    	    conditionalOrExpression306 = conditionalOrExpression();
                    	    state.followingStackPointer--;
                    	    if (state.failed) return retval;
                    	    if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(conditionalOrExpression306.Tree);
                    	    if ( (state.backtracking == 0) )
                    	    {
                    	      // Every additional condition is registered the same way as the first
                    	      // one.
                    	      AddChannelRoleMapping(conditionalOrExpression306); 
                    	    }
                    	} while (true);

                    	// After the condition list, tokens 56, 71 and 78 must follow in exactly
                    	// this order before the assignment.
                    	char_literal307=(IToken)Match(input,56,FOLLOW_56_in_serviceInvocationExpr2825); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_56.Add(char_literal307);

                    	char_literal308=(IToken)Match(input,71,FOLLOW_71_in_serviceInvocationExpr2827); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_71.Add(char_literal308);

                    	char_literal309=(IToken)Match(input,78,FOLLOW_78_in_serviceInvocationExpr2830); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_78.Add(char_literal309);

                    	PushFollow(FOLLOW_assignmentExpr_in_serviceInvocationExpr2832);
                    	AssignmentExpr311 = assignmentExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_AssignmentExpr.Add(AssignmentExpr311.Tree);


                    	// AST REWRITE
                    	// elements:          name, caller, callee, conditionalOrExpression, assignmentExpr
                    	// token labels:      caller, name, callee
                    	// rule labels:       retval
                    	if ( (state.backtracking == 0) ) {
                    	// The rewrite discards the flat token list and builds one structured
                    	// subtree from the labelled tokens and the queued subtrees.
                    	retval.Tree = root_0;
                    	RewriteRuleTokenStream stream_caller = new RewriteRuleTokenStream(adaptor, "token caller", ID298);
                    	RewriteRuleTokenStream stream_name = new RewriteRuleTokenStream(adaptor, "token name", ID296);
                    	RewriteRuleTokenStream stream_callee = new RewriteRuleTokenStream(adaptor, "token callee", ID300);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	// The fresh nil root holds the rewritten subtree and is collapsed later by
                    	// RulePostProcessing.
                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // BecomeRoot makes the new SERVICE_INVOCATION_NODE the parent of
                    	    // everything added to root_1.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(SERVICE_INVOCATION_NODE, "SERVICE_INVOCATION_NODE"), root_1);

                    	    // The child order is fixed: name, caller, callee, every condition in
                    	    // source order, then the assignment. Two conditions give six children:
                    	    // name, caller, callee, cond1, cond2 and the assignment.
                    	    adaptor.AddChild(root_1, stream_name.NextNode());
                    	    adaptor.AddChild(root_1, stream_caller.NextNode());
                    	    adaptor.AddChild(root_1, stream_callee.NextNode());
                    	    // Enforces the one-or-more rule for conditions; an empty stream raises
                    	    // RewriteEarlyExitException.
                    	    if ( !(stream_conditionalOrExpression.HasNext()) ) {
                    	        throw new RewriteEarlyExitException();
                    	    }
                    	    while ( stream_conditionalOrExpression.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());

                    	    }
                    	    // Reset rewinds the condition stream so it could be read again;
                    	    // nothing later in this rule reads it.
                    	    stream_conditionalOrExpression.Reset();
                    	    adaptor.AddChild(root_1, stream_AssignmentExpr.NextTree());

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 2 :
                    {
                    	// Alternative 2 passes channelExpr's tree through unchanged under a nil
                    	// root and adds no node of its own.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_channelExpr_in_serviceInvocationExpr2857);
                    	channelExpr312 = channelExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, channelExpr312.Tree);

                    }
                    break;
            
            }
            // Stop records the last token consumed by this rule, which becomes the tree's right
            // boundary.
            retval.Stop = input.LT(-1);

            	if ( (state.backtracking == 0) )
            	{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            	if ( (state.backtracking == 0) )
            	{
            	      // Balances the Push at entry on the normal non-backtracking path.
            	      paraphrases.Pop(); 
            	}
            }
        
            catch (RecognitionException re) 
        	{
        	    // No recovery is attempted here: each recognition error, including the
        	    // NoViableAltException thrown above, becomes a ParsingException with a built
        	    // message and the offending token, and propagates to the caller.
        	    string errorMessage = GetErrorMessage(re, tokenNames);
        	    throw new ParsingException(errorMessage, re.Token);
        	}
            finally 
    	    {
            	// Runs on every exit path, including early returns on failure, so each speculative
            	// attempt at this start position is recorded under rule index 39.
            	if ( state.backtracking > 0 ) 
            	{
            	    Memoize(input, 39, serviceInvocationExpr_StartIndex); 
            	}
            }
            // Outside backtracking, the caller receives the start and stop tokens and the
            // post-processed tree; on a speculative failure it gets a partial result with
            // state.failed set.
            return retval;
        }
}

}
