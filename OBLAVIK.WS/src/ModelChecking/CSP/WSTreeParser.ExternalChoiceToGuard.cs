// The variable 'variable' is assigned but its value is never used.
#pragma warning disable 219
// Unreachable code detected.
#pragma warning disable 162

using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using Antlr.Runtime.Tree;
using OBLAVIK.Common;


namespace OBLAVIK.ModelChecking.CSP {
public partial class WSTreeParser : Parser {

	// externalChoiceExpr : sequentialExpr ( '[]' sequentialExpr )+ | sequentialExpr | '[]' paralDef ( ';' paralDef )* token 92 interleaveExpr
	public WSTreeParser.externalChoiceExpr_return externalChoiceExpr()
	{
		WSTreeParser.externalChoiceExpr_return retval = new WSTreeParser.externalChoiceExpr_return();
		retval.Start = input.LT(1);
		// The start index is the key used in the finally block to memoize this rule's result while
		// backtracking. The AlreadyParsedRule check below uses the same key, rule number 29.
		int externalChoiceExpr_StartIndex = input.Index();

		CommonTree root_0 = null;

		IToken sqe = null;
		IToken sqe1 = null;
		IToken sqe2 = null;
		IToken string_literal61 = null;
		WSTreeParser.sequentialExpr_return p = null;
		WSTreeParser.sequentialExpr_return sqp = null;
		WSTreeParser.paralDef_return paralDef62 = null;
		WSTreeParser.paralDef_return sqp1 = null;
		WSTreeParser.interleaveExpr_return interleaveExpr64 = null;
		// These rewrite streams gather matched tokens and subtrees for the AST rewrites below.
		// Every Add is guarded by backtracking == 0, so speculative parses build no trees.
		RewriteRuleTokenStream stream_92 = new RewriteRuleTokenStream(adaptor,"token 92");
		RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
		RewriteRuleTokenStream stream_60 = new RewriteRuleTokenStream(adaptor,"token 60");
		RewriteRuleSubtreeStream stream_paralDef = new RewriteRuleSubtreeStream(adaptor,"rule paralDef");
		RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");

		RewriteRuleSubtreeStream stream_sequentialExpr = new RewriteRuleSubtreeStream(adaptor,"rule sequentialExpr");
		// This Pop happens near the end of the rule, only on the success path and only when
		// backtracking is zero. Early returns and thrown exceptions leave the context string on
		// the stack.
		paraphrases.Push("in external choice process"); 
		try 
    	{
    	    // While backtracking, a rule already tried at this input index returns at once instead
    	    // of being parsed again.
    	    if ( state.backtracking > 0 && AlreadyParsedRule(input, 29) ) 
    	    {
    	    	return retval; 
    	    }
			// One token of lookahead picks the branch. The tokens in the first set are the union
			// of the two sets guardExpr accepts: 47 for a guard and the rest for assignmentExpr.
			// Token 60 ('[]' in the grammar comment) chooses the paralDef form.
			int alt27 = 2;
			int LA27_0 = input.LA(1);
			if ((LA27_0==ID||LA27_0==47||LA27_0==58||LA27_0==88||LA27_0==96||(LA27_0>=98 && LA27_0<=99)))
			{
				alt27 = 1;
			}
			else if ((LA27_0==60))
			{
				alt27 = 2;
			}
			else
			{
				// During backtracking a mismatch sets state.failed and returns, so the caller can
				// try another path. Outside backtracking it throws, and the catch below turns that
				// into a ParsingException.
				if ( state.backtracking > 0 ) {state.failed = true; return retval;}
				NoViableAltException nvae = new NoViableAltException("", 47, 0, input);
				throw nvae;
			}
			switch (alt27) 
			{
			case 1 :
				{
				PushFollow(FOLLOW_sequentialExpr_in_externalChoiceExpr1796);
				p = sequentialExpr();
				state.followingStackPointer--;
				if (state.failed) 
				{
		    	    return retval;
		    	}
				if ( (state.backtracking==0) ) stream_sequentialExpr.Add(p.Tree);

				// After the first sequentialExpr, a following '[]' (token 60) means more choice
				// arms come next. The second set lists tokens that may follow this rule, with -1
				// being end of input, and means the rule ends after a single sequentialExpr.
				int alt25 = 2;
				int LA25_0 = input.LA(1);
				if ((LA25_0==60))
				{
					alt25 = 1;
				}
				else if ((LA25_0==-1||(LA25_0>=ID && LA25_0<=INT)||LA25_0==44||(LA25_0>=51 && LA25_0<=54)||(LA25_0>=58 && LA25_0<=59)||LA25_0==62||LA25_0==81||LA25_0==85||LA25_0==91||LA25_0==97))
				{
					alt25 = 2;
				}
				else
				{
					if ( state.backtracking > 0 ) {state.failed = true; return retval;}
					NoViableAltException nvae = new NoViableAltException("", 45, 0, input);
					throw nvae;
				}

				switch (alt25) 
				{
				case 1 :
					{
					// This loop implements ( '[]' sequentialExpr )+. cnt24 counts the arms
					// matched, and the loop may stop only once at least one has been matched. Alt
					// 1 of alt25 was chosen because token 60 was next, so the first pass always
					// matches.
					int cnt24 = 0;
					for (;;)
					{
						int alt24 = 2;
						int LA24_0 = input.LA(1);
						if ((LA24_0==60))
						{
							alt24 = 1;
						}

						if (alt24 == 1)
						{
							sqe=(IToken)Match(input,60,FOLLOW_60_in_externalChoiceExpr1808); if (state.failed) 
							{
					    	    return retval;
					    	}
							if ( state.backtracking == 0 ) stream_60.Add(sqe);

							PushFollow(FOLLOW_sequentialExpr_in_externalChoiceExpr1810);
							sqp=sequentialExpr();
							state.followingStackPointer--;
							if (state.failed) 
							{
					    	    return retval;
					    	}
							if ( (state.backtracking==0) ) stream_sequentialExpr.Add(sqp.Tree);
						}
						else
						{
							if ( cnt24 >= 1 ) break;
							if ( state.backtracking > 0 ) {state.failed = true; return retval;}
							EarlyExitException eee24 = new EarlyExitException(44, input);
							throw eee24;
						}
						cnt24++;
					}

					// AST REWRITE
					if ( state.backtracking == 0 ) {
					// The rewrite makes the first matched '[]' token the root, taken by the single
					// NextNode call. Every collected sequentialExpr tree, including the first one
					// p, becomes its child. For example, A [] B [] C gives ([] A B C), and the
					// second '[]' token is not placed in the tree.
					retval.Tree = root_0;
					RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
					root_0 = (CommonTree)adaptor.GetNilNode();
					{
						CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
						root_1 = (CommonTree)adaptor.BecomeRoot(stream_60.NextNode(), root_1);
						// The stream always holds at least p here, so this throw is reached only
						// if the streams were not filled.
						if ( !(stream_sequentialExpr.HasNext()) ) {
							throw new RewriteEarlyExitException();
						}
						while ( stream_sequentialExpr.HasNext() )
						{
							adaptor.AddChild(root_1, stream_sequentialExpr.NextTree());
						}
						// Reset rewinds the stream so it could be read again. Nothing reads it
						// later in this rule.
						stream_sequentialExpr.Reset();

						adaptor.AddChild(root_0, root_1);
					}

					retval.Tree = root_0;retval.Tree = root_0;}
					}
					break;
				case 2 :
					{
					// AST REWRITE
					if ( state.backtracking == 0 ) {
					// With no '[]' following, the rule's tree is just the first sequentialExpr's
					// tree, wrapped in a nil root that RulePostProcessing later removes.
					retval.Tree = root_0;
					RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
					RewriteRuleSubtreeStream stream_p = new RewriteRuleSubtreeStream(adaptor, "rule p", p!=null ? p.Tree : null);
					root_0 = (CommonTree)adaptor.GetNilNode();
					adaptor.AddChild(root_0, stream_p.NextTree());
					retval.Tree = root_0;retval.Tree = root_0;}
					}
					break;
				}
				}
				break;
			case 2 :
				{
				// This branch handles '[]' paralDef ( ';' paralDef )* token 92 interleaveExpr. The
				// separator tokens are collected in streams but never written into the tree.
				sqe1=(IToken)Match(input,60,FOLLOW_60_in_externalChoiceExpr1847); if (state.failed) 
				{
		    	    return retval;
		    	}
				if ( state.backtracking == 0 ) stream_60.Add(sqe1);

				PushFollow(FOLLOW_paralDef_in_externalChoiceExpr1850);
				paralDef62=paralDef();
				state.followingStackPointer--;
				if (state.failed) 
				{
		    	    return retval;
		    	}
				if ( (state.backtracking==0) ) stream_paralDef.Add(paralDef62.Tree);
				for (;;)
				{
					// Each ';' (token 52) means another paralDef follows. Any other token ends the
					// list, and token 92 must then match.
					int alt26 = 2;
					int LA26_0 = input.LA(1);
					if ((LA26_0==52))
					{
						alt26 = 1;
					}

					if (alt26 != 1)
					{
						break;
					}

					sqe2=(IToken)Match(input,52,FOLLOW_52_in_externalChoiceExpr1853); if (state.failed) 
					{
			    	    return retval;
			    	}
					if ( state.backtracking == 0 ) stream_52.Add(sqe2);

					PushFollow(FOLLOW_paralDef_in_externalChoiceExpr1855);
					sqp1=paralDef();
					state.followingStackPointer--;
					if (state.failed) 
					{
			    	    return retval;
			    	}
					if ( (state.backtracking==0) ) stream_paralDef.Add(sqp1.Tree);
				}


				string_literal61=(IToken)Match(input,92,FOLLOW_92_in_externalChoiceExpr1861); if (state.failed) 
				{
		    	    return retval;
		    	}
				if ( state.backtracking == 0 ) stream_92.Add(string_literal61);

				PushFollow(FOLLOW_interleaveExpr_in_externalChoiceExpr1863);
				interleaveExpr64=interleaveExpr();
				state.followingStackPointer--;
				if (state.failed) 
				{
		    	    return retval;
		    	}
				if ( (state.backtracking==0) ) stream_interleaveExpr.Add(interleaveExpr64.Tree);


				// AST REWRITE
				if ( state.backtracking == 0 ) {
				// The rewrite builds (EXTERNAL_CHOICE_NODE paralDef+ interleaveExpr) with a
				// synthetic root. For example, [] a ; b <92> X gives (EXTERNAL_CHOICE_NODE a b X),
				// with the interleaveExpr as the last child.
				retval.Tree = root_0;
				RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
				root_0 = (CommonTree)adaptor.GetNilNode();
				{
					CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
					root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EXTERNAL_CHOICE_NODE, "EXTERNAL_CHOICE_NODE"), root_1);
					// paralDef was matched at least once before the loop, so the stream is not
					// empty when parsing succeeded.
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

				retval.Tree = root_0;retval.Tree = root_0;}
				}
				break;

			}
			// Stop is the last token consumed, found by looking back one token.
			retval.Stop = input.LT(-1);

			if ( state.backtracking == 0 )
			{
			// RulePostProcessing removes a nil root that has a single child. SetTokenBoundaries
			// records the span from Start to Stop on the resulting tree.
			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
			if ( state.backtracking == 0 ) {
			paraphrases.Pop(); }
		}
		catch (RecognitionException e) 
    	{
    		// Every RecognitionException from this rule or its callees becomes a ParsingException
    		// carrying the message and the offending token. Nested rules each convert their own
    		// failures first.
    		OBLAVIK.Common.ParsingException ex = new OBLAVIK.Common.ParsingException(GetErrorMessage(e, tokenNames), e.Token); throw ex;
    	}
		finally 
    	{
            // While backtracking, the outcome at the start index is recorded whether it succeeded
            // or failed, so later tries short-circuit at the AlreadyParsedRule check.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 29, externalChoiceExpr_StartIndex); 
            }
        }
		return retval;
	}


	// sequentialExpr : guardExpr ( ';' guardExpr )*
	public WSTreeParser.sequentialExpr_return sequentialExpr()
	{
		WSTreeParser.sequentialExpr_return retval = new WSTreeParser.sequentialExpr_return();
		retval.Start = input.LT(1);
		int sequentialExpr_StartIndex = input.Index();

		CommonTree root_0 = null;

		IToken sqe = null;
		WSTreeParser.guardExpr_return p = null;
		WSTreeParser.guardExpr_return sqp = null;
		CommonTree sqe_tree=null;
		// This rule follows the same paraphrase, memoization and error pattern as
		// externalChoiceExpr, using rule number 30.
		paraphrases.Push("in sequential process"); 
		try 
    	{
    	    if ( state.backtracking > 0 && AlreadyParsedRule(input, 30) ) 
    	    {
    	    	return retval; 
    	    }
			{
			// A nil root collects the first guardExpr. If no ';' follows, RulePostProcessing
			// returns that child alone.
			root_0 = (CommonTree)adaptor.GetNilNode();

			PushFollow(FOLLOW_guardExpr_in_sequentialExpr1901);
			p = guardExpr();
			state.followingStackPointer--;
			if (state.failed) 
			{
	    	    return retval;
	    	}
			if ( state.backtracking == 0 ) adaptor.AddChild(root_0, p.Tree);
			for (;;)
			{
				int alt28 = 2;
				// Whether another ';' guardExpr follows is decided by the DFA prediction rather
				// than a single-token check. Only alternative 1 continues the loop.
				alt28 = dfa48.Predict(input);
				if (alt28 != 1)
				{
					break;
				}

				sqe=(IToken)Match(input,52,FOLLOW_52_in_sequentialExpr1904); if (state.failed) 
				{
		    	    return retval;
		    	}
				if ( state.backtracking == 0 )
				{
				// Each ';' becomes the new root above the tree built so far, which makes the
				// operator left-associative. For a ; b ; c, the first ';' gives (; a b), and the
				// second ';' then gives (; (; a b) c).
				sqe_tree = (CommonTree)adaptor.Create(sqe);
				root_0 = (CommonTree)adaptor.BecomeRoot(sqe_tree, root_0);
				}
				PushFollow(FOLLOW_guardExpr_in_sequentialExpr1907);
				sqp=guardExpr();
				state.followingStackPointer--;
				if (state.failed) 
				{
		    	    return retval;
		    	}
				// The next guardExpr is added as the right child of the ';' that was just made
				// root.
				if ( state.backtracking == 0 ) adaptor.AddChild(root_0, sqp.Tree);
			}

			}

			retval.Stop = input.LT(-1);

			if ( state.backtracking == 0 )
			{
			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
			if ( state.backtracking == 0 ) {
			paraphrases.Pop(); }
		}
		catch (RecognitionException e) 
    	{
    		OBLAVIK.Common.ParsingException ex = new OBLAVIK.Common.ParsingException(GetErrorMessage(e, tokenNames), e.Token); throw ex;
    	}
		finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 30, sequentialExpr_StartIndex); 
            }
        }
		return retval;
	}


	// guardExpr : '{' conditionalOrExpression '}' assignmentExpr -> ^( GUARD_NODE conditionalOrExpression assignmentExpr ) | assignmentExpr
	public WSTreeParser.guardExpr_return guardExpr()
	{
		WSTreeParser.guardExpr_return retval = new WSTreeParser.guardExpr_return();
		retval.Start = input.LT(1);
		int guardExpr_StartIndex = input.Index();

		CommonTree root_0 = null;

		IToken char_literal66 = null;
		IToken char_literal68 = null;
		WSTreeParser.conditionalOrExpression_return conditionalOrExpression67 = null;
		WSTreeParser.assignmentExpr_return assignmentExpr69 = null;
		WSTreeParser.assignmentExpr_return assignmentExpr70 = null;
		RewriteRuleTokenStream stream_48 = new RewriteRuleTokenStream(adaptor,"token 48");
		RewriteRuleTokenStream stream_47 = new RewriteRuleTokenStream(adaptor,"token 47");
		RewriteRuleSubtreeStream stream_assignmentExpr = new RewriteRuleSubtreeStream(adaptor,"rule assignmentExpr");
		RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
		// The paraphrase, memoization and error handling match the other rules, here using rule
		// number 31.
		paraphrases.Push("in guard process"); 
		try 
    	{
    	    if ( state.backtracking > 0 && AlreadyParsedRule(input, 31) ) 
    	    {
    	    	return retval; 
    	    }
			// Token 47 ('{' in the grammar comment) starts a guarded form. The other listed tokens
			// start a plain assignmentExpr, and anything else is a syntax error.
			int alt29 = 2;
			int LA29_0 = input.LA(1);
			if ((LA29_0==47))
			{
				alt29 = 1;
			}
			else if ((LA29_0==ID||LA29_0==58||LA29_0==88||LA29_0==96||(LA29_0>=98 && LA29_0<=99)))
			{
				alt29 = 2;
			}
			else
			{
				if ( state.backtracking > 0 ) {state.failed = true; return retval;}
				NoViableAltException nvae = new NoViableAltException("", 49, 0, input);
				throw nvae;
			}
			switch (alt29) 
			{
			case 1 :
				{
				char_literal66=(IToken)Match(input,47,FOLLOW_47_in_guardExpr1932); if (state.failed) 
				{
		    	    return retval;
		    	}
				if ( state.backtracking == 0 ) stream_47.Add(char_literal66);

				PushFollow(FOLLOW_conditionalOrExpression_in_guardExpr1934);
				conditionalOrExpression67=conditionalOrExpression();
				state.followingStackPointer--;
				if (state.failed) 
				{
		    	    return retval;
		    	}
				if ( (state.backtracking==0) ) stream_conditionalOrExpression.Add(conditionalOrExpression67.Tree);
				// Token 48 is the closing '}', which must follow the condition before the guarded
				// assignmentExpr.
				char_literal68=(IToken)Match(input,48,FOLLOW_48_in_guardExpr1936); if (state.failed) 
				{
		    	    return retval;
		    	}
				if ( state.backtracking == 0 ) stream_48.Add(char_literal68);

				PushFollow(FOLLOW_assignmentExpr_in_guardExpr1938);
				assignmentExpr69=assignmentExpr();
				state.followingStackPointer--;
				if (state.failed) 
				{
		    	    return retval;
		    	}
				if ( (state.backtracking==0) ) stream_assignmentExpr.Add(assignmentExpr69.Tree);


				// AST REWRITE
				if ( state.backtracking == 0 ) {
				// The rewrite builds (GUARD_NODE condition assignment) and drops both braces. For
				// example, { c } a gives (GUARD_NODE c a), with the condition always as the first
				// child.
				retval.Tree = root_0;
				RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
				root_0 = (CommonTree)adaptor.GetNilNode();
				{
					{
					CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
					root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(GUARD_NODE, "GUARD_NODE"), root_1);
					adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());
					adaptor.AddChild(root_1, stream_assignmentExpr.NextTree());
					adaptor.AddChild(root_0, root_1);
					}

				}

				retval.Tree = root_0;retval.Tree = root_0;}
				}
				break;
			case 2 :
				{
				// Without a guard, the assignmentExpr tree is passed through unchanged under a nil
				// root, which post-processing removes.
				root_0 = (CommonTree)adaptor.GetNilNode();

				PushFollow(FOLLOW_assignmentExpr_in_guardExpr1953);
				assignmentExpr70=assignmentExpr();
				state.followingStackPointer--;
				if (state.failed) 
				{
		    	    return retval;
		    	}
				if ( state.backtracking == 0 ) adaptor.AddChild(root_0, assignmentExpr70.Tree);

				}
				break;

			}
			// Both branches end here, so Stop and the token boundaries cover the braces too when a
			// guard was parsed.
			retval.Stop = input.LT(-1);

			if ( state.backtracking == 0 )
			{
			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
			if ( state.backtracking == 0 ) {
			paraphrases.Pop(); }
		}
		catch (RecognitionException e) 
    	{
    		OBLAVIK.Common.ParsingException ex = new OBLAVIK.Common.ParsingException(GetErrorMessage(e, tokenNames), e.Token); throw ex;
    	}
		finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 31, guardExpr_StartIndex); 
            }
        }
		return retval;
	}

}
} // namespace
