/*
 * Parses one of eight type tokens into a one-child tree whose root node type names the type, and
 * supplies match-only fragments that test ahead whether the token stream fits longer forms built
 * from mathExpr, funcBlockExpr, elseExpr and the for-list rules. Every method shares the token
 * stream input and the state object: when state.backtracking is above zero, the parser is only
 * trying a path, so failures set state.failed and return instead of throwing, and no trees are
 * built. Each fragment reports its outcome only through state.failed, stopping at the first failed
 * step. Every call to another rule is bracketed by PushFollow and a decrement of
 * state.followingStackPointer so the follow stack stays balanced. Outside trial mode, a mismatch
 * in defaultTypeExpr surfaces as an NCParsingException carrying FileName.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using Antlr.Runtime;
using Antlr.Runtime.Tree;

public partial class NCCompTreeParser : Parser {

	/// <summary>
	/// Matches exactly one token and returns it wrapped under a new imaginary node. Token 82 gives
	/// VOID_NODE, and tokens 100 to 106 give U8_NODE, U16_NODE, U32_NODE, ERRORT_NODE,
	/// TYPEDEF_NODE, MSG_NODE and BOOL_NODE in that order. The choice rests on a single token of
	/// lookahead, so adding a type needs both a case in the first switch and a matching alternative
	/// in the second.
	/// </summary>
	public NCCompTreeParser.defaultTypeExpr_return defaultTypeExpr() { // from rule defaultTypeExpr
		NCCompTreeParser.defaultTypeExpr_return retval = new NCCompTreeParser.defaultTypeExpr_return();
		// Start here and Stop after the match give the token span that SetTokenBoundaries stamps
		// on the finished tree.
		retval.Start = input.LT(1);
		// Stream position at entry; the finally block records the memo against this index when
		// backtracking.
		int defaultTypeExpr_StartIndex = input.Index();
		CommonTree root_0 = null;

		// Labels for the matched token; only the one for the chosen alternative is ever set.
		IToken char_literal345 = null;
		IToken string_literal346 = null;
		IToken string_literal347 = null;
		IToken string_literal348 = null;
		IToken string_literal349 = null;
		IToken string_literal350 = null;
		IToken string_literal351 = null;
		IToken string_literal352 = null;


		// One rewrite collector per acceptable token type; an alternative adds its matched token
		// only outside trial mode.
		RewriteRuleTokenStream stream_106 = new RewriteRuleTokenStream(adaptor,"token 106");
		RewriteRuleTokenStream stream_82 = new RewriteRuleTokenStream(adaptor,"token 82");
		RewriteRuleTokenStream stream_105 = new RewriteRuleTokenStream(adaptor,"token 105");
		RewriteRuleTokenStream stream_104 = new RewriteRuleTokenStream(adaptor,"token 104");
		RewriteRuleTokenStream stream_103 = new RewriteRuleTokenStream(adaptor,"token 103");
		RewriteRuleTokenStream stream_102 = new RewriteRuleTokenStream(adaptor,"token 102");
		RewriteRuleTokenStream stream_101 = new RewriteRuleTokenStream(adaptor,"token 101");
		RewriteRuleTokenStream stream_100 = new RewriteRuleTokenStream(adaptor,"token 100");

		try 
    	{
    		// During a trial parse, a rule already tried at this position is not run again: the
    		// memo either marks failure through state.failed or moves the stream past the earlier
    		// match.
    		if (state.backtracking > 0 && AlreadyParsedRule(input, USE_LIST_NODE)) 
    		{
    		    return retval; 
    		}
			// The initial 8 is always replaced by the switch below, because every case assigns it
			// and the default branch returns or throws.
			int alt138 = 8;
			// Example: if the next token type is 103, alt138 becomes 5, and the second switch
			// builds ERRORT_NODE with that token as its only child.
			switch ( input.LA(1) ) 
			{
			case 82:
				{
				alt138 = 1;
				}
				break;
			case 100:
				{
				alt138 = 2;
				}
				break;
			case 101:
				{
				alt138 = 3;
				}
				break;
			case 102:
				{
				alt138 = 4;
				}
				break;
			case 103:
				{
				alt138 = 5;
				}
				break;
			case 104:
				{
				alt138 = 6;
				}
				break;
			case 105:
				{
				alt138 = 7;
				}
				break;
			case 106:
				{
				alt138 = 8;
				}
				break;
			default:
				// In trial mode an unknown token is a quiet failure, so the caller can try another
				// path; otherwise it becomes a NoViableAltException, which the catch below
				// converts.
				if ( state.backtracking > 0 ) {state.failed = true; return retval;}
				NoViableAltException nvae_d138s0 =
					new NoViableAltException("", 72, 0, input);

				throw nvae_d138s0;
			}

			// Each case matches its token, then outside trial mode rewrites it as the single child
			// of an imaginary node of the matching type.
			switch (alt138) 
		    {
		        case 1 :
		            {
		            	// Match consumes the token; on a mismatch during a trial it sets
		            	// state.failed, and the early return leaves retval without a tree.
		            	char_literal345=(IToken)Match(input,82,FOLLOW_82_in_defaultTypeExpr3003); if (state.failed) return retval; 
		            	if ( state.backtracking == 0 ) stream_82.Add(char_literal345);


		            	// AST REWRITE
		            	// elements:          82
		            	// rule labels:       retval
		            	if ( state.backtracking == 0 ) {
		            	retval.Tree = root_0;
		            	// The matched token goes through a rewrite stream so NextNode can turn it
		            	// into a tree node for the new subtree.
		            	RewriteRuleTokenStream stream_l=new RewriteRuleTokenStream(adaptor,"token l1",char_literal345);
		            	RewriteRuleSubtreeStream stream_retval=new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

		            	// root_0 is rebuilt as a nil list holding the new subtree;
		            	// RulePostProcessing later removes that nil wrapper.
		            	root_0 = (CommonTree)adaptor.GetNilNode();
		            	{
		            	    {
		            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
		            	    // BecomeRoot makes the freshly created imaginary node the parent, so
		            	    // the token is added beneath it as a child rather than beside it as a
		            	    // sibling.
		            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(VOID_NODE, "VOID_NODE"), root_1);

		            	    adaptor.AddChild(root_1, stream_l.NextNode());

		            	    adaptor.AddChild(root_0, root_1);
		            	    }

		            	}

		            	retval.Tree = root_0;retval.Tree = root_0;}
		            }
		            break;
		        case 2 :
		            {
		            	string_literal346=(IToken)Match(input,100,FOLLOW_100_in_defaultTypeExpr3017); if (state.failed) return retval; 
		            	if ( state.backtracking == 0 ) stream_100.Add(string_literal346);


		            	// AST REWRITE
		            	// elements:          100
		            	// rule labels:       retval
		            	if ( state.backtracking == 0 ) {
		            	retval.Tree = root_0;
		            	RewriteRuleTokenStream stream_l=new RewriteRuleTokenStream(adaptor,"token l2",string_literal346);
		            	RewriteRuleSubtreeStream stream_retval=new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

		            	root_0 = (CommonTree)adaptor.GetNilNode();
		            	{
		            	    {
		            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
		            	    // Same shape as the first alternative; only the root node type
		            	    // changes, and the remaining alternatives repeat this pattern.
		            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(U8_NODE, "U8_NODE"), root_1);

		            	    adaptor.AddChild(root_1, stream_l.NextNode());

		            	    adaptor.AddChild(root_0, root_1);
		            	    }

		            	}

		            	retval.Tree = root_0;retval.Tree = root_0;}
		            }
		            break;
		        case 3 :
		            {
		            	string_literal347=(IToken)Match(input,101,FOLLOW_101_in_defaultTypeExpr3031); if (state.failed) return retval; 
		            	if ( state.backtracking == 0 ) stream_101.Add(string_literal347);


		            	// AST REWRITE
		            	// elements:          101
		            	// rule labels:       retval
		            	if ( state.backtracking == 0 ) {
		            	retval.Tree = root_0;
		            	RewriteRuleTokenStream stream_l=new RewriteRuleTokenStream(adaptor,"token l3",string_literal347);
		            	RewriteRuleSubtreeStream stream_retval=new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

		            	root_0 = (CommonTree)adaptor.GetNilNode();
		            	{
		            	    {
		            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
		            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(U16_NODE, "U16_NODE"), root_1);

		            	    adaptor.AddChild(root_1, stream_l.NextNode());

		            	    adaptor.AddChild(root_0, root_1);
		            	    }

		            	}

		            	retval.Tree = root_0;retval.Tree = root_0;}
		            }
		            break;
		        case 4 :
		            {
		            	string_literal348=(IToken)Match(input,102,FOLLOW_102_in_defaultTypeExpr3044); if (state.failed) return retval; 
		            	if ( state.backtracking == 0 ) stream_102.Add(string_literal348);


		            	// AST REWRITE
		            	// elements:          102
		            	// rule labels:       retval
		            	if ( state.backtracking == 0 ) {
		            	retval.Tree = root_0;
		            	RewriteRuleTokenStream stream_l=new RewriteRuleTokenStream(adaptor,"token l4",string_literal348);
		            	RewriteRuleSubtreeStream stream_retval=new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

		            	root_0 = (CommonTree)adaptor.GetNilNode();
		            	{
		            	    {
		            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
		            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(U32_NODE, "U32_NODE"), root_1);

		            	    adaptor.AddChild(root_1, stream_l.NextNode());

		            	    adaptor.AddChild(root_0, root_1);
		            	    }

		            	}

		            	retval.Tree = root_0;retval.Tree = root_0;}
		            }
		            break;
		        case 5 :
		            {
		            	string_literal349=(IToken)Match(input,103,FOLLOW_103_in_defaultTypeExpr3057); if (state.failed) return retval; 
		            	if ( state.backtracking == 0 ) stream_103.Add(string_literal349);


		            	// AST REWRITE
		            	// elements:          103
		            	// rule labels:       retval
		            	if ( state.backtracking == 0 ) {
		            	retval.Tree = root_0;
		            	RewriteRuleTokenStream stream_l=new RewriteRuleTokenStream(adaptor,"token l5",string_literal349);
		            	RewriteRuleSubtreeStream stream_retval=new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

		            	root_0 = (CommonTree)adaptor.GetNilNode();
		            	{
		            	    {
		            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
		            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(ERRORT_NODE, "ERRORT_NODE"), root_1);

		            	    adaptor.AddChild(root_1, stream_l.NextNode());

		            	    adaptor.AddChild(root_0, root_1);
		            	    }

		            	}

		            	retval.Tree = root_0;retval.Tree = root_0;}
		            }
		            break;
		        case 6 :
		            {
		            	string_literal350=(IToken)Match(input,104,FOLLOW_104_in_defaultTypeExpr3070); if (state.failed) return retval; 
		            	if ( state.backtracking == 0 ) stream_104.Add(string_literal350);


		            	// AST REWRITE
		            	// elements:          104
		            	// rule labels:       retval
		            	if ( state.backtracking == 0 ) {
		            	retval.Tree = root_0;
		            	RewriteRuleTokenStream stream_l=new RewriteRuleTokenStream(adaptor,"token l6",string_literal350);
		            	RewriteRuleSubtreeStream stream_retval=new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

		            	root_0 = (CommonTree)adaptor.GetNilNode();
		            	{
		            	    {
		            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
		            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(TYPEDEF_NODE, "TYPEDEF_NODE"), root_1);

		            	    adaptor.AddChild(root_1, stream_l.NextNode());

		            	    adaptor.AddChild(root_0, root_1);
		            	    }

		            	}

		            	retval.Tree = root_0;retval.Tree = root_0;}
		            }
		            break;
		        case 7 :
		            {
		            	string_literal351=(IToken)Match(input,105,FOLLOW_105_in_defaultTypeExpr3083); if (state.failed) return retval; 
		            	if ( state.backtracking == 0 ) stream_105.Add(string_literal351);


		            	// AST REWRITE
		            	// elements:          105
		            	// rule labels:       retval
		            	if ( state.backtracking == 0 ) {
		            	retval.Tree = root_0;
		            	RewriteRuleTokenStream stream_l=new RewriteRuleTokenStream(adaptor,"token l7",string_literal351);
		            	RewriteRuleSubtreeStream stream_retval=new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

		            	root_0 = (CommonTree)adaptor.GetNilNode();
		            	{
		            	    {
		            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
		            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(MSG_NODE, "MSG_NODE"), root_1);

		            	    adaptor.AddChild(root_1, stream_l.NextNode());

		            	    adaptor.AddChild(root_0, root_1);
		            	    }

		            	}

		            	retval.Tree = root_0;retval.Tree = root_0;}
		            }
		            break;
		        case 8 :
		            {
		            	string_literal352=(IToken)Match(input,106,FOLLOW_106_in_defaultTypeExpr3096); if (state.failed) return retval; 
		            	if ( state.backtracking == 0 ) stream_106.Add(string_literal352);


		            	// AST REWRITE
		            	// elements:          106
		            	// rule labels:       retval
		            	if ( state.backtracking == 0 ) {
		            	retval.Tree = root_0;
		            	RewriteRuleTokenStream stream_l=new RewriteRuleTokenStream(adaptor,"token l8",string_literal352);
		            	RewriteRuleSubtreeStream stream_retval=new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

		            	root_0 = (CommonTree)adaptor.GetNilNode();
		            	{
		            	    {
		            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
		            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(BOOL_NODE, "BOOL_NODE"), root_1);

		            	    adaptor.AddChild(root_1, stream_l.NextNode());

		            	    adaptor.AddChild(root_0, root_1);
		            	    }

		            	}

		            	retval.Tree = root_0;retval.Tree = root_0;}
		            }
		            break;

		    }
		    // LT(-1) is the last consumed token, which here is the single type token matched
		    // above.
		    retval.Stop = input.LT(-1);

			// Trees are finished only on a real parse; a trial run leaves retval.Tree unset.
			if ( state.backtracking == 0 )
			{
			// RulePostProcessing drops a nil root that has one child, so the caller receives the
			// typed node itself.
			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
		}
		
		catch (RecognitionException re) 
		{ 
			
			String msg = this.GetErrorMessage(re, tokenNames);
			// The formatted message gets a leading line break and is paired with FileName. No
			// recovery is attempted, so any mismatch outside trial mode ends the parse here.
			throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n" + msg, FileName);
			 
		}
		finally 
    	{
            // Memoizing only during trial parses records success or failure at
            // defaultTypeExpr_StartIndex, so a repeated trial at the same spot stops at the check
            // at the top.
            if ( state.backtracking > 0 )
            {
            	Memoize(input, USE_LIST_NODE, defaultTypeExpr_StartIndex); 	
            }
        }
		return retval;
	}

	// $ANTLR start synpred1_NCCompTree
	public void synpred1_NCCompTree_fragment(  ) {
		{
		// Matches token 86, token 62, a mathExpr, token 63, one funcBlockExpr and then an optional
		// elseExpr, building no trees.
		Match(input,86,FOLLOW_86_in_synpred1_NCCompTree1631); if (state.failed) return ;

		Match(input,62,FOLLOW_62_in_synpred1_NCCompTree1633); if (state.failed) return ;

		// PushFollow and the decrement after the call must stay paired; the decrement runs before
		// the failure check, so a failed call still pops its follow set.
		PushFollow(FOLLOW_mathExpr_in_synpred1_NCCompTree1637);
		mathExpr();
		state.followingStackPointer--;
		if (state.failed) return ;

		Match(input,63,FOLLOW_63_in_synpred1_NCCompTree1639); if (state.failed) return ;

		PushFollow(FOLLOW_funcBlockExpr_in_synpred1_NCCompTree1643);
		funcBlockExpr();
		state.followingStackPointer--;
		if (state.failed) return ;

		// Only a next token of 87 takes the elseExpr branch; any other token leaves the fragment
		// successful without it.
		int alt264 = 2;
		int LA264_0 = input.LA(1);

		if ( (LA264_0 == 87) )
		{
			alt264 = 1;
		}
		switch (alt264) 
		{
		    case 1 :
		        {
		        PushFollow(FOLLOW_elseExpr_in_synpred1_NCCompTree1647);
		        elseExpr();
		        state.followingStackPointer--;
		        if (state.failed) return ;

		        }
		        break;

		}

		}

	}
	// $ANTLR end synpred1_NCCompTree

	// $ANTLR start synpred2_NCCompTree
	public void synpred2_NCCompTree_fragment(  ) {
		IList list_tmp6 = null;
		NCCompTreeParser.funcBlockExpr_return tmp6 = default(NCCompTreeParser.funcBlockExpr_return);
		tmp6 = default(NCCompTreeParser.funcBlockExpr_return);

		{
		// Differs from the first fragment in requiring token 64, one or more funcBlockExpr and
		// then token 65 between the closing 63 and the optional elseExpr.
		Match(input,86,FOLLOW_86_in_synpred2_NCCompTree1702); if (state.failed) return ;

		Match(input,62,FOLLOW_62_in_synpred2_NCCompTree1704); if (state.failed) return ;

		PushFollow(FOLLOW_mathExpr_in_synpred2_NCCompTree1708);
		mathExpr();
		state.followingStackPointer--;
		if (state.failed) return ;

		Match(input,63,FOLLOW_63_in_synpred2_NCCompTree1710); if (state.failed) return ;

		Match(input,64,FOLLOW_64_in_synpred2_NCCompTree1712); if (state.failed) return ;

		// cnt265 counts the funcBlockExpr matches completed so far, and the loop needs at least
		// one.
		int cnt265 = 0;
		do 
		{
			int alt265 = 2;
			int LA265_0 = input.LA(1);

			// Tokens accepted as the start of another funcBlockExpr; any other token ends the
			// loop.
			if ( (LA265_0 == 54 || LA265_0 == 75 || (LA265_0 >= 82 && LA265_0 <= 86) || (LA265_0 >= 88 && LA265_0 <= 89) || (LA265_0 >= 100 && LA265_0 <= 106)) )
			{
				alt265 = 1;
			}


			if (alt265 == 1)
			{
				PushFollow(FOLLOW_funcBlockExpr_in_synpred2_NCCompTree1717);
				tmp6 = funcBlockExpr();
				state.followingStackPointer--;
				if (state.failed) return ;
				if ( list_tmp6 == null )
					list_tmp6 = new ArrayList();
				list_tmp6.Add(tmp6);
			}
			else
			{
				// Example: after two blocks cnt265 is 2, so a next token outside the set, such as
				// 65, breaks out here. If the very first lookahead fails, cnt265 is 0 and the code
				// falls through to failure.
				if ( cnt265 >= 1 ) break;
				// Zero blocks is a quiet failure in trial mode and an EarlyExitException
				// otherwise.
				if (state.backtracking > 0) {state.failed = true; return ;}
				EarlyExitException eee265 = new EarlyExitException( 74, input );
				throw eee265;
			}
			cnt265++;
		} while (true);

		Match(input,65,FOLLOW_65_in_synpred2_NCCompTree1721); if (state.failed) return ;

		int alt266 = 2;
		int LA266_0 = input.LA(1);

		// As in the first fragment, an else part is tried only when the next token is 87.
		if ( (LA266_0 == 87) )
		{
			alt266 = 1;
		}
		switch (alt266) 
		{
		    case 1 :
		        {
		        PushFollow(FOLLOW_elseExpr_in_synpred2_NCCompTree1725);
		        elseExpr();
		        state.followingStackPointer--;
		        if (state.failed) return ;

		        }
		        break;

		}

		}

	}
	// $ANTLR end synpred2_NCCompTree

	// $ANTLR start synpred3_NCCompTree
	public void synpred3_NCCompTree_fragment(  ) {
		{
		// Checks for token 87 followed by exactly one funcBlockExpr.
		Match(input,87,FOLLOW_87_in_synpred3_NCCompTree1802); if (state.failed) return ;

		PushFollow(FOLLOW_funcBlockExpr_in_synpred3_NCCompTree1806);
		funcBlockExpr();
		state.followingStackPointer--;
		if (state.failed) return ;
		}

	}
	// $ANTLR end synpred3_NCCompTree

	// $ANTLR start synpred4_NCCompTree
	public void synpred4_NCCompTree_fragment(  ) {
		IList list_tmp7 = null;
		NCCompTreeParser.funcBlockExpr_return tmp7 = default(NCCompTreeParser.funcBlockExpr_return);
		tmp7 = default(NCCompTreeParser.funcBlockExpr_return);

		{
		// Checks for token 87, token 64, one or more funcBlockExpr and token 65; this form has no
		// single-block variant.
		Match(input,87,FOLLOW_87_in_synpred4_NCCompTree1860); if (state.failed) return ;

		Match(input,64,FOLLOW_64_in_synpred4_NCCompTree1862); if (state.failed) return ;

		int cnt267 = 0;
		do 
		{
			int alt267 = 2;
			int LA267_0 = input.LA(1);

			if ( (LA267_0 == 54 || LA267_0 == 75 || (LA267_0 >= 82 && LA267_0 <= 86) || (LA267_0 >= 88 && LA267_0 <= 89) || (LA267_0 >= 100 && LA267_0 <= 106)) )
			{
				alt267 = 1;
			}


			if (alt267 == 1)
			{
				PushFollow(FOLLOW_funcBlockExpr_in_synpred4_NCCompTree1867);
				tmp7 = funcBlockExpr();
				state.followingStackPointer--;
				if (state.failed) return ;
				if ( list_tmp7 == null )
					list_tmp7 = new ArrayList();
				list_tmp7.Add(tmp7);
			}
			else
			{
				// As in the earlier loop, at least one funcBlockExpr is required before a
				// non-starting token may end the repetition.
				if ( cnt267 >= 1 ) break;
				if (state.backtracking > 0) {state.failed = true; return ;}
				EarlyExitException eee267 = new EarlyExitException( 76, input );
				throw eee267;
			}
			cnt267++;
		} while (true);

		Match(input,65,FOLLOW_65_in_synpred4_NCCompTree1871); if (state.failed) return ;
		}

	}
	// $ANTLR end synpred4_NCCompTree

	// $ANTLR start synpred5_NCCompTree
	public void synpred5_NCCompTree_fragment(  ) {
		{
		// Checks for token 88, token 62, a mathExpr, token 63 and one funcBlockExpr, with no
		// optional tail.
		Match(input,88,FOLLOW_88_in_synpred5_NCCompTree1958); if (state.failed) return ;

		Match(input,62,FOLLOW_62_in_synpred5_NCCompTree1960); if (state.failed) return ;

		PushFollow(FOLLOW_mathExpr_in_synpred5_NCCompTree1964);
		mathExpr();
		state.followingStackPointer--;
		if (state.failed) return ;

		Match(input,63,FOLLOW_63_in_synpred5_NCCompTree1966); if (state.failed) return ;

		PushFollow(FOLLOW_funcBlockExpr_in_synpred5_NCCompTree1970);
		funcBlockExpr();
		state.followingStackPointer--;
		if (state.failed) return ;
		}

	}
	// $ANTLR end synpred5_NCCompTree

	// $ANTLR start synpred6_NCCompTree
	public void synpred6_NCCompTree_fragment(  ) {
		IList list_tmp8 = null;
		NCCompTreeParser.funcBlockExpr_return tmp8 = default(NCCompTreeParser.funcBlockExpr_return);
		tmp8 = default(NCCompTreeParser.funcBlockExpr_return);

		{
		// Same head as the previous fragment, but the body must be token 64, at least one
		// funcBlockExpr, then token 65.
		Match(input,88,FOLLOW_88_in_synpred6_NCCompTree2013); if (state.failed) return ;

		Match(input,62,FOLLOW_62_in_synpred6_NCCompTree2015); if (state.failed) return ;

		PushFollow(FOLLOW_mathExpr_in_synpred6_NCCompTree2019);
		mathExpr();
		state.followingStackPointer--;
		if (state.failed) return ;

		Match(input,63,FOLLOW_63_in_synpred6_NCCompTree2021); if (state.failed) return ;

		Match(input,64,FOLLOW_64_in_synpred6_NCCompTree2023); if (state.failed) return ;

		int cnt268 = 0;
		do 
		{
			int alt268 = 2;
			int LA268_0 = input.LA(1);

			if ( (LA268_0 == 54 || LA268_0 == 75 || (LA268_0 >= 82 && LA268_0 <= 86) || (LA268_0 >= 88 && LA268_0 <= 89) || (LA268_0 >= 100 && LA268_0 <= 106)) )
			{
				alt268 = 1;
			}


			if (alt268 == 1)
			{
				PushFollow(FOLLOW_funcBlockExpr_in_synpred6_NCCompTree2028);
				tmp8 = funcBlockExpr();
				state.followingStackPointer--;
				if (state.failed) return ;
				if ( list_tmp8 == null )
					list_tmp8 = new ArrayList();
				list_tmp8.Add(tmp8);
			}
			else
			{
				if ( cnt268 >= 1 ) break;
				if (state.backtracking > 0) {state.failed = true; return ;}
				// Decision number 77 differs from the 74 and 76 used by the similar loops above,
				// which identifies which loop exited early.
				EarlyExitException eee268 = new EarlyExitException( 77, input );
				throw eee268;
			}
			cnt268++;
		} while (true);

		Match(input,65,FOLLOW_65_in_synpred6_NCCompTree2032); if (state.failed) return ;
		}

	}
	// $ANTLR end synpred6_NCCompTree

	// $ANTLR start synpred7_NCCompTree
	public void synpred7_NCCompTree_fragment(  ) {
		{
		// Checks for token 89 and token 62, then an optional forPreListExpr, token 75, an optional
		// mathExpr, token 75, an optional forPostListExpr, and finally token 63 and one
		// funcBlockExpr. Each optional part may be empty, but both 75 tokens are required.
		Match(input,89,FOLLOW_89_in_synpred7_NCCompTree2099); if (state.failed) return ;

		Match(input,62,FOLLOW_62_in_synpred7_NCCompTree2101); if (state.failed) return ;

		int alt269 = 2;
		int LA269_0 = input.LA(1);

		// The pre-list is tried only when the next token is 54, 82 or one of 100 to 106; otherwise
		// the section is skipped and the 75 is matched directly.
		if ( (LA269_0 == 54 || LA269_0 == 82 || (LA269_0 >= 100 && LA269_0 <= 106)) )
		{
			alt269 = 1;
		}
		switch (alt269) 
		{
		    case 1 :
		        {
		        PushFollow(FOLLOW_forPreListExpr_in_synpred7_NCCompTree2105);
		        forPreListExpr();
		        state.followingStackPointer--;
		        if (state.failed) return ;

		        }
		        break;

		}


		Match(input,75,FOLLOW_75_in_synpred7_NCCompTree2108); if (state.failed) return ;

		int alt270 = 2;
		int LA270_0 = input.LA(1);

		// VAR through BOOL is tested as one contiguous range of token types, so this check depends
		// on their numbering; token 62 also lets mathExpr start.
		if ( ((LA270_0 >= VAR && LA270_0 <= BOOL) || LA270_0 == 62) )
		{
			alt270 = 1;
		}
		switch (alt270) 
		{
		    case 1 :
		        {
		        PushFollow(FOLLOW_mathExpr_in_synpred7_NCCompTree2112);
		        mathExpr();
		        state.followingStackPointer--;
		        if (state.failed) return ;

		        }
		        break;

		}


		Match(input,75,FOLLOW_75_in_synpred7_NCCompTree2115); if (state.failed) return ;

		int alt271 = 2;
		int LA271_0 = input.LA(1);

		// Only VAR or tokens 83 to 85 open the post-list; any other token skips it.
		if ( (LA271_0 == VAR || (LA271_0 >= 83 && LA271_0 <= 85)) )
		{
			alt271 = 1;
		}
		switch (alt271) 
		{
		    case 1 :
		        {
		        PushFollow(FOLLOW_forPostListExpr_in_synpred7_NCCompTree2119);
		        forPostListExpr();
		        state.followingStackPointer--;
		        if (state.failed) return ;

		        }
		        break;

		}


		Match(input,63,FOLLOW_63_in_synpred7_NCCompTree2122); if (state.failed) return ;

		// The loop body is a single funcBlockExpr; a failure there fails the whole fragment
		// through state.failed.
		PushFollow(FOLLOW_funcBlockExpr_in_synpred7_NCCompTree2126);
		funcBlockExpr();
		state.followingStackPointer--;
		if (state.failed) return ;
		}

	}
	// $ANTLR end synpred7_NCCompTree
}
