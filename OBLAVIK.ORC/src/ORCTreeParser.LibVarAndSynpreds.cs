/*
 * Recognises the libVar rule of the ORC tree grammar and builds its tree, and holds the predicate
 * fragments that test speculatively whether a given sequence of subrules and tokens fits the
 * upcoming input. libVar reads one of two shapes. The first is one of five standalone tokens. The
 * second is a bracketed form: token 47, one of sixteen inner tokens, then token 48. Either way it
 * rewrites the token it keeps as the only child of a LIB_NODE root. Everything shares the parser's
 * state object: while state.backtracking is above zero, no tokens enter rewrite streams,
 * mismatches set state.failed instead of throwing, and libVar records its outcome for reuse. Each
 * fragment calls its subrules in order and stops at the first failure.
 */
using System;

using Antlr.Runtime;
using Antlr.Runtime.Tree;

public partial class ORCTreeParser : Parser
{
    // $ANTLR start "libVar"
    public ORCTreeParser.libVar_return libVar()
    {   
        // retval carries Start, Stop and Tree back to the caller. Start is read as the first
        // upcoming token before anything is consumed, so the tree's token boundaries later cover
        // the whole rule.
        ORCTreeParser.libVar_return retval = new ORCTreeParser.libVar_return();
        retval.Start = input.LT(1);
        // Stream position on entry. The finally block memoizes the outcome under this index, so a
        // later speculative attempt from the same position can skip reparsing.
        int libVar_StartIndex = input.Index();
        
        // root_0 stays null until the rewrite step. If the rule runs while backtracking, no tree
        // is built and retval.Tree is never assigned here.
        CommonTree root_0 = null;

        // l is the single token the rewrite keeps: the standalone token in alternatives 1 to 5, or
        // the inner token between 47 and 48 in alternative 6. char_literal1 and char_literal2 hold
        // the bracket tokens, which are matched but left out of the tree.
        IToken l = null;
        IToken char_literal1 = null;
        IToken char_literal2 = null;
        // One rewrite stream per token type the rule can match. Only stream_l, built from l after
        // matching, feeds the output tree, so these streams just collect what was matched.
        RewriteRuleTokenStream stream_98 = new RewriteRuleTokenStream(adaptor,"token 98");
        RewriteRuleTokenStream stream_48 = new RewriteRuleTokenStream(adaptor,"token 48");
        RewriteRuleTokenStream stream_97 = new RewriteRuleTokenStream(adaptor,"token 97");
        RewriteRuleTokenStream stream_79 = new RewriteRuleTokenStream(adaptor,"token 79");
        RewriteRuleTokenStream stream_96 = new RewriteRuleTokenStream(adaptor,"token 96");
        RewriteRuleTokenStream stream_92 = new RewriteRuleTokenStream(adaptor,"token 92");
        RewriteRuleTokenStream stream_47 = new RewriteRuleTokenStream(adaptor,"token 47");
        RewriteRuleTokenStream stream_42 = new RewriteRuleTokenStream(adaptor,"token 42");
        RewriteRuleTokenStream stream_82 = new RewriteRuleTokenStream(adaptor,"token 82");
        RewriteRuleTokenStream stream_83 = new RewriteRuleTokenStream(adaptor,"token 83");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleTokenStream stream_80 = new RewriteRuleTokenStream(adaptor,"token 80");
        RewriteRuleTokenStream stream_81 = new RewriteRuleTokenStream(adaptor,"token 81");
        RewriteRuleTokenStream stream_54 = new RewriteRuleTokenStream(adaptor,"token 54");
        RewriteRuleTokenStream stream_86 = new RewriteRuleTokenStream(adaptor,"token 86");
        RewriteRuleTokenStream stream_99 = new RewriteRuleTokenStream(adaptor,"token 99");
        RewriteRuleTokenStream stream_73 = new RewriteRuleTokenStream(adaptor,"token 73");
        RewriteRuleTokenStream stream_101 = new RewriteRuleTokenStream(adaptor,"token 101");
        RewriteRuleTokenStream stream_87 = new RewriteRuleTokenStream(adaptor,"token 87");
        RewriteRuleTokenStream stream_100 = new RewriteRuleTokenStream(adaptor,"token 100");
        RewriteRuleTokenStream stream_84 = new RewriteRuleTokenStream(adaptor,"token 84");
        RewriteRuleTokenStream stream_75 = new RewriteRuleTokenStream(adaptor,"token 75");
        RewriteRuleTokenStream stream_85 = new RewriteRuleTokenStream(adaptor,"token 85");

        try 
    	{
    	    // During backtracking, a result already recorded for this rule at the current index
    	    // lets the rule return at once without matching the tokens again.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, INT) ) 
    	    {
    	    	return retval; 
    	    }
            // One token of lookahead picks the alternative: tokens 96 through 100 each select a
            // standalone form, and 47 selects the bracketed form. For example, a next token of 99
            // gives alt1 = 4.
            int alt1 = 6;
            switch ( input.LA(1) ) 
            {
            case 96:
                alt1 = 1;
                break;
            case 97:
                alt1 = 2;
                break;
            case 98:
                alt1 = 3;
                break;
            case 99:
                alt1 = 4;
                break;
            case 100:
                alt1 = 5;
                break;
            case 47:
                alt1 = 6;
                break;
            default:
                // An unexpected token fails the attempt quietly while speculating, so the
                // surrounding decision can try something else. Outside speculation it is a syntax
                // error raised as NoViableAltException.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d1s0 =
                    new NoViableAltException("", 78, 0, input);
                throw nvae_d1s0;
            }

            switch (alt1) 
            {
                case 1 :
                    {
                    // When the parser is speculating, a wrong token type sets state.failed instead
                    // of throwing, so the check right after each Match abandons the rule before
                    // anything else is read.
                    l=(IToken)Match(input,96,FOLLOW_96_in_libVar2637); if (state.failed) return retval; 
                    // Tokens go into rewrite streams only on a real parse, so speculative runs
                    // leave no partial tree material behind.
                    if ( (state.backtracking==0) ) stream_96.Add(l);
                    }
                    break;
                case 2 :
                    {
                    l=(IToken)Match(input,97,FOLLOW_97_in_libVar2645); if (state.failed) return retval; 
                    if ( (state.backtracking==0) ) stream_97.Add(l);
                    }
                    break;
                case 3 :
                    {
                    l=(IToken)Match(input,98,FOLLOW_98_in_libVar2653); if (state.failed) return retval; 
                    if ( (state.backtracking==0) ) stream_98.Add(l);
                    }
                    break;
                case 4 :
                    {
                    l=(IToken)Match(input,99,FOLLOW_99_in_libVar2663); if (state.failed) return retval; 
                    if ( (state.backtracking==0) ) stream_99.Add(l);
                    }
                    break;
                case 5 :
                    {
                    l=(IToken)Match(input,100,FOLLOW_100_in_libVar2670); if (state.failed) return retval; 
                    if ( (state.backtracking==0) ) stream_100.Add(l);
                    }
                    break;
                case 6 :
                    {
                    // Alternative 6 is the bracketed form: opening token 47, exactly one of
                    // sixteen token types, then closing token 48.
                    char_literal1=(IToken)Match(input,47,FOLLOW_47_in_libVar2675); if (state.failed) return retval; 
                    if ( (state.backtracking==0) ) stream_47.Add(char_literal1);

                    // The inner token is chosen by one-token lookahead. For example, input 47 53
                    // 48 sets alt2 = 15, matches 53 into l, and then requires 48.
                    int alt2 = 16;
                    switch ( input.LA(1) ) 
                    {
                    case 82:
                        alt2 = 1;
                        break;
                    case 101:
                        alt2 = 2;
                        break;
                    case 83:
                        alt2 = 3;
                        break;
                    case 84:
                        alt2 = 4;
                        break;
                    case 87:
                        alt2 = 5;
                        break;
                    case 85:
                        alt2 = 6;
                        break;
                    case 86:
                        alt2 = 7;
                        break;
                    case 73:
                        alt2 = 8;
                        break;
                    case 80:
                        alt2 = 9;
                        break;
                    case 75:
                        alt2 = 10;
                        break;
                    case 81:
                        alt2 = 11;
                        break;
                    case 42:
                        alt2 = 12;
                        break;
                    case 79:
                        alt2 = 13;
                        break;
                    case 92:
                        alt2 = 14;
                        break;
                    case 53:
                        alt2 = 15;
                        break;
                    case 54:
                        alt2 = 16;
                        break;
                    default:
                        // Same failure rule as the outer decision: a quiet failure while
                        // speculating, NoViableAltException otherwise.
                        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                        NoViableAltException nvae_d2s0 =
                            new NoViableAltException("", 77, 0, input);
                        throw nvae_d2s0;
                    }

                    switch (alt2) 
                    {
                        case 1 :
                            {
                            l=(IToken)Match(input,82,FOLLOW_82_in_libVar2682); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_82.Add(l);
                            }
                            break;
                        case 2 :
                            {
                            l=(IToken)Match(input,101,FOLLOW_101_in_libVar2686); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_101.Add(l);
                            }
                            break;
                        case 3 :
                            {
                            l=(IToken)Match(input,83,FOLLOW_83_in_libVar2690); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_83.Add(l);
                            }
                            break;
                        case 4 :
                            {
                            l=(IToken)Match(input,84,FOLLOW_84_in_libVar2694); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_84.Add(l);
                            }
                            break;
                        case 5 :
                            {
                            l=(IToken)Match(input,87,FOLLOW_87_in_libVar2698); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_87.Add(l);
                            }
                            break;
                        case 6 :
                            {
                            l=(IToken)Match(input,85,FOLLOW_85_in_libVar2702); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_85.Add(l);
                            }
                            break;
                        case 7 :
                            {
                            l=(IToken)Match(input,86,FOLLOW_86_in_libVar2706); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_86.Add(l);
                            }
                            break;
                        case 8 :
                            {
                            l=(IToken)Match(input,73,FOLLOW_73_in_libVar2710); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_73.Add(l);
                            }
                            break;
                        case 9 :
                            {
                            l=(IToken)Match(input,80,FOLLOW_80_in_libVar2714); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_80.Add(l);
                            }
                            break;
                        case 10 :
                            {
                            l=(IToken)Match(input,75,FOLLOW_75_in_libVar2718); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_75.Add(l);
                            }
                            break;
                        case 11 :
                            {
                            l=(IToken)Match(input,81,FOLLOW_81_in_libVar2722); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_81.Add(l);
                            }
                            break;
                        case 12 :
                            {
                            l=(IToken)Match(input,42,FOLLOW_42_in_libVar2726); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_42.Add(l);
                            }
                            break;
                        case 13 :
                            {
                            l=(IToken)Match(input,79,FOLLOW_79_in_libVar2730); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_79.Add(l);
                            }
                            break;
                        case 14 :
                            {
                            l=(IToken)Match(input,92,FOLLOW_92_in_libVar2734); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_92.Add(l);
                            }
                            break;
                        case 15 :
                            {
                            l=(IToken)Match(input,53,FOLLOW_53_in_libVar2738); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_53.Add(l);
                            }
                            break;
                        case 16 :
                            {
                            l=(IToken)Match(input,54,FOLLOW_54_in_libVar2742); if (state.failed) return retval; 
                            if ( (state.backtracking==0) ) stream_54.Add(l);
                            }
                            break;
                    }

                    // The closing 48 must follow the single inner token directly. Any other token
                    // fails the match, so a bracket holding two inner tokens is rejected.
                    char_literal2=(IToken)Match(input,48,FOLLOW_48_in_libVar2748); if (state.failed) return retval; 
                    if ( (state.backtracking==0) ) stream_48.Add(char_literal2);
                    }
                    break;
            }

        
        // AST Rewrite
        // elements:          l
        // token labels:      l
        // rule labels:       retval
        // token list labels: 
        // rule list labels:  
        // wildcard labels: 
        if ( (state.backtracking == 0) ) {
        // The rewrite runs only outside backtracking, where l is guaranteed to hold the token
        // matched by whichever alternative was taken.
        retval.Tree = root_0;
        // stream_l wraps the kept token, so the rewrite does not depend on which per-type stream
        // received it.
        RewriteRuleTokenStream stream_l = new RewriteRuleTokenStream(adaptor,"token l",l);
        RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

        // A fresh nil root collects the rewritten tree. RulePostProcessing below unwraps a nil
        // root that has a single child, leaving LIB_NODE as the rule's tree.
        root_0 = (CommonTree)adaptor.GetNilNode();
        // -> ^( LIB_NODE $l)
        {
            // ^( LIB_NODE $l)
            {
            CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            // LIB_NODE becomes the root and l its only child. Input 47 82 48 yields a LIB_NODE
            // node over token 82 with both bracket tokens gone; input 96 yields LIB_NODE over 96.
            root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(LIB_NODE, "LIB_NODE"), root_1);

            adaptor.AddChild(root_1, stream_l.NextNode());

            // Attaches the finished LIB_NODE subtree to the rule's nil root.
            adaptor.AddChild(root_0, root_1);
            }

        }

        retval.Tree = root_0;retval.Tree = root_0;
        }
        // Stop is the last consumed token: the closing 48 in the bracketed form, or the single
        // token otherwise.
        retval.Stop = input.LT(-1);

        if ( (state.backtracking == 0) )
        {
        	// Post-processing and boundary stamping happen only on a real parse. The boundaries
        	// run from Start to Stop, so the LIB_NODE tree spans the bracket tokens even though
        	// they are not in it.
        	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
        	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        	
        }
        catch (RecognitionException e) 
    	{
            // Recognition errors are passed to GetErrorMessage with the token names and then
            // rethrown, so the caller sees the failure. This rule makes no attempt to recover.
            GetErrorMessage(e, tokenNames);
    		throw e;
    	}
        finally 
    	{
            // Memoization sits in finally so that both successful and failed speculative attempts
            // are recorded, keyed by the start index saved on entry.
            if ( state.backtracking > 0 ) 
            {
            		Memoize(input, INT, libVar_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "libVar"
    
    #region Decision and DFA Fragments
    public void synpred1_ORCTree_fragment() {
    {
    // PushFollow records a follow set before the subrule call, and the pointer is lowered as soon
    // as the call returns, before the failure check. This keeps the follow stack balanced even
    // when the attempt fails.
    PushFollow(FOLLOW_ifExprT_in_synpred1_ORCTree803);
    ifExprT();
    state.followingStackPointer--;
    // Fragments report only through state.failed. Returning early leaves the flag set for whatever
    // ran the fragment to inspect.
    if (state.failed) return ;

    }
}
    public void synpred2_ORCTree_fragment() {
    {
    // A single-token check: succeeds only if the next token is IF.
    Match(input,IF,FOLLOW_IF_in_synpred2_ORCTree815); if (state.failed) return ;

    }
}
    public void synpred3_ORCTree_fragment() {
    {
    // Tests the shape additiveExpression, token 75, then either ifExprT or additiveExpression,
    // then token 75 again.
    PushFollow(FOLLOW_additiveExpression_in_synpred3_ORCTree1461);
    additiveExpression();
    state.followingStackPointer--;
    if (state.failed) return ;
    Match(input,75,FOLLOW_75_in_synpred3_ORCTree1464); if (state.failed) return ;
    int alt79 = 2;
    // dfa79 chooses between ifExprT and additiveExpression for the middle part. Its prediction
    // always replaces the initial 2.
    alt79 = dfa79.Predict(input);
    switch (alt79) 
    {
        case 1 :
            {
            PushFollow(FOLLOW_ifExprT_in_synpred3_ORCTree1469);
            ifExprT();
            state.followingStackPointer--;
            if (state.failed) return ;

            }
            break;
        case 2 :
            {
            PushFollow(FOLLOW_additiveExpression_in_synpred3_ORCTree1473);
            additiveExpression();
            state.followingStackPointer--;
            if (state.failed) return ;

            }
            break;

    }

    // The closing 75 is what separates this fragment from synpred5, which stops after the middle
    // expression.
    Match(input,75,FOLLOW_75_in_synpred3_ORCTree1477); if (state.failed) return ;

    }
}
    public void synpred4_ORCTree_fragment() {
    {
    // Same shape as synpred3, but with token 73 on both sides and the middle chosen by dfa80.
    PushFollow(FOLLOW_additiveExpression_in_synpred4_ORCTree1488);
    additiveExpression();
    state.followingStackPointer--;
    if (state.failed) return ;
    Match(input,73,FOLLOW_73_in_synpred4_ORCTree1491); if (state.failed) return ;
    int alt80 = 2;
    alt80 = dfa80.Predict(input);
    switch (alt80) 
    {
        case 1 :
            {
            PushFollow(FOLLOW_ifExprT_in_synpred4_ORCTree1496);
            ifExprT();
            state.followingStackPointer--;
            if (state.failed) return ;

            }
            break;
        case 2 :
            {
            PushFollow(FOLLOW_additiveExpression_in_synpred4_ORCTree1500);
            additiveExpression();
            state.followingStackPointer--;
            if (state.failed) return ;

            }
            break;

    }

    Match(input,73,FOLLOW_73_in_synpred4_ORCTree1504); if (state.failed) return ;

    }
}
    public void synpred5_ORCTree_fragment() {
    {
    // Like synpred3 without the trailing 75: additiveExpression, 75, then the middle expression
    // chosen by dfa81, and nothing after it.
    PushFollow(FOLLOW_additiveExpression_in_synpred5_ORCTree1517);
    additiveExpression();
    state.followingStackPointer--;
    if (state.failed) return ;
    Match(input,75,FOLLOW_75_in_synpred5_ORCTree1520); if (state.failed) return ;
    int alt81 = 2;
    alt81 = dfa81.Predict(input);
    switch (alt81) 
    {
        case 1 :
            {
            PushFollow(FOLLOW_ifExprT_in_synpred5_ORCTree1525);
            ifExprT();
            state.followingStackPointer--;
            if (state.failed) return ;

            }
            break;
        case 2 :
            {
            PushFollow(FOLLOW_additiveExpression_in_synpred5_ORCTree1529);
            additiveExpression();
            state.followingStackPointer--;
            if (state.failed) return ;

            }
            break;

    }

    }
}
    public void synpred6_ORCTree_fragment() {
    {
    // Counterpart of synpred5 using token 73, with the middle expression chosen by dfa82 and no
    // closing token.
    PushFollow(FOLLOW_additiveExpression_in_synpred6_ORCTree1585);
    additiveExpression();
    state.followingStackPointer--;
    if (state.failed) return ;
    Match(input,73,FOLLOW_73_in_synpred6_ORCTree1588); if (state.failed) return ;
    int alt82 = 2;
    alt82 = dfa82.Predict(input);
    switch (alt82) 
    {
        case 1 :
            {
            PushFollow(FOLLOW_ifExprT_in_synpred6_ORCTree1593);
            ifExprT();
            state.followingStackPointer--;
            if (state.failed) return ;

            }
            break;
        case 2 :
            {
            PushFollow(FOLLOW_additiveExpression_in_synpred6_ORCTree1597);
            additiveExpression();
            state.followingStackPointer--;
            if (state.failed) return ;

            }
            break;

    }

    }
}
    public void synpred7_ORCTree_fragment() {
    {
    // Tests only whether a compareExpression can be parsed at this position.
    PushFollow(FOLLOW_compareExpression_in_synpred7_ORCTree1647);
    compareExpression();
    state.followingStackPointer--;
    if (state.failed) return ;

    }
}
    public void synpred8_ORCTree_fragment() {
    {
    // Tests tupleExpression alone; synpred20 makes the same test from another decision.
    PushFollow(FOLLOW_tupleExpression_in_synpred8_ORCTree1886);
    tupleExpression();
    state.followingStackPointer--;
    if (state.failed) return ;

    }
}
    public void synpred9_ORCTree_fragment() {
    {
    // Tests quoteExpression alone, whereas synpred15 requires arguments after it.
    PushFollow(FOLLOW_quoteExpression_in_synpred9_ORCTree1901);
    quoteExpression();
    state.followingStackPointer--;
    if (state.failed) return ;

    }
}
    public void synpred10_ORCTree_fragment() {
    {
    // Tests only whether an oblavikEventLibExpression can be parsed here.
    PushFollow(FOLLOW_oblavikEventLibExpression_in_synpred10_ORCTree2118);
    oblavikEventLibExpression();
    state.followingStackPointer--;
    if (state.failed) return ;

    }
}
    public void synpred11_ORCTree_fragment() {
    {
    // Tests IF followed by one or more argumentExpression.
    Match(input,IF,FOLLOW_IF_in_synpred11_ORCTree2128); if (state.failed) return ;
    int cnt89 = 0;
    do 
    {
        // The loop takes another argument only while the next token is 47. For example, after IF,
        // two argument expressions followed by a token other than 47 leave cnt89 at 2, and the
        // fragment returns as a match.
        int alt89 = 2;
        int LA89_0 = input.LA(1);

        if ( (LA89_0 == 47) )
        {
            alt89 = 1;
        }


        switch (alt89) 
    	{
    		case 1 :
    		    {
    		    PushFollow(FOLLOW_argumentExpression_in_synpred11_ORCTree2130);
    		    argumentExpression();
    		    state.followingStackPointer--;
    		    if (state.failed) return ;

    		    }
    		    break;

    		default:
    		    // Leaving after at least one argument ends the test as a match. With none, the
    		    // required repetition is unmet: while speculating this fails quietly, and
    		    // otherwise EarlyExitException is thrown.
    		    if ( cnt89 >= 1 ) return ;
    		    if ( state.backtracking > 0 ) {state.failed = true; return ;}
                    EarlyExitException eee =
                        new EarlyExitException(83, input);
                    throw eee;
        }
        // Counts the arguments read so far, which decides between a normal exit and an early-exit
        // failure above.
        cnt89++;
    } while (true);

    }
}
    public void synpred12_ORCTree_fragment() {
    {
    // Tests libVar followed by one or more argumentExpression. When this runs with
    // state.backtracking above zero, libVar records its result at this start index for reuse.
    PushFollow(FOLLOW_libVar_in_synpred12_ORCTree2159);
    libVar();
    state.followingStackPointer--;
    if (state.failed) return ;
    // Same loop rule as synpred11: arguments are read while the next token is 47, and at least one
    // is required.
    int cnt90 = 0;
    do 
    {
        int alt90 = 2;
        int LA90_0 = input.LA(1);

        if ( (LA90_0 == 47) )
        {
            alt90 = 1;
        }


        switch (alt90) 
    	{
    		case 1 :
    		    {
    		    PushFollow(FOLLOW_argumentExpression_in_synpred12_ORCTree2161);
    		    argumentExpression();
    		    state.followingStackPointer--;
    		    if (state.failed) return ;

    		    }
    		    break;

    		default:
    		    if ( cnt90 >= 1 ) return ;
    		    if ( state.backtracking > 0 ) {state.failed = true; return ;}
                    EarlyExitException eee =
                        new EarlyExitException(84, input);
                    throw eee;
        }
        cnt90++;
    } while (true);

    }
}
    public void synpred13_ORCTree_fragment() {
    {
    // Another single-token check for IF, used by a different decision than synpred2.
    Match(input,IF,FOLLOW_IF_in_synpred13_ORCTree2190); if (state.failed) return ;

    }
}
    public void synpred14_ORCTree_fragment() {
    {
    // Tests that libVar alone matches here: one standalone token, or the bracketed 47, token, 48
    // form.
    PushFollow(FOLLOW_libVar_in_synpred14_ORCTree2212);
    libVar();
    state.followingStackPointer--;
    if (state.failed) return ;

    }
}
    public void synpred15_ORCTree_fragment() {
    {
    // Tests quoteExpression followed by at least one argumentExpression, using the same 47-driven
    // loop.
    PushFollow(FOLLOW_quoteExpression_in_synpred15_ORCTree2234);
    quoteExpression();
    state.followingStackPointer--;
    if (state.failed) return ;
    int cnt93 = 0;
    do 
    {
        int alt93 = 2;
        int LA93_0 = input.LA(1);

        if ( (LA93_0 == 47) )
        {
            alt93 = 1;
        }


        switch (alt93) 
    	{
    		case 1 :
    		    {
    		    PushFollow(FOLLOW_argumentExpression_in_synpred15_ORCTree2236);
    		    argumentExpression();
    		    state.followingStackPointer--;
    		    if (state.failed) return ;

    		    }
    		    break;

    		default:
    		    if ( cnt93 >= 1 ) return ;
    		    // Zero arguments after the quote expression means no match: a quiet failure while
    		    // speculating, EarlyExitException otherwise.
    		    if ( state.backtracking > 0 ) {state.failed = true; return ;}
                    EarlyExitException eee =
                        new EarlyExitException(85, input);
                    throw eee;
        }
        cnt93++;
    } while (true);

    }
}
    public void synpred16_ORCTree_fragment() {
    {
    // Tests variableExpression followed by at least one argumentExpression.
    PushFollow(FOLLOW_variableExpression_in_synpred16_ORCTree2260);
    variableExpression();
    state.followingStackPointer--;
    if (state.failed) return ;
    int cnt94 = 0;
    do 
    {
        int alt94 = 2;
        int LA94_0 = input.LA(1);

        if ( (LA94_0 == 47) )
        {
            alt94 = 1;
        }


        switch (alt94) 
    	{
    		case 1 :
    		    {
    		    PushFollow(FOLLOW_argumentExpression_in_synpred16_ORCTree2262);
    		    argumentExpression();
    		    state.followingStackPointer--;
    		    if (state.failed) return ;

    		    }
    		    break;

    		default:
    		    if ( cnt94 >= 1 ) return ;
    		    // With no argument after the variable expression, the fragment fails rather than
    		    // matching the bare variable.
    		    if ( state.backtracking > 0 ) {state.failed = true; return ;}
                    EarlyExitException eee =
                        new EarlyExitException(86, input);
                    throw eee;
        }
        cnt94++;
    } while (true);

    }
}
    public void synpred17_ORCTree_fragment() {
    {
    // Tests variableExpression followed by exactly one argumentExpression. There is no loop, so
    // any further arguments are left unexamined.
    PushFollow(FOLLOW_variableExpression_in_synpred17_ORCTree2290);
    variableExpression();
    state.followingStackPointer--;
    if (state.failed) return ;
    PushFollow(FOLLOW_argumentExpression_in_synpred17_ORCTree2292);
    argumentExpression();
    state.followingStackPointer--;
    if (state.failed) return ;

    }
}
    public void synpred18_ORCTree_fragment() {
    {
    // Tests dotExpression followed by one or more argumentExpression, read while the next token is
    // 47.
    PushFollow(FOLLOW_dotExpression_in_synpred18_ORCTree2324);
    dotExpression();
    state.followingStackPointer--;
    if (state.failed) return ;
    int cnt99 = 0;
    do 
    {
        int alt99 = 2;
        int LA99_0 = input.LA(1);

        if ( (LA99_0 == 47) )
        {
            alt99 = 1;
        }


        switch (alt99) 
    	{
    		case 1 :
    		    {
    		    PushFollow(FOLLOW_argumentExpression_in_synpred18_ORCTree2326);
    		    argumentExpression();
    		    state.followingStackPointer--;
    		    if (state.failed) return ;

    		    }
    		    break;

    		default:
    		    if ( cnt99 >= 1 ) return ;
    		    if ( state.backtracking > 0 ) {state.failed = true; return ;}
                    EarlyExitException eee =
                        new EarlyExitException(87, input);
                    throw eee;
        }
        cnt99++;
    } while (true);

    }
}
    public void synpred19_ORCTree_fragment() {
    {
    // Tests dotExpression followed by exactly one argumentExpression, mirroring synpred17.
    PushFollow(FOLLOW_dotExpression_in_synpred19_ORCTree2354);
    dotExpression();
    state.followingStackPointer--;
    if (state.failed) return ;
    PushFollow(FOLLOW_argumentExpression_in_synpred19_ORCTree2356);
    argumentExpression();
    state.followingStackPointer--;
    if (state.failed) return ;

    }
}
    public void synpred20_ORCTree_fragment() {
    {
    // Tests tupleExpression alone.
    PushFollow(FOLLOW_tupleExpression_in_synpred20_ORCTree2381);
    tupleExpression();
    state.followingStackPointer--;
    if (state.failed) return ;

    }
}
    public void synpred21_ORCTree_fragment() {
    {
    // Tests quoteExpression alone with nothing required after it.
    PushFollow(FOLLOW_quoteExpression_in_synpred21_ORCTree2446);
    quoteExpression();
    state.followingStackPointer--;
    if (state.failed) return ;

    }
}
#endregion Decision and DFA Fragments

}
