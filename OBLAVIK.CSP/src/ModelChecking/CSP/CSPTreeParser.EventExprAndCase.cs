/*
 * Parses event-prefixed processes, case processes and single case branches into CommonTree syntax
 * trees. eventExpr looks at one or two tokens to choose between an event prefix (eventM, an
 * optional block, the '<->' token, then channelExpr) and a fall-through to caseExpr. caseExpr in
 * turn chooses between a braced list of guarded branches, each parsed by caseCondition, and a
 * fall-through to ifExpr. All three rules share the parser's input stream, tree adaptor and
 * backtracking state. While backtracking they build no trees and memoize their outcome under rule
 * indexes 36, 37 and 38. Recognition errors are rethrown as OBLAVIK.Common.ParsingException.
 */
namespace   OBLAVIK.ModelChecking.CSP 
{


#pragma warning disable 168, 219
#pragma warning disable 162

using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;
public partial class CSPTreeParser : Parser
{

    // $ANTLR start "eventExpr"
    // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:200:1: eventExpr : ( eventM ( block )? '<->' channelExpr -> ^( EVENT_NODE eventM channelExpr ( block )? ) | caseExpr );
    public CSPTreeParser.eventExpr_return eventExpr()
    {   
        // Records the parsing context for this rule on the paraphrases stack; the matching Pop
        // near the end runs only after a successful parse outside backtracking.
        paraphrases.Push("in event definition"); 
        CSPTreeParser.eventExpr_return retval = new CSPTreeParser.eventExpr_return();
        // The first token is kept so SetTokenBoundaries can later stamp the finished tree with its
        // source range.
        retval.Start = input.LT(1);
        // The start index is the key under which the finally block memoizes this attempt while
        // backtracking.
        int eventExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        Antlr.Runtime.IToken string_literal139 = null;
        CSPTreeParser.eventM_return eventM137 = default(CSPTreeParser.eventM_return);

        CSPTreeParser.block_return block138 = default(CSPTreeParser.block_return);

        CSPTreeParser.channelExpr_return channelExpr140 = default(CSPTreeParser.channelExpr_return);

        CSPTreeParser.caseExpr_return caseExpr141 = default(CSPTreeParser.caseExpr_return);


        // These streams collect the matched tokens and subtrees so the rewrite below can emit them
        // in a different order than they were parsed.
        RewriteRuleTokenStream stream_60 = new RewriteRuleTokenStream(adaptor,"token 60");
        RewriteRuleSubtreeStream stream_eventM = new RewriteRuleSubtreeStream(adaptor,"rule eventM");
        RewriteRuleSubtreeStream stream_channelExpr = new RewriteRuleSubtreeStream(adaptor,"rule channelExpr");
        RewriteRuleSubtreeStream stream_block = new RewriteRuleSubtreeStream(adaptor,"rule block");
        try 
    	{
    	    // While backtracking, a rule already tried at this input index returns at once, and
    	    // AlreadyParsedRule applies the recorded outcome instead of parsing again.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 36) ) 
    	    {
    	    	return retval; 
    	    }
            // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:202:4: ( eventM ( block )? '<->' channelExpr -> ^( EVENT_NODE eventM channelExpr ( block )? ) | caseExpr )
            int alt26 = 2;
            // The first lookahead token drives the choice between the event alternative (1) and
            // the caseExpr alternative (2).
            int LA26_0 = input.LA(1);

            // An ID can begin either an event name or an expression handled by caseExpr or ifExpr,
            // so the second token has to decide.
            if ( (LA26_0 == ID) )
            {
                int LA26_1 = input.LA(2);

                // These second tokens, including -1 for end of input, mean the ID is not an event
                // prefix; for example, an ID followed directly by end of input selects alternative
                // 2.
                if ( (LA26_1 == -1 || LA26_1 == ID || LA26_1 == INT || LA26_1 == T__49 || (LA26_1 >= T__53 && LA26_1 <= T__57) || LA26_1 == 59 || LA26_1 == T__74 || (LA26_1 >= T__76 && LA26_1 <= T__78) || LA26_1 == T__86 || LA26_1 == 88 || LA26_1 == T__92 || LA26_1 == 97 || LA26_1 == T__101 || LA26_1 == T__102 || LA26_1 == T__109) )
                {
                    alt26 = 2;
                }
                else if ( (LA26_1 == T__60 || LA26_1 == 64 || LA26_1 == T__73) )
                {
                    // Token 60 is the '<->' matched below and token 73 opens the optional block,
                    // so for example ID followed by '<->' selects the event alternative.
                    alt26 = 1;
                }
                else
                {
                    // During backtracking a dead end only sets failed, so the caller can try
                    // another path instead of unwinding with an exception.
                    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    // The exception carries decision 67, state 1; the catch block below turns it
                    // into a ParsingException.
                    NoViableAltException nvae_d26s1 =
                        new NoViableAltException("", 67, 1, input);

                    throw nvae_d26s1;
                }
            }
            else if ( ((LA26_0 >= 103 && LA26_0 <= 106)) )
            {
                // Tokens 103 through 106 can only start eventM, so one token of lookahead is
                // enough.
                alt26 = 1;
            }
            else if ( (LA26_0 == T__53 || LA26_0 == 94 || LA26_0 == T__108 || (LA26_0 >= T__110 && LA26_0 <= T__111)) )
            {
                // These tokens can start only caseExpr or ifExpr; T__108 is the 'case' keyword
                // that caseExpr matches.
                alt26 = 2;
            }
            else 
            {
                // No known token begins either alternative, so the rule fails the same way as the
                // two-token dead end above.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d26s0 =
                    new NoViableAltException("", 67, 0, input);

                throw nvae_d26s0;
            }
            switch (alt26) 
            {
                case 1 :
                    // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:202:6: eventM ( block )? '<->' channelExpr
                    {
                    	// PushFollow records the follow set for error reporting; the pointer is
                    	// decremented right after the call returns.
                    	PushFollow(FOLLOW_eventM_in_eventExpr2725);
                    	eventM137 = eventM();
                    	state.followingStackPointer--;
                    	// A failure inside a nested rule while backtracking is passed straight up
                    	// without consuming further input.
                    	if (state.failed) return retval;
                    	// Subtrees are collected only outside backtracking, because speculative
                    	// parses build no trees.
                    	if ( state.backtracking == 0 ) stream_eventM.Add(eventM137.Tree);
                    	// C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:202:12: ( block )?
                    	int alt25 = 2;
                    	int LA25_0 = input.LA(1);

                    	// Token 73, the same token caseExpr matches as '{', is the only signal
                    	// that the optional block is present.
                    	if ( (LA25_0 == T__73) )
                    	{
                    	    alt25 = 1;
                    	}
                    	switch (alt25) 
                    	{
                    	    case 1 :
                    	        // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:0:0: block
                    	        {
                    	        	PushFollow(FOLLOW_block_in_eventExpr2728);
                    	        	block138 = block();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_block.Add(block138.Tree);

                    	        }
                    	        break;

                    	}

                    	// The '<->' token (60) is required between the event part and the channel
                    	// expression.
                    	string_literal139 = (Antlr.Runtime.IToken)Match(input,60,FOLLOW_60_in_eventExpr2732); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_60.Add(string_literal139);

                    	PushFollow(FOLLOW_channelExpr_in_eventExpr2734);
                    	channelExpr140 = channelExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_channelExpr.Add(channelExpr140.Tree);


                    	{
                    	    // AST REWRITE
                    	    // elements:          block, eventM, channelExpr
                    	    // rule labels:       retval
                    	    if ( state.backtracking == 0 )
                    	    {
                    	    	retval.Tree = root_0;
                    	    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	    	// The rewrite starts from a fresh nil root, which discards any
                    	    	// tree built so far in this rule.
                    	    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	    	// 203:3: -> ^( EVENT_NODE eventM channelExpr ( block )? )
                    	    	{
                    	    	    // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:203:6: ^( EVENT_NODE eventM channelExpr ( block )? )
                    	    	    {
                    	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    	    // BecomeRoot puts a new EVENT_NODE above the empty nil node,
                    	    	    // so the children added next hang directly under EVENT_NODE.
                    	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EVENT_NODE, "EVENT_NODE"), root_1);

                    	    	    // Children come out as eventM, channelExpr, then the block if
                    	    	    // present. This differs from the source order, where the block
                    	    	    // comes before '<->', so anything reading EVENT_NODE finds the
                    	    	    // block third.
                    	    	    adaptor.AddChild(root_1, stream_eventM.NextTree());
                    	    	    adaptor.AddChild(root_1, stream_channelExpr.NextTree());
                    	    	    // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:203:38: ( block )?
                    	    	    if ( stream_block.HasNext() )
                    	    	    {
                    	    	        adaptor.AddChild(root_1, stream_block.NextTree());

                    	    	    }
                    	    	    // Reset rewinds the block stream; this rewrite reads it once,
                    	    	    // so it has no effect on the tree built here.
                    	    	    stream_block.Reset();

                    	    	    adaptor.AddChild(root_0, root_1);
                    	    	    }

                    	    	}

                    	    	retval.Tree = root_0;retval.Tree = root_0;}
                    	}


                    }
                    break;
                case 2 :
                    // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:204:6: caseExpr
                    {
                    	// The caseExpr tree is passed through under a nil root; RulePostProcessing
                    	// below reduces that root to its single child.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_caseExpr_in_eventExpr2752);
                    	caseExpr141 = caseExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, caseExpr141.Tree);

                    }
                    break;

            }
            // LT(-1) is the last token consumed, which marks the end of the rule's source range.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {
            	// RulePostProcessing reduces a nil root with a single child to that child, so both
            	// alternatives return one real subtree.
            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (Antlr.Runtime.IToken) retval.Start, (Antlr.Runtime.IToken) retval.Stop);
            }
            	if ( state.backtracking == 0 ) 
            	{
            	// Removes the paraphrase pushed at entry, but only on this successful,
            	// non-backtracking path.
            	paraphrases.Pop(); 	    }

        }
        catch (RecognitionException re)
    	{

        	// GetErrorMessage builds the text from the exception and the token names, and the
        	// offending token is passed along for location.
        	String msg = GetErrorMessage(re, tokenNames);
        	throw new OBLAVIK.Common.ParsingException(msg, re.Token);
        }
        finally 
    	{
            // Memoizing in finally records both successes and failures for this start index, so a
            // later backtracking attempt at the same position returns at once.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 36, eventExpr_StartIndex); 
            }
        }
        return retval;
    }

    // $ANTLR start "caseExpr"
    // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:208:1: caseExpr : ( 'case' '{' ( caseCondition )+ ( '[]' '->' elsec= interleaveExpr )? '}' -> ^( CASE_PROCESS_NODE ( caseCondition )+ ( $elsec )? ) | ifExpr );
    public CSPTreeParser.caseExpr_return caseExpr()
    {   
        // Records the parsing context for case processes; it is popped only after a successful,
        // non-backtracking parse.
        paraphrases.Push("in case process"); 
        CSPTreeParser.caseExpr_return retval = new CSPTreeParser.caseExpr_return();
        retval.Start = input.LT(1);
        int caseExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        Antlr.Runtime.IToken string_literal142 = null;
        Antlr.Runtime.IToken char_literal143 = null;
        Antlr.Runtime.IToken char_literal145 = null;
        Antlr.Runtime.IToken string_literal146 = null;
        Antlr.Runtime.IToken char_literal147 = null;
        CSPTreeParser.caseCondition_return caseCondition144 = default(CSPTreeParser.caseCondition_return);

        CSPTreeParser.interleaveExpr_return interleaveExpr146 = default(CSPTreeParser.interleaveExpr_return);

        CSPTreeParser.ifExpr_return ifExpr148 = default(CSPTreeParser.ifExpr_return);


        RewriteRuleTokenStream stream_109 = new RewriteRuleTokenStream(adaptor,"token 109");
        RewriteRuleTokenStream stream_108 = new RewriteRuleTokenStream(adaptor,"token 108");
        RewriteRuleTokenStream stream_73 = new RewriteRuleTokenStream(adaptor,"token 73");
        RewriteRuleTokenStream stream_99 = new RewriteRuleTokenStream(adaptor,"token 99");
        RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream(adaptor,"token 74");
        RewriteRuleSubtreeStream stream_caseCondition = new RewriteRuleSubtreeStream(adaptor,"rule caseCondition");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
        try 
    	{
    	    // Memoization check for rule index 37, the same as in eventExpr.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 37) ) 
    	    {
    	    	return retval; 
    	    }
            // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:210:4: ( 'case' '{' ( caseCondition )+ ( '[]' '->' elsec= interleaveExpr )? '}' -> ^( CASE_PROCESS_NODE ( caseCondition )+ ( $elsec )? ) | ifExpr )
            int alt30 = 2;
            int LA30_0 = input.LA(1);

            // The 'case' keyword (T__108) is the only token that selects the braced case form.
            if ( (LA30_0 == T__108) )
            {
                alt30 = 1;
            }
            else if ( (LA30_0 == ID || LA30_0 == T__53 || LA30_0 == 94 || (LA30_0 >= T__110 && LA30_0 <= T__111)) )
            {
                // Every other accepted first token leads to ifExpr; ID is included because
                // eventExpr sends an ID here whenever the second token rules out an event.
                alt30 = 2;
            }
            else 
            {
                // No alternative matches, so the rule fails while backtracking or otherwise raises
                // NoViableAltException for decision 70.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d30s0 =
                    new NoViableAltException("", 70, 0, input);

                throw nvae_d30s0;
            }
            switch (alt30) 
            {
                case 1 :
                    // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:210:6: 'case' '{' ( caseCondition )+ ( '[]' '->' elsec= interleaveExpr )? '}'
                    {
                    	// The 'case' keyword must be followed by '{' (token 73) before any
                    	// branches.
                    	string_literal142 = (Antlr.Runtime.IToken)Match(input,108,FOLLOW_108_in_caseExpr2774); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_108.Add(string_literal142);

                    	char_literal143 = (Antlr.Runtime.IToken)Match(input,73,FOLLOW_73_in_caseExpr2784); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_73.Add(char_literal143);

                    	// C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:211:5: ( caseCondition )+
                    	int cnt27 = 0;
                    	// A one-or-more loop over branches, where cnt27 counts how many have been
                    	// parsed.
                    	do 
                    	{
                    	    int alt27 = 2;
                    	    int LA27_0 = input.LA(1);

                    	    // These are the tokens that can begin a branch condition; any other
                    	    // token ends the branch list.
                    	    if ( (LA27_0 == ID || LA27_0 == INT || LA27_0 == T__53 || LA27_0 == T__57 || (LA27_0 >= T__76 && LA27_0 <= T__78) || LA27_0 == T__86 || LA27_0 == T__92) )
                    	    {
                    	        alt27 = 1;
                    	    }


                    	    if ( alt27 == 1 )
                    		{
                    			    // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:211:8: caseCondition
                    			    PushFollow(FOLLOW_caseCondition_in_caseExpr2789);
                    			    caseCondition144 = caseCondition();
                    			    state.followingStackPointer--;
                    			    if (state.failed) return retval;
                    			    if ( state.backtracking == 0 ) stream_caseCondition.Add(caseCondition144.Tree);
                    		}
                    		else
                    		{
                    			    // After at least one branch, a non-branch token simply ends
                    			    // the loop. With zero branches, as in 'case { }', an
                    			    // EarlyExitException is thrown, or failed is set while
                    			    // backtracking.
                    			    if ( cnt27 >= 1 ) break;
                    			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    		            EarlyExitException eee =
                    		                new EarlyExitException(68, input);
                    		            throw eee;
                    	    }
                    	    cnt27++;
                    	} while (true);

                    	// C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:212:5: ( '[]' '->' elsec= interleaveExpr )?
                    	int alt28 = 2;
                    	int LA28_0 = input.LA(1);

                    	// Token T__109 ('[]') is the only signal for the optional default branch.
                    	if ( (LA28_0 == T__109) )
                    	{
                    	    alt28 = 1;
                    	}
                    	switch (alt28) 
                    	{
                    	    case 1 :
                    	        // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:212:7: '[]' '->' elsec= interleaveExpr
                    	        {
                    	        	// The default branch is '[]', then '->' (token 99), then an
                    	        	// interleaveExpr that the rewrite refers to as elsec.
                    	        	char_literal145 = (Antlr.Runtime.IToken)Match(input,109,FOLLOW_109_in_caseExpr2795); if (state.failed) return retval; 
                    	        	if ( state.backtracking == 0 ) stream_109.Add(char_literal145);

                    	        	string_literal146 = (Antlr.Runtime.IToken)Match(input,99,FOLLOW_99_in_caseExpr2797); if (state.failed) return retval; 
                    	        	if ( state.backtracking == 0 ) stream_99.Add(string_literal146);

                    	        	PushFollow(FOLLOW_interleaveExpr_in_caseExpr2801);
                    	        	interleaveExpr146 = interleaveExpr();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(interleaveExpr146.Tree);

                    	        }
                    	        break;

                    	}

                    	// A closing '}' (token 74) is required after the branches and any default
                    	// branch.
                    	char_literal147 = (Antlr.Runtime.IToken)Match(input,74,FOLLOW_74_in_caseExpr2809); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_74.Add(char_literal147);



                    	{
                    	    // AST REWRITE
                    	    // elements:          caseCondition, elsec
                    	    // rule labels:       elsec, retval
                    	    if ( state.backtracking == 0 )
                    	    {
                    	    	retval.Tree = root_0;
                    	    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	    	// interleaveExpr146 stays null when no default branch was parsed,
                    	    	// so the elsec stream has no element and no else child is emitted.
                    	    	RewriteRuleSubtreeStream stream_elsec = new RewriteRuleSubtreeStream(adaptor, "rule elsec", interleaveExpr146!=null ? interleaveExpr146.Tree : null);

                    	    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	    	// 213:4: -> ^( CASE_PROCESS_NODE ( caseCondition )+ ( $elsec )? )
                    	    	{
                    	    	    // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:213:7: ^( CASE_PROCESS_NODE ( caseCondition )+ ( $elsec )? )
                    	    	    {
                    	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    	    // CASE_PROCESS_NODE becomes the root, and every branch and the
                    	    	    // optional default branch are attached beneath it.
                    	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CASE_PROCESS_NODE, "CASE_PROCESS_NODE"), root_1);

                    	    	    // This mirrors the '+' in the rewrite; a successful parse
                    	    	    // outside backtracking has already added at least one branch.
                    	    	    if ( !(stream_caseCondition.HasNext()) ) {
                    	    	        throw new RewriteEarlyExitException();
                    	    	    }
                    	    	    // Branches are attached in source order with the default last;
                    	    	    // for example, two branches and a default give
                    	    	    // CASE_PROCESS_NODE with two CASE_PROCESS_CONDITION_NODE
                    	    	    // children followed by the default process.
                    	    	    while ( stream_caseCondition.HasNext() )
                    	    	    {
                    	    	        adaptor.AddChild(root_1, stream_caseCondition.NextTree());

                    	    	    }
                    	    	    // Reset rewinds the stream after the branches have been read;
                    	    	    // nothing else reads it in this rule.
                    	    	    stream_caseCondition.Reset();
                    	    	    // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:213:27: ( $elsec )?
                    	    	    if ( stream_elsec.HasNext() )
                    	    	    {
                    	    	        adaptor.AddChild(root_1, stream_elsec.NextTree());

                    	    	    }
                    	    	    stream_elsec.Reset();

                    	    	    adaptor.AddChild(root_0, root_1);
                    	    	    }

                    	    	}

                    	    	retval.Tree = root_0;retval.Tree = root_0;}
                    	}


                    }
                    break;
                case 2 :
                    // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:214:6: ifExpr
                    {
                    	// The ifExpr tree is passed through unchanged under a nil root, in the
                    	// same way eventExpr passes caseExpr through.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_ifExpr_in_caseExpr2839);
                    	ifExpr148 = ifExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, ifExpr148.Tree);

                    }
                    break;

            }
            // Marks the last consumed token as the end of this rule's source range.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {
            	// Reduces the nil root to its single child and stamps the tree with its start and
            	// stop tokens.
            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (Antlr.Runtime.IToken) retval.Start, (Antlr.Runtime.IToken) retval.Stop);
            }
            	if ( state.backtracking == 0 ) 
            	{
            	// Pops the case-process paraphrase on successful, non-backtracking completion.
            	paraphrases.Pop(); 	    }

        }
        catch (RecognitionException re)
    	{

        	// Recognition errors from any branch, including nested rules, surface as a
        	// ParsingException that carries the offending token.
        	String msg = GetErrorMessage(re, tokenNames);
        	throw new OBLAVIK.Common.ParsingException(msg, re.Token);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Records this attempt under rule index 37 for later backtracking at the same
            	// index.
            	Memoize(input, 37, caseExpr_StartIndex); 
            }
        }
        return retval;
    }

    // $ANTLR start "caseCondition"
    // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:222:1: caseCondition : conditionalOrExpression '->' interleaveExpr -> ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr ) ;
    public CSPTreeParser.caseCondition_return caseCondition()
    {   
        // Unlike the other two rules, this one pushes no paraphrase, so the context from caseExpr
        // is the one on top of the stack while it runs.
        CSPTreeParser.caseCondition_return retval = new CSPTreeParser.caseCondition_return();
        retval.Start = input.LT(1);
        int caseCondition_StartIndex = input.Index();
        CommonTree root_0 = null;

        Antlr.Runtime.IToken string_literal151 = null;
        CSPTreeParser.conditionalOrExpression_return conditionalOrExpression150 = default(CSPTreeParser.conditionalOrExpression_return);

        CSPTreeParser.interleaveExpr_return interleaveExpr152 = default(CSPTreeParser.interleaveExpr_return);


        RewriteRuleTokenStream stream_99 = new RewriteRuleTokenStream(adaptor,"token 99");
        RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
        try 
    	{
    	    // Memoization check for rule index 38.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 38) ) 
    	    {
    	    	return retval; 
    	    }
            // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:224:4: ( conditionalOrExpression '->' interleaveExpr -> ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr ) )
            // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:224:6: conditionalOrExpression '->' interleaveExpr
            {
            	// The guard condition is parsed first as a conditionalOrExpression.
            	PushFollow(FOLLOW_conditionalOrExpression_in_caseCondition2852);
            	conditionalOrExpression150 = conditionalOrExpression();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(conditionalOrExpression150.Tree);
            	// The '->' token (99) must separate the guard from the branch process.
            	string_literal151 = (Antlr.Runtime.IToken)Match(input,99,FOLLOW_99_in_caseCondition2854); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_99.Add(string_literal151);

            	// The branch body is a full interleaveExpr, the same rule used for the default
            	// branch in caseExpr.
            	PushFollow(FOLLOW_interleaveExpr_in_caseCondition2856);
            	interleaveExpr152 = interleaveExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(interleaveExpr152.Tree);


            	{
            	    // AST REWRITE
            	    // elements:          conditionalOrExpression, interleaveExpr
            	    // rule labels:       retval
            	    if ( state.backtracking == 0 )
            	    {
            	    	retval.Tree = root_0;
            	    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            	    	root_0 = (CommonTree)adaptor.GetNilNode();
            	    	// 225:3: -> ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr )
            	    	{
            	    	    // C:\\oblavik\\OBLAVIK.Module.CSP\\ANTLR\\CSP.g:225:6: ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr )
            	    	    {
            	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    	    // CASE_PROCESS_CONDITION_NODE always gets exactly two children: the
            	    	    // guard first and the process second.
            	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CASE_PROCESS_CONDITION_NODE, "CASE_PROCESS_CONDITION_NODE"), root_1);

            	    	    adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());
            	    	    adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

            	    	    adaptor.AddChild(root_0, root_1);
            	    	    }

            	    	}

            	    	retval.Tree = root_0;retval.Tree = root_0;}
            	}

            }

            // Marks the last consumed token as the end of the branch's source range.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {
            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	// The branch tree is stamped with its own start and stop tokens, separate from the
            	// enclosing case expression.
            	adaptor.SetTokenBoundaries(retval.Tree, (Antlr.Runtime.IToken) retval.Start, (Antlr.Runtime.IToken) retval.Stop);
            }
        }
        catch (RecognitionException re)
    	{

        	// Errors inside a branch are rethrown as ParsingException here, before caseExpr's own
        	// catch block sees them.
        	String msg = GetErrorMessage(re, tokenNames);
        	throw new OBLAVIK.Common.ParsingException(msg, re.Token);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Records this branch attempt under rule index 38, keyed by its start index.
            	Memoize(input, 38, caseCondition_StartIndex); 
            }
        }
        return retval;
    }

}
}
