    /*
     * Recognises CSP event expressions and builds their syntax trees, and holds the predicate
     * fragments the parser runs to test whether a given token sequence would match. eventM picks
     * one of five forms from a single lookahead token and always calls eventName; eventName then
     * calls additiveExpression once for each dotted part. All methods share the token stream
     * `input`, the tree `adaptor` and the `state` object. While `state.backtracking` is above
     * zero, failures are reported through `state.failed` instead of exceptions, and no trees are
     * built. Each call into a sub-rule is bracketed by PushFollow before it and a decrement of
     * `state.followingStackPointer` after it.
     */
    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Linq.Expressions;
    using System.IO;
	using Antlr.Runtime;
	using Antlr.Runtime.Tree;
	using OBLAVIK.Common;
	using OBLAVIK.Common.Classes.CSPExpressionClasses;
	using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
	using OBLAVIK.Common.Classes.DataStructure;
	using OBLAVIK.Common.Classes.ModuleInterface;
	using OBLAVIK.Common.Classes.CommandLineModuleInterface;
	using OBLAVIK.Common.Classes.LTS;
	using OBLAVIK.ModelChecking.CSP;

namespace  OBLAVIK.ModelChecking.CSP 
{

public partial class CSPTreeParser : Parser
{
    // $ANTLR start "eventM"
    public CSPTreeParser.eventM_return eventM()
    {
        // The result object carries the start and stop tokens and, outside backtracking, the
        // finished tree. Its Tree stays unset when the rule returns early or fails.
        CSPTreeParser.eventM_return retval = new CSPTreeParser.eventM_return();
        // The first lookahead token is recorded so that SetTokenBoundaries can later tie the tree
        // to the source span it covers.
        retval.Start = input.LT(1);
        // This stream position is the key under which the finally block memoizes the outcome while
        // backtracking.
        int eventM_StartIndex = input.Index();
        // Alternative 1 sets this root before it parses. Alternatives 2 to 5 set it only inside
        // their rewrite block, so it stays null on those paths while backtracking.
        CommonTree root_0 = null;
    
        IToken char_literal69 = null;
        IToken char_literal71 = null;
        IToken char_literal74 = null;
        IToken string_literal75 = null;
        IToken char_literal77 = null;
        IToken char_literal78 = null;
        IToken char_literal80 = null;
        IToken string_literal81 = null;
        IToken char_literal82 = null;
        IToken char_literal84 = null;
        CSPTreeParser.eventName_return eventName70 = default(CSPTreeParser.eventName_return);
    
        CSPTreeParser.eventName_return eventName73 = default(CSPTreeParser.eventName_return);
    
        CSPTreeParser.eventName_return eventName76 = default(CSPTreeParser.eventName_return);
    
        CSPTreeParser.eventName_return eventName79 = default(CSPTreeParser.eventName_return);
    
        CSPTreeParser.eventName_return eventName83 = default(CSPTreeParser.eventName_return);
    
    
        // These rewrite streams queue the matched tokens and subtrees for the tree rewrites below.
        // They are filled only when `state.backtracking` is zero.
        RewriteRuleTokenStream stream_106 = new RewriteRuleTokenStream(adaptor,"token 106");
        RewriteRuleTokenStream stream_105 = new RewriteRuleTokenStream(adaptor,"token 105");
        RewriteRuleTokenStream stream_104 = new RewriteRuleTokenStream(adaptor,"token 104");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleTokenStream stream_54 = new RewriteRuleTokenStream(adaptor,"token 54");
        RewriteRuleTokenStream stream_103 = new RewriteRuleTokenStream(adaptor,"token 103");
        RewriteRuleSubtreeStream stream_eventName = new RewriteRuleSubtreeStream(adaptor,"rule eventName");
        try
        {
            // While backtracking, a memo entry for this position under the key ALPHABET_NOTE makes
            // the rule return at once with an empty result. The finally block stores entries under
            // the same key.
            if ( (state.backtracking > 0) && AlreadyParsedRule(input, ALPHABET_NOTE) ) 
    	    {
    	    	return retval; 
    	    }
            // Debug//CSP.g:313:8: ( eventName | '<WL>' '(' eventName ')' -> ^( EVENT_WL_NODE eventName ) | '<SL>' '(' eventName ')' -> ^( EVENT_SL_NODE eventName ) | '<WF>' '(' eventName ')' -> ^( EVENT_WF_NODE eventName ) | '<SF>' '(' eventName ')' -> ^( EVENT_SF_NODE eventName ) )
            int alt29 = 5;
            // One token of lookahead chooses the alternative. Token 42 leads to a plain eventName,
            // 103 to alternative 2, and 104 to alternative 3. Note that 106 maps to alternative 4
            // and 105 to alternative 5, so the token numbers do not follow the order of the
            // alternatives.
            switch ( input.LA(1) ) 
            {
            case 42:
            	{
                alt29 = 1;
                }
                break;
            case 103:
            	{
                alt29 = 2;
                }
                break;
            case 104:
            	{
                alt29 = 3;
                }
                break;
            case 106:
            	{
                alt29 = 4;
                }
                break;
            case 105:
            	{
                alt29 = 5;
                }
                break;
            	default:
            	    // Any other token fails the rule. While backtracking it sets `state.failed`
            	    // and returns, so the caller can try another path. Otherwise it throws
            	    // NoViableAltException, which the catch below turns into a ParsingException.
            	    if (state.backtracking > 0) {state.failed = true; return retval;}
            	    NoViableAltException nvae = new NoViableAltException("", 79, 0, input);

            	    throw nvae;
            }

            switch (alt29) 
            {
                case 1 :
                    // Debug//CSP.g:314:8: eventName
                    {
                    	// In alternative 1 no rewrite happens: the eventName tree becomes the only
                    	// child of a nil root. RulePostProcessing later collapses that root down
                    	// to the child.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	// The follow set pushed here is used for error reporting inside eventName.
                    	// The decrement after the call pops it again.
                    	PushFollow(FOLLOW_eventName_in_eventM3050);
                    	eventName70 = eventName();
                    	state.followingStackPointer--;
                    	// Every match and sub-rule call is followed by a failure check, because
                    	// while backtracking a mismatch only sets the flag and does not throw.
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, eventName70.Tree);

                    }
                    break;
                case 2 :
                    // Debug//CSP.g:315:10: '<WL>' '(' eventName ')'
                    {
                    	// Alternative 2 needs, in order, token 103, token 53, an eventName and
                    	// token 54. Each token is queued for the rewrite only outside
                    	// backtracking.
                    	char_literal69=(IToken)Match(input,103,FOLLOW_103_in_eventM3056); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_103.Add(char_literal69);

                    	char_literal71=(IToken)Match(input,53,FOLLOW_53_in_eventM3058); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_53.Add(char_literal71);

                    	PushFollow(FOLLOW_eventName_in_eventM3060);
                    	eventName73 = eventName();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	// The eventName subtree is queued here, and it is the only element the
                    	// rewrite keeps.
                    	if ( state.backtracking == 0 ) stream_eventName.Add(eventName73.Tree);
                    	char_literal74=(IToken)Match(input,54,FOLLOW_54_in_eventM3062); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_54.Add(char_literal74);



                    	// AST REWRITE
                    	// elements:          eventName
                    	// token labels:      
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( state.backtracking == 0 ) {
                    	// The rewrite runs only outside backtracking. It discards the keyword and
                    	// parenthesis tokens and replaces root_0 with a fresh nil root that holds
                    	// ^(EVENT_WL_NODE eventName). The retval stream created next is not read
                    	// again.
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 316:8: -> ^( EVENT_WL_NODE eventName )
                    	{
                    	    // Debug//CSP.g:316:29: ^( EVENT_WL_NODE eventName )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // BecomeRoot puts a new EVENT_WL_NODE node over the empty nil root_1,
                    	    // and the single eventName subtree is then added as its child.
                    	    // Example: `<WL>(a)` yields (EVENT_WL_NODE (EVENT_NAME_NODE a)).
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EVENT_WL_NODE, "EVENT_WL_NODE"), root_1);

                    	    // NextTree returns the one subtree queued at the eventName call. A
                    	    // second call would find nothing left.
                    	    adaptor.AddChild(root_1, stream_eventName.NextTree());

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 3 :
                    // Debug//CSP.g:317:10: '<SL>' '(' eventName ')'
                    {
                    	// Alternative 3 has the same shape as alternative 2, with token 104 in
                    	// front and EVENT_SL_NODE as the resulting root.
                    	string_literal75=(IToken)Match(input,104,FOLLOW_104_in_eventM3075); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_104.Add(string_literal75);

                    	char_literal77=(IToken)Match(input,53,FOLLOW_53_in_eventM3077); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_53.Add(char_literal77);

                    	PushFollow(FOLLOW_eventName_in_eventM3079);
                    	eventName76 = eventName();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_eventName.Add(eventName76.Tree);
                    	char_literal77=(IToken)Match(input,54,FOLLOW_54_in_eventM3081); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_54.Add(char_literal77);



                    	// AST REWRITE
                    	// elements:          eventName
                    	// token labels:      
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 318:8: -> ^( EVENT_SL_NODE eventName )
                    	{
                    	    // Debug//CSP.g:318:29: ^( EVENT_SL_NODE eventName )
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
                    // Debug//CSP.g:319:10: '<WF>' '(' eventName ')'
                    {
                    	// Alternative 4 has the same shape, with token 106 in front and
                    	// EVENT_WF_NODE as the resulting root.
                    	char_literal78=(IToken)Match(input,106,FOLLOW_106_in_eventM3094); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_106.Add(char_literal78);

                    	char_literal80=(IToken)Match(input,53,FOLLOW_53_in_eventM3096); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_53.Add(char_literal80);

                    	PushFollow(FOLLOW_eventName_in_eventM3098);
                    	eventName79 = eventName();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_eventName.Add(eventName79.Tree);
                    	char_literal80=(IToken)Match(input,54,FOLLOW_54_in_eventM3100); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_54.Add(char_literal80);



                    	// AST REWRITE
                    	// elements:          eventName
                    	// token labels:      
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 320:8: -> ^( EVENT_WF_NODE eventName )
                    	{
                    	    // Debug//CSP.g:320:29: ^( EVENT_WF_NODE eventName )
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
                    // Debug//CSP.g:321:10: '<SF>' '(' eventName ')'
                    {
                    	// Alternative 5 has the same shape, with token 105 in front and
                    	// EVENT_SF_NODE as the resulting root.
                    	string_literal81=(IToken)Match(input,105,FOLLOW_105_in_eventM3113); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_105.Add(string_literal81);

                    	char_literal82=(IToken)Match(input,53,FOLLOW_53_in_eventM3115); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_53.Add(char_literal82);

                    	PushFollow(FOLLOW_eventName_in_eventM3117);
                    	eventName83 = eventName();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_eventName.Add(eventName83.Tree);
                    	char_literal84=(IToken)Match(input,54,FOLLOW_54_in_eventM3119); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_54.Add(char_literal84);



                    	// AST REWRITE
                    	// elements:          eventName
                    	// token labels:      
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 322:8: -> ^( EVENT_SF_NODE eventName )
                    	{
                    	    // Debug//CSP.g:322:29: ^( EVENT_SF_NODE eventName )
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
            // LT(-1) is the last token consumed, which is the closing token 54 or the end of the
            // eventName.
            retval.Stop = input.LT(-1);

            // The tree is finalised only outside backtracking. RulePostProcessing strips a nil
            // root that has one child, and the token boundaries record the span from Start to
            // Stop.
            if ( (state.backtracking == 0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }
        catch (RecognitionException re)
        {
            // Recognition errors are not recovered from here. They are rethrown as
            // ParsingException carrying the offending token, so any failure outside backtracking
            // ends the parse at the caller.
            string errorMsg = GetErrorMessage(re, tokenNames);
            throw new ParsingException(errorMsg, re.Token);
        }
        finally
        {
            // Only while backtracking is the outcome memoized for the start index, which lets a
            // later attempt at the same position return early through the check at the top of the
            // rule.
            if ( state.backtracking > 0 ) 
            {
                Memoize(input, ALPHABET_NOTE, eventM_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "eventM"

    // $ANTLR start "eventName"
    // Debug//CSP.g:365:1: eventName : ID ( '.' additiveExpression )* -> ^( EVENT_NAME_NODE ID ( additiveExpression )* ) ;
    public CSPTreeParser.eventName_return eventName()
    {
        // eventName parses an identifier followed by zero or more dot-separated expressions, and
        // produces one EVENT_NAME_NODE tree.
        CSPTreeParser.eventName_return retval = new CSPTreeParser.eventName_return();
        retval.Start = input.LT(1);
        int eventName_StartIndex = input.Index();
        CommonTree root_0 = null;
    
        IToken ID85 = null;
        IToken char_literal87 = null;
        CSPTreeParser.additiveExpression_return additiveExpression88 = default(CSPTreeParser.additiveExpression_return);
    
    
        RewriteRuleTokenStream stream_64 = new RewriteRuleTokenStream(adaptor,"token 64");
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleSubtreeStream stream_additiveExpression = new RewriteRuleSubtreeStream(adaptor,"rule additiveExpression");
        try
        {
            // The memo key here is ID. The same key is used by the Memoize call in the finally
            // block.
            if ( (state.backtracking > 0) && AlreadyParsedRule(input, ID) ) 
    	    {
    	    	return retval; 
    	    }
            // Debug//CSP.g:366:8: ( ID ( '.' additiveExpression )* -> ^( EVENT_NAME_NODE ID ( additiveExpression )* ) )
            // Debug//CSP.g:369:8: ID ( '.' additiveExpression )*
            {
            	// An identifier is required first. If it fails to match, the rule returns or
            	// throws before the loop starts.
            	ID85=(IToken)Match(input,ID,FOLLOW_ID_in_eventName3142); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_ID.Add(ID85);

            	// Debug//CSP.g:369:11: ( '.' additiveExpression )*
            	do 
            	{
            	    // Each pass of the loop looks at one token. Token 64, paired with '.' in the
            	    // grammar comment, continues the loop and any other token ends it. Example:
            	    // `c.1.x` runs two passes and stops at whatever follows `x`.
            	    int alt30 = 2;
            	    int LA30_0 = input.LA(1);

            	    if ( (LA30_0 == 64) )
            	    {
            	        alt30 = 1;
            	    }


            	    switch (alt30) 
            		{
            			case 1 :
            			    // Debug//CSP.g:369:12: '.' additiveExpression
            			    {
            			    	// The dot token is matched and queued, but the rewrite below never
            			    	// reads stream_64, so dots do not appear in the tree.
            			    	char_literal87=(IToken)Match(input,64,FOLLOW_64_in_eventName3146); if (state.failed) return retval; 
            			    	if ( state.backtracking == 0 ) stream_64.Add(char_literal87);

            			    	PushFollow(FOLLOW_additiveExpression_in_eventName3150);
            			    	additiveExpression88 = additiveExpression();
            			    	state.followingStackPointer--;
            			    	if (state.failed) return retval;
            			    	// Each expression tree is queued in input order so that the
            			    	// rewrite can add the trees as children in that same order.
            			    	if ( state.backtracking == 0 ) stream_additiveExpression.Add(additiveExpression88.Tree);

            			    }
            			    break;

            			default:
            			    goto loop30;
            	    }
            	} while (true);

            	loop30:
            		;	// Stops C# compiler whinging that label 'loop30' has no statements



            	// AST REWRITE
            	// elements:          ID, additiveExpression
            	// token labels:      
            	// rule labels:       retval
            	// token list labels: 
            	// rule list labels:  
            	// wildcard labels: 
            	if ( state.backtracking == 0 ) {
            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            	// The rewrite builds ^(EVENT_NAME_NODE ID additiveExpression*). Example: `c.1.x`
            	// gives EVENT_NAME_NODE with the children c, the tree for 1 and the tree for x.
            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// 370:8: -> ^( EVENT_NAME_NODE ID ( additiveExpression )* )
            	{
            	    // Debug//CSP.g:371:12: ^( EVENT_NAME_NODE ID ( additiveExpression )* )
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EVENT_NAME_NODE, "EVENT_NAME_NODE"), root_1);

            	    // NextNode makes a fresh tree node from the queued ID token.
            	    adaptor.AddChild(root_1, stream_ID.NextNode());
            	    // Debug//CSP.g:372:21: ( additiveExpression )*
            	    while ( stream_additiveExpression.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_additiveExpression.NextTree());

            	    }
            	    // Reset rewinds the stream's read position after it has been drained.
            	    stream_additiveExpression.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }
            retval.Stop = input.LT(-1);

            // As in eventM, the tree is finalised and given token boundaries only outside
            // backtracking.
            if ( (state.backtracking == 0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }
        catch (RecognitionException re)
        {
            // Recognition errors become a ParsingException carrying the offending token, the same
            // as in eventM.
            string errorMsg = GetErrorMessage(re, tokenNames);
            throw new ParsingException(errorMsg, re.Token);
        }
        finally
        {
            if ( state.backtracking > 0 ) 
            {
                // The outcome is memoized under key ID at the start index, and only while
                // backtracking.
                Memoize(input, ID, eventName_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "eventName"
    // $ANTLR start synpred35_CSPTree
    public void synpred35_CSPTree_fragment() {
        {
        	// This fragment matches the fixed sequence 50, 75, ID, an optional 76, INT and then
        	// 49. It builds no tree, and the first mismatch returns with `state.failed` set.
        	Match(input,50,FOLLOW_50_in_synpred35_CSPTree683); if (state.failed) return ;
        	Match(input,75,FOLLOW_75_in_synpred35_CSPTree685); if (state.failed) return ;
        	Match(input,ID,FOLLOW_ID_in_synpred35_CSPTree687); if (state.failed) return ;
        	// A single token of lookahead decides the optional part: token 76 is matched if
        	// present, and is otherwise skipped with no failure.
        	int alt37 = 2;
        	int LA37_0 = input.LA(1);

        	if ( (LA37_0 == 76) )
        	{
        	    alt37 = 1;
        	}
        	switch (alt37) 
        	{
        	    case 1 :
        	        {
        	        	Match(input,76,FOLLOW_76_in_synpred35_CSPTree691); if (state.failed) return ;

        	        }
        	        break;

        	}

        	Match(input,INT,FOLLOW_INT_in_synpred35_CSPTree694); if (state.failed) return ;
        	Match(input,49,FOLLOW_49_in_synpred35_CSPTree696); if (state.failed) return ;

        }
    }
    // $ANTLR end synpred35_CSPTree

    // $ANTLR start synpred37_CSPTree
    public void synpred37_CSPTree_fragment() {
        {
        	// This fragment shares the 50, 75, ID prefix with the previous one, but then needs
        	// exactly one token from a small set, followed by 49.
        	Match(input,50,FOLLOW_50_in_synpred37_CSPTree714); if (state.failed) return ;
        	Match(input,75,FOLLOW_75_in_synpred37_CSPTree716); if (state.failed) return ;
        	Match(input,ID,FOLLOW_ID_in_synpred37_CSPTree718); if (state.failed) return ;
        	input.LT(1);
        	// The set test accepts any token whose type lies in the inclusive range 77 to 78. On a
        	// match it consumes the token and clears the error-recovery and failure flags.
        	if ( (input.LA(1) >= 77 && input.LA(1) <= 78) ) 
        	{
        	    input.Consume();
        	    state.errorRecovery = false;
        	    state.failed = false;
        	}
        	else 
        	{
        	    // Outside backtracking a token outside the range throws MismatchedSetException,
        	    // which this fragment does not catch.
        	    if (state.backtracking > 0) {state.failed = true; return ;}
        	    MismatchedSetException mse = new MismatchedSetException(null,input);
        	    throw mse;
        	}



        	Match(input,49,FOLLOW_49_in_synpred37_CSPTree732); if (state.failed) return ;

        }
    }
    // $ANTLR end synpred37_CSPTree

    // $ANTLR start synpred38_CSPTree
    public void synpred38_CSPTree_fragment() {
        // Debug//CSP.g:534:8: ( statement )
        // Debug//CSP.g:534:8: statement
        {
        	// This fragment runs the whole statement rule at the current position. Only whether it
        	// fails matters here; its return value is discarded.
        	PushFollow(FOLLOW_statement_in_synpred38_CSPTree786);
        	statement();
        	state.followingStackPointer--;
        	if (state.failed) return ;

        }
    }
    // $ANTLR end synpred38_CSPTree

    // $ANTLR start synpred71_CSPTree
    public void synpred71_CSPTree_fragment() {
        // Debug//CSP.g:585:8: ( ';' statement )
        // Debug//CSP.g:585:8: ';' statement
        {
        	// This fragment requires token 95, paired with ';' in the grammar comment, and then a
        	// complete statement.
        	Match(input,95,FOLLOW_95_in_synpred71_CSPTree1467); if (state.failed) return ;
        	PushFollow(FOLLOW_statement_in_synpred71_CSPTree1471);
        	statement();
        	state.followingStackPointer--;
        	if (state.failed) return ;

        }
    }
    // $ANTLR end synpred71_CSPTree

    // $ANTLR start synpred76_CSPTree
    public void synpred76_CSPTree_fragment() {
        // Debug//CSP.g:598:8: ( '||' parallelExpr )
        // Debug//CSP.g:598:8: '||' parallelExpr
        {
        	// This fragment tests for exactly one occurrence of token 97, paired with '||' in the
        	// grammar comment, followed by a parallelExpr.
        	Match(input,97,FOLLOW_97_in_synpred76_CSPTree1686); if (state.failed) return ;
        	PushFollow(FOLLOW_parallelExpr_in_synpred76_CSPTree1688);
        	parallelExpr();
        	state.followingStackPointer--;
        	if (state.failed) return ;

        }
    }
    // $ANTLR end synpred76_CSPTree

    // $ANTLR start synpred77_CSPTree
    public void synpred77_CSPTree_fragment() {
        // Debug//CSP.g:598:8: ( '||' parallelExpr )+
        int cnt43 = 0;
        // This is the one-or-more form of the same pair. cnt43 counts completed passes, so `|| P
        // || Q` followed by any other token gives two passes and then exits.
        do 
        {
            int alt43 = 2;
            int LA43_0 = input.LA(1);

            if ( (LA43_0 == 97) )
            {
                alt43 = 1;
            }


            switch (alt43) 
        	{
        		case 1 :
        		    // Debug//CSP.g:598:9: '||' parallelExpr
        		    {
        		    	Match(input,97,FOLLOW_97_in_synpred77_CSPTree1686); if (state.failed) return ;
        		    	PushFollow(FOLLOW_parallelExpr_in_synpred77_CSPTree1688);
        		    	parallelExpr();
        		    	state.followingStackPointer--;
        		    	if (state.failed) return ;

        		    }
        		    break;

        		default:
        		    // Exit is allowed only after at least one pass. If the first token is not 97,
        		    // the fragment sets `state.failed` while backtracking and otherwise throws
        		    // EarlyExitException.
        		    if (cnt43 >= 1) goto loop43;
        		    if (state.backtracking > 0) {state.failed = true; return ;}
        	            EarlyExitException eee = new EarlyExitException(91, input);
        	            throw eee;
            }
            cnt43++;
        } while (true);

        loop43:
        	;	// Stops C# compiler whining that label 'loop43' has no statements

    }
    // $ANTLR end synpred77_CSPTree

    // $ANTLR start synpred81_CSPTree
    public void synpred81_CSPTree_fragment() {
        // Debug//CSP.g:611:8: ( '|~|' internalChoiceExpr )
        // Debug//CSP.g:611:8: '|~|' internalChoiceExpr
        {
        	// This fragment requires token 59, paired with '|~|' in the grammar comment, followed
        	// by an internalChoiceExpr.
        	Match(input,59,FOLLOW_59_in_synpred81_CSPTree1819); if (state.failed) return ;
        	PushFollow(FOLLOW_internalChoiceExpr_in_synpred81_CSPTree1821);
        	internalChoiceExpr();
        	state.followingStackPointer--;
        	if (state.failed) return ;

        }
    }
    // $ANTLR end synpred81_CSPTree

    // $ANTLR start synpred82_CSPTree
    public void synpred82_CSPTree_fragment() {
        // Debug//CSP.g:611:8: ( '|~|' internalChoiceExpr )+
        int cnt45 = 0;
        // This is the one-or-more form of the '|~|' pair. cnt45 counts the passes that succeed.
        do 
        {
            int alt45 = 2;
            int LA45_0 = input.LA(1);

            if ( (LA45_0 == 59) )
            {
                alt45 = 1;
            }


            switch (alt45) 
        	{
        		case 1 :
        		    // Debug//CSP.g:611:9: '|~|' internalChoiceExpr
        		    {
        		    	Match(input,59,FOLLOW_59_in_synpred82_CSPTree1819); if (state.failed) return ;
        		    	PushFollow(FOLLOW_internalChoiceExpr_in_synpred82_CSPTree1821);
        		    	internalChoiceExpr();
        		    	state.followingStackPointer--;
        		    	if (state.failed) return ;

        		    }
        		    break;

        		default:
        		    // With zero passes the fragment fails, either by setting the flag while
        		    // backtracking or by throwing EarlyExitException. After one or more passes any
        		    // other token ends the loop normally.
        		    if (cnt45 >= 1) goto loop45;
        		    if (state.backtracking > 0) {state.failed = true; return ;}
        	            EarlyExitException eee = new EarlyExitException(95, input);
        	            throw eee;
            }
            cnt45++;
        } while (true);

        loop45:
        	;	// Stops C# compiler whining that label 'loop45' has no statements

    }
    // $ANTLR end synpred82_CSPTree

    // $ANTLR start synpred86_CSPTree
    public void synpred86_CSPTree_fragment() {
        // Debug//CSP.g:626:8: ( ID '=' '[' additiveExpression ( ',' additiveExpression )* ']' )
        // Debug//CSP.g:626:8: ID '=' '[' additiveExpression ( ',' additiveExpression )* ']'
        {
        	// This fragment matches an ID, token 99 and token 73, which the grammar comment pairs
        	// with '=' and '['. An additiveExpression must follow.
        	Match(input,ID,FOLLOW_ID_in_synpred86_CSPTree1899); if (state.failed) return ;
        	Match(input,99,FOLLOW_99_in_synpred86_CSPTree1901); if (state.failed) return ;
        	Match(input,73,FOLLOW_73_in_synpred86_CSPTree1903); if (state.failed) return ;
        	PushFollow(FOLLOW_additiveExpression_in_synpred86_CSPTree1905);
        	additiveExpression();
        	state.followingStackPointer--;
        	if (state.failed) return ;
        	// Debug//CSP.g:626:39: ( ',' additiveExpression )*
        	do 
        	{
        	    int alt46 = 2;
        	    int LA46_0 = input.LA(1);

        	    // Further expressions are optional, each introduced by token 71, so `v = [1]` and
        	    // `v = [1, 2, 3]` both pass this loop. The second runs two passes.
        	    if ( (LA46_0 == 71) )
        	    {
        	        alt46 = 1;
        	    }


        	    switch (alt46) 
        		{
        			case 1 :
        			    // Debug//CSP.g:626:40: ',' additiveExpression
        			    {
        			    	Match(input,71,FOLLOW_71_in_synpred86_CSPTree1908); if (state.failed) return ;
        			    	PushFollow(FOLLOW_additiveExpression_in_synpred86_CSPTree1910);
        			    	additiveExpression();
        			    	state.followingStackPointer--;
        			    	if (state.failed) return ;

        			    }
        			    break;

        			default:
        			    goto loop46;
        	    }
        	} while (true);

        	loop46:
        		;	// Stops C# compiler whinging that label 'loop46' has no statements

        	// The closing token 74 is required. A list that is not closed fails here even if every
        	// expression inside it matched.
        	Match(input,74,FOLLOW_74_in_synpred86_CSPTree1915); if (state.failed) return ;

        }
    }
    // $ANTLR end synpred86_CSPTree

    // $ANTLR start synpred88_CSPTree
    public void synpred88_CSPTree_fragment() {
        // Debug//CSP.g:640:8: ( '[]' externalChoiceExpr )
        // Debug//CSP.g:640:8: '[]' externalChoiceExpr
        {
        	// This fragment requires token 56, paired with '[]' in the grammar comment, followed
        	// by an externalChoiceExpr.
        	Match(input,56,FOLLOW_56_in_synpred88_CSPTree2062); if (state.failed) return ;
        	PushFollow(FOLLOW_externalChoiceExpr_in_synpred88_CSPTree2064);
        	externalChoiceExpr();
        	state.followingStackPointer--;
        	if (state.failed) return ;

        }
    }
    // $ANTLR end synpred88_CSPTree

    // $ANTLR start synpred89_CSPTree
    public void synpred89_CSPTree_fragment() {
        // Debug//CSP.g:640:8: ( '[]' externalChoiceExpr )+
        int cnt47 = 0;
        // This is the one-or-more form of the '[]' pair. cnt47 counts the successful passes, and
        // the loop stops at the first token other than 56.
        do 
        {
            int alt47 = 2;
            int LA47_0 = input.LA(1);

            if ( (LA47_0 == 56) )
            {
                alt47 = 1;
            }


            switch (alt47) 
        	{
        		case 1 :
        		    // Debug//CSP.g:640:9: '[]' externalChoiceExpr
        		    {
        		    	Match(input,56,FOLLOW_56_in_synpred89_CSPTree2062); if (state.failed) return ;
        		    	PushFollow(FOLLOW_externalChoiceExpr_in_synpred89_CSPTree2064);
        		    	externalChoiceExpr();
        		    	state.followingStackPointer--;
        		    	if (state.failed) return ;

        		    }
        		    break;

        		default:
        		    // Zero passes is a failure, either through the flag while backtracking or
        		    // through EarlyExitException. One or more passes exits the loop normally.
        		    if (cnt47 >= 1) goto loop47;
        		    if (state.backtracking > 0) {state.failed = true; return ;}
        	            EarlyExitException eee = new EarlyExitException(99, input);
        	            throw eee;
            }
            cnt47++;
        } while (true);

        loop47:
        	;	// Stops C# compiler whining that label 'loop47' has no statements

    }
    // $ANTLR end synpred89_CSPTree
}
}
