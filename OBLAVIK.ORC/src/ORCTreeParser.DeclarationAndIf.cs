/*
 * Recursive-descent rules of the ORCTreeParser, built on the ANTLR runtime, that recognise
 * declaration and conditional expressions and rewrite them into trees. declarationExpr uses its
 * first token to choose between a definition form (token 68), which yields a DEF_NODE, and a value
 * form (token 70), which yields a VAL_NODE. ifExpr lets a DFA choose between ifExprT and
 * otherwiseExpr, and ifExprT builds an IF_NODE from two or three expressions. All three rules
 * share the parser's input stream, state, tree adaptor and memo table. While state.backtracking is
 * above zero they build no tree, report failure through state.failed instead of throwing, and
 * memoize their outcome by rule index (7, 8 or 9) and start position.
 */
#pragma warning disable CS0162, CS8073

using System.Collections.Generic;

using System;

using Antlr.Runtime;

using IList		= System.Collections.IList;

using ArrayList	= System.Collections.ArrayList;

using Stack 		= Antlr.Runtime.Collections.StackList;



using IDictionary	= System.Collections.IDictionary;

using Hashtable		= System.Collections.Hashtable;

using Antlr.Runtime.Tree;

using ITree     = Antlr.Runtime.Tree.ITree;

public partial class ORCTreeParser : Parser {

	// $ANTLR start "declarationExpr"
	// declarationExpr : '68' v1= variableExpression ( NL )? '47' (p1= pattern ( '69' p2+= pattern )* )? '48' ( NL )? '42' e3= expr -> ^( DEF_NODE $v1 ( $p1)? ($p2)* $e3) | '70' p= pattern '42' e1= expr -> ^( VAL_NODE $p $e1) ;
	public ORCTreeParser.declarationExpr_return declarationExpr() // throws RecognitionException [1]
	{
		// The description is pushed onto the shared paraphrases stack here and popped only when
		// the rule finishes normally with backtracking at zero.
		paraphrases.Push("in declaration expression");
		ORCTreeParser.declarationExpr_return retval = new ORCTreeParser.declarationExpr_return();
		// Start is the first token of the rule; together with Stop it sets the token span recorded
		// on the result tree.
		retval.Start = input.LT(1);
		// The start position is the memo key used in the finally block, so it must be read before
		// any token is consumed.
		int declarationExpr_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken char_literal42 = null;
		IToken NL43 = null;
		IToken char_literal44 = null;
		IToken char_literal46 = null;
		IToken NL47 = null;
		IToken char_literal48 = null;
		IToken char_literal49 = null;
		IToken char_literal50 = null;
		IToken char_literal52 = null;
		ORCTreeParser.variableExpression_return v1 = default(ORCTreeParser.variableExpression_return);
		ORCTreeParser.pattern_return p1 = default(ORCTreeParser.pattern_return);
		ORCTreeParser.expr_return e3 = default(ORCTreeParser.expr_return);
		ORCTreeParser.pattern_return p = default(ORCTreeParser.pattern_return);
		ORCTreeParser.expr_return e1 = default(ORCTreeParser.expr_return);

		ORCTreeParser.pattern_return p2 = default(ORCTreeParser.pattern_return);
		// Collects the tree of every pattern after the first. It stays null when no token 69
		// follows the first pattern.
		IList list_p2 = default(IList);

		RewriteRuleTokenStream stream_48 = new RewriteRuleTokenStream(adaptor,"token 48");
		RewriteRuleTokenStream stream_69 = new RewriteRuleTokenStream(adaptor,"token 69");
		RewriteRuleTokenStream stream_68 = new RewriteRuleTokenStream(adaptor,"token 68");
		RewriteRuleTokenStream stream_42 = new RewriteRuleTokenStream(adaptor,"token 42");
		RewriteRuleTokenStream stream_47 = new RewriteRuleTokenStream(adaptor,"token 47");
		RewriteRuleTokenStream stream_NL = new RewriteRuleTokenStream(adaptor,"token NL");
		RewriteRuleTokenStream stream_70 = new RewriteRuleTokenStream(adaptor,"token 70");
		RewriteRuleSubtreeStream stream_variableExpression = new RewriteRuleSubtreeStream(adaptor,"rule variableExpression");
		RewriteRuleSubtreeStream stream_pattern = new RewriteRuleSubtreeStream(adaptor,"rule pattern");
		RewriteRuleSubtreeStream stream_expr = new RewriteRuleSubtreeStream(adaptor,"rule expr");
		try
		{
			// During speculative parsing, a memo entry for rule 7 at this position lets the rule
			// return at once instead of parsing the same tokens again.
			if ( (state.backtracking > 0) && AlreadyParsedRule(input, 7) )
			{
				return retval;
			}

			// One token of lookahead picks the form: 68 selects the definition, 70 selects the
			// value binding, and any other token has no viable alternative.
			int alt18 = 2;
			int LA18_0 = input.LA(1);

			if ( (LA18_0 == 68) )
			{
				alt18 = 1;
			}
			else if ( (LA18_0 == 70) )
			{
				alt18 = 2;
			}
			else
			{
				// While speculating, a failure is only flagged, so the caller can try another
				// alternative; outside backtracking it becomes an exception.
				if (state.backtracking > 0) {state.failed = true; return retval;}
				NoViableAltException nvae_d18s0 =
					new NoViableAltException("", 20, 0, input);

				throw nvae_d18s0;
			}
			switch (alt18)
			{
			case 1:
				// '68' v1= variableExpression ( NL )? '47' (p1= pattern ( '69' p2+= pattern )* )? '48' ( NL )? '42' e3= expr
				{
				// Match consumes token 68. If the token does not match while backtracking,
				// state.failed is set and the check returns at once; every later Match and
				// sub-rule call follows the same pattern.
				char_literal42=(IToken)Match(input,68,FOLLOW_68_in_declarationExpr679); if (state.failed) return retval; 
				if ( state.backtracking == 0 ) stream_68.Add(char_literal42);


				// PushFollow records the follow set for error recovery, and the decrement after
				// the call removes it again.
				PushFollow(FOLLOW_variableExpression_in_declarationExpr683);
				v1 = variableExpression();
				state.followingStackPointer--;
				if (state.failed) return retval;
				if ( state.backtracking == 0 ) stream_variableExpression.Add(v1.Tree);
				// ( NL )?
				int alt11 = 2;
				// An optional newline is allowed between the name and token 47.
				int LA11_0 = input.LA(1);

				if ( (LA11_0 == NL) )
				{
					alt11 = 1;
				}
				switch (alt11)
				{
				case 1:
					// NL
					{
					NL43=(IToken)Match(input,NL,FOLLOW_NL_in_declarationExpr687); if (state.failed) return retval; 
					if ( state.backtracking == 0 ) stream_NL.Add(NL43);


					}
					break;

				}

				char_literal44=(IToken)Match(input,47,FOLLOW_47_in_declarationExpr691); if (state.failed) return retval; 
				if ( state.backtracking == 0 ) stream_47.Add(char_literal44);

				// (p1= pattern ( '69' p2+= pattern )* )?
				int alt14 = 2;
				int LA14_0 = input.LA(1);

				// Only tokens that can begin a pattern enter the parameter list. For example, if
				// token 48 comes right after 47, alt14 stays 2 and the definition gets no patterns
				// at all.
				if ( ((LA14_0 >= NL && LA14_0 <= INT) || LA14_0 == 37 || LA14_0 == 47 || LA14_0 == 76 || LA14_0 == 78 || (LA14_0 >= 94 && LA14_0 <= 95)) )
				{
					alt14 = 1;
				}
				switch (alt14)
				{
				case 1:
					{
					PushFollow(FOLLOW_pattern_in_declarationExpr696);
					p1 = pattern();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) stream_pattern.Add(p1.Tree);
					// ( '69' p2+= pattern )*
					for (;;)
					{
						// The loop repeats while the next token is 69. Input such as x 69 y 69 z
						// gives p1 = x and list_p2 = [y, z].
						int alt12 = 2;
						int LA12_0 = input.LA(1);

						if ( (LA12_0 == 69) )
						{
							alt12 = 1;
						}

						if (alt12 != 1)
							break;

						char_literal46=(IToken)Match(input,69,FOLLOW_69_in_declarationExpr699); if (state.failed) return retval; 
						if ( state.backtracking == 0 ) stream_69.Add(char_literal46);


						PushFollow(FOLLOW_pattern_in_declarationExpr703);
						p2 = pattern();
						state.followingStackPointer--;
						if (state.failed) return retval;
						if ( state.backtracking == 0 ) stream_pattern.Add(p2.Tree);
						// The list is created on the first repetition only, so a single parameter
						// leaves it null.
						if (list_p2 == null) list_p2 = new ArrayList();
						list_p2.Add(p2.Tree);
					}
					}
					break;

				}

				// Token 48 is required whether or not any patterns were read.
				char_literal48=(IToken)Match(input,48,FOLLOW_48_in_declarationExpr709); if (state.failed) return retval; 
				if ( state.backtracking == 0 ) stream_48.Add(char_literal48);

				// ( NL )?
				int alt13 = 2;
				int LA13_0 = input.LA(1);

				if ( (LA13_0 == NL) )
				{
					alt13 = 1;
				}
				switch (alt13)
				{
				case 1:
					// NL
					{
					NL47=(IToken)Match(input,NL,FOLLOW_NL_in_declarationExpr713); if (state.failed) return retval; 
					if ( state.backtracking == 0 ) stream_NL.Add(NL47);


					}
					break;

				}

				// Token 42 separates the header from the body expression e3; a newline may come
				// before it.
				char_literal49=(IToken)Match(input,42,FOLLOW_42_in_declarationExpr717); if (state.failed) return retval; 
				if ( state.backtracking == 0 ) stream_42.Add(char_literal49);


				PushFollow(FOLLOW_expr_in_declarationExpr722);
				e3 = expr();
				state.followingStackPointer--;
				if (state.failed) return retval;
				if ( state.backtracking == 0 ) stream_expr.Add(e3.Tree);


				// AST REWRITE
				// elements:          e3, p1, v1, p2
				// token labels:      
				// rule labels:       retval, v1, p1, e3
				// token list labels: 
				// rule list labels:  p2
				// wildcard labels: 
				if ( state.backtracking == 0 ) {
				retval.Tree = root_0;
				RewriteRuleSubtreeStream stream_e3 = new RewriteRuleSubtreeStream(adaptor, "rule e3", e3!=null ? e3.Tree : null);
				RewriteRuleSubtreeStream stream_v1 = new RewriteRuleSubtreeStream(adaptor, "rule v1", v1!=null ? v1.Tree : null);
				RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
				RewriteRuleSubtreeStream stream_p1 = new RewriteRuleSubtreeStream(adaptor, "rule p1", p1!=null ? p1.Tree : null);
				RewriteRuleSubtreeStream stream_p2 = new RewriteRuleSubtreeStream(adaptor, "token p2", list_p2);

				// A nil root holds the new DEF_NODE until post-processing unwraps it.
				root_0 = (CommonTree)adaptor.GetNilNode();
				// -> ^( DEF_NODE $v1 ( $p1)? ($p2)* $e3)
				{
					// ^( DEF_NODE $v1 ( $p1)? ($p2)* $e3)
					{
					CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
					// BecomeRoot makes DEF_NODE the parent. Its children come in this order: v1,
					// p1 if present, each p2, then e3. For example, 68 f 47 x 69 y 48 42 e gives
					// DEF_NODE(f, x, y, e).
					root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DEF_NODE, "DEF_NODE"), root_1);

					adaptor.AddChild(root_1, stream_v1.NextTree());
					// ( $p1)?
					if ( stream_p1.HasNext() )
					{
						adaptor.AddChild(root_1, stream_p1.NextTree());

					}
					stream_p1.Reset();
					// ($p2)*
					while ( stream_p2.HasNext() )
					{
						adaptor.AddChild(root_1, stream_p2.NextTree());

					}
					stream_p2.Reset();
					// The body is always the last child, after any number of patterns, including
					// zero.
					adaptor.AddChild(root_1, stream_e3.NextTree());

					adaptor.AddChild(root_0, root_1);
					}

				}

				retval.Tree = root_0;retval.Tree = root_0;}
				}
				break;
			case 2:
				// '70' p= pattern '42' e1= expr
				{
				// The value form has no parameter list: exactly one pattern, token 42, then one
				// expression.
				char_literal50=(IToken)Match(input,70,FOLLOW_70_in_declarationExpr758); if (state.failed) return retval; 
				if ( state.backtracking == 0 ) stream_70.Add(char_literal50);


				PushFollow(FOLLOW_pattern_in_declarationExpr762);
				p = pattern();
				state.followingStackPointer--;
				if (state.failed) return retval;
				if ( state.backtracking == 0 ) stream_pattern.Add(p.Tree);
				char_literal52=(IToken)Match(input,42,FOLLOW_42_in_declarationExpr764); if (state.failed) return retval; 
				if ( state.backtracking == 0 ) stream_42.Add(char_literal52);


				PushFollow(FOLLOW_expr_in_declarationExpr768);
				e1 = expr();
				state.followingStackPointer--;
				if (state.failed) return retval;
				if ( state.backtracking == 0 ) stream_expr.Add(e1.Tree);


				// AST REWRITE
				// elements:          e1, p
				// token labels:      
				// rule labels:       retval, e1, p
				// token list labels: 
				// rule list labels:  
				// wildcard labels: 
				if ( state.backtracking == 0 ) {
				retval.Tree = root_0;
				RewriteRuleSubtreeStream stream_e1 = new RewriteRuleSubtreeStream(adaptor, "rule e1", e1!=null ? e1.Tree : null);
				RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
				RewriteRuleSubtreeStream stream_p = new RewriteRuleSubtreeStream(adaptor, "rule p", p!=null ? p.Tree : null);

				root_0 = (CommonTree)adaptor.GetNilNode();
				// -> ^( VAL_NODE $p $e1)
				{
					// ^( VAL_NODE $p $e1)
					{
					CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
					// VAL_NODE always has exactly two children: the pattern, then the expression.
					root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(VAL_NODE, "VAL_NODE"), root_1);

					adaptor.AddChild(root_1, stream_p.NextTree());
					adaptor.AddChild(root_1, stream_e1.NextTree());

					adaptor.AddChild(root_0, root_1);
					}

				}

				retval.Tree = root_0;retval.Tree = root_0;}
				}
				break;

			}
			// Stop is the last token consumed by the rule.
			retval.Stop = input.LT(-1);
			if ( state.backtracking == 0 )
			{
			// RulePostProcessing turns a nil root with a single child into that child, so the
			// caller receives the DEF_NODE or VAL_NODE itself.
			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}


			// The paraphrase is popped only on this success path and only when not backtracking,
			// which matches the push at the top.
			if (state.backtracking == 0)
				paraphrases.Pop();

		}
		catch (RecognitionException ex)
		{
			// The exception is passed on to the caller; this rule attempts no recovery.
			GetErrorMessage(ex, tokenNames);
			throw ex;
		}
		finally
		{
			// Every exit while backtracking, successful or failed, is memoized, so a later attempt
			// at the same start index is answered by AlreadyParsedRule.
			if ( state.backtracking > 0 ) {
				Memoize(input, 7, declarationExpr_StartIndex);
			}
		}
		return retval;
	}

	// $ANTLR start "ifExpr"
	// ifExpr : ( ifExprT | otherwiseExpr | otherwiseExpr );
	public ORCTreeParser.ifExpr_return ifExpr() // throws RecognitionException [1]
	{
		// This rule pushes its own description, just as declarationExpr does, and pops it on the
		// same success-only path.
		paraphrases.Push("in if expression");
		ORCTreeParser.ifExpr_return retval = new ORCTreeParser.ifExpr_return();
		retval.Start = input.LT(1);
		int ifExpr_StartIndex = input.Index();
		CommonTree root_0 = null;

		ORCTreeParser.ifExprT_return ifExprT55 = default(ORCTreeParser.ifExprT_return);
		ORCTreeParser.otherwiseExpr_return otherwiseExpr56 = default(ORCTreeParser.otherwiseExpr_return);
		ORCTreeParser.otherwiseExpr_return otherwiseExpr57 = default(ORCTreeParser.otherwiseExpr_return);


		try
		{
			if ( (state.backtracking > 0) && AlreadyParsedRule(input, 8) )
			{
				return retval;
			}

			// ( ifExprT | otherwiseExpr | otherwiseExpr )
			int alt19 = 3;
			// The choice comes from dfa21, which may look ahead more than one token, unlike the
			// single-token test in declarationExpr.
			alt19 = dfa21.Predict(input);
			switch ( alt19 )
			{
			case 1:
				// ifExprT
				{
				// Each alternative adds the sub-rule's tree under a nil root; post-processing then
				// returns that tree unchanged as this rule's result.
				root_0 = (CommonTree)adaptor.GetNilNode();

				PushFollow(FOLLOW_ifExprT_in_ifExpr806);
				ifExprT55 = ifExprT();
				state.followingStackPointer--;
				if (state.failed) return retval;
				if ( state.backtracking == 0 ) adaptor.AddChild(root_0, ifExprT55.Tree);

				}
				break;
			case 2:
				// otherwiseExpr
				{
				root_0 = (CommonTree)adaptor.GetNilNode();

				PushFollow(FOLLOW_otherwiseExpr_in_ifExpr819);
				otherwiseExpr56 = otherwiseExpr();
				state.followingStackPointer--;
				if (state.failed) return retval;
				if ( state.backtracking == 0 ) adaptor.AddChild(root_0, otherwiseExpr56.Tree);

				}
				break;
			case 3:
				// otherwiseExpr
				{
				// Alternative 3 makes the same otherwiseExpr call as alternative 2; which one runs
				// depends only on the DFA's prediction.
				root_0 = (CommonTree)adaptor.GetNilNode();

				PushFollow(FOLLOW_otherwiseExpr_in_ifExpr827);
				otherwiseExpr57 = otherwiseExpr();
				state.followingStackPointer--;
				if (state.failed) return retval;
				if ( state.backtracking == 0 ) adaptor.AddChild(root_0, otherwiseExpr57.Tree);

				}
				break;

			}
			retval.Stop = input.LT(-1);
			if ( state.backtracking == 0 )
			{
			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

			if (state.backtracking == 0)
				paraphrases.Pop();

		}
		catch (RecognitionException ex)
		{
			GetErrorMessage(ex, tokenNames);
			throw ex;
		}
		finally
		{
			if ( state.backtracking > 0 ) {
				Memoize(input, 8, ifExpr_StartIndex);
			}
		}
		return retval;
	}

	// $ANTLR start "ifExprT"
	// ifExprT : IF s1= expr 'then' s2= expr ( 'else' s3= expr )? -> ^( IF_NODE $s1 $s2 ( $s3)? ) ;
	public ORCTreeParser.ifExprT_return ifExprT() // throws RecognitionException [1]
	{
		// Unlike the two rules above, this rule pushes nothing onto paraphrases.
		ORCTreeParser.ifExprT_return retval = new ORCTreeParser.ifExprT_return();
		retval.Start = input.LT(1);
		int ifExprT_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken IF58 = null;
		IToken string_literal59 = null;
		IToken string_literal60 = null;
		ORCTreeParser.expr_return s1 = default(ORCTreeParser.expr_return);
		ORCTreeParser.expr_return s2 = default(ORCTreeParser.expr_return);
		ORCTreeParser.expr_return s3 = default(ORCTreeParser.expr_return);

		RewriteRuleTokenStream stream_71 = new RewriteRuleTokenStream(adaptor,"token 71");
		RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream(adaptor,"token 72");
		RewriteRuleTokenStream stream_IF = new RewriteRuleTokenStream(adaptor,"token IF");
		RewriteRuleSubtreeStream stream_expr = new RewriteRuleSubtreeStream(adaptor,"rule expr");
		try
		{
			if ( (state.backtracking > 0) && AlreadyParsedRule(input, 9) )
			{
				return retval;
			}

			// IF s1= expr 'then' s2= expr ( 'else' s3= expr )?
			{
			// Token IF must come first; this rule performs no lookahead check before matching it.
			IF58=(IToken)Match(input,IF,FOLLOW_IF_in_ifExprT849); if (state.failed) return retval; 
			if ( state.backtracking == 0 ) stream_IF.Add(IF58);


			if ( state.backtracking == 0 )
			{
			  	// Each of the condition, then-branch and else-branch expressions is wrapped in
			  	// PushPSStack(false) and a matching PopPSStack. Both calls are skipped during
			  	// backtracking, so speculative parsing leaves that stack unchanged.
			  	PushPSStack(false);
			}

			PushFollow(FOLLOW_expr_in_ifExprT854);
			s1 = expr();
			state.followingStackPointer--;
			if (state.failed) return retval;
			if ( state.backtracking == 0 ) stream_expr.Add(s1.Tree);

			if ( state.backtracking == 0 )
			{
			  	PopPSStack();
			}

			// Token 71 separates the condition from the then-branch.
			string_literal59=(IToken)Match(input,71,FOLLOW_71_in_ifExprT857); if (state.failed) return retval; 
			if ( state.backtracking == 0 ) stream_71.Add(string_literal59);


			if ( state.backtracking == 0 )
			{
			  	PushPSStack(false);
			}

			PushFollow(FOLLOW_expr_in_ifExprT862);
			s2 = expr();
			state.followingStackPointer--;
			if (state.failed) return retval;
			if ( state.backtracking == 0 ) stream_expr.Add(s2.Tree);

			if ( state.backtracking == 0 )
			{
			  	PopPSStack();
			}

			// ( 'else' s3= expr )?
			int alt20 = 2;
			// The else part is parsed only when the next token is 72; any other token ends the
			// rule after the then-branch.
			int LA20_0 = input.LA(1);

			if ( (LA20_0 == 72) )
			{
				alt20 = 1;
			}
			switch (alt20)
			{
			case 1:
				// 'else' s3= expr
				{
				string_literal60=(IToken)Match(input,72,FOLLOW_72_in_ifExprT866); if (state.failed) return retval; 
				if ( state.backtracking == 0 ) stream_72.Add(string_literal60);


				if ( state.backtracking == 0 )
				{
				  	PushPSStack(false);
				}

				PushFollow(FOLLOW_expr_in_ifExprT871);
				s3 = expr();
				state.followingStackPointer--;
				if (state.failed) return retval;
				if ( state.backtracking == 0 ) stream_expr.Add(s3.Tree);

				if ( state.backtracking == 0 )
				{
				  	PopPSStack();
				}

				}
				break;

			}



			// AST REWRITE
			// elements:          s3, s1, s2
			// token labels:      
			// rule labels:       retval, s2, s1, s3
			// token list labels: 
			// rule list labels:  
			// wildcard labels: 
			if ( state.backtracking == 0 ) {
			retval.Tree = root_0;
			RewriteRuleSubtreeStream stream_s2 = new RewriteRuleSubtreeStream(adaptor, "rule s2", s2!=null ? s2.Tree : null);
			RewriteRuleSubtreeStream stream_s1 = new RewriteRuleSubtreeStream(adaptor, "rule s1", s1!=null ? s1.Tree : null);
			RewriteRuleSubtreeStream stream_s3 = new RewriteRuleSubtreeStream(adaptor, "rule s3", s3!=null ? s3.Tree : null);
			RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

			root_0 = (CommonTree)adaptor.GetNilNode();
			// -> ^( IF_NODE $s1 $s2 ( $s3)? )
			{
				// ^( IF_NODE $s1 $s2 ( $s3)? )
				{
				CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
				// IF_NODE gets the condition and the then-branch as its first two children, plus
				// the else-branch only if one was parsed, giving two or three children.
				root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(IF_NODE, "IF_NODE"), root_1);

				adaptor.AddChild(root_1, stream_s1.NextTree());
				adaptor.AddChild(root_1, stream_s2.NextTree());
				// ( $s3)?
				if ( stream_s3.HasNext() )
				{
					adaptor.AddChild(root_1, stream_s3.NextTree());

				}
				stream_s3.Reset();

				adaptor.AddChild(root_0, root_1);
				}

			}

			retval.Tree = root_0;retval.Tree = root_0;}
			}
			retval.Stop = input.LT(-1);
			if ( state.backtracking == 0 )
			{
			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

		}
		catch (RecognitionException ex)
		{
			GetErrorMessage(ex, tokenNames);
			throw ex;
		}
		finally
		{
			// Speculative results for rule 9 are recorded at the start index, just as for rules 7
			// and 8.
			if ( state.backtracking > 0 ) {
				Memoize(input, 9, ifExprT_StartIndex);
			}
		}
		return retval;
	}
}
