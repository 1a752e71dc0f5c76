/*
 * Parses one channel expression from the token stream and builds its syntax tree. An output form
 * becomes a CHANNEL_OUT_NODE: a channel ID, a marker token, a message ID, an optional expression
 * and an assignment expression. An input form becomes a CHANNEL_IN_NODE, where the optional part
 * is a single ID. Any other form is handed to serviceInvokingExpr. The branch is picked by
 * speculative parses; while the backtracking counter is positive no tree is built and outcomes are
 * memoized under rule index 35. Recognition errors outside speculation surface as ParsingException
 * carrying the offending token.
 */
namespace OBLAVIK.ModelChecking.CSP {
using System;


using System.Collections.Generic;
using OBLAVIK.Common;
using System.Text.RegularExpressions;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;

public partial class WSTreeParser : Parser {

    	// $ANTLR start "channelExpr"
    	// OBLAVIK/OBLAVIK_WS/WSTree.g:119:1: channelExpr returns [CommonTree tree] : ( ( ID '!' msg= ID ( '.' mE= conditionalOrExpression )? ':' var= assignmentExpr -> ^( CHANNEL_OUT_NODE ID ID ( conditionalOrExpression )? assignmentExpr ) | ID '?' msg= ID ( '.' var= ID )? ':' var= assignmentExpr -> ^( CHANNEL_IN_NODE ID ID ID? assignmentExpr ) | serviceInvokingExpr );
    	public WSTreeParser.channelExpr_return channelExpr()
    	{   
    	    // retval collects the first and last tokens and the built tree; the start index is
    	    // kept so the finally block can memoize a speculative attempt at this position.
    	    WSTreeParser.channelExpr_return retval = new WSTreeParser.channelExpr_return();
    	    retval.Start = input.LT(1);
    	    int channelExpr_StartIndex = input.Index();
    	    CommonTree root_0 = null;

    	    IToken msg = null;
    	    IToken var = null;
    	    IToken ID1 = null;
    	    IToken ID2 = null;
    	    IToken char_literal3 = null;
    	    IToken char_literal4 = null;
    	    IToken char_literal5 = null;
    	    IToken char_literal6 = null;
    	    WSTreeParser.conditionalOrExpression_return mE = default(WSTreeParser.conditionalOrExpression_return);

    	    WSTreeParser.assignmentExpr_return assignmentExpr7 = default(WSTreeParser.assignmentExpr_return);

    	    WSTreeParser.assignmentExpr_return assignmentExpr8 = default(WSTreeParser.assignmentExpr_return);

    	    WSTreeParser.serviceInvokingExpr_return serviceInvokingExpr9 = default(WSTreeParser.serviceInvokingExpr_return);


    	    // These streams collect matched tokens and subtrees so the rewrite steps can pull them
    	    // in the order the output tree needs; they are only filled when not backtracking.
    	    RewriteRuleTokenStream stream_69 = new RewriteRuleTokenStream(adaptor,"token 69");
    	    RewriteRuleTokenStream stream_95 = new RewriteRuleTokenStream(adaptor,"token 95");
    	    RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
    	    RewriteRuleTokenStream stream_65 = new RewriteRuleTokenStream(adaptor,"token 65");
    	    RewriteRuleTokenStream stream_62 = new RewriteRuleTokenStream(adaptor,"token 62");
    	    RewriteRuleSubtreeStream stream_assignmentExpr = new RewriteRuleSubtreeStream(adaptor,"rule assignmentExpr");
    	    RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
    	    // The paraphrase stays on the shared stack for the rule's duration and is popped near
    	    // the end after a parse that is not speculative.
    	    paraphrases.Push("in channel process");
    	    try 
    	    {
    	    // OBLAVIK/OBLAVIK_WS/WSTree.g:137:8: ( ( ID '!' msg= ID ( '.' mE= conditionalOrExpression )? ':' var= assignmentExpr -> ^( CHANNEL_OUT_NODE ID ID ( conditionalOrExpression )? assignmentExpr ) | ID '?' msg= ID ( '.' var= ID )? ':' var= assignmentExpr -> ^( CHANNEL_IN_NODE ID ID ID? assignmentExpr ) | serviceInvokingExpr )
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 35) ) 
    	    {
    	      // During speculation, an earlier attempt at this rule from the same position was
    	      // memoized, so the rule returns at once instead of parsing again.
    	      return retval; 
    	    }
    	    // Defaults to the service invocation branch.
    	    int alt13 = 3;
    	    int LA13_0 = input.LA(1);

    	    // An ID can begin all three forms, so one token of lookahead cannot decide. synpred92
    	    // and synpred94 each try a full speculative parse of the output form and then the
    	    // input form. If both fail, the service invocation branch is used; testing the output
    	    // form first gives it priority when both could match.
    	    if ( (LA13_0 == ID) )
    	    {
    	        int LA13_1 = input.LA(2);

    	        if ( (synpred92_WSTree()) )
    	        {
    	            alt13 = 1;
    	        }
    	        else if ( (synpred94_WSTree()) )
    	        {
    	            alt13 = 2;
    	        }
    	        else
    	        {
    	            alt13 = 3;
    	        }
    	    }
    	    else if ( (LA13_0 == 58 || LA13_0 == 88 || LA13_0 == 96 || (LA13_0 >= 98 && LA13_0 <= 99)) )
    	    {
    	        // These other leading tokens can only begin a service invocation.
    	        alt13 = 3;
    	    }
    	    else 
    	    {
    	        // While speculating, a mismatch just sets the failed flag so the enclosing synpred
    	        // reports false. Otherwise no branch fits, and the thrown exception is converted
    	        // to ParsingException by the catch below.
    	        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	        NoViableAltException nvae_d13s0 =
    	            new NoViableAltException("", 58, 0, input);

    	        throw nvae_d13s0;
    	    }
    	    switch (alt13) 
    	    {
    	        case 1 :
    	            // OBLAVIK/OBLAVIK_WS/WSTree.g:137:11: ID '!' msg= ID ( '.' mE= conditionalOrExpression )? ':' var= assignmentExpr
    	            {
    	            	// Each Match consumes the expected token or sets the failed flag; during
    	            	// speculation a failure returns the partial result immediately, and tokens
    	            	// reach the rewrite streams only outside speculation.
    	            	ID1=(IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2204); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_ID.Add(ID1);

    	            	char_literal3=(IToken)Match(input,62,FOLLOW_62_in_channelExpr2206); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_62.Add(char_literal3);

    	            	msg=(IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2210); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_ID.Add(msg);

    	            	// OBLAVIK/OBLAVIK_WS/WSTree.g:140:12: ( '.' mE= conditionalOrExpression )?
    	            	int alt11 = 2;
    	            	// Only token 69 as the next token selects the optional part; any other
    	            	// token skips it.
    	            	int LA11_0 = input.LA(1);

    	            	if ( (LA11_0 == 69) )
    	            	{
    	            	    alt11 = 1;
    	            	}
    	            	switch (alt11) 
    	            	{
    	            	    case 1 :
    	            	        // OBLAVIK/OBLAVIK_WS/WSTree.g:140:14: '.' mE= conditionalOrExpression
    	            	        {
    	            	        	char_literal4=(IToken)Match(input,69,FOLLOW_69_in_channelExpr2214); if (state.failed) return retval; 
    	            	        	if ( state.backtracking == 0 ) stream_69.Add(char_literal4);

    	            	        	// PushFollow records what may follow the subrule for error
    	            	        	// recovery, and the decrement after the call pops that entry
    	            	        	// again.
    	            	        	PushFollow(FOLLOW_conditionalOrExpression_in_channelExpr2216);
    	            	        	mE = conditionalOrExpression();
    	            	        	state.followingStackPointer--;
    	            	        	if (state.failed) return retval;
    	            	        	if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(mE.Tree);

    	            	        }
    	            	        break;

    	            	}

    	            	// This separator is required in the output form whether or not the
    	            	// optional part was present.
    	            	char_literal5=(IToken)Match(input,65,FOLLOW_65_in_channelExpr2221); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_65.Add(char_literal5);

    	            	PushFollow(FOLLOW_assignmentExpr_in_channelExpr2223);
    	            	assignmentExpr7 = assignmentExpr();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_assignmentExpr.Add(assignmentExpr7.Tree);
    	            	// The rewrite discards the tree built so far and assembles a new one from
    	            	// the recorded streams. Example: channel c, message m, optional expression
    	            	// e and assignment a give (CHANNEL_OUT_NODE c m e a); without the optional
    	            	// part the result is (CHANNEL_OUT_NODE c m a).
    	            	if ( state.backtracking == 0 )
    	            	{
    	            	  // AST REWRITE
    	            	  // elements:          ID, ID, assignmentExpr, conditionalOrExpression
    	            	  // token labels:      
    	            	  // rule labels:       retval
    	            	  // token list labels: 
    	            	  // rule list labels:  
    	            	  // wildcard labels: 
    	            	  if ( state.backtracking == 0 ) {
    	            	retval.Tree = root_0;
    	            	// Dedicated streams wrap the channel token and the message token directly,
    	            	// so the two ID children come out in that order.
    	            	RewriteRuleTokenStream stream_name = new RewriteRuleTokenStream(adaptor, "token name", ID1);
    	            	RewriteRuleTokenStream stream_msg = new RewriteRuleTokenStream(adaptor, "token msg", msg);
    	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	            	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	// 142:2: -> ^( CHANNEL_OUT_NODE ID ID ( conditionalOrExpression )? assignmentExpr )
    	            	{
    	            	    // OBLAVIK/OBLAVIK_WS/WSTree.g:142:4: ^( CHANNEL_OUT_NODE ID ID ( conditionalOrExpression )? assignmentExpr )
    	            	    {
    	            	    // BecomeRoot makes the new CHANNEL_OUT_NODE the root, so the following
    	            	    // AddChild calls attach beneath it.
    	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CHANNEL_OUT_NODE, "CHANNEL_OUT_NODE"), root_1);

    	            	    adaptor.AddChild(root_1, stream_name.NextNode());
    	            	    adaptor.AddChild(root_1, stream_msg.NextNode());
    	            	    // OBLAVIK/OBLAVIK_WS/WSTree.g:142:25: ( conditionalOrExpression )?
    	            	    if ( stream_conditionalOrExpression.HasNext() )
    	            	    {
    	            	        // The optional expression is inserted only if one was recorded,
    	            	        // keeping it between the message ID and the assignment expression.
    	            	        adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());

    	            	    }
    	            	    stream_conditionalOrExpression.Reset();
    	            	    adaptor.AddChild(root_1, stream_assignmentExpr.NextTree());

    	            	    // The finished node hangs under the nil root_0, which post-processing
    	            	    // unwraps after the switch.
    	            	    adaptor.AddChild(root_0, root_1);
    	            	    }

    	            	}

    	            		retval.Tree = root_0;}

    	            	}

    	            	// Outside speculation the rewritten tree is stored now; it is replaced by
    	            	// the post-processed tree after the switch.
    	            	if ( state.backtracking == 0 )
    	            	{
    	            		retval.Tree = root_0;
    	            	}
    	            }
    	            break;
    	        case 2 :
    	            // OBLAVIK/OBLAVIK_WS/WSTree.g:154:2: ID '?' msg= ID ( '.' var= ID )? ':' var= assignmentExpr
    	            {
    	            	// The input form mirrors the output form, except that the optional part
    	            	// after token 69 is a single ID rather than an expression.
    	            	ID2=(IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2247); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_ID.Add(ID2);

    	            	char_literal6=(IToken)Match(input,95,FOLLOW_95_in_channelExpr2249); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_95.Add(char_literal6);

    	            	msg=(IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2253); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_ID.Add(msg);

    	            	// OBLAVIK/OBLAVIK_WS/WSTree.g:157:2: ( '.' var= ID )?
    	            	int alt12 = 2;
    	            	int LA12_0 = input.LA(1);

    	            	if ( (LA12_0 == 69) )
    	            	{
    	            	    alt12 = 1;
    	            	}
    	            	switch (alt12) 
    	            	{
    	            	    case 1 :
    	            	        // OBLAVIK/OBLAVIK_WS/WSTree.g:157:3: '.' var= ID
    	            	        {
    	            	        	char_literal3=(IToken)Match(input,69,FOLLOW_69_in_channelExpr2257); if (state.failed) return retval; 
    	            	        	if ( state.backtracking == 0 ) stream_69.Add(char_literal3);

    	            	        	var=(IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2261); if (state.failed) return retval; 
    	            	        	if ( state.backtracking == 0 ) stream_ID.Add(var);


    	            	        }
    	            	        break;

    	            	}

    	            	// The separator before the assignment expression is mandatory here too.
    	            	char_literal5=(IToken)Match(input,65,FOLLOW_65_in_channelExpr2265); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_65.Add(char_literal5);

    	            	PushFollow(FOLLOW_assignmentExpr_in_channelExpr2267);
    	            	assignmentExpr8 = assignmentExpr();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_assignmentExpr.Add(assignmentExpr8.Tree);
    	            	if ( state.backtracking == 0 )
    	            	{
    	            	  // AST REWRITE
    	            	  // elements:          ID, ID, assignmentExpr, ID
    	            	  // token labels:      
    	            	  // rule labels:       retval
    	            	  // token list labels: 
    	            	  // rule list labels:  
    	            	  // wildcard labels: 
    	            	  if ( state.backtracking == 0 ) {
    	            	retval.Tree = root_0;
    	            	// var stays null unless the optional part matched. The HasNext check below
    	            	// adds a third ID child only when this stream holds a token. Example:
    	            	// channel c, message m, variable v and assignment a give (CHANNEL_IN_NODE
    	            	// c m v a).
    	            	RewriteRuleTokenStream stream_var = new RewriteRuleTokenStream(adaptor, "token var", var);
    	            	RewriteRuleTokenStream stream_name = new RewriteRuleTokenStream(adaptor, "token name", ID2);
    	            	RewriteRuleTokenStream stream_msg = new RewriteRuleTokenStream(adaptor, "token msg", msg);
    	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	            	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	// 158:2: -> ^( CHANNEL_IN_NODE ID ID ID? assignmentExpr )
    	            	{
    	            	    // OBLAVIK/OBLAVIK_WS/WSTree.g:158:5: ^( CHANNEL_IN_NODE ID ID ID? assignmentExpr )
    	            	    {
    	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	            	    // As in the output branch, the new CHANNEL_IN_NODE becomes the root
    	            	    // that the following children attach to.
    	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CHANNEL_IN_NODE, "CHANNEL_IN_NODE"), root_1);

    	            	    adaptor.AddChild(root_1, stream_name.NextNode());
    	            	    adaptor.AddChild(root_1, stream_msg.NextNode());
    	            	    // OBLAVIK/OBLAVIK_WS/WSTree.g:158:24: ID?
    	            	    if ( stream_var.HasNext() )
    	            	    {
    	            	        adaptor.AddChild(root_1, stream_var.NextNode());

    	            	    }
    	            	    stream_var.Reset();
    	            	    // The assignment expression is always the last child, after the
    	            	    // optional ID.
    	            	    adaptor.AddChild(root_1, stream_assignmentExpr.NextTree());

    	            	    adaptor.AddChild(root_0, root_1);
    	            	    }

    	            	}

    	            		retval.Tree = root_0;}

    	            	}

    	            	if ( state.backtracking == 0 )
    	            	{
    	            		retval.Tree = root_0;
    	            	}
    	            }
    	            break;
    	        case 3 :
    	            // OBLAVIK/OBLAVIK_WS/WSTree.g:170:5: serviceInvokingExpr
    	            {
    	            	// No rewrite is done here: the service invocation tree is added as the
    	            	// only child of a nil root.
    	            	root_0 = (CommonTree)adaptor.GetNilNode();

    	            	PushFollow(FOLLOW_serviceInvokingExpr_in_channelExpr2291);
    	            	serviceInvokingExpr9 = serviceInvokingExpr();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, serviceInvokingExpr9.Tree);

    	            }
    	            break;

    	    }
    	    // Stop is the last token consumed, one behind the current lookahead.
    	    retval.Stop = input.LT(-1);

    	    	if ( state.backtracking == 0 )
    	    	{
    	    		// RulePostProcessing unwraps a nil root that holds a single child, so callers
    	    		// receive the channel node or service invocation tree itself. The token
    	    		// boundaries then record the span from Start to Stop on that tree.
    	    		retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    	    		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
    	    	if ( state.backtracking == 0 ) 	{
    	    	paraphrases.Pop();
    	    	}
    	    }
    	    catch (RecognitionException re) 
    	    {
    	    // Errors are not recovered from. The message and offending token are rethrown as
    	    // ParsingException, so parsing stops at the first error inside this rule.
    	    string errorMessage = GetErrorMessage(re, tokenNames);
    		throw new ParsingException(errorMessage, re.Token);
    	    }
    	    finally 
    	    {
    	    	// Only speculative attempts are memoized, keyed by rule index 35 and the start
    	    	// index. A later speculation at the same position can then return early through
    	    	// AlreadyParsedRule.
    	    	if ( state.backtracking > 0 ) 
    	    	{
    	    	    Memoize(input, 35, channelExpr_StartIndex);
    	    	}
    	    }
    	    return retval;
    	}

    }
}
