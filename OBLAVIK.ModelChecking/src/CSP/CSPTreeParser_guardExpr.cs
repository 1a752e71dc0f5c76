/*
 * Parses a guard expression. It is either a bare channel expression, or a parenthesised condition
 * followed by a channel expression, which is rewritten into a GUARD_NODE tree with the condition
 * and channel expression as its two children. The next token alone picks the branch. The condition
 * and channel subtrees go into rewrite streams and are assembled only when not backtracking. A
 * context phrase is pushed onto paraphrases for error messages, and speculative attempts are
 * memoized under rule index 33.
 */
using Antlr.Runtime;
using Antlr.Runtime.Tree;

namespace OBLAVIK.ModelChecking.CSP {

    public partial class CSPTreeParser : Parser
    {
		#region guardExpr

		// $ANTLR start "guardExpr"
		// ParserGrammar/CSP_TreeParser.g:172:1: guardExpr : ( channelExpr | ( '(' conditionalOrExpression ')' channelExpr )=> '(' conditionalOrExpression ')' channelExpr -> ^( GUARD_NODE conditionalOrExpression channelExpr ) );
		public CSPTreeParser.guardExpr_return guardExpr() // throws RecognitionException [1]
		{   
			CSPTreeParser.guardExpr_return retval = new CSPTreeParser.guardExpr_return();
			// Start token and index are taken before anything is consumed, so the tree's token
			// boundaries and the memo entry point to where this rule began.
			retval.Start = input.LT(1);
			int guardExpr_StartIndex = input.Index();
			CommonTree root_0 = null;

			IToken char_literal403 = null;
			IToken char_literal405 = null;
			CSPTreeParser.channelExpr_return channelExpr402 = default(CSPTreeParser.channelExpr_return);

			CSPTreeParser.conditionalOrExpression_return conditionalOrExpression404 = default(CSPTreeParser.conditionalOrExpression_return);

			CSPTreeParser.channelExpr_return channelExpr406 = default(CSPTreeParser.channelExpr_return);


			// These streams collect what the guarded branch matches, so the rewrite can rebuild it
			// in a new shape rather than the flat match order.
			RewriteRuleTokenStream stream_92 = new RewriteRuleTokenStream( adaptor, "token 92" );
			RewriteRuleTokenStream stream_91 = new RewriteRuleTokenStream( adaptor, "token 91" );
			RewriteRuleSubtreeStream stream_channelExpr = new RewriteRuleSubtreeStream( adaptor, "rule channelExpr" );
			RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream( adaptor, "rule conditionalOrExpression" );
			paraphrases.Push("in guard process"); 
			try 
			{
			    // While backtracking, a result already recorded for rule 33 at this position lets
			    // the rule return without reparsing.
			    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 33) ) 
			    	return retval; 
				// ParserGrammar/CSP_TreeParser.g:173:1: ( channelExpr | ( '(' conditionalOrExpression ')' channelExpr )=> '(' conditionalOrExpression ')' channelExpr -> ^( GUARD_NODE conditionalOrExpression channelExpr ) )
				int alt77 = 2;
				int LA77_0 = input.LA(1);

				// One token of lookahead decides. Any of these token types starts a plain channel
				// expression, while token 91 ('(' in the grammar line) starts a guarded one.
				if ( (LA77_0 == 41 || LA77_0 == 52 || LA77_0 == 95 || (LA77_0 >= 104 && LA77_0 <= 107) || LA77_0 == 109 || (LA77_0 >= 111 && LA77_0 <= 112)) )
				{
					alt77 = 1;
				}
				else if ( (LA77_0 == 91) )
				{
					alt77 = 2;
				}
				else 
				{
					// In a speculative parse a dead end only sets the failed flag so the caller
					// can try another path; otherwise it is a hard syntax error.
					if ( state.backtracking > 0 ) {state.failed = true; return retval;}
					NoViableAltException nvae_d77s0 =
						new NoViableAltException("", 61, 0, input);

					throw nvae_d77s0;
				}
				switch (alt77) 
				{
				    case 1 :
				        // ParserGrammar/CSP_TreeParser.g:173:4: channelExpr
				        {
				        	// The plain branch passes the channel tree through unchanged under a
				        	// nil root.
				        	root_0 = (CommonTree)adaptor.GetNilNode();

				        	PushFollow(FOLLOW_channelExpr_in_guardExpr2484);
				        	channelExpr402 = channelExpr();
				        	// Pops the follow set pushed before the call, keeping the follow stack
				        	// balanced.
				        	state.followingStackPointer--;
				        	if (state.failed) return retval;
				        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, channelExpr402.Tree);

				        }
				        break;
				    case 2 :
				        // ParserGrammar/CSP_TreeParser.g:174:4: ( '(' conditionalOrExpression ')' channelExpr )=> '(' conditionalOrExpression ')' channelExpr
				        {
				        	// Every match or subrule call is followed by a failed check, because
				        	// while backtracking, errors are signalled through the flag rather
				        	// than thrown.
				        	char_literal403=(IToken)Match(input,91,FOLLOW_91_in_guardExpr2489); if (state.failed) return retval; 
				        	if ( state.backtracking == 0 ) stream_91.Add(char_literal403);

				        	PushFollow(FOLLOW_conditionalOrExpression_in_guardExpr2491);
				        	conditionalOrExpression404 = conditionalOrExpression();
				        	state.followingStackPointer--;
				        	if (state.failed) return retval;
				        	if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(conditionalOrExpression404.Tree);
				        	char_literal405=(IToken)Match(input,92,FOLLOW_92_in_guardExpr2493); if (state.failed) return retval; 
				        	if ( state.backtracking == 0 ) stream_92.Add(char_literal405);

				        	PushFollow(FOLLOW_channelExpr_in_guardExpr2495);
				        	channelExpr406 = channelExpr();
				        	state.followingStackPointer--;
				        	if (state.failed) return retval;
				        	if ( state.backtracking == 0 ) stream_channelExpr.Add(channelExpr406.Tree);


				        	// AST REWRITE
				        	// elements:          conditionalOrExpression, channelExpr
				        	// token labels:      
				        	// rule labels:       retval
				        	// token list labels: 
				        	// rule list labels:  
				        	// wildcard labels: 
				        	if ( state.backtracking == 0 ) {retval.Tree = root_0;
				        		RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

				        		root_0 = (CommonTree)adaptor.GetNilNode();
				        		// 175:4: -> ^( GUARD_NODE conditionalOrExpression channelExpr )
				        		{
				        			// ParserGrammar/CSP_TreeParser.g:175:7: ^( GUARD_NODE conditionalOrExpression channelExpr )
				        			{
				        			CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
				        			root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(GUARD_NODE, "GUARD_NODE"), root_1);

				        			// The order of these two NextTree calls fixes the child order:
				        			// condition first, channel expression second.
				        			adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());
				        			adaptor.AddChild(root_1, stream_channelExpr.NextTree());

				        			adaptor.AddChild(root_0, root_1);
				        			}

				        		}

				        		retval.Tree = root_0;retval.Tree = root_0;}
				        	}
				        	break;

				}
				// LT(-1) is the last token consumed, giving the inclusive end of the rule's span.
				retval.Stop = input.LT(-1);

				if ( state.backtracking == 0 )
				{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
					adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}if ( state.backtracking == 0 ) {
				  	// The context phrase is removed here only after a non-backtracking parse that
				  	// reached this point.
				  	paraphrases.Pop(); 
				}
			}
			catch (RecognitionException re) 
			{
				// Handle the exception
				string message = GetErrorMessage(re, tokenNames);
				// Recognition errors become a ParsingException carrying a readable message and the
				// offending token.
				throw new ParsingException(message, re.Token);
			}
			finally 
			{
				// Memoizing in finally records the outcome for this start index whenever the rule
				// ran speculatively, whether it succeeded or failed.
				if ( state.backtracking > 0 ) 
				{
				    // Do Memoize
				    Memoize(input, 33, guardExpr_StartIndex); 
				}
			}
			return retval;
		}

		#endregion guardExpr


    }
}
