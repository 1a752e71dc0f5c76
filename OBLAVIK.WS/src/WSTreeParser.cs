/*
 * Three recursive-descent rule methods of an ANTLR parser turn tokens into trees for case and if
 * process expressions. caseExpr looks one token ahead: token 108 starts a block of one or more
 * caseCondition entries with an optional default body, and the other tokens it accepts hand
 * control to ifExpr. caseCondition pairs a condition with a process body. ifExpr either parses an
 * atom or an if form with an optional else. All three share the parser's input, state and adaptor,
 * memoize their outcome while backtracking, and rethrow recognition errors as ParsingException;
 * caseExpr and ifExpr also push a description on the paraphrases stack.
 */
namespace 
	OBLAVIK.WS.LTS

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

public partial class WSTreeParser : Parser 
{

    // $ANTLR start "caseExpr"
    // Module-WS/WSTreeParser.g:101:1: caseExpr : ( 'case' '{' caseCondition ( ',' elsec= interleaveExpr )? '}' -> ^( CASE_PROCESS_NODE ( caseCondition )+ ( $elsec)? ) | ifExpr );
    public WSTreeParser.caseExpr_return caseExpr() // throws RecognitionException [1]
    {   
        // Pushed before anything else so the description stays on the paraphrases stack while this
        // rule and every rule it calls run; it is popped at the end only when the rule completes
        // with backtracking at zero.
        paraphrases.Push("in case process");
        WSTreeParser.caseExpr_return retval = new WSTreeParser.caseExpr_return();
        // Start is the first lookahead token, read before anything is consumed; together with Stop
        // it later sets the token range of the result tree.
        retval.Start = input.LT(1);
        // Token index at entry; the finally block memoizes this rule's outcome under it, so a
        // later speculative attempt at the same index can skip reparsing.
        int caseExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal121 = null;
        IToken char_literal122 = null;
        IToken char_literal124 = null;
        IToken char_literal125 = null;
        IToken char_literal126 = null;
        WSTreeParser.interleaveExpr_return elsec = default(WSTreeParser.interleaveExpr_return);

        WSTreeParser.caseCondition_return caseCondition123 = default(WSTreeParser.caseCondition_return);

        WSTreeParser.ifExpr_return ifExpr126 = default(WSTreeParser.ifExpr_return);


        // Matched tokens and child trees are collected into these streams, and the rewrite below
        // pulls child trees from them; they are filled only when backtracking is zero.
        RewriteRuleTokenStream stream_108 = new RewriteRuleTokenStream(adaptor,"token 108");
        RewriteRuleTokenStream stream_56 = new RewriteRuleTokenStream(adaptor,"token 56");
        RewriteRuleTokenStream stream_109 = new RewriteRuleTokenStream(adaptor,"token 109");
        RewriteRuleTokenStream stream_55 = new RewriteRuleTokenStream(adaptor,"token 55");
        RewriteRuleTokenStream stream_101 = new RewriteRuleTokenStream(adaptor,"token 101");
        RewriteRuleSubtreeStream stream_caseCondition = new RewriteRuleSubtreeStream(adaptor,"rule caseCondition");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
        try 
    	{
    	    // While backtracking, AlreadyParsedRule with rule index 43 checks the memo for this
    	    // start index; on a hit the rule returns at once, since the earlier attempt already
    	    // decided success or failure.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 43) ) 
    	    {
    	    	return retval; 
    	    }
            // Module-WS/WSTreeParser.g:103:6: ( 'case' '{' caseCondition ( ',' elsec= interleaveExpr )? '}' -> ^( CASE_PROCESS_NODE ( caseCondition )+ ( $elsec)? ) | ifExpr )
            int alt35 = 2;
            // Single-token lookahead picks the branch: 108 selects the case block, and ID, 70,
            // 103, 110 or 111 select ifExpr. For example, lookahead 103 gives alt35 = 2.
            int LA35_0 = input.LA(1);

            if ( (LA35_0 == 108) )
            {
                alt35 = 1;
            }
            else if ( (LA35_0 == ID || LA35_0 == 70 || LA35_0 == 103 || (LA35_0 >= 110 && LA35_0 <= 111)) )
            {
                alt35 = 2;
            }
            else 
            {
                // With no viable branch while backtracking, the rule reports failure through
                // state.failed instead of throwing, so the enclosing speculative parse can try
                // another path. Outside backtracking, the NoViableAltException is caught below and
                // rethrown as a ParsingException.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d35s0 =
                    new NoViableAltException("", 81, 0, input);

                throw nvae_d35s0;
            }
            switch (alt35) 
            {
                case 1 :
                    // Module-WS/WSTreeParser.g:104:2: 'case' '{' caseCondition ( ',' elsec= interleaveExpr )? '}'
                    {
                    	// Each Match is followed by a state.failed check because a mismatch during
                    	// backtracking sets the flag rather than throwing; the token is only kept
                    	// when not backtracking.
                    	string_literal121=(IToken)Match(input,108,FOLLOW_108_in_caseExpr3134); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_108.Add(string_literal121);

                    	// Token 55 opens the block of conditions, and token 56 must close it after
                    	// the optional default part.
                    	char_literal122=(IToken)Match(input,55,FOLLOW_55_in_caseExpr3145); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_55.Add(char_literal122);

                    	// Module-WS/WSTreeParser.g:104:27: ( caseCondition )+
                    	int cnt33 = 0;
                    	// cnt33 counts the conditions parsed so far; exit33 is set by the default
                    	// branch once at least one has been read, which gives the one-or-more
                    	// loop.
                    	bool exit33 = false;
                    	do 
                    	{
                    	    int alt33 = 2;
                    	    int LA33_0 = input.LA(1);

                    	    // A condition is attempted only if the lookahead can start one: ID
                    	    // through INT, 63 to 65, 70, 74, 95 or 100. Any other token, such as
                    	    // 109 or 56, ends the loop.
                    	    if ( ((LA33_0 >= ID && LA33_0 <= INT) || (LA33_0 >= 63 && LA33_0 <= 65) || LA33_0 == 70 || LA33_0 == 74 || LA33_0 == 95 || LA33_0 == 100) )
                    	    {
                    	        alt33 = 1;
                    	    }


                    	    switch (alt33) 
                    		{
                    			case 1 :
                    			    // Module-WS/WSTreeParser.g:104:27: caseCondition
                    			    {
                    			    	// The follow set is pushed before the nested call for
                    			    	// error recovery and popped right after it returns, so the
                    			    	// follow stack stays balanced.
                    			    	PushFollow(FOLLOW_caseCondition_in_caseExpr3150);
                    			    	caseCondition123 = caseCondition();
                    			    	state.followingStackPointer--;
                    			    	if (state.failed) return retval;
                    			    	// Conditions are added in the order they are parsed, so
                    			    	// the rewrite emits them in source order.
                    			    	if ( state.backtracking == 0 ) stream_caseCondition.Add(caseCondition123.Tree);

                    			    }
                    			    break;

                    			default:
                    			    // Trace: after two conditions cnt33 is 2, so a non-condition
                    			    // lookahead sets exit33 and the loop ends. With cnt33 at 0 no
                    			    // condition was seen, which fails while backtracking and
                    			    // throws EarlyExitException otherwise.
                    			    if ( cnt33 >= 1 ) { exit33 = true; break; }
                    			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    		            EarlyExitException eee =
                    		                new EarlyExitException(79, input);
                    		            throw eee;
                    	    }
                    	    if ( exit33 ) break;
                    	    cnt33++;
                    	} while (true);

                    	// Module-WS/WSTreeParser.g:104:42: ( ',' elsec= interleaveExpr )?
                    	int alt34 = 2;
                    	int LA34_0 = input.LA(1);

                    	// The default part is taken only when the lookahead is 109; otherwise
                    	// alt34 stays 2, the switch does nothing, and elsec stays null.
                    	if ( (LA34_0 == 109) )
                    	{
                    	    alt34 = 1;
                    	}
                    	switch (alt34) 
                    	{
                    	    case 1 :
                    	        // Module-WS/WSTreeParser.g:104:43: ',' elsec= interleaveExpr
                    	        {
                    	        	// The default part consumes token 109 and then token 101
                    	        	// before its interleaveExpr body is parsed as elsec.
                    	        	char_literal124=(IToken)Match(input,109,FOLLOW_109_in_caseExpr3156); if (state.failed) return retval; 
                    	        	if ( state.backtracking == 0 ) stream_109.Add(char_literal124);

                    	        	char_literal125=(IToken)Match(input,101,FOLLOW_101_in_caseExpr3158); if (state.failed) return retval; 
                    	        	if ( state.backtracking == 0 ) stream_101.Add(char_literal125);

                    	        	PushFollow(FOLLOW_interleaveExpr_in_caseExpr3162);
                    	        	elsec = interleaveExpr();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(elsec.Tree);

                    	        }
                    	        break;

                    	}

                    	// The closing token 56 is required whether or not the default part was
                    	// present.
                    	char_literal126=(IToken)Match(input,56,FOLLOW_56_in_caseExpr3170); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_56.Add(char_literal126);



                    	// AST REWRITE
                    	// elements:          elsec, caseCondition
                    	// token labels:      
                    	// rule labels:       retval, elsec
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	// elsec is null when the default part was skipped, so this stream holds no
                    	// element and no optional child is emitted.
                    	RewriteRuleSubtreeStream stream_elsec = new RewriteRuleSubtreeStream(adaptor, "rule elsec", elsec!=null ? elsec.Tree : null);

                    	// The rewrite builds a new tree under a nil root; the keyword and bracket
                    	// tokens collected above are not placed in it.
                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 104:69: -> ^( CASE_PROCESS_NODE ( caseCondition )+ ( $elsec)? )
                    	{
                    	    // Module-WS/WSTreeParser.g:104:71: ^( CASE_PROCESS_NODE ( caseCondition )+ ( $elsec)? )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // BecomeRoot makes a new CASE_PROCESS_NODE the parent, giving the
                    	    // shape CASE_PROCESS_NODE(cond1, cond2, ..., default?).
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CASE_PROCESS_NODE, "CASE_PROCESS_NODE"), root_1);

                    	    // The rewrite requires at least one condition tree, matching the
                    	    // one-or-more loop above; an empty stream raises
                    	    // RewriteEarlyExitException.
                    	    if ( !(stream_caseCondition.HasNext()) ) {
                    	        throw new  RewriteEarlyExitException();
                    	    }
                    	    // Example: two conditions followed by a default give the node three
                    	    // children, namely both CASE_PROCESS_CONDITION_NODE trees in order and
                    	    // then the default body.
                    	    while ( stream_caseCondition.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_caseCondition.NextTree());

                    	    }
                    	    stream_caseCondition.Reset();
                    	    // Module-WS/WSTreeParser.g:104:91: ( $elsec)?
                    	    if ( stream_elsec.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_elsec.NextTree());

                    	    }
                    	    stream_elsec.Reset();

                    	    // The finished subtree hangs under the nil root_0, which
                    	    // post-processing below removes.
                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 2 :
                    // Module-WS/WSTreeParser.g:105:4: ifExpr
                    {
                    	// This branch needs no rewrite: the ifExpr tree is attached under a nil
                    	// root and passed up as it is after post-processing.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_ifExpr_in_caseExpr3200);
                    	ifExpr126 = ifExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, ifExpr126.Tree);

                    }
                    break;

            }
            // LT(-1) is the last token the rule consumed, which becomes Stop.
            retval.Stop = input.LT(-1);

            // RulePostProcessing drops a nil root that has a single child, so callers receive the
            // CASE_PROCESS_NODE or the ifExpr tree itself. SetTokenBoundaries then records the
            // Start and Stop tokens on that tree.
            if ( (state.backtracking==0) ) {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 ) 
            {
            	// This pop pairs with the push at entry and runs only when the rule reaches this
            	// point with backtracking at zero.
            	paraphrases.Pop();
            }
        }
        
        	catch (RecognitionException e) 
        	{
        		// A recognition error from this rule, or from a nested rule that let it pass up,
        		// becomes a message built from the token names and is rethrown as ParsingException
        		// holding e.Token.
        		String errorMessage = GetErrorMessage(e, tokenNames);
        
        		// support to locate the exact position of the error
        		throw new ParsingException(errorMessage, e.Token);
        	}

        finally 
    	{
            // Memoization runs only while backtracking. Under rule index 43 it records where
            // parsing from caseExpr_StartIndex ended, or that it failed, for AlreadyParsedRule to
            // read on the next attempt.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 43, caseExpr_StartIndex); 
            }
        }
        return retval;
    }

    // $ANTLR start "caseCondition"
    // Module-WS/WSTreeParser.g:108:1: caseCondition : conditionalOrExpression ':' interleaveExpr -> ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr ) ;
    public WSTreeParser.caseCondition_return caseCondition() // throws RecognitionException [1]
    {   
        // Unlike caseExpr and ifExpr, this rule pushes no paraphrase; it is a fixed sequence with
        // no decision to make.
        WSTreeParser.caseCondition_return retval = new WSTreeParser.caseCondition_return();
        retval.Start = input.LT(1);
        int caseCondition_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_literal128 = null;
        WSTreeParser.conditionalOrExpression_return conditionalOrExpression127 = default(WSTreeParser.conditionalOrExpression_return);

        WSTreeParser.interleaveExpr_return interleaveExpr129 = default(WSTreeParser.interleaveExpr_return);


        RewriteRuleTokenStream stream_101 = new RewriteRuleTokenStream(adaptor,"token 101");
        RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
        try 
    	{
    	    // The memo lookup uses rule index 44, apart from caseExpr's 43, so results of
    	    // different rules at the same token index are kept separate.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 44) ) 
    	    {
    	    	return retval; 
    	    }
            // Module-WS/WSTreeParser.g:109:2: ( conditionalOrExpression ':' interleaveExpr -> ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr ) )
            // Module-WS/WSTreeParser.g:109:4: conditionalOrExpression ':' interleaveExpr
            {
            	// The condition is parsed first, and its tree becomes the first child of the
            	// condition node.
            	PushFollow(FOLLOW_conditionalOrExpression_in_caseCondition3213);
            	conditionalOrExpression127 = conditionalOrExpression();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(conditionalOrExpression127.Tree);
            	// Token 101 separates the condition from the process body; during backtracking a
            	// mismatch sets state.failed and the rule returns.
            	char_literal128=(IToken)Match(input,101,FOLLOW_101_in_caseCondition3215); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_101.Add(char_literal128);

            	PushFollow(FOLLOW_interleaveExpr_in_caseCondition3217);
            	interleaveExpr129 = interleaveExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(interleaveExpr129.Tree);


            	// AST REWRITE
            	// elements:          interleaveExpr, conditionalOrExpression
            	// token labels:      
            	// rule labels:       retval
            	// token list labels: 
            	// rule list labels:  
            	// wildcard labels: 
            	if ( state.backtracking == 0 ) {
            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            	// Rewrite to CASE_PROCESS_CONDITION_NODE(condition, body). Example: condition c
            	// with body P yields a two-child node, which caseExpr then adds to its
            	// stream_caseCondition.
            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// 109:48: -> ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr )
            	{
            	    // Module-WS/WSTreeParser.g:109:50: ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr )
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CASE_PROCESS_CONDITION_NODE, "CASE_PROCESS_CONDITION_NODE"), root_1);

            	    // Each stream holds exactly one tree here, so NextTree takes the single
            	    // condition and the single body in that fixed order.
            	    adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());
            	    adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            retval.Stop = input.LT(-1);

            // With one child under the nil root, post-processing returns the
            // CASE_PROCESS_CONDITION_NODE itself.
            if ( (state.backtracking==0) ) {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }
        
        	catch (RecognitionException e) 
        	{
        		String errorMessage = GetErrorMessage(e, tokenNames);
        
        		// support to locate the exact position of the error
        		throw new ParsingException(errorMessage, e.Token);
        	}

        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// The outcome is recorded under rule index 44 at caseCondition_StartIndex, and
            	// only while backtracking.
            	Memoize(input, 44, caseCondition_StartIndex); 
            }
        }
        return retval;
    }

    // $ANTLR start "ifExpr"
    // Module-WS/WSTreeParser.g:115:1: ifExpr : ( atom | 'if' '{' conditionalOrExpression '}' '{' p1= interleaveExpr '}' ( 'else' '{' p2= interleaveExpr '}' )? -> ^( IF_PROCESS_NODE conditionalOrExpression $p1 ( $p2)? ) );
    public WSTreeParser.ifExpr_return ifExpr() // throws RecognitionException [1]
    {   
        // While caseExpr has delegated here, this paraphrase sits above the case paraphrase on the
        // stack.
        paraphrases.Push("in if process");
        WSTreeParser.ifExpr_return retval = new WSTreeParser.ifExpr_return();
        retval.Start = input.LT(1);
        // The start index is kept so the finally block can memoize this rule's outcome for later
        // speculative attempts.
        int ifExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal130 = null;
        IToken char_literal132 = null;
        IToken char_literal134 = null;
        IToken char_literal135 = null;
        IToken char_literal136 = null;
        IToken string_literal138 = null;
        IToken char_literal139 = null;
        IToken char_literal140 = null;
        WSTreeParser.interleaveExpr_return p1 = default(WSTreeParser.interleaveExpr_return);

        WSTreeParser.interleaveExpr_return p2 = default(WSTreeParser.interleaveExpr_return);

        WSTreeParser.atom_return atom131 = default(WSTreeParser.atom_return);

        WSTreeParser.conditionalOrExpression_return conditionalOrExpression133 = default(WSTreeParser.conditionalOrExpression_return);


        RewriteRuleTokenStream stream_56 = new RewriteRuleTokenStream(adaptor,"token 56");
        RewriteRuleTokenStream stream_55 = new RewriteRuleTokenStream(adaptor,"token 55");
        RewriteRuleTokenStream stream_70 = new RewriteRuleTokenStream(adaptor,"token 70");
        RewriteRuleTokenStream stream_71 = new RewriteRuleTokenStream(adaptor,"token 71");
        RewriteRuleTokenStream stream_104 = new RewriteRuleTokenStream(adaptor,"token 104");
        RewriteRuleTokenStream stream_103 = new RewriteRuleTokenStream(adaptor,"token 103");
        RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
        try 
    	{
    	    // The memo is checked under rule index 45; a hit returns without parsing again.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 45) ) 
    	    {
    	    	return retval; 
    	    }
            // Module-WS/WSTreeParser.g:117:2: ( atom | 'if' '{' conditionalOrExpression '}' '{' p1= interleaveExpr '}' ( 'else' '{' p2= interleaveExpr '}' )? -> ^( IF_PROCESS_NODE conditionalOrExpression $p1 ( $p2)? ) )
            int alt38 = 2;
            // Lookahead 103 selects the if form, and ID, 70, 110 or 111 select atom. These are the
            // tokens caseExpr forwards here, so each of them leads to a branch of this rule.
            int LA38_0 = input.LA(1);

            if ( (LA38_0 == ID || LA38_0 == 70 || (LA38_0 >= 110 && LA38_0 <= 111)) )
            {
                alt38 = 1;
            }
            else if ( (LA38_0 == 103) )
            {
                alt38 = 2;
            }
            else 
            {
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d38s0 =
                    new NoViableAltException("", 83, 0, input);

                throw nvae_d38s0;
            }
            switch (alt38) 
            {
                case 1 :
                    // Module-WS/WSTreeParser.g:118:2: atom
                    {
                    	// The atom tree is passed up under a nil root without a rewrite.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_atom_in_ifExpr3250);
                    	atom131 = atom();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, atom131.Tree);

                    }
                    break;
                case 2 :
                    // Module-WS/WSTreeParser.g:119:4: 'if' '{' conditionalOrExpression '}' '{' p1= interleaveExpr '}' ( 'else' '{' p2= interleaveExpr '}' )?
                    {
                    	// The if form consumes token 103, then encloses the condition in tokens 70
                    	// and 71 and the first body in tokens 55 and 56.
                    	string_literal130=(IToken)Match(input,103,FOLLOW_103_in_ifExpr3257); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_103.Add(string_literal130);

                    	char_literal132=(IToken)Match(input,70,FOLLOW_70_in_ifExpr3259); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_70.Add(char_literal132);

                    	PushFollow(FOLLOW_conditionalOrExpression_in_ifExpr3261);
                    	conditionalOrExpression133 = conditionalOrExpression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(conditionalOrExpression133.Tree);
                    	char_literal134=(IToken)Match(input,71,FOLLOW_71_in_ifExpr3263); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_71.Add(char_literal134);

                    	char_literal135=(IToken)Match(input,55,FOLLOW_55_in_ifExpr3265); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_55.Add(char_literal135);

                    	PushFollow(FOLLOW_interleaveExpr_in_ifExpr3269);
                    	// p1 is the body that must be present; its label lets the rewrite place it
                    	// second, right after the condition.
                    	p1 = interleaveExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(p1.Tree);
                    	char_literal136=(IToken)Match(input,56,FOLLOW_56_in_ifExpr3272); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_56.Add(char_literal136);

                    	// Module-WS/WSTreeParser.g:119:43: ( 'else' '{' p2= interleaveExpr '}' )?
                    	int alt37 = 2;
                    	int LA37_0 = input.LA(1);

                    	// The else part is optional and taken only on lookahead 104; otherwise p2
                    	// stays null.
                    	if ( (LA37_0 == 104) )
                    	{
                    	    alt37 = 1;
                    	}
                    	switch (alt37) 
                    	{
                    	    case 1 :
                    	        // Module-WS/WSTreeParser.g:119:45: 'else' '{' p2= interleaveExpr '}'
                    	        {
                    	        	string_literal138=(IToken)Match(input,104,FOLLOW_104_in_ifExpr3275); if (state.failed) return retval; 
                    	        	if ( state.backtracking == 0 ) stream_104.Add(string_literal138);

                    	        	char_literal139=(IToken)Match(input,55,FOLLOW_55_in_ifExpr3277); if (state.failed) return retval; 
                    	        	if ( state.backtracking == 0 ) stream_55.Add(char_literal139);

                    	        	PushFollow(FOLLOW_interleaveExpr_in_ifExpr3281);
                    	        	// p2 is also added to stream_interleaveExpr, but the rewrite
                    	        	// reads p1 and p2 from their own labelled streams, which fixes
                    	        	// their order.
                    	        	p2 = interleaveExpr();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(p2.Tree);
                    	        	char_literal140=(IToken)Match(input,56,FOLLOW_56_in_ifExpr3283); if (state.failed) return retval; 
                    	        	if ( state.backtracking == 0 ) stream_56.Add(char_literal140);


                    	        }
                    	        break;

                    	}



                    	// AST REWRITE
                    	// elements:          conditionalOrExpression, p1, p2
                    	// token labels:      
                    	// rule labels:       retval, p1, p2
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	// When p2 is null this stream is empty and HasNext below is false, so the
                    	// node gets no third child.
                    	RewriteRuleSubtreeStream stream_p2 = new RewriteRuleSubtreeStream(adaptor, "rule p2", p2!=null ? p2.Tree : null);
                    	RewriteRuleSubtreeStream stream_p1 = new RewriteRuleSubtreeStream(adaptor, "rule p1", p1!=null ? p1.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 120:9: -> ^( IF_PROCESS_NODE conditionalOrExpression $p1 ( $p2)? )
                    	{
                    	    // Module-WS/WSTreeParser.g:120:11: ^( IF_PROCESS_NODE conditionalOrExpression $p1 ( $p2)? )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // Result shape is IF_PROCESS_NODE(condition, p1, p2?). Example: an if
                    	    // with an else yields three children, and one without an else yields
                    	    // two.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(IF_PROCESS_NODE, "IF_PROCESS_NODE"), root_1);

                    	    // The condition stream holds the single tree from the one
                    	    // conditionalOrExpression call above.
                    	    adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());
                    	    adaptor.AddChild(root_1, stream_p1.NextTree());
                    	    // Module-WS/WSTreeParser.g:120:59: ( $p2)?
                    	    if ( stream_p2.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_p2.NextTree());

                    	    }
                    	    stream_p2.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;

            }
            retval.Stop = input.LT(-1);

            // Post-processing hands back the IF_PROCESS_NODE or the atom tree without the nil
            // wrapper, with its token range set from Start and Stop.
            if ( (state.backtracking==0) ) {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 ) 
            {
            	// This pop pairs with the push at entry and runs only when the rule ends here with
            	// backtracking at zero.
            	paraphrases.Pop();
            }
        }
        
        	catch (RecognitionException e) 
        	{
        		// Errors are reported the same way as in caseExpr: a message built from the token
        		// names, rethrown as ParsingException with the offending token.
        		String errorMessage = GetErrorMessage(e, tokenNames);
        
        		// support to locate the exact position of the error
        		throw new ParsingException(errorMessage, e.Token);
        	}

        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// While backtracking, the outcome is recorded under rule index 45 at
            	// ifExpr_StartIndex for AlreadyParsedRule to find next time.
            	Memoize(input, 45, ifExpr_StartIndex); 
            }
        }
        return retval;
    }

}
}
