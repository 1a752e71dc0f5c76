// The variable 'variable' is assigned but its value is never used.
#pragma warning disable 219
// Unreachable code detected.
#pragma warning disable 162

using System.Collections.Generic;
using Antlr.Runtime;
using Stack = System.Collections.Generic.Stack<object>;
using IList = System.Collections.IList;
using ArrayList = System.Collections.ArrayList;
using Antlr.Runtime.Tree;
using ANTLR.ModelChecking.CSPM.Translator;
using DataStructure;
using OBLAVIK.ModelChecking.CSP;
using ANTLR.ModelChecking.CSPM.Translator.AST.Node;


using System;
using ITree 	= Antlr.Runtime.Tree.ITree;

namespace  OBLAVIK.ModelChecking.CSP 
{
public partial class CSPTreeParser : Parser
{
    // $ANTLR start "interruptExpr"
    // interruptExpr : hidingExpr ( '[>' ^ hidingExpr )* ;
    public CSPTreeParser.interruptExpr_return interruptExpr() // throws RecognitionException [1]
    {   
        // Result object that carries the token range and, outside backtracking, the AST for this
        // rule; callers read Tree and Start/Stop from it.
        CSPTreeParser.interruptExpr_return retval = new CSPTreeParser.interruptExpr_return();
        // Record the first token before anything is consumed, so that SetTokenBoundaries can later
        // span the whole interrupt expression.
        retval.Start = input.LT(1);
        // Stream index at entry. The finally block uses it as the memo key, so a later speculative
        // attempt at this same position can skip the rule.
        int interruptExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_literal318 = null;
        CSPTreeParser.hidingExpr_return hidingExpr317 = default(CSPTreeParser.hidingExpr_return);

        CSPTreeParser.hidingExpr_return hidingExpr319 = default(CSPTreeParser.hidingExpr_return);


        CommonTree char_literal318_tree=null;

        // Paraphrase context for error messages. It is popped only on the non-backtracking success
        // path below; a thrown ParsingException leaves it on the stack.
        paraphrases.Push("in interrupt process"); 
        try 
    	{
    	    // While speculating (backtracking > 0), a rule already tried at this index is answered
    	    // from the memo table under rule index 29. AlreadyParsedRule also moves the input past
    	    // a remembered success or marks a remembered failure.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 29) ) 
    	    {
    	    	return retval;
    	    }
            {
            	// Nil root acts as a list holder. If no operator follows, RulePostProcessing
            	// collapses it to the single hidingExpr subtree.
            	root_0 = (CommonTree)adaptor.GetNilNode();

            	PushFollow(FOLLOW_hidingExpr_in_interruptExpr2264);
            	hidingExpr317 = hidingExpr();
            	// Pops the follow set pushed by PushFollow, so error recovery in later matches
            	// sees the right context.
            	state.followingStackPointer--;
            	// In backtracking mode a mismatch sets state.failed instead of throwing. Each
            	// sub-call is checked, and the partial retval is abandoned at once.
            	if (state.failed) return retval;
            	// Trees are built only when not speculating, so syntactic predicates cost no node
            	// allocation.
            	if ( state.backtracking == 0 ) 
            	adaptor.AddChild(root_0, hidingExpr317.Tree);
            	// ( '[>' ^ hidingExpr )*
            	do 
            	{
            	    // Alternative 1 continues the loop and 2 exits it. A single token of lookahead
            	    // is enough here because only the interrupt token restarts the repetition.
            	    int alt61 = 2;
            	    int LA61_0 = input.LA(1);

            	    if ( (LA61_0 == 102) )
            	    {
            	        alt61 = 1;
            	    }

            	    // Any other next token, end of input included, ends the interrupt chain and
            	    // leaves it to the enclosing rule.
            	    if ( alt61 != 1 ) break;

            	    // '[>' ^ hidingExpr
            	    char_literal318=(IToken)Match(input,102,FOLLOW_102_in_interruptExpr2267); if (state.failed) return retval;
            	    // Match has already consumed the operator token. Its tree node is created only
            	    // outside backtracking, like every node in these rules.
            	    if ( state.backtracking == 0 )
            	    {char_literal318_tree = (CommonTree)adaptor.Create(char_literal318);
            	    	// BecomeRoot puts the operator above everything built so far, which makes
            	    	// the chain left-associative. For P [> Q [> R, the first pass gives ([> P
            	    	// Q) and the second gives ([> ([> P Q) R).
            	    	root_0 = (CommonTree)adaptor.BecomeRoot(char_literal318_tree, root_0);
            	    }
            	    // Right operand of the interrupt. It is parsed at the hiding level, so hiding,
            	    // selecting and sequential composition all bind tighter than interrupt.
            	    PushFollow(FOLLOW_hidingExpr_in_interruptExpr2270);
            	    hidingExpr319 = hidingExpr();
            	    state.followingStackPointer--;
            	    if (state.failed) return retval;
            	    // Right operand becomes the second child of the newest operator root.
            	    if ( state.backtracking == 0 ) 
            	    adaptor.AddChild(root_0, hidingExpr319.Tree);

            	} while (true);

            }

            // LT(-1) is the last token consumed, so Stop marks the end of the rule's span even
            // when the loop ran zero times.
            retval.Stop = input.LT(-1);

            // RulePostProcessing turns a nil root with exactly one child into that child. Without
            // this step a bare operand would come back wrapped in a nil node.
            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

            // Pop matches the Push at entry, but only on this path. While backtracking the context
            // stays pushed.
            if ( state.backtracking == 0 ) {
              paraphrases.Pop();
            }

        }
        
        	catch (RecognitionException re) 
        	{
        		// Builds the message from the exception and token names; ParsingException then
        		// carries the offending token, so callers can report a location.
        		string str= GetErrorMessage(re, tokenNames);

        		throw new ParsingException(str, re.Token);
        	
        	}
        finally 
    	{
            // Memoization runs in finally, so both successful and failed speculative attempts are
            // recorded for this start index.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 29, interruptExpr_StartIndex); 
            }
        }
        return retval;
    }

    // $ANTLR start "hidingExpr"
    // hidingExpr : selectingExpr ( hideOp '{' eventName ( ',' eventName )* '}' -> ^( HIDING_ALPHA_NODE selectingExpr ( eventName )+ ) | -> selectingExpr ) ;
    public CSPTreeParser.hidingExpr_return hidingExpr() // throws RecognitionException [1]
    {   
        // Same scaffolding as interruptExpr, but this rule builds its tree through rewrite streams
        // instead of adding children directly.
        CSPTreeParser.hidingExpr_return retval = new CSPTreeParser.hidingExpr_return();
        retval.Start = input.LT(1);
        int hidingExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_literal325 = null;
        IToken char_literal326 = null;
        IToken char_literal328 = null;
        IToken char_literal330 = null;
        CSPTreeParser.selectingExpr_return selectingExpr320 = default(CSPTreeParser.selectingExpr_return);

        CSPTreeParser.eventName_return eventName327 = default(CSPTreeParser.eventName_return);

        CSPTreeParser.eventName_return eventName329 = default(CSPTreeParser.eventName_return);


        // Token and subtree streams collect matched elements in order. The rewrite below pulls
        // from them to build the output tree; the token streams only gather tokens that the
        // rewrite never emits.
        RewriteRuleTokenStream stream_103 = new RewriteRuleTokenStream(adaptor,"token 103");
        RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream(adaptor,"token 72");
        RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream(adaptor,"token 74");
        RewriteRuleTokenStream stream_75 = new RewriteRuleTokenStream(adaptor,"token 75");
        RewriteRuleSubtreeStream stream_eventName = new RewriteRuleSubtreeStream(adaptor,"rule eventName");
        RewriteRuleSubtreeStream stream_selectingExpr = new RewriteRuleSubtreeStream(adaptor,"rule selectingExpr");
        // Paraphrase text that the error reporter uses for this rule's context.
        paraphrases.Push("in hiding process"); 
        try 
    	{
    	    // Rule index 30 keys this rule's memo entries, separate from the other rules in this
    	    // file.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 30) ) 
    	    {
    	    	return retval;
    	    }
            // Operand is parsed at the selecting level, so selection binds tighter than hiding.
            PushFollow(FOLLOW_selectingExpr_in_hidingExpr2299);
            selectingExpr320 = selectingExpr();
            state.followingStackPointer--;
            if (state.failed) return retval;
            // Operand tree is kept in a stream, not attached yet, because its place depends on
            // which rewrite alternative fires.
            if ( state.backtracking == 0 ) stream_selectingExpr.Add(selectingExpr320.Tree);
            // ( hideOp '{' eventName ( ',' eventName )* '}' | )
            int alt63 = 2;
            // A single token decides between a hiding clause and a plain operand.
            int LA63_0 = input.LA(1);

            // Token type T__103, the hide operator, opens the hiding clause.
            if ( (LA63_0 == T__103) )
            {
                alt63 = 1;
            }
            else if ( (LA63_0 == -1 || LA63_0 == ID || LA63_0 == INT || LA63_0 == T__48 || (LA63_0 >= T__52 && LA63_0 <= T__56) || LA63_0 == 58 || LA63_0 == T__75 || (LA63_0 >= T__77 && LA63_0 <= T__79) || LA63_0 == 87 || LA63_0 == 93 || LA63_0 == 98 || LA63_0 == T__102 || LA63_0 == T__110) )
            {
                // Otherwise the next token must be end of input (-1) or one of the listed types
                // that may follow; only then is the plain operand returned.
                alt63 = 2;
            }
            else 
            {
                // When speculating, an unexpected token is a quiet failure so the caller's
                // predicate can try another path. Otherwise NoViableAltException is thrown, and
                // the catch below turns it into a ParsingException.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d63s0 =
                    new NoViableAltException("", 57, 0, input);

                throw nvae_d63s0;
            }
            switch (alt63) 
            {
                case 1 :
                    // hideOp '{' eventName ( ',' eventName )* '}'
                    {
                    	// The operator and the brace are matched as tokens only; the rewrite keeps
                    	// neither in the tree.
                    	char_literal325=(IToken)Match(input,103,FOLLOW_103_in_hidingExpr2311); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_103.Add(char_literal325);

                    	char_literal326=(IToken)Match(input,74,FOLLOW_74_in_hidingExpr2313); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_74.Add(char_literal326);

                    	// At least one event name is required inside the braces, and it is parsed
                    	// before the comma loop.
                    	PushFollow(FOLLOW_eventName_in_hidingExpr2315);
                    	eventName327 = eventName();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_eventName.Add(eventName327.Tree);
                    	// ( ',' eventName )*
                    	do 
                    	{
                    	    int alt62 = 2;
                    	    int LA62_0 = input.LA(1);

                    	    // A comma means another event name follows; any other token leaves the
                    	    // loop, and the closing brace must come next.
                    	    if ( (LA62_0 == T__72) )
                    	    {
                    	        alt62 = 1;
                    	    }

                    	    if ( alt62 != 1 ) break;

                    	    // ',' eventName
                    	    char_literal328=(IToken)Match(input,72,FOLLOW_72_in_hidingExpr2319); if (state.failed) return retval; 
                    	    if ( state.backtracking == 0 ) stream_72.Add(char_literal328);

                    	    PushFollow(FOLLOW_eventName_in_hidingExpr2321);
                    	    eventName329 = eventName();
                    	    state.followingStackPointer--;
                    	    if (state.failed) return retval;
                    	    if ( state.backtracking == 0 ) stream_eventName.Add(eventName329.Tree);

                    	} while (true);

                    	// A missing closing brace raises a RecognitionException outside
                    	// backtracking, and a failed state while speculating.
                    	char_literal330=(IToken)Match(input,75,FOLLOW_75_in_hidingExpr2326); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_75.Add(char_literal330);



                    	// AST REWRITE
                    	// elements:          selectingExpr, eventName
                    	if ( state.backtracking == 0 ) {
                    	// A rewrite stream is built from the tree so far, but it is never read.
                    	// The real output starts from a fresh nil root.
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// -> ^( HIDING_ALPHA_NODE selectingExpr ( eventName )+ )
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // Creates an imaginary HIDING_ALPHA_NODE token and makes it the
                    	    // subtree root. For P hideOp {a, b} the result is (HIDING_ALPHA_NODE P
                    	    // a b).
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(HIDING_ALPHA_NODE, "HIDING_ALPHA_NODE"), root_1);

                    	    // Operand is always the first child, and the event names follow it in
                    	    // source order.
                    	    adaptor.AddChild(root_1, stream_selectingExpr.NextTree());
                    	    // Rewrite (eventName)+ requires at least one element. The parse above
                    	    // guarantees one, so this throw fires only if the stream is empty.
                    	    if ( !(stream_eventName.HasNext()) ) {
                    	        throw new RewriteEarlyExitException();
                    	    }
                    	    while ( stream_eventName.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_eventName.NextTree());

                    	    }
                    	    // Reset rewinds the stream so a rewrite could take the same elements
                    	    // again; it leaves the tree already built unchanged.
                    	    stream_eventName.Reset();

                    	    // Hiding subtree hangs under the nil root. RulePostProcessing later
                    	    // unwraps it, leaving the HIDING_ALPHA_NODE node as the result.
                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                // Plain case: the rewrite returns the selectingExpr tree unchanged, with no
                // wrapper node.
                case 2 :
                    {

                    	// AST REWRITE
                    	// elements:          selectingExpr
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// -> selectingExpr
                    	{
                    	    // NextTree hands back the single stored operand.
                    	    adaptor.AddChild(root_0, stream_selectingExpr.NextTree());

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;

            }
            // End of span for both alternatives, taken after every token of the chosen branch is
            // consumed.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

            if ( state.backtracking == 0 ) {
              paraphrases.Pop();
            }

        }
        
        	catch (RecognitionException re) 
        	{
        		// Syntax errors escape as ParsingException, not RecognitionException, so callers
        		// see only that type.
        		string str= GetErrorMessage(re, tokenNames);

        		throw new ParsingException(str, re.Token);
        	
        	}
        finally 
    	{
            // Failures are memoized too, so a repeated attempt at this index fails fast without
            // reparsing.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 30, hidingExpr_StartIndex); 
            }
        }
        return retval;
    }

    // $ANTLR start "selectingExpr"
    // selectingExpr : sequentialExpr ( selectOp '{' eventName ( ',' eventName )* '}' -> ^( SELECTING_NODE sequentialExpr ( eventName )+ ) | -> sequentialExpr ) ;
    public CSPTreeParser.selectingExpr_return selectingExpr() // throws RecognitionException [1]
    {   
        // Structured like hidingExpr, one precedence level lower, with SELECTING_NODE as the
        // wrapper and rule index 31 for memoization.
        CSPTreeParser.selectingExpr_return retval = new CSPTreeParser.selectingExpr_return();
        retval.Start = input.LT(1);
        int selectingExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_literal338 = null;
        IToken char_literal339 = null;
        IToken char_literal341 = null;
        IToken char_literal343 = null;
        CSPTreeParser.sequentialExpr_return sequentialExpr337 = default(CSPTreeParser.sequentialExpr_return);

        CSPTreeParser.eventName_return eventName340 = default(CSPTreeParser.eventName_return);

        CSPTreeParser.eventName_return eventName342 = default(CSPTreeParser.eventName_return);


        RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream(adaptor,"token 72");
        RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream(adaptor,"token 74");
        RewriteRuleTokenStream stream_75 = new RewriteRuleTokenStream(adaptor,"token 75");
        RewriteRuleTokenStream stream_89 = new RewriteRuleTokenStream(adaptor,"token 89");
        RewriteRuleSubtreeStream stream_sequentialExpr = new RewriteRuleSubtreeStream(adaptor,"rule sequentialExpr");
        RewriteRuleSubtreeStream stream_eventName = new RewriteRuleSubtreeStream(adaptor,"rule eventName");
        // Paraphrase text that error messages show for this rule.
        paraphrases.Push("in selecting process"); 
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 31) ) 
    	    {
    	    	return retval;
    	    }
            // Operand is a sequential expression, so sequential composition binds tighter than
            // selection.
            PushFollow(FOLLOW_sequentialExpr_in_selectingExpr2378);
            sequentialExpr337 = sequentialExpr();
            state.followingStackPointer--;
            if (state.failed) return retval;
            if ( state.backtracking == 0 ) stream_sequentialExpr.Add(sequentialExpr337.Tree);
            // ( selectOp '{' eventName ( ',' eventName )* '}' | )
            int alt67 = 2;
            int LA67_0 = input.LA(1);

            // Token type T__89, the select operator, chooses the braced event-list alternative.
            if ( (LA67_0 == T__89) )
            {
                alt67 = 1;
            }
            else if ( (LA67_0 == -1 || LA67_0 == ID || LA67_0 == INT || LA67_0 == T__48 || (LA67_0 >= T__52 && LA67_0 <= T__56) || LA67_0 == 58 || LA67_0 == T__75 || (LA67_0 >= T__77 && LA67_0 <= T__79) || LA67_0 == 87 || LA67_0 == 93 || LA67_0 == 98 || (LA67_0 >= T__102 && LA67_0 <= T__103) || LA67_0 == T__110) )
            {
                // Plain-operand set includes the range T__102 to T__103, so a hide or interrupt
                // operator may directly follow a selecting expression and be handled by the outer
                // rules.
                alt67 = 2;
            }
            else 
            {
                // Speculative parses fail quietly here. Outside backtracking the caller gets a
                // NoViableAltException.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d67s0 =
                    new NoViableAltException("", 59, 0, input);

                throw nvae_d67s0;
            }
            switch (alt67) 
            {
                case 1 :
                    // selectOp '{' eventName ( ',' eventName )* '}'
                    {
                    	// Select operator and brace are consumed but left out of the rewritten
                    	// tree.
                    	char_literal338=(IToken)Match(input,89,FOLLOW_89_in_selectingExpr2389); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_89.Add(char_literal338);

                    	char_literal339=(IToken)Match(input,74,FOLLOW_74_in_selectingExpr2391); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_74.Add(char_literal339);

                    	// First event name is required, and later ones each need a leading comma.
                    	PushFollow(FOLLOW_eventName_in_selectingExpr2393);
                    	eventName340 = eventName();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_eventName.Add(eventName340.Tree);
                    	// ( ',' eventName )*
                    	do 
                    	{
                    	    int alt66 = 2;
                    	    int LA66_0 = input.LA(1);

                    	    // A comma continues the event list; any other token ends it.
                    	    if ( (LA66_0 == T__72) )
                    	    {
                    	        alt66 = 1;
                    	    }

                    	    if ( alt66 != 1 ) break;

                    	    // ',' eventName
                    	    char_literal341=(IToken)Match(input,72,FOLLOW_72_in_selectingExpr2397); if (state.failed) return retval; 
                    	    if ( state.backtracking == 0 ) stream_72.Add(char_literal341);

                    	    PushFollow(FOLLOW_eventName_in_selectingExpr2399);
                    	    eventName342 = eventName();
                    	    state.followingStackPointer--;
                    	    if (state.failed) return retval;
                    	    if ( state.backtracking == 0 ) stream_eventName.Add(eventName342.Tree);

                    	} while (true);

                    	// Closing brace ends the clause; everything after it belongs to enclosing
                    	// rules.
                    	char_literal343=(IToken)Match(input,75,FOLLOW_75_in_selectingExpr2404); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_75.Add(char_literal343);



                    	// AST REWRITE
                    	// elements:          sequentialExpr, eventName
                    	if ( state.backtracking == 0 ) {
                    	// Same unused rewrite-stream setup as hidingExpr; output is rebuilt from a
                    	// new nil root.
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// -> ^( SELECTING_NODE sequentialExpr ( eventName )+ )
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // For P selectOp {a} the result is (SELECTING_NODE P a), with the
                    	    // operand first and then each event name in order.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(SELECTING_NODE, "SELECTING_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_sequentialExpr.NextTree());
                    	    // Guards the one-or-more rewrite. An empty event stream aborts with
                    	    // RewriteEarlyExitException.
                    	    if ( !(stream_eventName.HasNext()) ) {
                    	        throw new RewriteEarlyExitException();
                    	    }
                    	    while ( stream_eventName.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_eventName.NextTree());

                    	    }
                    	    // Rewinds the event stream after it is emptied into the subtree.
                    	    stream_eventName.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 2 :
                    {

                    	// AST REWRITE
                    	// elements:          sequentialExpr
                    	if ( state.backtracking == 0 ) {
                    	// Plain case passes the sequentialExpr tree through unchanged.
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// -> sequentialExpr
                    	{
                    	    adaptor.AddChild(root_0, stream_sequentialExpr.NextTree());

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;

            }
            // Stop token is fixed before post-processing so the boundaries cover the optional
            // clause.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

            if ( state.backtracking == 0 ) {
              paraphrases.Pop();
            }

        }
        
        	catch (RecognitionException re) 
        	{
        		// Error reporting is the same as in the other rules: message plus offending token,
        		// thrown as ParsingException.
        		string str= GetErrorMessage(re, tokenNames);

        		throw new ParsingException(str, re.Token);
        	
        	}
        finally 
    	{
            // Memo entries are keyed by rule index 31 and the start index saved at entry.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 31, selectingExpr_StartIndex); 
            }
        }
        return retval;
    }

    // $ANTLR start "sequentialExpr"
    // sequentialExpr : guardExpr ( seqOp ^ guardExpr )* ;
    public CSPTreeParser.sequentialExpr_return sequentialExpr() // throws RecognitionException [1]
    {   
        // Like interruptExpr, this rule builds a left-associative operator chain through
        // BecomeRoot. Its operands are guard expressions, the tightest level in this file.
        CSPTreeParser.sequentialExpr_return retval = new CSPTreeParser.sequentialExpr_return();
        retval.Start = input.LT(1);
        int sequentialExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_literal351 = null;
        CSPTreeParser.guardExpr_return guardExpr350 = default(CSPTreeParser.guardExpr_return);

        CSPTreeParser.guardExpr_return guardExpr352 = default(CSPTreeParser.guardExpr_return);


        CommonTree char_literal351_tree=null;

        // Paraphrase text that error messages show for this rule.
        paraphrases.Push("in sequential process"); 
        try 
    	{
    	    // Rule index 32 is looked up first when speculating, so a repeat parse at this
    	    // position is skipped.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 32) ) 
    	    {
    	    	return retval;
    	    }
            {
            	// Nil holder root. A lone guardExpr comes out unwrapped after RulePostProcessing.
            	root_0 = (CommonTree)adaptor.GetNilNode();

            	PushFollow(FOLLOW_guardExpr_in_sequentialExpr2453);
            	guardExpr350 = guardExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) 
            	adaptor.AddChild(root_0, guardExpr350.Tree);
            	// ( seqOp ^ guardExpr )*
            	do 
            	{
            	    int alt70 = 2;
            	    // The loop decision uses DFA prediction rather than one token. Token type
            	    // T__48 appears in the plain-operand sets of the outer rules, so seeing it
            	    // does not by itself show that another sequential step follows.
            	    alt70 = dfa60.Predict(input);

            	    // If the prediction is not 1, the chain ends and the token is left for the
            	    // enclosing rule.
            	    if ( alt70 != 1 ) break;

            	    // seqOp ^ guardExpr
            	    char_literal351=(IToken)Match(input,48,FOLLOW_48_in_sequentialExpr2456); if (state.failed) return retval;
            	    if ( state.backtracking == 0 )
            	    {char_literal351_tree = (CommonTree)adaptor.Create(char_literal351);
            	    	// Each sequential operator becomes the new root over the chain so far. For
            	    	// A ; B ; C this gives (; (; A B) C).
            	    	root_0 = (CommonTree)adaptor.BecomeRoot(char_literal351_tree, root_0);
            	    }
            	    // Right operand is another guard expression, attached as the second child of
            	    // the newest root.
            	    PushFollow(FOLLOW_guardExpr_in_sequentialExpr2459);
            	    guardExpr352 = guardExpr();
            	    state.followingStackPointer--;
            	    if (state.failed) return retval;
            	    if ( state.backtracking == 0 ) 
            	    adaptor.AddChild(root_0, guardExpr352.Tree);

            	} while (true);

            }

            // Last consumed token closes the rule's span, including when no operator was matched.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

            if ( state.backtracking == 0 ) {
              paraphrases.Pop();
            }

        }
        
        	catch (RecognitionException re) 
        	{
        		// Recognition errors become ParsingException with the failing token for location
        		// reporting.
        		string str= GetErrorMessage(re, tokenNames);

        		throw new ParsingException(str, re.Token);
        	
        	}
        finally 
    	{
            // Speculative attempts are recorded whether they succeed or fail, so backtracking
            // never reparses this rule at the same index.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 32, sequentialExpr_StartIndex); 
            }
        }
        return retval;
    }
}
}
