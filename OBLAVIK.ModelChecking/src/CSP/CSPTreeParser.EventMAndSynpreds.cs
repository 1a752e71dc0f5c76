/*
 * Parses references to CSP events and holds token-matching fragments that build no trees. eventM
 * picks one of five alternatives from a single lookahead token: a bare event name, or one of four
 * prefix tokens followed by an event name between tokens 52 and 53, which it rewrites under
 * EVENT_WL_NODE, EVENT_SL_NODE, EVENT_WF_NODE or EVENT_SF_NODE. eventName matches an ID followed
 * by any number of '.' additiveExpression pairs and builds an EVENT_NAME_NODE over them. Both
 * rules share the parser's input stream, tree adaptor and recognizer state. While
 * state.backtracking is above zero they build no trees, signal mismatch through state.failed and
 * memoize their outcome by start index. The synpred fragments match tokens or call other rules,
 * discard any result and report failure through the same flag.
 */
namespace  OBLAVIK.ModelChecking.CSP 
{

// $ANTLR 3.2 Sep 23, 2009 12:02:23 CSPTree.g 2011-02-18 09:57:42

using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;
using ParserRuleReturnScope = Antlr.Runtime.ParserRuleReturnScope;

using OBLAVIK.ModelChecking.Configuration;
public partial class CSPTreeParser : Parser
{
    /// <summary>
    /// Returns a scope whose Tree is either the bare eventName tree or that tree wrapped in one of
    /// four EVENT_*_NODE roots, with Start and Stop spanning the consumed tokens. Outside
    /// backtracking, any RecognitionException becomes a ParsingException. While backtracking, the
    /// method returns early with state.failed set, and retval then holds no tree.
    /// </summary>
    public CSPTreeParser.eventM_return eventM() // throws RecognitionException [1]
    {   
        CSPTreeParser.eventM_return retval = new CSPTreeParser.eventM_return();
        // Start is recorded before anything is consumed so SetTokenBoundaries can later give the
        // tree its full token span, and eventM_StartIndex is the position key the finally block
        // memoizes under.
        retval.Start = input.LT(1);
        int eventM_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_literal44 = null;
        IToken char_literal45 = null;
        IToken char_literal47 = null;
        IToken char_literal48 = null;
        IToken char_literal49 = null;
        IToken char_literal51 = null;
        IToken char_literal52 = null;
        IToken char_literal53 = null;
        IToken char_literal55 = null;
        IToken char_literal56 = null;
        IToken char_literal57 = null;
        IToken char_literal59 = null;
        CSPTreeParser.eventName_return eventName43 = default(CSPTreeParser.eventName_return);

        CSPTreeParser.eventName_return eventName46 = default(CSPTreeParser.eventName_return);

        CSPTreeParser.eventName_return eventName50 = default(CSPTreeParser.eventName_return);

        CSPTreeParser.eventName_return eventName54 = default(CSPTreeParser.eventName_return);

        CSPTreeParser.eventName_return eventName58 = default(CSPTreeParser.eventName_return);


        // These streams collect matched tokens and subtrees during a normal parse. The rewrites
        // read only stream_eventName, so the tokens added to the 104 to 107, 52 and 53 streams
        // never appear in the output tree.
        RewriteRuleTokenStream stream_107 = new RewriteRuleTokenStream(adaptor,"token 107");
        RewriteRuleTokenStream stream_106 = new RewriteRuleTokenStream(adaptor,"token 106");
        RewriteRuleTokenStream stream_105 = new RewriteRuleTokenStream(adaptor,"token 105");
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleTokenStream stream_104 = new RewriteRuleTokenStream(adaptor,"token 104");
        RewriteRuleSubtreeStream stream_eventName = new RewriteRuleSubtreeStream(adaptor,"rule eventName");
        try 
    	{
    	    // During backtracking, if rule 41 was already tried at this input position, the
    	    // memoized outcome is used and the rule body is skipped. This keeps repeated
    	    // speculative attempts from re-parsing the same tokens.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 41) ) 
    	    {
    	    	return retval; 
    	    }
            // Decision 41 needs only one token of lookahead. ID selects the bare name, and each of
            // 104, 105, 107 and 106 selects one wrapped form. Note that 107 maps to alternative 4
            // and 106 to alternative 5, so the case order does not follow the token numbers.
            int alt41 = 5;
            switch ( input.LA(1) ) 
            {
            case ID:
            	{
                alt41 = 1;
                }
                break;
            case 104:
            	{
                alt41 = 2;
                }
                break;
            case 105:
            	{
                alt41 = 3;
                }
                break;
            case 107:
            	{
                alt41 = 4;
                }
                break;
            case 106:
            	{
                alt41 = 5;
                }
                break;
            	default:
            	    // A first token that starts no alternative marks failure and returns while
            	    // backtracking, so the caller can try another path. Otherwise
            	    // NoViableAltException is thrown, and the catch below converts it into a
            	    // ParsingException.
            	    if (state.backtracking > 0) {state.failed = true; return retval;}
            	    NoViableAltException nvae_d41s0 =
            	        new NoViableAltException("", 41, 0, input);

            	    throw nvae_d41s0;
            }

            switch (alt41) 
            {
                case 1 :
                    {
                    	// Alternative 1 has no rewrite: the eventName tree becomes the only child
                    	// of a nil root, and RulePostProcessing later returns that child directly,
                    	// so a plain name reaches the caller unwrapped.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_eventName_in_eventM3045);
                    	eventName43 = eventName();
                    	// Each PushFollow is paired with this pop so the follow-set stack used for
                    	// error recovery stays balanced. A missing pop would leave a stale follow
                    	// set for later recovery.
                    	state.followingStackPointer--;
                    	// Checked after every sub-match so a speculative failure unwinds at once,
                    	// without touching the tree or the rewrite streams.
                    	if (state.failed) return retval;
                    	// Trees are attached only when not backtracking, so speculative parses
                    	// allocate no nodes.
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, eventName43.Tree);

                    }
                    break;
                case 2 :
                    {
                    	// Alternative 2 requires the exact order 104, 52, eventName, 53. Any
                    	// mismatch returns early while backtracking.
                    	char_literal44=(IToken)Match(input,104,FOLLOW_104_in_eventM3051); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_104.Add(char_literal44);

                    	char_literal45=(IToken)Match(input,52,FOLLOW_52_in_eventM3053); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_52.Add(char_literal45);

                    	PushFollow(FOLLOW_eventName_in_eventM3055);
                    	eventName46 = eventName();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_eventName.Add(eventName46.Tree);
                    	char_literal47=(IToken)Match(input,53,FOLLOW_53_in_eventM3057); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_53.Add(char_literal47);


                    	// AST REWRITE
                    	// elements:          eventName
                    	// rule labels:       retval
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	// The rewrite discards the nil root assigned just above and starts a fresh
                    	// one. Example: tokens 104 52 a 53 yield ^(EVENT_WL_NODE ^(EVENT_NAME_NODE
                    	// a)).
                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 456:9: -> ^( EVENT_WL_NODE eventName )
                    	{
                    	    // CSPTree.g:456:12: ^( EVENT_WL_NODE eventName )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // BecomeRoot makes the new imaginary node the parent of the empty nil
                    	    // root_1, so the child added next hangs under EVENT_WL_NODE.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EVENT_WL_NODE, "EVENT_WL_NODE"), root_1);

                    	    // NextTree takes the single eventName subtree added to the stream when
                    	    // this alternative matched it.
                    	    adaptor.AddChild(root_1, stream_eventName.NextTree());

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 3 :
                    {
                    	// Alternative 3 has the same shape as alternative 2 and differs only in
                    	// the leading token 105 and the EVENT_SL_NODE root.
                    	char_literal48=(IToken)Match(input,105,FOLLOW_105_in_eventM3070); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_105.Add(char_literal48);

                    	char_literal49=(IToken)Match(input,52,FOLLOW_52_in_eventM3072); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_52.Add(char_literal49);

                    	PushFollow(FOLLOW_eventName_in_eventM3074);
                    	eventName50 = eventName();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_eventName.Add(eventName50.Tree);
                    	char_literal51=(IToken)Match(input,53,FOLLOW_53_in_eventM3076); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_53.Add(char_literal51);


                    	// AST REWRITE
                    	// elements:          eventName
                    	// rule labels:       retval
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 459:9: -> ^( EVENT_SL_NODE eventName )
                    	{
                    	    // CSPTree.g:459:12: ^( EVENT_SL_NODE eventName )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EVENT_SL_NODE, "EVENT_SL_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_eventName.NextTree());

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 4 :
                    {
                    	// Alternative 4 is selected by token 107 and wraps the name in
                    	// EVENT_WF_NODE.
                    	char_literal52=(IToken)Match(input,107,FOLLOW_107_in_eventM3089); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_107.Add(char_literal52);

                    	char_literal53=(IToken)Match(input,52,FOLLOW_52_in_eventM3091); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_52.Add(char_literal53);

                    	PushFollow(FOLLOW_eventName_in_eventM3093);
                    	eventName54 = eventName();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_eventName.Add(eventName54.Tree);
                    	char_literal55=(IToken)Match(input,53,FOLLOW_53_in_eventM3095); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_53.Add(char_literal55);


                    	// AST REWRITE
                    	// elements:          eventName
                    	// rule labels:       retval
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 462:9: -> ^( EVENT_WF_NODE eventName )
                    	{
                    	    // CSPTree.g:462:12: ^( EVENT_WF_NODE eventName )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EVENT_WF_NODE, "EVENT_WF_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_eventName.NextTree());

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 5 :
                    {
                    	// Alternative 5 is selected by token 106 and wraps the name in
                    	// EVENT_SF_NODE.
                    	char_literal56=(IToken)Match(input,106,FOLLOW_106_in_eventM3108); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_106.Add(char_literal56);

                    	char_literal57=(IToken)Match(input,52,FOLLOW_52_in_eventM3110); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_52.Add(char_literal57);

                    	PushFollow(FOLLOW_eventName_in_eventM3112);
                    	eventName58 = eventName();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_eventName.Add(eventName58.Tree);
                    	char_literal59=(IToken)Match(input,53,FOLLOW_53_in_eventM3114); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_53.Add(char_literal59);


                    	// AST REWRITE
                    	// elements:          eventName
                    	// rule labels:       retval
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 465:9: -> ^( EVENT_SF_NODE eventName )
                    	{
                    	    // CSPTree.g:465:12: ^( EVENT_SF_NODE eventName )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EVENT_SF_NODE, "EVENT_SF_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_eventName.NextTree());

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;

            }
            // LT(-1) is the last token consumed, so Stop marks the end of the span this rule
            // matched.
            retval.Stop = input.LT(-1);

            if ( (state.backtracking==0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }

      	catch(RecognitionException re) {
      		// Recognition errors are reported as ParsingException, built from the formatted
      		// message and the offending token, so callers of the parser handle one exception type.
      		string msg = GetErrorMessage(re, tokenNames);
      		throw new ParsingException(msg, re.Token);
      	}

        finally 
    	{
            // Running in finally, memoization also covers the early returns taken on failure. A
            // later attempt at the same start index is then answered by the AlreadyParsedRule
            // check, which uses the same rule number 41.
            if ( (state.backtracking > 0) ) 
            {
            	Memoize(input, 41, eventM_StartIndex); 
            }
        }
        return retval;
    }

	/// <summary>
	/// Return scope for eventName, holding the built tree alongside the Start and Stop tokens
	/// inherited from ParserRuleReturnScope.
	/// </summary>
	public class eventName_return : ParserRuleReturnScope
	{
		private CommonTree tree;
		/// <summary>
		/// The setter casts to CommonTree, so assigning any other tree type throws
		/// InvalidCastException, while null is stored as is.
		/// </summary>
		override public object Tree
		{
		  get { return tree; }
		  set { tree = (CommonTree) value;}
		}
	};

    /// <summary>
    /// Matches ID ( '.' additiveExpression )* and returns ^(EVENT_NAME_NODE ID expr...) with the
    /// expressions in input order. It shares eventM's conventions for backtracking, memoization
    /// under rule 42 and ParsingException.
    /// </summary>
    public CSPTreeParser.eventName_return eventName() // throws RecognitionException [1]
    {   
        CSPTreeParser.eventName_return retval = new CSPTreeParser.eventName_return();
        retval.Start = input.LT(1);
        int eventName_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken ID59 = null;
        IToken char_literal60 = null;
        CSPTreeParser.additiveExpression_return additiveExpression61 = default(CSPTreeParser.additiveExpression_return);


        RewriteRuleTokenStream stream_63 = new RewriteRuleTokenStream(adaptor,"token 63");
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleSubtreeStream stream_additiveExpression = new RewriteRuleSubtreeStream(adaptor,"rule additiveExpression");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 42) ) 
    	    {
    	    	return retval; 
    	    }
            // CSPTree.g:468:3: ( ID ( '.' additiveExpression )* -> ^( EVENT_NAME_NODE ID ( additiveExpression )* ) )
            // CSPTree.g:468:5: ID ( '.' additiveExpression )*
            {
            	// The ID is mandatory, so an event name can never start with '.' or an expression.
            	ID59=(IToken)Match(input,ID,FOLLOW_ID_in_eventName3137); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_ID.Add(ID59);

            	// CSPTree.g:468:8: ( '.' additiveExpression )*
            	do 
            	{
            	    // Only the '.' token (63) continues the loop, and any other token ends it.
            	    // Zero suffixes is therefore valid, and a lone ID is a complete event name.
            	    int alt42 = 2;
            	    switch ( input.LA(1) ) 
            	    {
            	    case 63:
            	    	{
            	        alt42 = 1;
            	        }
            	        break;

            	    }

            	    switch (alt42) 
            		{
            			case 1 :
            			    // CSPTree.g:468:10: '.' additiveExpression
            			    {
            			    	// Each iteration consumes the '.' and one additiveExpression. The
            			    	// dot is kept only in stream_63 and is not placed in the rewritten
            			    	// tree.
            			    	char_literal60=(IToken)Match(input,63,FOLLOW_63_in_eventName3141); if (state.failed) return retval; 
            			    	if ( state.backtracking == 0 ) stream_63.Add(char_literal60);

            			    	PushFollow(FOLLOW_additiveExpression_in_eventName3145);
            			    	additiveExpression61 = additiveExpression();
            			    	state.followingStackPointer--;
            			    	if (state.failed) return retval;
            			    	// Expression trees accumulate in stream order, which is the order
            			    	// the rewrite emits them as children.
            			    	if ( state.backtracking == 0 ) stream_additiveExpression.Add(additiveExpression61.Tree);

            			    }
            			    break;

            			default:
            			    // The goto leaves the otherwise endless do/while. Apart from the
            			    // failure returns, it is the loop's only exit.
            			    goto loop42;
            	    }
            	} while (true);

            	loop42:
            		;	// Stops C# compiler whining that label 'loop42' has no statements

            	// AST REWRITE
            	// elements:          ID, additiveExpression
            	// rule labels:       retval
            	if ( state.backtracking == 0 ) {
            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

            	// Example: a.1.2 yields ^(EVENT_NAME_NODE a 1 2), with the ID first and one child
            	// per additiveExpression.
            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// 468:35: -> ^( EVENT_NAME_NODE ID ( additiveExpression )* )
            	{
            	    // CSPTree.g:468:38: ^( EVENT_NAME_NODE ID ( additiveExpression )* )
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EVENT_NAME_NODE, "EVENT_NAME_NODE"), root_1);

            	    // NextNode creates a fresh node from the ID token collected at the start of
            	    // the rule.
            	    adaptor.AddChild(root_1, stream_ID.NextNode());
            	    // CSPTree.g:468:58: ( additiveExpression )*
            	    while ( stream_additiveExpression.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_additiveExpression.NextTree());

            	    }
            	    stream_additiveExpression.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            retval.Stop = input.LT(-1);

            if ( (state.backtracking==0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }

      	catch(RecognitionException re) {
      		string msg = GetErrorMessage(re, tokenNames);
      		throw new ParsingException(msg, re.Token);
      	}

        finally 
    	{
            if ( (state.backtracking > 0) ) 
            {
            	// Records this attempt under rule number 42, the same number checked by
            	// AlreadyParsedRule on entry.
            	Memoize(input, 42, eventName_StartIndex); 
            }
        }
        return retval;
    }

    // $ANTLR start synpred41_CSPTree
    public void synpred41_CSPTree_fragment() {
        {
        	// Matches 49, 76, ID, an optional 77, then INT and 48, consuming tokens without
        	// building anything. It shares the 49 76 ID prefix with synpred43, so the two differ
        	// only in what follows the ID.
        	Match(input,49,FOLLOW_49_in_synpred41_CSPTree750); if (state.failed) return ;
        	Match(input,76,FOLLOW_76_in_synpred41_CSPTree752); if (state.failed) return ;
        	Match(input,ID,FOLLOW_ID_in_synpred41_CSPTree754); if (state.failed) return ;
        	// Token 77 is optional. Any other lookahead skips it and goes straight to matching
        	// INT.
        	int alt46 = 2;
        	switch ( input.LA(1) ) 
        	{
        	    case 77:
        	    	{
        	        alt46 = 1;
        	        }
        	        break;
        	}

        	switch (alt46) 
        	{
        	    case 1 :
        	        {
        	        	Match(input,77,FOLLOW_77_in_synpred41_CSPTree758); if (state.failed) return ;

        	        }
        	        break;

        	}

        	Match(input,INT,FOLLOW_INT_in_synpred41_CSPTree761); if (state.failed) return ;
        	Match(input,48,FOLLOW_48_in_synpred41_CSPTree763); if (state.failed) return ;

        }
    }
    // $ANTLR end synpred41_CSPTree

    // $ANTLR start synpred43_CSPTree
    public void synpred43_CSPTree_fragment() {
        {
        	// Matches 49, 76, ID, then exactly one token of type 78 or 79, then 48. Unlike
        	// synpred41, it has no INT.
        	Match(input,49,FOLLOW_49_in_synpred43_CSPTree781); if (state.failed) return ;
        	Match(input,76,FOLLOW_76_in_synpred43_CSPTree783); if (state.failed) return ;
        	Match(input,ID,FOLLOW_ID_in_synpred43_CSPTree785); if (state.failed) return ;
        	input.LT(1);
        	// The set test covers the inclusive range 78 to 79, so a lookahead of 78 or 79 is
        	// consumed and anything else fails.
        	if ( (input.LA(1) >= 78 && input.LA(1) <= 79) ) 
        	{
        	    input.Consume();
        	    // A successful set match ends any error-recovery mode and clears failure, as a
        	    // single-token Match would.
        	    state.errorRecovery = false;state.failed = false;
        	}
        	else 
        	{
        	    // Outside backtracking, a token outside the set raises MismatchedSetException
        	    // instead of setting the flag.
        	    if (state.backtracking > 0) {state.failed = true; return ;}
        	    MismatchedSetException mse = new MismatchedSetException(null,input);
        	    throw mse;
        	}

        	Match(input,48,FOLLOW_48_in_synpred43_CSPTree799); if (state.failed) return ;

        }
    }
    // $ANTLR end synpred43_CSPTree

    // $ANTLR start synpred44_CSPTree
    public void synpred44_CSPTree_fragment() {
        // CSPTree.g:584:5: ( statement )
        // CSPTree.g:584:7: statement
        {
        	// Tests whether a whole statement parses at the current position. The call's result is
        	// discarded, and only state.failed matters.
        	PushFollow(FOLLOW_statement_in_synpred44_CSPTree853);
        	statement();
        	state.followingStackPointer--;
        	if (state.failed) return ;

        }
    }
    // $ANTLR end synpred44_CSPTree

    // $ANTLR start synpred77_CSPTree
    public void synpred77_CSPTree_fragment() {
        // CSPTree.g:695:7: ( '||' statement )
        // CSPTree.g:695:9: '||' statement
        {
        	// Tests a '||' (token 96) followed by a statement.
        	Match(input,96,FOLLOW_96_in_synpred77_CSPTree1534); if (state.failed) return ;
        	PushFollow(FOLLOW_statement_in_synpred77_CSPTree1538);
        	statement();
        	state.followingStackPointer--;
        	if (state.failed) return ;

        }
    }
    // $ANTLR end synpred77_CSPTree

    // $ANTLR start synpred82_CSPTree
    public void synpred82_CSPTree_fragment() {
        // CSPTree.g:711:7: ( '|//|' parallelExpr )
        // CSPTree.g:711:9: '|//|' parallelExpr
        {
        	// Tests a single '|//|' (token 98) parallelExpr pair. synpred83 tests the repeated
        	// form.
        	Match(input,98,FOLLOW_98_in_synpred82_CSPTree1753); if (state.failed) return ;
        	PushFollow(FOLLOW_parallelExpr_in_synpred82_CSPTree1755);
        	parallelExpr();
        	state.followingStackPointer--;
        	if (state.failed) return ;

        }
    }
    // $ANTLR end synpred82_CSPTree

    // $ANTLR start synpred83_CSPTree
    public void synpred83_CSPTree_fragment() {
        // CSPTree.g:710:5: ( ( '|//|' parallelExpr )+ )
        // CSPTree.g:710:7: ( '|//|' parallelExpr )+
        {
        	// CSPTree.g:710:7: ( '|//|' parallelExpr )+
        	int cnt49 = 0;
        	// One-or-more loop: cnt49 counts matched pairs. For example, |//| P |//| Q stops with
        	// cnt49 at 2 when the next token is not 98.
        	do 
        	{
        	    int alt49 = 2;
        	    switch ( input.LA(1) ) 
        	    {
        	    case 98:
        	    	{
        	        alt49 = 1;
        	        }
        	        break;

        	    }

        	    switch (alt49) 
        		{
        			case 1 :
        			    // CSPTree.g:710:9: '|//|' parallelExpr
        			    {
        			    	Match(input,98,FOLLOW_98_in_synpred83_CSPTree1753); if (state.failed) return ;
        			    	PushFollow(FOLLOW_parallelExpr_in_synpred83_CSPTree1755);
        			    	parallelExpr();
        			    	state.followingStackPointer--;
        			    	if (state.failed) return ;

        			    }
        			    break;

        			default:
        			    // The loop may stop only after at least one pair. With zero, it fails
        			    // while backtracking and otherwise throws EarlyExitException.
        			    if ( cnt49 >= 1 ) goto loop49;
        			    if (state.backtracking > 0) {state.failed = true; return ;}
        		            EarlyExitException eee =
        		                new EarlyExitException(49, input);
        		            throw eee;
        	    }
        	    cnt49++;
        	} while (true);

        	loop49:
        		;	// Stops C# compiler whinging that label 'loop49' has no statements


        }
    }
    // $ANTLR end synpred83_CSPTree

    // $ANTLR start synpred86_CSPTree
    public void synpred86_CSPTree_fragment() {
        // CSPTree.g:729:7: ( '|~|' internalChoiceExpr )
        // CSPTree.g:729:9: '|~|' internalChoiceExpr
        {
        	// Tests a single '|~|' (token 58) internalChoiceExpr pair.
        	Match(input,58,FOLLOW_58_in_synpred86_CSPTree1863); if (state.failed) return ;
        	PushFollow(FOLLOW_internalChoiceExpr_in_synpred86_CSPTree1865);
        	internalChoiceExpr();
        	state.followingStackPointer--;
        	if (state.failed) return ;

        }
    }
    // $ANTLR end synpred86_CSPTree

    // $ANTLR start synpred87_CSPTree
    public void synpred87_CSPTree_fragment() {
        // CSPTree.g:728:5: ( ( '|~|' internalChoiceExpr )+ )
        // CSPTree.g:728:7: ( '|~|' internalChoiceExpr )+
        {
        	// CSPTree.g:728:7: ( '|~|' internalChoiceExpr )+
        	int cnt50 = 0;
        	// Same one-or-more structure as synpred83, but for '|~|' and internalChoiceExpr, with
        	// cnt50 counting the pairs.
        	do 
        	{
        	    int alt50 = 2;
        	    switch ( input.LA(1) ) 
        	    {
        	    case 58:
        	    	{
        	        alt50 = 1;
        	        }
        	        break;

        	    }

        	    switch (alt50) 
        		{
        			case 1 :
        			    // CSPTree.g:728:9: '|~|' internalChoiceExpr
        			    {
        			    	Match(input,58,FOLLOW_58_in_synpred87_CSPTree1863); if (state.failed) return ;
        			    	PushFollow(FOLLOW_internalChoiceExpr_in_synpred87_CSPTree1865);
        			    	internalChoiceExpr();
        			    	state.followingStackPointer--;
        			    	if (state.failed) return ;

        			    }
        			    break;

        			default:
        			    if ( cnt50 >= 1 ) goto loop50;
        			    if (state.backtracking > 0) {state.failed = true; return ;}
        		            EarlyExitException eee =
        		                new EarlyExitException(50, input);
        		            throw eee;
        	    }
        	    cnt50++;
        	} while (true);

        	loop50:
        		;	// Stops C# compiler whinging that label 'loop50' has no statements


        }
    }
    // $ANTLR end synpred87_CSPTree

    // $ANTLR start synpred91_CSPTree
    public void synpred91_CSPTree_fragment() {
        // CSPTree.g:741:6: ( ID '~=' '<' additiveExpression ( ',' additiveExpression )* '>' )
        // CSPTree.g:741:7: ID '~=' '<' additiveExpression ( ',' additiveExpression )* '>'
        {
        	// Tests ID '~=' '<' followed by one or more comma-separated additiveExpressions and a
        	// closing '>', as in x ~= < e1 , e2 >.
        	Match(input,ID,FOLLOW_ID_in_synpred91_CSPTree1943); if (state.failed) return ;
        	Match(input,100,FOLLOW_100_in_synpred91_CSPTree1945); if (state.failed) return ;
        	Match(input,74,FOLLOW_74_in_synpred91_CSPTree1947); if (state.failed) return ;
        	PushFollow(FOLLOW_additiveExpression_in_synpred91_CSPTree1949);
        	additiveExpression();
        	state.followingStackPointer--;
        	if (state.failed) return ;
        	// CSPTree.g:741:37: ( ',' additiveExpression )*
        	do 
        	{
        	    // Only ',' (token 72) continues the list, so a single expression between the
        	    // brackets is valid.
        	    int alt51 = 2;
        	    switch ( input.LA(1) ) 
        	    {
        	    case 72:
        	    	{
        	        alt51 = 1;
        	        }
        	        break;

        	    }

        	    switch (alt51) 
        		{
        			case 1 :
        			    // CSPTree.g:741:39: ',' additiveExpression
        			    {
        			    	Match(input,72,FOLLOW_72_in_synpred91_CSPTree1952); if (state.failed) return ;
        			    	PushFollow(FOLLOW_additiveExpression_in_synpred91_CSPTree1954);
        			    	additiveExpression();
        			    	state.followingStackPointer--;
        			    	if (state.failed) return ;

        			    }
        			    break;

        			default:
        			    goto loop51;
        	    }
        	} while (true);

        	loop51:
        		;	// Stops C# compiler whining that label 'loop51' has no statements

        	// The closing '>' (token 75) is required. An unterminated list fails the whole
        	// fragment.
        	Match(input,75,FOLLOW_75_in_synpred91_CSPTree1959); if (state.failed) return ;

        }
    }
    // $ANTLR end synpred91_CSPTree

    // $ANTLR start synpred92_CSPTree
    public void synpred92_CSPTree_fragment() {
        // CSPTree.g:747:7: ( '[]' externalChoiceExpr )
        // CSPTree.g:747:9: '[]' externalChoiceExpr
        {
        	// Tests a single '[]' (token 55) externalChoiceExpr pair.
        	Match(input,55,FOLLOW_55_in_synpred92_CSPTree2057); if (state.failed) return ;
        	PushFollow(FOLLOW_externalChoiceExpr_in_synpred92_CSPTree2059);
        	externalChoiceExpr();
        	state.followingStackPointer--;
        	if (state.failed) return ;

        }
    }
    // $ANTLR end synpred92_CSPTree

    // $ANTLR start synpred93_CSPTree
    public void synpred93_CSPTree_fragment() {
        // CSPTree.g:746:5: ( ( '[]' externalChoiceExpr )+ )
        // CSPTree.g:746:7: ( '[]' externalChoiceExpr )+
        {
        	// CSPTree.g:746:7: ( '[]' externalChoiceExpr )+
        	int cnt52 = 0;
        	// Same one-or-more structure as synpred83, but for '[]' and externalChoiceExpr, with
        	// cnt52 counting the pairs.
        	do 
        	{
        	    int alt52 = 2;
        	    switch ( input.LA(1) ) 
        	    {
        	    case 55:
        	    	{
        	        alt52 = 1;
        	        }
        	        break;

        	    }

        	    switch (alt52) 
        		{
        			case 1 :
        			    // CSPTree.g:746:9: '[]' externalChoiceExpr
        			    {
        			    	Match(input,55,FOLLOW_55_in_synpred93_CSPTree2057); if (state.failed) return ;
        			    	PushFollow(FOLLOW_externalChoiceExpr_in_synpred93_CSPTree2059);
        			    	externalChoiceExpr();
        			    	state.followingStackPointer--;
        			    	if (state.failed) return ;

        			    }
        			    break;

        			default:
        			    // With no pair matched, the fragment fails while backtracking and
        			    // otherwise throws EarlyExitException for decision 52.
        			    if ( cnt52 >= 1 ) goto loop52;
        			    if (state.backtracking > 0) {state.failed = true; return ;}
        		            EarlyExitException eee =
        		                new EarlyExitException(52, input);
        		            throw eee;
        	    }
        	    cnt52++;
        	} while (true);

        	loop52:
        		;	// Stops C# compiler whinging that label 'loop52' has no statements


        }
    }
    // $ANTLR end synpred93_CSPTree

}
}
