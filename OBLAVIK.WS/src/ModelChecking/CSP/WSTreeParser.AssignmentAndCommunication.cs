/*
 * Two mutually recursive rules parse a chain of prefixed steps that ends in a service invocation,
 * building an ANTLR tree for each step. assignmentExpr either reads token 58, an assignment, then
 * tokens 59 and 65, and recurses into itself, or hands off to channelCommunicationExpr.
 * channelCommunicationExpr either reads a named communication between two IDs and then recurses
 * back into assignmentExpr, or hands off to serviceInvocationExpr, the only non-recursive exit.
 * Both rules share the parser's backtracking depth, its failed flag, the memo table (rule indexes
 * 32 and 33), the paraphrases stack and VarRoleMapping. Recognition errors in either rule surface
 * as ParsingException.
 */
using Antlr.Runtime;
using Antlr.Runtime.Collections;
using Antlr.Runtime.Tree;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.CSPTerms;
using System;

namespace OBLAVIK.ModelChecking.CSP
{
	public partial class WSTreeParser : Parser
	{
		/// <summary>
		/// Parses one step of the chain and returns a tree rooted at ASSIGNMENT_EXP_NODE, or the
		/// channelCommunicationExpr tree unchanged when the input does not start an assignment
		/// step.
		/// </summary>
		public assignmentExpr_return assignmentExpr()
		{
			assignmentExpr_return retval = new assignmentExpr_return();
			retval.Start = this.input.LT(1);
			int startIndex = this.input.Index();
			CommonTree root = null;
			IToken token58 = null;
			IToken token59 = null;
			IToken token65 = null;
			assignment_return assignmentResult = null;
			assignmentExpr_return nextResult = null;
			channelCommunicationExpr_return channelResult = null;
			RewriteRuleTokenStream stream59 = new RewriteRuleTokenStream(this.adaptor, "token 59");
			RewriteRuleTokenStream stream58 = new RewriteRuleTokenStream(this.adaptor, "token 58");
			RewriteRuleTokenStream stream65 = new RewriteRuleTokenStream(this.adaptor, "token 65");
			RewriteRuleSubtreeStream assignmentExprStream = new RewriteRuleSubtreeStream(this.adaptor, "rule assignmentExpr");
			RewriteRuleSubtreeStream assignmentStream = new RewriteRuleSubtreeStream(this.adaptor, "rule assignment");
			this.paraphrases.Push("in assignment process");
			try
			{
				// When running inside a syntactic predicate, the memo for rule 32 at this input
				// index lets a repeated speculative attempt skip re-parsing.
				if (this.state.backtracking > 0 && this.AlreadyParsedRule(this.input, 32))
				{
					return retval;
				}
				// Token 58 alone does not settle the choice, so synpred85 speculatively tries
				// alternative 1 and falls back to 2 if it fails. Tokens 36, 88, 96, 98 and 99 go
				// straight to alternative 2. Any other token fails silently while backtracking and
				// otherwise raises NoViableAltException.
				int alt = 2;
				int la1 = this.input.LA(1);
				if (la1 == 58)
				{
					this.input.LA(2);
					if (this.synpred85_WSTree())
					{
						alt = 1;
					}
					else
					{
						alt = 2;
					}
				}
				else if (la1 == 36 || la1 == 88 || la1 == 96 || (la1 >= 98 && la1 <= 99))
				{
					alt = 2;
				}
				else
				{
					if (this.state.backtracking > 0)
					{
						this.state.failed = true;
						return retval;
					}
					throw new NoViableAltException("", 50, 0, this.input);
				}
				switch (alt)
				{
				case 1:
				{
					// While backtracking, a failed match sets state.failed instead of throwing, so
					// every step checks the flag and returns early.
					token58 = (IToken)this.Match(this.input, 58, WSTreeParser.FOLLOW_58_in_assignmentExpr1975);
					if (this.state.failed)
					{
						return retval;
					}
					// Tokens and subtrees are collected into rewrite streams only during a real
					// parse (backtracking 0), because trees are built only then.
					if (this.state.backtracking == 0)
					{
						stream58.Add(token58);
					}
					this.PushFollow(WSTreeParser.FOLLOW_assignment_in_assignmentExpr1977);
					assignmentResult = this.assignment();
					this.state.followingStackPointer--;
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						assignmentStream.Add(assignmentResult.Tree);
					}
					token59 = (IToken)this.Match(this.input, 59, WSTreeParser.FOLLOW_59_in_assignmentExpr1979);
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						stream59.Add(token59);
					}
					token65 = (IToken)this.Match(this.input, 65, WSTreeParser.FOLLOW_65_in_assignmentExpr1981);
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						stream65.Add(token65);
					}
					this.PushFollow(WSTreeParser.FOLLOW_assignmentExpr_in_assignmentExpr1983);
					// Right recursion: for "58 a 59 65 58 b 59 65 X" the result is
					// ASSIGNMENT_EXP_NODE(a, ASSIGNMENT_EXP_NODE(b, tree of X)).
					nextResult = this.assignmentExpr();
					this.state.followingStackPointer--;
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						assignmentExprStream.Add(nextResult.Tree);
					}
					if (this.state.backtracking == 0)
					{
						retval.Tree = root;
						new RewriteRuleSubtreeStream(this.adaptor, "rule retval", (retval != null) ? retval.Tree : null);
						// Rewrite: a fresh node of type 29 gets the assignment tree and the nested
						// chain as its two children. Tokens 58, 59 and 65 do not appear in the
						// output tree.
						root = (CommonTree)this.adaptor.GetNilNode();
						CommonTree node = (CommonTree)this.adaptor.GetNilNode();
						node = (CommonTree)this.adaptor.BecomeRoot((CommonTree)this.adaptor.Create(29, "ASSIGNMENT_EXP_NODE"), node);
						this.adaptor.AddChild(node, assignmentStream.NextTree());
						this.adaptor.AddChild(node, assignmentExprStream.NextTree());
						this.adaptor.AddChild(root, node);
						retval.Tree = root;
					}
					break;
				}
				case 2:
				{
					// The nested rule's tree is attached under a nil root; RulePostProcessing
					// later collapses it, so this alternative adds no node of its own.
					root = (CommonTree)this.adaptor.GetNilNode();
					this.PushFollow(WSTreeParser.FOLLOW_channelCommunicationExpr_in_assignmentExpr1999);
					channelResult = this.channelCommunicationExpr();
					this.state.followingStackPointer--;
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						this.adaptor.AddChild(root, channelResult.Tree);
					}
					break;
				}
				}
				// Stop is the last token consumed by this rule, used with Start to record the
				// tree's token span.
				retval.Stop = this.input.LT(-1);
				if (this.state.backtracking == 0)
				{
					retval.Tree = (CommonTree)this.adaptor.RulePostProcessing(root);
					this.adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
				}
				if (this.state.backtracking == 0)
				{
					// The paraphrase pushed on entry is popped only on this non-backtracking,
					// successful path.
					this.paraphrases.Pop();
				}
			}
			catch (RecognitionException ex)
			{
				// Every RecognitionException, including one raised during backtracking, is turned
				// into a ParsingException carrying the message and the offending token.
				string errorMessage = this.GetErrorMessage(ex, WSTreeParser.tokenNames);
				throw new ParsingException(errorMessage, ex.Token);
			}
			finally
			{
				// Memoizing in finally records the outcome even when the rule fails or returns
				// early, so later speculative passes at startIndex can skip the rule.
				if (this.state.backtracking > 0)
				{
					this.Memoize(this.input, 32, startIndex);
				}
			}
			return retval;
		}

		/// <summary>
		/// Parses either a channel communication step, producing a CHANNEL_COMMUNICATE_NODE, or a
		/// service invocation, and registers any variable bound by the communication in
		/// VarRoleMapping.
		/// </summary>
		public channelCommunicationExpr_return channelCommunicationExpr()
		{
			channelCommunicationExpr_return retval = new channelCommunicationExpr_return();
			retval.Start = this.input.LT(1);
			int startIndex = this.input.Index();
			CommonTree root = null;
			IToken nameToken = null;
			IToken callerToken = null;
			IToken calleeToken = null;
			IToken msgToken = null;
			IToken varToken = null;
			IToken token58 = null;
			IToken firstToken86 = null;
			IToken secondToken86 = null;
			IToken token69 = null;
			IToken token59 = null;
			IToken token65 = null;
			assignmentExpr_return assignmentResult = null;
			serviceInvocationExpr_return serviceResult = null;
			RewriteRuleTokenStream stream69 = new RewriteRuleTokenStream(this.adaptor, "token 69");
			RewriteRuleTokenStream stream59 = new RewriteRuleTokenStream(this.adaptor, "token 59");
			RewriteRuleTokenStream stream58 = new RewriteRuleTokenStream(this.adaptor, "token 58");
			RewriteRuleTokenStream streamId = new RewriteRuleTokenStream(this.adaptor, "token ID");
			RewriteRuleTokenStream stream65 = new RewriteRuleTokenStream(this.adaptor, "token 65");
			RewriteRuleTokenStream stream86 = new RewriteRuleTokenStream(this.adaptor, "token 86");
			RewriteRuleSubtreeStream assignmentExprStream = new RewriteRuleSubtreeStream(this.adaptor, "rule assignmentExpr");
			this.paraphrases.Push("in channel communication process");
			try
			{
				if (this.state.backtracking > 0 && this.AlreadyParsedRule(this.input, 33))
				{
					return retval;
				}
				int alt = 2;
				// DFA 52 looks ahead as far as needed to decide between the communication form (1)
				// and serviceInvocationExpr (2).
				alt = this.dfa52.Predict(this.input);
				switch (alt)
				{
				case 1:
					// Expected shape: name ID, 58, caller ID, 86, callee ID, 86, message ID, an
					// optional 69 followed by a variable ID, then 59, 65 and the rest of the
					// chain.
					nameToken = (IToken)this.Match(this.input, 36, WSTreeParser.FOLLOW_ID_in_channelCommunicationExpr2023);
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						streamId.Add(nameToken);
					}
					token58 = (IToken)this.Match(this.input, 58, WSTreeParser.FOLLOW_58_in_channelCommunicationExpr2025);
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						stream58.Add(token58);
					}
					callerToken = (IToken)this.Match(this.input, 36, WSTreeParser.FOLLOW_ID_in_channelCommunicationExpr2029);
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						streamId.Add(callerToken);
					}
					firstToken86 = (IToken)this.Match(this.input, 86, WSTreeParser.FOLLOW_86_in_channelCommunicationExpr2031);
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						stream86.Add(firstToken86);
					}
					calleeToken = (IToken)this.Match(this.input, 36, WSTreeParser.FOLLOW_ID_in_channelCommunicationExpr2035);
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						streamId.Add(calleeToken);
					}
					secondToken86 = (IToken)this.Match(this.input, 86, WSTreeParser.FOLLOW_86_in_channelCommunicationExpr2037);
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						stream86.Add(secondToken86);
					}
					msgToken = (IToken)this.Match(this.input, 36, WSTreeParser.FOLLOW_ID_in_channelCommunicationExpr2041);
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						streamId.Add(msgToken);
					}
					int optionalAlt = 2;
					int la1 = this.input.LA(1);
					// A single token of lookahead decides the optional variable part: 69 means a
					// variable follows, anything else skips it and leaves varToken null.
					if (la1 == 69)
					{
						optionalAlt = 1;
					}
					if (optionalAlt == 1)
					{
						token69 = (IToken)this.Match(this.input, 69, WSTreeParser.FOLLOW_69_in_channelCommunicationExpr2045);
						if (this.state.failed)
						{
							return retval;
						}
						if (this.state.backtracking == 0)
						{
							stream69.Add(token69);
						}
						varToken = (IToken)this.Match(this.input, 36, WSTreeParser.FOLLOW_ID_in_channelCommunicationExpr2049);
						if (this.state.failed)
						{
							return retval;
						}
						if (this.state.backtracking == 0)
						{
							streamId.Add(varToken);
						}
					}
					token59 = (IToken)this.Match(this.input, 59, WSTreeParser.FOLLOW_59_in_channelCommunicationExpr2054);
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						stream59.Add(token59);
					}
					token65 = (IToken)this.Match(this.input, 65, WSTreeParser.FOLLOW_65_in_channelCommunicationExpr2056);
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						stream65.Add(token65);
					}
					this.PushFollow(WSTreeParser.FOLLOW_assignmentExpr_in_channelCommunicationExpr2058);
					// The continuation is parsed before the variable is registered, so bindings
					// inside the nested chain reach VarRoleMapping first, and a clash is reported
					// at the outer occurrence.
					assignmentResult = this.assignmentExpr();
					this.state.followingStackPointer--;
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						assignmentExprStream.Add(assignmentResult.Tree);
					}
					// Each variable name may be bound by at most one channel communication: the
					// first binding stores the callee's text plus a dot. For var "x" and callee
					// "B" the entry is "B.", and a later binding of "x" throws "x is used in
					// channel communication B, please choose another name!". This code never
					// removes entries.
					if (this.state.backtracking == 0 && varToken != null)
					{
						if (!this.VarRoleMapping.ContainsKey(varToken.Text))
						{
							this.VarRoleMapping.Add(varToken.Text, calleeToken.Text + ".");
						}
						else
						{
							string varName = varToken.Text;
							string usedIn = " is used in channel communication ";
							string text = this.VarRoleMapping[varToken.Text];
							char[] trimChars = new char[]
							{
								'.'
							};
							throw new ParsingException(varName + usedIn + text.TrimEnd(trimChars) + ", please choose another name!", varToken);
						}
					}
					if (this.state.backtracking == 0)
					{
						retval.Tree = root;
						// Each labelled token gets its own stream, so the output children follow a
						// fixed order: name, caller, callee, message, the variable if present,
						// then the continuation tree. Tokens 58, 86, 69, 59 and 65 are left out of
						// the tree.
						RewriteRuleTokenStream callerStream = new RewriteRuleTokenStream(this.adaptor, "token caller", callerToken);
						RewriteRuleTokenStream varStream = new RewriteRuleTokenStream(this.adaptor, "token var", varToken);
						RewriteRuleTokenStream nameStream = new RewriteRuleTokenStream(this.adaptor, "token name", nameToken);
						RewriteRuleTokenStream calleeStream = new RewriteRuleTokenStream(this.adaptor, "token callee", calleeToken);
						RewriteRuleTokenStream msgStream = new RewriteRuleTokenStream(this.adaptor, "token msg", msgToken);
						new RewriteRuleSubtreeStream(this.adaptor, "rule retval", (retval != null) ? retval.Tree : null);
						root = (CommonTree)this.adaptor.GetNilNode();
						CommonTree node = (CommonTree)this.adaptor.GetNilNode();
						node = (CommonTree)this.adaptor.BecomeRoot((CommonTree)this.adaptor.Create(22, "CHANNEL_COMMUNICATE_NODE"), node);
						this.adaptor.AddChild(node, nameStream.NextNode());
						this.adaptor.AddChild(node, callerStream.NextNode());
						this.adaptor.AddChild(node, calleeStream.NextNode());
						this.adaptor.AddChild(node, msgStream.NextNode());
						// varStream holds a null token when the optional part was absent, so
						// HasNext guards against adding an empty child.
						if (varStream.HasNext())
						{
							this.adaptor.AddChild(node, varStream.NextNode());
						}
						varStream.Reset();
						this.adaptor.AddChild(node, assignmentExprStream.NextTree());
						this.adaptor.AddChild(root, node);
						retval.Tree = root;
					}
					break;
				case 2:
					// The service invocation tree passes through under a nil root, so the channel
					// alternative is the only one that adds a node.
					root = (CommonTree)this.adaptor.GetNilNode();
					this.PushFollow(WSTreeParser.FOLLOW_serviceInvocationExpr_in_channelCommunicationExpr2092);
					serviceResult = this.serviceInvocationExpr();
					this.state.followingStackPointer--;
					if (this.state.failed)
					{
						return retval;
					}
					if (this.state.backtracking == 0)
					{
						this.adaptor.AddChild(root, serviceResult.Tree);
					}
					break;
				}
				retval.Stop = this.input.LT(-1);
				if (this.state.backtracking == 0)
				{
					retval.Tree = (CommonTree)this.adaptor.RulePostProcessing(root);
					this.adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
				}
				if (this.state.backtracking == 0)
				{
					this.paraphrases.Pop();
				}
			}
			catch (RecognitionException ex)
			{
				string errorMessage = this.GetErrorMessage(ex, WSTreeParser.tokenNames);
				throw new ParsingException(errorMessage, ex.Token);
			}
			finally
			{
				if (this.state.backtracking > 0)
				{
					// Stores the memo for rule 33 under the same conditions as assignmentExpr
					// stores its memo for rule 32.
					this.Memoize(this.input, 33, startIndex);
				}
			}
			return retval;
		}
	}
}
