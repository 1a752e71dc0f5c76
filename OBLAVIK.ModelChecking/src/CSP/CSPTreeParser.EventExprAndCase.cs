/*
 * Parses three rules of the CSP process grammar from the token stream into ANTLR CommonTree nodes:
 * an event prefix, a case construct and a single case guard. eventExpr looks at one or two tokens
 * to choose between two branches. One builds an EVENT_NODE holding the event, the channel
 * expression and any block; the other falls through to caseExpr. caseExpr likewise builds a
 * CASE_PROCESS_NODE of one or more caseCondition subtrees plus an optional else branch, or falls
 * through to ifExpr. All three share the parser's input, state, adaptor and follow stack. They
 * memoize outcomes while backtracking, build trees only when not backtracking, and rethrow any
 * RecognitionException as a ParsingException.
 */
using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;


namespace  OBLAVIK.ModelChecking.CSP 
{
using OBLAVIK.Common.Classes;

	using Antlr.Runtime;
	using Hashtable = System.Collections.Hashtable;
	using IList = System.Collections.IList;
	using ArrayList = System.Collections.ArrayList;
	using Stack = Antlr.Runtime.Collections.StackList;
	using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
	using OBLAVIK.Common.Classes.ModuleInterface;
	using OBLAVIK.Common.Classes.SemanticModels;
	

	public partial class CSPTreeParser : Parser
	{
	    // $ANTLR start eventExpr
	    // Dummy.g:184:1: eventExpr : ( eventM ( block )? '->' channelExpr -> ^( EVENT_NODE eventM channelExpr ( block )? ) | caseExpr -> caseExpr );
	    public CSPTreeParser.eventExpr_return eventExpr() // throws RecognitionException [1]
	    {   
	        // retval carries Start, Stop and Tree back to the caller; Start is the first lookahead
	        // token, read before anything is consumed.
	        CSPTreeParser.eventExpr_return retval = new CSPTreeParser.eventExpr_return();
	        retval.Start = input.LT(1);
	        // The input index at entry is the key under which Memoize records this rule's outcome
	        // while backtracking.
	        int eventExpr_StartIndex = input.Index();
	        CommonTree root_0 = null;

	        IToken string_literal69 = null;
	        CSPTreeParser.eventM_return eventM68 = default(CSPTreeParser.eventM_return);

	        CSPTreeParser.block_return block70 = default(CSPTreeParser.block_return);

	        CSPTreeParser.channelExpr_return channelExpr71 = default(CSPTreeParser.channelExpr_return);

	        CSPTreeParser.caseExpr_return caseExpr72 = default(CSPTreeParser.caseExpr_return);


	        // These streams gather the pieces matched by the event branch so the rewrite can
	        // rearrange them into one EVENT_NODE; they are filled only when not backtracking.
	        RewriteRuleTokenStream stream_59 = new RewriteRuleTokenStream(adaptor,"token 59");
	        RewriteRuleSubtreeStream stream_eventM = new RewriteRuleSubtreeStream(adaptor,"rule eventM");
	        RewriteRuleSubtreeStream stream_channelExpr = new RewriteRuleSubtreeStream(adaptor,"rule channelExpr");
	        RewriteRuleSubtreeStream stream_block = new RewriteRuleSubtreeStream(adaptor,"rule block");
	        // Pushes a context label onto the shared paraphrases stack; it is popped further down
	        // only when the rule completes normally outside backtracking.
	        paraphrases.Push("in event definition"); 
	        try 
    	    {
    	    	// While backtracking, a rule already tried at this index returns at once, reusing
    	    	// the recorded outcome instead of parsing the same tokens again.
    	    	if ( (state.backtracking > 0) && AlreadyParsedRule(input, 35) ) 
    	    	{
    	    	    return retval; 
    	    	}
    	        // Dummy.g:185:2: ( eventM ( block )? '->' channelExpr -> ^( EVENT_NODE eventM channelExpr ( block )? ) | caseExpr -> caseExpr )
    	        int alt31 = 2;
    	        // alt31 ends up 1 for an event prefix and 2 for the caseExpr fall-through.
    	        int LA31_0 = input.LA(1);

    	        // An ID start is ambiguous, so the second token decides: ID followed by 59, 63 or
    	        // 74 picks the event branch, while ID followed by INT, another ID or end of input
    	        // (-1) goes to caseExpr.
    	        if ( (LA31_0 == ID) )
    	        {
    	            int LA31_1 = input.LA(2);

    	            if ( (LA31_1 == -1 || LA31_1 == ID || LA31_1 == INT || LA31_1 == 48 || (LA31_1 >= 52 && LA31_1 <= 56) || LA31_1 == 58 || LA31_1 == 75 || (LA31_1 >= 77 && LA31_1 <= 79) || LA31_1 == 87 || LA31_1 == 89 || LA31_1 == 93 || LA31_1 == 98 || (LA31_1 >= 102 && LA31_1 <= 103) || LA31_1 == 110) )
    	            {
    	                alt31 = 2;
    	            }
    	            else if ( (LA31_1 == 59 || LA31_1 == 63 || LA31_1 == 74) )
    	            {
    	                alt31 = 1;
    	            }
    	            else 
    	            {
    	                // While backtracking a failure is signalled through state.failed instead
    	                // of an exception, so the calling decision can try another alternative.
    	                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	                NoViableAltException nvae_d31s1 =
    	                    new NoViableAltException("", 66, 1, input);

    	                throw nvae_d31s1;
    	            }
    	        }
    	        else if ( (LA31_0 == 104 || (LA31_0 >= 105 && LA31_0 <= 107)) )
    	        {
    	            // First tokens 104 to 107 can only start an event, so one token of lookahead
    	            // is enough.
    	            alt31 = 1;
    	        }
    	        else if ( (LA31_0 == 52 || LA31_0 == 109 || (LA31_0 >= 111 && LA31_0 <= 112) || LA31_0 == 95) )
    	        {
    	            // These first tokens, including 109, which caseExpr checks for its own case
    	            // branch, go to caseExpr.
    	            alt31 = 2;
    	        }
    	        else 
    	        {
    	            if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	            NoViableAltException nvae_d31s0 =
    	                new NoViableAltException("", 66, 0, input);

    	            throw nvae_d31s0;
    	        }
    	        switch (alt31) 
    	        {
    	            case 1 :
    	                // Dummy.g:185:4: eventM ( block )? '->' channelExpr
    	                {
    	                	// PushFollow records where parsing resumes for error recovery inside
    	                	// eventM; decrementing followingStackPointer afterwards pops that
    	                	// entry again.
    	                	PushFollow(FOLLOW_eventM_in_eventExpr2720);
    	                	eventM68 = eventM();
    	                	state.followingStackPointer--;
    	                	if (state.failed) return retval; 
    	                	// Subtrees are kept only outside backtracking, because speculative
    	                	// passes build no trees.
    	                	if ( (state.backtracking==0) ) stream_eventM.Add(eventM68.Tree);
    	                	// Dummy.g:185:11: ( block )?
    	                	int alt30 = 2;
    	                	// The block is present only when the next token is 74; otherwise
    	                	// parsing moves straight on to the required token 59.
    	                	int LA30_0 = input.LA(1);

    	                	if ( (LA30_0 == 74) )
    	                	{
    	                	    alt30 = 1;
    	                	}
    	                	switch (alt30) 
    	                	{
    	                	    case 1 :
    	                	        // Dummy.g:0:0: block
    	                	        {
    	                	        	PushFollow(FOLLOW_block_in_eventExpr2723);
    	                	        	block70 = block();
    	                	        	state.followingStackPointer--;
    	                	        	if (state.failed) return retval; 
    	                	        	if ( (state.backtracking==0) ) stream_block.Add(block70.Tree);

    	                	        }
    	                	        break;

    	                	}

    	                	// Token 59 is mandatory after the event and any block; a mismatch sets
    	                	// state.failed while backtracking or throws otherwise.
    	                	string_literal69 = (IToken)Match(input,59,FOLLOW_59_in_eventExpr2727); if (state.failed) return retval; 
    	                	if ( state.backtracking == 0 ) stream_59.Add(string_literal69);

    	                	PushFollow(FOLLOW_channelExpr_in_eventExpr2729);
    	                	channelExpr71 = channelExpr();
    	                	state.followingStackPointer--;
    	                	if (state.failed) return retval; 
    	                	if ( (state.backtracking==0) ) stream_channelExpr.Add(channelExpr71.Tree);


    	                	// AST REWRITE
    	                	// elements:          channelExpr, eventM, block
    	                	// token labels:      
    	                	// rule labels:       retval
    	                	// token list labels: 
    	                	// rule list labels:  
    	                	// wildcard labels: 
    	                	if ( (state.backtracking==0) )
    	                	{retval.Tree = root_0;
    	                	new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

    	                	// The rewrite starts from a nil root so the new EVENT_NODE can be
    	                	// attached as its only child.
    	                	root_0 = (CommonTree)adaptor.GetNilNode();
    	                	// 186:3: -> ^( EVENT_NODE eventM channelExpr ( block )? )
    	                	{
    	                	    // Dummy.g:186:6: ^( EVENT_NODE eventM channelExpr ( block )? )
    	                	    {
    	                	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	                	    // The children of EVENT_NODE come in a fixed order: event, channel
    	                	    // expression, then the block if one was parsed. In the source the
    	                	    // block comes before the channel expression, so code reading this
    	                	    // tree must expect the block last.
    	                	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EVENT_NODE, "EVENT_NODE"), root_1);

    	                	    adaptor.AddChild(root_1, stream_eventM.NextTree());
    	                	    adaptor.AddChild(root_1, stream_channelExpr.NextTree());
    	                	    // Dummy.g:186:38: ( block )?
    	                	    if ( stream_block.HasNext() )
    	                	    {
    	                	        adaptor.AddChild(root_1, stream_block.NextTree());

    	                	    }
    	                	    // At most one block was added, so the node ends up with two or
    	                	    // three children.
    	                	    stream_block.Reset();

    	                	    adaptor.AddChild(root_0, root_1);
    	                	    }

    	                	}

    	                	retval.Tree = root_0;retval.Tree = root_0;}
    	                }
    	                break;
    	            case 2 :
    	                // Dummy.g:187:4: caseExpr
    	                {
    	                	// The caseExpr branch passes caseExpr's tree through unchanged under a
    	                	// nil root.
    	                	root_0 = (CommonTree)adaptor.GetNilNode();

    	                	PushFollow(FOLLOW_caseExpr_in_eventExpr2747);
    	                	caseExpr72 = caseExpr();
    	                	state.followingStackPointer--;
    	                	if (state.failed) return retval;
    	                	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, caseExpr72.Tree);

    	                }
    	                break;

    	        }
    	        // Stop is the last token consumed, so Start to Stop spans every token this rule
    	        // matched.
    	        retval.Stop = input.LT(-1);

    	        // RulePostProcessing collapses a nil root holding one child to that child, so the
    	        // result is the EVENT_NODE or caseExpr's own tree rather than a nil wrapper. The
    	        // token boundaries are then recorded on that tree.
    	        if ( (state.backtracking==0) )
    	        {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

    	        if ( state.backtracking == 0 ) 
    	        {
    	            paraphrases.Pop();
    	        }

    	    }
    	    catch (RecognitionException ex) 
    	    {
    	        // Recognition errors leave this rule as ParsingException, built from the formatted
    	        // message and the offending token.
    	        string errorMsg = GetErrorMessage( ex, tokenNames );
    			throw new ParsingException(errorMsg, ex.Token);
    	    }
    	    finally 
    	    {
    	    	// Memoizing in finally records both successes and failures under rule 35 at the
    	    	// start index, including the early returns.
    	    	if ( state.backtracking > 0 ) 
    	    	{
    	    	    Memoize(input, 35, eventExpr_StartIndex); 
    	    	}
            }
            return retval;
        }
        // $ANTLR end eventExpr


        // $ANTLR start caseExpr
        // Dummy.g:190:1: caseExpr : ( 'case' '{' ( caseCondition )+ ( 'elsec' '->' interleaveExpr )? '}' -> ^( CASE_PROCESS_NODE ( caseCondition )+ ( interleaveExpr )? ) | ifExpr -> ifExpr );
        public CSPTreeParser.caseExpr_return caseExpr() // throws RecognitionException [1]
        {   
            // Same return structure as eventExpr; this rule is memoized under index 36.
            CSPTreeParser.caseExpr_return retval = new CSPTreeParser.caseExpr_return();
            retval.Start = input.LT(1);
            int caseExpr_StartIndex = input.Index();
            CommonTree root_0 = null;

            IToken string_literal73 = null;
            IToken char_literal74 = null;
            IToken string_literal76 = null;
            IToken string_literal77 = null;
            IToken char_literal79 = null;
            CSPTreeParser.caseCondition_return caseCondition75 = default(CSPTreeParser.caseCondition_return);

            CSPTreeParser.interleaveExpr_return interleaveExpr78 = default(CSPTreeParser.interleaveExpr_return);

            CSPTreeParser.ifExpr_return ifExpr80 = default(CSPTreeParser.ifExpr_return);


            RewriteRuleTokenStream stream_109 = new RewriteRuleTokenStream(adaptor,"token 109");
            RewriteRuleTokenStream stream_110 = new RewriteRuleTokenStream(adaptor,"token 110");
            RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream(adaptor,"token 74");
            RewriteRuleTokenStream stream_100 = new RewriteRuleTokenStream(adaptor,"token 100");
            RewriteRuleTokenStream stream_75 = new RewriteRuleTokenStream(adaptor,"token 75");
            // caseCondition may be added many times in source order; the interleaveExpr stream is
            // declared, but the else branch is later read through its own stream.
            RewriteRuleSubtreeStream stream_caseCondition = new RewriteRuleSubtreeStream(adaptor,"rule caseCondition");
            RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
            // Pushes this rule's context label; as in eventExpr it is popped only on a normal
            // return outside backtracking.
            paraphrases.Push("in case process"); 
            try 
    	    {
    	    	if ( (state.backtracking > 0) && AlreadyParsedRule(input, 36) ) 
    	    	{
    	    	    return retval; 
    	    	}
    	        // Dummy.g:191:2: ( 'case' '{' ( caseCondition )+ ( 'elsec' '->' interleaveExpr )? '}' -> ^( CASE_PROCESS_NODE ( caseCondition )+ ( interleaveExpr )? ) | ifExpr -> ifExpr )
    	        int alt35 = 2;
    	        // One token decides: 109 selects the case construct, while 41, 52, 95, 111 and 112
    	        // fall through to ifExpr.
    	        int LA35_0 = input.LA(1);

    	        if ( (LA35_0 == 109) )
    	        {
    	            alt35 = 1;
    	        }
    	        else if ( (LA35_0 == 41 || LA35_0 == 52 || LA35_0 == 95 || (LA35_0 >= 111 && LA35_0 <= 112)) )
    	        {
    	            alt35 = 2;
    	        }
    	        else 
    	        {
    	            if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	            NoViableAltException nvae_d35s0 =
    	                new NoViableAltException("", 69, 0, input);

    	            throw nvae_d35s0;
    	        }
    	        switch (alt35) 
    	        {
    	            case 1 :
    	                // Dummy.g:191:4: 'case' '{' ( caseCondition )+ ( 'elsec' '->' interleaveExpr )? '}'
    	                {
    	                	// The case branch requires token 109 and then token 74 before any
    	                	// condition.
    	                	string_literal73 = (IToken)Match(input,109,FOLLOW_109_in_caseExpr2769); if (state.failed) return retval; 
    	                	if ( state.backtracking == 0 ) stream_109.Add(string_literal73);

    	                	char_literal74 = (IToken)Match(input,74,FOLLOW_74_in_caseExpr2779); if (state.failed) return retval; 
    	                	if ( state.backtracking == 0 ) stream_74.Add(char_literal74);

    	                	// Dummy.g:191:14: ( caseCondition )+
    	                	int cnt32 = 0;
    	                	// cnt32 counts parsed conditions; the one-or-more loop runs until the
    	                	// next token cannot start a condition.
    	                	bool done32 = false;
    	                	for ( ; ; ) 
    	                	{
    	                	    int alt32 = 2;
    	                	    int LA32_0 = input.LA(1);

    	                	    // A condition may begin with ID, INT or one of the listed tokens,
    	                	    // which are the possible first tokens of conditionalOrExpression.
    	                	    if ( (LA32_0 == ID || LA32_0 == INT || LA32_0 == 52 || LA32_0 == 56 || (LA32_0 >= 77 && LA32_0 <= 79) || LA32_0 == 87 || LA32_0 == 93) )
    	                	    {
    	                	        alt32 = 1;
    	                	    }


    	                	    switch (alt32) 
    	                		{
    	                			case 1 :
    	                			    // Dummy.g:0:0: caseCondition
    	                			    {
    	                			    	PushFollow(FOLLOW_caseCondition_in_caseExpr2784);
    	                			    	caseCondition75 = caseCondition();
    	                			    	state.followingStackPointer--;
    	                			    	if (state.failed) return retval; 
    	                			    	if ( (state.backtracking==0) ) stream_caseCondition.Add(caseCondition75.Tree);

    	                			    }
    	                			    break;

    	                			default:
    	                			    // Worked case: after two conditions cnt32 is 2, so a token
    	                			    // that cannot start a condition ends the loop. With zero
    	                			    // conditions the rule fails instead, through state.failed
    	                			    // when backtracking or an EarlyExitException otherwise.
    	                			    if ( cnt32 >= 1 ) { done32 = true; break; }
    	                			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	                		            EarlyExitException eee =
    	                		                new EarlyExitException(67, input);
    	                		            throw eee;
    	                	    }
    	                	    if ( done32 ) break;
    	                	    // The counter rises only after a condition was fully parsed, so a
    	                	    // failed condition never counts.
    	                	    cnt32++;
    	                	}

    	                	// Dummy.g:191:29: ( 'elsec' '->' interleaveExpr )?
    	                	int alt33 = 2;
    	                	// An else branch is parsed only when the next token is 110; it then
    	                	// needs token 100 and an interleaveExpr.
    	                	int LA33_0 = input.LA(1);

    	                	if ( (LA33_0 == 110) )
    	                	{
    	                	    alt33 = 1;
    	                	}
    	                	switch (alt33) 
    	                	{
    	                	    case 1 :
    	                	        // Dummy.g:191:30: 'elsec' '->' interleaveExpr
    	                	        {
    	                	        	string_literal76 = (IToken)Match(input,110,FOLLOW_110_in_caseExpr2790); if (state.failed) return retval; 
    	                	        	if ( state.backtracking == 0 ) stream_110.Add(string_literal76);

    	                	        	string_literal77 = (IToken)Match(input,100,FOLLOW_100_in_caseExpr2792); if (state.failed) return retval; 
    	                	        	if ( state.backtracking == 0 ) stream_100.Add(string_literal77);

    	                	        	PushFollow(FOLLOW_interleaveExpr_in_caseExpr2796);
    	                	        	interleaveExpr78 = interleaveExpr();
    	                	        	state.followingStackPointer--;
    	                	        	if (state.failed) return retval; 
    	                	        	if ( (state.backtracking==0) ) stream_interleaveExpr.Add(interleaveExpr78.Tree);

    	                	        }
    	                	        break;

    	                	}

    	                	// The closing token 75 is required whether or not an else branch was
    	                	// present.
    	                	char_literal79 = (IToken)Match(input,75,FOLLOW_75_in_caseExpr2804); if (state.failed) return retval; 
    	                	if ( state.backtracking == 0 ) stream_75.Add(char_literal79);



    	                	// AST REWRITE
    	                	// elements:          caseCondition, elsec
    	                	// token labels:      
    	                	// rule labels:       elsec, retval
    	                	// token list labels: 
    	                	// rule list labels:  
    	                	// wildcard labels: 
    	                	if ( (state.backtracking==0) )
    	                	{retval.Tree = root_0;
    	                	new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);
    	                	// The else tree gets its own stream. When no else branch was parsed,
    	                	// interleaveExpr78 is still null and the stream stays empty, so the
    	                	// optional child is left out.
    	                	RewriteRuleSubtreeStream stream_elsec = new RewriteRuleSubtreeStream(adaptor, "token elsec", interleaveExpr78!=null ? interleaveExpr78.Tree : null);

    	                	root_0 = (CommonTree)adaptor.GetNilNode();
    	                	// 193:3: -> ^( CASE_PROCESS_NODE ( caseCondition )+ ( interleaveExpr )? )
    	                	{
    	                	    // Dummy.g:193:6: ^( CASE_PROCESS_NODE ( caseCondition )+ ( interleaveExpr )? )
    	                	    {
    	                	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	                	    // BecomeRoot makes a fresh CASE_PROCESS_NODE the parent of
    	                	    // everything added below.
    	                	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CASE_PROCESS_NODE, "CASE_PROCESS_NODE"), root_1);

    	                	    // Keeps the one-or-more rule in the tree: an empty condition
    	                	    // stream throws RewriteEarlyExitException.
    	                	    if ( !(stream_caseCondition.HasNext()) ) {
    	                	        throw new RewriteEarlyExitException();
    	                	    }
    	                	    // Conditions are attached in parse order and the else branch
    	                	    // follows them. For example, three conditions and an else give
    	                	    // four children with the else last, and without an else the last
    	                	    // child is a condition.
    	                	    while ( stream_caseCondition.HasNext() )
    	                	    {
    	                	        adaptor.AddChild(root_1, stream_caseCondition.NextTree());

    	                	    }
    	                	    stream_caseCondition.Reset();
    	                	    // Dummy.g:193:25: ( interleaveExpr )?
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
    	                break;
    	            case 2 :
    	                // Dummy.g:194:4: ifExpr
    	                {
    	                	// The ifExpr branch passes ifExpr's tree through unchanged under a nil
    	                	// root.
    	                	root_0 = (CommonTree)adaptor.GetNilNode();

    	                	PushFollow(FOLLOW_ifExpr_in_caseExpr2834);
    	                	ifExpr80 = ifExpr();
    	                	state.followingStackPointer--;
    	                	if (state.failed) return retval;
    	                	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, ifExpr80.Tree);

    	                }
    	                break;

    	        }
    	        retval.Stop = input.LT(-1);

    	        // As in eventExpr, a nil root holding one child collapses to that child before the
    	        // token span is recorded.
    	        if ( (state.backtracking==0) )
    	        {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

    	        if ( state.backtracking == 0 ) 
    	        {
    	            paraphrases.Pop();
    	        }

    	    }
    	    catch (RecognitionException ex) 
    	    {
    	        string errorMsg = GetErrorMessage( ex, tokenNames );
    			throw new ParsingException(errorMsg, ex.Token);
    	    }
    	    finally 
    	    {
    	    	// Both outcomes of a backtracking attempt are memoized under rule 36 at the start
    	    	// index.
    	    	if ( state.backtracking > 0 ) 
    	    	{
    	    	    Memoize(input, 36, caseExpr_StartIndex); 
    	    	}
            }
            return retval;
        }
        // $ANTLR end caseExpr


        // $ANTLR start caseCondition
        // Dummy.g:197:1: caseCondition : conditionalOrExpression '->' interleaveExpr -> ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr ) ;
        public CSPTreeParser.caseCondition_return caseCondition() // throws RecognitionException [1]
        {   
            // Parses one guard and the process it selects; memoized under index 37. Unlike the
            // other two rules it pushes no paraphrase.
            CSPTreeParser.caseCondition_return retval = new CSPTreeParser.caseCondition_return();
            retval.Start = input.LT(1);
            int caseCondition_StartIndex = input.Index();
            CommonTree root_0 = null;

            IToken string_literal82 = null;
            CSPTreeParser.conditionalOrExpression_return conditionalOrExpression81 = default(CSPTreeParser.conditionalOrExpression_return);

            CSPTreeParser.interleaveExpr_return interleaveExpr83 = default(CSPTreeParser.interleaveExpr_return);


            RewriteRuleTokenStream stream_100 = new RewriteRuleTokenStream(adaptor,"token 100");
            RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
            RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
            try 
    	    {
    	    	if ( (state.backtracking > 0) && AlreadyParsedRule(input, 37) ) 
    	    	{
    	    	    return retval; 
    	    	}
    	        // Dummy.g:198:2: ( conditionalOrExpression '->' interleaveExpr -> ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr ) )
    	        // Dummy.g:198:4: conditionalOrExpression '->' interleaveExpr
    	        {
    	        	// A fixed sequence with no alternatives: condition, token 100, then
    	        	// interleaveExpr. Any failure while backtracking returns early with
    	        	// state.failed set.
    	        	PushFollow(FOLLOW_conditionalOrExpression_in_caseCondition2847);
    	        	conditionalOrExpression81 = conditionalOrExpression();
    	        	state.followingStackPointer--;
    	        	if (state.failed) return retval; 
    	        	if ( (state.backtracking==0) ) stream_conditionalOrExpression.Add(conditionalOrExpression81.Tree);
    	        	string_literal82 = (IToken)Match(input,100,FOLLOW_100_in_caseCondition2849); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) stream_100.Add(string_literal82);

    	        	PushFollow(FOLLOW_interleaveExpr_in_caseCondition2851);
    	        	interleaveExpr83 = interleaveExpr();
    	        	state.followingStackPointer--;
    	        	if (state.failed) return retval; 
    	        	if ( (state.backtracking==0) ) stream_interleaveExpr.Add(interleaveExpr83.Tree);


    	        	// AST REWRITE
    	        	// elements:          conditionalOrExpression, interleaveExpr
    	        	// token labels:      
    	        	// rule labels:       retval
    	        	// token list labels: 
    	        	// rule list labels:  
    	        	// wildcard labels: 
    	        	if ( (state.backtracking==0) )
    	        	{retval.Tree = root_0;
    	        	new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

    	        	root_0 = (CommonTree)adaptor.GetNilNode();
    	        	// 199:3: -> ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr )
    	        	{
    	        	    // Dummy.g:199:6: ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr )
    	        	    {
    	        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	        	    // CASE_PROCESS_CONDITION_NODE always gets exactly two children, the
    	        	    // condition first and the process second; caseExpr gathers these nodes in
    	        	    // order under CASE_PROCESS_NODE.
    	        	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CASE_PROCESS_CONDITION_NODE, "CASE_PROCESS_CONDITION_NODE"), root_1);

    	        	    adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());
    	        	    adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

    	        	    adaptor.AddChild(root_0, root_1);
    	        	    }

    	        	}

    	        	retval.Tree = root_0;retval.Tree = root_0;}
    	        }

    	        retval.Stop = input.LT(-1);

    	        // Collapsing the nil root leaves CASE_PROCESS_CONDITION_NODE itself as this rule's
    	        // tree.
    	        if ( (state.backtracking==0) )
    	        {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

    	    }
    	    catch (RecognitionException ex) 
    	    {
    	        // Errors are rethrown as ParsingException in the same way as in eventExpr and
    	        // caseExpr.
    	        string errorMsg = GetErrorMessage( ex, tokenNames );
    			throw new ParsingException(errorMsg, ex.Token);
    	    }
    	    finally 
    	    {
    	    	// Both outcomes of a backtracking attempt are memoized under rule 37, so repeated
    	    	// speculative passes over the same guard are answered from the memo.
    	    	if ( state.backtracking > 0 ) 
    	    	{
    	    	    Memoize(input, 37, caseCondition_StartIndex); 
    	    	}
            }
            return retval;
        }
        // $ANTLR end caseCondition

    }
}
