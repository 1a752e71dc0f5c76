/*
 * Recursive-descent parsing of three nested operator levels into ANTLR CommonTree values:
 * externalChoiceExpr reads its operands through interruptExpr, which reads its operands through
 * hidingExpr, which starts from selectingExpr. Each rule looks at one token with input.LA(1) to
 * pick an alternative. It calls each sub-rule between PushFollow and a decrement of
 * state.followingStackPointer, then builds its tree from rewrite streams or by making operator
 * tokens into roots. All three share the token stream, the tree adaptor, the paraphrases stack of
 * context messages and the recognizer state. That state's backtracking depth switches them between
 * speculative parsing, where failure is reported through state.failed and results are memoized,
 * and real parsing, where trees are built and errors become ParsingException.
 */
namespace  OBLAVIK.ModelChecking.CSP 
{
	
	using System;
	using Antlr.Runtime;
	using Antlr.Runtime.Tree;
	using IList 		= System.Collections.IList;
	using ArrayList 	= System.Collections.ArrayList;
	using Stack 		= Antlr.Runtime.Collections.StackList;
	
	using IDictionary	= System.Collections.IDictionary;
	using Hashtable 	= System.Collections.Hashtable;

	using  OBLAVIK.ModelChecking;
	using  OBLAVIK.Common;

	
	public partial class CSPTreeParser : Parser 
	{

	// $ANTLR start "externalChoiceExpr"
	public CSPTreeParser.externalChoiceExpr_return externalChoiceExpr()
	{
		// Start holds the first token of this rule so that the finished tree can be given its
		// token boundaries at the end.
		CSPTreeParser.externalChoiceExpr_return retval = new CSPTreeParser.externalChoiceExpr_return();
		retval.Start = input.LT(1);
		// Stream position where the rule began; the finally block memoizes the outcome under this
		// index while backtracking.
		int externalChoiceExpr_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken char_literal32 = null;
		IToken char_literal33 = null;
		IToken char_literal34 = null;
		IToken string_literal35 = null;
		CSPTreeParser.interruptExpr_return p1 = default(CSPTreeParser.interruptExpr_return);
		CSPTreeParser.interruptExpr_return p2 = default(CSPTreeParser.interruptExpr_return);
		CSPTreeParser.paralDef_return paralDef36 = default(CSPTreeParser.paralDef_return);
		CSPTreeParser.paralDef_return paralDef37 = default(CSPTreeParser.paralDef_return);
		CSPTreeParser.interleaveExpr_return interleaveExpr38 = default(CSPTreeParser.interleaveExpr_return);
		// These rewrite streams collect matched tokens and sub-trees only when not backtracking;
		// the AST rewrite steps below draw from them to build the result tree.
		RewriteRuleTokenStream stream_98 = new RewriteRuleTokenStream(adaptor,"token 98");
		RewriteRuleTokenStream stream_49 = new RewriteRuleTokenStream(adaptor,"token 49");
		RewriteRuleTokenStream stream_55 = new RewriteRuleTokenStream(adaptor,"token 55");
		RewriteRuleSubtreeStream stream_interruptExpr = new RewriteRuleSubtreeStream(adaptor,"rule interruptExpr");
		RewriteRuleSubtreeStream stream_paralDef = new RewriteRuleSubtreeStream(adaptor,"rule paralDef");
		RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
		
		// Context message for error reporting; it is popped near the end of the try block, and
		// only when the rule completes outside backtracking.
		paraphrases.Push("in external choice process");
	    try 
		{
		    // During speculation, whatever was recorded for rule 29 at this start position is
		    // reused instead of parsing the same tokens again.
		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 29) ) 
		    {
		    	return retval; 
		    }
			// One token of lookahead decides the shape. A token from the first set starts a chain
			// of interruptExpr operands (alternative 1). Token 55 at the very start selects the
			// form with paralDef items and token 98 (alternative 2).
			int alt13 = 2;
			int LA13_0 = input.LA(1);
			
			if ( (LA13_0 == ID || LA13_0 == 53 || LA13_0 == 90 || LA13_0 == 94 || (LA13_0 >= 103 && LA13_0 <= 106) || LA13_0 == 108 || (LA13_0 >= 110 && LA13_0 <= 111)) )
			{
				alt13 = 1;
			}
			else if ( (LA13_0 == 55) )
			{
				alt13 = 2;
			}
			else 
			{
			    // While backtracking, a mismatch is reported through state.failed so the caller
			    // can try another path; otherwise NoViableAltException is thrown and turned into a
			    // ParsingException by the catch below.
			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
				NoViableAltException nvae_d13s0 =
					new NoViableAltException("", 55, 0, input);
			
				throw nvae_d13s0;
			}
			switch (alt13) 
			{
			    case 1 :
			        {
			        	// PushFollow records the tokens that may follow this sub-rule; the
			        	// decrement after the call pops that entry, so the two must stay paired
			        	// around every sub-rule call.
			        	PushFollow(FOLLOW_interruptExpr_in_externalChoiceExpr2163);
			        	p1 = interruptExpr();
			        	state.followingStackPointer--;
			        	if (state.failed) return retval;
			        	// Sub-trees are collected only when not backtracking, since speculative
			        	// runs build no trees.
			        	if ( (state.backtracking==0) ) stream_interruptExpr.Add(p1.Tree);

			        	// After the first operand, token 55 means more operands follow, and any
			        	// token of the listed follow set means the operand stands alone. Any other
			        	// token is a syntax error.
			        	int alt10 = 2;
			        	int LA10_0 = input.LA(1);
			        	
			        	if ( (LA10_0 == 55) )
			        	{
			        	    alt10 = 1;
			        	}
			        	else if ( (LA10_0 == -1 || LA10_0 == ID || LA10_0 == INT || LA10_0 == 49 || (LA10_0 >= 53 && LA10_0 <= 54) || (LA10_0 >= 56 && LA10_0 <= 57) || LA10_0 == 59 || LA10_0 == 74 || (LA10_0 >= 76 && LA10_0 <= 78) || LA10_0 == 86 || LA10_0 == 92 || LA10_0 == 97 || LA10_0 == 109) )
			        	{
			        	    alt10 = 2;
			        	}
			        	else 
			        	{
			        	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
			        		NoViableAltException nvae_d10s0 =
			        			new NoViableAltException("", 53, 0, input);
			        	
			        		throw nvae_d10s0;
			        	}
			        	switch (alt10) 
			        	{
			        	    case 1 :
			        	        {
			        	        	// Matches one or more pairs of token 55 and interruptExpr,
			        	        	// counted by cnt9, and ends at the first token that is not 55.
			        	        	// The decision above already saw 55, so the first pass always
			        	        	// matches.
			        	        	int cnt9 = 0;
			        	        	while (true) 
			        	        	{
			        	        	    int alt9 = 2;
			        	        	    int LA9_0 = input.LA(1);
			        	        	    
			        	        	    if ( (LA9_0 == 55) )
			        	        	    {
			        	        	        alt9 = 1;
			        	        	    }
			        	        	    
			        	        	    if (alt9 != 1)
			        	        	    {
			        	        	        if ( cnt9 >= 1 ) break;
			        	        	        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
			        	        	            EarlyExitException eee9 =
			        	        	                new EarlyExitException(52, input);
			        	        	            throw eee9;
			        	        	    }

			        	        	    // Every operator token is added to stream_55, but the
			        	        	    // rewrite below takes only the first one as the root.
			        	        	    char_literal32=(IToken)Match(input,55,FOLLOW_55_in_externalChoiceExpr2175); if (state.failed) return retval; 
			        	        	    if ( (state.backtracking==0) ) stream_55.Add(char_literal32);

			        	        	    PushFollow(FOLLOW_interruptExpr_in_externalChoiceExpr2177);
			        	        	    p2 = interruptExpr();
			        	        	    state.followingStackPointer--;
			        	        	    if (state.failed) return retval;
			        	        	    if ( (state.backtracking==0) ) stream_interruptExpr.Add(p2.Tree);

			        	        	    cnt9++;
			        	        	}

			        	        	
			        	        	// AST REWRITE
			        	        	// elements:          interruptExpr, 55
			        	        	// token labels:      
			        	        	// rule labels:       retval
			        	        	// token list labels: 
			        	        	// rule list labels:  
			        	        	// wildcard labels: 
			        	        	if ( state.backtracking == 0 ) {retval.Tree = root_0;
			        	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
			        	        	
			        	        	// Builds one flat tree with a single 55 node as root and every
			        	        	// operand as a direct child; for a 55 b 55 c this gives (55 a
			        	        	// b c), not a nested tree.
			        	        	root_0 = (CommonTree)adaptor.GetNilNode();
			        	        	{
			        	        	    {
			        	        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
			        	        	    root_1 = (CommonTree)adaptor.BecomeRoot(stream_55.NextNode(), root_1);
			        	        	    
			        	        	    // The rewrite needs at least one operand, and an empty
			        	        	    // stream raises RewriteEarlyExitException; p1 was always
			        	        	    // added before this point.
			        	        	    if ( !(stream_interruptExpr.HasNext()) ) {
			        	        	    	throw new RewriteEarlyExitException();
			        	        	    }
			        	        	    while ( stream_interruptExpr.HasNext() )
			        	        	    {
			        	        	        adaptor.AddChild(root_1, stream_interruptExpr.NextTree());
			        	        	    
			        	        	    }
			        	        	    // Rewinds the operand stream after the loop has drained
			        	        	    // it.
			        	        	    stream_interruptExpr.Reset();
			        	        	    
			        	        	    adaptor.AddChild(root_0, root_1);
			        	        	    }
			        	        	    
			        	        	}

			        	        	retval.Tree = root_0;retval.Tree = root_0;}
			        	        }
			        	        break;
			        	    case 2 :
			        	        {
			        	        	// AST REWRITE
			        	        	// elements:          p
			        	        	// token labels:      
			        	        	// rule labels:       retval, p
			        	        	// token list labels: 
			        	        	// rule list labels:  
			        	        	// wildcard labels: 
			        	        	if ( state.backtracking == 0 ) {retval.Tree = root_0;
			        	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
			        	        	// No 55 followed the first operand, so the result is that
			        	        	// operand's tree alone, taken from the labelled result p1
			        	        	// rather than from the collected stream.
			        	        	RewriteRuleSubtreeStream stream_p = new RewriteRuleSubtreeStream(adaptor, "rule p", p1!=null ? p1.Tree : null);
			        	        	
			        	        	root_0 = (CommonTree)adaptor.GetNilNode();
			        	        	{
			        	        	    adaptor.AddChild(root_0, stream_p.NextTree());
			        	        	    
			        	        	}

			        	        	retval.Tree = root_0;retval.Tree = root_0;}
			        	        }
			        	        break;
			        	}
			        }
			        break;
			    // Alternative 2 reads token 55, then one or more paralDef items separated by token
			    // 49, then token 98 and an interleaveExpr.
			    case 2 :
			        {
			        	char_literal33=(IToken)Match(input,55,FOLLOW_55_in_externalChoiceExpr2215); if (state.failed) return retval; 
			        	if ( (state.backtracking==0) ) stream_55.Add(char_literal33);

			        	PushFollow(FOLLOW_paralDef_in_externalChoiceExpr2218);
			        	paralDef36 = paralDef();
			        	state.followingStackPointer--;
			        	if (state.failed) return retval;
			        	if ( (state.backtracking==0) ) stream_paralDef.Add(paralDef36.Tree);
			        	// Reads zero or more further paralDef items, each preceded by token 49.
			        	// The loop stops at the first other token, and token 98 must then come
			        	// next or the Match below fails.
			        	while (true) 
			        	{
			        	    int alt11 = 2;
			        	    int LA11_0 = input.LA(1);
			        	    
			        	    if ( (LA11_0 == 49) )
			        	    {
			        	        alt11 = 1;
			        	    }
			        	    
			        	    if (alt11 != 1) break;

			        	    char_literal34=(IToken)Match(input,49,FOLLOW_49_in_externalChoiceExpr2221); if (state.failed) return retval; 
			        	    if ( (state.backtracking==0) ) stream_49.Add(char_literal34);

			        	    PushFollow(FOLLOW_paralDef_in_externalChoiceExpr2223);
			        	    paralDef37 = paralDef();
			        	    state.followingStackPointer--;
			        	    if (state.failed) return retval;
			        	    if ( (state.backtracking==0) ) stream_paralDef.Add(paralDef37.Tree);
			        	}

			        	// The first paralDef is mandatory, so at least one paralDef tree is always
			        	// in stream_paralDef when the rewrite runs.
			        	string_literal35=(IToken)Match(input,98,FOLLOW_98_in_externalChoiceExpr2229); if (state.failed) return retval; 
			        	if ( (state.backtracking==0) ) stream_98.Add(string_literal35);

			        	PushFollow(FOLLOW_interleaveExpr_in_externalChoiceExpr2231);
			        	interleaveExpr38 = interleaveExpr();
			        	state.followingStackPointer--;
			        	if (state.failed) return retval;
			        	if ( (state.backtracking==0) ) stream_interleaveExpr.Add(interleaveExpr38.Tree);
			        	
			        	
			        	// AST REWRITE
			        	// elements:          paralDef, interleaveExpr
			        	// token labels:      
			        	// rule labels:       retval
			        	// token list labels: 
			        	// rule list labels:  
			        	// wildcard labels: 
			        	if ( state.backtracking == 0 ) {retval.Tree = root_0;
			        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
			        	
			        	root_0 = (CommonTree)adaptor.GetNilNode();
			        	{
			        	    {
			        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
			        	    // The result is an EXTERNAL_CHOICE_NODE whose children are the
			        	    // paralDef trees in source order, with the interleaveExpr tree as the
			        	    // last child. The leading 55, the 49 separators and 98 are dropped.
			        	    // For 55 d1 49 d2 98 body the tree is (EXTERNAL_CHOICE_NODE d1 d2
			        	    // body).
			        	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EXTERNAL_CHOICE_NODE, "EXTERNAL_CHOICE_NODE"), root_1);
			        	    
			        	    if ( !(stream_paralDef.HasNext()) ) {
			        	    	throw new RewriteEarlyExitException();
			        	    }
			        	    while ( stream_paralDef.HasNext() )
			        	    {
			        	        adaptor.AddChild(root_1, stream_paralDef.NextTree());
			        	    
			        	    }
			        	    stream_paralDef.Reset();
			        	    // The body is added after the loop, so it always stays the final child
			        	    // and consumers can find it by position.
			        	    adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());
			        	    
			        	    adaptor.AddChild(root_0, root_1);
			        	    }
			        	    
			        	}

			        	retval.Tree = root_0;retval.Tree = root_0;}
			        }
			        break;
			    
			}
			// Stop is the last token this rule consumed, which LT(-1) gives once parsing of the
			// rule is done.
			retval.Stop = input.LT(-1);
			
			if ( state.backtracking == 0 )
			{
			// RulePostProcessing collapses a nil root with a single child into that child, so
			// callers receive the built tree itself rather than a nil wrapper.
			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
			if ( state.backtracking == 0 ) 
			{
			  	paraphrases.Pop();
			}
        }
        
        	catch (RecognitionException e) 
		{
			// Recognition errors are rethrown as ParsingException with a readable message and the
			// offending token, so parsing stops at the first error instead of recovering.
			String errorMessage = GetErrorMessage(e, tokenNames);
			throw new ParsingException(errorMessage, e.Token);
		}
        finally 
    	{
	        // Outcomes are memoized only during speculation, whether the rule succeeded or failed,
	        // so a later speculative attempt at the same start position can reuse them.
	        if ( state.backtracking > 0 ) 
	        {
	        	Memoize(input, 29, externalChoiceExpr_StartIndex); 
	        }
	    }
		return retval;
	}

	// $ANTLR start "interruptExpr"
	public CSPTreeParser.interruptExpr_return interruptExpr()
	{
		CSPTreeParser.interruptExpr_return retval = new CSPTreeParser.interruptExpr_return();
		retval.Start = input.LT(1);
		int interruptExpr_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken char_literal40 = null;
		CSPTreeParser.hidingExpr_return hidingExpr39 = default(CSPTreeParser.hidingExpr_return);
		CSPTreeParser.hidingExpr_return hidingExpr41 = default(CSPTreeParser.hidingExpr_return);

		CommonTree char_literal40_tree=null;
		
		// Context message for errors raised while parsing an interrupt operand chain.
		paraphrases.Push("in interrupt process");
	    try 
		{
		    // Same speculative short-cut as above, keyed by rule 30.
		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 30) ) 
		    {
		    	return retval; 
		    }
			{
				// This rule builds its tree directly, without rewrite streams: root_0 starts as a
				// nil node that receives the first hidingExpr tree.
				root_0 = (CommonTree)adaptor.GetNilNode();
				
				
				PushFollow(FOLLOW_hidingExpr_in_interruptExpr2269);
				hidingExpr39 = hidingExpr();
				state.followingStackPointer--;
				if (state.failed) return retval;
				if ( state.backtracking == 0 ) adaptor.AddChild(root_0, hidingExpr39.Tree);
				// Each T__101 token becomes the new root over everything built so far, which makes
				// the operator left-associative: a T__101 b T__101 c yields (T__101 (T__101 a b)
				// c).
				while (true) 
				{
				    int alt14 = 2;
				    int LA14_0 = input.LA(1);
				    
				    if ( (LA14_0 == T__101) )
				    {
				        alt14 = 1;
				    }
				    
				    // The loop ends at any token other than T__101; the caller's lookahead then
				    // decides whether that token may follow.
				    if (alt14 != 1) break;

				    char_literal40=(IToken)Match(input,T__101,FOLLOW_101_in_interruptExpr2272); if (state.failed) return retval;
				    if ( state.backtracking == 0 ) 
				    {char_literal40_tree = (CommonTree)adaptor.Create(char_literal40);
				    	root_0 = (CommonTree)adaptor.BecomeRoot(char_literal40_tree, root_0);
				    }
				    PushFollow(FOLLOW_hidingExpr_in_interruptExpr2275);
				    hidingExpr41 = hidingExpr();
				    state.followingStackPointer--;
				    if (state.failed) return retval;
				    if ( state.backtracking == 0 ) adaptor.AddChild(root_0, hidingExpr41.Tree);
				}

				
			}
			
			retval.Stop = input.LT(-1);
			
			if ( state.backtracking == 0 )
			{
			// With no T__101, the nil root holds only the first operand, and post-processing
			// returns that operand's tree unchanged.
			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
			if ( state.backtracking == 0 ) 
			{
			  	paraphrases.Pop();
			}
        }
        
        	catch (RecognitionException e) 
		{
			String errorMessage = GetErrorMessage(e, tokenNames);
			throw new ParsingException(errorMessage, e.Token);
		}
        finally 
    	{
	        if ( state.backtracking > 0 ) 
	        {
	        	// Memoizes the rule 30 outcome at its start index while speculating.
	        	Memoize(input, 30, interruptExpr_StartIndex); 
	        }
	    }
		return retval;
	}

	// $ANTLR start "hidingExpr"
	public CSPTreeParser.hidingExpr_return hidingExpr()
	{
		CSPTreeParser.hidingExpr_return retval = new CSPTreeParser.hidingExpr_return();
		retval.Start = input.LT(1);
		int hidingExpr_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken char_literal43 = null;
		IToken char_literal44 = null;
		IToken char_literal46 = null;
		IToken char_literal47 = null;
		CSPTreeParser.selectingExpr_return selectingExpr42 = default(CSPTreeParser.selectingExpr_return);
		CSPTreeParser.eventName_return eventName45 = default(CSPTreeParser.eventName_return);
		CSPTreeParser.eventName_return eventName48 = default(CSPTreeParser.eventName_return);
		RewriteRuleTokenStream stream_102 = new RewriteRuleTokenStream(adaptor,"token 102");
		RewriteRuleTokenStream stream_71 = new RewriteRuleTokenStream(adaptor,"token 71");
		RewriteRuleTokenStream stream_73 = new RewriteRuleTokenStream(adaptor,"token 73");
		RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream(adaptor,"token 74");
		RewriteRuleSubtreeStream stream_eventName = new RewriteRuleSubtreeStream(adaptor,"rule eventName");
		RewriteRuleSubtreeStream stream_selectingExpr = new RewriteRuleSubtreeStream(adaptor,"rule selectingExpr");
		
		// Context message for errors raised while parsing a hiding suffix.
		paraphrases.Push("in hiding process");
	    try 
		{
		    // Same speculative short-cut as above, keyed by rule 31.
		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 31) ) 
		    {
		    	return retval; 
		    }
			{
				PushFollow(FOLLOW_selectingExpr_in_hidingExpr2304);
				selectingExpr42 = selectingExpr();
				state.followingStackPointer--;
				if (state.failed) return retval;
				if ( (state.backtracking==0) ) stream_selectingExpr.Add(selectingExpr42.Tree);
				// After the selectingExpr, T__102 starts a hiding suffix, and a token of the
				// listed follow set leaves the expression as it is. Anything else is a syntax
				// error. At most one suffix is read per call.
				int alt17 = 2;
				int LA17_0 = input.LA(1);
				
				if ( (LA17_0 == T__102) )
				{
				    alt17 = 1;
				}
				else if ( (LA17_0 == -1 || LA17_0 == ID || LA17_0 == INT || LA17_0 == T__49 || (LA17_0 >= T__53 && LA17_0 <= T__57) || LA17_0 == 59 || LA17_0 == 74 || (LA17_0 >= 76 && LA17_0 <= 78) || LA17_0 == 86 || LA17_0 == 92 || LA17_0 == 97 || LA17_0 == 101 || LA17_0 == 109) ) 
				{
				    alt17 = 2;
				}
				else 
				{
				    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
					NoViableAltException nvae_d17s0 =
						new NoViableAltException("", 58, 0, input);
				
					throw nvae_d17s0;
				}
				switch (alt17) 
				{
				    case 1 :
				        {
				        	// The suffix is T__102, token 73, one or more eventName items
				        	// separated by T__71, and a closing token 74.
				        	char_literal43=(IToken)Match(input,T__102,FOLLOW_102_in_hidingExpr2316); if (state.failed) return retval; 
				        	if ( (state.backtracking==0) ) stream_102.Add(char_literal43);

				        	char_literal44=(IToken)Match(input,73,FOLLOW_73_in_hidingExpr2318); if (state.failed) return retval; 
				        	if ( (state.backtracking==0) ) stream_73.Add(char_literal44);

				        	PushFollow(FOLLOW_eventName_in_hidingExpr2320);
				        	eventName45 = eventName();
				        	state.followingStackPointer--;
				        	if (state.failed) return retval;
				        	if ( (state.backtracking==0) ) stream_eventName.Add(eventName45.Tree);
				        	// Reads further eventName items while T__71 comes next; the first
				        	// other token ends the list.
				        	while (true) 
				        	{
				        	    int alt16 = 2;
				        	    int LA16_0 = input.LA(1);
				        	    
				        	    if ( (LA16_0 == T__71) )
				        	    {
				        	        alt16 = 1;
				        	    }
				        	    
				        	    if (alt16 != 1) break;

				        	    char_literal46=(IToken)Match(input,T__71,FOLLOW_71_in_hidingExpr2324); if (state.failed) return retval; 
				        	    if ( (state.backtracking==0) ) stream_71.Add(char_literal46);

				        	    PushFollow(FOLLOW_eventName_in_hidingExpr2326);
				        	    eventName48 = eventName();
				        	    state.followingStackPointer--;
				        	    if (state.failed) return retval;
				        	    if ( (state.backtracking==0) ) stream_eventName.Add(eventName48.Tree);
				        	}

				        	// A missing closing token 74 makes Match fail here: outside
				        	// backtracking this throws, and during speculation it sets
				        	// state.failed.
				        	char_literal47=(IToken)Match(input,74,FOLLOW_74_in_hidingExpr2331); if (state.failed) return retval; 
				        	if ( (state.backtracking==0) ) stream_74.Add(char_literal47);

				        	
				        	// AST REWRITE
				        	// elements:          eventName, selectingExpr
				        	// token labels:      
				        	// rule labels:       retval
				        	// token list labels: 
				        	// rule list labels:  
				        	// wildcard labels: 
				        	if ( state.backtracking == 0 ) {retval.Tree = root_0;
				        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
				        	
				        	root_0 = (CommonTree)adaptor.GetNilNode();
				        	{
				        	    {
				        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
				        	    // The result is a HIDING_ALPHA_NODE with the selectingExpr tree
				        	    // first and each eventName after it; the delimiter tokens are not
				        	    // kept. For P T__102 73 a T__71 b 74 this gives (HIDING_ALPHA_NODE
				        	    // P a b).
				        	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(HIDING_ALPHA_NODE, "HIDING_ALPHA_NODE"), root_1);
				        	    
				        	    adaptor.AddChild(root_1, stream_selectingExpr.NextTree());
				        	    // At least one eventName is required; the path above always adds
				        	    // one before reaching this rewrite.
				        	    if ( !(stream_eventName.HasNext()) ) {
				        	    	throw new RewriteEarlyExitException();
				        	    }
				        	    while ( stream_eventName.HasNext() )
				        	    {
				        	        adaptor.AddChild(root_1, stream_eventName.NextTree());
				        	    
				        	    }
				        	    // Rewinds the eventName stream once all of its trees have been
				        	    // attached.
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
				        	// elements:          selectingExpr
				        	// token labels:      
				        	// rule labels:       retval
				        	// token list labels: 
				        	// rule list labels:  
				        	// wildcard labels: 
				        	if ( state.backtracking == 0 ) {retval.Tree = root_0;
				        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
				        	
				        	root_0 = (CommonTree)adaptor.GetNilNode();
				        	{
				        	    // Without a hiding suffix, the result is just the selectingExpr
				        	    // tree, which post-processing unwraps from the nil root.
				        	    adaptor.AddChild(root_0, stream_selectingExpr.NextTree());
				        	    
				        	    
				        	}

				        	retval.Tree = root_0;retval.Tree = root_0;}
				        }
				        break;
				    
				}

				
			}
			
			retval.Stop = input.LT(-1);
			
			if ( state.backtracking == 0 )
			{
			// Post-processing and token boundaries are applied only outside backtracking, since no
			// tree exists during speculation.
			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
			if ( state.backtracking == 0 ) 
			{
			  	paraphrases.Pop();
			}
        }
        
        	catch (RecognitionException e) 
		{
			String errorMessage = GetErrorMessage(e, tokenNames);
			// Recognition errors in this rule are rethrown as ParsingException with the message
			// and the offending token, as in the two rules above.
			throw new ParsingException(errorMessage, e.Token);
		}
        finally 
    	{
	        if ( state.backtracking > 0 ) 
	        {
	        	// Memoizes the rule 31 outcome at its start index while speculating, so a repeated
	        	// attempt at that position can reuse it.
	        	Memoize(input, 31, hidingExpr_StartIndex); 
	        }
	    }
		return retval;
	}


}
}
