/*
 * Turns subtrees of an ANTLR tree grammar into let definitions, if, while and record expressions,
 * and process definitions. Each rule method follows the same pattern: when backtracking, it first
 * checks the memo and records its start index in the memo when it finishes. It matches a node,
 * then DOWN (2), the children and UP (3), and runs its semantic actions only when
 * state.backtracking is 0. Failures inside backtracking set state.failed and return null. Outside
 * backtracking, a RecognitionException clears the Spec database and is rethrown as a
 * ParsingException.
 */
namespace OBLAVIK.ModelChecking.CSP {
	using System;
	using Antlr.Runtime;
	using IList 		= System.Collections.IList;
	using ArrayList 	= System.Collections.ArrayList;
	using Stack 		= Antlr.Runtime.Collections.StackList;

	using IDictionary	= System.Collections.IDictionary;
	using Hashtable 	= System.Collections.Hashtable;


	using Antlr.Runtime.Tree;
using System.Collections.Generic;
using OBLAVIK.Common;
using OBLAVIK.ModelChecking.ModelChecking;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Expressions;

	
	public partial class WSTreeWalker : Antlr.Runtime.Tree.TreeParser {

		/// <summary>
		/// Parses one let binding, either a scalar value or a sized array, and binds its evaluated
		/// value in the role's environment under a role-qualified name; returns null if
		/// backtracking skipped or failed it.
		/// </summary>
		public LetDefinition letDefintion(Role role)
		{
			LetDefinition e = null;
			int letDefintion_StartIndex = input.Index();
			CommonTree name = null;
			CommonTree arrayName = null;
			Expression exp = null;
			List<string> vars = new List<string>();

			try
			{
				try
				{
					// Rule index 14 is this method's memo slot; a hit during backtracking returns
					// null without consuming the subtree again.
					if (state.backtracking > 0 && AlreadyParsedRule(input, 14))
					{
						return e;
					}

					// One token of lookahead picks the branch: type 7 gives the scalar form and
					// LET_ARRAY_NODE gives the array form; any other token is a syntax error.
					int alt = 2;
					int la = input.LA(1);
					if (la == 7)
					{
						alt = 1;
					}
					else if (la == LET_ARRAY_NODE)
					{
						alt = 2;
					}
					else
					{
						if (state.backtracking > 0)
						{
							state.failed = true;
							return e;
						}
						NoViableAltException nvae = new NoViableAltException("", 20, 0, input);
						throw nvae;
					}

					switch (alt)
					{
						case 1:
							Match(input, 7, FOLLOW_LET_NODE_in_letDefintion1380);
							if (state.failed) return e;
							Match(input, 2, null);
							if (state.failed) return e;
							name = (CommonTree)Match(input, ID, FOLLOW_ID_in_letDefintion1382);
							if (state.failed) return e;

							// The value is optional: an expression-start token picks alt 1,
							// RECORD_NODE picks alt 2, and anything else leaves valueAlt at 3, so
							// no value is parsed and exp stays null.
							int valueAlt = 3;
							int valueLa = input.LA(1);
							if ((valueLa >= 8 && valueLa <= 9) || valueLa == 28 || valueLa == 33 || valueLa == 37 || valueLa == 51
								|| (valueLa >= T__53 && valueLa <= T__54) || (valueLa >= T__62 && valueLa <= T__64)
								|| (valueLa >= T__75 && valueLa <= T__84) || valueLa == T__101)
							{
								valueAlt = 1;
							}
							else if (valueLa == RECORD_NODE)
							{
								valueAlt = 2;
							}

							switch (valueAlt)
							{
								case 1:
									PushFollow(FOLLOW_expression_in_letDefintion1387);
									exp = expression(vars, true);
									state.followingStackPointer--;
									if (state.failed) return e;
									break;
								case 2:
									PushFollow(FOLLOW_recordExpression_in_letDefintion1394);
									exp = recordExpression(vars);
									state.followingStackPointer--;
									if (state.failed) return e;
									break;
							}

							Match(input, 3, null);
							if (state.failed) return e;

							// Side effects such as duplicate checks, environment updates and the
							// returned object happen only on the real pass and never during
							// speculative backtracking.
							if (state.backtracking == 0)
							{
								CheckDuplicatedDeclaration(name.Token);
								// A let with no value defaults to the integer 0.
								if (exp == null)
								{
									exp = new IntConstant(0);
								}
								// Names inside a role are prefixed with the role name, so role R
								// declaring x yields "R.x"; when the current role is the
								// choreography itself, the name stays plain "x".
								e = new LetDefinition((CurrentRoleName == ChorName ? "" : CurrentRoleName + ".") + name.Text, exp);
								// Constants collected so far are substituted into the right-hand
								// side before evaluation, so it can refer to earlier constants.
								if (ConstantDatabase.Count > 0)
								{
									e.RightHandExpression = e.RightHandExpression.ClearConstant(new List<string>(), ConstantDatabase, false);
								}
								// Evaluation runs against a fresh, empty Environment, and the
								// resulting value, not the expression, is what the role's
								// environment receives.
								OBLAVIK.ModelChecking.Expressions.Environment env = new OBLAVIK.ModelChecking.Expressions.Environment();
								Expression value = EvaluatorDenotational.Evaluate(e.RightHandExpression, env);
								e.RightHandExpression.BuildVars();
								role.RoleEnvironment.ExtendDestructive(e.Variable, value);
							}
							break;
						case 2:
							Match(input, LET_ARRAY_NODE, FOLLOW_LET_ARRAY_NODE_in_letDefintion1409);
							if (state.failed) return e;
							Match(input, 2, null);
							if (state.failed) return e;
							arrayName = (CommonTree)Match(input, ID, FOLLOW_ID_in_letDefintion1411);
							if (state.failed) return e;
							PushFollow(FOLLOW_expression_in_letDefintion1415);
							exp = expression(vars, true);
							state.followingStackPointer--;
							if (state.failed) return e;
							Match(input, 3, null);
							if (state.failed) return e;

							if (state.backtracking == 0)
							{
								CheckDuplicatedDeclaration(arrayName.Token);
								// In this branch the stored right-hand side is the size
								// expression, while the environment below receives the record
								// built from that size.
								e = new LetDefinition((CurrentRoleName == ChorName ? "" : CurrentRoleName + ".") + arrayName.Text, exp);
								if (ConstantDatabase.Count > 0)
								{
									e.RightHandExpression = e.RightHandExpression.ClearConstant(new List<string>(), ConstantDatabase, false);
								}
								OBLAVIK.ModelChecking.Expressions.Environment env = new OBLAVIK.ModelChecking.Expressions.Environment();
								Expression size = EvaluatorDenotational.Evaluate(e.RightHandExpression, env);
								// The size must evaluate to a positive IntConstant; for example, 3
								// yields Record(3), while 0, -1 or a non-integer value raise a
								// ParsingException at the array name.
								if (size is IntConstant)
								{
									IntConstant sizeConstant = size as IntConstant;
									if (sizeConstant.Value > 0)
									{
										size = EvaluatorDenotational.Evaluate(new Record(sizeConstant.Value), env);
									}
									else
									{
										throw new ParsingException("The record size must be greater than 0!", arrayName.Token);
									}
								}
								else
								{
									throw new ParsingException("The record size must be an integer value!", arrayName.Token);
								}
								e.RightHandExpression.BuildVars();
								role.RoleEnvironment.ExtendDestructive(e.Variable, size);
							}
							break;
					}
				}
				catch (RecognitionException re)
				{
					// Clearing the Spec database before rethrowing discards partially collected
					// declarations.
					Spec.ClearDatabase();
					string message = GetErrorMessage(re, tokenNames);
					throw new ParsingException(message, re.Token);
				}
			}
			finally
			{
				// Memoizing only while backtracking lets a later speculative attempt at the same
				// input position reuse this outcome.
				if (state.backtracking > 0)
				{
					Memoize(input, 14, letDefintion_StartIndex);
				}
			}
			return e;
		}

		/// <summary>
		/// Parses an if node whose children are a condition, a then statement and an optional else
		/// statement, and builds an If from them.
		/// </summary>
		public Expression ifExpression(List<string> vars)
		{
			Expression e = null;
			int ifExpression_StartIndex = input.Index();
			Expression condition = null;
			Expression thenPart = null;
			Expression elsePart = null;
			paraphrases.Push("in if expression");

			try
			{
				try
				{
					if (state.backtracking > 0 && AlreadyParsedRule(input, 15))
					{
						return e;
					}
					Match(input, T__88, FOLLOW_88_in_ifExpression1454);
					if (state.failed) return e;
					// Token type 2 is the tree DOWN marker and 3 the UP marker, which bracket the
					// children of the matched node.
					Match(input, 2, null);
					if (state.failed) return e;

					PushFollow(FOLLOW_expression_in_ifExpression1458);
					condition = expression(vars, true);
					state.followingStackPointer--;
					if (state.failed) return e;

					PushFollow(FOLLOW_statement_in_ifExpression1464);
					thenPart = statement(vars);
					state.followingStackPointer--;
					if (state.failed) return e;

					// An else part exists only if the next token can start a statement; otherwise
					// the parser is at UP and elsePart stays null, which If receives as is.
					int alt = 2;
					int la = input.LA(1);
					if (la == 6 || (la >= 8 && la <= 9) || la == 28 || la == 33 || la == 37 || la == 51
						|| (la >= T__53 && la <= T__54) || (la >= T__62 && la <= T__64)
						|| (la >= T__75 && la <= T__84) || la == T__88 || la == T__90 || la == T__101)
					{
						alt = 1;
					}

					if (alt == 1)
					{
						PushFollow(FOLLOW_statement_in_ifExpression1469);
						elsePart = statement(vars);
						state.followingStackPointer--;
						if (state.failed) return e;
					}

					Match(input, 3, null);
					if (state.failed) return e;

					if (state.backtracking == 0)
					{
						e = new If(condition, thenPart, elsePart);
					}
					// The paraphrase pushed above, used for error context, is popped only after a
					// successful non-backtracking parse.
					if (state.backtracking == 0)
					{
						paraphrases.Pop();
					}
				}
				catch (RecognitionException re)
				{
					Spec.ClearDatabase();
					string message = GetErrorMessage(re, tokenNames);
					throw new ParsingException(message, re.Token);
				}
			}
			finally
			{
				if (state.backtracking > 0)
				{
					Memoize(input, 15, ifExpression_StartIndex);
				}
			}
			return e;
		}

		/// <summary>
		/// Parses a while node with exactly one condition and one body statement and builds a While
		/// from them.
		/// </summary>
		public Expression whileExpression(List<string> vars)
		{
			Expression e = null;
			int whileExpression_StartIndex = input.Index();
			Expression condition = null;
			Expression body = null;
			paraphrases.Push("in while expression");

			try
			{
				try
				{
					if (state.backtracking > 0 && AlreadyParsedRule(input, 16))
					{
						return e;
					}
					Match(input, T__90, FOLLOW_90_in_whileExpression1506);
					if (state.failed) return e;
					Match(input, 2, null);
					if (state.failed) return e;

					PushFollow(FOLLOW_expression_in_whileExpression1510);
					condition = expression(vars, true);
					state.followingStackPointer--;
					if (state.failed) return e;

					PushFollow(FOLLOW_statement_in_whileExpression1515);
					body = statement(vars);
					state.followingStackPointer--;
					if (state.failed) return e;

					Match(input, 3, null);
					if (state.failed) return e;

					// The While is built only on the real pass, with the condition first and the
					// body second.
					if (state.backtracking == 0)
					{
						e = new While(condition, body);
					}
					if (state.backtracking == 0)
					{
						paraphrases.Pop();
					}
				}
				catch (RecognitionException re)
				{
					Spec.ClearDatabase();
					string message = GetErrorMessage(re, tokenNames);
					throw new ParsingException(message, re.Token);
				}
			}
			finally
			{
				if (state.backtracking > 0)
				{
					Memoize(input, 16, whileExpression_StartIndex);
				}
			}
			return e;
		}

		/// <summary>
		/// Parses a record literal, a RECORD_NODE with one or more expression children, into a
		/// Record whose fields keep their source order.
		/// </summary>
		public Expression recordExpression(List<string> vars)
		{
			Expression e = null;
			int recordExpression_StartIndex = input.Index();
			Expression field = null;
			paraphrases.Push("in record expression");
			List<Expression> fields = new List<Expression>();

			try
			{
				try
				{
					if (state.backtracking > 0 && AlreadyParsedRule(input, 17))
					{
						return e;
					}
					Match(input, RECORD_NODE, FOLLOW_RECORD_NODE_in_recordExpression1568);
					if (state.failed) return e;
					Match(input, 2, null);
					if (state.failed) return e;

					// count tracks how many field expressions were parsed, to enforce the
					// one-or-more rule.
					int count = 0;
					while (true)
					{
						int alt = 2;
						int la = input.LA(1);
						if ((la >= 8 && la <= 9) || la == 28 || la == 33 || la == 37 || la == 51
							|| (la >= T__53 && la <= T__54) || (la >= T__62 && la <= T__64)
							|| (la >= T__75 && la <= T__84) || la == T__101)
						{
							alt = 1;
						}

						if (alt == 1)
						{
							PushFollow(FOLLOW_expression_in_recordExpression1573);
							field = expression(vars, true);
							state.followingStackPointer--;
							if (state.failed) return e;
							if (state.backtracking == 0)
							{
								fields.Add(field);
							}
						}
						else
						{
							// Once at least one field is parsed, a non-expression token ends the
							// loop; with zero fields the rule fails, by setting the failed flag
							// when backtracking and by throwing EarlyExitException otherwise.
							if (count >= 1)
							{
								break;
							}
							if (state.backtracking > 0)
							{
								state.failed = true;
								return e;
							}
							EarlyExitException eee = new EarlyExitException(22, input);
							throw eee;
						}
						count++;
					}

					Match(input, 3, null);
					if (state.failed) return e;

					if (state.backtracking == 0)
					{
						// Fields are collected only when not backtracking, so the record built
						// here holds exactly the parsed expressions.
						e = new Record(fields.ToArray());
					}
					if (state.backtracking == 0)
					{
						paraphrases.Pop();
					}
				}
				catch (RecognitionException re)
				{
					Spec.ClearDatabase();
					string message = GetErrorMessage(re, tokenNames);
					throw new ParsingException(message, re.Token);
				}
			}
			finally
			{
				if (state.backtracking > 0)
				{
					Memoize(input, 17, recordExpression_StartIndex);
				}
			}
			return e;
		}

		/// <summary>
		/// Parses a named process definition with zero or more parameter names and a process body,
		/// registers it in DefinitionDatabase and returns it.
		/// </summary>
		public Definition definition(Dictionary<string, Definition> DefinitionDatabase)
		{
			Definition e = null;
			int definition_StartIndex = input.Index();
			CommonTree name = null;
			CommonTree parameter = null;
			ProcessBase process = null;
			paraphrases.Push("in process definition");
			List<string> parameters = new List<string>();

			try
			{
				try
				{
					if (state.backtracking > 0 && AlreadyParsedRule(input, 18))
					{
						return e;
					}
					Match(input, DEFINITION_NODE, FOLLOW_DEFINITION_NODE_in_definition1612);
					if (state.failed) return e;
					Match(input, 2, null);
					if (state.failed) return e;
					name = (CommonTree)Match(input, ID, FOLLOW_ID_in_definition1616);
					if (state.failed) return e;

					// Every ID after the process name is taken as a parameter; the loop stops at
					// the first non-ID token, which must start the process expression.
					while (input.LA(1) == ID)
					{
						parameter = (CommonTree)Match(input, ID, FOLLOW_ID_in_definition1621);
						if (state.failed) return e;
						if (state.backtracking == 0)
						{
							parameters.Add(parameter.Text);
							CheckDuplicatedDeclaration(parameter.Token);
						}
					}

					PushFollow(FOLLOW_processExpr_in_definition1628);
					// The body receives the parameter list and the process name, so it is parsed
					// with the parameters in scope.
					process = processExpr(parameters, name.Text);
					state.followingStackPointer--;
					if (state.failed) return e;

					Match(input, 3, null);
					if (state.failed) return e;

					if (state.backtracking == 0)
					{
						// The name is checked and registered only after the body has been parsed;
						// a second definition with the same name throws rather than overwriting
						// the first.
						CheckDuplicatedDeclaration(name.Token);
						if (!DefinitionDatabase.ContainsKey(name.Text))
						{
							e = new Definition(name.Text, parameters.ToArray(), process);
							DefinitionDatabase.Add(name.Text, e);
						}
						else
						{
							throw new ParsingException("Process " + name.Text + " is defined already!", name.Token);
						}
					}
					if (state.backtracking == 0)
					{
						paraphrases.Pop();
					}
				}
				catch (RecognitionException re)
				{
					Spec.ClearDatabase();
					string message = GetErrorMessage(re, tokenNames);
					throw new ParsingException(message, re.Token);
				}
			}
			finally
			{
				if (state.backtracking > 0)
				{
					Memoize(input, 18, definition_StartIndex);
				}
			}
			return e;
		}
	}
}
