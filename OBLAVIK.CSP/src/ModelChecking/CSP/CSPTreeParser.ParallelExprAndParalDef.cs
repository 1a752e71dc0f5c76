/*
 * Parses parallel-composition syntax into ANTLR trees through two rule methods of a backtracking,
 * memoizing parser that builds trees as it parses. parallelExpr has three outcomes: it wraps a
 * chain of internalChoiceExpr operands joined by '|' under a '|' node, passes a lone operand
 * through unchanged, or reads a leading '|', comma-separated paralDef clauses, '@' and an
 * interleaveExpr into a PARALLEL_NODE tree. paralDef reads ID ':' '[' ... ']' either as an
 * expression list or as two bounds joined by '->'. Both methods share the parser's input, state,
 * adaptor and memo table. Trees and rewrite streams are filled only when state.backtracking is
 * zero, and recognition errors surface as ParsingException.
 */
namespace OBLAVIK.ModelChecking.CSP 
{
	using System;
	using Antlr.Runtime;
	using Antlr.Runtime.Tree;
	using IList 		= System.Collections.IList;
	using ArrayList 	= System.Collections.ArrayList;
	using Stack 		= Antlr.Runtime.Collections.StackList;
	
	using IDictionary	= System.Collections.IDictionary;
	using Hashtable 	= System.Collections.Hashtable;


public partial class CSPTreeParser : Parser {

    // $ANTLR start "parallelExpr"
    // parallelExpr : ( p= internalChoiceExpr ( ( '|' internalChoiceExpr )+ -> ^( '|' ( internalChoiceExpr )+ ) | -> $p ) | '|' paralDef ( ',' paralDef )* '@' interleaveExpr -> ^( PARALLEL_NODE paralDef+ interleaveExpr ) );
    public parallelExpr_return parallelExpr() // throws RecognitionException [1]
    {   
        // retval carries the Start and Stop tokens and the built tree back to the caller. The
        // start index taken next keys this rule's memo entry, which the finally block writes.
        parallelExpr_return retval = new parallelExpr_return();
        retval.Start = input.LT(1);
        int parallelExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_Literal400 = null;
        IToken char_Literal402 = null;
        IToken char_Literal406 = null;
        IToken char_Literal410 = null;
        internalChoiceExpr_return p = default(internalChoiceExpr_return);

        internalChoiceExpr_return internalChoiceExpr403 = default(internalChoiceExpr_return);

        paralDef_return paralDef405 = default(paralDef_return);

        paralDef_return paralDef407 = default(paralDef_return);

        interleaveExpr_return interleaveExpr409 = default(interleaveExpr_return);


        // These streams collect matched tokens and subtrees for the AST rewrite at the end of each
        // alternative. The Match calls below show that token 59 is the '|' literal, 49 is the ','
        // and 98 is the '@' of the rule comment above.
        RewriteRuleTokenStream stream_59 = new RewriteRuleTokenStream(adaptor,"token 59");
        RewriteRuleTokenStream stream_49 = new RewriteRuleTokenStream(adaptor,"token 49");
        RewriteRuleTokenStream stream_98 = new RewriteRuleTokenStream(adaptor,"token 98");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
        RewriteRuleSubtreeStream stream_internalChoiceExpr = new RewriteRuleSubtreeStream(adaptor,"rule internalChoiceExpr");
        RewriteRuleSubtreeStream stream_paralDef = new RewriteRuleSubtreeStream(adaptor,"rule paralDef");
        // Pushes a phrase naming the current context onto paraphrases so error messages can say
        // where parsing was. It is popped near the end of the try block.
        paraphrases.Push("in parallel process"); 
        try 
    	{
    	    // While speculating (backtracking > 0), a rule already tried at this input position
    	    // under memo index 25 returns at once with its recorded outcome. This spares repeated
    	    // synpred attempts from reparsing the same text.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 25) ) 
    	    {
    	    	return retval; 
    	    }
            // ( p= internalChoiceExpr ( ( '|' internalChoiceExpr )+ -> ^( '|' ( internalChoiceExpr )+ ) | -> $p ) | '|' paralDef ( ',' paralDef )* '@' interleaveExpr -> ^( PARALLEL_NODE paralDef+ interleaveExpr ) )
            int alt63 = 2;
            // The first token picks the alternative. A token in the listed set starts the operand
            // form. Token 59, the '|' literal, starts the PARALLEL_NODE form. Any other token is
            // no viable alternative.
            int LA63_0 = input.LA(1);

            if ( (LA63_0 == ID || LA63_0 == 53 || (LA63_0 >= 55 && LA63_0 <= 56) || LA63_0 == 90 || LA63_0 == 94 || (LA63_0 >= 103 && LA63_0 <= 106) || LA63_0 == 108 || (LA63_0 >= 110 && LA63_0 <= 111)) )
            {
                alt63 = 1;
            }
            else if ( (LA63_0 == 59) )
            {
                alt63 = 2;
            }
            else 
            {
                // During speculation a mismatch is reported by setting state.failed and returning
                // early instead of throwing, so the enclosing synpred can give up quietly and let
                // another path be tried.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d63s0 =
                    new NoViableAltException("", 44, 0, input);

                throw nvae_d63s0;
            }
            switch (alt63) 
            {
                case 1 :
                    // p= internalChoiceExpr ( ( '|' internalChoiceExpr )+ -> ^( '|' ( internalChoiceExpr )+ ) | -> $p )
                    {
                    	// PushFollow records the follow set used for error recovery, and the
                    	// decrement after the call pops it. Each push must stay paired with its
                    	// decrement, or recovery would read the wrong follow set.
                    	PushFollow(FOLLOW_internalChoiceExpr_in_parallelExpr1810);
                    	p = internalChoiceExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  // The first operand p goes into the same stream as the later operands,
                    	  // so in the '|' rewrite it becomes the first child, ahead of every
                    	  // operand matched in the loop.
                    	  stream_internalChoiceExpr.Add(p.Tree);
                    	}
                    	// ( ( '|' internalChoiceExpr )+ -> ^( '|' ( internalChoiceExpr )+ ) | -> $p )
                    	int alt60 = 2;
                    	int LA60_0 = input.LA(1);

                    	// A '|' after p may start another operand or belong to an enclosing
                    	// construct, so one token cannot decide. synpred82 tries the '|' chain
                    	// speculatively; if it fails, the bare-operand rewrite is used. Tokens in
                    	// the next listed set, including end of input (-1), choose the bare form
                    	// directly.
                    	if ( (LA60_0 == 59) )
                    	{
                    	    int LA60_1 = input.LA(2);

                    	    if ( (synpred82_CSPTree()) )
                    	    {
                    	        alt60 = 1;
                    	    }
                    	    else 
                    	    {
                    	        alt60 = 2;
                    	    }
                    	}
                    	else if ( (LA60_0 == -1 || LA60_0 == ID || LA60_0 == INT || LA60_0 == 49 || (LA60_0 >= 53 && LA60_0 <= 54) || (LA60_0 >= 56 && LA60_0 <= 57) || LA60_0 == 74 || (LA60_0 >= 76 && LA60_0 <= 78) || LA60_0 == 86 || LA60_0 == 92 || LA60_0 == 97 || LA60_0 == 109) )
                    	{
                    	    alt60 = 2;
                    	}
                    	else 
                    	{
                    	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    	    NoViableAltException nvae_d60s0 =
                    	        new NoViableAltException("", 42, 0, input);

                    	    throw nvae_d60s0;
                    	}
                    	switch (alt60) 
                    	{
                    	    case 1 :
                    	        // ( '|' internalChoiceExpr )+
                    	        {
                    	        	// cnt61 counts the '| operand' pairs matched so far. The +
                    	        	// loop needs at least one pair.
                    	        	int cnt61 = 0;
                    	        	do 
                    	        	{
                    	        	    int alt61 = 2;
                    	        	    int LA61_0 = input.LA(1);

                    	        	    if ( (LA61_0 == 59) )
                    	        	    {
                    	        	        int LA61_30 = input.LA(2);

                    	        	        // Every iteration, not only the first, needs synpred81
                    	        	        // to succeed. Otherwise alt61 stays 2 and the default
                    	        	        // branch ends the loop, leaving that '|' to an outer
                    	        	        // rule.
                    	        	        if ( (synpred81_CSPTree()) )
                    	        	        {
                    	        	            alt61 = 1;
                    	        	        }


                    	        	    }


                    	        	    switch (alt61) 
                    	        		{
                    	        			case 1 :
                    	        			    // '|' internalChoiceExpr
                    	        			    {
                    	        			    	char_Literal400=(IToken)Match(input,59,FOLLOW_59_in_parallelExpr1819); if (state.failed) return retval; 
                    	        			    	if ( state.backtracking == 0 ) 
                    	        			    	{
                    	        			    	  stream_59.Add(char_Literal400);
                    	        			    	}

                    	        			    	PushFollow(FOLLOW_internalChoiceExpr_in_parallelExpr1821);
                    	        			    	internalChoiceExpr403 = internalChoiceExpr();
                    	        			    	state.followingStackPointer--;
                    	        			    	if (state.failed) return retval;
                    	        			    	if ( state.backtracking == 0 ) 
                    	        			    	{
                    	        			    	  stream_internalChoiceExpr.Add(internalChoiceExpr403.Tree);
                    	        			    	}

                    	        			    }
                    	        			    break;

                    	        			default:
                    	        			    // Once one or more pairs have matched, the loop
                    	        			    // exits normally. With zero pairs it fails quietly
                    	        			    // while speculating and throws EarlyExitException
                    	        			    // otherwise.
                    	        			    if ( cnt61 >= 1 ) goto loop61;
                    	        			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    	                            EarlyExitException eee =
                    	                                new EarlyExitException(41, input);
                    	                            throw eee;
                    	        	    }
                    	        	    cnt61++;
                    	        	} while (true);

                    	        	loop61:
                    	        		;	// Stops C# compiler whinging that label 'loop61' has no statements

                    	        	if ( state.backtracking == 0 ) 
                    	        	{
                    	        	  retval.Tree = root_0;
                    	        	  RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	        	  // Rewrite results hang from a fresh nil root, which
                    	        	  // post-processing at the end of the rule unwraps.
                    	        	  root_0 = (CommonTree)adaptor.GetNilNode();
                    	        	  // -> ^( '|' ( internalChoiceExpr )+ )
                    	        	  {
                    	        	      // ^( '|' ( internalChoiceExpr )+ )
                    	        	      {
                    	        	      CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	        	      // The first collected '|' token becomes the root of the
                    	        	      // new subtree. For example, "a | b | c" leaves a, b and
                    	        	      // c in the operand stream and yields ^('|' a b c).
                    	        	      root_1 = (CommonTree)adaptor.BecomeRoot(stream_59.NextNode(), root_1);

                    	        	      // p was added before the loop, so this stream is never
                    	        	      // empty here. The check enforces the + cardinality of
                    	        	      // the rewrite.
                    	        	      if ( !(stream_internalChoiceExpr.HasNext()) ) 
                    	        	      {
                    	        	          throw new RewriteEarlyExitException();
                    	        	      }
                    	        	      while ( stream_internalChoiceExpr.HasNext() )
                    	        	      {
                    	        	          adaptor.AddChild(root_1, stream_internalChoiceExpr.NextTree());

                    	        	      }
                    	        	      // Reset rewinds the stream's cursor once all operands
                    	        	      // have been copied into the tree.
                    	        	      stream_internalChoiceExpr.Reset();

                    	        	      adaptor.AddChild(root_0, root_1);
                    	        	      }

                    	        	  }

                    	        	  retval.Tree = root_0;retval.Tree = root_0;}
                    	        }
                    	        break;
                    	    case 2 :
                    	        {
                    	        	if ( state.backtracking == 0 ) 
                    	        	{
                    	        	  retval.Tree = root_0;
                    	        	  RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	        	  // With no '|' chain after it, the single operand is returned
                    	        	  // as p's own tree, without a wrapping node. So "a" alone
                    	        	  // yields a's tree unchanged.
                    	        	  RewriteRuleSubtreeStream stream_p = new RewriteRuleSubtreeStream(adaptor, "rule p", p!=null ? p.Tree : null);

                    	        	  root_0 = (CommonTree)adaptor.GetNilNode();
                    	        	  // -> $p
                    	        	  {
                    	        	      adaptor.AddChild(root_0, stream_p.NextTree());

                    	        	  }

                    	        	  retval.Tree = root_0;retval.Tree = root_0;}
                    	        }
                    	        break;

                    	}

                    }
                    break;
                case 2 :
                    // '|' paralDef ( ',' paralDef )* '@' interleaveExpr
                    {
                    	// This alternative opens with its own '|' and then needs at least one
                    	// paralDef before any ',' separators.
                    	char_Literal402=(IToken)Match(input,59,FOLLOW_59_in_parallelExpr1850); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  stream_59.Add(char_Literal402);
                    	}

                    	PushFollow(FOLLOW_paralDef_in_parallelExpr1853);
                    	paralDef405 = paralDef();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  // The first clause is always collected before the loop, so the paralDef+
                    	  // rewrite below always has at least one element.
                    	  stream_paralDef.Add(paralDef405.Tree);
                    	}
                    	// ( ',' paralDef )*
                    	do 
                    	{
                    	    // The ( ',' paralDef )* loop runs zero or more times while the next
                    	    // token is 49. Any other token ends the clause list, and the '@' match
                    	    // that follows then decides whether parsing continues.
                    	    int alt62 = 2;
                    	    int LA62_0 = input.LA(1);

                    	    if ( (LA62_0 == 49) )
                    	    {
                    	        alt62 = 1;
                    	    }


                    	    switch (alt62) 
                    		{
                    			case 1 :
                    			    // ',' paralDef
                    			    {
                    			    	char_Literal406=(IToken)Match(input,49,FOLLOW_49_in_parallelExpr1856); if (state.failed) return retval; 
                    			    	if ( state.backtracking == 0 ) 
                    			    	{
                    			    	  stream_49.Add(char_Literal406);
                    			    	}

                    			    	PushFollow(FOLLOW_paralDef_in_parallelExpr1858);
                    			    	paralDef407 = paralDef();
                    			    	state.followingStackPointer--;
                    			    	if (state.failed) return retval;
                    			    	if ( state.backtracking == 0 ) 
                    			    	{
                    			    	  stream_paralDef.Add(paralDef407.Tree);
                    			    	}

                    			    }
                    			    break;

                    			default:
                    			    goto loop62;
                    	    }
                    	} while (true);

                    	loop62:
                    		;	// Stops C# compiler whinging that label 'loop62' has no statements

                    	// After the clause list, the '@' token (98) must follow, then exactly one
                    	// interleaveExpr.
                    	char_Literal410=(IToken)Match(input,98,FOLLOW_98_in_parallelExpr1864); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  stream_98.Add(char_Literal410);
                    	}

                    	PushFollow(FOLLOW_interleaveExpr_in_parallelExpr1866);
                    	interleaveExpr409 = interleaveExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  stream_interleaveExpr.Add(interleaveExpr409.Tree);
                    	}
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  // AST REWRITE
                    	  // elements:          interleaveExpr, paralDef
                    	  // token labels:      
                    	  // rule labels:       retval
                    	  // token list labels: 
                    	  // rule list labels:  
                    	  // wildcard labels: 
                    	  if ( state.backtracking == 0 ) {
                    	  	retval.Tree = root_0;
                    	  	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	  	root_0 = (CommonTree)adaptor.GetNilNode();
                    	  	// -> ^( PARALLEL_NODE paralDef+ interleaveExpr )
                    	  	{
                    	  	    // ^( PARALLEL_NODE paralDef+ interleaveExpr )
                    	  	    {
                    	  	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	  	    // Builds ^(PARALLEL_NODE paralDef+ interleaveExpr): every
                    	  	    // collected paralDef tree in source order, then the interleaveExpr
                    	  	    // tree as the last child. For example, "| i:[1,2], j:[0->3] @ P"
                    	  	    // yields PARALLEL_NODE with children PARADEF_NODE for i,
                    	  	    // PARADEF1_NODE for j, and P's tree.
                    	  	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PARALLEL_NODE, "PARALLEL_NODE"), root_1);

                    	  	    if ( !(stream_paralDef.HasNext()) ) 
                    	  	    {
                    	  	        throw new RewriteEarlyExitException();
                    	  	    }
                    	  	    while ( stream_paralDef.HasNext() )
                    	  	    {
                    	  	        adaptor.AddChild(root_1, stream_paralDef.NextTree());

                    	  	    }
                    	  	    stream_paralDef.Reset();
                    	  	    // interleaveExpr is added after the loop, so it always comes after
                    	  	    // every clause, however many there are.
                    	  	    adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

                    	  	    adaptor.AddChild(root_0, root_1);
                    	  	    }

                    	  	}

                    	  	retval.Tree = root_0;retval.Tree = root_0;
                    	  }
                    	}

                    }
                    break;

            }
            // Stop is the last consumed token. Together with Start it bounds the token range
            // recorded on the tree below.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 ) 
            {
              // This pop balances the push made on entry. It runs only when the rule completes
              // outside backtracking.
              paraphrases.Pop(); 
            }
        }
    	catch (RecognitionException e)
    	{
            // Recognition errors are rethrown as the project's ParsingException, carrying the
            // formatted message and the offending token, so callers handle one exception type.
            string hdr = GetErrorMessage(e, tokenNames);
            throw new OBLAVIK.Common.ParsingException(hdr, e.Token);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Placed in finally so that a speculative attempt records its outcome at the start
            	// index even when it returns early on failure.
            	Memoize(input, 25, parallelExpr_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "parallelExpr"


    // $ANTLR start "paralDef"
    // paralDef : ( ID ':' '[' additiveExpression ( ',' additiveExpression )* ']' -> ^( PARADEF_NODE ID ( additiveExpression )+ ) | ID ':' '[' int1= additiveExpression '->' int2= additiveExpression ']' -> ^( PARADEF1_NODE ID $int1 $int2) );
    public CSPTreeParser.paralDef_return paralDef() // throws RecognitionException [1]
    {   
        // paralDef builds its result the same way as parallelExpr: a Start token, a memo index (26
        // here) and one rewrite per alternative.
        paralDef_return retval = new paralDef_return();
        retval.Start = input.LT(1);
        int paralDef_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken ID411 = null;
        IToken char_Literal412 = null;
        IToken char_Literal413 = null;
        IToken char_Literal415 = null;
        IToken char_Literal417 = null;
        IToken ID418 = null;
        IToken char_Literal419 = null;
        IToken char_Literal420 = null;
        IToken string_literal422 = null;
        IToken char_Literal424 = null;
        CSPTreeParser.additiveExpression_return int1 = default(CSPTreeParser.additiveExpression_return);

        CSPTreeParser.additiveExpression_return int2 = default(CSPTreeParser.additiveExpression_return);

        CSPTreeParser.additiveExpression_return additiveExpression414 = default(CSPTreeParser.additiveExpression_return);

        CSPTreeParser.additiveExpression_return additiveExpression416 = default(CSPTreeParser.additiveExpression_return);


        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        // By the rule comment, 99 is ':', 73 is '[', 71 is ',', 74 is ']' and 100 is '->'. Only
        // the ID and additiveExpression streams are read by the rewrites.
        RewriteRuleTokenStream stream_71 = new RewriteRuleTokenStream(adaptor,"token 71");
        RewriteRuleTokenStream stream_73 = new RewriteRuleTokenStream(adaptor,"token 73");
        RewriteRuleTokenStream stream_99 = new RewriteRuleTokenStream(adaptor,"token 99");
        RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream(adaptor,"token 74");
        RewriteRuleTokenStream stream_100 = new RewriteRuleTokenStream(adaptor,"token 100");
        RewriteRuleSubtreeStream stream_additiveExpression = new RewriteRuleSubtreeStream(adaptor,"rule additiveExpression");
        try 
    	{
    	    // Memo lookup under index 26; it skips a rule already tried at this position during
    	    // speculation.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 26) ) 
    	    {
    	    	return retval; 
    	    }
            // ( ID ':' '[' additiveExpression ( ',' additiveExpression )* ']' -> ^( PARADEF_NODE ID ( additiveExpression )+ ) | ID ':' '[' int1= additiveExpression '->' int2= additiveExpression ']' -> ^( PARADEF1_NODE ID $int1 $int2) )
            int alt65 = 2;
            int LA65_0 = input.LA(1);

            // Both alternatives share the prefix ID ':' '[' additiveExpression, so lookahead alone
            // cannot separate them. synpred86 speculatively tries the list form, and alternative 2
            // is taken when it fails. A first token other than ID is no viable alternative.
            if ( (LA65_0 == ID) )
            {
                int LA65_1 = input.LA(2);

                if ( (synpred86_CSPTree()) )
                {
                    alt65 = 1;
                }
                else 
                {
                    alt65 = 2;
                }
            }
            else 
            {
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d65s0 =
                    new NoViableAltException("", 46, 0, input);

                throw nvae_d65s0;
            }
            switch (alt65) 
            {
                case 1 :
                    // ID ':' '[' additiveExpression ( ',' additiveExpression )* ']'
                    {
                    	ID411=(IToken)Match(input,ID,FOLLOW_ID_in_paralDef1899); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  stream_ID.Add(ID411);
                    	}

                    	char_Literal412=(IToken)Match(input,99,FOLLOW_99_in_paralDef1901); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  stream_99.Add(char_Literal412);
                    	}

                    	char_Literal413=(IToken)Match(input,73,FOLLOW_73_in_paralDef1903); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  stream_73.Add(char_Literal413);
                    	}

                    	PushFollow(FOLLOW_additiveExpression_in_paralDef1905);
                    	additiveExpression414 = additiveExpression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  // The first bracketed expression is always collected, so the + rewrite
                    	  // has at least one element.
                    	  stream_additiveExpression.Add(additiveExpression414.Tree);
                    	}
                    	// ( ',' additiveExpression )*
                    	do 
                    	{
                    	    int alt64 = 2;
                    	    int LA64_0 = input.LA(1);

                    	    // The loop continues while the next token is 71. For example,
                    	    // "x:[1,2,3]" collects three expressions before ']' (74) ends the
                    	    // list.
                    	    if ( (LA64_0 == 71) )
                    	    {
                    	        alt64 = 1;
                    	    }


                    	    switch (alt64) 
                    		{
                    			case 1 :
                    			    // ',' additiveExpression
                    			    {
                    			    	char_Literal415=(IToken)Match(input,71,FOLLOW_71_in_paralDef1908); if (state.failed) return retval; 
                    			    	if ( state.backtracking == 0 ) 
                    			    	{
                    			    	  stream_71.Add(char_Literal415);
                    			    	}

                    			    	PushFollow(FOLLOW_additiveExpression_in_paralDef1910);
                    			    	additiveExpression416 = additiveExpression();
                    			    	state.followingStackPointer--;
                    			    	if (state.failed) return retval;
                    			    	if ( state.backtracking == 0 ) 
                    			    	{
                    			    	  stream_additiveExpression.Add(additiveExpression416.Tree);
                    			    	}

                    			    }
                    			    break;

                    			default:
                    			    goto loop64;
                    	    }
                    	} while (true);

                    	loop64:
                    		;	// Stops C# compiler whinging that label 'loop64' has no statements

                    	char_Literal417=(IToken)Match(input,74,FOLLOW_74_in_paralDef1915); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  stream_74.Add(char_Literal417);
                    	}

                    	if ( state.backtracking == 0 ) 
                    	{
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

                    	  	root_0 = (CommonTree)adaptor.GetNilNode();
                    	  	// -> ^( PARADEF_NODE ID ( additiveExpression )+ )
                    	  	{
                    	  	    // ^( PARADEF_NODE ID ( additiveExpression )+ )
                    	  	    {
                    	  	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	  	    // Builds ^(PARADEF_NODE ID expr+): the ID token first, then every
                    	  	    // bracketed expression in source order. "x:[1,2,3]" gives
                    	  	    // PARADEF_NODE with children x and the trees of 1, 2 and 3.
                    	  	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PARADEF_NODE, "PARADEF_NODE"), root_1);

                    	  	    adaptor.AddChild(root_1, stream_ID.NextNode());
                    	  	    if ( !(stream_additiveExpression.HasNext()) ) 
                    	  	    {
                    	  	        // The stream holds at least the first expression here, so this
                    	  	        // check only enforces the + cardinality.
                    	  	        throw new RewriteEarlyExitException();
                    	  	    }
                    	  	    while ( stream_additiveExpression.HasNext() )
                    	  	    {
                    	  	        adaptor.AddChild(root_1, stream_additiveExpression.NextTree());

                    	  	    }
                    	  	    stream_additiveExpression.Reset();

                    	  	    adaptor.AddChild(root_0, root_1);
                    	  	    }

                    	  	}

                    	  	retval.Tree = root_0;retval.Tree = root_0;
                    	  }
                    	}

                    }
                    break;
                case 2 :
                    // ID ':' '[' int1= additiveExpression '->' int2= additiveExpression ']'
                    {
                    	ID418=(IToken)Match(input,ID,FOLLOW_ID_in_paralDef1932); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  stream_ID.Add(ID418);
                    	}

                    	char_Literal419=(IToken)Match(input,99,FOLLOW_99_in_paralDef1934); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  stream_99.Add(char_Literal419);
                    	}

                    	char_Literal420=(IToken)Match(input,73,FOLLOW_73_in_paralDef1936); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  stream_73.Add(char_Literal420);
                    	}

                    	PushFollow(FOLLOW_additiveExpression_in_paralDef1940);
                    	// int1 and int2 are labeled results that the rewrite addresses directly as
                    	// $int1 and $int2.
                    	int1 = additiveExpression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  stream_additiveExpression.Add(int1.Tree);
                    	}
                    	// Token 100, the '->', separates the two bounds. Exactly two expressions
                    	// are allowed in this form.
                    	string_literal422=(IToken)Match(input,100,FOLLOW_100_in_paralDef1942); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  stream_100.Add(string_literal422);
                    	}

                    	PushFollow(FOLLOW_additiveExpression_in_paralDef1946);
                    	int2 = additiveExpression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  stream_additiveExpression.Add(int2.Tree);
                    	}
                    	char_Literal424=(IToken)Match(input,74,FOLLOW_74_in_paralDef1949); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  stream_74.Add(char_Literal424);
                    	}

                    	if ( state.backtracking == 0 ) 
                    	{
                    	  // AST REWRITE
                    	  // elements:          int2, int1, ID
                    	  // token labels:      
                    	  // rule labels:       retval, int2, int1
                    	  // token list labels: 
                    	  // rule list labels:  
                    	  // wildcard labels: 
                    	  if ( state.backtracking == 0 ) {
                    	  	retval.Tree = root_0;
                    	  	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	  	RewriteRuleSubtreeStream stream_int2 = new RewriteRuleSubtreeStream(adaptor, "rule int2", int2!=null ? int2.Tree : null);
                    	  	// The rewrite reads int1 and int2 through their own label streams, not
                    	  	// stream_additiveExpression. The child order is therefore fixed by the
                    	  	// labels: ID, then int1, then int2. "y:[0->N]" gives ^(PARADEF1_NODE y
                    	  	// 0 N).
                    	  	RewriteRuleSubtreeStream stream_int1 = new RewriteRuleSubtreeStream(adaptor, "rule int1", int1!=null ? int1.Tree : null);

                    	  	root_0 = (CommonTree)adaptor.GetNilNode();
                    	  	// -> ^( PARADEF1_NODE ID $int1 $int2)
                    	  	{
                    	  	    // ^( PARADEF1_NODE ID $int1 $int2)
                    	  	    {
                    	  	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	  	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PARADEF1_NODE, "PARADEF1_NODE"), root_1);

                    	  	    adaptor.AddChild(root_1, stream_ID.NextNode());
                    	  	    adaptor.AddChild(root_1, stream_int1.NextTree());
                    	  	    adaptor.AddChild(root_1, stream_int2.NextTree());

                    	  	    adaptor.AddChild(root_0, root_1);
                    	  	    }

                    	  	}

                    	  	retval.Tree = root_0;retval.Tree = root_0;
                    	  }
                    	}

                    }
                    break;

            }
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }
    	catch (RecognitionException e)
    	{
            // As in parallelExpr, recognition errors become ParsingException with the formatted
            // message and the offending token. No paraphrase is pushed by this rule.
            string hdr = GetErrorMessage(e, tokenNames);
            throw new OBLAVIK.Common.ParsingException(hdr, e.Token);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Records this speculative attempt under memo index 26 at the start index,
            	// whatever its outcome.
            	Memoize(input, 26, paralDef_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "paralDef"

}
}
