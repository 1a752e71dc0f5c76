/*
 * Walks one expression subtree of a parsed CSP syntax tree and builds an Expression object from
 * it. The first lookahead token picks the path. Ordinary expression tokens go to
 * conditionalOrExpression. An ASSIGNMENT_NODE is entered, its target and right-hand side are
 * parsed recursively, and the pair becomes an Assignment or a PropertyAssignment. During
 * backtracking no result is built and outcomes are memoized under rule index 10. Recognition
 * errors clear the Spec database and are rethrown as ParsingException.
 */
namespace OBLAVIK.ModelChecking.CSP {
	using System.Collections.Generic;
	using System.Linq;
	using System;
	using Antlr.Runtime.Collections;
	using Antlr.Runtime.Tree;
	using Antlr.Runtime;
	using Stack = Antlr.Runtime.Collections.StackList;
	using Antlr.Runtime.Debug;
	using OBLAVIK.ModelChecking.ModelChecking;
	using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
	using System.Windows.Forms;
using OBLAVIK.Common;

	public partial class CSPTreeWalker : TreeParser
	{
		// $ANTLR start "expression"
		public Expression expression(List<String> vars, bool check) {
			Expression e = default(Expression);
			int expression_StartIndex = (int) this.input.Index();
			CommonTree l = default(CommonTree);
			Expression m = default(Expression);
			Expression n = default(Expression);

			this.paraphrases.Push("in expression");
			try
			{
				// While speculating, a result already recorded for this input position under rule
				// 10 is reused, and e stays at its default.
				if ((state.backtracking > 0) && AlreadyParsedRule(input, 10))
				{
					return e;
				}
				int alt19 = 2;
				int LA19_0 = input.LA(1);

				// These token types start a plain expression. Any other type except
				// ASSIGNMENT_NODE has no viable alternative.
				if ( ((LA19_0 >= 8 && LA19_0 <= 9) || LA19_0 == 40 || LA19_0 == 44 || (LA19_0 >= T__57 && LA19_0 <= T__59) || (LA19_0 >= T__76 && LA19_0 <= T__78) || (LA19_0 >= T__80 && LA19_0 <= T__89) || LA19_0 == T__113) )
				{
					alt19 = 1;
				}
				else if ( (LA19_0 == ASSIGNMENT_NODE) )
				{
					alt19 = 2;
				}
				else 
				{
					// While backtracking, failure is signalled through state.failed rather than
					// thrown, so the caller can try another alternative.
					if (state.backtracking > 0) {state.failed = true; return e;}
					NoViableAltException nvae_d19s0 =
						new NoViableAltException("", 11, 0, input);

					throw nvae_d19s0;
				}
				switch (alt19) 
				{
				    case 1 :
				        {
				        	PushFollow(FOLLOW_conditionalOrExpression_in_expression930);
				        	m = conditionalOrExpression(vars, check);
				        	state.followingStackPointer--;
				        	if (state.failed) return e;
				        	if ( state.backtracking == 0 ) {
				               e = m;
				            }

				        }
				        break;
				    case 2 :
				        {
				        	l = (CommonTree)Match(input,ASSIGNMENT_NODE,FOLLOW_ASSIGNMENT_NODE_in_expression939); if (state.failed) return e;
				        	// DOWN enters the assignment node's children, and the UP match below
				        	// leaves them. The target and value must be its only children.
				        	Match(input, Token.DOWN, null); if (state.failed) return e;
				        	PushFollow(FOLLOW_conditionalOrExpression_in_expression943);
				        	m = conditionalOrExpression(vars, check);
				        	state.followingStackPointer--;
				        	if (state.failed) return e;
				        	PushFollow(FOLLOW_expression_in_expression948);
				        	// The right side is parsed by this same rule, so a value that is
				        	// itself an assignment node becomes a nested Assignment.
				        	n = expression(vars, check);
				        	state.followingStackPointer--;
				        	if (state.failed) return e;

				        	Match(input, Token.UP, null); if (state.failed) return e;
				        	if ( state.backtracking == 0 ) {
				               // A target other than a Variable or a "." application leaves e at
				               // its default value.
				               if (m is Variable)
				               {
				               		string varname = ((Variable) m).VarName;
				               		
				               		// Names in vars are local and cannot be assigned. The error
				               		// points at the token of the assignment node's first
				               		// grandchild.
				               		if (vars.Contains(varname))
				               		{
				               			throw new ParsingException("Can not assign value to local variable " + varname + "!", ((l.Children[0] as CommonTree).Children[0] as CommonTree).Token);
				               		}	
				               		
				               		e = new Assignment(varname, n);
				               }
				               else if (m is PrimitiveApplication && ((PrimitiveApplication) m).Operator.Equals("."))
				               {
				               	// For a target such as x.f, Argument1 is x, which is cast to
				               	// Variable, and Argument2 is f. So x.f = 3 gives
				               	// PropertyAssignment(x, f, 3).
				               	string varname = ((Variable)((PrimitiveApplication) m).Argument1).VarName;
				               		
				               	if (vars.Contains(varname))
				               	{
				               		throw new ParsingException("Can not assign value to local variable " + varname + "!", ((l.Children[0] as CommonTree).Children[0] as CommonTree).Token);
				               	}	
				               	
				               	e = new PropertyAssignment(((PrimitiveApplication) m).Argument1, ((PrimitiveApplication) m).Argument2, n);
				               } 
				            }

				        }
				        break;

				}
				if ( state.backtracking == 0 )
				{
				   this.paraphrases.Pop();
				}

			}
			catch (RecognitionException re) 
			{
				// The shared Spec database is cleared before the error is turned into a
				// ParsingException carrying the offending token.
				Spec.ClearDatabase();
				string msg = GetErrorMessage(re, tokenNames);
				throw new ParsingException(msg, re.Token);
			}
			finally 
			{
			    // Memoizing in finally records both successful and failed attempts at this start
			    // index for later speculation.
			    if ( state.backtracking > 0 )
			    {
			    	Memoize(input, 10, expression_StartIndex);
			    }
			}
			return e;
		}
		// $ANTLR end "expression"
	}
}
