/*
 * Parses patterns and the three loosest binary operator levels of boolean expressions into
 * CommonTree syntax trees, using the ANTLR runtime. pattern1 looks at one token and picks one of
 * five forms: a list in angle brackets, a tuple in parentheses, a '?' wildcard, a constant or a
 * variable. For list and tuple elements it calls pattern(). The expression methods form a
 * precedence chain: conditionalOrExpression calls conditionalAndExpression, which calls
 * equalityExpression, which calls relationalExpression, and each level folds repeated operators
 * into left-nested trees. All methods share the parser's input stream, backtracking state, memo
 * table and paraphrases stack, and while backtracking is above zero they report failure through
 * state.failed instead of throwing.
 */
using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;

		// $ANTLR ANTLR Parser Generator   Fri Dec 07 15:26:32 2007


public partial class ORCTreeParser : Parser {
	/// <summary>
	/// Returns a pattern1_return whose Tree holds the parsed pattern; when speculating it only
	/// consumes input and sets state.failed on a mismatch. For example, "&lt; x , y &gt;" takes
	/// alternative 1, stores x as p1 and y in list_p2, and is rewritten to a PATTERN_LIST_NODE with
	/// children x and y.
	/// </summary>
	public ORCTreeParser.pattern1_return pattern1() // throws RecognitionException [1]
	{   
		// Start and the start index are captured before any token is consumed, because the finally
		// block memoizes against that index and the tail sets token boundaries from Start.
		ORCTreeParser.pattern1_return retval = new ORCTreeParser.pattern1_return();
		retval.Start = input.LT(1);
		int pattern1_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken char_literal182 = null;
		IToken char_literal184 = null;
		IToken char_literal186 = null;
		IToken char_literal187 = null;
		IToken char_literal189 = null;
		IToken char_literal191 = null;
		IToken char_literal193 = null;
		// list_p2 stays null until a second element is seen; a null list gives an empty stream_p2,
		// so the rewrite adds no trailing children.
		IList list_p2 = null;
		ORCTreeParser.pattern_return p1 = default(ORCTreeParser.pattern_return);

		ORCTreeParser.constantExpression_return constantExpression190 = default(ORCTreeParser.constantExpression_return);

		ORCTreeParser.variableExpression_return variableExpression192 = default(ORCTreeParser.variableExpression_return);

		ORCTreeParser.pattern_return p2 = default(ORCTreeParser.pattern_return);


		CommonTree char_literal193_tree=null;
		RewriteRuleTokenStream stream_48 = new RewriteRuleTokenStream(adaptor,"token 48");
		RewriteRuleTokenStream stream_69 = new RewriteRuleTokenStream(adaptor,"token 69");
		RewriteRuleTokenStream stream_77 = new RewriteRuleTokenStream(adaptor,"token 77");
		RewriteRuleTokenStream stream_47 = new RewriteRuleTokenStream(adaptor,"token 47");
		RewriteRuleTokenStream stream_76 = new RewriteRuleTokenStream(adaptor,"token 76");
		RewriteRuleSubtreeStream stream_pattern = new RewriteRuleSubtreeStream(adaptor,"rule pattern");
		// The paraphrase pushed here is popped near the end of the try block, and only on a pass
		// made without backtracking.
		paraphrases.Push("in pattern"); 
		try 
		{
	    	// While speculating, an existing memo entry for this start index lets the rule return
	    	// at once; the runtime's AlreadyParsedRule either skips the input past the remembered
	    	// stop point or marks the attempt as failed.
	    	if ( (state.backtracking > 0) && AlreadyParsedRule(input, VAL_NODE) )
	    	{
	    		return retval; 
	    	}
			// ORC.g:704:7: ( '<' ( p1= pattern ( ',' p2= pattern )* )? '>' -> ^( PATTERN_LIST_NODE $p1 ( $p2)* ) | '(' ( p1= pattern ( ',' p2= pattern )* )? ')' -> ^( PATTERN_TUPLE_NODE $p1 ( $p2)* ) | '?' | constantExpression | variableExpression )
			int alt62 = 5;
			// One token of lookahead picks the alternative: 76 for a list, 47 for a tuple, 78 for
			// the wildcard, 34, 35, 37, 94 or 95 for a constant expression, and 33 for a variable
			// expression.
			switch ( input.LA(1) ) 
			{
			case 76:
				{
				alt62 = 1;
				}
				break;
			case 47:
				{
				alt62 = 2;
				}
				break;
			case 78:
				{
				alt62 = 3;
				}
				break;
			case 34:
			case 35:
			case 37:
			case 94:
			case 95:
				{
				alt62 = 4;
				}
				break;
			case 33:
				{
				alt62 = 5;
				}
				break;
			default:
				// Any other token is a dead end; while speculating this sets state.failed so the
				// caller can try another path, and otherwise it throws NoViableAltException.
				if ( state.backtracking > 0 ) {state.failed = true; return retval;}
				NoViableAltException nvae_d62s0 =
					new NoViableAltException("", COMMENT, 0, input);

				throw nvae_d62s0;
			}

			switch (alt62) 
			{
			case 1 :
				// ORC.g:705:7: '<' ( p1= pattern ( ',' p2= pattern )* )? '>'
				{
				// Match consumes token 76 and sets state.failed on a mismatch while speculating,
				// so the check must come before anything uses the token.
				char_literal182=(IToken)Match(input,76,FOLLOW_76_in_pattern11248); if (state.failed) return retval; 
				if ( (state.backtracking==0) ) stream_76.Add(char_literal182);

				// ( p1= pattern ( ',' p2= pattern )* )?
				int alt63 = 2;
				int LA63_0 = input.LA(1);

				// The element list is optional: it is entered only when the next token can begin a
				// pattern, otherwise the closing token 77 is matched directly and the list is
				// empty.
				if ( ((LA63_0 >= NL && LA63_0 <= INT) || LA63_0 == 37 || LA63_0 == 47 || LA63_0 == 76 || LA63_0 == 78 || (LA63_0 >= 94 && LA63_0 <= 95)) )
				{
					alt63 = 1;
				}
				switch (alt63) 
				{
				case 1 :
					// p1= pattern ( ',' p2= pattern )*
					{
					// PushFollow records the follow set used for error recovery inside the nested
					// call, and the decrement right after the call pops it, so the two must stay
					// paired.
					PushFollow(FOLLOW_pattern_in_pattern11252);
					p1 = pattern();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( (state.backtracking==0) ) stream_pattern.Add(p1.Tree);

					// ( ',' p2= pattern )*
					do 
					{
						int alt64 = 2;
						int LA64_0 = input.LA(1);

						// Each token 69 introduces one more element; the loop stops at the first
						// other token, which must then be the closing 77.
						if ( (LA64_0 == 69) )
						{
							alt64 = 1;
						}

						if ( alt64 != 1 ) break;

						// ',' p2= pattern
						{
						char_literal184=(IToken)Match(input,69,FOLLOW_69_in_pattern11255); if (state.failed) return retval; 
						if ( (state.backtracking==0) ) stream_69.Add(char_literal184);

						PushFollow(FOLLOW_pattern_in_pattern11259);
						p2 = pattern();
						state.followingStackPointer--;
						if (state.failed) return retval;
						if ( (state.backtracking==0) ) stream_pattern.Add(p2.Tree);
						// Every element after the first goes into list_p2, so the rewrite can
						// append them in source order after p1.
						if ( list_p2 == null ) list_p2 = new ArrayList();
						list_p2.Add(p2.Tree);

						}
					} while (true);

					}
					break;

				}

				char_literal186=(IToken)Match(input,77,FOLLOW_77_in_pattern11265); if (state.failed) return retval; 
				if ( (state.backtracking==0) ) stream_77.Add(char_literal186);


				// AST REWRITE
				// elements:          p1, p2
				// token labels:      
				// rule labels:       p1, retval
				// token list labels: p2
				// wildcard labels:   
				if ( state.backtracking == 0 ) {
				retval.Tree = root_0;
				RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
				// stream_p1 wraps p1's tree only if an element was parsed; root_0 is then replaced
				// by a fresh nil node that will hold the rewritten tree.
				RewriteRuleSubtreeStream stream_p1 = new RewriteRuleSubtreeStream(adaptor, "rule p1", p1!=null ? p1.Tree : null);
				RewriteRuleSubtreeStream stream_p2 = new RewriteRuleSubtreeStream(adaptor, "token p2", list_p2);
				root_0 = (CommonTree)adaptor.GetNilNode();
				// 706:13: -> ^( PATTERN_LIST_NODE $p1 ( $p2)* )
				{
					// ORC.g:706:16: ^( PATTERN_LIST_NODE $p1 ( $p2)* )
					{
					CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
					// BecomeRoot places a new PATTERN_LIST_NODE over the empty nil node, so the
					// children added next hang directly below it.
					root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PATTERN_LIST_NODE, "PATTERN_LIST_NODE"), root_1);

					// For "< >" no p1 was parsed and the node keeps no children; for "< a >" it
					// gets the single child a.
					if ( stream_p1.HasNext() )
					{
						adaptor.AddChild(root_1, stream_p1.NextTree());
					}
					stream_p1.Reset();
					// ORC.g:706:41: ( $p2)*
					while ( stream_p2.HasNext() )
					{
						adaptor.AddChild(root_1, stream_p2.NextTree());
					}
					stream_p2.Reset();

					adaptor.AddChild(root_0, root_1);
					}

				}

				// The nil root now holds only the list node; RulePostProcessing at the end
				// collapses it so the list node itself becomes the result.
				retval.Tree = root_0;retval.Tree = root_0;}
				}
				break;
			// This alternative has the same shape as the list one but is opened by 47, closed by
			// 48 and rewritten to PATTERN_TUPLE_NODE; p1 and list_p2 are shared locals, which
			// works because only one alternative runs per call.
			case 2 :
				// ORC.g:707:7: '(' ( p1= pattern ( ',' p2= pattern )* )? ')'
				{
				char_literal187=(IToken)Match(input,47,FOLLOW_47_in_pattern11281); if (state.failed) return retval; 
				if ( (state.backtracking==0) ) stream_47.Add(char_literal187);

				// ( p1= pattern ( ',' p2= pattern )* )?
				int alt65 = 2;
				int LA65_0 = input.LA(1);

				// The lookahead set is the same as in the list alternative, so tuples and lists
				// accept the same element starts.
				if ( ((LA65_0 >= NL && LA65_0 <= INT) || LA65_0 == 37 || LA65_0 == 47 || LA65_0 == 76 || LA65_0 == 78 || (LA65_0 >= 94 && LA65_0 <= 95)) )
				{
					alt65 = 1;
				}
				switch (alt65) 
				{
				case 1 :
					// p1= pattern ( ',' p2= pattern )*
					{
					PushFollow(FOLLOW_pattern_in_pattern11285);
					p1 = pattern();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( (state.backtracking==0) ) stream_pattern.Add(p1.Tree);

					// ( ',' p2= pattern )*
					do 
					{
						int alt66 = 2;
						int LA66_0 = input.LA(1);

						if ( (LA66_0 == 69) )
						{
							alt66 = 1;
						}

						if ( alt66 != 1 ) break;

						// ',' p2= pattern
						{
						char_literal189=(IToken)Match(input,69,FOLLOW_69_in_pattern11288); if (state.failed) return retval; 
						if ( (state.backtracking==0) ) stream_69.Add(char_literal189);

						PushFollow(FOLLOW_pattern_in_pattern11292);
						p2 = pattern();
						state.followingStackPointer--;
						if (state.failed) return retval;
						if ( (state.backtracking==0) ) stream_pattern.Add(p2.Tree);
						if ( list_p2 == null ) list_p2 = new ArrayList();
						list_p2.Add(p2.Tree);

						}
					} while (true);

					}
					break;

				}

				char_literal191=(IToken)Match(input,48,FOLLOW_48_in_pattern11298); if (state.failed) return retval; 
				if ( (state.backtracking==0) ) stream_48.Add(char_literal191);


				// AST REWRITE
				// elements:          p1, p2
				// token labels:      
				// rule labels:       p1, retval
				// token list labels: p2
				// wildcard labels:   
				if ( state.backtracking == 0 ) {
				retval.Tree = root_0;
				RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
				RewriteRuleSubtreeStream stream_p1 = new RewriteRuleSubtreeStream(adaptor, "rule p1", p1!=null ? p1.Tree : null);
				RewriteRuleSubtreeStream stream_p2 = new RewriteRuleSubtreeStream(adaptor, "token p2", list_p2);
				root_0 = (CommonTree)adaptor.GetNilNode();
				// 708:13: -> ^( PATTERN_TUPLE_NODE $p1 ( $p2)* )
				{
					// ORC.g:708:16: ^( PATTERN_TUPLE_NODE $p1 ( $p2)* )
					{
					CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
					// For example, "( a , b )" yields PATTERN_TUPLE_NODE with children a and b,
					// and "( )" yields a tuple node with no children.
					root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PATTERN_TUPLE_NODE, "PATTERN_TUPLE_NODE"), root_1);

					if ( stream_p1.HasNext() )
					{
						adaptor.AddChild(root_1, stream_p1.NextTree());
					}
					stream_p1.Reset();
					// ORC.g:708:42: ( $p2)*
					while ( stream_p2.HasNext() )
					{
						adaptor.AddChild(root_1, stream_p2.NextTree());
					}
					stream_p2.Reset();

					adaptor.AddChild(root_0, root_1);
					}

				}

				retval.Tree = root_0;retval.Tree = root_0;}
				}
				break;
			case 3 :
				// ORC.g:709:7: '?'
				{
				// The wildcard token becomes the only child of a nil root, so post-processing
				// returns the token node itself as the pattern tree.
				root_0 = (CommonTree)adaptor.GetNilNode();

				char_literal193=(IToken)Match(input,78,FOLLOW_78_in_pattern11317); if (state.failed) return retval;
				if ( state.backtracking == 0 )
				{char_literal193_tree = (CommonTree)adaptor.Create(char_literal193);
				adaptor.AddChild(root_0, char_literal193_tree);
				}

				}
				break;
			case 4 :
				// ORC.g:710:7: constantExpression
				{
				// Constant and variable patterns reuse the expression rules unchanged; their tree
				// is the sole child and so becomes the result after post-processing.
				root_0 = (CommonTree)adaptor.GetNilNode();

				PushFollow(FOLLOW_constantExpression_in_pattern11322);
				constantExpression190 = constantExpression();
				state.followingStackPointer--;
				if (state.failed) return retval;
				if ( state.backtracking == 0 ) adaptor.AddChild(root_0, constantExpression190.Tree);

				}
				break;
			case 5 :
				// ORC.g:711:7: variableExpression
				{
				root_0 = (CommonTree)adaptor.GetNilNode();

				PushFollow(FOLLOW_variableExpression_in_pattern11327);
				variableExpression192 = variableExpression();
				state.followingStackPointer--;
				if (state.failed) return retval;
				if ( state.backtracking == 0 ) adaptor.AddChild(root_0, variableExpression192.Tree);

				}
				break;

			}
			// Stop is the last token consumed, so the token boundaries set below span the whole
			// pattern.
			retval.Stop = input.LT(-1);


			if (state.backtracking == 0) 
			{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
				adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
			}
			if (state.backtracking == 0) 
			{
				paraphrases.Pop();
			}
		}

		catch (RecognitionException ex) 
		{
			// After GetErrorMessage runs, the exception is rethrown, so this rule performs no
			// recovery of its own.
			GetErrorMessage(ex, tokenNames);
			throw ex;
		}
		finally 
		{
		    // Memoizing in finally, and only while speculating, records both success and failure
		    // against the start index; this pairs with the AlreadyParsedRule check at entry, which
		    // uses the same key.
		    if ( state.backtracking > 0 ) 
		    {
		    	Memoize(input, VAL_NODE, pattern1_StartIndex); 
		    }
		}
		return retval;
	}

	// $ANTLR start conditionalOrExpression
	// conditionalOrExpression : conditionalAndExpression ( '||'^ ( ifExprT | conditionalAndExpression ) )* ;
	public ORCTreeParser.conditionalOrExpression_return conditionalOrExpression() // throws RecognitionException [1]
	{   
		ORCTreeParser.conditionalOrExpression_return retval = new ORCTreeParser.conditionalOrExpression_return();
		retval.Start = input.LT(1);
		int conditionalOrExpression_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken string_literal195 = null;
		ORCTreeParser.conditionalAndExpression_return conditionalAndExpression194 = default(ORCTreeParser.conditionalAndExpression_return);

		ORCTreeParser.ifExprT_return ifExprT196 = default(ORCTreeParser.ifExprT_return);

		ORCTreeParser.conditionalAndExpression_return conditionalAndExpression197 = default(ORCTreeParser.conditionalAndExpression_return);


		CommonTree string_literal195_tree=null;

		paraphrases.Push("in conditional or expression"); 
		try 
		{
	    	// This is the same memo check as in pattern1, under this rule's key DEF_NODE, which
	    	// must match the key used in the finally block.
	    	if ( (state.backtracking > 0) && AlreadyParsedRule(input, DEF_NODE) )
	    	{
	    		return retval; 
	    	}
			// conditionalAndExpression ( '||'^ ( ifExprT | conditionalAndExpression ) )*
			{
			// root_0 starts as a nil node holding the left operand; each operator later becomes
			// the new root, with everything built so far as its first child.
			root_0 = (CommonTree)adaptor.GetNilNode();

			PushFollow(FOLLOW_conditionalAndExpression_in_conditionalOrExpression1348);
			conditionalAndExpression194 = conditionalAndExpression();
			state.followingStackPointer--;
			if (state.failed) return retval;
			if ( state.backtracking == 0 ) adaptor.AddChild(root_0, conditionalAndExpression194.Tree);
			// ( '||'^ ( ifExprT | conditionalAndExpression ) )*
			do 
			{
				int alt66 = 2;
				int LA66_0 = input.LA(1);

				if ( (LA66_0 == 54) )
				{
					alt66 = 1;
				}

				// The loop ends at the first token other than 54; if no '||' occurs,
				// post-processing returns just the left operand's tree.
				if ( alt66 != 1 ) break;

				// '||'^ ( ifExprT | conditionalAndExpression )
				{
				string_literal195=(IToken)Match(input,54,FOLLOW_54_in_conditionalOrExpression1352); if (state.failed) return retval;
				if ( state.backtracking == 0 )
				{string_literal195_tree = (CommonTree)adaptor.Create(string_literal195);
				// Making the operator the root rather than a child is what gives left association
				// across repeated operators.
				root_0 = (CommonTree)adaptor.BecomeRoot(string_literal195_tree, root_0);
				}
				// ( ifExprT | conditionalAndExpression )
				int alt40 = 2;
				// dfa40 predicts whether the right operand is an ifExprT or another
				// conditionalAndExpression, looking ahead without consuming tokens.
				alt40 = dfa40.Predict(input);
				switch (alt40) 
				{
				    case 1 :
				        // ifExprT
				        {
				        PushFollow(FOLLOW_ifExprT_in_conditionalOrExpression1356);
				        ifExprT196 = ifExprT();
				        state.followingStackPointer--;
				        if (state.failed) return retval;
				        if ( state.backtracking == 0 ) adaptor.AddChild(root_0, ifExprT196.Tree);

				        }
				        break;
				    case 2 :
				        // conditionalAndExpression
				        {
				        PushFollow(FOLLOW_conditionalAndExpression_in_conditionalOrExpression1358);
				        conditionalAndExpression197 = conditionalAndExpression();
				        state.followingStackPointer--;
				        if (state.failed) return retval;
				        if ( state.backtracking == 0 ) adaptor.AddChild(root_0, conditionalAndExpression197.Tree);

				        }
				        break;

				}

				}
			} while (true);

			}

			retval.Stop = input.LT(-1);


			if (state.backtracking == 0) 
			{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
				adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
			}
			if (state.backtracking == 0) 
			{
				paraphrases.Pop();
			}
		}

		catch (RecognitionException ex) 
		{
			GetErrorMessage(ex, tokenNames);
			throw ex;
		}
		finally 
		{
		    if ( state.backtracking > 0 ) 
		    {
		    	// Both outcomes are recorded under DEF_NODE so that a repeated speculative attempt
		    	// at this index can return early.
		    	Memoize(input, DEF_NODE, conditionalOrExpression_StartIndex); 
		    }
		}
		return retval;
	}

	// $ANTLR start conditionalAndExpression
	// conditionalAndExpression : equalityExpression ( '&&'^ ( ifExprT | equalityExpression ) )* ;
	public ORCTreeParser.conditionalAndExpression_return conditionalAndExpression() // throws RecognitionException [1]
	{   
		ORCTreeParser.conditionalAndExpression_return retval = new ORCTreeParser.conditionalAndExpression_return();
		retval.Start = input.LT(1);
		int conditionalAndExpression_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken string_literal199 = null;
		ORCTreeParser.equalityExpression_return equalityExpression198 = default(ORCTreeParser.equalityExpression_return);

		ORCTreeParser.ifExprT_return ifExprT200 = default(ORCTreeParser.ifExprT_return);

		ORCTreeParser.equalityExpression_return equalityExpression201 = default(ORCTreeParser.equalityExpression_return);


		CommonTree string_literal199_tree=null;

		paraphrases.Push("in conditional and expression"); 
		try 
		{
	    	// Memo lookups and stores for this rule use the key SITE_NODE at both ends.
	    	if ( (state.backtracking > 0) && AlreadyParsedRule(input, SITE_NODE) )
	    	{
	    		return retval; 
	    	}
			// equalityExpression ( '&&'^ ( ifExprT | equalityExpression ) )*
			{
			root_0 = (CommonTree)adaptor.GetNilNode();

			PushFollow(FOLLOW_equalityExpression_in_conditionalAndExpression1383);
			equalityExpression198 = equalityExpression();
			state.followingStackPointer--;
			if (state.failed) return retval;
			if ( state.backtracking == 0 ) adaptor.AddChild(root_0, equalityExpression198.Tree);
			// ( '&&'^ ( ifExprT | equalityExpression ) )*
			do 
			{
				int alt68 = 2;
				int LA68_0 = input.LA(1);

				// Only token 53 continues the chain; anything else ends it and returns the tree
				// built so far.
				if ( (LA68_0 == 53) )
				{
					alt68 = 1;
				}

				if ( alt68 != 1 ) break;

				// '&&'^ ( ifExprT | equalityExpression )
				{
				string_literal199=(IToken)Match(input,53,FOLLOW_53_in_conditionalAndExpression1387); if (state.failed) return retval;
				if ( state.backtracking == 0 )
				{string_literal199_tree = (CommonTree)adaptor.Create(string_literal199);
				// Each '&&' becomes the root over the accumulated tree, so a && b && c nests as
				// &&(&&(a b) c).
				root_0 = (CommonTree)adaptor.BecomeRoot(string_literal199_tree, root_0);
				}
				// ( ifExprT | equalityExpression )
				int alt42 = 2;
				// dfa42 chooses between an ifExprT and another equalityExpression as the right
				// operand.
				alt42 = dfa42.Predict(input);
				switch (alt42) 
				{
				    case 1 :
				        // ifExprT
				        {
				        PushFollow(FOLLOW_ifExprT_in_conditionalAndExpression1391);
				        ifExprT200 = ifExprT();
				        state.followingStackPointer--;
				        if (state.failed) return retval;
				        if ( state.backtracking == 0 ) adaptor.AddChild(root_0, ifExprT200.Tree);

				        }
				        break;
				    case 2 :
				        // equalityExpression
				        {
				        PushFollow(FOLLOW_equalityExpression_in_conditionalAndExpression1393);
				        equalityExpression201 = equalityExpression();
				        state.followingStackPointer--;
				        if (state.failed) return retval;
				        if ( state.backtracking == 0 ) adaptor.AddChild(root_0, equalityExpression201.Tree);

				        }
				        break;

				}

				}
			} while (true);

			}

			retval.Stop = input.LT(-1);


			if (state.backtracking == 0) 
			{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
				adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
			}
			if (state.backtracking == 0) 
			{
				paraphrases.Pop();
			}
		}

		catch (RecognitionException ex) 
		{
			GetErrorMessage(ex, tokenNames);
			throw ex;
		}
		finally 
		{
		    if ( state.backtracking > 0 ) 
		    {
		    	Memoize(input, SITE_NODE, conditionalAndExpression_StartIndex); 
		    }
		}
		return retval;
	}

	// $ANTLR start equalityExpression
	// equalityExpression : relationalExpression ( ( '=='^ | '!='^ ) ( ifExprT | relationalExpression ) )* ;
	public ORCTreeParser.equalityExpression_return equalityExpression() // throws RecognitionException [1]
	{   
		ORCTreeParser.equalityExpression_return retval = new ORCTreeParser.equalityExpression_return();
		retval.Start = input.LT(1);
		int equalityExpression_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken string_literal203 = null;
		IToken string_literal204 = null;
		ORCTreeParser.relationalExpression_return relationalExpression202 = default(ORCTreeParser.relationalExpression_return);

		ORCTreeParser.ifExprT_return ifExprT205 = default(ORCTreeParser.ifExprT_return);

		ORCTreeParser.relationalExpression_return relationalExpression206 = default(ORCTreeParser.relationalExpression_return);


		CommonTree string_literal203_tree=null;
		CommonTree string_literal204_tree=null;

		paraphrases.Push("in equality expression"); 
		try 
		{
	    	// Memo lookups and stores for this rule use the key SMALLER_NODE at both ends.
	    	if ( (state.backtracking > 0) && AlreadyParsedRule(input, SMALLER_NODE) )
	    	{
	    		return retval; 
	    	}
			// relationalExpression ( ( '=='^ | '!='^ ) ( ifExprT | relationalExpression ) )*
			{
			root_0 = (CommonTree)adaptor.GetNilNode();

			PushFollow(FOLLOW_relationalExpression_in_equalityExpression1417);
			relationalExpression202 = relationalExpression();
			state.followingStackPointer--;
			if (state.failed) return retval;
			if ( state.backtracking == 0 ) adaptor.AddChild(root_0, relationalExpression202.Tree);
			// ( ( '=='^ | '!='^ ) ( ifExprT | relationalExpression ) )*
			do 
			{
				int alt71 = 2;
				int LA71_0 = input.LA(1);

				// The loop guard accepts either operator, and the inner decision then picks which
				// of the two to match.
				if ( (LA71_0 == 42 || LA71_0 == 79) )
				{
					alt71 = 1;
				}

				if ( alt71 != 1 ) break;

				// ( '=='^ | '!='^ ) ( ifExprT | relationalExpression )
				{
				// ( '=='^ | '!='^ )
				int alt44 = 2;
				int LA44_0 = input.LA(1);

				if ( (LA44_0 == 42) )
				{
					alt44 = 1;
				}
				else if ( (LA44_0 == 79) )
				{
					alt44 = 2;
				}
				else 
				{
				    // When speculating, the decision fails quietly through state.failed; otherwise
				    // it throws NoViableAltException for decision 44.
				    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
				    NoViableAltException nvae_d44s0 =
				        new NoViableAltException("", 44, 0, input);

				    throw nvae_d44s0;
				}
				switch (alt44) 
				{
				    case 1 :
				        // '=='
				        {
				        string_literal203=(IToken)Match(input,42,FOLLOW_42_in_equalityExpression1422); if (state.failed) return retval;
				        if ( state.backtracking == 0 )
				        {string_literal203_tree = (CommonTree)adaptor.Create(string_literal203);
				        // Whichever operator matched becomes the new root with the previous tree
				        // as its first child, so the right operand added next is its second child.
				        root_0 = (CommonTree)adaptor.BecomeRoot(string_literal203_tree, root_0);
				        }

				        }
				        break;
				    case 2 :
				        // '!='
				        {
				        string_literal204=(IToken)Match(input,79,FOLLOW_79_in_equalityExpression1425); if (state.failed) return retval;
				        if ( state.backtracking == 0 )
				        {string_literal204_tree = (CommonTree)adaptor.Create(string_literal204);
				        root_0 = (CommonTree)adaptor.BecomeRoot(string_literal204_tree, root_0);
				        }

				        }
				        break;

				}

				// ( ifExprT | relationalExpression )
				int alt45 = 2;
				// dfa45 chooses between an ifExprT and another relationalExpression as the right
				// operand.
				alt45 = dfa45.Predict(input);
				switch (alt45) 
				{
				    case 1 :
				        // ifExprT
				        {
				        PushFollow(FOLLOW_ifExprT_in_equalityExpression1430);
				        ifExprT205 = ifExprT();
				        state.followingStackPointer--;
				        if (state.failed) return retval;
				        if ( state.backtracking == 0 ) adaptor.AddChild(root_0, ifExprT205.Tree);

				        }
				        break;
				    case 2 :
				        // relationalExpression
				        {
				        PushFollow(FOLLOW_relationalExpression_in_equalityExpression1432);
				        relationalExpression206 = relationalExpression();
				        state.followingStackPointer--;
				        if (state.failed) return retval;
				        if ( state.backtracking == 0 ) adaptor.AddChild(root_0, relationalExpression206.Tree);

				        }
				        break;

				}

				}
			} while (true);

			}

			retval.Stop = input.LT(-1);


			if (state.backtracking == 0) 
			{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
				// After post-processing, a lone relationalExpression comes back unwrapped, and
				// otherwise the outermost '==' or '!=' node is returned, spanning from Start to
				// Stop.
				adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
			}
			if (state.backtracking == 0) 
			{
				paraphrases.Pop();
			}
		}

		catch (RecognitionException ex) 
		{
			GetErrorMessage(ex, tokenNames);
			throw ex;
		}
		finally 
		{
		    if ( state.backtracking > 0 ) 
		    {
		    	// Both outcomes are recorded under SMALLER_NODE so that a repeated speculative
		    	// attempt at this index can return early.
		    	Memoize(input, SMALLER_NODE, equalityExpression_StartIndex); 
		    }
		}
		return retval;
	}

}
