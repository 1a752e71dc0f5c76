/*
 * Parses three rules of a process language into ANTLR syntax trees: a case branch (condition ':'
 * process), an if/else process, and an atom (a named call with arguments, Skip, Stop, or a
 * parenthesized process). Each method runs the same way: it returns early on a memo hit while
 * backtracking, then matches tokens and sub-rules and buffers their trees in rewrite streams. Only
 * when not backtracking does it assemble the rewritten tree and set its token boundaries; while
 * backtracking it memoizes the start position on exit. ifExpr falls back to atom, and all three
 * re-enter interleaveExpr, so nested processes come from that recursion. A recognition error is
 * not recovered but rethrown as ParsingException with the formatted message and the offending
 * token.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;
using OBLAVIK.Common;
namespace  OBLAVIK.ModelChecking.CSP 
{
public partial class WSTreeParser : Parser
{
	/// <summary>
	/// Result of one caseCondition call: the start and stop tokens plus the built tree; the setter
	/// casts, so assigning anything but a CommonTree or null throws InvalidCastException.
	/// </summary>
	public class caseCondition_return : ParserRuleReturnScope
	{
		private CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	// $ANTLR start "caseCondition"
	// char.g:75:1: caseCondition : conditionalOrExpression ':' interleaveExpr -> ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr ) ;
	public caseCondition_return caseCondition() // throws RecognitionException [1]
	{   
		// The first lookahead token is recorded as Start so that SetTokenBoundaries can span the
		// whole rule once parsing succeeds.
		caseCondition_return retval = new caseCondition_return();
		retval.Start = input.LT(1);
		// The input index at entry is the memo key used in the finally block, so record it before
		// anything is consumed.
		int caseCondition_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken char_literal128 = null;
		conditionalOrExpression_return conditionalOrExpression127 = null;

		interleaveExpr_return interleaveExpr129 = null;


		CommonTree char_literal128_tree=null;
		// Rewrite streams buffer matched tokens and subtrees in parse order so the rewrite step
		// below can rearrange them into the node shape named in the rule text.
		RewriteRuleTokenStream stream_93 = new RewriteRuleTokenStream(adaptor,"token 93");
		RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
		RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
		try 
    	{
    	    // During a speculative (backtracking) pass, a memo hit for this start position returns
    	    // at once; the empty retval is harmless because trees are built only at backtracking
    	    // level 0.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, STRING) ) 
    	    {
    	    	return retval; 
    	    }
			// char.g:76:2: ( conditionalOrExpression ':' interleaveExpr -> ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr ) )
			// char.g:76:4: conditionalOrExpression ':' interleaveExpr
			{
				// PushFollow records the follow set used for error reporting; the decrement right
				// after the call pops it, so every push must stay paired with that decrement.
				PushFollow(FOLLOW_conditionalOrExpression_in_caseCondition2497);
				conditionalOrExpression127 = conditionalOrExpression();
				state.followingStackPointer--;
				// failed is set only while backtracking; returning early lets the caller abandon
				// this path without an exception.
				if (state.failed) return retval;
				// Subtrees are buffered only at backtracking level 0, because results of
				// speculative passes are thrown away.
				if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(conditionalOrExpression127.Tree);
				// Token 93 is the ':' that separates the condition from the process it guards.
				char_literal128 = (IToken)Match(input,93,FOLLOW_93_in_caseCondition2499); if (state.failed) return retval; 
				if ( state.backtracking == 0 ) stream_93.Add(char_literal128);

				PushFollow(FOLLOW_interleaveExpr_in_caseCondition2501);
				interleaveExpr129 = interleaveExpr();
				state.followingStackPointer--;
				if (state.failed) return retval;
				if ( state.backtracking == 0 ) stream_interleaveExpr.Add(interleaveExpr129.Tree);


				// AST REWRITE
				// elements:          interleaveExpr, conditionalOrExpression
				// token labels:      
				// rule labels:       retval
				// token list labels: 
				// rule list labels:  
				// wildcard labels: 
				if ( state.backtracking == 0 ) {
				retval.Tree = root_0;
				RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

				// A fresh nil root replaces the tree built so far, so the rule's result is exactly
				// the rewrite output below.
				root_0 = (CommonTree)adaptor.GetNilNode();
				// 77:3: -> ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr )
				{
					// char.g:78:4: ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr )
					{
					CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
					// BecomeRoot makes CASE_PROCESS_CONDITION_NODE the parent, giving two children
					// in fixed order: condition first, then process; for example "x > 0 : P"
					// becomes ^(CASE_PROCESS_CONDITION_NODE (x > 0) P).
					root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CASE_PROCESS_CONDITION_NODE, "CASE_PROCESS_CONDITION_NODE"), root_1);

					adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());
					adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

					// The new node hangs under a nil root; RulePostProcessing later collapses a
					// nil root with a single child to that child.
					adaptor.AddChild(root_0, root_1);
					}

				}

				retval.Tree = root_0;retval.Tree = root_0;}
			}

			// LT(-1) is the last consumed token, which marks the rule's end for the token
			// boundaries.
			retval.Stop = input.LT(-1);

			if ( state.backtracking == 0 )
			{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
				adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }
		catch (RecognitionException re) 
		{
			// There is no error recovery: the first mismatch aborts this rule and, since nothing
			// catches ParsingException here, unwinds through every calling rule.
			string error = GetErrorMessage(re, this.tokenNames);
			throw new ParsingException(error, re.Token);

		}
		finally 
    	{
        	// Memoizing in finally records both successful and failed attempts at this start
        	// index, so a later speculative pass at the same position skips the re-parse.
        	if ( state.backtracking > 0 ) 
        	{
           		Memoize(input, STRING, caseCondition_StartIndex); 
        	}
        }
        return retval;
	}
	// $ANTLR end "caseCondition"

	public class ifExpr_return : ParserRuleReturnScope
	{
		private CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	// $ANTLR start "ifExpr"
	// char.g:80:1: ifExpr : ( atom |{...}? => 'if' '(' conditionalOrExpression ')' '{' p1= interleaveExpr '}' ( 'else' '{' p2= interleaveExpr '}' )? -> ^( IF_PROCESS_NODE conditionalOrExpression $p1 ( $p2)? ) );
	public ifExpr_return ifExpr() // throws RecognitionException [1]
	{   
		ifExpr_return retval = new ifExpr_return();
		retval.Start = input.LT(1);
		int ifExpr_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken string_literal131 = null;
		IToken char_literal132 = null;
		IToken char_literal134 = null;
		IToken char_literal135 = null;
		IToken char_literal136 = null;
		IToken string_literal137 = null;
		IToken char_literal138 = null;
		IToken char_literal139 = null;
		atom_return atom130 = null;

		conditionalOrExpression_return conditionalOrExpression133 = null;

		interleaveExpr_return p1 = null;

		interleaveExpr_return p2 = null;


		CommonTree string_literal131_tree=null;
		CommonTree char_literal132_tree=null;
		CommonTree char_literal134_tree=null;
		CommonTree char_literal135_tree=null;
		CommonTree char_literal136_tree=null;
		CommonTree string_literal137_tree=null;
		CommonTree char_literal138_tree=null;
		CommonTree char_literal139_tree=null;
		RewriteRuleTokenStream stream_59 = new RewriteRuleTokenStream(adaptor,"token 59");
		RewriteRuleTokenStream stream_43 = new RewriteRuleTokenStream(adaptor,"token 43");
		RewriteRuleTokenStream stream_58 = new RewriteRuleTokenStream(adaptor,"token 58");
		RewriteRuleTokenStream stream_44 = new RewriteRuleTokenStream(adaptor,"token 44");
		RewriteRuleTokenStream stream_88 = new RewriteRuleTokenStream(adaptor,"token 88");
		RewriteRuleTokenStream stream_89 = new RewriteRuleTokenStream(adaptor,"token 89");
		RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
		RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
		// Pushes a context phrase for error messages; it is popped only at the end of a successful
		// non-backtracking parse.
		paraphrases.Push("in if process");
		try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, WS) ) 
    	    {
    	    	return retval; 
    	    }
			// char.g:82:2: ( atom |{...}? => 'if' '(' conditionalOrExpression ')' '{' p1= interleaveExpr '}' ( 'else' '{' p2= interleaveExpr '}' )? -> ^( IF_PROCESS_NODE conditionalOrExpression $p1 ( $p2)? ) )
			int alt70 = 2;
			// One token of lookahead picks the alternative: ID, '(' (58), 'Skip' (98) or 'Stop'
			// (99) start an atom, while 'if' (88) starts a conditional; any other token is a
			// syntax error.
			int LA70_0 = input.LA(1);

			if ( (LA70_0 == ID || LA70_0 == 58 || (LA70_0 >= 98 && LA70_0 <= 99)) )
			{
				alt70 = 1;
			}
			else if ( (LA70_0 == 88) )
			{
				alt70 = 2;
			}
			else 
			{
			    // While backtracking, a dead end is signalled through failed rather than thrown,
			    // so the speculative caller can try something else.
			    if (state.backtracking > 0) {state.failed = true; return retval;}
			    NoViableAltException nvae_d70s0 =
			        new NoViableAltException("", 66, 0, input);

			    throw nvae_d70s0;
			}
			switch (alt70) 
			{
				case 1 :
					// char.g:82:4: atom
					{
					// The atom alternative passes atom's tree through unchanged: it is added under
					// a nil root that post-processing collapses.
					root_0 = (CommonTree)adaptor.GetNilNode();

					PushFollow(FOLLOW_atom_in_ifExpr2534);
					atom130 = atom();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) adaptor.AddChild(root_0, atom130.Tree);

					}
					break;
				case 2 :
					// char.g:83:4: {...}? => 'if' '(' conditionalOrExpression ')' '{' p1= interleaveExpr '}' ( 'else' '{' p2= interleaveExpr '}' )?
					{

					// The conditional must appear as the token sequence 'if' '(' condition ')' '{'
					// process '}', each token checked in this order.
					string_literal131 = (IToken)Match(input,88,FOLLOW_88_in_ifExpr2541); if (state.failed) return retval; 
					if ( state.backtracking == 0 ) stream_88.Add(string_literal131);

					char_literal132 = (IToken)Match(input,58,FOLLOW_58_in_ifExpr2543); if (state.failed) return retval; 
					if ( state.backtracking == 0 ) stream_58.Add(char_literal132);

					PushFollow(FOLLOW_conditionalOrExpression_in_ifExpr2545);
					conditionalOrExpression133 = conditionalOrExpression();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(conditionalOrExpression133.Tree);
					char_literal134 = (IToken)Match(input,59,FOLLOW_59_in_ifExpr2547); if (state.failed) return retval; 
					if ( state.backtracking == 0 ) stream_59.Add(char_literal134);

					char_literal135 = (IToken)Match(input,43,FOLLOW_43_in_ifExpr2549); if (state.failed) return retval; 
					if ( state.backtracking == 0 ) stream_43.Add(char_literal135);

					PushFollow(FOLLOW_interleaveExpr_in_ifExpr2553);
					p1 = interleaveExpr();
					state.followingStackPointer--;
					if (state.failed) return retval;
					// Both branches go into the same interleaveExpr stream, but the rewrite reads
					// them through the labelled p1 and p2 streams instead, so the branches cannot
					// be mixed up.
					if ( state.backtracking == 0 ) stream_interleaveExpr.Add(p1.Tree);
					char_literal136 = (IToken)Match(input,44,FOLLOW_44_in_ifExpr2556); if (state.failed) return retval; 
					if ( state.backtracking == 0 ) stream_44.Add(char_literal136);

					// char.g:84:8: ( 'else' '{' p2= interleaveExpr '}' )?
					int alt69 = 2;
					int LA69_0 = input.LA(1);

					// The else part is taken whenever the next token is 89 ('else'). Because the
					// choice is greedy, a dangling else binds to the nearest if.
					if ( (LA69_0 == 89) )
					{
						alt69 = 1;
					}
					switch (alt69) 
					{
						case 1 :
							// char.g:84:9: 'else' '{' p2= interleaveExpr '}'
							{
							string_literal137 = (IToken)Match(input,89,FOLLOW_89_in_ifExpr2559); if (state.failed) return retval; 
							if ( state.backtracking == 0 ) stream_89.Add(string_literal137);

							char_literal138 = (IToken)Match(input,43,FOLLOW_43_in_ifExpr2561); if (state.failed) return retval; 
							if ( state.backtracking == 0 ) stream_43.Add(char_literal138);

							PushFollow(FOLLOW_interleaveExpr_in_ifExpr2565);
							p2 = interleaveExpr();
							state.followingStackPointer--;
							if (state.failed) return retval;
							if ( state.backtracking == 0 ) stream_interleaveExpr.Add(p2.Tree);
							char_literal139 = (IToken)Match(input,44,FOLLOW_44_in_ifExpr2567); if (state.failed) return retval; 
							if ( state.backtracking == 0 ) stream_44.Add(char_literal139);


							}
							break;

					}



					// AST REWRITE
					// elements:          conditionalOrExpression, p2, p1
					// token labels:      
					// rule labels:       retval, p2, p1
					// token list labels: 
					// rule list labels:  
					// wildcard labels: 
					if ( state.backtracking == 0 ) {
					retval.Tree = root_0;
					RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
					// With no else branch p2 stays null, so stream_p2 is empty and HasNext below
					// skips the third child.
					RewriteRuleSubtreeStream stream_p2 = new RewriteRuleSubtreeStream(adaptor, "rule p2", p2!=null ? p2.Tree : null);
					RewriteRuleSubtreeStream stream_p1 = new RewriteRuleSubtreeStream(adaptor, "rule p1", p1!=null ? p1.Tree : null);

					root_0 = (CommonTree)adaptor.GetNilNode();
					// 85:3: -> ^( IF_PROCESS_NODE conditionalOrExpression $p1 ( $p2)? )
					{
						// char.g:86:4: ^( IF_PROCESS_NODE conditionalOrExpression $p1 ( $p2)? )
						{
						CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
						// The result is ^(IF_PROCESS_NODE condition p1 p2?): "if (b) {P} else {Q}"
						// yields three children, and "if (b) {P}" yields two, so consumers must
						// check the child count.
						root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(IF_PROCESS_NODE, "IF_PROCESS_NODE"), root_1);

						adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());
						adaptor.AddChild(root_1, stream_p1.NextTree());
						// char.g:88:6: ( $p2)?
						if ( stream_p2.HasNext() )
						{
							adaptor.AddChild(root_1, stream_p2.NextTree());

						}
						// Resetting the stream lets it be read again if the rewrite is re-entered;
						// here it only marks the end of the optional part.
						stream_p2.Reset();

						adaptor.AddChild(root_0, root_1);
						}

					}

					retval.Tree = root_0;retval.Tree = root_0;}
					}
					break;

			}
			retval.Stop = input.LT(-1);

			if ( state.backtracking == 0 )
			{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
				// The context phrase is popped here only, after the tree is finished, and only
				// outside backtracking.
				adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}if ( state.backtracking == 0 ) { paraphrases.Pop(); }
        }
		catch (RecognitionException re) 
		{
			string error = GetErrorMessage(re, this.tokenNames);
			throw new ParsingException(error, re.Token);

		}
		finally 
    	{
        	if ( state.backtracking > 0 ) 
        	{
           		// Records this attempt at the start index under this rule's memo key for later
           		// speculative passes.
           		Memoize(input, WS, ifExpr_StartIndex); 
        	}
        }
        return retval;
	}
	// $ANTLR end "ifExpr"

	public class atom_return : ParserRuleReturnScope
	{
		private CommonTree tree;
		override public object Tree
		{
			get { return tree; }
			set { tree = (CommonTree) value; }
		}
	};

	// $ANTLR start "atom"
	// char.g:91:1: atom : ( ID ( '(' ( expression ( ',' expression )* )? ')' )? -> ^( ATOM_NODE ID ( expression )* ) | 'Skip' ( '(' ')' )? | 'Stop' ( '(' ')' )? | '(' interleaveExpr ')' -> interleaveExpr );
	public atom_return atom() // throws RecognitionException [1]
	{   
		atom_return retval = new atom_return();
		retval.Start = input.LT(1);
		int atom_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken ID141 = null;
		IToken char_literal142 = null;
		IToken char_literal144 = null;
		IToken char_literal146 = null;
		IToken string_literal147 = null;
		IToken char_literal148 = null;
		IToken char_literal149 = null;
		IToken string_literal150 = null;
		IToken char_literal151 = null;
		IToken char_literal152 = null;
		IToken char_literal153 = null;
		IToken char_literal155 = null;
		expression_return expression143 = null;

		expression_return expression145 = null;

		interleaveExpr_return interleaveExpr154 = null;


		CommonTree ID141_tree=null;
		CommonTree char_literal142_tree=null;
		CommonTree char_literal144_tree=null;
		CommonTree char_literal146_tree=null;
		CommonTree string_literal147_tree=null;
		CommonTree char_literal148_tree=null;
		CommonTree char_literal149_tree=null;
		CommonTree string_literal150_tree=null;
		CommonTree char_literal151_tree=null;
		CommonTree char_literal152_tree=null;
		CommonTree char_literal153_tree=null;
		CommonTree char_literal155_tree=null;
		RewriteRuleTokenStream stream_59 = new RewriteRuleTokenStream(adaptor,"token 59");
		RewriteRuleTokenStream stream_58 = new RewriteRuleTokenStream(adaptor,"token 58");
		RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
		RewriteRuleTokenStream stream_86 = new RewriteRuleTokenStream(adaptor,"token 86");
		RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
		RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
		try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, COMMENT) ) 
    	    {
    	    	return retval; 
    	    }
			// char.g:92:2: ( ID ( '(' ( expression ( ',' expression )* )? ')' )? -> ^( ATOM_NODE ID ( expression )* ) | 'Skip' ( '(' ')' )? | 'Stop' ( '(' ')' )? | '(' interleaveExpr ')' -> interleaveExpr )
			int alt75 = 4;
			// The first token alone chooses the form: ID for a named call, 98 for Skip, 99 for
			// Stop, and 58 for a parenthesized process.
			switch ( input.LA(1) ) 
			{
			case ID:
				{
				alt75 = 1;
				}
				break;
			case 98:
				{
				alt75 = 2;
				}
				break;
			case 99:
				{
				alt75 = 3;
				}
				break;
			case 58:
				{
				alt75 = 4;
				}
				break;
			default:
			    if (state.backtracking > 0) {state.failed = true; return retval;}
			    NoViableAltException nvae_d75s0 =
			        new NoViableAltException("", 72, 0, input);

			    throw nvae_d75s0;
			}

			switch (alt75) 
			{
				case 1 :
					// char.g:92:4: ID ( '(' ( expression ( ',' expression )* )? ')' )?
					{
					ID141 = (IToken)Match(input,ID,FOLLOW_ID_in_atom2600); if (state.failed) return retval; 
					if ( state.backtracking == 0 ) stream_ID.Add(ID141);

					// char.g:92:7: ( '(' ( expression ( ',' expression )* )? ')' )?
					int alt72 = 2;
					// A prediction DFA, rather than a single-token check, decides whether a '('
					// after the ID opens this atom's argument list.
					alt72 = dfa69.Predict(input);
					switch (alt72) 
					{
						case 1 :
							// char.g:92:8: '(' ( expression ( ',' expression )* )? ')'
							{
							char_literal142 = (IToken)Match(input,58,FOLLOW_58_in_atom2604); if (state.failed) return retval; 
							if ( state.backtracking == 0 ) stream_58.Add(char_literal142);

							// char.g:92:12: ( expression ( ',' expression )* )?
							int alt71 = 2;
							int LA71_0 = input.LA(1);

							// This is the set of tokens that can begin an expression; any other
							// token here means an empty argument list, as in "P()".
							if ( ((LA71_0 >= ID && LA71_0 <= INT) || LA71_0 == 51 || (LA71_0 >= 53 && LA71_0 <= 54) || LA71_0 == 58 || LA71_0 == 62 || LA71_0 == 81 || LA71_0 == 85) )
							{
								alt71 = 1;
							}
							switch (alt71) 
							{
								case 1 :
									// char.g:92:13: expression ( ',' expression )*
									{
									PushFollow(FOLLOW_expression_in_atom2607);
									expression143 = expression();
									state.followingStackPointer--;
									if (state.failed) return retval;
									if ( state.backtracking == 0 ) stream_expression.Add(expression143.Tree);
									// char.g:92:24: ( ',' expression )*
									while (true) 
									{
										int alt70 = 2;
										int LA70_0 = input.LA(1);

										if ( (LA70_0 == 86) )
										{
											alt70 = 1;
										}

										if (alt70 != 1) break;

										// char.g:92:26: ',' expression
										{
										char_literal144 = (IToken)Match(input,86,FOLLOW_86_in_atom2610); if (state.failed) return retval; 
										if ( state.backtracking == 0 ) stream_86.Add(char_literal144);

										PushFollow(FOLLOW_expression_in_atom2612);
										expression145 = expression();
										state.followingStackPointer--;
										if (state.failed) return retval;
										if ( state.backtracking == 0 ) stream_expression.Add(expression145.Tree);

										}
									}


									}
									break;

							}

							// The closing ')' is required whenever the opening one was taken, with
							// or without arguments.
							char_literal146 = (IToken)Match(input,59,FOLLOW_59_in_atom2620); if (state.failed) return retval; 
							if ( state.backtracking == 0 ) stream_59.Add(char_literal146);


							}
							break;

					}



					// AST REWRITE
					// elements:          expression, ID
					// token labels:      
					// rule labels:       retval
					// token list labels: 
					// rule list labels:  
					// wildcard labels: 
					if ( state.backtracking == 0 ) {
					retval.Tree = root_0;
					RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

					root_0 = (CommonTree)adaptor.GetNilNode();
					// 92:57: -> ^( ATOM_NODE ID ( expression )* )
					{
						// char.g:93:4: ^( ATOM_NODE ID ( expression )* )
						{
						CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
						// ATOM_NODE gets the ID as its first child, then each argument in source
						// order: "P(1, x)" yields ^(ATOM_NODE P 1 x), while both "P" and "P()"
						// yield ^(ATOM_NODE P).
						root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(ATOM_NODE, "ATOM_NODE"), root_1);

						adaptor.AddChild(root_1, stream_ID.NextNode());
						// char.g:93:19: ( expression )*
						while ( stream_expression.HasNext() )
						{
							adaptor.AddChild(root_1, stream_expression.NextTree());

						}
						stream_expression.Reset();

						adaptor.AddChild(root_0, root_1);
						}

					}

					retval.Tree = root_0;retval.Tree = root_0;}
					}
					break;
				case 2 :
					// char.g:95:4: 'Skip' ( '(' ')' )?
					{
					root_0 = (CommonTree)adaptor.GetNilNode();

					// Skip becomes a single node made from its own token; an optional "()" is
					// consumed but adds nothing to the tree.
					string_literal147 = (IToken)Match(input,98,FOLLOW_98_in_atom2640); if (state.failed) return retval;
					if ( state.backtracking == 0 ) {
					string_literal147_tree = (CommonTree)adaptor.Create(string_literal147);
					adaptor.AddChild(root_0, string_literal147_tree);
					}
					// char.g:95:11: ( '(' ')' )?
					int alt73 = 2;
					int LA73_0 = input.LA(1);

					// Two tokens of lookahead: a '(' is eaten only when a ')' follows it at once,
					// so in "Skip (P)" the '(' is left for the caller.
					if ( (LA73_0 == 58) )
					{
						int LA73_1 = input.LA(2);

						if ( (LA73_1 == 59) )
						{
							alt73 = 1;
						}
					}
					switch (alt73) 
					{
						case 1 :
							// char.g:95:12: '(' ')'
							{
							char_literal148 = (IToken)Match(input,58,FOLLOW_58_in_atom2643); if (state.failed) return retval; 
							char_literal149 = (IToken)Match(input,59,FOLLOW_59_in_atom2646); if (state.failed) return retval;

							}
							break;

					}

					}
					break;
				case 3 :
					// char.g:96:4: 'Stop' ( '(' ')' )?
					{
					root_0 = (CommonTree)adaptor.GetNilNode();

					// Stop is handled just like Skip: a single token node, with an optional empty
					// "()" matched and dropped.
					string_literal150 = (IToken)Match(input,99,FOLLOW_99_in_atom2655); if (state.failed) return retval;
					if ( state.backtracking == 0 ) {
					string_literal150_tree = (CommonTree)adaptor.Create(string_literal150);
					adaptor.AddChild(root_0, string_literal150_tree);
					}
					// char.g:96:11: ( '(' ')' )?
					int alt74 = 2;
					int LA74_0 = input.LA(1);

					if ( (LA74_0 == 58) )
					{
						int LA74_1 = input.LA(2);

						if ( (LA74_1 == 59) )
						{
							alt74 = 1;
						}
					}
					switch (alt74) 
					{
						case 1 :
							// char.g:96:12: '(' ')'
							{
							char_literal151 = (IToken)Match(input,58,FOLLOW_58_in_atom2658); if (state.failed) return retval; 
							char_literal152 = (IToken)Match(input,59,FOLLOW_59_in_atom2661); if (state.failed) return retval;

							}
							break;

					}

					}
					break;
				case 4 :
					// char.g:97:4: '(' interleaveExpr ')'
					{
					// For the parenthesized form, the parentheses are matched but not kept; the
					// rewrite returns the inner interleaveExpr tree itself, so grouping survives
					// only in the tree's shape.
					char_literal153 = (IToken)Match(input,58,FOLLOW_58_in_atom2670); if (state.failed) return retval; 
					if ( state.backtracking == 0 ) stream_58.Add(char_literal153);

					PushFollow(FOLLOW_interleaveExpr_in_atom2672);
					interleaveExpr154 = interleaveExpr();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) stream_interleaveExpr.Add(interleaveExpr154.Tree);
					char_literal155 = (IToken)Match(input,59,FOLLOW_59_in_atom2674); if (state.failed) return retval; 
					if ( state.backtracking == 0 ) stream_59.Add(char_literal155);



					// AST REWRITE
					// elements:          interleaveExpr
					// token labels:      
					// rule labels:       retval
					// token list labels: 
					// rule list labels:  
					// wildcard labels: 
					if ( state.backtracking == 0 ) {
					retval.Tree = root_0;
					RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

					root_0 = (CommonTree)adaptor.GetNilNode();
					// 97:27: -> interleaveExpr
					{
						// The inner process tree becomes the only child of the nil root, and
						// post-processing hands it back as this atom's tree.
						adaptor.AddChild(root_0, stream_interleaveExpr.NextTree());

					}

					retval.Tree = root_0;retval.Tree = root_0;}
					}
					break;

			}
			retval.Stop = input.LT(-1);

			if ( state.backtracking == 0 )
			{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
				adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }
		catch (RecognitionException re) 
		{
			string error = GetErrorMessage(re, this.tokenNames);
			throw new ParsingException(error, re.Token);

		}
		finally 
    	{
        	if ( state.backtracking > 0 ) 
        	{
           		// Records this attempt at the start index, so speculative passes through ifExpr or
           		// interleaveExpr do not parse the same atom twice.
           		Memoize(input, COMMENT, atom_StartIndex); 
        	}
        }
        return retval;
	}
	// $ANTLR end "atom"
}
}
