	/*
	 * Parses one channel expression and builds its syntax tree using the ANTLR runtime. A
	 * prediction picks one of five alternatives: two output forms and two input forms, each with
	 * or without a leading type token, plus a fallback that hands off to eventExpr. Every channel
	 * form ends by calling channelExpr again, so a chain of channel steps becomes nested
	 * CHANNEL_OUT_NODE or CHANNEL_IN_NODE subtrees whose last child is the rest of the chain.
	 * Matched tokens and subtrees are collected into rewrite streams and reassembled into the
	 * output tree only when not backtracking. Results are memoized under rule index 35 while
	 * backtracking.
	 */
	using System;
	using Antlr.Runtime;
	using Antlr.Runtime.Tree;
	using Hashtable = System.Collections.Hashtable;

	using OBLAVIK.Common;
	using Microsoft.Msagl.Drawing;
  	using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
    using OBLAVIK.Common.Classes.Expressions;

namespace  OBLAVIK.ModelChecking.CSP  {
public partial class CSPTreeParser : Parser
{
    // $ANTLR start "channelExpr"
    public CSPTreeParser.channelExpr_return channelExpr()
    {   
        // Collects the results of this rule: Start here, Stop after the chosen alternative, and
        // Tree when not backtracking.
        CSPTreeParser.channelExpr_return retval = new CSPTreeParser.channelExpr_return();
        retval.Start = input.LT(1);
        // Input position at entry; the finally block stores the memo entry for rule 35 under this
        // index, so it must be read before any token is consumed.
        int channelExpr_StartIndex = input.Index();
        // Stays null until a branch builds a tree; under backtracking no branch builds one, and
        // the result carries no tree.
        CommonTree root_0 = null;

        // Holds whichever of the four leading tokens (types 103 to 106) was matched in
        // alternatives 1 and 2, read back with LT(-1) after the match.
        IToken type = null;
        IToken name = null;
        IToken string_literal56 = null;
        IToken string_literal59 = null;
        IToken OPENBRACKET60 = null;
        IToken CLOSEBRACKET62 = null;
        IToken string_literal63 = null;
        IToken string_literal64 = null;
        IToken CHAIN65 = null;
        IToken string_literal66 = null;
        IToken INCHANNELBRACKET67 = null;
        IToken string_literal70 = null;
        IToken INCHANNELBRACKET71 = null;
        IToken string_literal73 = null;
        IToken string_literal75 = null;
        IToken string_literal76 = null;
        IToken string_literal77 = null;
        // Second identifier of the input forms; it becomes the second child of CHANNEL_IN_NODE.
        IToken var = null;
        // Each subrule result lives in its own variable; only the Tree of each is passed into a
        // rewrite stream.
        expression_return expression61 = default(expression_return);

        channelExpr_return channelExpr67 = default(channelExpr_return);

        expression_return expression74 = default(expression_return);

        channelExpr_return channelExpr76 = default(channelExpr_return);

        channelExpr_return channelExpr78 = default(channelExpr_return);

        eventExpr_return eventExpr83 = default(eventExpr_return);


        // Rewrite streams buffer the matched tokens and subtrees per type; they are filled only
        // when backtracking is zero, so speculative parses leave them empty.
        RewriteRuleTokenStream stream_57 = new RewriteRuleTokenStream(adaptor,"token 57");
        RewriteRuleTokenStream stream_107 = new RewriteRuleTokenStream(adaptor,"token 107");
        RewriteRuleTokenStream stream_106 = new RewriteRuleTokenStream(adaptor,"token 106");
        // Both identifiers of the input forms are added here, but the rewrites read them through
        // the single-token streams stream_name and stream_var instead.
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_105 = new RewriteRuleTokenStream(adaptor,"token 105");
        RewriteRuleTokenStream stream_104 = new RewriteRuleTokenStream(adaptor,"token 104");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleTokenStream stream_54 = new RewriteRuleTokenStream(adaptor,"token 54");
        RewriteRuleTokenStream stream_103 = new RewriteRuleTokenStream(adaptor,"token 103");
        RewriteRuleTokenStream stream_60 = new RewriteRuleTokenStream(adaptor,"token 60");
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
        RewriteRuleSubtreeStream stream_channelExpr = new RewriteRuleSubtreeStream(adaptor,"rule channelExpr");
        // Pushes a context label onto paraphrases; the Pop near the end of the try block removes
        // it only on the non-backtracking path.
        paraphrases.Push("in channel process"); 
        try 
    	{
    	    // While backtracking, a memo entry for rule 35 at this position means this attempt was
    	    // already made; the empty retval is returned without consuming input.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 35) ) 
    	    {
    	    	return retval; 
    	    }
            // The initial 5 is overwritten by the prediction; dfa65 looks ahead as far as needed
            // to tell the five forms apart, since alternatives 1 and 2 and alternatives 3 and 4
            // start with the same tokens.
            int alt65 = 5;
            alt65 = dfa65.Predict(input);
            switch (alt65) 
            {
                // Typed output form: one of tokens 103 to 106, then tokens 53, ID, 57, an
                // expression, 54 and 60, then another channelExpr for the rest of the chain.
                case 1 :
                    {
                    int alt63 = 4;
                    // One token of lookahead is enough to choose among the four leading token
                    // types.
                    switch ( input.LA(1) ) 
                    {
                    case 103:
                    	{
                        alt63 = 1;
                        }
                        break;
                    case 104:
                    	{
                        alt63 = 2;
                        }
                        break;
                    case 105:
                    	{
                        alt63 = 3;
                        }
                        break;
                    case 106:
                    	{
                        alt63 = 4;
                        }
                        break;
                    	default:
                    	    // During backtracking a mismatch sets state.failed and returns, so the
                    	    // caller can try another path; otherwise it throws
                    	    // NoViableAltException, which the catch below converts.
                    	    if (state.backtracking > 0) {state.failed = true; return retval;}
                    	    NoViableAltException nvae_d63s0 =
                    	        new NoViableAltException("", 63, 0, input);

                    	    throw nvae_d63s0;
                    }

                    // Exactly one of the four string_literal variables is set here, matching the
                    // token type chosen above.
                    switch (alt63) 
                    {
                        case 1 :
                            {
                            	// Match sets state.failed instead of throwing while backtracking,
                            	// so every match is followed by a check that aborts the rule.
                            	string_literal56 = (IToken)Match(input,103,FOLLOW_103_in_channelExpr2535); if (state.failed) return retval; 
                            	if ( (state.backtracking == 0) ) stream_103.Add(string_literal56);


                            }
                            break;
                        case 2 :
                            {
                            	string_literal59 = (IToken)Match(input,104,FOLLOW_104_in_channelExpr2539); if (state.failed) return retval; 
                            	if ( (state.backtracking == 0) ) stream_104.Add(string_literal59);


                            }
                            break;
                        case 3 :
                            {
                            	string_literal63 = (IToken)Match(input,105,FOLLOW_105_in_channelExpr2543); if (state.failed) return retval; 
                            	if ( (state.backtracking == 0) ) stream_105.Add(string_literal63);


                            }
                            break;
                        case 4 :
                            {
                            	string_literal64 = (IToken)Match(input,106,FOLLOW_106_in_channelExpr2547); if (state.failed) return retval; 
                            	if ( (state.backtracking == 0) ) stream_106.Add(string_literal64);


                            }
                            break;

                    }

                    	// LT(-1) is the token just consumed, so type refers to whichever leading
                    	// token matched without branching on the four cases again.
                    	type = input.LT(-1);
                    	OPENBRACKET60 = (IToken)Match(input,53,FOLLOW_53_in_channelExpr2550); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_53.Add(OPENBRACKET60);

                    	name = (IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2554); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_ID.Add(name);

                    	CLOSEBRACKET62 = (IToken)Match(input,57,FOLLOW_57_in_channelExpr2556); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_57.Add(CLOSEBRACKET62);

                    	// PushFollow and the decrement after the call bracket the subrule so that
                    	// error recovery in expression knows which tokens may follow it.
                    	PushFollow(FOLLOW_expression_in_channelExpr2560);
                    	expression61 = expression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking == 0) ) stream_expression.Add(expression61.Tree);
                    	CHAIN65 = (IToken)Match(input,54,FOLLOW_54_in_channelExpr2562); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_54.Add(CHAIN65);

                    	string_literal66 = (IToken)Match(input,60,FOLLOW_60_in_channelExpr2564); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_60.Add(string_literal66);

                    	PushFollow(FOLLOW_channelExpr_in_channelExpr2566);
                    	// Recursive call for the rest of the chain; each recursion consumes
                    	// tokens, and the chain ends when the prediction picks alternative 5.
                    	channelExpr67 = channelExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking == 0) ) stream_channelExpr.Add(channelExpr67.Tree);


                    	// AST REWRITE
                    	if ( (state.backtracking == 0) ) {
                    	// The rewrite discards root_0 and rebuilds the result from the streams
                    	// filled above.
                    	retval.Tree = root_0;
                    	RewriteRuleTokenStream stream_type = new RewriteRuleTokenStream(adaptor, "token type", type);
                    	RewriteRuleTokenStream stream_name = new RewriteRuleTokenStream(adaptor, "token name", name);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	// The result is a nil root holding one CHANNEL_OUT_NODE with four children
                    	// in fixed order: name, expression, continuation, type. For example, a
                    	// typed output step on channel c gives (CHANNEL_OUT_NODE c expr rest
                    	// type), where child 3 is the leading token.
                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CHANNEL_OUT_NODE, "CHANNEL_OUT_NODE"), root_1);

                    	    // stream_name was created with the single token name, so NextNode
                    	    // yields a node for that identifier.
                    	    adaptor.AddChild(root_1, stream_name.NextNode());
                    	    adaptor.AddChild(root_1, stream_expression.NextTree());
                    	    adaptor.AddChild(root_1, stream_channelExpr.NextTree());
                    	    adaptor.AddChild(root_1, stream_type.NextNode());

                    	    // Attaching to the nil root_0 lets RulePostProcessing below unwrap it
                    	    // down to the single CHANNEL_OUT_NODE.
                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                // Typed input form: one of tokens 103 to 106, then tokens 53, ID, 107, ID, 54 and
                // 60, then the rest of the chain.
                case 2 :
                    {
                    int alt64 = 4;
                    // Same four-way choice of leading token as in alternative 1; any other token
                    // fails or throws in the same way.
                    switch ( input.LA(1) ) 
                    {
                    case 103:
                    	{
                        alt64 = 1;
                        }
                        break;
                    case 104:
                    	{
                        alt64 = 2;
                        }
                        break;
                    case 105:
                    	{
                        alt64 = 3;
                        }
                        break;
                    case 106:
                    	{
                        alt64 = 4;
                        }
                        break;
                    	default:
                    	    if (state.backtracking > 0) {state.failed = true; return retval;}
                    	    NoViableAltException nvae_d64s0 =
                    	        new NoViableAltException("", 64, 0, input);

                    	    throw nvae_d64s0;
                    }

                    switch (alt64) 
                    {
                        case 1 :
                            {
                            	string_literal70 = (IToken)Match(input,103,FOLLOW_103_in_channelExpr2590); if (state.failed) return retval; 
                            	if ( (state.backtracking == 0) ) stream_103.Add(string_literal70);


                            }
                            break;
                        case 2 :
                            {
                            	string_literal73 = (IToken)Match(input,104,FOLLOW_104_in_channelExpr2594); if (state.failed) return retval; 
                            	if ( (state.backtracking == 0) ) stream_104.Add(string_literal73);


                            }
                            break;
                        case 3 :
                            {
                            	string_literal76 = (IToken)Match(input,105,FOLLOW_105_in_channelExpr2598); if (state.failed) return retval; 
                            	if ( (state.backtracking == 0) ) stream_105.Add(string_literal76);


                            }
                            break;
                        case 4 :
                            {
                            	string_literal77 = (IToken)Match(input,106,FOLLOW_106_in_channelExpr2602); if (state.failed) return retval; 
                            	if ( (state.backtracking == 0) ) stream_106.Add(string_literal77);


                            }
                            break;

                    }

                    	// As in alternative 1, type is taken from the token just matched.
                    	type = input.LT(-1);
                    	INCHANNELBRACKET67 = (IToken)Match(input,53,FOLLOW_53_in_channelExpr2605); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_53.Add(INCHANNELBRACKET67);

                    	name = (IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2609); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_ID.Add(name);

                    	// Token 107 separates the channel name from the variable identifier; it is
                    	// matched but left out of the rewritten tree.
                    	INCHANNELBRACKET71 = (IToken)Match(input,107,FOLLOW_107_in_channelExpr2611); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_107.Add(INCHANNELBRACKET71);

                    	var = (IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2615); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_ID.Add(var);

                    	// Token 54 is matched here after the variable; the variable named
                    	// CLOSEBRACKET62 is reused for it.
                    	CLOSEBRACKET62 = (IToken)Match(input,54,FOLLOW_54_in_channelExpr2617); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_54.Add(CLOSEBRACKET62);

                    	string_literal66 = (IToken)Match(input,60,FOLLOW_60_in_channelExpr2619); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_60.Add(string_literal66);

                    	PushFollow(FOLLOW_channelExpr_in_channelExpr2621);
                    	channelExpr78 = channelExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking == 0) ) stream_channelExpr.Add(channelExpr78.Tree);


                    	// AST REWRITE
                    	if ( (state.backtracking == 0) ) {
                    	retval.Tree = root_0;
                    	RewriteRuleTokenStream stream_var = new RewriteRuleTokenStream(adaptor, "token var", var);
                    	RewriteRuleTokenStream stream_type = new RewriteRuleTokenStream(adaptor, "token type", type);
                    	RewriteRuleTokenStream stream_name = new RewriteRuleTokenStream(adaptor, "token name", name);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	// Builds CHANNEL_IN_NODE with children name, var, continuation, type;
                    	// input nodes carry no expression, so child 1 is the variable identifier
                    	// instead.
                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CHANNEL_IN_NODE, "CHANNEL_IN_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_name.NextNode());
                    	    adaptor.AddChild(root_1, stream_var.NextNode());
                    	    adaptor.AddChild(root_1, stream_channelExpr.NextTree());
                    	    adaptor.AddChild(root_1, stream_type.NextNode());

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                // Untyped output form: ID, token 57, an expression, token 60 and the rest of the
                // chain, with no leading type token and no tokens 53 or 54.
                case 3 :
                    {
                    	name = (IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2645); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_ID.Add(name);

                    	CLOSEBRACKET62 = (IToken)Match(input,57,FOLLOW_57_in_channelExpr2647); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_57.Add(CLOSEBRACKET62);

                    	PushFollow(FOLLOW_expression_in_channelExpr2649);
                    	expression74 = expression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking == 0) ) stream_expression.Add(expression74.Tree);
                    	string_literal75 = (IToken)Match(input,60,FOLLOW_60_in_channelExpr2651); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_60.Add(string_literal75);

                    	PushFollow(FOLLOW_channelExpr_in_channelExpr2653);
                    	channelExpr76 = channelExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking == 0) ) stream_channelExpr.Add(channelExpr76.Tree);


                    	// AST REWRITE
                    	if ( (state.backtracking == 0) ) {
                    	retval.Tree = root_0;
                    	RewriteRuleTokenStream stream_name = new RewriteRuleTokenStream(adaptor, "token name", name);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	// Same node type as alternative 1 but with only three children (name,
                    	// expression, continuation), so code reading the tree must not assume a
                    	// fourth type child.
                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CHANNEL_OUT_NODE, "CHANNEL_OUT_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_name.NextNode());
                    	    adaptor.AddChild(root_1, stream_expression.NextTree());
                    	    adaptor.AddChild(root_1, stream_channelExpr.NextTree());

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                // Untyped input form: ID, token 107, ID, token 60 and the rest of the chain.
                case 4 :
                    {
                    	name = (IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2673); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_ID.Add(name);

                    	INCHANNELBRACKET67 = (IToken)Match(input,107,FOLLOW_107_in_channelExpr2675); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_107.Add(INCHANNELBRACKET67);

                    	var = (IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2679); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_ID.Add(var);

                    	string_literal66 = (IToken)Match(input,60,FOLLOW_60_in_channelExpr2681); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_60.Add(string_literal66);

                    	PushFollow(FOLLOW_channelExpr_in_channelExpr2683);
                    	channelExpr78 = channelExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking == 0) ) stream_channelExpr.Add(channelExpr78.Tree);


                    	// AST REWRITE
                    	if ( (state.backtracking == 0) ) {
                    	retval.Tree = root_0;
                    	RewriteRuleTokenStream stream_var = new RewriteRuleTokenStream(adaptor, "token var", var);
                    	RewriteRuleTokenStream stream_name = new RewriteRuleTokenStream(adaptor, "token name", name);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	// CHANNEL_IN_NODE with three children: name, var, continuation; no type
                    	// child exists in this form.
                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CHANNEL_IN_NODE, "CHANNEL_IN_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_name.NextNode());
                    	    adaptor.AddChild(root_1, stream_var.NextNode());
                    	    adaptor.AddChild(root_1, stream_channelExpr.NextTree());

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                // Anything that is not a channel form is delegated to eventExpr, whose tree is
                // returned as the result and not wrapped.
                case 5 :
                    {
                    	// The nil root here only carries the eventExpr tree; post-processing below
                    	// unwraps it to that tree.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_eventExpr_in_channelExpr2703);
                    	eventExpr83 = eventExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, eventExpr83.Tree);

                    }
                    break;

            }
            // Stop is the last token consumed by whichever alternative ran, including tokens
            // consumed by nested channelExpr calls.
            retval.Stop = input.LT(-1);

            // RulePostProcessing turns a nil root with a single child into that child, so callers
            // get CHANNEL_OUT_NODE, CHANNEL_IN_NODE or the eventExpr tree directly;
            // SetTokenBoundaries then records the Start to Stop token range on it.
            if ( (state.backtracking == 0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            // The Pop is skipped while backtracking.
            if ( (state.backtracking == 0) ) {
            		paraphrases.Pop();
            }
        }
        
            catch (RecognitionException re)
            {
                // Recognition errors are turned into ParsingException carrying the formatted
                // message and the offending token; backtracking failures do not reach here because
                // they return with state.failed set.
                string message = GetErrorMessage(re, tokenNames);
            	throw new ParsingException(message, re.Token);
            }
    	finally 
    	{
            // Runs on every exit, including exceptions, so any later speculative attempt at the
            // same start index can be skipped by the check at the top of the rule.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 35, channelExpr_StartIndex); 
            }
        }
        // Reached after the finally block; on the non-backtracking path retval now carries Start,
        // Stop and the post-processed tree.
        return retval;
    }

}

}
