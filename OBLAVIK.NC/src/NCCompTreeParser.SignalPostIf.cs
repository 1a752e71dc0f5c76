/*
 * Parses three statement forms from a token stream into ANTLR 3 trees: an event signal `! VAR .
 * VAR ( values? )`, a task post `& VAR ( )`, and an if statement. The if statement has a short
 * form with one block and a braced long form with one or more blocks, and either form may be
 * followed by an else. All three methods follow the same path: they match tokens and subrules,
 * collect them for tree building only when state.backtracking is zero, then build one rooted tree
 * and record its token span. They share the parser's paraphrases stack for error context and its
 * memo table during speculation. Each converts any RecognitionException into an NCParsingException
 * tagged with FileName, so a syntax error ends the parse instead of being recovered.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.NC.LTS.NCException;


public partial class NCCompTreeParser : Parser 
{
    /// <summary>
    /// Matches an event signal and returns its tree. For `!a.b()` the result is an
    /// EVENT_SIGNAL_NODE with children a and b; when a value list follows the open paren, its tree
    /// becomes a third child.
    /// </summary>
    public NCCompTreeParser.eventSignalExpr_return eventSignalExpr() // throws RecognitionException [1]
    {   
        NCCompTreeParser.eventSignalExpr_return retval = new NCCompTreeParser.eventSignalExpr_return();
        // The input index is taken before anything is consumed, because it is the position that
        // the finally block memoizes under.
        retval.Start = input.LT(1);
        int eventSignalExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken v1 = null;
        IToken v2 = null;
        IToken char_literal46 = null;
        IToken char_literal47 = null;
        IToken char_literal48 = null;
        IToken char_literal50 = null;
        valueListExpr_return v3 = default(NCCompTreeParser.valueListExpr_return);

        // These per-token streams only collect matched tokens; the rewrite below builds from the
        // separately created stream_v1, stream_v2 and stream_v3.
        RewriteRuleTokenStream stream_84 = new RewriteRuleTokenStream(adaptor, "token 84");
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor, "token VAR");
        RewriteRuleTokenStream stream_62 = new RewriteRuleTokenStream(adaptor, "token 62");
        RewriteRuleTokenStream stream_63 = new RewriteRuleTokenStream(adaptor, "token 63");
        RewriteRuleTokenStream stream_78 = new RewriteRuleTokenStream(adaptor, "token 78");
        RewriteRuleSubtreeStream stream_valueListExpr = new RewriteRuleSubtreeStream(adaptor, "rule valueListExpr");

        
                // Adds context text for error messages; it is popped after a completed
                // non-speculative parse.
                paraphrases.Push(" in event signal expression");
            	
        try 
    	{
    	    // During speculation, if this rule was already tried at this input position under the
    	    // TASK_DECLAR_NODE memo key, it returns at once with the stored outcome. The Memoize
    	    // call in finally writes under the same key, so the two must change together.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, TASK_DECLAR_NODE) ) {
    	        return retval; 
    	    }
            // NC.g:1387:5: ( '!' v1= VAR '.' v2= VAR '(' ( valueListExpr )? ')' -> ^( EVENT_SIGNAL_NODE $v1 $v2 ( valueListExpr )? ) )
            // NC.g:1388:5: '!' v1= VAR '.' v2= VAR '(' ( valueListExpr )? ')'
            {
            	// Token 84 is the '!' of the rule text above. While backtracking, a mismatch sets
            	// state.failed instead of throwing, so every match or subrule call is followed by
            	// a failed check that abandons the rule with no tree.
            	char_literal46=(IToken)Match(input,84,FOLLOW_84_in_eventSignalExpr1535); if (state.failed) 
            		return retval;
            	// Tokens are collected for tree building only on a real parse; speculative passes
            	// build nothing.
            	if ( state.backtracking == 0 ) stream_84.Add(char_literal46);

            	v1=(IToken)Match(input,VAR,FOLLOW_VAR_in_eventSignalExpr1539); if (state.failed) 
            		return retval;
            	if ( state.backtracking == 0 ) stream_VAR.Add(v1);

            	char_literal47=(IToken)Match(input,78,FOLLOW_78_in_eventSignalExpr1540); if (state.failed) 
            		return retval;
            	if ( state.backtracking == 0 ) stream_78.Add(char_literal47);

            	v2=(IToken)Match(input,VAR,FOLLOW_VAR_in_eventSignalExpr1543); if (state.failed) 
            		return retval;
            	if ( state.backtracking == 0 ) stream_VAR.Add(v2);

            	char_literal48=(IToken)Match(input,62,FOLLOW_62_in_eventSignalExpr1545); if (state.failed) 
            		return retval;
            	if ( state.backtracking == 0 ) stream_62.Add(char_literal48);

            	// NC.g:1389:7: ( valueListExpr )?
            	int alt36 = 2;
            	// One token of lookahead decides the optional value list: it is entered only when
            	// the next token lies in the VAR..BOOL range or is token 62. For `!a.b()` the next
            	// token is 63, the closing paren, so alt36 stays 2 and the list is skipped.
            	int LA36_0 = input.LA(1);
            	
            	if ( ((LA36_0 >= VAR && LA36_0 <= BOOL) || LA36_0 == 62) ) {
            	    alt36 = 1;
            	}
            	switch (alt36) 
            	{
            	    case 1 :
            	        // NC.g:0:0: valueListExpr
            	        {
            	        	// The pushed follow set serves error reporting inside valueListExpr
            	        	// and is popped right after the call returns.
            	        	PushFollow(FOLLOW_valueListExpr_in_eventSignalExpr1549);
            	        	v3 = valueListExpr();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	// v3 keeps its default when the list is absent, which is what makes
            	        	// stream_v3 empty in the rewrite below.
            	        	if ( state.backtracking == 0 ) stream_valueListExpr.Add(v3.Tree);

            	        }
            	        break;
            	
            	}

            	char_literal50=(IToken)Match(input,63,FOLLOW_63_in_eventSignalExpr1552); if (state.failed) 
            		return retval;
            	if ( state.backtracking == 0 ) stream_63.Add(char_literal50);


            	// AST REWRITE
            	// elements:          VAR, VAR, valueListExpr
            	// token labels:      
            	// rule labels:       retval
            	// token list labels: 
            	// rule list labels:  
            	// wildcard labels: 
            	if ( state.backtracking == 0 ) {
            	retval.Tree = root_0;
            	// Streams over the two labelled VAR tokens; NextNode creates a tree node for each
            	// token in label order.
            	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", v1);
            	RewriteRuleTokenStream stream_v2 = new RewriteRuleTokenStream(adaptor, "token v2", v2);
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	// When v3 or its tree is null the stream is empty, so HasNext below is false and
            	// no third child is added.
            	RewriteRuleSubtreeStream stream_v3 = new RewriteRuleSubtreeStream(adaptor, "rule v3", v3!=null ? v3.Tree : null);

            	// root_0 starts as a nil list node with the EVENT_SIGNAL_NODE subtree added
            	// beneath it. RulePostProcessing later unwraps that single child, so the rule
            	// returns the subtree itself.
            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// 1390:3: -> ^( EVENT_SIGNAL_NODE $v1 $v2 ( valueListExpr )? )
            	{
            	    // NC.g:1391:4: ^( EVENT_SIGNAL_NODE $v1 $v2 ( valueListExpr )? )
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    // BecomeRoot makes the new imaginary EVENT_SIGNAL_NODE the parent of the still
            	    // empty nil root_1. Children are then appended in order: v1, v2, and the
            	    // optional list.
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EVENT_SIGNAL_NODE, "EVENT_SIGNAL_NODE"), root_1);

            	    adaptor.AddChild(root_1, stream_v1.NextNode());
            	    adaptor.AddChild(root_1, stream_v2.NextNode());
            	    // NC.g:1391:32: ( valueListExpr )?
            	    if ( stream_v3.HasNext() ) {
            	        adaptor.AddChild(root_1, stream_v3.NextTree());
            	    }
            	    // Rewinds the optional stream so a later read would start again from its first
            	    // element.
            	    stream_v3.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            // LT(-1) is the last token consumed, the closing paren, which ends the span stored on
            // the tree.
            retval.Stop = input.LT(-1);

            // Post-processing and token boundaries apply only on a real parse, since speculation
            // built no tree.
            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
                        paraphrases.Pop();

        }
        catch (RecognitionException re) {
          
          			// Any recognition error raised within the rule is formatted with the token
          			// names and rethrown as NCParsingException with a leading newline and the file
          			// name. Callers therefore see one exception type, and no recovery is
          			// attempted.
          			string err = GetErrorMessage(re, this.tokenNames);
          			throw new NCParsingException("\n"+err, this.FileName);
          		
        }
        finally 
    	{
            // Memoizing in finally records the outcome at the start index whether the speculative
            // attempt succeeded, failed or threw; on a real parse nothing is recorded.
            if ( state.backtracking > 0 ) {
            	Memoize(input, TASK_DECLAR_NODE, eventSignalExpr_StartIndex); 
            }
        }
        return retval;
    }
    /// <summary>
    /// Matches a task post with an empty argument list and returns a TASK_POST_NODE whose only
    /// child is the name; `&amp;t()` gives TASK_POST_NODE with child t. Unlike the event signal, no
    /// value list is accepted, so anything between the parens fails at the match of token 63.
    /// </summary>
    public NCCompTreeParser.taskPostExpr_return taskPostExpr() // throws RecognitionException [1]
    {   
        NCCompTreeParser.taskPostExpr_return retval = new NCCompTreeParser.taskPostExpr_return();
        retval.Start = input.LT(1);
        int taskPostExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken v = null;
        IToken char_literal51 = null;
        IToken char_literal52 = null;
        IToken char_literal53 = null;

        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor, "token VAR");
        RewriteRuleTokenStream stream_85 = new RewriteRuleTokenStream(adaptor, "token 85");
        RewriteRuleTokenStream stream_62 = new RewriteRuleTokenStream(adaptor, "token 62");
        RewriteRuleTokenStream stream_63 = new RewriteRuleTokenStream(adaptor, "token 63");

        
                // Error context for this rule, popped only after a completed real parse.
                paraphrases.Push(" in task post expression");
            	
        try 
    	{
    	    // Speculative reuse here is keyed on FUNC_BLOCK_NODE, the same key that Memoize writes
    	    // in the finally block.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, FUNC_BLOCK_NODE) ) {
    	        return retval; 
    	    }
            // NC.g:1395:5: ( '&' v= VAR '(' ')' -> ^( TASK_POST_NODE $v) )
            // NC.g:1395:7: '&' v= VAR '(' ')'
            {
            	// Token 85 is the '&' of the rule text above; each failed match returns early
            	// while backtracking.
            	char_literal51=(IToken)Match(input,85,FOLLOW_85_in_taskPostExpr1590); if (state.failed) 
            		return retval;
            	if ( state.backtracking == 0 ) stream_85.Add(char_literal51);

            	v=(IToken)Match(input,VAR,FOLLOW_VAR_in_taskPostExpr1594); if (state.failed) 
            		return retval;
            	if ( state.backtracking == 0 ) stream_VAR.Add(v);

            	// Tokens 62 and 63 are matched back to back, so only an empty pair of parens is
            	// allowed.
            	char_literal52=(IToken)Match(input,62,FOLLOW_62_in_taskPostExpr1596); if (state.failed) 
            		return retval;
            	if ( state.backtracking == 0 ) stream_62.Add(char_literal52);

            	char_literal53=(IToken)Match(input,63,FOLLOW_63_in_taskPostExpr1597); if (state.failed) 
            		return retval;
            	if ( state.backtracking == 0 ) stream_63.Add(char_literal53);


            	// AST REWRITE
            	// elements:          VAR
            	// token labels:      
            	// rule labels:       retval
            	// token list labels: 
            	// rule list labels:  
            	// wildcard labels: 
            	if ( state.backtracking == 0 ) {
            	retval.Tree = root_0;
            	RewriteRuleTokenStream stream_v = new RewriteRuleTokenStream(adaptor, "token v", v);
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            	// Uses the same nil-root construction as the event signal. Only v feeds the tree;
            	// the four punctuation tokens are dropped.
            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// 1397:3: -> ^( TASK_POST_NODE $v)
            	{
            	    // NC.g:1397:5: ^( TASK_POST_NODE $v)
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(TASK_POST_NODE, "TASK_POST_NODE"), root_1);

            	    adaptor.AddChild(root_1, stream_v.NextNode());

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            // Stop is the closing paren just consumed.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
                        paraphrases.Pop();

        }
        catch (RecognitionException re) {
          
          			// Errors are converted the same way as in the event signal rule.
          			string err = GetErrorMessage(re, this.tokenNames);
          			throw new NCParsingException("\n"+err, this.FileName);
          		
        }
        finally 
    	{
            if ( state.backtracking > 0 ) {
            	// Recorded under FUNC_BLOCK_NODE at the rule's start index, only while
            	// speculating.
            	Memoize(input, FUNC_BLOCK_NODE, taskPostExpr_StartIndex); 
            }
        }
        return retval;
    }
    /// <summary>
    /// Parses an if statement in one of two forms. The short form takes one funcBlockExpr after the
    /// condition and yields IF_EXPR_SHORT_NODE(condition, block, else?). The long form takes '{',
    /// one or more funcBlockExpr and '}', and yields IF_EXPR_LONG_NODE(condition, block1 … blockN,
    /// else?). Both forms start with the same tokens, so the two predicate calls choose between
    /// them before the first Match.
    /// </summary>
    public NCCompTreeParser.ifExpr_return ifExpr() // throws RecognitionException [1]
    {   
        NCCompTreeParser.ifExpr_return retval = new NCCompTreeParser.ifExpr_return();
        retval.Start = input.LT(1);
        int ifExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_literal54 = null;
        IToken char_literal55 = null;
        IToken char_literal56 = null;
        IToken char_literal57 = null;
        IToken char_literal58 = null;
        IToken char_literal59 = null;
        IToken char_literal60 = null;
        IToken char_literal61 = null;
        // Collects each block tree of the long form in source order; it stays null until the first
        // block is parsed.
        IList list_v3 = null;
        mathExpr_return mathExpr45 = default(NCCompTreeParser.mathExpr_return);

        funcBlockExpr_return funcBlockExpr60 = default(NCCompTreeParser.funcBlockExpr_return);

        elseExpr_return elseExpr61 = default(NCCompTreeParser.elseExpr_return);

        mathExpr_return mathExpr62 = default(NCCompTreeParser.mathExpr_return);

        elseExpr_return elseExpr63 = default(NCCompTreeParser.elseExpr_return);

        // Holds only the latest block result in the long-form loop, while list_v3 keeps all of
        // them.
        funcBlockExpr_return v3 = null;

        RewriteRuleTokenStream stream_64 = new RewriteRuleTokenStream(adaptor, "token 64");
        RewriteRuleTokenStream stream_65 = new RewriteRuleTokenStream(adaptor, "token 65");
        RewriteRuleTokenStream stream_62 = new RewriteRuleTokenStream(adaptor, "token 62");
        RewriteRuleTokenStream stream_63 = new RewriteRuleTokenStream(adaptor, "token 63");
        RewriteRuleTokenStream stream_86 = new RewriteRuleTokenStream(adaptor, "token 86");
        RewriteRuleSubtreeStream stream_mathExpr = new RewriteRuleSubtreeStream(adaptor, "rule mathExpr");
        RewriteRuleSubtreeStream stream_elseExpr = new RewriteRuleSubtreeStream(adaptor, "rule elseExpr");
        RewriteRuleSubtreeStream stream_funcBlockExpr = new RewriteRuleSubtreeStream(adaptor, "rule funcBlockExpr");

        
                paraphrases.Push(" in if expr");
            	
        try 
    	{
    	    // Speculative reuse here is keyed on COMMAND_CALL_NODE, matching the Memoize call in
    	    // finally.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, COMMAND_CALL_NODE) ) {
    	        return retval; 
    	    }
            // NC.g:1501:5: ( 'if' '(' mathExpr ')' funcBlockExpr ( elseExpr )? -> ^( IF_EXPR_SHORT_NODE mathExpr funcBlockExpr ( elseExpr )? ) | 'if' '(' mathExpr ')' '{' (v3+= funcBlockExpr )+ '}' ( elseExpr )? -> ^( IF_EXPR_LONG_NODE mathExpr ( $v3)+ ( elseExpr )? ) )
            int alt54 = 2;
            int LA54_0 = input.LA(1);
            
            // Token 86 is the 'if' keyword, and any other first token cannot start this rule.
            // synpred1_NCCompTree is checked first and selects the short form when it succeeds.
            // synpred2_NCCompTree is checked only when it fails, and selects the long form.
            // Swapping the two checks changes which form wins for input both accept.
            if ( (LA54_0 == 86) ) {
                int LA54_1 = input.LA(2);
                
                if ( (synpred1_NCCompTree()) ) {
                    alt54 = 1;
                }
                else if ( (synpred2_NCCompTree()) ) {
                    alt54 = 2;
                }
                else {
                    // While backtracking, a failure of both predicates marks this rule as failed
                    // for the caller instead of throwing. On a real parse it throws, and the catch
                    // below turns that into an NCParsingException.
                    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    NoViableAltException nvae_d54s1 =
                        new NoViableAltException("", BOOL_NODE, 1, input);

                    throw nvae_d54s1;
                }
            }
            else {
                // A first token other than 86 is handled the same way: it fails while speculating
                // and throws otherwise.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d54s0 =
                    new NoViableAltException("", BOOL_NODE, 0, input);

                throw nvae_d54s0;
            }
            switch (alt54) 
            {
                case 1 :
                    // NC.g:1502:5: 'if' '(' mathExpr ')' funcBlockExpr ( elseExpr )?
                    {
                    	// Short form: 'if', '(', the condition, ')', then exactly one block.
                    	char_literal54=(IToken)Match(input,86,FOLLOW_86_in_ifExpr1658); if (state.failed) 
                    		return retval;
                    	if ( state.backtracking == 0 ) stream_86.Add(char_literal54);

                    	char_literal55=(IToken)Match(input,62,FOLLOW_62_in_ifExpr1660); if (state.failed) 
                    		return retval;
                    	if ( state.backtracking == 0 ) stream_62.Add(char_literal55);

                    	PushFollow(FOLLOW_mathExpr_in_ifExpr1664);
                    	mathExpr45 = mathExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_mathExpr.Add(mathExpr45.Tree);
                    	char_literal56=(IToken)Match(input,63,FOLLOW_63_in_ifExpr1666); if (state.failed) 
                    		return retval;
                    	if ( state.backtracking == 0 ) stream_63.Add(char_literal56);

                    	PushFollow(FOLLOW_funcBlockExpr_in_ifExpr1670);
                    	funcBlockExpr60 = funcBlockExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_funcBlockExpr.Add(funcBlockExpr60.Tree);
                    	// NC.g:1509:9: ( elseExpr )?
                    	int alt51 = 2;
                    	int LA51_0 = input.LA(1);
                    	
                    	// The optional else is taken only when token 87 directly follows the
                    	// block.
                    	if ( (LA51_0 == 87) ) {
                    	    alt51 = 1;
                    	}
                    	switch (alt51) 
                    	{
                    	    case 1 :
                    	        // NC.g:0:0: elseExpr
                    	        {
                    	        	PushFollow(FOLLOW_elseExpr_in_ifExpr1674);
                    	        	elseExpr61 = elseExpr();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_elseExpr.Add(elseExpr61.Tree);

                    	        }
                    	        break;
                    	
                    	}



                    	// AST REWRITE
                    	// elements:          funcBlockExpr, mathExpr, elseExpr
                    	// token labels:      
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	// These streams are built from this alternative's captured results;
                    	// stream_e1 is empty when no else was parsed.
                    	RewriteRuleSubtreeStream stream_e1 = new RewriteRuleSubtreeStream(adaptor, "rule e1", elseExpr61!=null ? elseExpr61.Tree : null);
                    	RewriteRuleSubtreeStream stream_m1 = new RewriteRuleSubtreeStream(adaptor, "rule m1", mathExpr45!=null ? mathExpr45.Tree : null);
                    	RewriteRuleSubtreeStream stream_f1 = new RewriteRuleSubtreeStream(adaptor, "rule f1", funcBlockExpr60!=null ? funcBlockExpr60.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 1510:6: -> ^( IF_EXPR_SHORT_NODE mathExpr funcBlockExpr ( elseExpr )? )
                    	{
                    	    // NC.g:1511:7: ^( IF_EXPR_SHORT_NODE mathExpr funcBlockExpr ( elseExpr )? )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(IF_EXPR_SHORT_NODE, "IF_EXPR_SHORT_NODE"), root_1);

                    	    // Children are added in a fixed order (condition, block, then the else
                    	    // when present), so tree walkers can rely on positions.
                    	    adaptor.AddChild(root_1, stream_m1.NextTree());
                    	    adaptor.AddChild(root_1, stream_f1.NextTree());
                    	    // NC.g:1511:50: ( elseExpr )?
                    	    if ( stream_e1.HasNext() ) {
                    	        adaptor.AddChild(root_1, stream_e1.NextTree());
                    	    }
                    	    stream_e1.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 2 :
                    // NC.g:1512:7: 'if' '(' mathExpr ')' '{' (v3+= funcBlockExpr )+ '}' ( elseExpr )?
                    {
                    	// Long form: the same prefix as the short form, then token 64, the '{'
                    	// that opens the list of blocks.
                    	char_literal57=(IToken)Match(input,86,FOLLOW_86_in_ifExpr1735); if (state.failed) 
                    		return retval;
                    	if ( state.backtracking == 0 ) stream_86.Add(char_literal57);

                    	char_literal58=(IToken)Match(input,62,FOLLOW_62_in_ifExpr1737); if (state.failed) 
                    		return retval;
                    	if ( state.backtracking == 0 ) stream_62.Add(char_literal58);

                    	PushFollow(FOLLOW_mathExpr_in_ifExpr1741);
                    	mathExpr62 = mathExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_mathExpr.Add(mathExpr62.Tree);
                    	char_literal59=(IToken)Match(input,63,FOLLOW_63_in_ifExpr1743); if (state.failed) 
                    		return retval;
                    	if ( state.backtracking == 0 ) stream_63.Add(char_literal59);

                    	char_literal60=(IToken)Match(input,64,FOLLOW_64_in_ifExpr1745); if (state.failed) 
                    		return retval;
                    	if ( state.backtracking == 0 ) stream_64.Add(char_literal60);

                    	// NC.g:1513:5: (v3+= funcBlockExpr )+
                    	int cnt52 = 0;
                    	bool more52 = true;
                    	do 
                    	{
                    	    int alt52 = 2;
                    	    int LA52_0 = input.LA(1);
                    	    
                    	    // The next token must be one that can start a funcBlockExpr. Token 86
                    	    // is in the set, so a block may itself be a nested if. Any other
                    	    // token, such as the closing 65, ends the loop.
                    	    if ( (LA52_0 == 54 || LA52_0 == 75 || (LA52_0 >= 82 && LA52_0 <= 86) || (LA52_0 >= 88 && LA52_0 <= 89) || (LA52_0 >= 100 && LA52_0 <= 106)) ) {
                    	        alt52 = 1;
                    	    }
                    	    
                    	
                    	    switch (alt52) 
                    		{
                    			case 1 :
                    			    // NC.g:1513:9: v3+= funcBlockExpr
                    			    {
                    			    	PushFollow(FOLLOW_funcBlockExpr_in_ifExpr1750);
                    			    	v3 = funcBlockExpr();
                    			    	state.followingStackPointer--;
                    			    	if (state.failed) return retval;
                    			    	if ( state.backtracking == 0 ) stream_funcBlockExpr.Add(v3.Tree);
                    			    	// Each block tree is appended in source order. Three
                    			    	// blocks give a list of three trees, which become three
                    			    	// consecutive children in the rewrite.
                    			    	if (list_v3 == null) list_v3 = new ArrayList();
                    			    	list_v3.Add(v3.Tree);


                    			    }
                    			    break;

                    			default:
                    			    // The loop may end only after at least one block. With zero
                    			    // blocks, a speculative pass fails and a real parse throws
                    			    // EarlyExitException, so `if (c) { }` is rejected.
                    			    if ( cnt52 >= 1 ) { more52 = false; break; }
                    			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    		            EarlyExitException eee =
                    		                new EarlyExitException(TYPEDEF_NODE, input);
                    		            throw eee;
                    	    }
                    	    cnt52++;
                    	} while (more52);

                    	// Token 65 is the '}' that closes the block list.
                    	char_literal61=(IToken)Match(input,65,FOLLOW_65_in_ifExpr1754); if (state.failed) 
                    		return retval;
                    	if ( state.backtracking == 0 ) stream_65.Add(char_literal61);

                    	// NC.g:1514:5: ( elseExpr )?
                    	int alt53 = 2;
                    	// As in the short form, an else is taken only if the very next token is 87.
                    	int LA53_0 = input.LA(1);
                    	if ( (LA53_0 == 87) ) {
                    	    alt53 = 1;
                    	}
                    	switch (alt53) 
                    	{
                    	    case 1 :
                    	        // NC.g:0:0: elseExpr
                    	        {
                    	        	PushFollow(FOLLOW_elseExpr_in_ifExpr1758);
                    	        	elseExpr63 = elseExpr();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_elseExpr.Add(elseExpr63.Tree);

                    	        }
                    	        break;
                    	
                    	}



                    	// AST REWRITE
                    	// elements:          elseExpr, mathExpr, funcBlockExpr
                    	// token labels:      
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	RewriteRuleSubtreeStream stream_e2 = new RewriteRuleSubtreeStream(adaptor, "rule e2", elseExpr63!=null ? elseExpr63.Tree : null);
                    	RewriteRuleSubtreeStream stream_m2 = new RewriteRuleSubtreeStream(adaptor, "rule m2", mathExpr62!=null ? mathExpr62.Tree : null);
                    	// stream_f2 walks every collected block tree. On a real parse each loop
                    	// pass adds one tree and the loop needs at least one pass, so the HasNext
                    	// check below finds a tree whenever this point is reached.
                    	RewriteRuleSubtreeStream stream_f2 = new RewriteRuleSubtreeStream(adaptor, "token f2", list_v3);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 1514:26: -> ^( IF_EXPR_LONG_NODE mathExpr ( $v3)+ ( elseExpr )? )
                    	{
                    	    // NC.g:1515:6: ^( IF_EXPR_LONG_NODE mathExpr ( $v3)+ ( elseExpr )? )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(IF_EXPR_LONG_NODE, "IF_EXPR_LONG_NODE"), root_1);

                    	    // Children are the condition first, then every block in order, then
                    	    // the optional else.
                    	    adaptor.AddChild(root_1, stream_m2.NextTree());
                    	    if ( !(stream_f2.HasNext()) ) {
                    	        throw new Antlr.Runtime.Tree.RewriteEarlyExitException();
                    	    }
                    	    while ( stream_f2.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_f2.NextTree());
                    	    
                    	    }
                    	    // Rewinds the block stream once all its trees have been added.
                    	    stream_f2.Reset();
                    	    // NC.g:1515:35: ( elseExpr )?
                    	    if ( stream_e2.HasNext() ) {
                    	        adaptor.AddChild(root_1, stream_e2.NextTree());
                    	    }
                    	    stream_e2.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
            
            }
            // Stop is the last token consumed by whichever alternative ran: the end of the single
            // block, the '}', or the end of the else.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
                        paraphrases.Pop();

        }
        catch (RecognitionException re) {
          
          			// Wraps errors the same way as the other rules, including the
          			// NoViableAltException and EarlyExitException thrown above.
          			string err = GetErrorMessage(re, this.tokenNames);
          			throw new NCParsingException("\n"+err, this.FileName);
          		
        }
        finally 
    	{
            if ( state.backtracking > 0 ) {
            	// Recorded under COMMAND_CALL_NODE at the start index during speculation, so a
            	// predicate that reaches this rule again at the same position reuses the result.
            	Memoize(input, COMMAND_CALL_NODE, ifExpr_StartIndex); 
            }
        }
        return retval;
    }
}
