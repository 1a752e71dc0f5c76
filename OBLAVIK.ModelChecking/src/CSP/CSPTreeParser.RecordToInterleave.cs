/*
 * Parses three constructs of a token stream into abstract syntax trees: a record expression, a
 * named process definition and an interleave process. Each method matches its tokens in order and
 * collects the matched tokens and subrule trees in rewrite streams. Only when not backtracking
 * does it build the rewritten tree and stamp it with its token range. The methods recurse through
 * expression, interleaveExpr, parallelExpr and paralDef, and they share the parser's input, state,
 * adaptor and paraphrases stack. While backtracking they set state.failed instead of throwing and
 * memoize their outcome by start index; otherwise recognition errors are rethrown as
 * ParsingException carrying the offending token.
 */
using System; using Antlr.Runtime; using IList 	= System.Collections.IList; using ArrayList 	= System.Collections.ArrayList; using Stack 		= Antlr.Runtime.Collections.StackList; using IDictionary	= System.Collections.IDictionary; using Hashtable 	= System.Collections.Hashtable; 
using Antlr.Runtime.Tree;
namespace OBLAVIK.ModelChecking.CSP {
public partial class CSPTreeParser : Parser {

    /// <summary>
    /// Matches token 91, one or more expression subtrees separated by token 72, then token 92, and
    /// returns one RECORD_NODE whose children are the expressions in input order; the delimiter
    /// tokens are not kept in the tree.
    /// </summary>
    public CSPTreeParser.recordExpression_return recordExpression()
    {   
        // retval carries the resulting tree plus its Start and Stop tokens back to the calling
        // rule.
        CSPTreeParser.recordExpression_return retval = new CSPTreeParser.recordExpression_return();
        // Start is the first lookahead token; together with Stop, set after matching, it gives the
        // token range stamped on the tree.
        retval.Start = input.LT(1);
        // Stream index at entry, used as the memo key in the finally block while backtracking.
        int recordExpression_StartIndex = input.Index();
        // root_0 stays null until the rewrite step, so a backtracking run returns no tree.
        CommonTree root_0 = null;

        IToken char_literal198 = null;
        IToken char_literal200 = null;
        IToken char_literal202 = null;
        CSPTreeParser.expression_return expression199 = default(CSPTreeParser.expression_return);

        CSPTreeParser.expression_return expression201 = default(CSPTreeParser.expression_return);


        CommonTree char_literal198_tree=null;
        CommonTree char_literal200_tree=null;
        CommonTree char_literal202_tree=null;
        // Rewrite streams collect matched tokens and subtrees in order so the rewrite below can
        // rebuild them; they are only filled when not backtracking.
        RewriteRuleTokenStream stream_92 = new RewriteRuleTokenStream(adaptor,"token 92");
        RewriteRuleTokenStream stream_91 = new RewriteRuleTokenStream(adaptor,"token 91");
        RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream(adaptor,"token 72");
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
        // Pushes a context phrase onto the shared paraphrases stack; the matching Pop below runs
        // only on the non-backtracking path.
        paraphrases.Push("in record expression"); 
        try 
    	{
    	    // While backtracking, a memo hit for this rule at this position skips re-parsing; in
    	    // ANTLR's runtime the hit also seeks past the earlier match or sets state.failed.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, EVENT_WL_NODE) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	// Match consumes the expected token; while backtracking a mismatch sets
            	// state.failed instead of throwing, so every step checks it and returns early.
            	char_literal198 = (IToken)Match(input,91,FOLLOW_91_in_recordExpression1628); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_91.Add(char_literal198);

            	// PushFollow records the follow set used for error recovery inside expression; the
            	// decrement after the call pops it again.
            	PushFollow(FOLLOW_expression_in_recordExpression1630);
            	expression199 = expression();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) stream_expression.Add(expression199.Tree);
            	int alt100;
            	do 
            	{
            	    // Default 2 ends the loop; another iteration runs only if the next token is
            	    // 72, so zero or more further expressions follow the first.
            	    alt100 = 2;
            	    int LA100_0 = input.LA(1);

            	    if ( (LA100_0 == 72) )
            	    {
            	        alt100 = 1;
            	    }


            	    switch (alt100) 
            		{
            			case 1 :
            			    {
            			    	char_literal200 = (IToken)Match(input,72,FOLLOW_72_in_recordExpression1633); if (state.failed) return retval; 
            			    	if ( state.backtracking == 0 ) stream_72.Add(char_literal200);

            			    	PushFollow(FOLLOW_expression_in_recordExpression1635);
            			    	expression201 = expression();
            			    	state.followingStackPointer--;
            			    	if (state.failed) return retval;
            			    	if ( state.backtracking == 0 ) stream_expression.Add(expression201.Tree);

            			    }
            			    break;
            	    }
            	} while (alt100 == 1);

            	// The closing token 92 is required; any other token here fails the rule.
            	char_literal202 = (IToken)Match(input,92,FOLLOW_92_in_recordExpression1639); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_92.Add(char_literal202);



            	// AST REWRITE
            	// elements:          expression
            	// token labels:      
            	// rule labels:       retval
            	// token list labels: 
            	// rule list labels:  
            	// wildcard labels: 
            	if ( (state.backtracking == 0) )
            	{
            	    // Tree building runs only outside backtracking, because speculative parses
            	    // discard their results.
            	    retval.Tree = root_0;
            	    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

            	    // root_0 starts as a nil node holding the RECORD_NODE subtree as its only
            	    // child; RulePostProcessing later unwraps that nil wrapper.
            	    root_0 = (CommonTree)adaptor.GetNilNode();
            	    // -> ^( RECORD_NODE ( expression )+ )
            	    {
            	        {
            	        CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	        // BecomeRoot puts a fresh RECORD_NODE above the empty nil node, so it
            	        // becomes the subtree's root.
            	        root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(RECORD_NODE, "RECORD_NODE"), root_1);

            	        // A successful non-backtracking match always added at least one
            	        // expression, so this guard holds; input 91 e1 72 e2 72 e3 92 yields
            	        // RECORD_NODE with children e1, e2, e3.
            	        if ( !(stream_expression.HasNext()) ) {
            	            throw new RewriteEarlyExitException();
            	        }
            	        while ( stream_expression.HasNext() )
            	        {
            	            adaptor.AddChild(root_1, stream_expression.NextTree());

            	        }
            	        // Reset rewinds the stream so that a later read by another rewrite element
            	        // would start from the first tree again.
            	        stream_expression.Reset();

            	        adaptor.AddChild(root_0, root_1);
            	        }

            	    }

            	    retval.Tree = root_0;retval.Tree = root_0;
            	}

            }

            // LT(-1) is the last consumed token, the closing 92, so Start..Stop spans the whole
            // record.
            retval.Stop = input.LT(-1);

            // Outside backtracking, RulePostProcessing unwraps the nil root and SetTokenBoundaries
            // stores the Start and Stop token indexes on the resulting tree.
            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

            if ( state.backtracking == 0 ) 
            {
              	paraphrases.Pop(); 
            }
        }
        
        	catch (RecognitionException e) 
    	{
    		// using default error handling
    		String msg = GetErrorMessage(e,tokenNames); 
    		// NoViableAltException and other RecognitionExceptions from Match or nested rules
    		// become a ParsingException with a formatted message and the offending token.
    		throw new ParsingException(msg, e.Token);
    	}
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {

            	// Records this rule's outcome at recordExpression_StartIndex under EVENT_WL_NODE,
            	// so later backtracking at the same position reuses it.
            	Memoize(input, EVENT_WL_NODE, recordExpression_StartIndex); 
            }
        }
        return retval;
    }
    /// <summary>
    /// Matches an ID, an optional group made of token 52, zero or more IDs separated by token 72
    /// and token 53, then token 80, an interleaveExpr and token 48, and builds a DEFINITION_NODE
    /// holding every matched ID followed by the interleave tree.
    /// </summary>
    public CSPTreeParser.definition_return definition()
    {   
        CSPTreeParser.definition_return retval = new CSPTreeParser.definition_return();
        retval.Start = input.LT(1);
        int definition_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken ID203 = null;
        IToken char_literal204 = null;
        IToken ID205 = null;
        IToken char_literal206 = null;
        IToken ID207 = null;
        IToken char_literal208 = null;
        IToken char_literal209 = null;
        IToken char_literal210 = null;
        CSPTreeParser.interleaveExpr_return interleaveExpr211 = default(CSPTreeParser.interleaveExpr_return);


        CommonTree ID203_tree=null;
        CommonTree char_literal204_tree=null;
        CommonTree ID205_tree=null;
        CommonTree char_literal206_tree=null;
        CommonTree ID207_tree=null;
        CommonTree char_literal208_tree=null;
        CommonTree char_literal209_tree=null;
        CommonTree char_literal210_tree=null;
        RewriteRuleTokenStream stream_48 = new RewriteRuleTokenStream(adaptor,"token 48");
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleTokenStream stream_80 = new RewriteRuleTokenStream(adaptor,"token 80");
        RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream(adaptor,"token 72");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
        paraphrases.Push("in process definition"); 
        try 
    	{
    	    // Memo lookup for this rule uses the EVENT_SL_NODE key, and the finally block records
    	    // under the same key.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, EVENT_SL_NODE) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	// The leading ID is the name recorded in DefinitionNames below, and it becomes the
            	// first child of the node.
            	ID203 = (IToken)Match(input,ID,FOLLOW_ID_in_definition1672); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_ID.Add(ID203);

            	int alt102 = 2;
            	int LA102_0 = input.LA(1);

            	// The bracketed group is taken only when the next token is 52; otherwise alt102
            	// stays 2 and parsing goes straight to token 80.
            	if ( (LA102_0 == 52) )
            	{
            	    alt102 = 1;
            	}
            	switch (alt102) 
            	{
            	    case 1 :
            	        {
            	        	char_literal204 = (IToken)Match(input,52,FOLLOW_52_in_definition1675); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) stream_52.Add(char_literal204);

            	        	int alt101 = 2;
            	        	int LA101_0 = input.LA(1);

            	        	// Inside the group the ID list is optional, so 52 directly followed by
            	        	// 53 is accepted and adds no extra IDs.
            	        	if ( (LA101_0 == ID) )
            	        	{
            	        	    alt101 = 1;
            	        	}
            	        	switch (alt101) 
            	        	{
            	        	    case 1 :
            	        	        {
            	        	        	ID205 = (IToken)Match(input,ID,FOLLOW_ID_in_definition1678); if (state.failed) return retval; 
            	        	        	if ( state.backtracking == 0 ) stream_ID.Add(ID205);

            	        	        	int alt100;
            	        	        	do 
            	        	        	{
            	        	        	    // Each further ID must be preceded by token 72; the
            	        	        	    // loop stops at the first other token, which must then
            	        	        	    // be 53.
            	        	        	    alt100 = 2;
            	        	        	    int LA100_0 = input.LA(1);

            	        	        	    if ( (LA100_0 == 72) )
            	        	        	    {
            	        	        	        alt100 = 1;
            	        	        	    }


            	        	        	    switch (alt100) 
            	        	        		{
            	        	        			case 1 :
            	        	        			    {
            	        	        			    	char_literal206 = (IToken)Match(input,72,FOLLOW_72_in_definition1681); if (state.failed) return retval; 
            	        	        			    	if ( state.backtracking == 0 ) stream_72.Add(char_literal206);

            	        	        			    	ID207 = (IToken)Match(input,ID,FOLLOW_ID_in_definition1683); if (state.failed) return retval; 
            	        	        			    	if ( state.backtracking == 0 ) stream_ID.Add(ID207);


            	        	        			    }
            	        	        			    break;
            	        	        	    }
            	        	        	} while (alt100 == 1);


            	        	        }
            	        	        break;

            	        	}

            	        	char_literal208 = (IToken)Match(input,53,FOLLOW_53_in_definition1690); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) stream_53.Add(char_literal208);


            	        }
            	        break;

            	}

            	// Token 80 separates the name part from the body and is required in both forms.
            	char_literal209 = (IToken)Match(input,80,FOLLOW_80_in_definition1694); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_80.Add(char_literal209);

            	// The body is parsed by interleaveExpr; its tree becomes the last child of
            	// DEFINITION_NODE.
            	PushFollow(FOLLOW_interleaveExpr_in_definition1696);
            	interleaveExpr211 = interleaveExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(interleaveExpr211.Tree);
            	// Token 48 must end the definition.
            	char_literal210 = (IToken)Match(input,48,FOLLOW_48_in_definition1698); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_48.Add(char_literal210);

            	if ( state.backtracking == 0 )
            	{
            	   // Only the first ID token is added to DefinitionNames, and only on the
            	   // non-backtracking path, so speculative parses add no entries.
            	   DefinitionNames.Add(ID203); 
            	}


            	// AST REWRITE
            	// elements:          ID, interleaveExpr
            	// token labels:      
            	// rule labels:       retval
            	// token list labels: 
            	// rule list labels:  
            	// wildcard labels: 
            	if ( (state.backtracking == 0) )
            	{
            	    retval.Tree = root_0;
            	    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

            	    root_0 = (CommonTree)adaptor.GetNilNode();
            	    // -> ^( DEFINITION_NODE ( ID )+ interleaveExpr )
            	    {
            	        {
            	        CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	        root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DEFINITION_NODE, "DEFINITION_NODE"), root_1);

            	        // The first NextNode needs no check because ID203 is always added; for ID
            	        // 52 ID 72 ID 53 the loop then adds the two further IDs, giving three ID
            	        // children before the body.
            	        adaptor.AddChild(root_1, stream_ID.NextNode());
            	        while ( stream_ID.HasNext() )
            	        {
            	            adaptor.AddChild(root_1, stream_ID.NextNode());

            	        }
            	        stream_ID.Reset();
            	        // Exactly one interleaveExpr tree was added, so one NextTree call appends
            	        // it after the IDs.
            	        adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

            	        adaptor.AddChild(root_0, root_1);
            	        }

            	    }

            	    retval.Tree = root_0;retval.Tree = root_0;
            	}
            }

            // Stop is the final token 48, so the definition's token range includes its terminator.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

            if ( state.backtracking == 0 ) 
            {
              	paraphrases.Pop(); 
            }
        }
        
        	catch (RecognitionException e) 
    	{
    		// using default error handling
    		String msg = GetErrorMessage(e,tokenNames); 
    		// Errors in the name, the optional group or the body all surface here as
    		// ParsingException.
    		throw new ParsingException(msg, e.Token);
    	}
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {

            	// Records this rule's outcome at definition_StartIndex under EVENT_SL_NODE for
            	// later backtracking at the same position.
            	Memoize(input, EVENT_SL_NODE, definition_StartIndex); 
            }
        }
        return retval;
    }
    /// <summary>
    /// Picks one of two forms by the first token. The first is a parallelExpr optionally followed
    /// by one or more '|||' parallelExpr pairs. The second is a leading '|||' (token 98), paralDef
    /// items separated by token 48, token 99 and a nested interleaveExpr. The second form is
    /// right-recursive, so chained prefixes produce nested INTERLEAVE_NODE trees.
    /// </summary>
    public CSPTreeParser.interleaveExpr_return interleaveExpr()
    {   
        CSPTreeParser.interleaveExpr_return retval = new CSPTreeParser.interleaveExpr_return();
        retval.Start = input.LT(1);
        int interleaveExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_literal214 = null;
        IToken char_literal216 = null;
        IToken char_literal218 = null;
        IToken char_literal220 = null;
        CSPTreeParser.parallelExpr_return parallelExpr212 = default(CSPTreeParser.parallelExpr_return);

        CSPTreeParser.parallelExpr_return parallelExpr215 = default(CSPTreeParser.parallelExpr_return);

        CSPTreeParser.paralDef_return paralDef217 = default(CSPTreeParser.paralDef_return);

        CSPTreeParser.paralDef_return paralDef219 = default(CSPTreeParser.paralDef_return);

        CSPTreeParser.interleaveExpr_return interleaveExpr221 = default(CSPTreeParser.interleaveExpr_return);


        CommonTree char_literal214_tree=null;
        CommonTree char_literal216_tree=null;
        CommonTree char_literal218_tree=null;
        CommonTree char_literal220_tree=null;
        RewriteRuleTokenStream stream_98 = new RewriteRuleTokenStream(adaptor,"token 98");
        RewriteRuleTokenStream stream_48 = new RewriteRuleTokenStream(adaptor,"token 48");
        RewriteRuleTokenStream stream_99 = new RewriteRuleTokenStream(adaptor,"token 99");
        RewriteRuleSubtreeStream stream_parallelExpr = new RewriteRuleSubtreeStream(adaptor,"rule parallelExpr");
        RewriteRuleSubtreeStream stream_paralDef = new RewriteRuleSubtreeStream(adaptor,"rule paralDef");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
        paraphrases.Push("in interleave process"); 
        try 
    	{
    	    // Memo lookup uses the EVENT_WF_NODE key, matching the Memoize call in the finally
    	    // block.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, EVENT_WF_NODE) ) 
    	    {
    	    	return retval; 
    	    }
            // The tokens listed in the case labels select the parallelExpr form and a leading
            // '|||' selects the second form; any other token fails or throws NoViableAltException.
            int alt105 = 2;
            switch ( input.LA(1) ) 
            {
            case 41:
            case 52:
            case 54:
            case 55:
            case 58:
            case 91:
            case 95:
            case 104:
            case 105:
            case 106:
            case 107:
            case 109:
            case 111:
            case 112:
            	{
                alt105 = 1;
                }
                break;
            case 98:
            	{
                alt105 = 2;
                }
                break;
            	default:
            	    // While backtracking, failure is signalled through state.failed so the
            	    // enclosing speculative attempt can try another path.
            	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	    NoViableAltException nvae_d105s0 =
            	        new NoViableAltException("", ALPHABET_NOTE, 0, input);

            	    throw nvae_d105s0;
            }

            switch (alt105) 
            {
                case 1 :
                    // parallelExpr ( ( '|||' parallelExpr )+ | )
                    {
                    	PushFollow(FOLLOW_parallelExpr_in_interleaveExpr1741);
                    	parallelExpr212 = parallelExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_parallelExpr.Add(parallelExpr212.Tree);

                    	// Decides whether '|||' repetitions follow the first parallelExpr or the
                    	// rule ends after it.
                    	int alt106 = 2;
                    	int LA106_0 = input.LA(1);

                    	// A following '|||' is taken only if the synpred83_CSPTree predicate
                    	// speculatively succeeds; otherwise alt106 stays 2 and the '|||' is left
                    	// unconsumed for an enclosing rule.
                    	if ( (LA106_0 == 98) )
                    	{
                    	    int LA106_2 = input.LA(2);

                    	    if ( (synpred83_CSPTree()) )
                    	    {
                    	        alt106 = 1;
                    	    }
                    	}
                    	else if ( !(LA106_0 == -1 || LA106_0 == ID || LA106_0 == INT || LA106_0 == 48
                    	        || (LA106_0 >= 52 && LA106_0 <= 53) || (LA106_0 >= 55 && LA106_0 <= 56)
                    	        || LA106_0 == 58 || LA106_0 == 75 || (LA106_0 >= 77 && LA106_0 <= 79)
                    	        || LA106_0 == 87 || LA106_0 == 93 || LA106_0 == 110) )
                    	{
                    	    // Reached when the next token is neither '|||' nor one of the tokens
                    	    // listed as acceptable after this rule, where -1 is end of input.
                    	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    	    NoViableAltException nvae_d106s0 =
                    	        new NoViableAltException("", SELECTING_NODE, 0, input);

                    	    throw nvae_d106s0;
                    	}

                    	switch (alt106) 
                    	{
                    	    case 1 :
                    	        // ( '|||' parallelExpr )+
                    	        {
                    	        	// cnt103 counts completed repetitions, so leaving before the
                    	        	// first one raises EarlyExitException and enforces the + of (
                    	        	// '|||' parallelExpr )+.
                    	        	int cnt103 = 0;
                    	        	int alt103;
                    	        	do 
                    	        	{
                    	        	    alt103 = 2;
                    	        	    int LA103_0 = input.LA(1);

                    	        	    if ( (LA103_0 == 98) )
                    	        	    {
                    	        	        int LA103_2 = input.LA(2);

                    	        	        // Each further '|||' is again guarded, by
                    	        	        // synpred82_CSPTree, so a '|||' whose speculative
                    	        	        // parse fails ends the loop instead of being consumed.
                    	        	        if ( (synpred82_CSPTree()) )
                    	        	        {
                    	        	            alt103 = 1;
                    	        	        }


                    	        	    }


                    	        	    switch (alt103) 
                    	        		{
                    	        			case 1 :
                    	        			    {
                    	        			    	char_literal214 = (IToken)Match(input,98,FOLLOW_98_in_interleaveExpr1753); if (state.failed) return retval; 
                    	        			    	if ( state.backtracking == 0 ) stream_98.Add(char_literal214);

                    	        			    	PushFollow(FOLLOW_parallelExpr_in_interleaveExpr1755);
                    	        			    	parallelExpr215 = parallelExpr();
                    	        			    	state.followingStackPointer--;
                    	        			    	if (state.failed) return retval;
                    	        			    	if ( state.backtracking == 0 ) stream_parallelExpr.Add(parallelExpr215.Tree);

                    	        			    }
                    	        			    break;

                    	        			default:
                    	        			    // After at least one repetition a non-matching token
                    	        			    // only ends the loop; the break leaves the switch
                    	        			    // and the while condition stops.
                    	        			    if ( cnt103 >= 1 ) break;
                    	        			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    	        			    EarlyExitException eee103 =
                    	        			        new EarlyExitException(HIDING_ALPHA_NODE, input);
                    	        			    throw eee103;
                    	        	    }
                    	        	    cnt103++;
                    	        	} while (alt103 == 1);



                    	        	// AST REWRITE
                    	        	// elements:          parallelExpr
                    	        	// token labels:      
                    	        	// rule labels:       retval
                    	        	// token list labels: 
                    	        	// rule list labels:  
                    	        	// wildcard labels: 
                    	        	if ( (state.backtracking == 0) )
                    	        	{
                    	        	    retval.Tree = root_0;
                    	        	    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	        	    root_0 = (CommonTree)adaptor.GetNilNode();
                    	        	    // -> ^( '|||' ( parallelExpr )+ )
                    	        	    {
                    	        	        {
                    	        	        CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	        	        // The first '|||' token taken from stream_98 becomes
                    	        	        // the root, and later '|||' tokens are matched but not
                    	        	        // placed in the tree; p1 ||| p2 ||| p3 yields a '|||'
                    	        	        // node with children p1, p2, p3.
                    	        	        root_1 = (CommonTree)adaptor.BecomeRoot(stream_98.NextNode(), root_1);

                    	        	        // This guard holds because parallelExpr212 was added
                    	        	        // before the loop.
                    	        	        if ( !(stream_parallelExpr.HasNext()) ) {
                    	        	            throw new RewriteEarlyExitException();
                    	        	        }
                    	        	        while ( stream_parallelExpr.HasNext() )
                    	        	        {
                    	        	            adaptor.AddChild(root_1, stream_parallelExpr.NextTree());

                    	        	        }
                    	        	        stream_parallelExpr.Reset();

                    	        	        adaptor.AddChild(root_0, root_1);
                    	        	        }

                    	        	    }

                    	        	    retval.Tree = root_0;retval.Tree = root_0;
                    	        	}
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
                    	        	if ( (state.backtracking == 0) )
                    	        	{
                    	        	    retval.Tree = root_0;
                    	        	    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);
                    	        	    // With no '|||' following, stream_p wraps the single
                    	        	    // parallelExpr tree, which is returned unchanged with no
                    	        	    // wrapper node.
                    	        	    RewriteRuleSubtreeStream stream_p = new RewriteRuleSubtreeStream(adaptor, "token p", parallelExpr212!=null ? parallelExpr212.Tree : null);

                    	        	    root_0 = (CommonTree)adaptor.GetNilNode();
                    	        	    // -> $p
                    	        	    {
                    	        	        adaptor.AddChild(root_0, stream_p.NextTree());

                    	        	    }

                    	        	    retval.Tree = root_0;retval.Tree = root_0;
                    	        	}
                    	        }
                    	        break;
                    	}

                    }
                    break;
                case 2 :
                    {
                    	// In the second form the leading '|||' is matched and kept only in
                    	// stream_98; the rewrite below does not place it in the tree.
                    	char_literal216 = (IToken)Match(input,98,FOLLOW_98_in_interleaveExpr1793); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_98.Add(char_literal216);

                    	PushFollow(FOLLOW_paralDef_in_interleaveExpr1796);
                    	paralDef217 = paralDef();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_paralDef.Add(paralDef217.Tree);
                    	int alt104;
                    	do 
                    	{
                    	    alt104 = 2;
                    	    // Further paralDef items each need token 48 before them; the loop
                    	    // stops at the first other token, which must be token 99.
                    	    int LA104_0 = input.LA(1);

                    	    if ( (LA104_0 == 48) )
                    	    {
                    	        alt104 = 1;
                    	    }


                    	    switch (alt104) 
                    		{
                    			case 1 :
                    			    {
                    			    	char_literal218 = (IToken)Match(input,48,FOLLOW_48_in_interleaveExpr1799); if (state.failed) return retval; 
                    			    	if ( state.backtracking == 0 ) stream_48.Add(char_literal218);

                    			    	PushFollow(FOLLOW_paralDef_in_interleaveExpr1801);
                    			    	paralDef219 = paralDef();
                    			    	state.followingStackPointer--;
                    			    	if (state.failed) return retval;
                    			    	if ( state.backtracking == 0 ) stream_paralDef.Add(paralDef219.Tree);

                    			    }
                    			    break;
                    	    }
                    	} while (alt104 == 1);

                    	char_literal220 = (IToken)Match(input,99,FOLLOW_99_in_interleaveExpr1807); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_99.Add(char_literal220);

                    	PushFollow(FOLLOW_interleaveExpr_in_interleaveExpr1809);
                    	// The body after token 99 is itself an interleaveExpr, so it may begin
                    	// with another '|||' prefix and nest a further INTERLEAVE_NODE.
                    	interleaveExpr221 = interleaveExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(interleaveExpr221.Tree);


                    	// AST REWRITE
                    	// elements:          paralDef, interleaveExpr
                    	// token labels:      
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( (state.backtracking == 0) )
                    	{
                    	    retval.Tree = root_0;
                    	    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	    root_0 = (CommonTree)adaptor.GetNilNode();
                    	    // -> ^( INTERLEAVE_NODE ( paralDef )+ interleaveExpr )
                    	    {
                    	        {
                    	        CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	        // INTERLEAVE_NODE gets every paralDef in order, then the nested
                    	        // interleaveExpr as its last child; '|||' d1 48 d2 99 P yields
                    	        // INTERLEAVE_NODE with children d1, d2, P.
                    	        root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(INTERLEAVE_NODE, "INTERLEAVE_NODE"), root_1);

                    	        // This guard holds because paralDef217 is added before the loop.
                    	        if ( !(stream_paralDef.HasNext()) ) {
                    	            throw new RewriteEarlyExitException();
                    	        }
                    	        while ( stream_paralDef.HasNext() )
                    	        {
                    	            adaptor.AddChild(root_1, stream_paralDef.NextTree());

                    	        }
                    	        stream_paralDef.Reset();
                    	        adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

                    	        adaptor.AddChild(root_0, root_1);
                    	        }

                    	    }

                    	    retval.Tree = root_0;retval.Tree = root_0;
                    	}
                    }
                    break;

            }
            // Stop is the last token consumed by whichever form was taken, including any nested
            // interleaveExpr.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

            if ( state.backtracking == 0 ) 
            {
              	paraphrases.Pop(); 
            }
        }
        
        	catch (RecognitionException e) 
    	{
    		// using default error handling
    		String msg = GetErrorMessage(e,tokenNames); 
    		// EarlyExitException and NoViableAltException thrown above are RecognitionExceptions,
    		// so outside backtracking they reach this handler and become a ParsingException.
    		throw new ParsingException(msg, e.Token);
    	}
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {

            	// Records this rule's outcome at interleaveExpr_StartIndex under EVENT_WF_NODE, so
            	// repeated speculative parses from the predicates reuse it.
            	Memoize(input, EVENT_WF_NODE, interleaveExpr_StartIndex); 
            }
        }
        return retval;
    }
}
}
