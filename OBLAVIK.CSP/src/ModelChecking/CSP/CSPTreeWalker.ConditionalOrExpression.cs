/*
 * Turns one expression subtree of an ANTLR tree-node stream into an Expression object by recursive
 * descent. The method reads the node type with one token of lookahead and picks one of 21 shapes.
 * It matches the node and its children between the DOWN and UP markers, and calls itself for every
 * operand, so nested operators become nested PrimitiveApplication, Variable and constant objects.
 * The variable list and the check flag pass unchanged into each recursive call. While backtracking
 * it only consumes input, builds nothing and memoizes its outcome under rule index 11; a
 * RecognitionException is rethrown as a ParsingException.
 */
using System;
using System.Text.RegularExpressions;
using System.Linq;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.Common;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
namespace OBLAVIK.ModelChecking.CSP {
	public partial class CSPTreeWalker : TreeParser {
		/// <summary>
		/// Returns the expression built for the subtree at the current stream position and leaves
		/// the stream just past that subtree. vars and check are read only in the variable case,
		/// where check decides whether CheckVariableNotDeclared runs; elsewhere they are just
		/// forwarded. The result is null whenever state.backtracking is above zero or a match fails
		/// under backtracking.
		/// </summary>
		public OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression conditionalOrExpression(List<String> vars, bool check) {
			// Stays null until an action below assigns it, so every early return hands back null.
			OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression e = null;
			// Stream position at entry; the finally block stores it with Memoize so that a later
			// backtracking pass can skip this subtree.
			int conditionalOrExpression_StartIndex = input.Index();
			// l, m and n capture the ID or INT nodes whose text is used by the variable, integer
			// and call cases.
			CommonTree l = null;
			CommonTree m = null;
			CommonTree n = null;
			// o and p hold the first and second operand results, and q holds the optional child
			// under a variable node; each stays null when its child is absent.
			OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression o = null;
			OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression p = null;
			OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression q = null;
			try
			{
				// While backtracking, AlreadyParsedRule consults the memo for rule 11 at this
				// position. On a hit the method returns null without matching the subtree again.
				if ( (state.backtracking > 0) && AlreadyParsedRule(input, 11) )
				{
					return e;
				}


				// alt14 records which of the 21 alternatives the lookahead selects; every listed
				// token type sets it, and any other type goes to the default branch.
				int alt14 = 21;
				// The choice rests on the single token type at LA(1), the root of the next
				// subtree. For example, lookahead 82 sets alt14 to 5, which later matches 82 and
				// builds a "<" application. Alternative numbers do not follow token order, so 76
				// maps to alternative 10.
				switch ( input.LA(1) ) 
				{
				case 8:
					{
					alt14 = 15;
					}
					break;
				case 9:
					{
					alt14 = 21;
					}
					break;
				case 40:
					{
					alt14 = 14;
					}
					break;
				case 44:
					{
					alt14 = 16;
					}
					break;
				case 57:
					{
					alt14 = 19;
					}
					break;
				case 58:
					{
					alt14 = 2;
					}
					break;
				case 59:
					{
					alt14 = 1;
					}
					break;
				case 76:
					{
					alt14 = 10;
					}
					break;
				case 77:
					{
					alt14 = 17;
					}
					break;
				case 78:
					{
					alt14 = 18;
					}
					break;
				case 80:
					{
					alt14 = 3;
					}
					break;
				case 81:
					{
					alt14 = 4;
					}
					break;
				case 82:
					{
					alt14 = 5;
					}
					break;
				case 83:
					{
					alt14 = 6;
					}
					break;
				case 84:
					{
					alt14 = 7;
					}
					break;
				case 85:
					{
					alt14 = 8;
					}
					break;
				case 86:
					{
					alt14 = 9;
					}
					break;
				case 87:
					{
					alt14 = 11;
					}
					break;
				case 88:
					{
					alt14 = 12;
					}
					break;
				case 89:
					{
					alt14 = 13;
					}
					break;
				case 113:
					{
					alt14 = 20;
					}
					break;

				default:
					// An unlisted token type is a dead end. While backtracking, the failure flag
					// is set and null is returned so the caller can try another path; otherwise a
					// NoViableAltException for decision 14 is thrown and caught below.
					if ( state.backtracking > 0 ) {state.failed = true; return e;}
					NoViableAltException nvae_d14s0 =
						new NoViableAltException("", 14, 0, input);

					throw nvae_d14s0;
				}

				// Each alternative matches its root token and then its children, checking
				// state.failed after every step so that a failed speculative match unwinds without
				// building anything.
				switch (alt14) 
				{
				case 1 :
					{
					// Token.DOWN and Token.UP bracket the children of the matched node; here
					// exactly two child subtrees must lie between them, and each is parsed by a
					// recursive call.
					Match(input,59,FOLLOW_59_in_conditionalOrExpression981); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					// PushFollow and the decrement of state.followingStackPointer bracket each
					// recursive call and keep the follow-set stack used for error recovery
					// balanced; removing either one leaves that stack misaligned.
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression985);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression990);
					p = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					// Objects are built only when not backtracking, so speculative passes create
					// nothing. For example, a root 59 with children x and 1 yields
					// PrimitiveApplication("||", Variable("x"), IntConstant(1)).
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication("||", o, p);
					}
					}
					break;
				case 2 :
					{
					Match(input,58,FOLLOW_58_in_conditionalOrExpression1000); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1004);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1009);
					p = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication("&&", o, p);
					}
					}
					break;
				// Alternatives 3 to 13 repeat this two-child shape and differ only in the root
				// token type and the operator string passed to PrimitiveApplication. A new binary
				// operator therefore needs an entry in the first switch and a matching block here.
				case 3 :
					{
					Match(input,80,FOLLOW_80_in_conditionalOrExpression1019); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1023);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1028);
					p = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication("==", o, p);
					}
					}
					break;
				case 4 :
					{
					Match(input,81,FOLLOW_81_in_conditionalOrExpression1039); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1043);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1048);
					p = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication("!=", o, p);
					}
					}
					break;
				case 5 :
					{
					Match(input,82,FOLLOW_82_in_conditionalOrExpression1061); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1065);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1070);
					p = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication("<", o, p);
					}
					}
					break;
				case 6 :
					{
					Match(input,83,FOLLOW_83_in_conditionalOrExpression1084); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1088);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1093);
					p = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication(">", o, p);
					}
					}
					break;
				case 7 :
					{
					Match(input,84,FOLLOW_84_in_conditionalOrExpression1108); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1112);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1117);
					p = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication("<=", o, p);
					}
					}
					break;
				case 8 :
					{
					Match(input,85,FOLLOW_85_in_conditionalOrExpression1131); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1135);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1140);
					p = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication(">=", o, p);
					}
					}
					break;
				case 9 :
					{
					Match(input,86,FOLLOW_86_in_conditionalOrExpression1156); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1160);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1165);
					p = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication("+", o, p);
					}
					}
					break;
				case 10 :
					{
					Match(input,76,FOLLOW_76_in_conditionalOrExpression1179); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1183);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1188);
					p = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication("-", o, p);
					}
					}
					break;
				case 11 :
					{
					Match(input,87,FOLLOW_87_in_conditionalOrExpression1204); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1208);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1213);
					p = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication("*", o, p);
					}
					}
					break;
				case 12 :
					{
					Match(input,88,FOLLOW_88_in_conditionalOrExpression1227); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1231);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1236);
					p = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication("/", o, p);
					}
					}
					break;
				case 13 :
					{
					Match(input,89,FOLLOW_89_in_conditionalOrExpression1253); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1257);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1262);
					p = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication("mod", o, p);
					}
					}
					break;
				case 14 :
					{
					// The unary form has a single child between DOWN and UP and yields a
					// one-operand "~" application; the first switch reaches it from lookahead 40,
					// and the node is matched against UNARY_NODE.
					Match(input,UNARY_NODE,FOLLOW_UNARY_NODE_in_conditionalOrExpression1280); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1284);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication("~", o);
					}
					}
					break;
				case 15 :
					{
					// A variable node holds an ID and, optionally, one further expression subtree
					// beneath it.
					Match(input,8,FOLLOW_VAR_NODE_in_conditionalOrExpression1294); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					l=(CommonTree)Match(input,ID,FOLLOW_ID_in_conditionalOrExpression1296); if (state.failed) return e;
					int alt9 = 2;
					int LA9_0 = input.LA(1);
					// The optional child is parsed only if the next token type can open an
					// expression, which is the same set the first switch accepts. When the next
					// token is UP instead, alt9 stays 2 and q remains null.
					if ( ((LA9_0 >= 8 && LA9_0 <= 9) || LA9_0 == 40 || LA9_0 == 44 || (LA9_0 >= 57 && LA9_0 <= 59) || (LA9_0 >= 76 && LA9_0 <= 78) || (LA9_0 >= 80 && LA9_0 <= 89) || LA9_0 == 113) )
					{
						alt9 = 1;
					}
					switch (alt9) 
					{
					case 1 :
						{
						PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1300);
						q = conditionalOrExpression(vars, check);
						state.followingStackPointer--;
						if (state.failed) return e;
						}
						break;

					}

					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{
						// No child means a plain variable: node ID x with nothing after it gives
						// Variable("x"), unless the check path has already produced an expression.
						if(q == null)
						{
						  if(check) {
						     // CheckVariableNotDeclared runs only when check is set; any non-null
						     // expression it returns becomes the result in place of a new
						     // Variable.
						     e = CheckVariableNotDeclared(vars, l.Token);
						  }
						  
						  if(e == null)
						  {
						      e = new OBLAVIK.ModelChecking.Expressions.ExpressionClass.Variable(l.Text);
						  }
						}
						else
						{
						   // Unlike the plain variable path, this check runs whether or not check
						   // is set.
						   CheckRecordNotDeclared(vars, l.Token);
						  
						   // With a child present, the node becomes a "." application with the
						   // ID's Variable on the left and the child expression on the right. For
						   // example, ID r with a child variable f gives PrimitiveApplication(".",
						   // Variable("r"), Variable("f")).
						   e = new PrimitiveApplication(".", new OBLAVIK.ModelChecking.Expressions.ExpressionClass.Variable(l.Text), q);						
						}
					}
					}
					break;
				case 16 :
					{
					// The INT text goes through int.Parse. Text outside the Int32 range throws
					// OverflowException, which is not a RecognitionException, so the catch below
					// does not handle it.
					m=(CommonTree)Match(input,INT,FOLLOW_INT_in_conditionalOrExpression1311); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new OBLAVIK.ModelChecking.Expressions.ExpressionClass.IntConstant(int.Parse(m.Text));
					}
					}
					break;
				case 17 :
					{
					// Token types 77 and 78 have no children and map to the true and false
					// constants respectively.
					Match(input,77,FOLLOW_77_in_conditionalOrExpression1319); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new OBLAVIK.ModelChecking.Expressions.ExpressionClass.BoolConstant(true);
					}
					}
					break;
				case 18 :
					{
					Match(input,78,FOLLOW_78_in_conditionalOrExpression1327); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new OBLAVIK.ModelChecking.Expressions.ExpressionClass.BoolConstant(false);
					}
					}
					break;
				case 19 :
					{
					// Alternatives 19 and 20 share the unary shape and produce "!" and "empty"
					// applications of their single child.
					Match(input,57,FOLLOW_57_in_conditionalOrExpression1336); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1340);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication("!", o);
					}
					}
					break;
				case 20 :
					{
					Match(input,113,FOLLOW_113_in_conditionalOrExpression1350); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1354);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication("empty", o);
					}
					}
					break;
				case 21 :
					{
					// A call node holds the function name as an ID, one required argument and an
					// optional second argument; the name text becomes the operator of the
					// PrimitiveApplication.
					Match(input,9,FOLLOW_CALL_NODE_in_conditionalOrExpression1364); if (state.failed) return e;
					Match(input, Token.DOWN, null); if (state.failed) return e;
					n=(CommonTree)Match(input,ID,FOLLOW_ID_in_conditionalOrExpression1366); if (state.failed) return e;
					PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1370);
					o = conditionalOrExpression(vars, check);
					state.followingStackPointer--;
					if (state.failed) return e;
					int alt7 = 2;
					int LA7_0 = input.LA(1);
					// This is the same lookahead set as for the variable child: a second argument
					// is parsed only when the next token can open an expression. Otherwise p keeps
					// its initial null, and that null is passed as the second operand. For
					// example, name f with the single argument 3 gives PrimitiveApplication("f",
					// IntConstant(3), null).
					if ( ((LA7_0 >= 8 && LA7_0 <= 9) || LA7_0 == 40 || LA7_0 == 44 || (LA7_0 >= 57 && LA7_0 <= 59) || (LA7_0 >= 76 && LA7_0 <= 78) || (LA7_0 >= 80 && LA7_0 <= 89) || LA7_0 == 113) )
					{
						alt7 = 1;
					}
					switch (alt7) 
					{
					case 1 :
						{
						PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1376);
						p = conditionalOrExpression(vars, check);
						state.followingStackPointer--;
						if (state.failed) return e;
						}
						break;

					}

					Match(input, Token.UP, null); if (state.failed) return e;
					if ( (state.backtracking==0) )
					{e = new PrimitiveApplication(n.Text, o, p);
					}
					}
					break;

				}
			}
			catch(RecognitionException ex) 
			{
					// On a recognition error, Spec.ClearDatabase is called first. The message
					// built from the exception and the token names is then rethrown as a
					// ParsingException that carries the offending token.
					Spec.ClearDatabase();
					String msg = GetErrorMessage(ex, tokenNames);
					throw new ParsingException(msg, ex.Token);
			}
			finally 
			{
			    // Runs on every exit, including early returns and exceptions, but records the memo
			    // entry for rule 11 only while backtracking, which pairs with the
			    // AlreadyParsedRule check at the top.
			    if (state.backtracking > 0) { Memoize(input, 11, conditionalOrExpression_StartIndex); }
			}
			// Reached after a successful alternative; e is the built expression, non-null outside
			// backtracking and null during it.
			return e;
		}
	}
}
