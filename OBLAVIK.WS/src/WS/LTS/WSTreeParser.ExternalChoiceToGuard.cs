/*
 * Parses three levels of the process grammar with the ANTLR runtime and builds their ASTs. An
 * external choice calls sequentialExpr, which calls guardExpr for each ';'-separated step, and
 * guardExpr hands its body to assignmentExpr. Each method peeks at lookahead tokens to pick an
 * alternative and collects child results. It then either rewrites them into a new subtree (a '+'
 * node, EXTERNAL_CHOICE_NODE or GUARD_NODE) or passes them through. All three share the parser's
 * input, state, adaptor and paraphrases fields: while state.backtracking is above zero they build
 * no trees, signal failure through state.failed, and memoize outcomes under rule indexes 34, 35
 * and 36.
 */
using System;
using Antlr.Runtime;

using Antlr.Runtime.Tree;
using OBLAVIK.Common;

namespace OBLAVIK.WS.LTS {

public partial class WSTreeParser : Parser {

    // $ANTLR start "externalChoiceExpr"
    // externalChoiceExpr : ( p= sequentialExpr ( ( '+' sequentialExpr )+ -> ^( '+' ( sequentialExpr )+ ) | -> $p ) | '+' paralDef ( ';' paralDef )* '|' interleaveExpr -> ^( EXTERNAL_CHOICE_NODE ( paralDef )+ interleaveExpr ) );
    public externalChoiceExpr_return externalChoiceExpr() {
        // Accepts either a '+'-joined chain of sequential expressions or a leading-'+' form that
        // lists paralDef items before '|' and an interleaveExpr. For example, "a + b + c" yields
        // ^('+' a b c), a lone "a" yields a's own tree, and "+ p1 ; p2 | q" yields
        // ^(EXTERNAL_CHOICE_NODE p1 p2 q).
        externalChoiceExpr_return retval = new externalChoiceExpr_return();
        // The start token, together with the Stop token set after parsing, gives the token range
        // recorded on the finished tree.
        retval.Start = input.LT(1);
        // The input position at entry is the key under which the finally block memoizes this
        // attempt.
        int externalChoiceExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_Literal39 = null;
        IToken char_Literal41 = null;
        IToken char_Literal43 = null;
        IToken char_Literal45 = null;
        sequentialExpr_return sequentialExpr38 = default(sequentialExpr_return);

        sequentialExpr_return sequentialExpr40 = default(sequentialExpr_return);

        paralDef_return paralDef42 = default(paralDef_return);

        paralDef_return paralDef44 = default(paralDef_return);

        interleaveExpr_return interleaveExpr46 = default(interleaveExpr_return);


        // These streams collect matched tokens and subtrees only when not backtracking; the AST
        // rewrite blocks later drain them in order to assemble the output tree.
        RewriteRuleTokenStream stream_107 = new RewriteRuleTokenStream(adaptor,"token 107");
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream(adaptor,"token 72");
        RewriteRuleSubtreeStream stream_paralDef = new RewriteRuleSubtreeStream(adaptor,"rule paralDef");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
        RewriteRuleSubtreeStream stream_sequentialExpr = new RewriteRuleSubtreeStream(adaptor,"rule sequentialExpr");
        // Pushes a phrase describing the current context onto the shared paraphrases stack while
        // this rule runs.
        paraphrases.Push("in external choice process");
        try 
    	{
        	// During backtracking, a rule already tried at this input position returns at once,
        	// using the memo entry recorded under rule index 34, the same index Memoize uses in
        	// finally.
        	if ( (state.backtracking > 0) && AlreadyParsedRule(input, 34) ) 
        	{
        	    return retval; 
        	}
            // The first token picks the alternative. Tokens that can start a guardExpr select the
            // sequential chain. Token 72, the '+' in the rule comment, selects the leading-'+'
            // form.
            int alt17 = 2;
            switch ( input.LA(1) ) 
            {
            case ID:
            case 55:
            case 59:
            case 70:
            case 103:
            case 108:
            case T__110:
            case T__111:
            	{
                alt17 = 1;
                }
                break;
            case 72:
            	{
                alt17 = 2;
                }
                break;
            default:
            	{
                // While backtracking, an unexpected token only marks failure and returns, so an
                // enclosing speculative parse can try something else. Otherwise a
                // NoViableAltException is thrown and converted in the catch below.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d17s0 =
                    new NoViableAltException("", 64, 0, input);

                throw nvae_d17s0;
            }
            }

            switch (alt17) 
            {
                case 1 :
                    // p= sequentialExpr ( ( '+' sequentialExpr )+ -> ^( '+' ( sequentialExpr )+ ) | -> $p )
                    {
                    	// PushFollow records the follow set for the runtime's error handling;
                    	// decrementing followingStackPointer after each subrule call pops it again
                    	// and keeps that stack balanced.
                    	PushFollow(FOLLOW_sequentialExpr_in_externalChoiceExpr2451);
                    	sequentialExpr38 = sequentialExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	// The first operand goes into stream_sequentialExpr too, so the '+'
                    	// rewrite below lists it together with every later operand.
                    	if ( (state.backtracking == 0) ) stream_sequentialExpr.Add(sequentialExpr38.Tree);

                    	// After the first operand, a '+' means a chain follows. A token from the
                    	// listed follow set, including end of input (-1), means the operand stands
                    	// alone. Any other token is a syntax error.
                    	int alt62 = 2;
                    	int LA62_0 = input.LA(1);

                    	if ( (LA62_0 == 72) )
                    	{
                    	    alt62 = 1;
                    	}
                    	else if ( (LA62_0 == -1 || (LA62_0 >= ID && LA62_0 <= INT) || LA62_0 == 52 || LA62_0 == 56 || (LA62_0 >= T__63 && LA62_0 <= T__65) || (LA62_0 >= T__70 && LA62_0 <= T__71) || LA62_0 == 74 || LA62_0 == 95 || LA62_0 == 100 || LA62_0 == 106 || LA62_0 == T__109) )
                    	{
                    	    alt62 = 2;
                    	}
                    	else 
                    	{
                    	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    	    NoViableAltException nvae_d62s0 =
                    	        new NoViableAltException("", 62, 0, input);

                    	    throw nvae_d62s0;
                    	}

                    	switch (alt62) 
                    	{
                    	    case 1 :
                    	        // ( '+' sequentialExpr )+
                    	        {
                    	        	// cnt16 counts '+' operand pairs. This loop is entered only
                    	        	// after a '+' was seen, so at least one pair is read; the
                    	        	// EarlyExitException branch applies only while the count is
                    	        	// still zero.
                    	        	int cnt16 = 0;
                    	        	while (true)
                    	        	{
                    	        	    int alt16 = 2;
                    	        	    int LA16_192 = input.LA(1);

                    	        	    // Each pass continues only while the next token is another
                    	        	    // '+'.
                    	        	    if ( (LA16_192 == 72) )
                    	        	    {
                    	        	        alt16 = 1;
                    	        	    }

                    	        	    if ( alt16 != 1 )
                    	        	    {
                    	        	        if ( cnt16 >= 1 ) break;
                    	        	        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    	        	        EarlyExitException eee =
                    	        	            new EarlyExitException(61, input);
                    	        	        throw eee;
                    	        	    }

                    	        	    // Every '+' token is collected, but the rewrite takes only
                    	        	    // the first one as the root node.
                    	        	    char_Literal39=(IToken)Match(input,72,FOLLOW_72_in_externalChoiceExpr2463); if (state.failed) return retval; 
                    	        	    if ( state.backtracking == 0 ) stream_72.Add(char_Literal39);

                    	        	    PushFollow(FOLLOW_sequentialExpr_in_externalChoiceExpr2465);
                    	        	    sequentialExpr40 = sequentialExpr();
                    	        	    state.followingStackPointer--;
                    	        	    if (state.failed) return retval;
                    	        	    if ( (state.backtracking == 0) ) stream_sequentialExpr.Add(sequentialExpr40.Tree);

                    	        	    cnt16++;
                    	        	}

                    	        	// AST REWRITE
                    	        	if ( state.backtracking == 0 ) {
                    	        	retval.Tree = root_0;
                    	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	        	// Builds one '+' node from the first '+' and every collected
                    	        	// operand in input order. For "a + b + c" this gives a single
                    	        	// '+' node with children a, b and c, not nested pairs.
                    	        	root_0 = (CommonTree)adaptor.GetNilNode();
                    	        	// -> ^( '+' ( sequentialExpr )+ )
                    	        	{
                    	        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	        	    root_1 = (CommonTree)adaptor.BecomeRoot(stream_72.NextNode(), root_1);

                    	        	    // The (sequentialExpr)+ rewrite needs at least one
                    	        	    // collected operand and throws RewriteEarlyExitException
                    	        	    // when there is none.
                    	        	    if ( !(stream_sequentialExpr.HasNext()) ) {
                    	        	        throw new RewriteEarlyExitException();
                    	        	    }
                    	        	    while ( stream_sequentialExpr.HasNext() )
                    	        	    {
                    	        	        adaptor.AddChild(root_1, stream_sequentialExpr.NextTree());

                    	        	    }
                    	        	    // Resetting rewinds the stream after it has been drained.
                    	        	    stream_sequentialExpr.Reset();

                    	        	    adaptor.AddChild(root_0, root_1);
                    	        	}

                    	        	retval.Tree = root_0;retval.Tree = root_0;}
                    	        }
                    	        break;
                    	    case 2 :
                    	        // -> $p
                    	        {
                    	        	// AST REWRITE
                    	        	if ( state.backtracking == 0 ) {
                    	        	retval.Tree = root_0;
                    	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	        	// stream_p wraps only the first operand's tree, taken from
                    	        	// sequentialExpr38 rather than from the shared operand stream.
                    	        	RewriteRuleSubtreeStream stream_p = new RewriteRuleSubtreeStream(adaptor, "rule p", sequentialExpr38!=null ? sequentialExpr38.Tree : null);

                    	        	root_0 = (CommonTree)adaptor.GetNilNode();
                    	        	// The single operand sits under a nil root; RulePostProcessing
                    	        	// later unwraps it, so the rule returns that operand's tree
                    	        	// unchanged.
                    	        	adaptor.AddChild(root_0, stream_p.NextTree());

                    	        	retval.Tree = root_0;retval.Tree = root_0;}
                    	        }
                    	        break;
                    	}
                    }
                    break;
                case 2 :
                    // '+' paralDef ( ';' paralDef )* '|' interleaveExpr
                    {
                    	// Leading-'+' form, following the rule comment: '+' (token 72), a
                    	// paralDef, more paralDefs each after ';' (token 52), then '|' (token 107)
                    	// and an interleaveExpr.
                    	char_Literal41 = (IToken)Match(input,72,FOLLOW_72_in_externalChoiceExpr2502); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_72.Add(char_Literal41);

                    	PushFollow(FOLLOW_paralDef_in_externalChoiceExpr2505);
                    	paralDef42 = paralDef();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking == 0) ) stream_paralDef.Add(paralDef42.Tree);
                    	// ( ';' paralDef )*
                    	while (true)
                    	{
                    	    int alt18 = 2;
                    	    int LA18_193 = input.LA(1);

                    	    if ( (LA18_193 == 52) )
                    	    {
                    	        alt18 = 1;
                    	    }

                    	    // The loop ends at the first token that is not ';'. That token must
                    	    // then be the '|' matched next, or Match fails.
                    	    if ( alt18 != 1 ) break;

                    	    char_Literal43 = (IToken)Match(input,52,FOLLOW_52_in_externalChoiceExpr2508); if (state.failed) return retval; 
                    	    if ( state.backtracking == 0 ) stream_52.Add(char_Literal43);

                    	    PushFollow(FOLLOW_paralDef_in_externalChoiceExpr2510);
                    	    paralDef44 = paralDef();
                    	    state.followingStackPointer--;
                    	    if (state.failed) return retval;
                    	    if ( (state.backtracking == 0) ) stream_paralDef.Add(paralDef44.Tree);
                    	}

                    	char_Literal45 = (IToken)Match(input,107,FOLLOW_107_in_externalChoiceExpr2516); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_107.Add(char_Literal45);

                    	PushFollow(FOLLOW_interleaveExpr_in_externalChoiceExpr2518);
                    	interleaveExpr46 = interleaveExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking == 0) ) stream_interleaveExpr.Add(interleaveExpr46.Tree);


                    	// AST REWRITE
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// -> ^( EXTERNAL_CHOICE_NODE ( paralDef )+ interleaveExpr )
                    	{
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // Every collected paralDef subtree becomes a child of a fresh
                    	    // EXTERNAL_CHOICE_NODE, in input order.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EXTERNAL_CHOICE_NODE, "EXTERNAL_CHOICE_NODE"), root_1);

                    	    if ( !(stream_paralDef.HasNext()) ) {
                    	        throw new RewriteEarlyExitException();
                    	    }
                    	    while ( stream_paralDef.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_paralDef.NextTree());

                    	    }
                    	    stream_paralDef.Reset();
                    	    // The interleaveExpr tree is added after all paralDef children, so it
                    	    // is always the node's last child.
                    	    adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

                    	    adaptor.AddChild(root_0, root_1);
                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;

            }
            // LT(-1) is the last token consumed by this rule, which closes the token range set on
            // the tree.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
            {
               paraphrases.Pop();
            }
        }
        catch (RecognitionException re) 
    	{
        	// Recognition errors become a ParsingException carrying the GetErrorMessage text and
        	// the offending token. The error therefore leaves this method instead of being
        	// recovered here.
        	string errorMsg = GetErrorMessage(re, tokenNames);
        	throw new ParsingException(errorMsg, re.Token);
        }
        finally 
    	{
        	// Memoize sits in finally so that failed speculative attempts are recorded too. Later
        	// retries at the same start index can then skip straight to the stored outcome.
        	if ( state.backtracking > 0 ) 
        	{
        	    Memoize(input, 34, externalChoiceExpr_StartIndex); 
        	}
        }
        return retval;
    }
    // $ANTLR end "externalChoiceExpr"

    // $ANTLR start "sequentialExpr"
    // sequentialExpr : guardExpr ( ';' guardExpr )* ;
    public sequentialExpr_return sequentialExpr() {
        // Parses one or more guardExpr steps separated by ';' (token 52) and builds left-nested
        // trees: "g1 ; g2 ; g3" becomes (; (; g1 g2) g3). A single step returns that guardExpr's
        // tree as is.
        sequentialExpr_return retval = new sequentialExpr_return();
        retval.Start = input.LT(1);
        int sequentialExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_Literal49 = null;
        guardExpr_return guardExpr48 = default(guardExpr_return);

        guardExpr_return guardExpr50 = default(guardExpr_return);


        CommonTree char_Literal49_tree=null;
        paraphrases.Push("in sequential process");
        try 
    	{
        	// Same memo check as in externalChoiceExpr, under rule index 35.
        	if ( (state.backtracking > 0) && AlreadyParsedRule(input, 35) ) 
        	{
        	    return retval; 
        	}
            // guardExpr ( ';' guardExpr )*
            {
            	// The nil root first holds only the first step; each ';' found later is promoted
            	// above it.
            	root_0 = (CommonTree)adaptor.GetNilNode();

            	PushFollow(FOLLOW_guardExpr_in_sequentialExpr2556);
            	guardExpr48 = guardExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, guardExpr48.Tree);
            	// ( ';' guardExpr )*
            	while (true)
            	{
            	    int alt19 = 2;
            	    // Whether a ';' continues this sequence is decided by dfa65 rather than a
            	    // one-token check. Token 52 is also in the follow set tested in
            	    // externalChoiceExpr, so a ';' alone does not settle it.
            	    alt19 = dfa65.Predict(input);
            	    if ( alt19 != 1 ) break;

            	    char_Literal49=(IToken)Match(input,52,FOLLOW_52_in_sequentialExpr2559); if (state.failed) return retval;
            	    if ( state.backtracking == 0 )
            	    {char_Literal49_tree = (CommonTree)adaptor.Create(char_Literal49);
            	    	root_0 = (CommonTree)adaptor.BecomeRoot(char_Literal49_tree, root_0);
            	    }
            	    PushFollow(FOLLOW_guardExpr_in_sequentialExpr2562);
            	    guardExpr50 = guardExpr();
            	    state.followingStackPointer--;
            	    if (state.failed) return retval;
            	    if ( state.backtracking == 0 ) adaptor.AddChild(root_0, guardExpr50.Tree);
            	}

            }

            retval.Stop = input.LT(-1);

            // A single step leaves a nil root with one child, which RulePostProcessing unwraps
            // into that step's tree.
            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
            {
               paraphrases.Pop();
            }
        }
        catch (RecognitionException re) 
    	{
        	string errorMsg = GetErrorMessage(re, tokenNames);
        	throw new ParsingException(errorMsg, re.Token);
        }
        finally 
    	{
        	if ( state.backtracking > 0 ) 
        	{
        	    Memoize(input, 35, sequentialExpr_StartIndex); 
        	}
        }
        return retval;
    }
    // $ANTLR end "sequentialExpr"

    // $ANTLR start "guardExpr"
    // guardExpr : ( '[' conditionalOrExpression ']' assignmentExpr -> ^( GUARD_NODE conditionalOrExpression assignmentExpr ) | assignmentExpr );
    public guardExpr_return guardExpr() {
        // Accepts either '[' condition ']' followed by an assignmentExpr, rewritten to
        // ^(GUARD_NODE condition assignment), or a bare assignmentExpr returned unchanged. For
        // "[c] a" the GUARD_NODE has c's tree first and a's tree second.
        guardExpr_return retval = new guardExpr_return();
        retval.Start = input.LT(1);
        int guardExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_Literal51 = null;
        IToken char_Literal53 = null;
        conditionalOrExpression_return conditionalOrExpression52 = default(conditionalOrExpression_return);

        assignmentExpr_return assignmentExpr54 = default(assignmentExpr_return);

        assignmentExpr_return assignmentExpr55 = default(assignmentExpr_return);


        RewriteRuleTokenStream stream_59 = new RewriteRuleTokenStream(adaptor,"token 59");
        RewriteRuleTokenStream stream_60 = new RewriteRuleTokenStream(adaptor,"token 60");
        RewriteRuleSubtreeStream stream_assignmentExpr = new RewriteRuleSubtreeStream(adaptor,"rule assignmentExpr");
        RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
        paraphrases.Push("in guard process");
        try 
    	{
        	// Same memo check as the other rules, under rule index 36.
        	if ( (state.backtracking > 0) && AlreadyParsedRule(input, 36) ) 
        	{
        	    return retval; 
        	}
            int alt20 = 2;
            // Token 59 ('[' in the rule comment) selects the guarded form. The other accepted
            // start tokens match the set externalChoiceExpr checks, minus 59, and lead to the
            // plain assignmentExpr.
            switch ( input.LA(1) ) 
            {
            case 59:
            	{
                alt20 = 1;
                }
                break;
            case ID:
            case 55:
            case 70:
            case 103:
            case 108:
            case T__110:
            case T__111:
            	{
                alt20 = 2;
                }
                break;
            default:
            	{
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d20s0 =
                    new NoViableAltException("", 66, 0, input);

                throw nvae_d20s0;
            }
            }

            switch (alt20) 
            {
                case 1 :
                    // '[' conditionalOrExpression ']' assignmentExpr
                    {
                    	char_Literal51 = (IToken)Match(input,59,FOLLOW_59_in_guardExpr2587); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_59.Add(char_Literal51);

                    	PushFollow(FOLLOW_conditionalOrExpression_in_guardExpr2589);
                    	conditionalOrExpression52 = conditionalOrExpression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking == 0) ) stream_conditionalOrExpression.Add(conditionalOrExpression52.Tree);
                    	// The closing ']' (token 60) must follow the condition. Otherwise Match
                    	// fails, which sets state.failed and returns while backtracking, or throws
                    	// when not.
                    	char_Literal53 = (IToken)Match(input,60,FOLLOW_60_in_guardExpr2591); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_60.Add(char_Literal53);

                    	PushFollow(FOLLOW_assignmentExpr_in_guardExpr2593);
                    	assignmentExpr54 = assignmentExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking == 0) ) stream_assignmentExpr.Add(assignmentExpr54.Tree);


                    	// AST REWRITE
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// -> ^( GUARD_NODE conditionalOrExpression assignmentExpr )
                    	{
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // GUARD_NODE always gets exactly two children in fixed order: the
                    	    // condition, then the assignment.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(GUARD_NODE, "GUARD_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());
                    	    adaptor.AddChild(root_1, stream_assignmentExpr.NextTree());

                    	    adaptor.AddChild(root_0, root_1);
                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 2 :
                    // assignmentExpr
                    {
                    // The plain form adds assignmentExpr's tree directly to root_0 without a
                    // rewrite. RulePostProcessing then unwraps the nil root, so that tree is
                    // returned as is.
                    root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_assignmentExpr_in_guardExpr2608);
                    	assignmentExpr55 = assignmentExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, assignmentExpr55.Tree);

                    }
                    break;

            }
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
            {
               paraphrases.Pop();
            }
        }
        catch (RecognitionException re) 
    	{
        	// As in the other rules, the recognition error is rethrown as a ParsingException with
        	// the offending token attached.
        	string errorMsg = GetErrorMessage(re, tokenNames);
        	throw new ParsingException(errorMsg, re.Token);
        }
        finally 
    	{
        	// Records this attempt under rule index 36 and its start position, whether it
        	// succeeded or failed.
        	if ( state.backtracking > 0 ) 
        	{
        	    Memoize(input, 36, guardExpr_StartIndex); 
        	}
        }
        return retval;
    }
    // $ANTLR end "guardExpr"

}
}
