/*
 * Parses the for-loop construct of the NC language into tree nodes with a backtracking, memoizing
 * ANTLR parser. forExpr reads token 89, token 62, an optional initializer list, token 75, an
 * optional condition, token 75, an optional post list and token 63. It then takes either one
 * function block (the short form) or token 64, one or more blocks and token 65 (the long form),
 * and rewrites the result into FOR_EXPR_SHORT_NODE or FOR_EXPR_LONG_NODE. forPreListExpr parses
 * the initializer as a declaration or an assignment by looking ahead up to two tokens. Both
 * methods share the parser state (backtracking depth, the failed flag, the follow stack and memo
 * entries keyed by rule numbers 25 and 26), and when not speculating they turn recognition errors
 * into NCParsingException.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;
using StringList = System.Collections.Generic.List<string>;
using System.Collections;
using IList = System.Collections.IList;
using ArrayList = System.Collections.ArrayList;
using Antlr.Runtime.Misc;
using Antlr.Runtime.Tree;
using Stack = System.Collections.Generic.Stack<object>;
namespace OBLAVIK.NC.LTS.NCAST {
public partial class NCCompTreeParser : Parser {
    /// <summary>
    /// Returns the parsed loop in retval.Tree, with Start and Stop marking its first and last
    /// tokens. While backtracking (state.backtracking &gt; 0) it builds no tree and reports a
    /// mismatch by setting state.failed and returning, so speculative callers can try it without
    /// exceptions.
    /// </summary>
    public NCCompTreeParser.forExpr_return forExpr() {   
        NCCompTreeParser.forExpr_return retval = new NCCompTreeParser.forExpr_return();
        retval.Start = input.LT(1);
        // The start index is kept for the Memoize call in the finally block, so a later
        // speculative attempt at this same position can be answered by AlreadyParsedRule.
        int forExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal112 = null;
        IToken char_literal113 = null;
        IToken char_literal115 = null;
        IToken char_literal116 = null;
        IToken char_literal118 = null;
        IToken string_literal124 = null;
        IToken char_literal125 = null;
        IToken char_literal126 = null;
        IToken char_literal127 = null;
        IToken char_literal128 = null;
        IToken char_literal129 = null;
        IToken char_literal130 = null;
        // Collects every block tree of the long form in source order; it stays null until the
        // first block is parsed and later feeds the f12 rewrite stream.
        IList list_f02 = null;
        NCCompTreeParser.forPreListExpr_return forPreListExpr114 = default(NCCompTreeParser.forPreListExpr_return);

        NCCompTreeParser.mathExpr_return mathExpr117 = default(NCCompTreeParser.mathExpr_return);

        NCCompTreeParser.forPostListExpr_return forPostListExpr120 = default(NCCompTreeParser.forPostListExpr_return);

        NCCompTreeParser.funcBlockExpr_return f02 = default(NCCompTreeParser.funcBlockExpr_return);

        NCCompTreeParser.forPreListExpr_return forPreListExpr123 = default(NCCompTreeParser.forPreListExpr_return);

        NCCompTreeParser.mathExpr_return mathExpr126 = default(NCCompTreeParser.mathExpr_return);

        NCCompTreeParser.forPostListExpr_return forPostListExpr127 = default(NCCompTreeParser.forPostListExpr_return);

        NCCompTreeParser.funcBlockExpr_return funcBlockExpr128 = default(NCCompTreeParser.funcBlockExpr_return);


        // Rewrite streams buffer matched tokens and subtrees for the tree rewrite; they are filled
        // only when backtracking is 0, because no tree is built during speculation.
        RewriteRuleTokenStream stream_64 = new RewriteRuleTokenStream(adaptor, "token 64");
        RewriteRuleTokenStream stream_65 = new RewriteRuleTokenStream(adaptor, "token 65");
        RewriteRuleTokenStream stream_62 = new RewriteRuleTokenStream(adaptor, "token 62");
        RewriteRuleTokenStream stream_63 = new RewriteRuleTokenStream(adaptor, "token 63");
        RewriteRuleTokenStream stream_75 = new RewriteRuleTokenStream(adaptor, "token 75");
        RewriteRuleTokenStream stream_89 = new RewriteRuleTokenStream(adaptor, "token 89");
        RewriteRuleSubtreeStream stream_mathExpr = new RewriteRuleSubtreeStream(adaptor, "rule mathExpr");
        RewriteRuleSubtreeStream stream_forPostListExpr = new RewriteRuleSubtreeStream(adaptor, "rule forPostListExpr");
        RewriteRuleSubtreeStream stream_forPreListExpr = new RewriteRuleSubtreeStream(adaptor, "rule forPreListExpr");
        RewriteRuleSubtreeStream stream_funcBlockExpr = new RewriteRuleSubtreeStream(adaptor, "rule funcBlockExpr");
        // Context text pushed here is popped near the end of the rule on the non-backtracking
        // path.
        paraphrases.Push(" in for expr");
        try
        {
            try
            {
                // During speculation, if rule 25 was already tried at this input index, the
                // recorded outcome is reused instead of parsing again.
                if (state.backtracking > 0 && AlreadyParsedRule(input, 25))
                {
                    return retval;
                }
                int alt22 = 2;
                int LA22_0 = input.LA(1);

                // Both forms begin with token 89, so one token of lookahead cannot choose between
                // them; synpred7 and synpred8 speculatively try each form in turn, and the first
                // that succeeds wins, so the short form is preferred whenever both could match.
                if ((LA22_0 == 89))
                {
                    int LA22_1 = input.LA(2);

                    if ((synpred7_NCCompTree()))
                    {
                        alt22 = 1;
                    }
                    else if ((synpred8_NCCompTree()))
                    {
                        alt22 = 2;
                    }
                    else
                    {
                        // Neither form fits: while speculating, the failure is flagged so an outer
                        // attempt can try other input; otherwise NoViableAltException is thrown
                        // and converted below into NCParsingException.
                        if (state.backtracking > 0)
                        {
                            state.failed = true; return retval;
                        }
                        NoViableAltException nvae_d22s1 =
                            new NoViableAltException("", 52, 1, input);

                        throw nvae_d22s1;
                    }
                }
                else
                {
                    // Any first token other than 89 is rejected the same way.
                    if (state.backtracking > 0)
                    {
                        state.failed = true; return retval;
                    }
                    NoViableAltException nvae_d22s0 =
                        new NoViableAltException("", 52, 0, input);

                    throw nvae_d22s0;
                }
                switch (alt22)
                {
                    case 1:
                        {
                            // After every Match the failed flag is checked, because a mismatch
                            // during backtracking sets state.failed instead of throwing.
                            string_literal112 = (IToken)Match(input, 89, FOLLOW_89_in_forExpr2136); if (state.failed) return retval;
                            if (state.backtracking == 0) stream_89.Add(string_literal112);

                            char_literal113 = (IToken)Match(input, 62, FOLLOW_62_in_forExpr2138); if (state.failed) return retval;
                            if (state.backtracking == 0) stream_62.Add(char_literal113);

                            int alt19 = 2;
                            int LA19_0 = input.LA(1);

                            // The initializer is optional and is entered only on VAR, T__82 or
                            // T__100..T__106, which are the same first tokens that forPreListExpr
                            // accepts.
                            if ((LA19_0 == VAR || LA19_0 == T__82 || (LA19_0 >= T__100 && LA19_0 <= T__106)))
                            {
                                alt19 = 1;
                            }
                            switch (alt19)
                            {
                                case 1:
                                    {
                                        // PushFollow saves the follow set used for error recovery,
                                        // and the decrement after the call pops it again; the two
                                        // must stay paired.
                                        PushFollow(FOLLOW_forPreListExpr_in_forExpr2142);
                                        forPreListExpr114 = forPreListExpr();
                                        state.followingStackPointer--;
                                        if (state.failed) return retval;
                                        if (state.backtracking == 0) stream_forPreListExpr.Add(forPreListExpr114.Tree);

                                    } break;

                            }

                            char_literal115 = (IToken)Match(input, 75, FOLLOW_75_in_forExpr2145); if (state.failed) return retval;
                            if (state.backtracking == 0) stream_75.Add(char_literal115);

                            int alt20 = 2;
                            int LA20_0 = input.LA(1);

                            // The condition is optional and is entered when the next token lies in
                            // the VAR..BOOL range or is T__62.
                            if (((LA20_0 >= VAR && LA20_0 <= BOOL) || LA20_0 == T__62))
                            {
                                alt20 = 1;
                            }
                            switch (alt20)
                            {
                                case 1:
                                    {
                                        PushFollow(FOLLOW_mathExpr_in_forExpr2149);
                                        mathExpr117 = mathExpr();
                                        state.followingStackPointer--;
                                        if (state.failed) return retval;
                                        if (state.backtracking == 0) stream_mathExpr.Add(mathExpr117.Tree);

                                    } break;

                            }

                            // The second token 75 is required even when the condition is absent,
                            // so 89 62 75 75 63 followed by a block is a valid short loop with no
                            // initializer, condition or post list.
                            char_literal116 = (IToken)Match(input, 75, FOLLOW_75_in_forExpr2152); if (state.failed) return retval;
                            if (state.backtracking == 0) stream_75.Add(char_literal116);

                            int alt21 = 2;
                            int LA21_0 = input.LA(1);

                            // The post list is optional and is entered on VAR or T__83..T__85.
                            if ((LA21_0 == VAR || (LA21_0 >= T__83 && LA21_0 <= T__85)))
                            {
                                alt21 = 1;
                            }
                            switch (alt21)
                            {
                                case 1:
                                    {
                                        PushFollow(FOLLOW_forPostListExpr_in_forExpr2156);
                                        forPostListExpr120 = forPostListExpr();
                                        state.followingStackPointer--;
                                        if (state.failed) return retval;
                                        if (state.backtracking == 0) stream_forPostListExpr.Add(forPostListExpr120.Tree);

                                    } break;

                            }

                            char_literal118 = (IToken)Match(input, 63, FOLLOW_63_in_forExpr2159); if (state.failed) return retval;
                            if (state.backtracking == 0) stream_63.Add(char_literal118);

                            // The short form takes exactly one funcBlockExpr straight after token
                            // 63, with no token 64/65 wrapper.
                            PushFollow(FOLLOW_funcBlockExpr_in_forExpr2163);
                            f02 = funcBlockExpr();
                            state.followingStackPointer--;
                            if (state.failed) return retval;
                            if (state.backtracking == 0) stream_funcBlockExpr.Add(f02.Tree);

                            // Tree construction runs only when not speculating; during
                            // backtracking the rule just checks that the input matches.
                            if (state.backtracking == 0)
                            {
                                retval.Tree = root_0;
                                RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval != null ? retval.Tree : null);

                                // Each optional piece is wrapped in its own stream; a piece that
                                // was not parsed keeps its default null return, so its stream is
                                // empty and HasNext skips it.
                                RewriteRuleSubtreeStream stream_v1 = new RewriteRuleSubtreeStream(adaptor, "rule v1", forPreListExpr114 != null ? forPreListExpr114.Tree : null);

                                RewriteRuleSubtreeStream stream_m1 = new RewriteRuleSubtreeStream(adaptor, "rule m1", mathExpr117 != null ? mathExpr117.Tree : null);

                                RewriteRuleSubtreeStream stream_f01 = new RewriteRuleSubtreeStream(adaptor, "rule f01", forPostListExpr120 != null ? forPostListExpr120.Tree : null);

                                RewriteRuleSubtreeStream stream_f02 = new RewriteRuleSubtreeStream(adaptor, "rule f02", f02 != null ? f02.Tree : null);

                                // Builds ^(FOR_EXPR_SHORT_NODE init cond post block). Missing
                                // pieces are left out rather than kept as placeholders, so
                                // children are not positional: a loop with only a condition yields
                                // two children, the condition and then the block.
                                root_0 = (CommonTree)adaptor.GetNilNode();
                                // -> ^( FOR_EXPR_SHORT_NODE $v1 $m1 $f01 $f02)
                                {
                                    {
                                        CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                                        root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(FOR_EXPR_SHORT_NODE, "FOR_EXPR_SHORT_NODE"), root_1);

                                        if (stream_v1.HasNext())
                                        {
                                            adaptor.AddChild(root_1, stream_v1.NextTree());

                                        }
                                        // Each stream is reset after use, as the rewrite form
                                        // expects, before the next one is read.
                                        stream_v1.Reset();
                                        if (stream_m1.HasNext())
                                        {
                                            adaptor.AddChild(root_1, stream_m1.NextTree());

                                        }
                                        stream_m1.Reset();
                                        if (stream_f01.HasNext())
                                        {
                                            adaptor.AddChild(root_1, stream_f01.NextTree());

                                        }
                                        stream_f01.Reset();
                                        if (stream_f02.HasNext())
                                        {
                                            adaptor.AddChild(root_1, stream_f02.NextTree());

                                        }
                                        stream_f02.Reset();

                                        adaptor.AddChild(root_0, root_1);
                                    }

                                }

                                retval.Tree = root_0;retval.Tree = root_0;
                            }

                        } break;
                    case 2:
                        {
                            // The header of the long form is parsed exactly as in the short form,
                            // into separate variables.
                            string_literal124 = (IToken)Match(input, 89, FOLLOW_89_in_forExpr2241); if (state.failed) return retval;
                            if (state.backtracking == 0) stream_89.Add(string_literal124);

                            char_literal125 = (IToken)Match(input, 62, FOLLOW_62_in_forExpr2243); if (state.failed) return retval;
                            if (state.backtracking == 0) stream_62.Add(char_literal125);

                            int alt23 = 2;
                            int LA23_0 = input.LA(1);

                            if ((LA23_0 == VAR || LA23_0 == T__82 || (LA23_0 >= T__100 && LA23_0 <= T__106)))
                            {
                                alt23 = 1;
                            }
                            switch (alt23)
                            {
                                case 1:
                                    {
                                        PushFollow(FOLLOW_forPreListExpr_in_forExpr2247);
                                        forPreListExpr123 = forPreListExpr();
                                        state.followingStackPointer--;
                                        if (state.failed) return retval;
                                        if (state.backtracking == 0) stream_forPreListExpr.Add(forPreListExpr123.Tree);

                                    } break;

                            }

                            char_literal126 = (IToken)Match(input, 75, FOLLOW_75_in_forExpr2250); if (state.failed) return retval;
                            if (state.backtracking == 0) stream_75.Add(char_literal126);

                            int alt24 = 2;
                            int LA24_0 = input.LA(1);

                            if (((LA24_0 >= VAR && LA24_0 <= BOOL) || LA24_0 == T__62))
                            {
                                alt24 = 1;
                            }
                            switch (alt24)
                            {
                                case 1:
                                    {
                                        PushFollow(FOLLOW_mathExpr_in_forExpr2254);
                                        mathExpr126 = mathExpr();
                                        state.followingStackPointer--;
                                        if (state.failed) return retval;
                                        if (state.backtracking == 0) stream_mathExpr.Add(mathExpr126.Tree);

                                    } break;

                            }

                            char_literal127 = (IToken)Match(input, 75, FOLLOW_75_in_forExpr2257); if (state.failed) return retval;
                            if (state.backtracking == 0) stream_75.Add(char_literal127);

                            int alt25 = 2;
                            int LA25_0 = input.LA(1);

                            if ((LA25_0 == VAR || (LA25_0 >= T__83 && LA25_0 <= T__85)))
                            {
                                alt25 = 1;
                            }
                            switch (alt25)
                            {
                                case 1:
                                    {
                                        PushFollow(FOLLOW_forPostListExpr_in_forExpr2261);
                                        forPostListExpr127 = forPostListExpr();
                                        state.followingStackPointer--;
                                        if (state.failed) return retval;
                                        if (state.backtracking == 0) stream_forPostListExpr.Add(forPostListExpr127.Tree);

                                    } break;

                            }

                            char_literal128 = (IToken)Match(input, 63, FOLLOW_63_in_forExpr2264); if (state.failed) return retval;
                            if (state.backtracking == 0) stream_63.Add(char_literal128);

                            // Token 64 opens a body of one or more blocks, closed by token 65
                            // below.
                            char_literal129 = (IToken)Match(input, 64, FOLLOW_64_in_forExpr2266); if (state.failed) return retval;
                            if (state.backtracking == 0) stream_64.Add(char_literal129);

                            // cnt26 counts the blocks parsed, so the loop can tell an empty body
                            // from the normal end of the body.
                            int cnt26 = 0;
                            do
                            {
                                int alt26 = 2;
                                int LA26_0 = input.LA(1);

                                // These are the tokens that can start a funcBlockExpr: VAR, T__75,
                                // T__82..T__86, T__88..T__89 and T__100..T__106; the loop keeps
                                // parsing blocks while one of them comes next.
                                if ((LA26_0 == VAR || LA26_0 == T__75 || (LA26_0 >= T__82 && LA26_0 <= T__86) || (LA26_0 >= T__88 && LA26_0 <= T__89) || (LA26_0 >= T__100 && LA26_0 <= T__106)))
                                {
                                    alt26 = 1;
                                }


                                if (alt26 == 1)
                                {
                                    PushFollow(FOLLOW_funcBlockExpr_in_forExpr2271);
                                    funcBlockExpr128 = funcBlockExpr();
                                    state.followingStackPointer--;
                                    if (state.failed) return retval;
                                    if (state.backtracking == 0) stream_funcBlockExpr.Add(funcBlockExpr128.Tree);
                                    // Every block tree is added to list_f02 as well, and the
                                    // rewrite reads all blocks from that list.
                                    if (list_f02 == null) list_f02 = new ArrayList();
                                    list_f02.Add(funcBlockExpr128.Tree);

                                }
                                else
                                {
                                    // The loop ends at the first non-block token once at least one
                                    // block has been read. An empty body such as 64 directly
                                    // followed by 65 raises EarlyExitException, or sets the failed
                                    // flag when speculating.
                                    if (cnt26 >= 1) break;
                                    if (state.backtracking > 0) { state.failed = true; return retval; }
                                    EarlyExitException eee26 =
                                        new EarlyExitException(51, input);
                                    throw eee26;
                                }
                                cnt26++;
                            } while (true);

                            char_literal130 = (IToken)Match(input, 65, FOLLOW_65_in_forExpr2275); if (state.failed) return retval;
                            if (state.backtracking == 0) stream_65.Add(char_literal130);


                            if (state.backtracking == 0)
                            {
                                retval.Tree = root_0;
                                RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval != null ? retval.Tree : null);

                                RewriteRuleSubtreeStream stream_f11 = new RewriteRuleSubtreeStream(adaptor, "rule f11", forPostListExpr127 != null ? forPostListExpr127.Tree : null);

                                RewriteRuleSubtreeStream stream_v2 = new RewriteRuleSubtreeStream(adaptor, "rule v2", forPreListExpr123 != null ? forPreListExpr123.Tree : null);

                                RewriteRuleSubtreeStream stream_m2 = new RewriteRuleSubtreeStream(adaptor, "rule m2", mathExpr126 != null ? mathExpr126.Tree : null);

                                // The f12 stream is built from list_f02, so it yields every
                                // collected block in order.
                                RewriteRuleSubtreeStream stream_f12 = new RewriteRuleSubtreeStream(adaptor, "token f12", list_f02);
                                // Builds ^(FOR_EXPR_LONG_NODE init cond post block+). For example,
                                // a loop with an initializer, no condition, no post list and three
                                // blocks yields four children: the initializer and then the three
                                // blocks.
                                root_0 = (CommonTree)adaptor.GetNilNode();
                                // -> ^( FOR_EXPR_LONG_NODE $v2 $m2 $f11 ( $f12)+ )
                                {
                                    {
                                        CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                                        root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(FOR_EXPR_LONG_NODE, "FOR_EXPR_LONG_NODE"), root_1);

                                        if (stream_v2.HasNext())
                                        {
                                            adaptor.AddChild(root_1, stream_v2.NextTree());

                                        }
                                        stream_v2.Reset();
                                        if (stream_m2.HasNext())
                                        {
                                            adaptor.AddChild(root_1, stream_m2.NextTree());

                                        }
                                        stream_m2.Reset();
                                        if (stream_f11.HasNext())
                                        {
                                            adaptor.AddChild(root_1, stream_f11.NextTree());

                                        }
                                        stream_f11.Reset();
                                        // A while loop, rather than the single if used for the
                                        // other pieces, so that each collected block becomes a
                                        // child.
                                        while (stream_f12.HasNext())
                                        {
                                            adaptor.AddChild(root_1, stream_f12.NextTree());

                                        }
                                        stream_f12.Reset();

                                        adaptor.AddChild(root_0, root_1);
                                    }

                                }

                                retval.Tree = root_0;retval.Tree = root_0;
                            }

                        } break;

                }
                // Stop is the last token consumed, which is the closing 65 or the end of the
                // single block.
                retval.Stop = input.LT(-1);

                if (state.backtracking == 0)
                {

                    // RulePostProcessing collapses the nil root, so the returned tree is the FOR
                    // node itself; SetTokenBoundaries records the token range it covers.
                    retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
                    adaptor.SetTokenBoundaries(retval.Tree, (IToken)retval.Start, (IToken)retval.Stop);
                }
                if (state.backtracking == 0)
                {
                    paraphrases.Pop();
                }
            }

            catch (RecognitionException exc121)
            {
                // A recognition error is formatted with the token names and rethrown as
                // NCParsingException with a leading newline and the current FileName.
                string hdr121 = GetErrorMessage(exc121, tokenNames);
            

                
                throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n" + hdr121, FileName);
            }
        }
        finally
        {
            // The finally block runs on every exit path while speculating, so the outcome of rule
            // 25 at its start index is always recorded for reuse.
            if (state.backtracking > 0)
            {
                Memoize(input, 25, forExpr_StartIndex);

            }
        }
        return retval;
    }
    /// <summary>
    /// Parses a loop initializer as either a variable declaration or an assignment, and returns
    /// that single subtree after the nil root is collapsed.
    /// </summary>
    public NCCompTreeParser.forPreListExpr_return forPreListExpr() {   
        NCCompTreeParser.forPreListExpr_return retval = new NCCompTreeParser.forPreListExpr_return();
        retval.Start = input.LT(1);
        int forPreListExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        NCCompTreeParser.varDeclarationExpr_return varDeclarationExpr132 = default(NCCompTreeParser.varDeclarationExpr_return);

        NCCompTreeParser.forPreAssignExpr_return forPreAssignExpr133 = default(NCCompTreeParser.forPreAssignExpr_return);



        try
        {
            try
            {
                // Reuses an earlier speculative outcome for rule 26 at this index instead of
                // parsing again.
                if (state.backtracking > 0 && AlreadyParsedRule(input, 26))
                {
                    return retval;
                }
                int alt28 = 2;
                int LA28_0 = input.LA(1);

                // T__82 or T__100..T__106 always starts a declaration, so one token decides that
                // case.
                if ((LA28_0 == T__82 || (LA28_0 >= T__100 && LA28_0 <= T__106)))
                {
                    alt28 = 1;
                }
                else if ((LA28_0 == VAR))
                {
                    // A leading VAR is ambiguous, so a second token decides: VAR followed by T__76
                    // is an assignment, while VAR followed by VAR or POINTER is a declaration.
                    int LA28_2 = input.LA(2);

                    if ((LA28_2 == T__76))
                    {
                        alt28 = 2;
                    }
                    else if ((LA28_2 == VAR || LA28_2 == POINTER))
                    {
                        alt28 = 1;
                    }
                    else
                    {
                        // VAR followed by any other token fits neither form and fails, or throws
                        // when not speculating.
                        if (state.backtracking > 0)
                        {
                            state.failed = true; return retval;
                        }
                        NoViableAltException nvae_d28s2 =
                            new NoViableAltException("", 53, 2, input);

                        throw nvae_d28s2;
                    }
                }
                else
                {
                    // Any other first token also fails; forExpr only calls this rule on tokens
                    // from the accepted set.
                    if (state.backtracking > 0)
                    {
                        state.failed = true; return retval;
                    }
                    NoViableAltException nvae_d28s0 =
                        new NoViableAltException("", 53, 0, input);

                    throw nvae_d28s0;
                }
                switch (alt28)
                {
                    case 1:
                        {
                            // A nil root gathers the single child so that the post-processing step
                            // can return the child directly.
                            root_0 = (CommonTree)adaptor.GetNilNode();

                            PushFollow(FOLLOW_varDeclarationExpr_in_forPreListExpr2315);
                            varDeclarationExpr132 = varDeclarationExpr();
                            state.followingStackPointer--;
                            if (state.failed) return retval;
                            // The declaration subtree is attached only when not speculating.
                            if (state.backtracking == 0) adaptor.AddChild(root_0, varDeclarationExpr132.Tree);

                        } break;
                    case 2:
                        {
                            root_0 = (CommonTree)adaptor.GetNilNode();

                            PushFollow(FOLLOW_forPreAssignExpr_in_forPreListExpr2320);
                            forPreAssignExpr133 = forPreAssignExpr();
                            state.followingStackPointer--;
                            if (state.failed) return retval;
                            // The assignment subtree is attached only when not speculating.
                            if (state.backtracking == 0) adaptor.AddChild(root_0, forPreAssignExpr133.Tree);

                        } break;

                }
                retval.Stop = input.LT(-1);

                if (state.backtracking == 0)
                {

                    // Collapses the nil root and records the covered token range on the result.
                    retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
                    adaptor.SetTokenBoundaries(retval.Tree, (IToken)retval.Start, (IToken)retval.Stop);
                }
            }

            catch (RecognitionException exc132)
            {
                string hdr132 = GetErrorMessage(exc132, tokenNames);
            

                
                // Recognition errors are reported like forExpr's, as NCParsingException tagged
                // with FileName.
                throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n" + hdr132, FileName);
            }
        }
        finally
        {
            if (state.backtracking > 0)
            {
                // Records the outcome of rule 26 at its start index whenever the rule ran
                // speculatively.
                Memoize(input, 26, forPreListExpr_StartIndex);

            }
        }
        return retval;
    }}
}
