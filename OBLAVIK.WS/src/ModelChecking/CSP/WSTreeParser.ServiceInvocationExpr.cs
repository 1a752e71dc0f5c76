/*
 * Parses one web service invocation, choosing between two forms by looking up to seven tokens
 * ahead. If the input opens with ID, 58, ID, 86, ID, 86, 43, the rule matches three identifiers
 * and an optional list of conditionalOrExpression arguments. It then needs tokens 44, 59 and 65
 * and an assignmentExpr, and rewrites all of this into one SERVICE_INVOCATION_NODE subtree. Every
 * other start it accepts is passed whole to channelExpr. While backtracking the rule only tests
 * the input: it builds no tree, reuses a memoized result for rule 34 at the current position, and
 * records its own outcome when it finishes.
 */
#pragma warning disable 168, 219
#pragma warning disable 162
using System.Collections;
using System.Collections.Generic;
using System;

using InvalidCastException = System.InvalidCastException;

using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using Antlr.Runtime.Tree;

namespace OBLAVIK.ModelChecking.CSP
{
public partial class WSTreeParser : Parser
{
    // $ANTLR start "serviceInvocationExpr"
    public WSTreeParser.serviceInvocationExpr_return serviceInvocationExpr() // throws RecognitionException [1]
    {   
        // retval carries the start token, the stop token and the finished tree back to the caller.
        // Start is read before anything is consumed, so it is the first token the rule sees.
        WSTreeParser.serviceInvocationExpr_return retval = new WSTreeParser.serviceInvocationExpr_return();
        retval.Start = input.LT(1);
        // The token index on entry is the key under which Memoize records this attempt in the
        // finally block.
        int serviceInvocationExpr_StartIndex = input.Index();
        // root_0 stays null until one of the two alternatives gives it a nil node.
        CommonTree root_0 = null;

        IToken ID23 = null;
        IToken ID25 = null;
        IToken ID27 = null;
        IToken char_literal24 = null;
        IToken char_literal26 = null;
        IToken char_literal28 = null;
        IToken char_literal30 = null;
        IToken char_literal31 = null;
        IToken char_literal32 = null;
        IToken char_literal33 = null;
        IToken string_literal34 = null;
        WSTreeParser.conditionalOrExpression_return conditionalOrExpression29 = default(WSTreeParser.conditionalOrExpression_return);

        WSTreeParser.conditionalOrExpression_return conditionalOrExpression31 = default(WSTreeParser.conditionalOrExpression_return);

        WSTreeParser.assignmentExpr_return assignmentExpr35 = default(WSTreeParser.assignmentExpr_return);

        WSTreeParser.channelExpr_return channelExpr36 = default(WSTreeParser.channelExpr_return);

        // These rewrite streams gather matched tokens and subtrees for the tree rewrite of the
        // first alternative. Every Add is guarded by backtracking == 0, so they stay empty while
        // the rule is only testing the input.
        RewriteRuleTokenStream stream_59 = new RewriteRuleTokenStream(adaptor,"token 59");
        RewriteRuleTokenStream stream_43 = new RewriteRuleTokenStream(adaptor,"token 43");
        RewriteRuleTokenStream stream_58 = new RewriteRuleTokenStream(adaptor,"token 58");
        RewriteRuleTokenStream stream_44 = new RewriteRuleTokenStream(adaptor,"token 44");
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_65 = new RewriteRuleTokenStream(adaptor,"token 65");
        RewriteRuleTokenStream stream_86 = new RewriteRuleTokenStream(adaptor,"token 86");
        RewriteRuleSubtreeStream stream_assignmentExpr = new RewriteRuleSubtreeStream(adaptor,"rule assignmentExpr");
        RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
         // Pushed before any input is read. The matching pop happens only at the end of a parse
         // that completes outside backtracking.
         paraphrases.Push("in web service invocation process"); 
        try 
    	{
    	    // When a memoized entry exists for rule 34 at this position, the rule returns at once
    	    // without parsing again. In that case retval holds no tree.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 34) ) 
    	    {
    	    	return retval; 
    	    }
        // alt35 starts at 2, the channelExpr alternative. Only the complete seven-token prefix
        // changes it to 1.
        int alt35 = 2;
        int LA35_0 = input.LA(1);

        // Each nested test reads one more lookahead token. For example, ID 58 ID 86 ID 86 43
        // reaches alt35 = 1. ID 58 ID 86 ID 86 followed by INT falls to alternative 2.
        if ((LA35_0 == ID))
        {
            int LA35_1 = input.LA(2);

            if ((LA35_1 == 58))
            {
                int LA35_3 = input.LA(3);

                if ((LA35_3 == ID))
                {
                    int LA35_5 = input.LA(4);

                    if ((LA35_5 == 86))
                    {
                        int LA35_7 = input.LA(5);

                        if ((LA35_7 == ID))
                        {
                            int LA35_12 = input.LA(6);

                            if ((LA35_12 == 86))
                            {
                                int LA35_18 = input.LA(7);

                                if ((LA35_18 == 43))
                                {
                                    alt35 = 1;
                                }
                                else if ((((LA35_18 >= ID && LA35_18 <= INT)) || LA35_18 == 51 || (LA35_18 >= 53 && LA35_18 <= 54) || LA35_18 == 58 || LA35_18 == 62 || LA35_18 == 81 || LA35_18 == 85))
                                {
                                    alt35 = 2;
                                }
                                else 
                                {
                                    // While backtracking, a dead end sets state.failed and returns
                                    // instead of throwing, so an enclosing predicate can try
                                    // another path.
                                    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                                    NoViableAltException nvae_d35s18 =
                                        new NoViableAltException("", 55, 7, input);

                                    throw nvae_d35s18;
                                }
                            }
                            else if ((LA35_12 == 47 || LA35_12 == 51 || LA35_12 == 59 || (LA35_12 >= 63 && LA35_12 <= 64) || LA35_12 == 69 || (LA35_12 >= 74 && LA35_12 <= 84)))
                            {
                                alt35 = 2;
                            }
                            else 
                            {
                                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                                NoViableAltException nvae_d35s12 =
                                    new NoViableAltException("", 55, 6, input);

                                throw nvae_d35s12;
                            }
                        }
                        else if (LA35_7 == INT || LA35_7 == 51 || (LA35_7 >= 53 && LA35_7 <= 54) || LA35_7 == 58 || LA35_7 == 62 || LA35_7 == 81 || LA35_7 == 85)
                        {
                            alt35 = 2;
                        }
                        else 
                        {
                            if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                            NoViableAltException nvae_d35s7 =
                                new NoViableAltException("", 55, 5, input);

                            throw nvae_d35s7;
                        }
                    }
                    else if ((LA35_5 == 47 || LA35_5 == 51 || LA35_5 == 59 || (LA35_5 >= 63 && LA35_5 <= 64) || LA35_5 == 69 || (LA35_5 >= 74 && LA35_5 <= 84)))
                    {
                        // A token from this set after the second identifier means the input is not
                        // the three-identifier form, so it goes to channelExpr.
                        alt35 = 2;
                    }
                    else 
                    {
                        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                        NoViableAltException nvae_d35s5 =
                            new NoViableAltException("", 55, 4, input);

                        throw nvae_d35s5;
                    }
                }
                else if (LA35_3 == INT || LA35_3 == 51 || (LA35_3 >= 53 && LA35_3 <= 54) || (LA35_3 >= 58 && LA35_3 <= 59) || LA35_3 == 62 || LA35_3 == 81 || LA35_3 == 85)
                {
                    alt35 = 2;
                }
                else 
                {
                    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    NoViableAltException nvae_d35s3 =
                        new NoViableAltException("", 55, 3, input);

                    throw nvae_d35s3;
                }
            }
            else if (((LA35_1 >= ID && LA35_1 <= INT)) || LA35_1 == 44 || (LA35_1 >= 51 && LA35_1 <= 54) || (LA35_1 >= 59 && LA35_1 <= 60) || LA35_1 == 62 || LA35_1 == 81 || LA35_1 == 85 || LA35_1 == 91 || LA35_1 == 95 || LA35_1 == 97)
            {
                // Any second token other than 58 that appears in this set sends a leading
                // identifier to channelExpr.
                alt35 = 2;
            }
            else if ( (LA35_1 == -1) )
            {
                // End of input (-1) right after the identifier also selects alternative 2, so a
                // lone identifier is handed to channelExpr.
                alt35 = 2;
            }
            else 
            {
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d35s1 =
                    new NoViableAltException("", 55, 1, input);

                throw nvae_d35s1;
            }
        }
        else if ((LA35_0 == 58 || LA35_0 == 88 || LA35_0 == 96 || (LA35_0 >= 98 && LA35_0 <= 99)))
        {
            // A first token of 58, 88, 96, 98 or 99 cannot start the first alternative, so it goes
            // straight to channelExpr.
            alt35 = 2;
        }
        else 
        {
            // Any first token not tested above cannot start this rule.
            if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            NoViableAltException nvae_d35s0 =
                new NoViableAltException("", 55, 0, input);

            throw nvae_d35s0;
        }
        switch (alt35) 
        {
            case 1 :
                {
                	// The first identifier, ID23, becomes the name child of the rewritten node.
                	ID23=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvocationExpr2116); if (state.failed) return retval; 
                	if ( state.backtracking == 0 ) stream_ID.Add(ID23);

                	char_literal24=(IToken)Match(input,58,FOLLOW_58_in_serviceInvocationExpr2118); if (state.failed) return retval; 
                	if ( state.backtracking == 0 ) stream_58.Add(char_literal24);

                	// The second identifier, ID25, becomes the caller child.
                	ID25=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvocationExpr2122); if (state.failed) return retval; 
                	if ( state.backtracking == 0 ) stream_ID.Add(ID25);

                	char_literal26=(IToken)Match(input,86,FOLLOW_86_in_serviceInvocationExpr2124); if (state.failed) return retval; 
                	if ( state.backtracking == 0 ) stream_86.Add(char_literal26);

                	// The third identifier, ID27, becomes the callee child.
                	ID27=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvocationExpr2128); if (state.failed) return retval; 
                	if ( state.backtracking == 0 ) stream_ID.Add(ID27);

                	char_literal28=(IToken)Match(input,86,FOLLOW_86_in_serviceInvocationExpr2130); if (state.failed) return retval; 
                	if ( state.backtracking == 0 ) stream_86.Add(char_literal28);

                	char_literal30=(IToken)Match(input,43,FOLLOW_43_in_serviceInvocationExpr2132); if (state.failed) return retval; 
                	if ( state.backtracking == 0 ) stream_43.Add(char_literal30);

                	// The argument list is optional and is entered only when the next token is in
                	// the conditionalOrExpression start set. So token 44 right after 43 gives an
                	// empty list.
                	int alt33 = 2;
                	int LA33_0 = input.LA(1);

                	if (((LA33_0 >= ID && LA33_0 <= INT) || LA33_0 == 51 || (LA33_0 >= 53 && LA33_0 <= 54) || LA33_0 == 58 || LA33_0 == 62 || LA33_0 == 81 || LA33_0 == 85))
                	{
                	    alt33 = 1;
                	}
                	switch (alt33) 
                	{
                	    case 1 :
                	        {
                	        	// PushFollow records what may follow the sub-rule, for error
                	        	// recovery, and the decrement after the call pops it. The two must
                	        	// stay paired.
                	        	PushFollow(FOLLOW_conditionalOrExpression_in_serviceInvocationExpr2135);
                	        	conditionalOrExpression29 = conditionalOrExpression();
                	        	state.followingStackPointer--;
                	        	if (state.failed) return retval;
                	        	if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(conditionalOrExpression29.Tree);
                	        	// Further arguments are read while the next token is 86, and the
                	        	// loop leaves through loop32 at the first other token. For
                	        	// example, three arguments take one call before the loop and two
                	        	// passes through it.
                	        	do 
                	        	{
                	        	    int alt32 = 2;
                	        	    int LA32_0 = input.LA(1);

                	        	    if ((LA32_0 == 86))
                	        	    {
                	        	        alt32 = 1;
                	        	    }


                	        	    switch (alt32) 
                	        		{
                	        			case 1 :
                	        			    {
                	        			    	char_literal31=(IToken)Match(input,86,FOLLOW_86_in_serviceInvocationExpr2138); if (state.failed) return retval; 
                	        			    	if ( state.backtracking == 0 ) stream_86.Add(char_literal31);

                	        			    	PushFollow(FOLLOW_conditionalOrExpression_in_serviceInvocationExpr2140);
                	        			    	conditionalOrExpression31 = conditionalOrExpression();
                	        			    	state.followingStackPointer--;
                	        			    	if (state.failed) return retval;
                	        			    	if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(conditionalOrExpression31.Tree);

                	        			    }
                	        			    break;

                	        			default:
                	        			    goto loop32;
                	        	    }
                	        	} while (true);

                	        	loop32:
                	        		;	// Stops C# compiler whinging that label 'loop32' has no statements


                	        }
                	        break;

                	}

                	// After the arguments the rule needs tokens 44, 59 and 65 in that order, then
                	// exactly one assignmentExpr.
                	char_literal32=(IToken)Match(input,44,FOLLOW_44_in_serviceInvocationExpr2147); if (state.failed) return retval; 
                	if ( state.backtracking == 0 ) stream_44.Add(char_literal32);

                	char_literal33=(IToken)Match(input,59,FOLLOW_59_in_serviceInvocationExpr2149); if (state.failed) return retval; 
                	if ( state.backtracking == 0 ) stream_59.Add(char_literal33);

                	string_literal34=(IToken)Match(input,65,FOLLOW_65_in_serviceInvocationExpr2152); if (state.failed) return retval; 
                	if ( state.backtracking == 0 ) stream_65.Add(string_literal34);

                	PushFollow(FOLLOW_assignmentExpr_in_serviceInvocationExpr2154);
                	assignmentExpr35 = assignmentExpr();
                	state.followingStackPointer--;
                	if (state.failed) return retval;
                	if ( state.backtracking == 0 ) stream_assignmentExpr.Add(assignmentExpr35.Tree);


                	// AST REWRITE
                	if ( state.backtracking == 0 ) {
                	retval.Tree = root_0;
                	// Each identifier gets its own single-token stream. This lets the rewrite emit
                	// them in name, caller, callee order, independent of the order in the shared
                	// stream_ID.
                	RewriteRuleTokenStream stream_caller = new RewriteRuleTokenStream(adaptor, "token caller", ID25);
                	RewriteRuleTokenStream stream_name = new RewriteRuleTokenStream(adaptor, "token name", ID23);
                	RewriteRuleTokenStream stream_callee = new RewriteRuleTokenStream(adaptor, "token callee", ID27);
                	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                	// root_0 is a nil node whose single child is the new SERVICE_INVOCATION_NODE.
                	// RulePostProcessing later returns that child as the rule's tree.
                	root_0 = (CommonTree)adaptor.GetNilNode();
                	{
                	    {
                	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(SERVICE_INVOCATION_NODE, "SERVICE_INVOCATION_NODE"), root_1);

                	    // Children go in this order: name, caller, callee, every argument tree,
                	    // then the assignmentExpr tree. With two arguments the node has six
                	    // children; with none it has four.
                	    adaptor.AddChild(root_1, stream_name.NextNode());
                	    adaptor.AddChild(root_1, stream_caller.NextNode());
                	    adaptor.AddChild(root_1, stream_callee.NextNode());
                	    while ( stream_conditionalOrExpression.HasNext() )
                	    {
                	        adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());

                	    }
                	    // Reset rewinds the argument stream after the loop has drained it.
                	    stream_conditionalOrExpression.Reset();
                	    adaptor.AddChild(root_1, stream_assignmentExpr.NextTree());

                	    adaptor.AddChild(root_0, root_1);
                	    }

                	}

                	retval.Tree = root_0;retval.Tree = root_0;}
                }
                break;
            case 2 :
                {
                	// The second alternative adds channelExpr's tree as the only child of a nil
                	// root. After post-processing, the rule therefore returns channelExpr's tree
                	// as it is.
                	root_0 = (CommonTree)adaptor.GetNilNode();

                	PushFollow(FOLLOW_channelExpr_in_serviceInvocationExpr2179);
                	channelExpr36 = channelExpr();
                	state.followingStackPointer--;
                	if (state.failed) return retval;
                	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, channelExpr36.Tree);

                }
                break;

        }
        // Stop is the last token consumed. Together with Start it sets the token range the
        // resulting tree covers.
        retval.Stop = input.LT(-1);

        if ( (state.backtracking == 0) )
        {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
        	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

        	if ( state.backtracking == 0 ) {
                   paraphrases.Pop();
        	}

        }
        catch (RecognitionException re) 
    	{
     		// A recognition error from this rule or any sub-rule it calls becomes
     		// Common.ParsingException. The exception carries the message from GetErrorMessage and
     		// the offending token.
     		throw new Common.ParsingException(GetErrorMessage(re, tokenNames), re.Token);
    	}
        finally 
    	{
            // Memoizing in finally records the outcome of every backtracking attempt for rule 34
            // at the start index, whether it succeeded or failed.
            if ( state.backtracking > 0 ) 
            {
                Memoize(input, 34, serviceInvocationExpr_StartIndex); 
            }
        }
        // After a backtracking pass retval has no tree, so callers go by state.failed alone.
        return retval;
    }
    // $ANTLR end "serviceInvocationExpr"

}
}
