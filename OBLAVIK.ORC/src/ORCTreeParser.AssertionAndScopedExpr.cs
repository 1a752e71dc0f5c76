/*
 * Recognises two grammar rules over an ANTLR token stream and builds CommonTree syntax trees for
 * them. assertionExpr reads a fixed opening sequence, makes token 45 the root with a VAR child,
 * then adds the tokens of one of ten tails chosen by dfa13, and ends on token 67. scopedExpr looks
 * at one token to choose its branch. One branch is a declarationExpr followed by an expr,
 * rewritten under a SCOPED_NODE root; the other is a plain ifExpr. Both methods share the parser's
 * backtracking depth, failed flag and memo table, under rule indices 5 and 6. Tree nodes are built
 * only at backtracking depth 0, so speculative parses only move through the input and record
 * success or failure.
 */
using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using Antlr.Runtime.Tree;
using TreeAdaptor=Antlr.Runtime.Tree.ITreeAdaptor;

public partial class ORCTreeParser : Parser
{
	/// <summary>
	/// Returns a result whose Tree holds token 45 as root, with VAR and the chosen tail's tokens as
	/// children in input order. Tokens 43 and 67 and either NL are matched but never added to the
	/// tree. On a mismatch it sets state.failed and returns early while backtracking; otherwise it
	/// throws.
	/// </summary>
	public ORCTreeParser.assertionExpr_return assertionExpr(  ) {
        ORCTreeParser.assertionExpr_return retval = new ORCTreeParser.assertionExpr_return();
        // Start and, later, Stop give the token span that SetTokenBoundaries attaches to the
        // finished tree.
        retval.Start = input.LT(1);

        // Memoize in the finally block records the outcome against this index, so the index must
        // be taken before any token is consumed.
        int assertionExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken NL91 = null;
        IToken char_literal92 = null;
        IToken v = null;
        IToken VAR94 = null;
        IToken string_literal95 = null;
        IToken set96 = null;
        IToken char_literal97 = null;
        IToken char_literal98 = null;
        IToken char_literal99 = null;
        IToken VAR100 = null;
        IToken char_literal101 = null;
        IToken VAR102 = null;
        IToken char_literal103 = null;
        IToken char_literal104 = null;
        IToken VAR105 = null;
        IToken char_literal106 = null;
        IToken char_literal107 = null;
        IToken VAR108 = null;
        IToken string_literal109 = null;
        IToken VAR110 = null;
        IToken string_literal111 = null;
        IToken char_literal112 = null;
        IToken VAR113 = null;
        IToken string_literal114 = null;
        IToken char_literal115 = null;
        IToken VAR116 = null;
        IToken char_literal117 = null;
        IToken NL118 = null;

        CommonTree v_tree=null;
        CommonTree VAR94_tree=null;
        CommonTree string_literal95_tree=null;
        CommonTree char_literal97_tree=null;
        CommonTree char_literal98_tree=null;
        CommonTree char_literal99_tree=null;
        CommonTree VAR100_tree=null;
        CommonTree char_literal101_tree=null;
        CommonTree VAR102_tree=null;
        CommonTree char_literal103_tree=null;
        CommonTree char_literal104_tree=null;
        CommonTree VAR105_tree=null;
        CommonTree char_literal106_tree=null;
        CommonTree char_literal107_tree=null;
        CommonTree VAR108_tree=null;
        CommonTree string_literal109_tree=null;
        CommonTree VAR110_tree=null;
        CommonTree string_literal111_tree=null;
        CommonTree char_literal112_tree=null;
        CommonTree VAR113_tree=null;
        CommonTree string_literal114_tree=null;
        CommonTree char_literal115_tree=null;
        CommonTree VAR116_tree=null;

        try 
    	{
    	    // While backtracking, a rule 5 attempt already memoized at this position is not parsed
    	    // again; retval is returned unchanged and carries no tree.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 5) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	// A nil root lets the first real token become the root through BecomeRoot without
            	// any special case.
            	root_0 = (CommonTree)adaptor.GetNilNode();

            	// A leading NL is optional. alt11 stays 2 when the next token is not NL, and the
            	// switch then matches nothing.
            	int alt11 = 2;
            	int LA11_0 = input.LA(1);

            	if ( (LA11_0 == NL) )
            	{
            	    alt11 = 1;
            	}
            	switch (alt11) 
            	{
            	    case 1 :
            	        {
            	        	NL91=(IToken)Match(input,NL,FOLLOW_NL_in_assertionExpr391); 
            	        	if (state.failed) return retval;

            	        }
            	        break;

            	}

            	// Token 43 is consumed only to check the syntax; no tree node is made for it.
            	char_literal92=(IToken)Match(input,43,FOLLOW_43_in_assertionExpr396); 
            	if (state.failed) return retval;
            	v=(IToken)Match(input,45,FOLLOW_45_in_assertionExpr399); 
            	if (state.failed) return retval;
            	// Node creation is skipped during speculation, so a failed trial parse leaves no
            	// partial tree behind.
            	if ( state.backtracking == 0 ) 
            	{v_tree = (CommonTree)adaptor.Create(v);
            		// BecomeRoot on the empty nil root makes v the root. Every AddChild below
            		// therefore attaches under v.
            		root_0 = (CommonTree)adaptor.BecomeRoot(v_tree, root_0);
            	}
            	VAR94=(IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr402); 
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) 
            	{VAR94_tree = (CommonTree)adaptor.Create(VAR94);
            		adaptor.AddChild(root_0, VAR94_tree);
            	}
            	// The initial value 10 is always overwritten by dfa13.Predict. Cases 5 to 7 all
            	// start with token 63, and cases 8 to 10 all start with token 66, so one token of
            	// lookahead cannot pick among them. For example, 63 then 64 leads to case 6, 63
            	// then 65 to case 7, and 63 then VAR to case 5.
            	int alt13 = 10;
            	alt13 = dfa13.Predict(input);
            	switch (alt13) 
            	{
            	    case 1 :
            	        {
            	        	string_literal95=(IToken)Match(input,46,FOLLOW_46_in_assertionExpr414); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{string_literal95_tree = (CommonTree)adaptor.Create(string_literal95);
            	        		adaptor.AddChild(root_0, string_literal95_tree);
            	        	}
            	        	// Alternative 1 is a one-or-more loop over a token set. cnt12 counts
            	        	// how many set tokens have been added, and the exit test uses it.
            	        	int cnt12 = 0;
            	        	while (true) 
            	        	{
            	        	    int alt12 = 2;
            	        	    int LA12_0 = input.LA(1);

            	        	    // The set is every token type from VAR through INT plus 47 through
            	        	    // 59. These are numeric ranges, so they depend on how the token
            	        	    // type constants are ordered.
            	        	    if ( (LA12_0 >= VAR && LA12_0 <= INT) || (LA12_0 >= 47 && LA12_0 <= 59) )
            	        	    {
            	        	        alt12 = 1;
            	        	    }


            	        	    if (alt12 == 1) 
            	        		{
            	        			    set96 = (IToken)input.LT(1);
            	        			    // The set test is repeated at the point of consumption. If
            	        			    // it fails, a MismatchedSetException is thrown, or, while
            	        			    // backtracking, only the failed flag is set.
            	        			    if ( (input.LA(1) >= VAR && input.LA(1) <= INT) || (input.LA(1) >= 47 && input.LA(1) <= 59) ) 
            	        			    {
            	        			        input.Consume();
            	        			        // A token matched by the set is added as a child under
            	        			        // the same root, so one entry per matched token
            	        			        // appears between token 46 and the closing token.
            	        			        if ( state.backtracking == 0 ) adaptor.AddChild(root_0, (CommonTree)adaptor.Create(set96));
            	        			        // After a successful set match, any error recovery
            	        			        // mode from an earlier mismatch ends and the failed
            	        			        // flag is cleared.
            	        			        state.errorRecovery = false;state.failed = false;
            	        			    }
            	        			    else 
            	        			    {
            	        			        if (state.backtracking > 0) {state.failed = true; return retval;}
            	        			        MismatchedSetException mse = new MismatchedSetException(null,input);
            	        			        throw mse;
            	        			    }
            	        		}
            	        		else
            	        		{
            	        			    // The loop ends at the first token outside the set, but
            	        			    // only after at least one match. For example, token 46
            	        			    // followed directly by 67 leaves cnt12 at 0 and raises
            	        			    // EarlyExitException 12.
            	        			    if ( cnt12 >= 1 ) break;
            	        			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	        		            EarlyExitException eee =
            	        		                new EarlyExitException(12, input);
            	        		            throw eee;
            	        	    }
            	        	    cnt12++;
            	        	}

            	        }
            	        break;
            	    case 2 :
            	        {
            	        	char_literal97=(IToken)Match(input,60,FOLLOW_60_in_assertionExpr491); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{char_literal97_tree = (CommonTree)adaptor.Create(char_literal97);
            	        		adaptor.AddChild(root_0, char_literal97_tree);
            	        	}

            	        }
            	        break;
            	    case 3 :
            	        {
            	        	char_literal98=(IToken)Match(input,61,FOLLOW_61_in_assertionExpr500); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{char_literal98_tree = (CommonTree)adaptor.Create(char_literal98);
            	        		adaptor.AddChild(root_0, char_literal98_tree);
            	        	}

            	        }
            	        break;
            	    case 4 :
            	        {
            	        	char_literal99=(IToken)Match(input,62,FOLLOW_62_in_assertionExpr513); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{char_literal99_tree = (CommonTree)adaptor.Create(char_literal99);
            	        		adaptor.AddChild(root_0, char_literal99_tree);
            	        	}
            	        	// In cases 4 to 10 the tail ends with a VAR token, which is added as
            	        	// the last child before the closing token.
            	        	VAR100=(IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr515); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{VAR100_tree = (CommonTree)adaptor.Create(VAR100);
            	        		adaptor.AddChild(root_0, VAR100_tree);
            	        	}

            	        }
            	        break;
            	    case 5 :
            	        {
            	        	char_literal101=(IToken)Match(input,63,FOLLOW_63_in_assertionExpr523); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{char_literal101_tree = (CommonTree)adaptor.Create(char_literal101);
            	        		adaptor.AddChild(root_0, char_literal101_tree);
            	        	}
            	        	VAR102=(IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr525); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{VAR102_tree = (CommonTree)adaptor.Create(VAR102);
            	        		adaptor.AddChild(root_0, VAR102_tree);
            	        	}

            	        }
            	        break;
            	    case 6 :
            	        {
            	        	char_literal103=(IToken)Match(input,63,FOLLOW_63_in_assertionExpr533); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{char_literal103_tree = (CommonTree)adaptor.Create(char_literal103);
            	        		adaptor.AddChild(root_0, char_literal103_tree);
            	        	}
            	        	char_literal104=(IToken)Match(input,64,FOLLOW_64_in_assertionExpr535); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{char_literal104_tree = (CommonTree)adaptor.Create(char_literal104);
            	        		adaptor.AddChild(root_0, char_literal104_tree);
            	        	}
            	        	VAR105=(IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr537); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{VAR105_tree = (CommonTree)adaptor.Create(VAR105);
            	        		adaptor.AddChild(root_0, VAR105_tree);
            	        	}

            	        }
            	        break;
            	    case 7 :
            	        {
            	        	char_literal106=(IToken)Match(input,63,FOLLOW_63_in_assertionExpr545); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{char_literal106_tree = (CommonTree)adaptor.Create(char_literal106);
            	        		adaptor.AddChild(root_0, char_literal106_tree);
            	        	}
            	        	char_literal107=(IToken)Match(input,65,FOLLOW_65_in_assertionExpr547); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{char_literal107_tree = (CommonTree)adaptor.Create(char_literal107);
            	        		adaptor.AddChild(root_0, char_literal107_tree);
            	        	}
            	        	VAR108=(IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr549); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{VAR108_tree = (CommonTree)adaptor.Create(VAR108);
            	        		adaptor.AddChild(root_0, VAR108_tree);
            	        	}

            	        }
            	        break;
            	    case 8 :
            	        {
            	        	string_literal109=(IToken)Match(input,66,FOLLOW_66_in_assertionExpr557); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{string_literal109_tree = (CommonTree)adaptor.Create(string_literal109);
            	        		adaptor.AddChild(root_0, string_literal109_tree);
            	        	}
            	        	VAR110=(IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr559); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{VAR110_tree = (CommonTree)adaptor.Create(VAR110);
            	        		adaptor.AddChild(root_0, VAR110_tree);
            	        	}

            	        }
            	        break;
            	    case 9 :
            	        {
            	        	string_literal111=(IToken)Match(input,66,FOLLOW_66_in_assertionExpr574); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{string_literal111_tree = (CommonTree)adaptor.Create(string_literal111);
            	        		adaptor.AddChild(root_0, string_literal111_tree);
            	        	}
            	        	char_literal112=(IToken)Match(input,64,FOLLOW_64_in_assertionExpr576); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{char_literal112_tree = (CommonTree)adaptor.Create(char_literal112);
            	        		adaptor.AddChild(root_0, char_literal112_tree);
            	        	}
            	        	VAR113=(IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr578); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{VAR113_tree = (CommonTree)adaptor.Create(VAR113);
            	        		adaptor.AddChild(root_0, VAR113_tree);
            	        	}

            	        }
            	        break;
            	    case 10 :
            	        {
            	        	string_literal114=(IToken)Match(input,66,FOLLOW_66_in_assertionExpr586); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{string_literal114_tree = (CommonTree)adaptor.Create(string_literal114);
            	        		adaptor.AddChild(root_0, string_literal114_tree);
            	        	}
            	        	char_literal115=(IToken)Match(input,65,FOLLOW_65_in_assertionExpr588); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{char_literal115_tree = (CommonTree)adaptor.Create(char_literal115);
            	        		adaptor.AddChild(root_0, char_literal115_tree);
            	        	}
            	        	VAR116=(IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr590); 
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) 
            	        	{VAR116_tree = (CommonTree)adaptor.Create(VAR116);
            	        		adaptor.AddChild(root_0, VAR116_tree);
            	        	}

            	        }
            	        break;

            	}

            	// Token 67 closes the expression and, like token 43, gets no tree node.
            	char_literal117=(IToken)Match(input,67,FOLLOW_67_in_assertionExpr599); 
            	if (state.failed) return retval;
            	// A trailing NL is optional and is decided, like the leading one, by a single
            	// token of lookahead.
            	int alt14 = 2;
            	int LA14_0 = input.LA(1);

            	if ( (LA14_0 == NL) )
            	{
            	    alt14 = 1;
            	}
            	switch (alt14) 
            	{
            	    case 1 :
            	        {
            	        	NL118=(IToken)Match(input,NL,FOLLOW_NL_in_assertionExpr603); 
            	        	if (state.failed) return retval;

            	        }
            	        break;

            	}


            	// LT(-1) is the last token consumed, so when the trailing NL is present the span
            	// ends on it.
            	retval.Stop = input.LT(-1);

            	if ( state.backtracking == 0 )
            	{
            		// RulePostProcessing collapses the nil-rooted tree to its single real root
            		// before the token boundaries are set.
            		retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            	}
            }

        }
        catch (RecognitionException e) 
    	{
            // Errors are not recovered here. GetErrorMessage runs for the exception, and the same
            // exception is then thrown again to the caller.
            GetErrorMessage(e, tokenNames);
            throw e;
        }
        finally 
    	{
        	if ( state.backtracking > 0 ) 
        	{
        		// The outcome is memoized only during speculation, which lets the
        		// AlreadyParsedRule check at the top skip repeat attempts at the same index.
        		Memoize(input, 5, assertionExpr_StartIndex);
        	}
        }
        return retval;
    }


	// $ANTLR start "scopedExpr"
	public ORCTreeParser.scopedExpr_return scopedExpr()
	{
	    // Returns either ^(SCOPED_NODE declaration expr), when the first token is T__68 or T__70,
	    // or the ifExpr tree unchanged. Any other first token is a NoViableAltException, or only a
	    // failure flag while backtracking.
	    ORCTreeParser.scopedExpr_return retval = new ORCTreeParser.scopedExpr_return();
	    retval.Start = input.LT(1);

	    // The start index must be captured before any sub-rule consumes tokens, because Memoize in
	    // the finally block keys on it.
	    int scopedExpr_StartIndex = input.Index();
	    CommonTree root_0 = null;

	    ORCTreeParser.declarationExpr_return declarationExpr141 = default(ORCTreeParser.declarationExpr_return);

	    ORCTreeParser.expr_return expr142 = default(ORCTreeParser.expr_return);

	    ORCTreeParser.ifExpr_return ifExpr143 = default(ORCTreeParser.ifExpr_return);


	    // These streams collect the subtrees returned by the two sub-rules of the declaration
	    // branch.
	    RewriteRuleSubtreeStream stream_expr = new RewriteRuleSubtreeStream(adaptor,"rule expr");
	    RewriteRuleSubtreeStream stream_declarationExpr = new RewriteRuleSubtreeStream(adaptor,"rule declarationExpr");
	    // The paraphrase names the current context while this rule runs. It is popped only when
	    // the rule ends normally at backtracking depth 0; an early return, a throw or a
	    // speculative run leaves it on the stack.
	    paraphrases.Push("in scoped expression");
	    try 
	    	{
	    	if ( (state.backtracking > 0) && AlreadyParsedRule(input, 6) ) 
	    	{
	    		return retval; 
	    	}
	        int alt15 = 2;
	        int LA15_0 = input.LA(1);

	        // Only T__68 and T__70 open the declaration branch. The listed start tokens of the
	        // other branch do not include them, so one token of lookahead decides.
	        if ( (LA15_0 == T__68 || LA15_0 == T__70) )
	        {
	            alt15 = 1;
	        }
	        else if ( ((LA15_0 >= NL && LA15_0 <= BOOL) || LA15_0 == 47 || LA15_0 == 76 || LA15_0 == 83 || LA15_0 == 88 || (LA15_0 >= T__92 && LA15_0 <= T__100)) )
	        {
	            alt15 = 2;
	        }
	        else 
	        {
	            // While backtracking, a mismatch only sets failed so the caller can try another
	            // path; outside backtracking it throws.
	            if ( state.backtracking > 0 ) {state.failed = true; return retval;}
	            NoViableAltException nvae_d15s0 =
	                new NoViableAltException("", 15, 0, input);

	            throw nvae_d15s0;
	        }
	        switch (alt15) 
	        {
	            case 1 :
	                {
	                	// PushFollow records the follow set used if the sub-rule has to recover
	                	// from an error. Decrementing followingStackPointer after the call pops it
	                	// again, so each push needs its matching decrement.
	                	PushFollow(FOLLOW_declarationExpr_in_scopedExpr629);
	                	declarationExpr141 = declarationExpr();
	                	state.followingStackPointer--;
	                	if (state.failed) return retval;
	                	// A sub-rule tree is collected only at depth 0, because during speculation
	                	// sub-rules return no trees.
	                	if ( state.backtracking == 0 ) stream_declarationExpr.Add(declarationExpr141.Tree);
	                	PushFollow(FOLLOW_expr_in_scopedExpr633);
	                	expr142 = expr();
	                	state.followingStackPointer--;
	                	if (state.failed) return retval;
	                	if ( state.backtracking == 0 ) stream_expr.Add(expr142.Tree);


	                	// AST REWRITE
	                	if ( state.backtracking == 0 ) {
	                	// root_0 is still null here, so this assignment only seeds stream_retval,
	                	// and the real tree is assigned after the rewrite.
	                	retval.Tree = root_0;
	                	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
	                	// These single-tree streams wrap the declaration and expression results.
	                	// NextTree below hands each of them out once, in the order d then e.
	                	RewriteRuleSubtreeStream stream_d = new RewriteRuleSubtreeStream(adaptor, "rule d", declarationExpr141!=null ? declarationExpr141.Tree : null);
	                	RewriteRuleSubtreeStream stream_e = new RewriteRuleSubtreeStream(adaptor, "rule e", expr142!=null ? expr142.Tree : null);

	                	// The rewrite builds a fresh tree under a new nil root and discards
	                	// whatever root_0 held.
	                	root_0 = (CommonTree)adaptor.GetNilNode();
	                	// -> ^( SCOPED_NODE $d $e )
	                	{
	                	    {
	                	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	                	    // An imaginary SCOPED_NODE token becomes the subtree root. For input
	                	    // matching declarationExpr then expr, the result is SCOPED_NODE with
	                	    // the declaration tree as child 0 and the expression tree as child 1.
	                	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(SCOPED_NODE, "SCOPED_NODE"), root_1);

	                	    adaptor.AddChild(root_1, stream_d.NextTree());
	                	    adaptor.AddChild(root_1, stream_e.NextTree());

	                	    adaptor.AddChild(root_0, root_1);
	                	    }

	                	}

	                	// RulePostProcessing at the end of the method reduces this nil root to the
	                	// SCOPED_NODE subtree.
	                	retval.Tree = root_0;retval.Tree = root_0;}
	                }
	                break;
	            case 2 :
	                {
	                	// In the ifExpr branch the nil root gets the ifExpr tree as its only
	                	// child, so post-processing returns that subtree itself with no wrapper
	                	// node.
	                	root_0 = (CommonTree)adaptor.GetNilNode();

	                	PushFollow(FOLLOW_ifExpr_in_scopedExpr649);
	                	ifExpr143 = ifExpr();
	                	state.followingStackPointer--;
	                	if (state.failed) return retval;
	                	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, ifExpr143.Tree);

	                }
	                break;

	        }
	        // Stop is the last token consumed by whichever sub-rule ran last, so the span covers
	        // the whole scoped expression.
	        retval.Stop = input.LT(-1);

	    	if ( state.backtracking == 0 )
	    	{
	    		retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
	    		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
	    	}
	    	if ( state.backtracking == 0 )
	    	{
	    	  paraphrases.Pop();
	    	}
	    }

	    catch (RecognitionException e) 
	    {
	    		// No recovery happens here either. GetErrorMessage runs and the exception
	    		// propagates, leaving the paraphrase pushed above on the stack.
	    		GetErrorMessage(e, tokenNames);
	    		throw e;
	        }
	    finally 
	    {
	    	// As in assertionExpr, only speculative runs are memoized, here under rule index 6.
	    	if ( state.backtracking > 0 ) 
	    	{
	    		Memoize(input, 6, scopedExpr_StartIndex);
	    	}
	    }
	    return retval;
	}
}
