/*
 * Parses two constructs of the CSP grammar and builds a tree for each: a brace-delimited record of
 * comma-separated expressions, and a named process definition with an optional parameter list and
 * an interleaveExpr body. Both methods follow one pattern. During a speculative (backtracking)
 * pass they only check the tokens and memoize the outcome. In a normal pass they collect matched
 * tokens and subtrees into rewrite streams and then assemble a RECORD_NODE or DEFINITION_NODE
 * tree. They share the parser's paraphrases stack, which labels error context, and any
 * RecognitionException surfaces as a ParsingException instead of being recovered.
 */
namespace  OBLAVIK.ModelChecking.CSP 
{
public partial class CSPTreeParser : Antlr.Runtime.Parser
{
    /// <summary>
    /// Consumes a brace-delimited list of one or more expressions and returns a RECORD_NODE whose
    /// children are the expression trees in source order. For example, a record with expressions a
    /// and b yields ^(RECORD_NODE a b).
    /// </summary>
    public CSPTreeParser.recordExpression_return recordExpression()
    {
        var retval = new CSPTreeParser.recordExpression_return();
        retval.Start = (object)input.LT(1);
        // The start index is the key under which this attempt is memoized in the finally block, so
        // a later backtrack at the same position can skip the rule.
        int recordExpression_StartIndex = ((Antlr.Runtime.IIntStream)input).Index();
        Antlr.Runtime.Tree.CommonTree root_0 = default(Antlr.Runtime.Tree.CommonTree);
        Antlr.Runtime.IToken string_literal248 = default(Antlr.Runtime.IToken);
        Antlr.Runtime.IToken char_literal249 = default(Antlr.Runtime.IToken);
        Antlr.Runtime.IToken char_literal251 = default(Antlr.Runtime.IToken);
        CSPTreeParser.expression_return expression248 = default(CSPTreeParser.expression_return);
        CSPTreeParser.expression_return expression250 = default(CSPTreeParser.expression_return);
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_91 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor, "token 91");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_90 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor, "token 90");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_71 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor, "token 71");
        Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_expression = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor, "rule expression");
        // Pushes a context description onto paraphrases so that error reporting can say which
        // construct was being parsed.
        paraphrases.Push("in record expression");
        try 
    	{
            // During backtracking, a rule already tried at this input position (rule index 22) is
            // not parsed again. AlreadyParsedRule skips the input forward on an earlier success or
            // marks failure.
            if ( (state.backtracking > 0) && AlreadyParsedRule(input, 22) ) 
            {
            	return retval; 
            }
            // CSP.g:229:2: ( '{' expression ( ',' expression )* '}' -> ^( RECORD_NODE ( expression )+ ) )
            // CSP.g:230:4: '{' expression ( ',' expression )* '}'
            {
            	// In a speculative pass a mismatch sets state.failed instead of throwing, so every
            	// match and sub-rule call is followed by a failed check that abandons the rule.
            	string_literal248=(Antlr.Runtime.IToken)this.Match(input,90,FOLLOW_90_in_recordExpression1561); if (state.failed) return retval; 
            	// Tokens and subtrees are only collected when not backtracking, because a
            	// speculative pass builds no tree.
            	if ( (state.backtracking==0) ) stream_90.Add(string_literal248);

            	 
            	PushFollow(FOLLOW_expression_in_recordExpression1563);
            	expression248 = expression();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( (state.backtracking==0) ) stream_expression.Add(expression248.Tree);
            	// CSP.g:230:19: ( ',' expression )*
            	do 
            	{
            	    // A single token of lookahead decides the loop: it repeats while the next
            	    // token is 71 and exits on anything else, which must then be the closing token
            	    // matched below.
            	    int alt36 = 2;
            	    int LA36_0 = input.LA(1);

            	    if ( (LA36_0 == 71) )
            	    {
            	        alt36 = 1;
            	    }

            	    if ( alt36 != 1 ) break;

            	    // CSP.g:230:20: ',' expression
            	    {
            	    	char_literal249=(Antlr.Runtime.IToken)this.Match(input,71,FOLLOW_71_in_recordExpression1566); if (state.failed) return retval; 
            	    	if ( (state.backtracking==0) ) stream_71.Add(char_literal249);

            	    	 
            	    	PushFollow(FOLLOW_expression_in_recordExpression1568);
            	    	expression250 = expression();
            	    	state.followingStackPointer--;
            	    	if (state.failed) return retval;
            	    	if ( (state.backtracking==0) ) stream_expression.Add(expression250.Tree);

            	    }
            	} while (true);


            	char_literal251=(Antlr.Runtime.IToken)this.Match(input,91,FOLLOW_91_in_recordExpression1572); if (state.failed) return retval; 
            	if ( (state.backtracking==0) ) stream_91.Add(char_literal251);



            	// AST REWRITE
            	// elements:		expression
            	// token labels:		
            	// rule labels:		retval
            	// token list labels:		
            	// rule list labels:		
            	// wildcard labels: 
            	if ( (state.backtracking==0) ) {
            	retval.Tree = root_0;
            	Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_retval = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            	// The rewrite replaces whatever the match steps produced with a fresh nil root
            	// that holds the RECORD_NODE subtree.
            	root_0 = (Antlr.Runtime.Tree.CommonTree)adaptor.GetNilNode();
            	// 231:4: -> ^( RECORD_NODE ( expression )+ )
            	{
            	    // CSP.g:232:4: ^( RECORD_NODE ( expression )+ )
            	    {
            	    Antlr.Runtime.Tree.CommonTree root_1 = (Antlr.Runtime.Tree.CommonTree)adaptor.GetNilNode();
            	    root_1 = (Antlr.Runtime.Tree.CommonTree)adaptor.BecomeRoot((Antlr.Runtime.Tree.CommonTree)adaptor.Create(RECORD_NODE, "RECORD_NODE"), root_1);

            	    // The rewrite form requires at least one expression. The match phase always
            	    // adds one before the loop, so this exit is reached only if the stream is
            	    // empty.
            	    if ( !(stream_expression.HasNext()) ) {
            	    	throw new Antlr.Runtime.Tree.RewriteEarlyExitException();
            	    }
            	    while ( stream_expression.HasNext() )
            	    {
            	    	adaptor.AddChild(root_1, stream_expression.NextTree());

            	    }
            	    // Resets the stream after it has been drained, so the elements could be read
            	    // again.
            	    stream_expression.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}


            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            // LT(-1) is the last token consumed, which closes the token range recorded for the
            // tree.
            retval.Stop = input.LT(-1);

            if ( (state.backtracking==0) )
            {	retval.Tree = (Antlr.Runtime.Tree.CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (Antlr.Runtime.IToken) retval.Start, (Antlr.Runtime.IToken) retval.Stop);
            }
            if ( (state.backtracking==0) )
            {
            	 
            	  // Removes the context pushed at entry once the record has been matched and its
            	  // tree finished.
            	  paraphrases.Pop(); 
            	 
            }

        }

        catch (Antlr.Runtime.RecognitionException e) 
        {
        	// Converts ANTLR's recognition error into the program's ParsingException. The error
        	// message and offending token are kept, and no recovery is attempted, so parsing stops
        	// at the first error.
        	string err = GetErrorMessage(e, tokenNames);
        	throw new OBLAVIK.Common.ParsingException(err, e.Token);
        	
        }
        finally 
    	{
            // Only speculative passes are memoized. Memoize records, under rule index 22 and the
            // start index, either where the rule stopped or that it failed.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 22, recordExpression_StartIndex); 
            }
        }
        return retval;
    }

    /// <summary>
    /// Consumes a process definition: a name, an optional parenthesised list of parameter names,
    /// token 79, an interleaveExpr body and token 49. It records the name in DefinitionNames and
    /// returns ^(DEFINITION_NODE name params... body).
    /// </summary>
    public CSPTreeParser.definition_return definition()
    {
        var retval = new CSPTreeParser.definition_return();
        retval.Start = (object)input.LT(1);
        int definition_StartIndex = ((Antlr.Runtime.IIntStream)input).Index();
        Antlr.Runtime.Tree.CommonTree root_0 = default(Antlr.Runtime.Tree.CommonTree);
        Antlr.Runtime.IToken string_literal252 = default(Antlr.Runtime.IToken);
        Antlr.Runtime.IToken char_literal253 = default(Antlr.Runtime.IToken);
        Antlr.Runtime.IToken string_literal255 = default(Antlr.Runtime.IToken);
        Antlr.Runtime.IToken char_literal256 = default(Antlr.Runtime.IToken);
        Antlr.Runtime.IToken string_literal257 = default(Antlr.Runtime.IToken);
        Antlr.Runtime.IToken string_literal258 = default(Antlr.Runtime.IToken);
        Antlr.Runtime.IToken char_literal259 = default(Antlr.Runtime.IToken);
        Antlr.Runtime.IToken char_literal261 = default(Antlr.Runtime.IToken);
        CSPTreeParser.interleaveExpr_return interleaveExpr260 = default(CSPTreeParser.interleaveExpr_return);
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_49 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor, "token 49");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_79 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor, "token 79");
        // The definition name and every parameter go into this one stream. The order in which they
        // are added is what lets the rewrite tell the name from the parameters.
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_ID = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor, "token ID");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_71 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor, "token 71");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_53 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor, "token 53");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_54 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor, "token 54");
        Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_interleaveExpr = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor, "rule interleaveExpr");
        paraphrases.Push("in process definition");
        try 
    	{
            // Same memo check as in recordExpression, under rule index 23.
            if ( (state.backtracking > 0) && AlreadyParsedRule(input, 23) ) 
            {
            	return retval; 
            }
            // CSP.g:235:2: ( ID ( '(' ( ID ( ',' ID )* )? ')' )? '=' interleaveExpr '.' -> ^( DEFINITION_NODE ID ( ID )* interleaveExpr ) )
            // CSP.g:236:4: ID ( '(' ( ID ( ',' ID )* )? ')' )? '=' interleaveExpr '.'
            {
            	// The first identifier is the definition's name. It is kept in its own variable
            	// because it is the token later added to DefinitionNames.
            	string_literal252=(Antlr.Runtime.IToken)this.Match(input,ID,FOLLOW_ID_in_definition1605); if (state.failed) return retval; 
            	if ( (state.backtracking==0) ) stream_ID.Add(string_literal252);

            	 
            	int alt38 = 2;
            	int LA38_0 = input.LA(1);

            	// The parameter list is present only when the next token is 53. Otherwise the
            	// switch falls through with no parameters collected.
            	if ( (LA38_0 == 53) )
            	{
            	    alt38 = 1;
            	}
            	switch (alt38) 
            	{
            	    case 1 :
            	        // CSP.g:236:7: '(' ( ID ( ',' ID )* )? ')'
            	        {
            	        	char_literal253=(Antlr.Runtime.IToken)this.Match(input,53,FOLLOW_53_in_definition1608); if (state.failed) return retval; 
            	        	if ( (state.backtracking==0) ) stream_53.Add(char_literal253);

            	        	 
            	        	int alt39 = 2;
            	        	int LA39_0 = input.LA(1);

            	        	// Parameters inside the parentheses are optional, so an empty pair of
            	        	// parentheses is accepted. It produces the same tree as a definition
            	        	// without parentheses, because the bracket tokens are not used in the
            	        	// rewrite.
            	        	if ( (LA39_0 == ID) )
            	        	{
            	        	    alt39 = 1;
            	        	}
            	        	if ( alt39 == 1 )
            	        	{
            	        	string_literal255=(Antlr.Runtime.IToken)this.Match(input,ID,FOLLOW_ID_in_definition1611); if (state.failed) return retval; 
            	        	if ( (state.backtracking==0) ) stream_ID.Add(string_literal255);

            	        	 
            	        	do 
            	        	{
            	        	    int alt37 = 2;
            	        	    int LA37_0 = input.LA(1);

            	        	    // Each further parameter needs a 71 before it. Any other lookahead
            	        	    // ends the list and must be the closing token 54.
            	        	    if ( (LA37_0 == 71) )
            	        	    {
            	        	        alt37 = 1;
            	        	    }

            	        	    if ( alt37 != 1 ) break;

            	        	    // CSP.g:236:18: ',' ID
            	        	    {
            	        	    	char_literal256=(Antlr.Runtime.IToken)this.Match(input,71,FOLLOW_71_in_definition1614); if (state.failed) return retval; 
            	        	    	if ( (state.backtracking==0) ) stream_71.Add(char_literal256);

            	        	    	 
            	        	    	string_literal257=(Antlr.Runtime.IToken)this.Match(input,ID,FOLLOW_ID_in_definition1616); if (state.failed) return retval; 
            	        	    	if ( (state.backtracking==0) ) stream_ID.Add(string_literal257);


            	        	    }
            	        	} while (true);
            	        	}


            	        	string_literal258=(Antlr.Runtime.IToken)this.Match(input,54,FOLLOW_54_in_definition1623); if (state.failed) return retval; 
            	        	if ( (state.backtracking==0) ) stream_54.Add(string_literal258);


            	        }
            	        break;

            	}


            	char_literal259=(Antlr.Runtime.IToken)this.Match(input,79,FOLLOW_79_in_definition1627); if (state.failed) return retval; 
            	if ( (state.backtracking==0) ) stream_79.Add(char_literal259);

            	 
            	// PushFollow records the follow set for error reporting inside interleaveExpr. The
            	// decrement afterwards pops that entry on return.
            	PushFollow(FOLLOW_interleaveExpr_in_definition1629);
            	interleaveExpr260 = interleaveExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( (state.backtracking==0) ) stream_interleaveExpr.Add(interleaveExpr260.Tree);
            	char_literal261=(Antlr.Runtime.IToken)this.Match(input,49,FOLLOW_49_in_definition1631); if (state.failed) return retval; 
            	if ( (state.backtracking==0) ) stream_49.Add(char_literal261);

            	 
            	if ( (state.backtracking==0) )
            	{
            	   // The name is registered only after the whole definition, including its
            	   // terminator, has matched, and never during backtracking. A definition that
            	   // fails part way therefore leaves no entry.
            	   DefinitionNames.Add(string_literal252); 
            	}


            	// AST REWRITE
            	// elements:		interleaveExpr, ID, ID
            	// token labels:		
            	// rule labels:		retval
            	// token list labels:		
            	// rule list labels:		
            	// wildcard labels: 
            	if ( (state.backtracking==0) ) {
            	retval.Tree = root_0;
            	Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_retval = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            	root_0 = (Antlr.Runtime.Tree.CommonTree)adaptor.GetNilNode();
            	// 238:4: -> ^( DEFINITION_NODE ID ( ID )* interleaveExpr )
            	{
            	    // CSP.g:239:4: ^( DEFINITION_NODE ID ( ID )* interleaveExpr )
            	    {
            	    Antlr.Runtime.Tree.CommonTree root_1 = (Antlr.Runtime.Tree.CommonTree)adaptor.GetNilNode();
            	    root_1 = (Antlr.Runtime.Tree.CommonTree)adaptor.BecomeRoot((Antlr.Runtime.Tree.CommonTree)adaptor.Create(DEFINITION_NODE, "DEFINITION_NODE"), root_1);

            	    // The first node read from stream_ID is the definition name, because it was
            	    // added first. The loop then appends the parameters in order; for P(x, y) the
            	    // children become P, x, y, then the body.
            	    adaptor.AddChild(root_1, stream_ID.NextNode());
            	    // CSP.g:239:25: ( ID )*
            	    while ( stream_ID.HasNext() )
            	    {
            	    	adaptor.AddChild(root_1, stream_ID.NextNode());

            	    }
            	    stream_ID.Reset();
            	    // The body tree is always the last child, after all identifiers, so consumers
            	    // can find it at the end whatever the parameter count.
            	    adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}


            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            // Marks the end of the token range covered by the definition.
            retval.Stop = input.LT(-1);

            if ( (state.backtracking==0) )
            {	retval.Tree = (Antlr.Runtime.Tree.CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (Antlr.Runtime.IToken) retval.Start, (Antlr.Runtime.IToken) retval.Stop);
            }
            if ( (state.backtracking==0) )
            {
            	 
            	  // Removes the "in process definition" context after a completed, non-speculative
            	  // parse.
            	  paraphrases.Pop(); 
            	 
            }

        }

        catch (Antlr.Runtime.RecognitionException e) 
        {
        	// As in recordExpression, a recognition error becomes a ParsingException carrying the
        	// offending token.
        	string err = GetErrorMessage(e, tokenNames);
        	throw new OBLAVIK.Common.ParsingException(err, e.Token);
        	
        }
        finally 
    	{
            // Memoizes the speculative attempt under rule index 23 so a repeated attempt at this
            // position is answered from the memo.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 23, definition_StartIndex); 
            }
        }
        return retval;
    }
}
}
