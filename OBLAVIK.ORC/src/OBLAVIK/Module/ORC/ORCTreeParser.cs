/*
 * Parses three pieces of the ORC grammar into ANTLR trees: a brace-delimited, comma-separated list
 * of global variable assignments; a single "variable ::= expression" assignment; and a unary
 * expression with optional newlines around it. curlyBracketExpression calls
 * globalVarAssgnExpression once per list element and gathers each element's subtree under one
 * CURLY_NODE. Every rule follows the same sequence: record the start token, match tokens and call
 * subrules, build a tree only when not backtracking, then set token boundaries. While
 * backtracking, each rule memoizes its outcome by a rule index, so a retry at the same input
 * position can return at once.
 */
using System;
using Antlr.Runtime;
using Antlr.Runtime.Tree;

namespace OBLAVIK.Module.ORC
{
    public partial class ORCTreeParser : Parser
    {
        // $ANTLR start "curlyBracketExpression"
        // Module\\ORC\\ORCTree.g:166:1: curlyBracketExpression : '{' globalVarAssgnExpression ( ',' globalVarAssgnExpression )* '}' -> ^( CURLY_NODE ( globalVarAssgnExpression )+ ) ;
        public ORCTreeParser.curlyBracketExpression_return curlyBracketExpression()
        {
            // retval carries the rule's start and stop tokens and its tree back to the caller;
            // callers read .Tree and check state.failed.
            ORCTreeParser.curlyBracketExpression_return retval = new ORCTreeParser.curlyBracketExpression_return();
            retval.Start = input.LT(1);
            // Memoize in the finally block records the result against this input position, under
            // this rule's index 28.
            int curlyBracketExpression_StartIndex = input.Index();
            CommonTree root_0 = null;

            IToken char_literal109 = null;
            IToken char_literal111 = null;
            IToken char_literal113 = null;
            ORCTreeParser.globalVarAssgnExpression_return globalVarAssgnExpression110 = default(ORCTreeParser.globalVarAssgnExpression_return);

            ORCTreeParser.globalVarAssgnExpression_return globalVarAssgnExpression112 = default(ORCTreeParser.globalVarAssgnExpression_return);


            CommonTree char_literal109_tree=null;
            CommonTree char_literal111_tree=null;
            CommonTree char_literal113_tree=null;
            // These rewrite streams collect the matched tokens and subtrees so the AST rewrite
            // below can reassemble them; only the element subtrees are used in the final tree, so
            // the brace and comma tokens are dropped.
            RewriteRuleTokenStream stream_69 = new RewriteRuleTokenStream(adaptor,"token 69");
            RewriteRuleTokenStream stream_90 = new RewriteRuleTokenStream(adaptor,"token 90");
            RewriteRuleTokenStream stream_89 = new RewriteRuleTokenStream(adaptor,"token 89");
            RewriteRuleSubtreeStream stream_globalVarAssgnExpression = new RewriteRuleSubtreeStream(adaptor,"rule globalVarAssgnExpression");
            try 
            {
                // While speculating, a rule already tried at this position is not parsed again,
                // which keeps backtracking from re-running the same work.
                if ( (state.backtracking > 0) && AlreadyParsedRule(input, 28) ) 
                {
                    return retval; 
                }

                // Module\\ORC\\ORCTree.g:167:4: ( '{' globalVarAssgnExpression ( ',' globalVarAssgnExpression )* '}' -> ^( CURLY_NODE ( globalVarAssgnExpression )+ ) )
                
                // Module\\ORC\\ORCTree.g:167:4: '{' globalVarAssgnExpression ( ',' globalVarAssgnExpression )* '}'
                {
                	
                	// Per the grammar comment, 89 is the opening '{'. When backtracking, a
                	// mismatch sets state.failed instead of throwing, so every step returns early
                	// on failure.
                	char_literal109=(IToken)Match(input,89,FOLLOW_89_in_curlyBracketExpression1991); if (state.failed) return retval; 	
                	if ( state.backtracking == 0 ) stream_89.Add(char_literal109);

                	// PushPSStack(false) and PopPSStack bracket each element parse, and both are
                	// skipped while backtracking so speculation leaves that stack alone.
                	if ( state.backtracking == 0 ) { PushPSStack(false); }
                	
                	PushFollow(FOLLOW_globalVarAssgnExpression_in_curlyBracketExpression1993);
                	globalVarAssgnExpression110 = globalVarAssgnExpression();
                	// Pops the follow set pushed by PushFollow, which stays on the stack only for
                	// error recovery inside the subrule.
                	state.followingStackPointer--;
                	if (state.failed) return retval;
                	// Subtrees are collected only on a real parse; speculative passes build no
                	// tree.
                	if (state.backtracking == 0) stream_globalVarAssgnExpression.Add(globalVarAssgnExpression110.Tree);
                	if ( state.backtracking == 0 ) { PopPSStack(); }
                	// Module\\ORC\\ORCTree.g:167:33: ( ',' globalVarAssgnExpression )*
                	bool more16 = true;
                	do 
                	{
                	    // One token of lookahead picks the path: a ',' (69) means another element
                	    // follows, and anything else leaves the loop. For "{ a ::= 1 , b ::= 2 }",
                	    // the first pass sees ',' and parses b ::= 2, and the second pass sees '}'
                	    // and exits.
                	    int alt16 = 2;
                	    int LA16_0 = input.LA(1);
                	    
                	    if ( (LA16_0 == 69) )
                	    {
                	        alt16 = 1;
                	    }
                	    
                	
                	    switch (alt16) 
                		{
                			case 1 :
                			    // Module\\ORC\\ORCTree.g:167:35: ',' globalVarAssgnExpression
                			    {
                			    	
                			    	char_literal111=(IToken)Match(input,69,FOLLOW_69_in_curlyBracketExpression1998); if (state.failed) return retval; 	
                			    	if ( state.backtracking == 0 ) stream_69.Add(char_literal111);

                			    	if ( state.backtracking == 0 ) { PushPSStack(false); }
                			    	
                			    	PushFollow(FOLLOW_globalVarAssgnExpression_in_curlyBracketExpression2001);
                			    	globalVarAssgnExpression112 = globalVarAssgnExpression();
                			    	state.followingStackPointer--;
                			    	if (state.failed) return retval;
                			    	if (state.backtracking == 0) stream_globalVarAssgnExpression.Add(globalVarAssgnExpression112.Tree);
                			    	if ( state.backtracking == 0 ) { PopPSStack(); }
                			    	
                			    }
                			    break;
                	
                			default:
                			    more16 = false;
                			    break;
                	    }
                	} while (more16);

                	
                	// The closing '}' (90) must follow the last element; a trailing comma would
                	// instead send globalVarAssgnExpression into an error.
                	char_literal113=(IToken)Match(input,90,FOLLOW_90_in_curlyBracketExpression2005); if (state.failed) return retval; 	
                	if ( state.backtracking == 0 ) stream_90.Add(char_literal113);

                	
                }
                
                // AST REWRITE
                // elements:          globalVarAssgnExpression
                // token labels:      
                // rule labels:       retval
                // token list labels: 
                // rule list labels:  
                // wildcard labels: 
                if ( state.backtracking == 0 ) {
                retval.Tree = root_0;
                RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                
                // The rewrite starts from a fresh nil root. Whatever retval.Tree held before this
                // point is discarded in favour of the reshaped tree.
                root_0 = (CommonTree)adaptor.GetNilNode();
                // 170:4: -> ^( CURLY_NODE ( globalVarAssgnExpression )+ )
                {
                    // Module\\ORC\\ORCTree.g:170:7: ^( CURLY_NODE ( globalVarAssgnExpression )+ )
                    {
                    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    // BecomeRoot makes a new CURLY_NODE the parent, so every element subtree is
                    // added below it as a sibling, in source order.
                    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CURLY_NODE, "CURLY_NODE"), root_1);
                    
                    // The grammar's '+' needs at least one element; with none collected, the
                    // rewrite fails with RewriteEarlyExitException.
                    if ( !(stream_globalVarAssgnExpression.HasNext()) ) {
                    throw new RewriteEarlyExitException();}
                    while ( stream_globalVarAssgnExpression.HasNext() )
                    {
                        adaptor.AddChild(root_1, stream_globalVarAssgnExpression.NextTree());
                    
                    }
                    // Reset rewinds the stream so its elements could be read again if the rewrite
                    // referenced them a second time.
                    stream_globalVarAssgnExpression.Reset();
                    
                    adaptor.AddChild(root_0, root_1);
                    }
                
                }
                
                
                retval.Tree = root_0;}
                
                // LT(-1) is the last token consumed, which here is the closing brace.
                retval.Stop = input.LT(-1);

                if ( state.backtracking == 0 )
                {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
                	// The token range lets later passes map the tree back to the source span it
                	// came from.
                	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            }
            
            catch (RecognitionException re)
            {
               	// Errors are reported and then rethrown, not recovered from here, so the caller
               	// must handle the RecognitionException. The finally block still runs.
               	GetErrorMessage(re, tokenNames);
            	throw re;
            }
            finally 
            {
                // Memoization runs even when the rule failed, so a failed attempt is also not
                // retried at the same position.
                if ( state.backtracking > 0 ) 
                {
                    Memoize(input, 28, curlyBracketExpression_StartIndex); 
                }
            }
            return retval;
        }
        // $ANTLR end "curlyBracketExpression"
		
        // $ANTLR start "globalVarAssgnExpression"
        // Module\\ORC\\ORCTree.g:173:1: globalVarAssgnExpression : variableExpression '::=' expr -> ^( GLOBALVARASSGN_NODE v= variableExpression e= expr ) ;
        public ORCTreeParser.globalVarAssgnExpression_return globalVarAssgnExpression()
        {
            // Parses "variable ::= expression". For "a ::= 1" the result is ^(GLOBALVARASSGN_NODE
            // a 1), with the variable always as the first child and the expression as the second.
            ORCTreeParser.globalVarAssgnExpression_return retval = new ORCTreeParser.globalVarAssgnExpression_return();
            retval.Start = input.LT(1);
            int globalVarAssgnExpression_StartIndex = input.Index();
            CommonTree root_0 = null;

            IToken string_literal115 = null;
            ORCTreeParser.variableExpression_return v = default(ORCTreeParser.variableExpression_return);

            ORCTreeParser.expr_return e = default(ORCTreeParser.expr_return);


            CommonTree string_literal115_tree=null;
            RewriteRuleTokenStream stream_91 = new RewriteRuleTokenStream(adaptor,"token 91");
            RewriteRuleSubtreeStream stream_variableExpression = new RewriteRuleSubtreeStream(adaptor,"rule variableExpression");
            RewriteRuleSubtreeStream stream_expr = new RewriteRuleSubtreeStream(adaptor,"rule expr");
            try 
            {
                // Rule index 29 keys this rule's memo entries, separately from
                // curlyBracketExpression's 28.
                if ( (state.backtracking > 0) && AlreadyParsedRule(input, 29) ) 
                {
                    return retval; 
                }

                // Module\\ORC\\ORCTree.g:175:4: ( variableExpression '::=' expr -> ^( GLOBALVARASSGN_NODE v= variableExpression e= expr ) )
                
                // Module\\ORC\\ORCTree.g:175:4: variableExpression '::=' expr
                {
                	
                	PushFollow(FOLLOW_variableExpression_in_globalVarAssgnExpression2024);
                	// No lookahead decision is made here: the rule always begins with a
                	// variableExpression and fails at once if one is not present.
                	v = variableExpression();
                	state.followingStackPointer--;
                	if (state.failed) return retval;
                	if ( state.backtracking == 0 ) stream_variableExpression.Add(v.Tree);
                	// Per the grammar comment, 91 is the '::=' operator, which must come right
                	// after the variable. It is matched but left out of the resulting tree.
                	string_literal115=(IToken)Match(input,91,FOLLOW_91_in_globalVarAssgnExpression2025); if (state.failed) return retval; 	
                	if ( state.backtracking == 0 ) stream_91.Add(string_literal115);

                	PushFollow(FOLLOW_expr_in_globalVarAssgnExpression2028);
                	e = expr();
                	state.followingStackPointer--;
                	if (state.failed) return retval;
                	if (state.backtracking == 0) stream_expr.Add(e.Tree);
                    // AST REWRITE
                    // elements:          v, e, GLOBALVARASSGN_NODE
                    // token labels:      
                    // rule labels:       e, v, retval
                    // token list labels: 
                    // rule list labels:  
                    // wildcard labels: 
                    if ( state.backtracking == 0 ) {
                    retval.Tree = root_0;
                    // The rewrite reads from streams built on the labels v and e, not on
                    // stream_variableExpression and stream_expr, so each label's tree is used
                    // exactly once.
                    RewriteRuleSubtreeStream stream_e = new RewriteRuleSubtreeStream(adaptor, "rule e", e!=null ? e.Tree : null);
                    RewriteRuleSubtreeStream stream_v = new RewriteRuleSubtreeStream(adaptor, "rule v", v!=null ? v.Tree : null);
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    
                    root_0 = (CommonTree)adaptor.GetNilNode();
                    // 183:4: -> ^( GLOBALVARASSGN_NODE v= variableExpression e= expr )
                    {
                        // Module\\ORC\\ORCTree.g:183:7: ^( GLOBALVARASSGN_NODE v= variableExpression e= expr )
                        {
                        CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                        // GLOBALVARASSGN_NODE becomes the parent of the two children added next.
                        // Swapping the two AddChild calls would reverse the child order that
                        // consumers of this node rely on.
                        root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(GLOBALVARASSGN_NODE, "GLOBALVARASSGN_NODE"), root_1);
                        
                        adaptor.AddChild(root_1, stream_v.NextTree());
                        adaptor.AddChild(root_1, stream_e.NextTree());
                        
                        adaptor.AddChild(root_0, root_1);
                        }
                    
                    }
                    
                    
                    retval.Tree = root_0;}
                }
                
                // The stop token is the last token of the expression, since '::=' and the variable
                // come before it.
                retval.Stop = input.LT(-1);

                if ( state.backtracking == 0 )
                {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
                	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            }
            
            catch (RecognitionException re)
            {
               	GetErrorMessage(re, tokenNames);
            	throw re;
            }
            finally 
            {
                if ( state.backtracking > 0 ) 
                {
                    Memoize(input, 29, globalVarAssgnExpression_StartIndex); 
                }
            }
            return retval;
        }
        // $ANTLR end "globalVarAssgnExpression"

        // $ANTLR start "unaryExpression"
        // Module\\ORC\\ORCTree.g:204:1: unaryExpression : ( NL )? unaryExpression1 ( NL )? ;
        public ORCTreeParser.unaryExpression_return unaryExpression()
        {
            // Lets one newline sit before and one after a unary expression, and drops both from
            // the tree. For "\n x \n" the result is only the tree of x.
            ORCTreeParser.unaryExpression_return retval = new ORCTreeParser.unaryExpression_return();
            retval.Start = input.LT(1);
            int unaryExpression_StartIndex = input.Index();
            CommonTree root_0 = null;

            IToken NL118 = null;
            IToken NL120 = null;
            ORCTreeParser.unaryExpression1_return unaryExpression1119 = default(ORCTreeParser.unaryExpression1_return);


            CommonTree NL118_tree=null;
            CommonTree NL120_tree=null;
            RewriteRuleTokenStream stream_NL = new RewriteRuleTokenStream(adaptor,"token NL");
            RewriteRuleSubtreeStream stream_unaryExpression1 = new RewriteRuleSubtreeStream(adaptor,"rule unaryExpression1");
            // The phrase "in unary expression" is pushed onto paraphrases for the duration of this
            // rule.
            paraphrases.Push("in unary expression");
            try 
            {
                // Rule index 30 keys memo entries for this rule.
                if ( (state.backtracking > 0) && AlreadyParsedRule(input, 30) ) 
                {
                    return retval; 
                }

                // Module\\ORC\\ORCTree.g:209:3: ( ( NL )? unaryExpression1 ( NL )? )
                
                // Module\\ORC\\ORCTree.g:209:3: ( NL )? unaryExpression1 ( NL )?
                {
                	// Module\\ORC\\ORCTree.g:209:3: ( NL )?
                	int alt20 = 2;
                	// Only one leading NL is consumed. With two newlines in a row, the second
                	// reaches unaryExpression1 as its first token.
                	int LA20_0 = input.LA(1);
                	
                	if ( (LA20_0 == NL) )
                	{
                	    alt20 = 1;
                	}
                	switch (alt20) 
                	{
                	    case 1 :
                	        // Module\\ORC\\ORCTree.g:209:3: NL
                	        {
                	        	
                	        	NL118=(IToken)Match(input,NL,FOLLOW_NL_in_unaryExpression2060); if (state.failed) return retval; 	
                	        	if ( state.backtracking == 0 ) stream_NL.Add(NL118);

                	        	
                	        }
                	        break;
                	
                	}
                	
                	
                	PushFollow(FOLLOW_unaryExpression1_in_unaryExpression2064);
                	// unaryExpression1 does the actual parsing; this rule only handles the
                	// newlines around it.
                	unaryExpression1119 = unaryExpression1();
                	state.followingStackPointer--;
                	if (state.failed) return retval;
                	if (state.backtracking == 0) stream_unaryExpression1.Add(unaryExpression1119.Tree);
                	// Module\\ORC\\ORCTree.g:209:17: ( NL )?
                	int alt21 = 2;
                	// After the operand, at most one trailing NL is absorbed, and any further NL
                	// is left for the calling rule.
                	int LA21_0 = input.LA(1);
                	
                	if ( (LA21_0 == NL) )
                	{
                	    alt21 = 1;
                	}
                	switch (alt21) 
                	{
                	    case 1 :
                	        // Module\\ORC\\ORCTree.g:209:17: NL
                	        {
                	        	
                	        	NL120=(IToken)Match(input,NL,FOLLOW_NL_in_unaryExpression2067); if (state.failed) return retval; 	
                	        	if ( state.backtracking == 0 ) stream_NL.Add(NL120);

                	        	
                	        }
                	        break;
                	
                	}
                	
                	
                }
                
                // AST REWRITE
                // elements:          unaryExpression1
                // token labels:      
                // rule labels:       retval
                // token list labels: 
                // rule list labels:  
                // wildcard labels: 
                if ( state.backtracking == 0 ) {
                retval.Tree = root_0;
                RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                
                root_0 = (CommonTree)adaptor.GetNilNode();
                // 211:3: -> unaryExpression1
                {
                    // Only the operand's subtree goes under the nil root, so RulePostProcessing
                    // returns it unchanged and the NL tokens collected in stream_NL never appear
                    // in the tree.
                    adaptor.AddChild(root_0, stream_unaryExpression1.NextTree());
                
                }
                
                
                retval.Tree = root_0;}
                
                if ( state.backtracking == 0 ) { paraphrases.Pop(); 	 }
                retval.Stop = input.LT(-1);

                if ( state.backtracking == 0 )
                {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
                	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            }
            
            catch (RecognitionException re)
            {
               	GetErrorMessage(re, tokenNames);
            	throw re;
            }
            finally 
            {
                // This rule memoizes on the same terms as the others, keyed by its start index and
                // rule index 30.
                if ( state.backtracking > 0 ) 
                {
                    Memoize(input, 30, unaryExpression_StartIndex); 
                }
            }
            // retval is returned on success and on a backtracking failure alike, so callers must
            // check state.failed before using its tree.
            return retval;
        }
        // $ANTLR end "unaryExpression"
    }
}
