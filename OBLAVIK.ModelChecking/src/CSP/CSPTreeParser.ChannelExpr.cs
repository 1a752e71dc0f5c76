/*
 * Parses one channel step of the CSP tree grammar and builds its syntax tree, as one rule method
 * of the partial parser class. A precomputed DFA picks one of five forms: an output or input step,
 * each with or without a leading marker token (104 to 107), or a plain event expression. Each
 * channel form parses a nested channelExpr after token 59, so a chain of steps becomes nested
 * CHANNEL_OUT_NODE and CHANNEL_IN_NODE trees whose innermost child comes from eventExpr. Trees are
 * built only when not backtracking; during speculation, failures set state.failed and the result
 * is memoized under rule index 34. Recognition errors that escape are rethrown as ParsingException
 * carrying the offending token.
 */
#pragma warning disable 169
namespace  OBLAVIK.ModelChecking.CSP {
using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;
using ITree 	= Antlr.Runtime.Tree.ITree;
public partial class CSPTreeParser : Parser
{
    /// <summary>
    /// Returns a channelExpr_return whose Tree is the rewritten node and whose Start and Stop span
    /// the consumed tokens; alternatives 1 to 4 call this method again for the step after token 59.
    /// Example trace: ID 56 expression 59 ID 108 ID 59 eventExpr gives CHANNEL_OUT_NODE(ID,
    /// expression, CHANNEL_IN_NODE(ID, ID, eventTree)).
    /// </summary>
    public channelExpr_return channelExpr()
    {   
        channelExpr_return retval = new channelExpr_return();
        // First lookahead token, saved before anything is consumed so SetTokenBoundaries can later
        // mark where this tree starts.
        retval.Start = input.LT(1);
        // Stream position at entry; the finally block uses it as the key when memoizing this rule
        // during backtracking.
        int channelExpr_StartIndex = input.Index();
        CommonTree root_0 = null;
        // Holds the marker token matched by alternatives 1 and 2; it stays null in the other
        // alternatives, which never read it.
        IToken type = null;
        IToken string_literal54 = null;
        IToken string_literal55 = null;
        IToken string_literal56 = null;
        IToken string_literal57 = null;
        IToken char_literal58 = null;
        IToken ID59 = null;
        IToken char_literal60 = null;
        IToken char_literal62 = null;
        IToken char_literal63 = null;
        IToken string_literal65 = null;
        IToken string_literal66 = null;
        IToken string_literal67 = null;
        IToken string_literal68 = null;
        IToken char_literal69 = null;
        IToken ID70 = null;
        IToken char_literal71 = null;
        IToken ID72 = null;
        IToken char_literal73 = null;
        IToken char_literal74 = null;
        IToken ID76 = null;
        IToken char_literal77 = null;
        IToken char_literal79 = null;
        IToken ID81 = null;
        IToken char_literal82 = null;
        IToken ID83 = null;
        IToken char_literal84 = null;
        expression_return expression61 = null;
        channelExpr_return channelExpr64 = null;
        channelExpr_return channelExpr75 = null;
        expression_return expression78 = null;
        channelExpr_return channelExpr80 = null;
        channelExpr_return channelExpr85 = null;
        eventExpr_return eventExpr86 = null;
        
        // Rewrite streams collect matched tokens and subtrees so the rewrite blocks below can pull
        // them out in the order the output tree needs.
        RewriteRuleTokenStream stream_59 = new RewriteRuleTokenStream(adaptor,"token 59");
        RewriteRuleTokenStream stream_108 = new RewriteRuleTokenStream(adaptor,"token 108");
        RewriteRuleTokenStream stream_56 = new RewriteRuleTokenStream(adaptor,"token 56");
        RewriteRuleTokenStream stream_107 = new RewriteRuleTokenStream(adaptor,"token 107");
        RewriteRuleTokenStream stream_106 = new RewriteRuleTokenStream(adaptor,"token 106");
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_105 = new RewriteRuleTokenStream(adaptor,"token 105");
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleTokenStream stream_104 = new RewriteRuleTokenStream(adaptor,"token 104");
        // Subtree results of expression and of the nested channelExpr are queued here and taken
        // back out with NextTree when the node is assembled.
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
        RewriteRuleSubtreeStream stream_channelExpr = new RewriteRuleSubtreeStream(adaptor,"rule channelExpr");
		// Pushes a context description onto paraphrases for the duration of the rule; it is popped
		// at the end of a successful parse that is not backtracking.
		paraphrases.Push("in channel process"); 
        try 
    	{
    	    // During speculation, if this rule was already tried at the current position,
    	    // AlreadyParsedRule moves the input past the earlier result or marks failure, and the
    	    // method returns at once without building a tree.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 34) ) 
    	    {
    	    	return retval; 
    	    }
            // Alternatives 3 and 4 both begin with ID and first differ at token 56 versus 108, and
            // alternatives 1 and 2 share the marker, token 52 and ID prefix, so the DFA looks
            // ahead as far as needed rather than one token; the initial 5 is overwritten
            // immediately.
            int alt64 = 5;
            alt64 = dfa64.Predict(input);
            switch (alt64) 
            {
                // Output step with a marker: marker 52 ID 56 expression 53 59 channelExpr.
                case 1 :
                    {
                    	// Picks which of the four marker tokens is present; one token of lookahead
                    	// suffices because each marker is a distinct token type.
                    	int alt59 = 4;
                    	int LA59_0 = input.LA(1);
                    	
                    	if ( (LA59_0 == 104) )
                    	{
                    	    alt59 = 1;
                    	}
                    	else if ( (LA59_0 == 105) )
                    	{
                    	    alt59 = 2;
                    	}
                    	else if ( (LA59_0 == 106) )
                    	{
                    	    alt59 = 3;
                    	}
                    	else if ( (LA59_0 == 107) )
                    	{
                    	    alt59 = 4;
                    	}
                    	else 
                    	{
                    	    // While backtracking, failure is signalled through state.failed so the
                    	    // enclosing speculation can try another path; otherwise a
                    	    // NoViableAltException is thrown and converted by the catch block
                    	    // below.
                    	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    	    NoViableAltException nvae_d59s0 =
                    	        new NoViableAltException("", 62, 0, input);
                    	
                    	    throw nvae_d59s0;
                    	}
                    	// Each alternative here consumes one of the four marker tokens 104 to 107.
                    	// The matched marker is kept in type and passed to the rewrite, so the
                    	// output node records which marker was used.
                    	switch (alt59) 
                    	{
                    	    case 1 :
                    	        {
                    	        	string_literal54=(IToken)Match(input,104,FOLLOW_104_in_channelExpr2530); if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_104.Add(string_literal54);

                    	        }
                    	        break;
                    	    case 2 :
                    	        {
                    	        	string_literal55=(IToken)Match(input,105,FOLLOW_105_in_channelExpr2534); if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_105.Add(string_literal55);

                    	        }
                    	        break;
                    	    case 3 :
                    	        {
                    	        	string_literal56=(IToken)Match(input,106,FOLLOW_106_in_channelExpr2538); if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_106.Add(string_literal56);

                    	        }
                    	        break;
                    	    case 4 :
                    	        {
                    	        	string_literal57=(IToken)Match(input,107,FOLLOW_107_in_channelExpr2542); if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_107.Add(string_literal57);

                    	        }
                    	        break;
                    	
                    	}

                    	// LT(-1) is the token just consumed, which is whichever marker matched in
                    	// the switch above, so one variable covers all four cases.
                    	type = input.LT(-1);
                    	// Match returns the token when it has the expected type; while
                    	// backtracking a mismatch sets state.failed instead of throwing, which is
                    	// why every match is followed by a failed check that abandons the rule.
                    	char_literal58=(IToken)Match(input,52,FOLLOW_52_in_channelExpr2545); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_52.Add(char_literal58);

                    	ID59=(IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2549); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_ID.Add(ID59);

                    	char_literal60=(IToken)Match(input,56,FOLLOW_56_in_channelExpr2551); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_56.Add(char_literal60);

                    	// PushFollow records the follow set used for error recovery inside
                    	// expression; the decrement right after the call pops it again, and the
                    	// two must stay paired or the follow stack goes out of step.
                    	PushFollow(FOLLOW_expression_in_channelExpr2555);
                    	expression61 = expression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_expression.Add(expression61.Tree);
                    	char_literal62=(IToken)Match(input,53,FOLLOW_53_in_channelExpr2557); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_53.Add(char_literal62);

                    	char_literal63=(IToken)Match(input,59,FOLLOW_59_in_channelExpr2559); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_59.Add(char_literal63);

                    	// Recursive call for the next step of the chain; its tree becomes the
                    	// third child of the node built below.
                    	PushFollow(FOLLOW_channelExpr_in_channelExpr2561);
                    	channelExpr64 = channelExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_channelExpr.Add(channelExpr64.Tree);
                    	// AST REWRITE
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	// The labelled ID becomes the first child of the new node through this
                    	// single-element stream.
                    	RewriteRuleTokenStream stream_name = new RewriteRuleTokenStream(adaptor, "token name", ID59);
                    	// The stream is built from type, the marker token matched above.
                    	RewriteRuleTokenStream stream_type = new RewriteRuleTokenStream(adaptor, "token type", type);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	// A fresh nil root replaces whatever root_0 held; the real node is
                    	// attached beneath it and RulePostProcessing later unwraps the nil
                    	// wrapper.
                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// -> ^( CHANNEL_OUT_NODE ID expression channelExpr $type)
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // BecomeRoot makes the CHANNEL_OUT_NODE the parent of the empty nil
                    	    // root_1, so the children added next attach directly under that node.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CHANNEL_OUT_NODE, "CHANNEL_OUT_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_name.NextNode());
                    	    adaptor.AddChild(root_1, stream_expression.NextTree());
                    	    adaptor.AddChild(root_1, stream_channelExpr.NextTree());
                    	    // The marker is the fourth and last child; alternative 3 builds the
                    	    // same node type with only three children, so whether a marker was
                    	    // given shows in the child count.
                    	    adaptor.AddChild(root_1, stream_type.NextNode());

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                // Input step with a marker: marker 52 ID 108 ID 53 59 channelExpr; unlike
                // alternative 1, the element after the name is a second identifier, not an
                // expression.
                case 2 :
                    {
                    	// Same four-way marker choice as in alternative 1, with its own decision
                    	// number in the error it raises.
                    	int alt60 = 4;
                    	int LA60_0 = input.LA(1);
                    	
                    	if ( (LA60_0 == 104) )
                    	{
                    	    alt60 = 1;
                    	}
                    	else if ( (LA60_0 == 105) )
                    	{
                    	    alt60 = 2;
                    	}
                    	else if ( (LA60_0 == 106) )
                    	{
                    	    alt60 = 3;
                    	}
                    	else if ( (LA60_0 == 107) )
                    	{
                    	    alt60 = 4;
                    	}
                    	else 
                    	{
                    	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    	    NoViableAltException nvae_d60s0 =
                    	        new NoViableAltException("", 63, 0, input);
                    	
                    	    throw nvae_d60s0;
                    	}
                    	switch (alt60) 
                    	{
                    	    case 1 :
                    	        {
                    	        	string_literal65=(IToken)Match(input,104,FOLLOW_104_in_channelExpr2585); if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_104.Add(string_literal65);

                    	        }
                    	        break;
                    	    case 2 :
                    	        {
                    	        	string_literal66=(IToken)Match(input,105,FOLLOW_105_in_channelExpr2589); if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_105.Add(string_literal66);

                    	        }
                    	        break;
                    	    case 3 :
                    	        {
                    	        	string_literal67=(IToken)Match(input,106,FOLLOW_106_in_channelExpr2593); if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_106.Add(string_literal67);

                    	        }
                    	        break;
                    	    case 4 :
                    	        {
                    	        	string_literal68=(IToken)Match(input,107,FOLLOW_107_in_channelExpr2597); if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_107.Add(string_literal68);

                    	        }
                    	        break;
                    	
                    	}

                    	// Again captures the marker just consumed, whichever of the four it was.
                    	type = input.LT(-1);
                    	char_literal69=(IToken)Match(input,52,FOLLOW_52_in_channelExpr2600); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_52.Add(char_literal69);

                    	ID70=(IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2604); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_ID.Add(ID70);

                    	char_literal71=(IToken)Match(input,108,FOLLOW_108_in_channelExpr2606); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_108.Add(char_literal71);

                    	ID72=(IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2610); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_ID.Add(ID72);

                    	char_literal73=(IToken)Match(input,53,FOLLOW_53_in_channelExpr2612); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_53.Add(char_literal73);

                    	char_literal74=(IToken)Match(input,59,FOLLOW_59_in_channelExpr2614); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_59.Add(char_literal74);

                    	PushFollow(FOLLOW_channelExpr_in_channelExpr2616);
                    	channelExpr75 = channelExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_channelExpr.Add(channelExpr75.Tree);
                    	// AST REWRITE
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	// Two ID tokens were matched; building separate streams from the labels
                    	// keeps them apart, so ID70 becomes the first child and ID72 the second.
                    	RewriteRuleTokenStream stream_var = new RewriteRuleTokenStream(adaptor, "token var", ID72);
                    	RewriteRuleTokenStream stream_name = new RewriteRuleTokenStream(adaptor, "token name", ID70);
                    	RewriteRuleTokenStream stream_type = new RewriteRuleTokenStream(adaptor, "token type", type);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// -> ^( CHANNEL_IN_NODE ID ID channelExpr $type)
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CHANNEL_IN_NODE, "CHANNEL_IN_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_name.NextNode());
                    	    adaptor.AddChild(root_1, stream_var.NextNode());
                    	    adaptor.AddChild(root_1, stream_channelExpr.NextTree());
                    	    // The marker is appended last, after the nested step, matching the
                    	    // child order of the marked output form.
                    	    adaptor.AddChild(root_1, stream_type.NextNode());

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                // Output step without a marker: ID 56 expression 59 channelExpr; unlike the marked
                // form there is no token 53 before token 59.
                case 3 :
                    {
                    	ID76=(IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2640); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_ID.Add(ID76);

                    	char_literal77=(IToken)Match(input,56,FOLLOW_56_in_channelExpr2642); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_56.Add(char_literal77);

                    	PushFollow(FOLLOW_expression_in_channelExpr2644);
                    	expression78 = expression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_expression.Add(expression78.Tree);
                    	char_literal79=(IToken)Match(input,59,FOLLOW_59_in_channelExpr2646); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_59.Add(char_literal79);

                    	PushFollow(FOLLOW_channelExpr_in_channelExpr2648);
                    	channelExpr80 = channelExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_channelExpr.Add(channelExpr80.Tree);
                    	// AST REWRITE
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	// Built from the label ID76, so the name child is exactly the token
                    	// matched at the start of this alternative.
                    	RewriteRuleTokenStream stream_name = new RewriteRuleTokenStream(adaptor, "token name", ID76);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// -> ^( CHANNEL_OUT_NODE ID expression channelExpr )
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // Same node type as alternative 1 but with three children, since no
                    	    // marker was matched.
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
                // Input step without a marker: ID 108 ID 59 channelExpr.
                case 4 :
                    {
                    	ID81=(IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2668); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_ID.Add(ID81);

                    	char_literal82=(IToken)Match(input,108,FOLLOW_108_in_channelExpr2670); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_108.Add(char_literal82);

                    	ID83=(IToken)Match(input,ID,FOLLOW_ID_in_channelExpr2674); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_ID.Add(ID83);

                    	char_literal84=(IToken)Match(input,59,FOLLOW_59_in_channelExpr2676); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_59.Add(char_literal84);

                    	PushFollow(FOLLOW_channelExpr_in_channelExpr2678);
                    	channelExpr85 = channelExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_channelExpr.Add(channelExpr85.Tree);
                    	// AST REWRITE
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	// ID83, the token after 108, becomes the second child and ID81 the first.
                    	RewriteRuleTokenStream stream_var = new RewriteRuleTokenStream(adaptor, "token var", ID83);
                    	RewriteRuleTokenStream stream_name = new RewriteRuleTokenStream(adaptor, "token name", ID81);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// -> ^( CHANNEL_IN_NODE ID ID channelExpr )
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
                // Pass-through: no new node is created and the eventExpr tree is added under a nil
                // root; this is the only alternative in the rule that does not recurse, so each
                // chain of channel steps parsed here ends with it.
                case 5 :
                    {
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_eventExpr_in_channelExpr2698);
                    	eventExpr86 = eventExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, eventExpr86.Tree);

                    }
                    break;
            
            }
            // Last consumed token, which together with Start bounds the tree's source span.
            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (Antlr.Runtime.IToken) retval.Start, (Antlr.Runtime.IToken) retval.Stop);}
            if ( (state.backtracking == 0) )
            {
            	// Removes the context text pushed on entry; this runs only on the successful,
            	// non-backtracking path.
            	paraphrases.Pop();
            }
        	
        }
        
        catch (RecognitionException re) 
    	{
    		// Builds a readable message from the exception and the token names, then rethrows as
    		// ParsingException carrying the offending token, so callers see this type instead of
    		// the runtime's recognition exceptions; a NoViableAltException thrown above also ends
    		// up here.
    		String error = GetErrorMessage(re, tokenNames);
    		throw new ParsingException(error, re.Token);
    	}
        finally 
    	{
            // Memoization happens only during speculation, recording the outcome at the start
            // index so a later attempt at the same position can be answered by AlreadyParsedRule.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 34, channelExpr_StartIndex); 
            }

        }
        // Reached after a complete match; the earlier returns inside the try, for memoized results
        // or failed matches, still pass through the finally block first.
        return retval;
    }
}

}
#pragma warning restore 169
