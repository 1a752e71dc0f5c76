/*
 * Parses one operand of the expression grammar with the ANTLR runtime and returns it as a
 * CommonTree AST. The method peeks at one token, or two when the operand starts with ID, to pick
 * one of seven alternatives. It then matches that alternative's tokens and recurses into
 * conditionalOrExpression for nested expressions. While the parser is backtracking it builds no
 * trees, reports failure through state.failed instead of throwing, and memoizes the outcome per
 * start index. Outside backtracking it rewrites what was matched into VAR_NODE, CALL_NODE, a plain
 * leaf or the nested expression tree. Every RecognitionException is re-thrown as ParsingException.
 */
using System;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using Hashtable = System.Collections.Hashtable;
using IDictionary = System.Collections.IDictionary;
using OBLAVIK.Common;

namespace  OBLAVIK.ModelChecking.CSP
{
public partial class WSTreeParser : Parser
{
    // $ANTLR start "unaryExpressionNotPlusMinus"
    // unaryExpressionNotPlusMinus : id1= ID ( T__47 conditionalOrExpression T__48 )? -> ^( VAR_NODE $id1 ( conditionalOrExpression )? ) | id2= ID T__69 id3= ID -> ^( VAR_NODE $id2 $id3 ) | num= INT | T__53 | T__54 | ( T__58 conditionalOrExpression T__59 ) -> conditionalOrExpression | T__85 T__58 id4= ID T__86 s1= conditionalOrExpression ( T__86 s2= conditionalOrExpression )? T__59 -> ^( CALL_NODE $id4 $s1 ( $s2 )? ) ;
    public WSTreeParser.unaryExpressionNotPlusMinus_return unaryExpressionNotPlusMinus() // throws RecognitionException [1]
    {   
        WSTreeParser.unaryExpressionNotPlusMinus_return retval = new WSTreeParser.unaryExpressionNotPlusMinus_return();
        // Records the first token the rule will consume; together with Stop it later sets the
        // token range of the finished tree.
        retval.Start = input.LT(1);
        // The start position is the memoization key. The early check and Memoize in the finally
        // block both use it with the same rule number 21, so the two must stay in step.
        int unaryExpressionNotPlusMinus_StartIndex = input.Index();
        CommonTree root_0 = null;

        // The token locals hold what each alternative matched, the _tree locals hold the leaf
        // nodes made in alternatives 3 to 5, and s1, s2 and the expression locals hold subrule
        // results. All of these start empty on every call.
        IToken id1 = null;
        IToken char_literal99 = null;
        IToken char_literal101 = null;
        IToken id2 = null;
        IToken string_literal103 = null;
        IToken id3 = null;
        IToken num = null;
        IToken string_literal106 = null;
        IToken string_literal108 = null;
        IToken char_literal111 = null;
        IToken char_literal113 = null;
        IToken string_literal115 = null;
        IToken char_literal116 = null;
        IToken id4 = null;
        IToken string_literal117 = null;
        IToken string_literal119 = null;
        IToken char_literal121 = null;
        WSTreeParser.conditionalOrExpression_return s1 = default(WSTreeParser.conditionalOrExpression_return);

        WSTreeParser.conditionalOrExpression_return s2 = default(WSTreeParser.conditionalOrExpression_return);

        WSTreeParser.conditionalOrExpression_return expression100 = default(WSTreeParser.conditionalOrExpression_return);

        WSTreeParser.conditionalOrExpression_return expression112 = default(WSTreeParser.conditionalOrExpression_return);


        CommonTree id1_tree=null;
        CommonTree char_literal99_tree=null;
        CommonTree char_literal101_tree=null;
        CommonTree id2_tree=null;
        CommonTree string_literal103_tree=null;
        CommonTree id3_tree=null;
        CommonTree num_tree=null;
        CommonTree string_literal106_tree=null;
        CommonTree string_literal108_tree=null;
        CommonTree char_literal111_tree=null;
        CommonTree char_literal113_tree=null;
        CommonTree string_literal115_tree=null;
        CommonTree char_literal116_tree=null;
        CommonTree id4_tree=null;
        CommonTree string_literal117_tree=null;
        CommonTree string_literal119_tree=null;
        CommonTree char_literal121_tree=null;
        // The rewrite streams collect matched tokens and subtrees in match order while parsing,
        // then hand them back in that order while the output tree is built. They are filled only
        // when state.backtracking is 0.
        RewriteRuleTokenStream stream_59 = new RewriteRuleTokenStream(adaptor,"token 59");
        RewriteRuleTokenStream stream_58 = new RewriteRuleTokenStream(adaptor,"token 58");
        RewriteRuleTokenStream stream_47 = new RewriteRuleTokenStream(adaptor,"token 47");
        RewriteRuleTokenStream stream_69 = new RewriteRuleTokenStream(adaptor,"token 69");
        RewriteRuleTokenStream stream_86 = new RewriteRuleTokenStream(adaptor,"token 86");
        RewriteRuleTokenStream stream_48 = new RewriteRuleTokenStream(adaptor,"token 48");
        // One ID stream is shared by alternatives 1, 2 and 7. Only one alternative runs per call,
        // so the IDs of different alternatives never mix.
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_85 = new RewriteRuleTokenStream(adaptor,"token 85");
        RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 21) ) // stop if failed earlier
    	    {
    	    	return retval;
    	    }
            // Seven is only the starting value. Each case of the switch either overwrites it or
            // leaves the method, so the second switch never runs on a guess.
            int alt8 = 7;
            switch ( input.LA(1) ) 
            {
            case ID:
            	{
                // An ID alone does not fix the alternative, so the second token decides. Token 47
                // selects 1, token 69 selects 2, and any token in the listed follow set selects 1
                // with the ID standing alone. Anything else is a syntax error.
                int LA8_1 = input.LA(2);

                // Token 47 also lies inside the 47 to 48 range of the follow-set test below.
                // Because this test comes first, 47 always opens the optional bracketed part of
                // alternative 1.
                if ( (LA8_1 == 47) )
                {
                    alt8 = 1;
                }
                else if ( (LA8_1 == 69) )
                {
                    alt8 = 2;
                }
                else if ( (LA8_1 == -1 || LA8_1 == 44 || (LA8_1 >= 47 && LA8_1 <= 48) || (LA8_1 >= 51 && LA8_1 <= 52) || LA8_1 == 59 || (LA8_1 >= 63 && LA8_1 <= 65) || (LA8_1 >= 74 && LA8_1 <= 84) || LA8_1 == 86 || (LA8_1 >= 93 && LA8_1 <= 94)) )
                {
                    alt8 = 1;
                }
                else 
                {
                    // During speculation a mismatch is reported through state.failed and the
                    // method returns at once. This lets the caller try another path instead of
                    // unwinding an exception.
                    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    NoViableAltException nvae_d8s1 =
                        new NoViableAltException("", 30, 1, input);

                    // The throw is inside the try, so the catch below turns it into a
                    // ParsingException like any other recognition error.
                    throw nvae_d8s1;
                }
                }
                break;
            case INT:
            	{
                alt8 = 3;
                }
                break;
            case 53:
            	{
                alt8 = 4;
                }
                break;
            case 54:
            	{
                alt8 = 5;
                }
                break;
            case 58:
            	{
                alt8 = 6;
                }
                break;
            case 85:
            	{
                alt8 = 7;
                }
                break;
            	// A first token outside ID, INT, 53, 54, 58 and 85 cannot start this rule. The
            	// same failure handling applies here: a flag while backtracking, an exception
            	// otherwise.
            	default:
            	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	    NoViableAltException nvae_d8s0 =
            	        new NoViableAltException("", 30, 0, input);

            	    throw nvae_d8s0;
            }

            switch (alt8) 
            {
                case 1 :
                    // id1= ID ( T__47 conditionalOrExpression T__48 )?
                    {
                    	// Every Match is followed by a state.failed check, because in backtracking
                    	// mode Match signals a mismatch that way instead of throwing.
                    	id1=(IToken)Match(input,ID,FOLLOW_ID_in_unaryExpressionNotPlusMinus1131); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_ID.Add(id1);

                    	int alt1 = 2;
                    	int LA1_0 = input.LA(1);

                    	// The bracketed part of alternative 1 is optional. It is entered only when
                    	// the next token is 47; otherwise the ID stands alone.
                    	if ( (LA1_0 == 47) )
                    	{
                    	    alt1 = 1;
                    	}
                    	switch (alt1) 
                    	{
                    	    case 1 :
                    	        {
                    	        	char_literal99=(IToken)Match(input,47,FOLLOW_47_in_unaryExpressionNotPlusMinus1134); if (state.failed) return retval; 
                    	        	if ( state.backtracking == 0 ) stream_47.Add(char_literal99);

                    	        	// PushFollow and the followingStackPointer decrement after the
                    	        	// call must stay paired. The decrement comes before the failed
                    	        	// check so that an early return still leaves the follow stack
                    	        	// balanced.
                    	        	PushFollow(FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1136);
                    	        	expression100 = conditionalOrExpression();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(expression100.Tree);
                    	        	char_literal101=(IToken)Match(input,48,FOLLOW_48_in_unaryExpressionNotPlusMinus1138); if (state.failed) return retval; 
                    	        	if ( state.backtracking == 0 ) stream_48.Add(char_literal101);


                    	        }
                    	        break;

                    	}



                    	// AST REWRITE
                    	// elements:          conditionalOrExpression, id1
                    	// rule labels:       retval
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// -> ^( VAR_NODE $id1 ( conditionalOrExpression )? )
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // BecomeRoot makes VAR_NODE the parent, so every following AddChild on
                    	    // root_1 puts nodes under it. For example, ID 47 expr 48 yields
                    	    // VAR_NODE with the ID token and the expression tree as its children.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(VAR_NODE, "VAR_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_ID.NextNode());
                    	    // The expression child appears only if the bracketed part was parsed.
                    	    // A bare ID yields a VAR_NODE with a single child.
                    	    if ( stream_conditionalOrExpression.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());

                    	    }
                    	    // Resetting the optional element's stream after it has been read
                    	    // matches the runtime's handling of optional rewrite elements.
                    	    stream_conditionalOrExpression.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 2 :
                    // id2= ID T__69 id3= ID
                    {
                    	id2=(IToken)Match(input,ID,FOLLOW_ID_in_unaryExpressionNotPlusMinus1157); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_ID.Add(id2);

                    	// Alternative 2 needs exactly ID, 69 and ID in that order. A mismatch at
                    	// any of the three tokens fails the rule.
                    	string_literal103=(IToken)Match(input,69,FOLLOW_69_in_unaryExpressionNotPlusMinus1159); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_69.Add(string_literal103);

                    	id3=(IToken)Match(input,ID,FOLLOW_ID_in_unaryExpressionNotPlusMinus1161); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_ID.Add(id3);



                    	// AST REWRITE
                    	// elements:          id2, id3
                    	// rule labels:       retval
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// -> ^( VAR_NODE $id2 $id3 )
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(VAR_NODE, "VAR_NODE"), root_1);

                    	    // stream_ID returns tokens in the order they were added, so the first
                    	    // child is id2 and the second is id3.
                    	    adaptor.AddChild(root_1, stream_ID.NextNode());
                    	    adaptor.AddChild(root_1, stream_ID.NextNode());

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 3 :
                    // num= INT
                    {
                    	// Alternatives 3 to 5 have no rewrite. The matched token becomes a leaf
                    	// under a nil root, which RulePostProcessing later reduces to that leaf
                    	// itself.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	num=(IToken)Match(input,INT,FOLLOW_INT_in_unaryExpressionNotPlusMinus1176); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) 
                    	{num_tree = (CommonTree)adaptor.Create(num);
                    		adaptor.AddChild(root_0, num_tree);
                    	}

                    }
                    break;
                case 4 :
                    // T__53
                    {
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	string_literal106=(IToken)Match(input,53,FOLLOW_53_in_unaryExpressionNotPlusMinus1182); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) 
                    	{string_literal106_tree = (CommonTree)adaptor.Create(string_literal106);
                    		adaptor.AddChild(root_0, string_literal106_tree);
                    	}

                    }
                    break;
                case 5 :
                    // T__54
                    {
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	string_literal108=(IToken)Match(input,54,FOLLOW_54_in_unaryExpressionNotPlusMinus1188); if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) 
                    	{string_literal108_tree = (CommonTree)adaptor.Create(string_literal108);
                    		adaptor.AddChild(root_0, string_literal108_tree);
                    	}

                    }
                    break;
                case 6 :
                    // ( T__58 conditionalOrExpression T__59 )
                    {
                    	{
                    		// The bracketed expression of alternative 6 is matched as a group, but
                    		// only the inner expression tree is kept.
                    		char_literal111=(IToken)Match(input,58,FOLLOW_58_in_unaryExpressionNotPlusMinus1194); if (state.failed) return retval; 
                    		if ( state.backtracking == 0 ) stream_58.Add(char_literal111);

                    		PushFollow(FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1196);
                    		expression112 = conditionalOrExpression();
                    		state.followingStackPointer--;
                    		if (state.failed) return retval;
                    		if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(expression112.Tree);
                    		char_literal113=(IToken)Match(input,59,FOLLOW_59_in_unaryExpressionNotPlusMinus1198); if (state.failed) return retval; 
                    		if ( state.backtracking == 0 ) stream_59.Add(char_literal113);


                    	}



                    	// AST REWRITE
                    	// elements:          conditionalOrExpression
                    	// rule labels:       retval
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// -> conditionalOrExpression
                    	{
                    	    // The rewrite drops tokens 58 and 59 and passes the nested expression
                    	    // tree through unchanged. This alternative therefore adds no node of
                    	    // its own to the AST.
                    	    adaptor.AddChild(root_0, stream_conditionalOrExpression.NextTree());

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 7 :
                    // T__85 T__58 id4= ID T__86 s1= conditionalOrExpression ( T__86 s2= conditionalOrExpression )? T__59
                    {
                    	// Alternative 7 is chosen on token 85 alone. After that, tokens 58, ID and
                    	// 86 are required in that order, then at least one argument expression.
                    	string_literal115=(IToken)Match(input,85,FOLLOW_85_in_unaryExpressionNotPlusMinus1210); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_85.Add(string_literal115);

                    	char_literal116=(IToken)Match(input,58,FOLLOW_58_in_unaryExpressionNotPlusMinus1212); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_58.Add(char_literal116);

                    	id4=(IToken)Match(input,ID,FOLLOW_ID_in_unaryExpressionNotPlusMinus1214); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_ID.Add(id4);

                    	string_literal117=(IToken)Match(input,86,FOLLOW_86_in_unaryExpressionNotPlusMinus1216); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_86.Add(string_literal117);

                    	PushFollow(FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1220);
                    	s1 = conditionalOrExpression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(s1.Tree);
                    	int alt3 = 2;
                    	int LA3_0 = input.LA(1);

                    	// A second 86 after the first argument means a second argument follows.
                    	// Any other token leaves s2 at its default, and the closing 59 is expected
                    	// next.
                    	if ( (LA3_0 == 86) )
                    	{
                    	    alt3 = 1;
                    	}
                    	switch (alt3) 
                    	{
                    	    case 1 :
                    	        {
                    	        	string_literal119=(IToken)Match(input,86,FOLLOW_86_in_unaryExpressionNotPlusMinus1223); if (state.failed) return retval; 
                    	        	if ( state.backtracking == 0 ) stream_86.Add(string_literal119);

                    	        	PushFollow(FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1227);
                    	        	s2 = conditionalOrExpression();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(s2.Tree);

                    	        }
                    	        break;

                    	}

                    	char_literal121=(IToken)Match(input,59,FOLLOW_59_in_unaryExpressionNotPlusMinus1231); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_59.Add(char_literal121);



                    	// AST REWRITE
                    	// elements:          s2, id4, s1
                    	// rule labels:       s2, s1, retval
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	// Streams are built from the labels s1 and s2 rather than from the shared
                    	// expression stream, so each argument lands in its own position. When s2
                    	// was never parsed it is null and its stream is empty.
                    	RewriteRuleSubtreeStream stream_s2 = new RewriteRuleSubtreeStream(adaptor, "rule s2", s2!=null ? s2.Tree : null);
                    	RewriteRuleSubtreeStream stream_s1 = new RewriteRuleSubtreeStream(adaptor, "rule s1", s1!=null ? s1.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// -> ^( CALL_NODE $id4 $s1 ( $s2 )? )
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // CALL_NODE becomes the parent of the ID and the arguments. For
                    	    // example, one argument gives CALL_NODE with children id4 and s1; two
                    	    // arguments add s2 as a third child.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CALL_NODE, "CALL_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_ID.NextNode());
                    	    adaptor.AddChild(root_1, stream_s1.NextTree());
                    	    // Only when the second argument was parsed does stream_s2 have an
                    	    // element. Without this check, NextTree would be called on an empty
                    	    // stream.
                    	    if ( stream_s2.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_s2.NextTree());

                    	    }
                    	    stream_s2.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;

            }
            // LT(-1) is the last token consumed, so Start and Stop together span exactly the
            // tokens this rule matched.
            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }
        
        	catch (RecognitionException ex)
        	{		
        		// The ANTLR exception, including the NoViableAltException thrown above, is
        		// converted into a ParsingException. The converted exception carries the formatted
        		// message and the offending token, so callers handle only that exception type.
        		string errorMessage = GetErrorMessage(ex, tokenNames);

        		throw new ParsingException(errorMessage, ex.Token);
        	}
        finally 
    	{
            // Memoizing only during backtracking records success or failure at this start index. A
            // later speculative pass at the same position can then skip re-parsing through
            // AlreadyParsedRule.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 21, unaryExpressionNotPlusMinus_StartIndex); 
            }
        }
        // In backtracking mode the returned value has no tree, and the caller checks state.failed
        // to learn whether the rule matched.
        return retval;
    }
}
} // namespace 
