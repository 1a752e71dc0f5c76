/*
 * Parses the NC expression grammar with the ANTLR runtime, from a comma-separated value list down
 * through the logical-or, logical-and, equality, comparison and additive levels, each method
 * calling the next tighter-binding one and returning a CommonTree in its result object.
 * valueListExpr collects its operands through rewrite streams and places them under one
 * VALUE_LIST_NODE. The operator rules build their tree in place by making each matched operator
 * the new root over what has been built so far, which groups chains from the left. All rules share
 * the input stream, the backtracking state, the tree adaptor and the paraphrases stack; while
 * backtracking they build no trees and memoize their outcome by rule index and start position.
 * Recognition errors leave every rule as an NCParsingException carrying the formatted message and
 * FileName.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using Hashtable = System.Collections.Hashtable;
using IDictionary = System.Collections.IDictionary;
using IList = System.Collections.IList;
using ArrayList = System.Collections.ArrayList;
namespace  OBLAVIK.NC.LTS.Parsing
{
public partial class NCCompTreeParser : Parser
{
    /// source:299:1: valueListExpr : m1= mathExpr ( ',' m2= mathExpr )* -> ^( VALUE_LIST_NODE $m1 ( $m2)* ) ;
    public NCCompTreeParser.valueListExpr_return valueListExpr()
    {
        // Parses one or more mathExpr operands separated by commas and returns a single
        // VALUE_LIST_NODE whose children are the operand trees in source order. For input 1, a+b,
        // 3 the result is VALUE_LIST_NODE with children 1, (+ a b) and 3; a lone operand still
        // gets wrapped, giving VALUE_LIST_NODE with one child.
        NCCompTreeParser.valueListExpr_return retval = new NCCompTreeParser.valueListExpr_return();
        // Start is the first lookahead token, read before anything is consumed, so it marks where
        // the list begins; it is later paired with Stop to set the tree's token span.
        retval.Start = (IToken)input.LT(1);
        // The stream index at entry is the key for the memo entry written in the finally block, so
        // a later speculative attempt at this same position can reuse the outcome.
        int valueListExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_Literal292 = null;
        // Holds the tree of every operand after the first. It stays null for a one-element list,
        // and the rewrite stream built from it then yields no elements.
        IList list_m2 = null;
        NCCompTreeParser.mathExpr_return m1 = default(NCCompTreeParser.mathExpr_return);

        NCCompTreeParser.mathExpr_return m2 = default(NCCompTreeParser.mathExpr_return);
        m2 = null;
        // These rewrite streams hold matched comma tokens and operand trees until the rewrite step
        // assembles the result tree; commas are collected but the rewrite places no comma nodes in
        // the output.
        RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream(adaptor, "token 72");
        RewriteRuleSubtreeStream stream_mathExpr = new RewriteRuleSubtreeStream(adaptor, "rule mathExpr");

        // Pushes this rule's context phrase onto the shared paraphrases stack; the matching Pop
        // further down runs only when the rule completes while not backtracking.
        paraphrases.Push(" in value list");
        try
        {
            // source:333:16: ( (m1= mathExpr ( ',' m2= mathExpr )* -> ^( VALUE_LIST_NODE $m1 ( $m2)* ) ))
            // source:333:18: (m1= mathExpr ( ',' m2= mathExpr )* -> ^( VALUE_LIST_NODE $m1 ( $m2)* ) )
            {
                // While backtracking, rule index 32 is looked up in the memo for the current
                // position; if the rule was already tried here, the recorded outcome applies and
                // the method returns at once without parsing again.
                if (state.backtracking > 0 && AlreadyParsedRule(input, 32)) 
                {
                    return retval; 
                }
                // source:333:18: (m1= mathExpr ( ',' m2= mathExpr )* -> ^( VALUE_LIST_NODE $m1 ( $m2)* ) )
                // source:334:3: m1= mathExpr ( ',' m2= mathExpr )*
                {
                    // PushFollow records the follow set for this call so error recovery inside
                    // mathExpr knows which tokens may legally come next; decrementing
                    // followingStackPointer right after the call drops that entry again.
                    PushFollow(FOLLOW_mathExpr_in_valueListExpr2549);
                    m1 = mathExpr();
                    state.followingStackPointer--;
                    // A set failure flag means a speculative parse did not match; returning
                    // straight away lets the backtracking caller abandon this path and try
                    // another.
                    if (state.failed) return retval;
                    // Trees are only kept when not backtracking, because speculative runs are
                    // repeated for real once an alternative is chosen and their results are
                    // discarded.
                    if (state.backtracking == 0) stream_mathExpr.Add(m1.Tree);
                    // source:337:17: ( ',' m2= mathExpr )*
                    do 
                    {
                        // alt61 starts at 2, meaning leave the loop, and becomes 1 only when the
                        // next token is the comma T__72, so one token of lookahead decides whether
                        // another element follows.
                        int alt61 = 2;
                        int LA61_0 = input.LA(1);

                        if ( (LA61_0 == T__72) )
                        {
                            alt61 = 1;
                        }


                        switch (alt61) 
                    	{
                    		case 1 :
                    		    // source:338:4: ',' m2= mathExpr
                    		    {
                    		        // Consumes the comma. While backtracking, Match reports a
                    		        // mismatch through state.failed rather than throwing, which is
                    		        // why the flag is tested on the same line.
                    		        char_Literal292 = (IToken)Match(input, T__72, FOLLOW_72_in_valueListExpr2552); if (state.failed) return retval; 
                    		        if (state.backtracking == 0) stream_72.Add(char_Literal292);

                    		        PushFollow(FOLLOW_mathExpr_in_valueListExpr2556);
                    		        // Each element after a comma is a full mathExpr, so an element
                    		        // may itself be an or, and, comparison or arithmetic
                    		        // expression.
                    		        m2 = mathExpr();
                    		        state.followingStackPointer--;
                    		        if (state.failed) return retval;
                    		        if (state.backtracking == 0) stream_mathExpr.Add(m2.Tree);
                    		        // The list is created only when the first extra element
                    		        // appears, so a one-element list never allocates it.
                    		        if (list_m2 == null) list_m2 = new ArrayList();
                    		        // Each extra operand goes into both stream_mathExpr and
                    		        // list_m2; the rewrite below reads the operands through m1 and
                    		        // list_m2.
                    		        list_m2.Add(m2.Tree);


                    		    }
                    		    break;

                    		default:
                    		    // Any token other than a comma ends the repetition; the goto jumps
                    		    // past the do-while to loop61, leaving that token unconsumed for
                    		    // the caller.
                    		    goto loop61;
                    	}
                    } while (true);

                    loop61:
                    	;	// Stops C# compiler whinging that label 'loop61' has no statements

                    // AST REWRITE
                    // elements:          m2, m1
                    // token labels:      
                    // rule labels:       m1, retval
                    // token list labels: 
                    // rule list labels:  m2
                    // wildcard labels: 
                    if (state.backtracking == 0) {
                    // The rewrite only runs outside backtracking, since it needs the trees that
                    // speculative runs did not keep.
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    // m1 is wrapped in its own stream so it can be placed first in the output; the
                    // null test guards the case where m1 was never assigned.
                    RewriteRuleSubtreeStream stream_m1 = new RewriteRuleSubtreeStream(adaptor, "rule m1", m1 != null ? m1.Tree : null);
                    // Wraps list_m2 for the rewrite; a null list gives a stream with no elements,
                    // so the child loop below adds nothing and only m1 remains.
                    RewriteRuleSubtreeStream stream_m2 = new RewriteRuleSubtreeStream(adaptor, "token m2", list_m2);
                    // The nil node is a temporary holder for the rewritten tree; rule
                    // post-processing later unwraps it so callers see the real root.
                    root_0 = (CommonTree)adaptor.GetNilNode();
                    // 339:4: -> ^( VALUE_LIST_NODE $m1 ( $m2)* )
                    {
                        // source:339:7: ^( VALUE_LIST_NODE $m1 ( $m2)* )
                        {
                        CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                        // BecomeRoot makes a fresh VALUE_LIST_NODE token node the root of the
                        // subtree being built, replacing the empty nil placeholder.
                        root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(VALUE_LIST_NODE, "VALUE_LIST_NODE"), root_1);

                        // The first operand is always the first child; the rule requires m1, so a
                        // value list can never be empty.
                        adaptor.AddChild(root_1, stream_m1.NextTree());
                        // Remaining operands are appended in the order they were parsed. For a, b,
                        // c the children become a, b, c, with m1 supplying a and list_m2 supplying
                        // b and c.
                        while ( stream_m2.HasNext() )
                        {
                            adaptor.AddChild(root_1, stream_m2.NextTree());

                        }
                        // Reset rewinds the stream's cursor after it has been drained by the loop
                        // above.
                        stream_m2.Reset();

                        // The finished VALUE_LIST_NODE becomes the only child of the nil holder
                        // root_0.
                        adaptor.AddChild(root_0, root_1);
                        }

                    }

                    // Tree is set to the nil holder here; the post-processing step below replaces
                    // it with the unwrapped VALUE_LIST_NODE.
                    retval.Tree = root_0;retval.Tree = root_0;}
                }

                // Stop is the last token actually consumed, read one position behind the current
                // lookahead, so the span excludes the token that ended the list.
                retval.Stop = input.LT(-1);
                if (state.backtracking == 0)
                {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
                adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            }

            if ( state.backtracking == 0 )
            {

            		paraphrases.Pop();		
            }


        }
        catch (RecognitionException re) 
    	{
    		// GetErrorMessage formats the recognition error with the token names; it is rethrown
    		// as NCParsingException prefixed with a newline and carrying FileName, so a syntax
    		// error ends the parse instead of being recovered locally.
    		string msg = GetErrorMessage(re, tokenNames);
    		throw new NC.LTS.NCException.NCParsingException("\n" + msg, FileName);

        }
        finally 
    	{
            // Only speculative runs are memoized, under rule 32 and the entry index, so a later
            // attempt during the same backtracking can skip straight to the recorded outcome.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 32, valueListExpr_StartIndex); 
            }
        }
        return retval;
    }

    /** source:1957:1: mathExpr : conditionalAndExpr ( '||' conditionalAndExpr )* ;
     */
    public NCCompTreeParser.mathExpr_return mathExpr()
    {
        // Parses the lowest-precedence level: conditionalAndExpr operands joined by '||', grouped
        // from the left. With no '||' present, the nil holder keeps a single child and
        // post-processing returns that operand's tree unchanged, so plain expressions pass
        // straight through.
        NCCompTreeParser.mathExpr_return retval = new NCCompTreeParser.mathExpr_return();
        retval.Start = (IToken)input.LT(1);
        int mathExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal292 = null;
        NCCompTreeParser.conditionalAndExpr_return conditionalAndExpr291 = default(NCCompTreeParser.conditionalAndExpr_return);

        NCCompTreeParser.conditionalAndExpr_return conditionalAndExpr293 = default(NCCompTreeParser.conditionalAndExpr_return);


        CommonTree string_literal292_tree = null;

        // Pushes this rule's context phrase onto the shared paraphrases stack before any nested
        // rule runs, so it sits below the phrases those rules push.
        paraphrases.Push("in || (logic or) expression");
        try 
    	{
            // Rule index 33 identifies mathExpr in the memo table; a hit while backtracking
            // returns without reparsing.
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 33) ) 
            {
                return retval; 
            }
            // source:1958:5: ( conditionalAndExpr ( '||' conditionalAndExpr )* )
            // source:1958:7: conditionalAndExpr ( '||' conditionalAndExpr )*
            {
            	// The nil root collects the first operand; an operator met later is hoisted above
            	// it.
            	root_0 = (CommonTree)adaptor.GetNilNode();

            	PushFollow(FOLLOW_conditionalAndExpr_in_mathExpr2600);
            	// The left operand is parsed first at the next tighter level, so '&&' binds more
            	// strongly than '||'.
            	conditionalAndExpr291 = conditionalAndExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, conditionalAndExpr291.Tree);
            	// source:1959:9: ( '||' conditionalAndExpr )*
            	do 
            	{
            	    int alt62 = 2;
            	    int LA62_0 = input.LA(1);

            	    // Only the '||' token T__90 continues the loop; anything else ends the chain
            	    // and is left for the caller.
            	    if ( (LA62_0 == T__90) )
            	    {
            	        alt62 = 1;
            	    }


            	    switch (alt62) 
            		{
            			case 1 :
            			    // source:1960:11: '||' conditionalAndExpr
            			    {
            			        // Consumes '||'; a mismatch while backtracking sets state.failed,
            			        // which sends the method back to its caller at once.
            			        string_literal292 = (IToken)Match(input,T__90,FOLLOW_90_in_mathExpr2604); if (state.failed) return retval;
            			        if ( state.backtracking == 0 )
            			        {string_literal292_tree = (CommonTree)adaptor.Create(string_literal292);
            			        // BecomeRoot makes the '||' node the new root and hangs the tree
            			        // built so far beneath it as its first child. Tracing a || b || c:
            			        // the root first holds a, the first '||' makes (|| a), b gives (||
            			        // a b), the second '||' wraps that as (|| (|| a b)) and c
            			        // completes (|| (|| a b) c).
            			        root_0 = (CommonTree)adaptor.BecomeRoot(string_literal292_tree, root_0);
            			        }
            			        PushFollow(FOLLOW_conditionalAndExpr_in_mathExpr2607);
            			        conditionalAndExpr293 = conditionalAndExpr();
            			        state.followingStackPointer--;
            			        if (state.failed) return retval;
            			        // The right operand is appended after the left subtree, so each
            			        // '||' node ends up with exactly two children.
            			        if ( state.backtracking == 0 ) adaptor.AddChild(root_0, conditionalAndExpr293.Tree);

            			    }
            			    break;

            			default:
            			    goto loop63;
            	    }
            	} while (true);

            	loop63:
            		;	// Stops C# compiler whinging that label 'loop63' has no statements


            }

            // Stop is the last consumed token, giving the span of the whole chain.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
            {

            		// Pops the phrase pushed at entry; this happens only on completion outside
            		// backtracking.
            		paraphrases.Pop();		
            }






        }
        catch (RecognitionException re) 
    	{
    		// Errors, including those raised in nested rules that reach this handler, are rethrown
    		// as NCParsingException with the formatted message and FileName.
    		string msg = GetErrorMessage(re, tokenNames);
    		throw new NC.LTS.NCException.NCParsingException("\n" + msg, FileName);

        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Records the speculative outcome under rule 33 and the entry index.
            	Memoize(input, 33, mathExpr_StartIndex); 
            }
        }
        return retval;
    }


    // $ANTLR start "conditionalAndExpr"
    // source:1983:1: conditionalAndExpr : equalityExpr ( '&&' equalityExpr )* ;
    public NCCompTreeParser.conditionalAndExpr_return conditionalAndExpr()
    {
        // Parses '&&' chains of equalityExpr operands, one level tighter than '||'. For a || b &&
        // c, mathExpr gets a from this rule, then this rule parses b && c, so the result is (|| a
        // (&& b c)).
        NCCompTreeParser.conditionalAndExpr_return retval = new NCCompTreeParser.conditionalAndExpr_return();
        retval.Start = (IToken)input.LT(1);
        int conditionalAndExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal295 = null;
        NCCompTreeParser.equalityExpr_return equalityExpr294 = default(NCCompTreeParser.equalityExpr_return);

        NCCompTreeParser.equalityExpr_return equalityExpr296 = default(NCCompTreeParser.equalityExpr_return);


        CommonTree string_literal295_tree = null;

        paraphrases.Push("in && (logic and) expression");
        try 
    	{
            // Rule index 34 keys this rule's memo entries; a hit while backtracking skips the
            // parse.
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 34) ) 
            {
                return retval; 
            }
            // source:1984:5: ( equalityExpr ( '&&' equalityExpr )* )
            // source:1984:7: equalityExpr ( '&&' equalityExpr )*
            {
            	// The nil root starts as holder for the first equalityExpr; it is replaced by an
            	// '&&' node if one follows.
            	root_0 = (CommonTree)adaptor.GetNilNode();

            	PushFollow(FOLLOW_equalityExpr_in_conditionalAndExpr2638);
            	equalityExpr294 = equalityExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, equalityExpr294.Tree);
            	// source:1985:9: ( '&&' equalityExpr )*
            	do 
            	{
            	    int alt64 = 2;
            	    int LA64_0 = input.LA(1);

            	    // T__91 is the '&&' token; an iteration starts only when it is the next token,
            	    // so a chain of n operands runs the loop n-1 times.
            	    if ( (LA64_0 == T__91) )
            	    {
            	        alt64 = 1;
            	    }


            	    switch (alt64) 
            		{
            			case 1 :
            			    // source:1986:11: '&&' equalityExpr
            			    {
            			        // Consumes '&&'; state.failed is set instead of throwing only
            			        // while backtracking.
            			        string_literal295 = (IToken)Match(input,T__91,FOLLOW_91_in_conditionalAndExpr2642); if (state.failed) return retval;
            			        if ( state.backtracking == 0 )
            			        {string_literal295_tree = (CommonTree)adaptor.Create(string_literal295);
            			        // Same left-grouping rebuild as in mathExpr: a && b && c becomes
            			        // (&& (&& a b) c), with each operator node taking the tree so far
            			        // as its left child.
            			        root_0 = (CommonTree)adaptor.BecomeRoot(string_literal295_tree, root_0);
            			        }
            			        PushFollow(FOLLOW_equalityExpr_in_conditionalAndExpr2645);
            			        equalityExpr296 = equalityExpr();
            			        state.followingStackPointer--;
            			        if (state.failed) return retval;
            			        // Appends the right operand as the second child of the current
            			        // '&&' root.
            			        if ( state.backtracking == 0 ) adaptor.AddChild(root_0, equalityExpr296.Tree);

            			    }
            			    break;

            			default:
            			    goto loop65;
            	    }
            	} while (true);

            	loop65:
            		;	// Stops C# compiler whinging that label 'loop65' has no statements


            }

            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            // Unwraps the nil holder when no '&&' was found, so a lone equalityExpr tree passes up
            // as is.
            adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
            {

            		paraphrases.Pop();		
            }






        }
        catch (RecognitionException re) 
    	{
    		// Failures are reported as NCParsingException with the formatted message and FileName.
    		string msg = GetErrorMessage(re, tokenNames);
    		throw new NC.LTS.NCException.NCParsingException("\n" + msg, FileName);

        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Records the outcome under rule 34 for the entry position.
            	Memoize(input, 34, conditionalAndExpr_StartIndex); 
            }
        }
        return retval;
    }



    // $ANTLR start "equalityExpr"
    // source:2008:1: equalityExpr : relationalExpr ( ( '==' | '!=' ) relationalExpr )* ;
    public NCCompTreeParser.equalityExpr_return equalityExpr()
    {
        // Parses relationalExpr operands joined by '==' or '!='. Both operators share one level
        // and can be mixed, grouping from the left, so a == b != c yields (!= (== a b) c).
        NCCompTreeParser.equalityExpr_return retval = new NCCompTreeParser.equalityExpr_return();
        retval.Start = (IToken)input.LT(1);
        int equalityExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal297 = null;
        IToken string_literal298 = null;
        NCCompTreeParser.relationalExpr_return relationalExpr299 = default(NCCompTreeParser.relationalExpr_return);

        NCCompTreeParser.relationalExpr_return relationalExpr300 = default(NCCompTreeParser.relationalExpr_return);


        CommonTree string_literal297_tree = null;
        CommonTree string_literal298_tree = null;

        paraphrases.Push("in ==/!= expression");
        try 
    	{
            // Rule index 35 keys this rule's memo entries.
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 35) ) 
            {
                return retval; 
            }
            // source:2009:7: relationalExpr ( ( '==' | '!=' ) relationalExpr )*
            {
            	root_0 = (CommonTree)adaptor.GetNilNode();

            	PushFollow(FOLLOW_relationalExpr_in_equalityExpr2674);
            	relationalExpr299 = relationalExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, relationalExpr299.Tree);
            	// ( ( '==' | '!=' ) relationalExpr )*
            	do 
            	{
            	    int alt62 = 2;
            	    int LA62_0 = input.LA(1);

            	    // A single range test covers both operators because '==' and '!=' have the
            	    // adjacent token types T__92 and T__93; a change to those token numbers would
            	    // change which tokens enter the loop.
            	    if ( ((LA62_0 >= T__92 && LA62_0 <= T__93)) )
            	    {
            	        alt62 = 1;
            	    }


            	    switch (alt62) 
            		{
            			case 1 :
            			    // ( '==' | '!=' ) relationalExpr
            			    {
            			        // A second one-token decision selects which of the two operators
            			        // to match; alt61 is 1 for '==' and 2 for '!='.
            			        int alt61 = 2;
            			        int LA61_0 = input.LA(1);

            			        if ( (LA61_0 == T__92) )
            			        {
            			            alt61 = 1;
            			        }
            			        else if ( (LA61_0 == T__93) )
            			        {
            			            alt61 = 2;
            			        }
            			        else 
            			        {
            			            // While backtracking, a token that is neither operator only
            			            // sets state.failed so the caller can try another path;
            			            // otherwise a NoViableAltException is thrown and the catch
            			            // below turns it into NCParsingException.
            			            if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            			            NoViableAltException nvae_d61s0 =
            			                new NoViableAltException("", 61, 0, input);

            			            throw nvae_d61s0;
            			        }
            			        switch (alt61) 
            			        {
            			            case 1 :
            			                // '=='
            			                {
            			                    string_literal297 = (IToken)Match(input,T__92,FOLLOW_92_in_equalityExpr2679); if (state.failed) return retval;
            			                    if ( state.backtracking == 0 )
            			                    {string_literal297_tree = (CommonTree)adaptor.Create(string_literal297);
            			                    // The '==' node becomes the new root above the tree
            			                    // built so far, the same left-grouping step used by
            			                    // the other operator rules.
            			                    root_0 = (CommonTree)adaptor.BecomeRoot(string_literal297_tree, root_0);
            			                    }

            			                }
            			                break;
            			            case 2 :
            			                // '!='
            			                {
            			                    string_literal298 = (IToken)Match(input,T__93,FOLLOW_93_in_equalityExpr2682); if (state.failed) return retval;
            			                    if ( state.backtracking == 0 )
            			                    {string_literal298_tree = (CommonTree)adaptor.Create(string_literal298);
            			                    // '!=' is handled exactly like '==', only with its own
            			                    // token as the root node.
            			                    root_0 = (CommonTree)adaptor.BecomeRoot(string_literal298_tree, root_0);
            			                    }

            			                }
            			                break;

            			        }

            			        PushFollow(FOLLOW_relationalExpr_in_equalityExpr2686);
            			        // The right operand comes from relationalExpr, so comparisons bind
            			        // more tightly than equality: a == b < c gives (== a (< b c)).
            			        relationalExpr300 = relationalExpr();
            			        state.followingStackPointer--;
            			        if (state.failed) return retval;
            			        if ( state.backtracking == 0 ) adaptor.AddChild(root_0, relationalExpr300.Tree);

            			    }
            			    break;

            			default:
            			    goto loop62;
            	    }
            	} while (true);

            	loop62:
            		;	// Stops C# compiler whinging that label 'loop62' has no statements


            }

            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            // Post-processing returns the lone child when no equality operator was seen, otherwise
            // the top operator node.
            adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
            {

            		paraphrases.Pop();		
            }






        }
        catch (RecognitionException re) 
    	{
    		// Converts recognition errors into NCParsingException with the formatted message and
    		// FileName.
    		string msg = GetErrorMessage(re, tokenNames);
    		throw new NC.LTS.NCException.NCParsingException("\n" + msg, FileName);

        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Records the outcome under rule 35 for the entry position.
            	Memoize(input, 35, equalityExpr_StartIndex); 
            }
        }
        return retval;
    }



    // $ANTLR start "relationalExpr"
    // source:2036:1: relationalExpr : additiveExpr ( ( '<' | '<=' | '>' | '>=' ) additiveExpr )* ;
    public NCCompTreeParser.relationalExpr_return relationalExpr()
    {
        // Parses comparisons between additiveExpr operands using '<', '<=', '>' or '>='. Chains
        // are accepted and group from the left, so a < b <= c yields (<= (< a b) c).
        NCCompTreeParser.relationalExpr_return retval = new NCCompTreeParser.relationalExpr_return();
        retval.Start = (IToken)input.LT(1);
        int relationalExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_Literal302 = null;
        IToken string_literal303 = null;
        IToken char_Literal304 = null;
        IToken string_literal305 = null;
        NCCompTreeParser.additiveExpr_return additiveExpr301 = default(NCCompTreeParser.additiveExpr_return);

        NCCompTreeParser.additiveExpr_return additiveExpr306 = default(NCCompTreeParser.additiveExpr_return);


        CommonTree char_Literal302_tree = null;
        CommonTree string_literal303_tree = null;
        CommonTree char_Literal304_tree = null;
        CommonTree string_literal305_tree = null;

        paraphrases.Push("in comparison expression");
        try 
    	{
            // Rule index 36 keys this rule's memo entries.
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 36) ) 
            {
                return retval; 
            }
            // source:2037:8: additiveExpr ( ( '<' | '<=' | '>' | '>=' ) additiveExpr )*
            {
            	root_0 = (CommonTree)adaptor.GetNilNode();

            	PushFollow(FOLLOW_additiveExpr_in_relationalExpr2716);
            	additiveExpr301 = additiveExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, additiveExpr301.Tree);
            	// ( ( '<' | '<=' | '>' | '>=' ) additiveExpr )*
            	do 
            	{
            	    int alt64 = 2;
            	    int LA64_0 = input.LA(1);

            	    // The loop is entered for T__71 ('<'), T__73 ('<=') or the adjacent pair T__94
            	    // and T__95 ('>' and '>='). T__72, the comma matched in valueListExpr, lies
            	    // between '<' and '<=', so those two are tested separately instead of as one
            	    // range.
            	    if ( LA64_0 == T__71 || LA64_0 == T__73 || (LA64_0 >= T__94 && LA64_0 <= T__95) )
            	    {
            	        alt64 = 1;
            	    }


            	    switch (alt64) 
            		{
            			case 1 :
            			    // ( '<' | '<=' | '>' | '>=' ) additiveExpr
            			    {
            			        int alt63 = 4;
            			        // Maps each of the four operator token types to its alternative;
            			        // only an unlisted token reaches the default case.
            			        switch ( input.LA(1) ) 
            			        {
            			            case T__71:
            			                alt63 = 1;
            			                break;
            			            case T__73:
            			                alt63 = 2;
            			                break;
            			            case T__94:
            			                alt63 = 3;
            			                break;
            			            case T__95:
            			                alt63 = 4;
            			                break;
            			            default:
            			                // While backtracking, the unmatched case only flags
            			                // failure and returns; outside it the NoViableAltException
            			                // is thrown and the catch turns it into
            			                // NCParsingException.
            			                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            			                NoViableAltException nvae_d63s0 =
            			                    new NoViableAltException("", 63, 0, input);

            			                throw nvae_d63s0;
            			        }
            			        switch (alt63) 
            			        {
            			            case 1 :
            			                // '<'
            			                {
            			                    char_Literal302 = (IToken)Match(input,T__71,FOLLOW_71_in_relationalExpr2721); if (state.failed) return retval;
            			                    if ( state.backtracking == 0 )
            			                    {char_Literal302_tree = (CommonTree)adaptor.Create(char_Literal302);
            			                    // Whichever comparison token was matched becomes the
            			                    // new root over the tree built so far; the four cases
            			                    // differ only in the token they match.
            			                    root_0 = (CommonTree)adaptor.BecomeRoot(char_Literal302_tree, root_0);
            			                    }

            			                }
            			                break;
            			            case 2 :
            			                // '<='
            			                {
            			                    string_literal303 = (IToken)Match(input,T__73,FOLLOW_73_in_relationalExpr2726); if (state.failed) return retval;
            			                    if ( state.backtracking == 0 )
            			                    {string_literal303_tree = (CommonTree)adaptor.Create(string_literal303);
            			                    root_0 = (CommonTree)adaptor.BecomeRoot(string_literal303_tree, root_0);
            			                    }

            			                }
            			                break;
            			            case 3 :
            			                // '>'
            			                {
            			                    char_Literal304 = (IToken)Match(input,T__94,FOLLOW_94_in_relationalExpr2731); if (state.failed) return retval;
            			                    if ( state.backtracking == 0 )
            			                    {char_Literal304_tree = (CommonTree)adaptor.Create(char_Literal304);
            			                    root_0 = (CommonTree)adaptor.BecomeRoot(char_Literal304_tree, root_0);
            			                    }

            			                }
            			                break;
            			            case 4 :
            			                // '>='
            			                {
            			                    string_literal305 = (IToken)Match(input,T__95,FOLLOW_95_in_relationalExpr2736); if (state.failed) return retval;
            			                    if ( state.backtracking == 0 )
            			                    {string_literal305_tree = (CommonTree)adaptor.Create(string_literal305);
            			                    root_0 = (CommonTree)adaptor.BecomeRoot(string_literal305_tree, root_0);
            			                    }

            			                }
            			                break;

            			        }

            			        PushFollow(FOLLOW_additiveExpr_in_relationalExpr2740);
            			        // The right operand is an additiveExpr, so arithmetic binds
            			        // tighter than comparison: a + 1 < b gives (< (+ a 1) b).
            			        additiveExpr306 = additiveExpr();
            			        state.followingStackPointer--;
            			        if (state.failed) return retval;
            			        if ( state.backtracking == 0 ) adaptor.AddChild(root_0, additiveExpr306.Tree);

            			    }
            			    break;

            			default:
            			    goto loop64;
            	    }
            	} while (true);

            	loop64:
            		;	// Stops C# compiler whinging that label 'loop64' has no statements


            }

            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            // Unwraps the nil holder when no comparison occurred, so the additive tree passes up
            // unchanged.
            adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
            {

            		paraphrases.Pop();		
            }






        }
        catch (RecognitionException re) 
    	{
    		// Rethrows recognition errors as NCParsingException with the formatted message and
    		// FileName.
    		string msg = GetErrorMessage(re, tokenNames);
    		throw new NC.LTS.NCException.NCParsingException("\n" + msg, FileName);

        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Records the outcome under rule 36 for the entry position.
            	Memoize(input, 36, relationalExpr_StartIndex); 
            }
        }
        return retval;
    }



    // $ANTLR start "additiveExpr"
    // source:2067:1: additiveExpr : multiveExpr ( ( '+' | '-' ) multiveExpr )* ;
    public NCCompTreeParser.additiveExpr_return additiveExpr()
    {
        // Parses '+' and '-' between multiveExpr operands, the tightest level in this set,
        // grouping from the left. a - b + c becomes (+ (- a b) c), which corresponds to (a - b) +
        // c rather than a - (b + c).
        NCCompTreeParser.additiveExpr_return retval = new NCCompTreeParser.additiveExpr_return();
        retval.Start = (IToken)input.LT(1);
        int additiveExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_Literal308 = null;
        IToken char_Literal309 = null;
        NCCompTreeParser.multiveExpr_return multiveExpr307 = default(NCCompTreeParser.multiveExpr_return);

        NCCompTreeParser.multiveExpr_return multiveExpr310 = default(NCCompTreeParser.multiveExpr_return);


        CommonTree char_Literal308_tree = null;
        CommonTree char_Literal309_tree = null;

        paraphrases.Push(" in math expression");
        try 
    	{
            // Rule index 37 keys this rule's memo entries.
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 37) ) 
            {
                return retval; 
            }
            // source:2068:5: ( multiveExpr ( ( '+' | '-' ) multiveExpr )* )
            // source:2068:7: multiveExpr ( ( '+' | '-' ) multiveExpr )*
            {
            	root_0 = (CommonTree)adaptor.GetNilNode();

            	PushFollow(FOLLOW_multiveExpr_in_additiveExpr2765);
            	// The left operand comes from multiveExpr, so its operators bind more tightly than
            	// '+' and '-'.
            	multiveExpr307 = multiveExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, multiveExpr307.Tree);
            	// source:2069:9: ( ( '+' | '-' ) multiveExpr )*
            	do 
            	{
            	    int alt66 = 2;
            	    int LA66_0 = input.LA(1);

            	    // '+' and '-' are the adjacent token types T__96 and T__97, so one range test
            	    // admits both into the loop.
            	    if ( ((LA66_0 >= T__96 && LA66_0 <= T__97)) )
            	    {
            	        alt66 = 1;
            	    }


            	    switch (alt66) 
            		{
            			case 1 :
            			    // source:2070:11: ( '+' | '-' ) multiveExpr
            			    {
            			        // source:2070:11: ( '+' | '-' )
            			        int alt65 = 2;
            			        int LA65_0 = input.LA(1);

            			        // Chooses the alternative for the operator: 1 for '+', 2 for '-'.
            			        if ( (LA65_0 == T__96) )
            			        {
            			            alt65 = 1;
            			        }
            			        else if ( (LA65_0 == T__97) )
            			        {
            			            alt65 = 2;
            			        }
            			        else 
            			        {
            			            // While backtracking, an unexpected token only sets
            			            // state.failed and returns; otherwise the NoViableAltException
            			            // is thrown and converted by the catch below.
            			            if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            			            NoViableAltException nvae_d65s0 =
            			                new NoViableAltException("", 65, 0, input);

            			            throw nvae_d65s0;
            			        }
            			        switch (alt65) 
            			        {
            			            case 1 :
            			                // source:2071:13: '+'
            			                {
            			                    char_Literal308 = (IToken)Match(input,T__96,FOLLOW_96_in_additiveExpr2769); if (state.failed) return retval;
            			                    if ( state.backtracking == 0 )
            			                    {char_Literal308_tree = (CommonTree)adaptor.Create(char_Literal308);
            			                    // The '+' node becomes the new root with the tree
            			                    // built so far as its left child.
            			                    root_0 = (CommonTree)adaptor.BecomeRoot(char_Literal308_tree, root_0);
            			                    }

            			                }
            			                break;
            			            case 2 :
            			                // source:2073:13: '-'
            			                {
            			                    char_Literal309 = (IToken)Match(input,T__97,FOLLOW_97_in_additiveExpr2772); if (state.failed) return retval;
            			                    if ( state.backtracking == 0 )
            			                    {char_Literal309_tree = (CommonTree)adaptor.Create(char_Literal309);
            			                    // '-' is hoisted the same way; because each new
            			                    // operator takes the whole earlier chain as its left
            			                    // child, a - b - c becomes (- (- a b) c).
            			                    root_0 = (CommonTree)adaptor.BecomeRoot(char_Literal309_tree, root_0);
            			                    }

            			                }
            			                break;

            			        }

            			        PushFollow(FOLLOW_multiveExpr_in_additiveExpr2776);
            			        multiveExpr310 = multiveExpr();
            			        state.followingStackPointer--;
            			        if (state.failed) return retval;
            			        // Appends the right multiveExpr as the operator node's second
            			        // child.
            			        if ( state.backtracking == 0 ) adaptor.AddChild(root_0, multiveExpr310.Tree);

            			    }
            			    break;

            			default:
            			    goto loop66;
            	    }
            	} while (true);

            	loop66:
            		;	// Stops C# compiler whinging that label 'loop66' has no statements


            }

            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            // Unwraps the nil holder when no '+' or '-' was matched, otherwise returns the top
            // operator node with its token span set.
            adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
            {

            		paraphrases.Pop();		
            }






        }
        catch (RecognitionException re) 
    	{
    		// Rethrows recognition errors as NCParsingException with the formatted message and
    		// FileName.
    		string msg = GetErrorMessage(re, tokenNames);
    		throw new NC.LTS.NCException.NCParsingException("\n" + msg, FileName);

        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Records the outcome under rule 37 for the entry position.
            	Memoize(input, 37, additiveExpr_StartIndex); 
            }
        }
        return retval;
    }
} // end of class

} // end of namespace
