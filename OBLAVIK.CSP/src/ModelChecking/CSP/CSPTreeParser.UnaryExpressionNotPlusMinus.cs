/*
 * Parses one unary operand of the CSP expression grammar and builds its syntax tree with the ANTLR
 * 3 runtime. The operand can be an identifier with an optional bracketed index, an integer, a lone
 * '!' or '+' token, a parenthesised expression, or a 'to_ex' call form. A single lookahead token
 * picks the alternative, nested operands come from recursive calls to conditionalOrExpression, and
 * tree-rewrite streams collect the matched pieces into VAR_NODE or CALL_NODE subtrees. While the
 * parser is backtracking no trees are built, outcomes are memoized under rule index 18, and
 * recognition errors are rethrown as ParsingException.
 */
using System.Text.RegularExpressions;

namespace OBLAVIK.ModelChecking.CSP {
	using System;

	using Antlr.Runtime;	
	using Antlr.Runtime.Tree;
	using OBLAVIK.Common;
	using Console = System.Console;

 	public partial class CSPTreeParser : Parser {

        #region Rule StructurePopulation

		/// <summary>
		/// Returns a return object whose Start and Stop tokens bound the consumed input and whose
		/// Tree holds the built AST. When speculating, the Tree is left unbuilt and state.failed
		/// reports the outcome instead of an exception.
		/// </summary>
		public CSPTreeParser.unaryExpressionNotPlusMinus_return unaryExpressionNotPlusMinus()
    	{   
    	    // Start is taken before anything is consumed, so it is the first token of this
    	    // operand.
    	    CSPTreeParser.unaryExpressionNotPlusMinus_return retval = new CSPTreeParser.unaryExpressionNotPlusMinus_return();
    	    retval.Start = input.LT(1);
    	    
    		// This position is the key that Memoize records in the finally block and that
    		// AlreadyParsedRule consults on later speculative attempts.
    		int unaryExpressionNotPlusMinus_StartIndex = input.Index();
    		CommonTree root_0 = null;

    		IToken ID7 = null;
    		IToken char_literal8 = null;
    		IToken char_literal10 = null;
    		IToken INT12 = null;
    		IToken char_literal13 = null;
    		IToken char_literal14 = null;
    		IToken char_literal15 = null;
    		IToken char_literal17 = null;
    		IToken char_literal18 = null;
    		IToken char_literal19 = null;
    		IToken ID20 = null;
    		IToken char_literal21 = null;
    		IToken char_literal23 = null;
    		IToken char_literal25 = null;
    		CSPTreeParser.conditionalOrExpression_return s1 = default(CSPTreeParser.conditionalOrExpression_return);

    		CSPTreeParser.conditionalOrExpression_return s2 = default(CSPTreeParser.conditionalOrExpression_return);

    		CSPTreeParser.conditionalOrExpression_return conditionalOrExpression9 = default(CSPTreeParser.conditionalOrExpression_return);

    		CSPTreeParser.conditionalOrExpression_return conditionalOrExpression16 = default(CSPTreeParser.conditionalOrExpression_return);


    		CommonTree INT12_tree=null;
    		CommonTree char_literal13_tree=null;
    		CommonTree char_literal14_tree=null;
    		// Each stream gathers the tokens or subtrees matched for one grammar element, so the
    		// rewrite step can assemble them into a new tree shape. Streams are filled only when
    		// backtracking is zero.
    		RewriteRuleTokenStream stream_92 = new RewriteRuleTokenStream(adaptor,"token 92");
    		RewriteRuleTokenStream stream_91 = new RewriteRuleTokenStream(adaptor,"token 91");
    		RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
    		RewriteRuleTokenStream stream_90 = new RewriteRuleTokenStream(adaptor,"token 90");
    		RewriteRuleTokenStream stream_71 = new RewriteRuleTokenStream(adaptor,"token 71");
    		RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
    		RewriteRuleTokenStream stream_54 = new RewriteRuleTokenStream(adaptor,"token 54");
    		RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
    		try 
    		{
    		    // While speculating, a rule already memoized at this input position is not parsed
    		    // again, and the recorded result is reused.
    		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 18) ) 
    		    {
    		    				return retval; 
    		    }
    		    // CSP.g:174:2: ( ID ( '[' conditionalOrExpression ']' )? -> ^( VAR_NODE ID ( conditionalOrExpression )? ) | INT | '!' | '+' | '(' conditionalOrExpression ')' -> conditionalOrExpression | 'to_ex' '(' ID '.' conditionalOrExpression ( '.' conditionalOrExpression )? ')' -> ^( CALL_NODE ID conditionalOrExpression ( conditionalOrExpression )? ) )
    		    int alt5 = 6;
    		    // One token of lookahead is enough to pick the alternative. ID gives 1, INT gives
    		    // 2, 53 ('(') gives 5, 77 ('!') gives 3, 78 ('+') gives 4, and 92 ('to_ex') gives
    		    // 6.
    		    switch ( input.LA(1) ) 
    		    {
    		    case ID:
    		    	{
    		        alt5 = 1;
    		        }
    		        break;
    		    case INT:
    		    	{
    		        alt5 = 2;
    		        }
    		        break;
    		    case 53:
    		    	{
    		        alt5 = 5;
    		        }
    		        break;
    		    case 77:
    		    	{
    		        alt5 = 3;
    		        }
    		        break;
    		    case 78:
    		    	{
    		        alt5 = 4;
    		        }
    		        break;
    		    case 92:
    		    	{
    		        alt5 = 6;
    		        }
    		        break;
    			default:
    				// A speculative parse reports the dead end through state.failed so the caller
    				// can try another path. A real parse throws, and the catch below converts the
    				// exception.
    				if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    		        NoViableAltException nvae_d5s0 =
    		            new NoViableAltException("", 29, 0, input);

    		        throw nvae_d5s0;
    		    }

    		    switch (alt5) 
    		    {
    		        case 1 :
    		            // CSP.g:174:4: ID ( '[' conditionalOrExpression ']' )?
    		            {
    		            	// Every Match is followed by a state.failed check, because during
    		            	// backtracking a mismatch sets the flag instead of throwing and the
    		            	// rule must stop at once.
    		            	ID7=(IToken)Match(input,ID,FOLLOW_ID_in_unaryExpressionNotPlusMinus1235); if (state.failed) return retval; 
    		            	if ( (state.backtracking==0) ) 
    		            	{
    		            		stream_ID.Add(ID7);

    		            	}
    		            	// CSP.g:174:7: ( '[' conditionalOrExpression ']' )?
    		            	int alt1 = 2;
    		            	int LA1_0 = input.LA(1);

    		            	// The bracketed index is taken only if the very next token is 90
    		            	// ('['). Otherwise the identifier stands alone.
    		            	if ( (LA1_0 == 90) )
    		            	{
    		                	alt1 = 1;
    		            	}
    		            	switch (alt1) 
    		            	{
    		            	    case 1 :
    		            	        // CSP.g:175:3: '[' conditionalOrExpression ']'
    		            	        {
    		            	        	char_literal8=(IToken)Match(input,90,FOLLOW_90_in_unaryExpressionNotPlusMinus1238); if (state.failed) return retval; 
    		            	        	if ( (state.backtracking==0) ) 
    		            	        	{
    		            	        		stream_90.Add(char_literal8);

    		            	        	}
    		            	        	// PushFollow records what may follow the nested expression
    		            	        	// for error recovery. The decrement after the call pops
    		            	        	// that entry again, keeping the follow stack balanced.
    		            	        	PushFollow(FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1240);
    		            	        	conditionalOrExpression9 = conditionalOrExpression();

    		            	        	state.followingStackPointer--;
    		            	        	if (state.failed) return retval;
    		            	        	// The nested expression's tree is queued so the rewrite
    		            	        	// can attach it as the optional second child of VAR_NODE.
    		            	        	if ( (state.backtracking==0) ) stream_conditionalOrExpression.Add(conditionalOrExpression9.Tree);
    		            	        	char_literal10=(IToken)Match(input,91,FOLLOW_91_in_unaryExpressionNotPlusMinus1242); if (state.failed) return retval; 
    		            	        	if ( (state.backtracking==0) ) 
    		            	        	{
    		            	        		stream_91.Add(char_literal10);

    		            	        	}


    		            	        }
    		            	        break;

    		            	}



    		            	// AST REWRITE
    		            	// elements:          conditionalOrExpression, ID
    		            	// rule labels:       retval
    		            	if ( (state.backtracking==0) ) {
    		            	retval.Tree = root_0;
    		            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    		            	// The rewrite discards what was built so far and starts from a fresh
    		            	// nil root that will receive the single VAR_NODE subtree.
    		            	root_0 = (CommonTree)adaptor.GetNilNode();
    		            	// 176:6: -> ^( VAR_NODE ID ( conditionalOrExpression )? )
    		            	{
    		            	    // CSP.g:177:7: ^( VAR_NODE ID ( conditionalOrExpression )? )
    		            	    {
    		            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    		            	    // BecomeRoot makes VAR_NODE the parent, and children are then
    		            	    // appended in grammar order. For example, "x[i+1]" gives
    		            	    // ^(VAR_NODE x <tree of i+1>), while "x" gives ^(VAR_NODE x).
    		            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(VAR_NODE, "VAR_NODE"), root_1);

    		            	    adaptor.AddChild(root_1, stream_ID.NextNode());
    		            	    // CSP.g:177:21: ( conditionalOrExpression )?
    		            	    if ( stream_conditionalOrExpression.HasNext() )
    		            	    {
    		            	        adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());

    		            	    }
    		            	    // Resetting the stream lets it be read again and is what an
    		            	    // optional element in the rewrite needs.
    		            	    stream_conditionalOrExpression.Reset();

    		            	    adaptor.AddChild(root_0, root_1);
    		            	    }

    		            	}

    		            	retval.Tree = root_0;retval.Tree = root_0;}
    		            }
    		            break;
    		        case 2 :
    		            // CSP.g:178:4: INT
    		            {
    		            	// Alternatives 2 to 4 have no rewrite. The matched token becomes a
    		            	// node added straight under a nil root, which RulePostProcessing later
    		            	// reduces to that one node.
    		            	root_0 = (CommonTree)adaptor.GetNilNode();

    		            	INT12=(IToken)Match(input,INT,FOLLOW_INT_in_unaryExpressionNotPlusMinus1261); if (state.failed) return retval;
    		            	if ( state.backtracking == 0 )
    		            	{INT12_tree = (CommonTree)adaptor.Create(INT12);
    		            		adaptor.AddChild(root_0, INT12_tree);
    		            	}

    		            }
    		            break;
    		        case 3 :
    		            // CSP.g:179:4: '!'
    		            {
    		            	root_0 = (CommonTree)adaptor.GetNilNode();

    		            	char_literal13=(IToken)Match(input,77,FOLLOW_77_in_unaryExpressionNotPlusMinus1267); if (state.failed) return retval;
    		            	if ( state.backtracking == 0 )
    		            	{char_literal13_tree = (CommonTree)adaptor.Create(char_literal13);
    		            		adaptor.AddChild(root_0, char_literal13_tree);
    		            	}

    		            }
    		            break;
    		        case 4 :
    		            // CSP.g:180:4: '+'
    		            {
    		            	root_0 = (CommonTree)adaptor.GetNilNode();

    		            	char_literal14=(IToken)Match(input,78,FOLLOW_78_in_unaryExpressionNotPlusMinus1273); if (state.failed) return retval;
    		            	if ( state.backtracking == 0 )
    		            	{char_literal14_tree = (CommonTree)adaptor.Create(char_literal14);
    		            		adaptor.AddChild(root_0, char_literal14_tree);
    		            	}

    		            }
    		            break;
    		        case 5 :
    		            // CSP.g:181:4: '(' conditionalOrExpression ')'
    		            {
    		            	// The parenthesis tokens are matched and queued but never used in the
    		            	// rewrite. Only the inner expression survives.
    		            	char_literal15=(IToken)Match(input,53,FOLLOW_53_in_unaryExpressionNotPlusMinus1279); if (state.failed) return retval; 
    		            	if ( (state.backtracking==0) ) 
    		            	{
    		            		stream_53.Add(char_literal15);

    		            	}
    		            	PushFollow(FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1281);
    		            	conditionalOrExpression16 = conditionalOrExpression();

    		            	state.followingStackPointer--;
    		            	if (state.failed) return retval;
    		            	if ( (state.backtracking==0) ) stream_conditionalOrExpression.Add(conditionalOrExpression16.Tree);
    		            	char_literal17=(IToken)Match(input,54,FOLLOW_54_in_unaryExpressionNotPlusMinus1283); if (state.failed) return retval; 
    		            	if ( (state.backtracking==0) ) 
    		            	{
    		            		stream_54.Add(char_literal17);

    		            	}



    		            	// AST REWRITE
    		            	// elements:          conditionalOrExpression
    		            	// rule labels:       retval
    		            	if ( (state.backtracking==0) ) {
    		            	retval.Tree = root_0;
    		            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    		            	root_0 = (CommonTree)adaptor.GetNilNode();
    		            	// 182:3: -> conditionalOrExpression
    		            	{
    		            	    // The result is the inner expression's tree alone. For example,
    		            	    // "(a || b)" yields the same tree as "a || b", so grouping is
    		            	    // expressed by tree shape rather than by parenthesis nodes.
    		            	    adaptor.AddChild(root_0, stream_conditionalOrExpression.NextTree());

    		            	}

    		            	retval.Tree = root_0;retval.Tree = root_0;}
    		            }
    		            break;
    		        case 6 :
    		            // CSP.g:184:3: 'to_ex' '(' ID '.' conditionalOrExpression ( '.' conditionalOrExpression )? ')'
    		            {
    		            	// The expected token order is 92 ('to_ex'), then 53 ('('), ID, 71
    		            	// ('.'), a first expression, an optional second '.' expression, and 54
    		            	// (')').
    		            	char_literal18=(IToken)Match(input,92,FOLLOW_92_in_unaryExpressionNotPlusMinus1295); if (state.failed) return retval; 
    		            	if ( (state.backtracking==0) ) 
    		            	{
    		            		stream_92.Add(char_literal18);

    		            	}
    		            	char_literal19=(IToken)Match(input,53,FOLLOW_53_in_unaryExpressionNotPlusMinus1297); if (state.failed) return retval; 
    		            	if ( (state.backtracking==0) ) 
    		            	{
    		            		stream_53.Add(char_literal19);

    		            	}
    		            	ID20=(IToken)Match(input,ID,FOLLOW_ID_in_unaryExpressionNotPlusMinus1299); if (state.failed) return retval; 
    		            	if ( (state.backtracking==0) ) 
    		            	{
    		            		stream_ID.Add(ID20);

    		            	}
    		            	char_literal21=(IToken)Match(input,71,FOLLOW_71_in_unaryExpressionNotPlusMinus1301); if (state.failed) return retval; 
    		            	if ( (state.backtracking==0) ) 
    		            	{
    		            		stream_71.Add(char_literal21);

    		            	}
    		            	PushFollow(FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1305);
    		            	// The first argument is stored in label s1, which the rewrite reads
    		            	// through its own stream rather than through the shared
    		            	// conditionalOrExpression stream.
    		            	s1 = conditionalOrExpression();

    		            	state.followingStackPointer--;
    		            	if (state.failed) return retval;
    		            	if ( (state.backtracking==0) ) stream_conditionalOrExpression.Add(s1.Tree);
    		            	// CSP.g:184:41: ( '.' conditionalOrExpression )?
    		            	int alt2 = 2;
    		            	int LA2_0 = input.LA(1);

    		            	// A second argument is parsed only when another 71 ('.') follows the
    		            	// first expression. Any other token leads straight to the closing 54.
    		            	if ( (LA2_0 == 71) )
    		            	{
    		                	alt2 = 1;
    		            	}
    		            	switch (alt2) 
    		            	{
    		            	    case 1 :
    		            	        // CSP.g:184:42: '.' conditionalOrExpression
    		            	        {
    		            	        	char_literal23=(IToken)Match(input,71,FOLLOW_71_in_unaryExpressionNotPlusMinus1308); if (state.failed) return retval; 
    		            	        	if ( (state.backtracking==0) ) 
    		            	        	{
    		            	        		stream_71.Add(char_literal23);

    		            	        	}
    		            	        	PushFollow(FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1312);
    		            	        	// The second argument is kept in s2. If it is absent, s2
    		            	        	// stays at its default value and stream_s2 is built from a
    		            	        	// null tree.
    		            	        	s2 = conditionalOrExpression();

    		            	        	state.followingStackPointer--;
    		            	        	if (state.failed) return retval;
    		            	        	if ( (state.backtracking==0) ) stream_conditionalOrExpression.Add(s2.Tree);

    		            	        }
    		            	        break;

    		            	}

    		            	char_literal25=(IToken)Match(input,54,FOLLOW_54_in_unaryExpressionNotPlusMinus1316); if (state.failed) return retval; 
    		            	if ( (state.backtracking==0) ) 
    		            	{
    		            		stream_54.Add(char_literal25);

    		            	}



    		            	// AST REWRITE
    		            	// elements:          ID, conditionalOrExpression, s2, s1, conditionalOrExpression
    		            	// rule labels:       retval, s2, s1
    		            	if ( (state.backtracking==0) ) {
    		            	retval.Tree = root_0;
    		            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
    		            	// Labelled streams keep the two arguments separate, so they land as
    		            	// children in the order s1 then s2, whatever else the shared stream
    		            	// holds.
    		            	RewriteRuleSubtreeStream stream_s2 = new RewriteRuleSubtreeStream(adaptor, "rule s2", s2!=null ? s2.Tree : null);
    		            	RewriteRuleSubtreeStream stream_s1 = new RewriteRuleSubtreeStream(adaptor, "rule s1", s1!=null ? s1.Tree : null);

    		            	root_0 = (CommonTree)adaptor.GetNilNode();
    		            	// 185:4: -> ^( CALL_NODE ID conditionalOrExpression ( conditionalOrExpression )? )
    		            	{
    		            	    // CSP.g:186:3: ^( CALL_NODE ID conditionalOrExpression ( conditionalOrExpression )? )
    		            	    {
    		            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    		            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CALL_NODE, "CALL_NODE"), root_1);

    		            	    adaptor.AddChild(root_1, stream_ID.NextNode());
    		            	    // CALL_NODE always gets the identifier and the first argument, and
    		            	    // the second only if it was parsed. For example, "to_ex(f.a.b)"
    		            	    // gives ^(CALL_NODE f a b), and "to_ex(f.a)" gives ^(CALL_NODE f
    		            	    // a).
    		            	    adaptor.AddChild(root_1, stream_s1.NextTree());
    		            	    // CSP.g:186:42: ( conditionalOrExpression )?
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
    		    // LT(-1) is the last token consumed, so Start and Stop together span the whole
    		    // operand.
    		    retval.Stop = input.LT(-1);

    		    if ( (state.backtracking==0) )
    		    {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    		    	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
    		    }
    		}
    		catch (RecognitionException re) 
    		{
    		    // Any recognition error from this rule or the nested calls leaves the parser as a
    		    // ParsingException that carries the message and the offending token.
    		    string error = GetErrorMessage((RecognitionException) re, tokenNames); 
    		    throw new ParsingException(error, ((RecognitionException) re).Token);
    		}
    		finally 
    	    {
    	        // The memo is written only while backtracking and runs in finally, so both
    	        // successful and failed speculative attempts at this start index are recorded for
    	        // reuse.
    	        if ( state.backtracking > 0 )
    	        {
    	            Memoize(input, 18, unaryExpressionNotPlusMinus_StartIndex);
    	        }
    	    }
    		return retval;
    	}

#endregion
	}
}
