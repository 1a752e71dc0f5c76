/*
 * Parses one primary operand of the WS expression language from the token stream and builds its
 * syntax tree. The operand is one of seven forms: a variable with an optional '::' ID suffix, a
 * variable with that suffix and one or more bracketed index expressions, an integer or TRUE/FALSE
 * literal, a parenthesised expression, or a firenotdisj call. dfa38 predicts which form applies,
 * and the chosen branch matches its tokens, recursing into conditionalOrExpression for nested
 * expressions and buffering tokens and subtrees in rewrite streams. Outside backtracking those
 * buffers are rearranged into VAR_NODE or CALL_NODE trees. While backtracking no tree is built and
 * the outcome is memoized under rule index 23, so a repeat attempt at the same position returns at
 * once. Recognition errors leave as ParsingException.
 */
using System;
using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;
using List     = System.Collections.IList;
using ArrayList= System.Collections.ArrayList;
using Map 	   = System.Collections.IDictionary;
using Stack	   = Antlr.Runtime.Collections.StackList;
using IDictionary = System.Collections.IDictionary;
using System.Collections.Generic;

using Antlr.Runtime.Tree;
using OBLAVIK.Common;

namespace OBLAVIK.WS.LTS
{
public partial class WSTreeParser : Parser
{
    // $ANTLR start unaryExpressionNotPlusMinus
    // unaryExpressionNotPlusMinus : ID ( ( '::' )=> '::' ID )? -> ^( VAR_NODE ID ( ID )? )
    //     | ID ( '::' ID )? ( '[' conditionalOrExpression ']' )+ -> ^( VAR_NODE ID ( ID )? ( conditionalOrExpression )+ )
    //     | txt1= INT | txt2= TRUE | txt3= FALSE
    //     | '(' Expr4= conditionalOrExpression ')' -> conditionalOrExpression
    //     | 'firenotdisj' '(' Faction= ID ( ',' Expr5= conditionalOrExpression )* ')' -> ^( CALL_NODE $Faction ( conditionalOrExpression )* )
    public WSTreeParser.unaryExpressionNotPlusMinus_return unaryExpressionNotPlusMinus()
    {
        // retval carries the Start and Stop tokens and the built Tree; Start is taken before
        // anything is consumed so token boundaries can be set once the match ends.
        WSTreeParser.unaryExpressionNotPlusMinus_return retval = new WSTreeParser.unaryExpressionNotPlusMinus_return();
        retval.Start = input.LT(1);
        // The starting index is kept so the finally block can memoize this rule's outcome at
        // exactly this position while backtracking.
        int unaryExpressionNotPlusMinus_StartIndex = input.Index();

        // root_0 is the nil root the result is assembled under; it stays null if the branch fails
        // before creating one.
        CommonTree root_0 = null;

        IToken ID1 = null;
        IToken string_literal2 = null;
        IToken ID3 = null;
        IToken ID4 = null;
        IToken string_literal5 = null;
        IToken ID6 = null;
        IToken char_literal7 = null;
        IToken char_literal8 = null;
        IToken txt1 = null;
        IToken txt2 = null;
        IToken txt3 = null;
        IToken char_literal9 = null;
        IToken char_literal10 = null;
        IToken string_literal11 = null;
        IToken char_literal12 = null;
        IToken Faction = null;
        IToken char_literal13 = null;
        IToken char_literal14 = null;
        // Expr6, Expr4 and Expr5 receive nested conditionalOrExpression results for the index,
        // parenthesised and call forms; only their Tree is passed on.
        WSTreeParser.conditionalOrExpression_return Expr6    = default(WSTreeParser.conditionalOrExpression_return);

		WSTreeParser.conditionalOrExpression_return Expr4    = default(WSTreeParser.conditionalOrExpression_return);

		WSTreeParser.conditionalOrExpression_return Expr5    = default(WSTreeParser.conditionalOrExpression_return);

        CommonTree txt1_tree=default(CommonTree);
        CommonTree txt2_tree=default(CommonTree);
        CommonTree txt3_tree=default(CommonTree);
        // Each stream buffers matched tokens of one type so the rewrite can replay them in a new
        // shape; the rewrites below emit only ID tokens and expression subtrees, so punctuation
        // recorded here does not appear in the output tree.
        RewriteRuleTokenStream stream_82 = new RewriteRuleTokenStream(adaptor,"token 82");
        RewriteRuleTokenStream stream_59 = new RewriteRuleTokenStream(adaptor,"token 59");
        RewriteRuleTokenStream stream_67 = new RewriteRuleTokenStream(adaptor,"token 67");
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_70 = new RewriteRuleTokenStream(adaptor,"token 70");
        RewriteRuleTokenStream stream_71 = new RewriteRuleTokenStream(adaptor,"token 71");
        RewriteRuleTokenStream stream_60 = new RewriteRuleTokenStream(adaptor,"token 60");
        RewriteRuleTokenStream stream_100 = new RewriteRuleTokenStream(adaptor,"token 100");
        // Shared by the index, parenthesised and call forms; their rewrites drain it with
        // NextTree.
        RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
        // A context phrase is pushed here and popped only after a non-backtracking parse finishes
        // normally.
        paraphrases.Push("in variable expression");
    	try 
    	{
    	    // When speculating and the memo already holds a result for this rule at this index,
    	    // the rule returns without reparsing, leaving the memoized success or failure in the
    	    // parser state.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 23) ) 
    	    {
    	    	return retval; 
    	    }
            int alt38 = 7;
            // Prediction is needed because the first two forms both start with ID and an optional
            // '::' ID; they differ only in whether '[' follows.
            alt38 = dfa38.Predict(input);
            switch (alt38) 
            {
                case 1 :
                    // ID ( ( '::' )=> '::' ID )?
                    ID1=(IToken)Match(input,ID,FOLLOW_ID_in_unaryExpressionNotPlusMinus1547); 
                    // During backtracking a failed Match sets state.failed instead of throwing,
                    // and this early return carries the failure back to the caller; tokens are
                    // buffered only when not speculating, so trial parses leave no trace.
                    if (state.failed) return retval;
                    if ( state.backtracking == 0 ) stream_ID.Add(ID1);

                    // alt34 stays 2 unless the next two tokens are '::' then ID and the synpred68
                    // predicate also succeeds. For `a :: b` the suffix is taken; for `a ::`
                    // followed by a non-ID the '::' is left unconsumed for the caller.
                    int alt34 = 2;
                    int LA34_0 = input.LA(1);
                    if ( (LA34_0 == T__82) )
                    {
                        int LA34_1 = input.LA(2);
                        if ( (LA34_1 == ID) )
                        {
                            input.LA(3);
                            if ( (synpred68_WSTree()) )
                            {
                                alt34 = 1;
                            }
                        }
                    }
                    if (alt34 == 1)
                    {
                        string_literal2=(IToken)Match(input,T__82,FOLLOW_82_in_unaryExpressionNotPlusMinus1550); 
                        if (state.failed) return retval;
                        if ( state.backtracking == 0 ) stream_82.Add(string_literal2);

                        ID3=(IToken)Match(input,ID,FOLLOW_ID_in_unaryExpressionNotPlusMinus1552); 
                        if (state.failed) return retval;
                        if ( state.backtracking == 0 ) stream_ID.Add(ID3);
                    }

                    // AST REWRITE
                    if ( state.backtracking == 0 ) {
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    // A fresh nil root replaces root_0, since the rewrite alone defines this
                    // rule's output.
                    root_0 = (CommonTree)adaptor.GetNilNode();
                    // -> ^( VAR_NODE ID ( ID )? )
                    {
                        CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                        // BecomeRoot makes VAR_NODE the parent of everything added to root_1.
                        root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(VAR_NODE, "VAR_NODE"), root_1);

                        // The first buffered ID is the variable name; a second exists only if the
                        // '::' suffix matched. `a::b` yields ^(VAR_NODE a b), while `a` yields
                        // ^(VAR_NODE a).
                        adaptor.AddChild(root_1, stream_ID.NextNode());
                        if ( stream_ID.HasNext() )
                        {
                            adaptor.AddChild(root_1, stream_ID.NextNode());
                        }
                        stream_ID.Reset();

                        adaptor.AddChild(root_0, root_1);
                    }

                    retval.Tree = root_0;retval.Tree = root_0;}
                    break;
                case 2 :
                {
                    // ID ( '::' ID )? ( '[' conditionalOrExpression ']' )+
                    ID4=(IToken)Match(input,ID,FOLLOW_ID_in_unaryExpressionNotPlusMinus1571); 
                    if (state.failed) return retval;
                    if ( state.backtracking == 0 ) stream_ID.Add(ID4);

                    int alt35 = 2;
                    int LA35_0 = input.LA(1);
                    // Unlike the first form there is no predicate here: any '::' commits to the
                    // suffix, so a following non-ID makes the Match below fail.
                    if ( (LA35_0 == T__82) )
                    {
                        alt35 = 1;
                    }
                    if (alt35 == 1)
                    {
                        string_literal5=(IToken)Match(input,T__82,FOLLOW_82_in_unaryExpressionNotPlusMinus1574); 
                        if (state.failed) return retval;
                        if ( state.backtracking == 0 ) stream_82.Add(string_literal5);

                        ID6=(IToken)Match(input,ID,FOLLOW_ID_in_unaryExpressionNotPlusMinus1576); 
                        if (state.failed) return retval;
                        if ( state.backtracking == 0 ) stream_ID.Add(ID6);
                    }

                    // cnt36 counts bracketed indices, because the ( '[' ... ']' )+ loop must see
                    // at least one.
                    int cnt36 = 0;
                    while (true)
                    {
                        int alt36 = 2;
                        int LA36_0 = input.LA(1);
                        if ( (LA36_0 == T__59) )
                        {
                            alt36 = 1;
                        }

                        if (alt36 == 1)
                        {
                            // '[' conditionalOrExpression ']'
                            char_literal7=(IToken)Match(input,T__59,FOLLOW_59_in_unaryExpressionNotPlusMinus1581); 
                            if (state.failed) return retval;
                            if ( state.backtracking == 0 ) stream_59.Add(char_literal7);

                            // The follow set is pushed before the nested call for error reporting
                            // and popped right after by decrementing the stack pointer.
                            PushFollow(FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1583);
                            Expr6 = conditionalOrExpression();
                            state.followingStackPointer--;
                            if (state.failed) return retval;
                            if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(Expr6.Tree);

                            char_literal8=(IToken)Match(input,T__60,FOLLOW_60_in_unaryExpressionNotPlusMinus1585); 
                            if (state.failed) return retval;
                            if ( state.backtracking == 0 ) stream_60.Add(char_literal8);
                        }
                        else
                        {
                            // After at least one index, any token other than '[' ends the loop.
                            // With none, a speculative parse fails quietly, while a real parse
                            // throws EarlyExitException, which the catch below reports as
                            // ParsingException.
                            if ( cnt36 >= 1 ) break;
                            if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                            EarlyExitException eee36 =
                                new EarlyExitException(36, input);
                            throw eee36;
                        }
                        cnt36++;
                    }

                    // AST REWRITE
                    if ( state.backtracking == 0 ) {
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    root_0 = (CommonTree)adaptor.GetNilNode();
                    // -> ^( VAR_NODE ID ( ID )? ( conditionalOrExpression )+ )
                    {
                        CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                        root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(VAR_NODE, "VAR_NODE"), root_1);

                        adaptor.AddChild(root_1, stream_ID.NextNode());
                        if ( stream_ID.HasNext() )
                        {
                            adaptor.AddChild(root_1, stream_ID.NextNode());
                        }
                        stream_ID.Reset();

                        // The loop above guarantees at least one index subtree, so this check only
                        // enforces the one-or-more shape of the rewrite.
                        if ( !(stream_conditionalOrExpression.HasNext()) ) {
                            throw new RewriteEarlyExitException();
                        }
                        // Each index expression becomes a further child after the name IDs:
                        // `m[i][j]` yields ^(VAR_NODE m i j).
                        while ( stream_conditionalOrExpression.HasNext() )
                        {
                            adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());
                        }
                        stream_conditionalOrExpression.Reset();

                        adaptor.AddChild(root_0, root_1);
                    }

                    retval.Tree = root_0;retval.Tree = root_0;}
                    break;
                }
                case 3 :
                    // txt1= INT
                    root_0 = (CommonTree)adaptor.GetNilNode();

                    txt1=(IToken)Match(input,INT,FOLLOW_INT_in_unaryExpressionNotPlusMinus1607); 
                    if (state.failed) return retval;
                    if ( state.backtracking == 0 )
                    {
                        txt1_tree = (CommonTree)adaptor.Create(txt1);
                        adaptor.AddChild(root_0, txt1_tree);
                    }
                    break;
                case 4 :
                    // txt2= TRUE
                    root_0 = (CommonTree)adaptor.GetNilNode();

                    txt2=(IToken)Match(input,T__64,FOLLOW_64_in_unaryExpressionNotPlusMinus1613); 
                    if (state.failed) return retval;
                    if ( state.backtracking == 0 )
                    {
                        txt2_tree = (CommonTree)adaptor.Create(txt2);
                        adaptor.AddChild(root_0, txt2_tree);
                    }
                    break;
                case 5 :
                    // txt3= FALSE
                    root_0 = (CommonTree)adaptor.GetNilNode();

                    txt3=(IToken)Match(input,T__65,FOLLOW_65_in_unaryExpressionNotPlusMinus1619); 
                    if (state.failed) return retval;
                    if ( state.backtracking == 0 )
                    {
                        txt3_tree = (CommonTree)adaptor.Create(txt3);
                        adaptor.AddChild(root_0, txt3_tree);
                    }
                    break;
                case 6 :
                    // '(' Expr4= conditionalOrExpression ')'
                    char_literal9=(IToken)Match(input,T__70,FOLLOW_70_in_unaryExpressionNotPlusMinus1625); 
                    if (state.failed) return retval;
                    if ( state.backtracking == 0 ) stream_70.Add(char_literal9);

                    PushFollow(FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1627);
                    Expr4 = conditionalOrExpression();
                    state.followingStackPointer--;
                    if (state.failed) return retval;
                    if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(Expr4.Tree);

                    char_literal10=(IToken)Match(input,T__71,FOLLOW_71_in_unaryExpressionNotPlusMinus1629); 
                    if (state.failed) return retval;
                    if ( state.backtracking == 0 ) stream_71.Add(char_literal10);

                    // AST REWRITE
                    if ( state.backtracking == 0 ) {
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    root_0 = (CommonTree)adaptor.GetNilNode();
                    // -> conditionalOrExpression
                    {
                        adaptor.AddChild(root_0, stream_conditionalOrExpression.NextTree());
                    }

                    retval.Tree = root_0;retval.Tree = root_0;}
                    break;
                case 7 :
                    // 'firenotdisj' '(' Faction= ID ( ',' Expr5= conditionalOrExpression )* ')'
                    string_literal11=(IToken)Match(input,T__100,FOLLOW_100_in_unaryExpressionNotPlusMinus1639); 
                    if (state.failed) return retval;
                    if ( state.backtracking == 0 ) stream_100.Add(string_literal11);

                    char_literal12=(IToken)Match(input,T__70,FOLLOW_70_in_unaryExpressionNotPlusMinus1641); 
                    if (state.failed) return retval;
                    if ( state.backtracking == 0 ) stream_70.Add(char_literal12);

                    Faction=(IToken)Match(input,ID,FOLLOW_ID_in_unaryExpressionNotPlusMinus1643); 
                    if (state.failed) return retval;
                    if ( state.backtracking == 0 ) stream_ID.Add(Faction);

                    // The loop runs while the next token is ','; each pass consumes one comma and
                    // one expression. Zero passes is allowed, so `firenotdisj(t)` is valid.
                    while (true)
                    {
                        int alt37 = 2;
                        int LA37_0 = input.LA(1);
                        if ( (LA37_0 == T__67) )
                        {
                            alt37 = 1;
                        }

                        if (alt37 != 1) break;

                        // ',' Expr5= conditionalOrExpression
                        char_literal13=(IToken)Match(input,T__67,FOLLOW_67_in_unaryExpressionNotPlusMinus1646); 
                        if (state.failed) return retval;
                        if ( state.backtracking == 0 ) stream_67.Add(char_literal13);

                        PushFollow(FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1648);
                        Expr5 = conditionalOrExpression();
                        state.followingStackPointer--;
                        if (state.failed) return retval;
                        if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(Expr5.Tree);
                    }

                    // The closing ')' must follow the last argument; any other token fails the
                    // Match.
                    char_literal14=(IToken)Match(input,T__71,FOLLOW_71_in_unaryExpressionNotPlusMinus1652); 
                    if (state.failed) return retval;
                    if ( state.backtracking == 0 ) stream_71.Add(char_literal14);

                    // AST REWRITE
                    if ( state.backtracking == 0 ) {
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    root_0 = (CommonTree)adaptor.GetNilNode();
                    // -> ^( CALL_NODE $Faction ( conditionalOrExpression )* )
                    {
                        CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                        root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CALL_NODE, "CALL_NODE"), root_1);

                        // In this branch stream_ID holds only the Faction token, so it becomes the
                        // first child of CALL_NODE.
                        adaptor.AddChild(root_1, stream_ID.NextNode());
                        // No emptiness check here, because arguments are optional; `firenotdisj(t,
                        // x, y)` yields ^(CALL_NODE t x y) and `firenotdisj(t)` yields ^(CALL_NODE
                        // t).
                        while ( stream_conditionalOrExpression.HasNext() )
                        {
                            adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());
                        }
                        stream_conditionalOrExpression.Reset();

                        adaptor.AddChild(root_0, root_1);
                    }

                    retval.Tree = root_0;retval.Tree = root_0;}
                    break;
            }

            // Stop is the last consumed token, which together with Start bounds the source span of
            // the result.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
                adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
            {
                // The phrase pushed on entry is removed only here, after a successful parse
                // outside backtracking.
                paraphrases.Pop();
            }
        }
        catch (RecognitionException re) 
    	{
            // Any recognition error, including the early-exit case above, is rebuilt as a
            // ParsingException carrying the formatted message and the offending token.
            String msg = GetErrorMessage(re, tokenNames);
    		throw new ParsingException(msg, re.Token);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Records for rule 23 at the starting index whether the speculative parse
            	// succeeded and where it stopped, which the AlreadyParsedRule check at entry reads
            	// on later attempts.
            	Memoize(input, 23, unaryExpressionNotPlusMinus_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end unaryExpressionNotPlusMinus
}
}
