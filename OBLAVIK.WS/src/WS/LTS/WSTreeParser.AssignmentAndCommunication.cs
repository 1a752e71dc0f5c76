/*
 * Parses two linked rules of the WS expression grammar into ANTLR trees. assignmentExpr either
 * builds an ASSIGNMENT_EXP_NODE from a block, a token of type 78 and a recursive assignmentExpr,
 * or hands the input to channelCommunicationExpr. That method in turn either builds a
 * CHANNEL_COMMUNICATE_NODE, whose body is again an assignmentExpr, or hands the input to
 * serviceInvocationExpr. Both methods share the parser state. While backtracking they memoize by
 * start index, signal failure through state.failed instead of throwing, and build no trees. Only
 * outside backtracking do they add rewrite elements, record condition variables in VarRoleMapping
 * and pop their paraphrase. A RecognitionException in either method leaves it as an
 * OBLAVIK.Common.ParsingException carrying the offending token.
 */
using System;
using Antlr.Runtime;
using ITree = Antlr.Runtime.Tree.ITree;
using IToken = Antlr.Runtime.IToken;

namespace OBLAVIK.WS.LTS {
public partial class WSTreeParser : Parser {
    /// <summary>
    /// Returns retval, whose Tree, Start and Stop describe the matched span; the assignment
    /// alternative recurses on its right side, so "a = b = c" nests as ASSIGNMENT_EXP_NODE(a,
    /// ASSIGNMENT_EXP_NODE(b, c)), making assignment right-associative.
    /// </summary>
    public WSTreeParser.assignmentExpr_return assignmentExpr() {
        WSTreeParser.assignmentExpr_return retval = new WSTreeParser.assignmentExpr_return();
        // The first token is captured before anything is consumed, so the token boundaries set at
        // the end cover the whole rule.
        retval.Start = input.LT(1);
        // The start index is the key under which this rule's outcome is memoized in the finally
        // block, and is checked on later backtracking attempts at the same position.
        int assignmentExpr_StartIndex = input.Index();
        Antlr.Runtime.Tree.CommonTree root_0 = null;
        IToken set_set79 = null;
        WSTreeParser.block_return b1 = default(WSTreeParser.block_return);
        WSTreeParser.assignmentExpr_return assignmentExpr80 = default(WSTreeParser.assignmentExpr_return);
        WSTreeParser.channelCommunicationExpr_return channelCommunicationExpr81 = default(WSTreeParser.channelCommunicationExpr_return);
        // These rewrite streams only collect sub-results during matching; the rewrite block later
        // pulls from them to assemble the output tree in its own order.
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_78 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(this.adaptor, "token 78");
        Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_assignmentExpr = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(this.adaptor, "rule assignmentExpr");
        Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_block = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(this.adaptor, "rule block");
        // The paraphrase stack supplies context text for error messages; the matching Pop further
        // down runs only on a completed parse outside backtracking.
        this.paraphrases.Push("in assignment process");
        try {
            // Rule index 37 identifies this rule in the memo table, so a backtracking pass that
            // already tried this position returns at once.
            if ((state.backtracking > 0) && this.AlreadyParsedRule(input, 37)) {
                return retval;
            }
            // WSTree.g:344:2: ( block '=' assignmentExpr -> ^( ASSIGNMENT_EXP_NODE block assignmentExpr ) |
            // channelCommunicationExpr )
            int alt12 = 2;
            // One token of lookahead decides the alternative: type 55 selects the block
            // assignment, and the listed types select the channel-communication path.
            int LA12_0 = this.input.LA(1);
            if ((LA12_0 == 55)) {
                alt12 = 1;
            } else if ((LA12_0 == ID) || (LA12_0 == 70) || (LA12_0 == 103) || (LA12_0 == 108) || (LA12_0 == T__110) || (LA12_0 == T__111)) {
                alt12 = 2;
            } else {
                // While backtracking, a mismatch only sets state.failed so the caller can try
                // another path; no exception is raised.
                if (state.backtracking > 0) {
                    state.failed = true;
                    return retval;
                }
                // Outside backtracking the exception is caught below and turned into a
                // ParsingException.
                NoViableAltException nvae = new NoViableAltException("", 67, 0, this.input);
                throw nvae;
            }
            switch (alt12) {
                case 1:
                    // WSTree.g:345:2: block '=' assignmentExpr
                {
                    // PushFollow records the follow set for error recovery while block runs;
                    // decrementing followingStackPointer right after the call pops it, and the
                    // pair must stay balanced.
                    this.PushFollow(FOLLOW_block_in_assignmentExpr2630);
                    b1 = block();
                    state.followingStackPointer--;
                    // Each sub-match is followed by this check, because during backtracking a
                    // failure is reported only through state.failed.
                    if (state.failed) {
                        return retval;
                    }
                    // Trees are only collected outside backtracking, since speculative passes
                    // discard their results.
                    if ((state.backtracking == 0)) {
                        stream_block.Add(b1.Tree);
                    }
                    // Per the rule comment above, type 78 is the '=' between the block and the
                    // right-hand side.
                    set_set79 = ((IToken)(this.Match(this.input, 78, FOLLOW_78_in_assignmentExpr2632)));
                    if (state.failed) {
                        return retval;
                    }
                    if ((state.backtracking == 0)) {
                        stream_78.Add(set_set79);
                    }
                    this.PushFollow(FOLLOW_assignmentExpr_in_assignmentExpr2634);
                    // Recursing here is what lets chained assignments nest to the right.
                    assignmentExpr80 = this.assignmentExpr();
                    state.followingStackPointer--;
                    if (state.failed) {
                        return retval;
                    }
                    if ((state.backtracking == 0)) {
                        stream_assignmentExpr.Add(assignmentExpr80.Tree);
                    }
                    if ((state.backtracking == 0)) {
                        // AST REWRITE
                        // elements: block, assignmentExpr
                        // token labels: 
                        // rule labels: retval
                        // token list labels: 
                        // rule list labels: 
                        // wildcard labels: 
                        retval.Tree = root_0;
                        Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_retval = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(this.adaptor, "rule retval", (retval != null) ? retval.Tree : null);
                        // A fresh nil root replaces the one built during matching, so only the
                        // rewritten shape is returned.
                        root_0 = ((Antlr.Runtime.Tree.CommonTree)(this.adaptor.GetNilNode()));
                        // 346:3: -> ^( ASSIGNMENT_EXP_NODE block assignmentExpr )
                        {
                            // WSTree.g:346:6: ^( ASSIGNMENT_EXP_NODE block assignmentExpr )
                            {
                                Antlr.Runtime.Tree.CommonTree root_1 = ((Antlr.Runtime.Tree.CommonTree)(this.adaptor.GetNilNode()));
                                // BecomeRoot makes the new ASSIGNMENT_EXP_NODE the parent of the
                                // nil placeholder, giving a real root to attach children to.
                                root_1 = ((Antlr.Runtime.Tree.CommonTree)(this.adaptor.BecomeRoot(((Antlr.Runtime.Tree.CommonTree)(this.adaptor.Create(ASSIGNMENT_EXP_NODE, "ASSIGNMENT_EXP_NODE"))), root_1)));
                                // The child order is fixed: the target block comes first and the
                                // assigned expression second; tree walkers depend on that order.
                                this.adaptor.AddChild(root_1, stream_block.NextTree());
                                this.adaptor.AddChild(root_1, stream_assignmentExpr.NextTree());
                                this.adaptor.AddChild(root_0, root_1);
                            }
                            retval.Tree = root_0;
                            retval.Tree = root_0;
                            
                        }
                    }
                }
                    break;
                case 2:
                    // WSTree.g:348:2: channelCommunicationExpr
                {
                    // The pass-through alternative wraps the channelCommunicationExpr tree in a
                    // nil root, which post-processing below collapses to the child itself.
                    root_0 = ((Antlr.Runtime.Tree.CommonTree)(this.adaptor.GetNilNode()));
                    this.PushFollow(FOLLOW_channelCommunicationExpr_in_assignmentExpr2650);
                    channelCommunicationExpr81 = this.channelCommunicationExpr();
                    state.followingStackPointer--;
                    if (state.failed) {
                        return retval;
                    }
                    if ((state.backtracking == 0)) {
                        adaptor.AddChild(root_0, channelCommunicationExpr81.Tree);
                    }
                }
                    break;
            }
            // LT(-1) is the last token consumed, marking the end of the span.
            retval.Stop = this.input.LT(-1);
            if ((state.backtracking == 0)) {
                // RulePostProcessing collapses a nil root with one child into that child, so
                // callers receive the bare node.
                retval.Tree = ((Antlr.Runtime.Tree.CommonTree)(this.adaptor.RulePostProcessing(root_0)));
                this.adaptor.SetTokenBoundaries(retval.Tree, ((IToken)(retval.Start)), ((IToken)(retval.Stop)));
            }
            if ((state.backtracking == 0)) {
                this.paraphrases.Pop();
            }
        }
        catch (RecognitionException exc) {
            // Recognition errors are re-thrown as ParsingException with a readable message and the
            // offending token for location reporting.
            string errorMessage = GetErrorMessage(exc, tokenNames);
            throw new OBLAVIK.Common.ParsingException(errorMessage, exc.Token);
        }
        finally {
            // Only backtracking passes memoize, recording success or failure at the start index
            // for rule 37.
            if ((state.backtracking > 0)) {
                this.Memoize(this.input, 37, assignmentExpr_StartIndex);
            }
        }
        return retval;
    }
    /// <summary>
    /// Matches a labelled channel communication (a name token, type 70, caller ID, type 67, callee
    /// ID, type 67, message ID, optional '^' conditions, type 71, type 78, then an assignmentExpr)
    /// or falls through to serviceInvocationExpr; condition variables are registered in
    /// VarRoleMapping against the callee.
    /// </summary>
    public WSTreeParser.channelCommunicationExpr_return channelCommunicationExpr() {
        WSTreeParser.channelCommunicationExpr_return retval = new WSTreeParser.channelCommunicationExpr_return();
        retval.Start = input.LT(1);
        int channelCommunicationExpr_StartIndex = input.Index();
        Antlr.Runtime.Tree.CommonTree root_0 = null;
        IToken caller = null;
        IToken name = null;
        IToken callee = null;
        IToken msg = null;
        IToken char_literal83 = null;
        IToken string_literal84 = null;
        IToken string_literal85 = null;
        IToken char_literal86 = null;
        IToken set_set87 = null;
        WSTreeParser.conditionalOrExpression_return conditionalOrExpression84 = default(WSTreeParser.conditionalOrExpression_return);
        WSTreeParser.assignmentExpr_return assignmentExpr89 = default(WSTreeParser.assignmentExpr_return);
        WSTreeParser.serviceInvocationExpr_return serviceInvocationExpr90 = default(WSTreeParser.serviceInvocationExpr_return);
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_67 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(this.adaptor, "token 67");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_78 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(this.adaptor, "token 78");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_82 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(this.adaptor, "token 82");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_ID = new Antlr.Runtime.Tree.RewriteRuleTokenStream(this.adaptor, "token ID");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_70 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(this.adaptor, "token 70");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_71 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(this.adaptor, "token 71");
        Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_assignmentExpr = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(this.adaptor, "rule assignmentExpr");
        Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_conditionalOrExpression = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(this.adaptor, "rule conditionalOrExpression");
        this.paraphrases.Push("in channel communication process");
        try {
            // Rule index 38 identifies this rule in the memo table.
            if ((state.backtracking > 0) && this.AlreadyParsedRule(input, 38)) {
                return retval;
            }
            int alt14 = 2;
            int LA14_0 = this.input.LA(1);
            // Both alternatives can begin with ID, so one token cannot decide; the syntactic
            // predicate synpred111_WSTree speculatively tries the first alternative and picks it
            // only if it would succeed.
            if ((LA14_0 == ID)) {
                int LA14_2 = this.input.LA(2);
                if ((this.synpred111_WSTree())) {
                    alt14 = 1;
                } else {
                    alt14 = 2;
                }
            }
            else if ((LA14_0 == 70) || (LA14_0 == 103) || (LA14_0 == 108) || (LA14_0 == T__110) || (LA14_0 == T__111)) {
                // These token types can only start a service invocation, so no predicate is
                // needed.
                alt14 = 2;
            }
            else {
                if (state.backtracking > 0) {
                    state.failed = true;
                    return retval;
                }
                NoViableAltException nvae = new NoViableAltException("", 69, 0, this.input);
                throw nvae;
            }
            switch (alt14) {
                case 1:
                {
                    // The four ID matches fill the name, caller, callee and msg labels in that
                    // order; the rewrite reads them back through separate labelled streams, not
                    // through stream_ID.
                    name = ((IToken)(this.Match(this.input, ID, FOLLOW_ID_in_channelCommunicationExpr2696)));
                    if (state.failed) {
                        return retval;
                    }
                    if ((state.backtracking == 0)) {
                        stream_ID.Add(name);
                    }
                    char_literal83 = ((IToken)(this.Match(this.input, 70, FOLLOW_70_in_channelCommunicationExpr2698)));
                    if (state.failed) {
                        return retval;
                    }
                    if ((state.backtracking == 0)) {
                        stream_70.Add(char_literal83);
                    }
                    caller = ((IToken)(this.Match(this.input, ID, FOLLOW_ID_in_channelCommunicationExpr2702)));
                    if (state.failed) {
                        return retval;
                    }
                    if ((state.backtracking == 0)) {
                        stream_ID.Add(caller);
                    }
                    string_literal84 = ((IToken)(this.Match(this.input, T__67, FOLLOW_67_in_channelCommunicationExpr2704)));
                    if (state.failed) {
                        return retval;
                    }
                    if ((state.backtracking == 0)) {
                        stream_67.Add(string_literal84);
                    }
                    callee = ((IToken)(this.Match(this.input, ID, FOLLOW_ID_in_channelCommunicationExpr2708)));
                    if (state.failed) {
                        return retval;
                    }
                    if ((state.backtracking == 0)) {
                        stream_ID.Add(callee);
                    }
                    string_literal85 = ((IToken)(this.Match(this.input, T__67, FOLLOW_67_in_channelCommunicationExpr2710)));
                    if (state.failed) {
                        return retval;
                    }
                    if ((state.backtracking == 0)) {
                        stream_67.Add(string_literal85);
                    }
                    msg = ((IToken)(this.Match(this.input, ID, FOLLOW_ID_in_channelCommunicationExpr2714)));
                    if (state.failed) {
                        return retval;
                    }
                    if ((state.backtracking == 0)) {
                        stream_ID.Add(msg);
                    }
                    // WSTree.g:352:83: ( '^' conditionalOrExpression )*
                    for (; ; ) {
                        int alt13 = 2;
                        int LA13_0 = this.input.LA(1);
                        if ((LA13_0 == 82)) {
                            alt13 = 1;
                        }
                        if (alt13 != 1) {
                            break;
                        }
                        // WSTree.g:352:84: '^' conditionalOrExpression
                        char_literal86 = ((IToken)(this.Match(this.input, 82, FOLLOW_82_in_channelCommunicationExpr2720)));
                        if (state.failed) {
                            return retval;
                        }
                        if ((state.backtracking == 0)) {
                            stream_82.Add(char_literal86);
                        }
                        this.PushFollow(FOLLOW_conditionalOrExpression_in_channelCommunicationExpr2724);
                        // Each condition is a full conditionalOrExpression, and its trees are kept
                        // in source order for the rewrite.
                        conditionalOrExpression84 = this.conditionalOrExpression();
                        state.followingStackPointer--;
                        if (state.failed) {
                            return retval;
                        }
                        if ((state.backtracking == 0)) {
                            stream_conditionalOrExpression.Add(conditionalOrExpression84.Tree);
                        }
                        if ((state.backtracking == 0)) {
                            // Only a condition whose tree root has token type 9 registers a
                            // variable; the variable name is the text of the condition's first
                            // token.
                            if ((((Antlr.Runtime.Tree.ITree)(conditionalOrExpression84.Tree)).Type == 9)) {
                                string var = ((conditionalOrExpression84.Start as Antlr.Runtime.CommonToken)).Text;
                                // A variable name may be registered only once across channel
                                // communications; for example, with callee "Bank", "x" is stored
                                // as "Bank.", and a second use of "x" fails with "x is used in
                                // channel communication Bank, please choose another name!".
                                if (this.VarRoleMapping.ContainsKey(var)) {
                                    throw new OBLAVIK.Common.ParsingException(var + " is used in channel communication " + this.VarRoleMapping[var].TrimEnd('.') + ", please choose another name!", name);
                                }
                                else {
                                    // The stored value is the callee text with a trailing dot
                                    // appended; the error message above trims that dot back off.
                                    this.VarRoleMapping.Add(var, (callee.Text + "."));
                                }
                            }
                        }
                    }
                    // The type 71 token closes the header after the last condition, and type 78
                    // then introduces the continuing assignmentExpr.
                    IToken char_literal87 = ((IToken)(this.Match(this.input, 71, FOLLOW_71_in_channelCommunicationExpr2733)));
                    if (state.failed) {
                        return retval;
                    }
                    if ((state.backtracking == 0)) {
                        stream_71.Add(char_literal87);
                    }
                    set_set87 = ((IToken)(this.Match(this.input, 78, FOLLOW_78_in_channelCommunicationExpr2735)));
                    if (state.failed) {
                        return retval;
                    }
                    if ((state.backtracking == 0)) {
                        stream_78.Add(set_set87);
                    }
                    this.PushFollow(FOLLOW_assignmentExpr_in_channelCommunicationExpr2737);
                    // The body is parsed by assignmentExpr, so a communication can be followed by
                    // assignments or further communications.
                    assignmentExpr89 = this.assignmentExpr();
                    state.followingStackPointer--;
                    if (state.failed) {
                        return retval;
                    }
                    if ((state.backtracking == 0)) {
                        stream_assignmentExpr.Add(assignmentExpr89.Tree);
                    }
                    if ((state.backtracking == 0)) {
                        // AST REWRITE
                        // elements: conditionalOrExpression, assignmentExpr, msg, name, callee, caller
                        // token labels: callee, msg, name, caller
                        // rule labels: retval
                        // token list labels: 
                        // rule list labels: 
                        // wildcard labels: 
                        retval.Tree = root_0;
                        // Each labelled stream wraps exactly one token, so each NextNode call
                        // below yields that token's node once.
                        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_caller = new Antlr.Runtime.Tree.RewriteRuleTokenStream(this.adaptor, "token caller", caller);
                        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_name = new Antlr.Runtime.Tree.RewriteRuleTokenStream(this.adaptor, "token name", name);
                        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_callee = new Antlr.Runtime.Tree.RewriteRuleTokenStream(this.adaptor, "token callee", callee);
                        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_msg = new Antlr.Runtime.Tree.RewriteRuleTokenStream(this.adaptor, "token msg", msg);
                        Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_retval = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(this.adaptor, "rule retval", (retval != null) ? retval.Tree : null);
                        root_0 = ((Antlr.Runtime.Tree.CommonTree)(this.adaptor.GetNilNode()));
                        // 355:3: -> ^( CHANNEL_COMMUNICATE_NODE name caller callee msg ( conditionalOrExpression )* assignmentExpr )
                        {
                            // WSTree.g:356:4: ^( CHANNEL_COMMUNICATE_NODE name caller callee msg ( conditionalOrExpression )*
                            // assignmentExpr )
                            {
                                Antlr.Runtime.Tree.CommonTree root_1 = ((Antlr.Runtime.Tree.CommonTree)(this.adaptor.GetNilNode()));
                                // The CHANNEL_COMMUNICATE_NODE becomes the parent of every part of
                                // the communication.
                                root_1 = ((Antlr.Runtime.Tree.CommonTree)(this.adaptor.BecomeRoot(((Antlr.Runtime.Tree.CommonTree)(this.adaptor.Create(CHANNEL_COMMUNICATE_NODE, "CHANNEL_COMMUNICATE_NODE"))), root_1)));
                                {
                                    // Children go in fixed order: name, caller, callee, msg, then
                                    // every condition in source order, then the body; with two
                                    // conditions the node gets seven children.
                                    adaptor.AddChild(root_1, stream_name.NextNode());
                                    adaptor.AddChild(root_1, stream_caller.NextNode());
                                    adaptor.AddChild(root_1, stream_callee.NextNode());
                                    adaptor.AddChild(root_1, stream_msg.NextNode());
                                    // WSTree.g:357:4: ( conditionalOrExpression )*
                                    while (stream_conditionalOrExpression.HasNext()) {
                                        adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());
                                    }
                                    // Reset rewinds the stream after draining, in line with the (
                                    // conditionalOrExpression )* rewrite element.
                                    stream_conditionalOrExpression.Reset();
                                    // The body subtree is always last, after any conditions.
                                    adaptor.AddChild(root_1, stream_assignmentExpr.NextTree());
                                }
                                this.adaptor.AddChild(root_0, root_1);
                            }
                            retval.Tree = root_0;
                            retval.Tree = root_0;
                            
                        }
                    }
                }
                    break;
                case 2:
                    // WSTree.g:359:2: serviceInvocationExpr
                {
                    // The fallback alternative passes the serviceInvocationExpr tree through
                    // unchanged under a nil root that post-processing collapses.
                    root_0 = ((Antlr.Runtime.Tree.CommonTree)(this.adaptor.GetNilNode()));
                    this.PushFollow(FOLLOW_serviceInvocationExpr_in_channelCommunicationExpr2765);
                    serviceInvocationExpr90 = this.serviceInvocationExpr();
                    state.followingStackPointer--;
                    if (state.failed) {
                        return retval;
                    }
                    if ((state.backtracking == 0)) {
                        adaptor.AddChild(root_0, serviceInvocationExpr90.Tree);
                    }
                }
                    break;
            }
            // The span ends at the last consumed token, and the boundaries set below cover the
            // whole communication or invocation.
            retval.Stop = this.input.LT(-1);
            if ((state.backtracking == 0)) {
                // Post-processing unwraps the nil root so the caller receives the
                // CHANNEL_COMMUNICATE_NODE or the invocation tree directly.
                retval.Tree = ((Antlr.Runtime.Tree.CommonTree)(this.adaptor.RulePostProcessing(root_0)));
                this.adaptor.SetTokenBoundaries(retval.Tree, ((IToken)(retval.Start)), ((IToken)(retval.Stop)));
            }
            if ((state.backtracking == 0)) {
                this.paraphrases.Pop();
            }
        }
        catch (RecognitionException exc) {
            // As in assignmentExpr, recognition errors surface as ParsingException with the
            // offending token.
            string errorMessage = GetErrorMessage(exc, tokenNames);
            throw new OBLAVIK.Common.ParsingException(errorMessage, exc.Token);
        }
        finally {
            if ((state.backtracking > 0)) {
                // Backtracking passes record this rule's outcome under index 38 so a repeated
                // attempt at the same start index returns at once.
                this.Memoize(this.input, 38, channelCommunicationExpr_StartIndex);
            }
        }
        return retval;
    }
}
}
