/*
 * Parses one atom of the expression grammar into an AST, and defines a set of speculative fragment
 * methods that only check whether the upcoming tokens fit a grammar shape. atom uses the next
 * token to pick one of four forms: an identifier with an optional argument list, true, false, or a
 * parenthesised interleaveExpr. It builds tree nodes only when state.backtracking is zero, so
 * speculative passes consume tokens without allocating anything. The fragment methods match tokens
 * and call other rules of the partial class but build nothing; under backtracking a mismatch sets
 * state.failed and they return, otherwise it throws. All methods share the input stream, the
 * adaptor and the recognizer state, and every subrule call is bracketed by PushFollow and a
 * followingStackPointer decrement.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;

using System.Collections;
using System.Linq;
using Antlr.Runtime;
using Stack = System.Collections.Generic.Stack<object>;
using List = System.Collections.IList;
using ArrayList = System.Collections.Generic.List<object>;
using Antlr.Runtime.Tree;

using OBLAVIK.Common;


#pragma warning disable 168, 219
#pragma warning disable 162

namespace  OBLAVIK.WS.LTS 
{
public partial class WSTreeParser : Parser
{
    // $ANTLR start "atom"
    public WSTreeParser.atom_return atom(  )
    {   
        // The return object carries Start, Stop and Tree; Start is taken from the first lookahead
        // token before anything is consumed.
        WSTreeParser.atom_return retval = new WSTreeParser.atom_return();
        retval.Start = input.LT(1);
        // Stream position at entry; the finally block memoizes the rule's outcome against this
        // index.
        int atom_StartIndex = input.Index();
        // The identifier and grouping forms leave root_0 null until their rewrite replaces it with
        // a nil node; the true and false forms set it before matching.
        CommonTree root_0 = null;

        // Each matched token or subresult is held in its own local; in the identifier and grouping
        // forms these are fed into rewrite streams rather than placed in the tree directly.
        IToken ID189 = null;
        IToken char_literal190 = null;
        IToken char_literal194 = null;
        IToken string_literal198 = null;
        IToken char_literal199 = null;
        IToken string_literal201 = null;
        IToken char_literal204 = null;
        IToken char_literal206 = null;
        WSTreeParser.expression_return expression191 = default(WSTreeParser.expression_return);

        WSTreeParser.expression_return expression195 = default(WSTreeParser.expression_return);

        WSTreeParser.interleaveExpr_return interleaveExpr205 = default(WSTreeParser.interleaveExpr_return);


        // Only the true and false forms turn their keyword token straight into a tree node.
        CommonTree string_literal198_tree=null;
        CommonTree string_literal201_tree=null;
        // Rewrite streams collect matched tokens and subtrees during the parse. The rewrites read
        // only stream_ID, stream_expression and stream_interleaveExpr, so the punctuation
        // collected in the other streams never reaches the tree.
        RewriteRuleTokenStream stream_71 = new RewriteRuleTokenStream(adaptor,"token 71");
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_70 = new RewriteRuleTokenStream(adaptor,"token 70");
        RewriteRuleTokenStream stream_67 = new RewriteRuleTokenStream(adaptor,"token 67");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
        try 
    	{
    	    // While speculating, AlreadyParsedRule checks for a memo entry at the current index;
    	    // if one exists it either skips the input past the earlier match or marks failure, and
    	    // the method returns without re-scanning.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, INT) ) 
    	    {
    	    	return retval; 
    	    }
            // WSTree.g:225:5: ( ID ( '(' expression ( ',' expression )* ')' )? -> ^( ATOM_NODE ID ( expression )* ) | 'true' -> 'true' | 'false' -> 'false' | '(' interleaveExpr ')' -> interleaveExpr )
            int alt87 = 4;
            // One token of lookahead picks the form: ID starts the call-like atom, T__110 and
            // T__111 are the true and false keywords in the grammar comments, and T__70, the '('
            // token, starts a grouped interleaveExpr.
            switch ( input.LA(1) ) 
            {
            case ID:
            	{
                alt87 = 1;
                }
                break;
            case T__110:
            	{
                alt87 = 2;
                }
                break;
            case T__111:
            	{
                alt87 = 3;
                }
                break;
            case T__70:
            	{
                alt87 = 4;
                }
                break;
            	default:
            	    // No form begins with this token. Under backtracking only state.failed is set,
            	    // so the caller can try another path; otherwise the exception reaches the
            	    // catch below and surfaces as a ParsingException.
            	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	    NoViableAltException nvae_d87s0 =
            	        new NoViableAltException("", 89, 0, input);

            	    throw nvae_d87s0;
            }

            // Runs the chosen form; every branch returns early as soon as a Match or subrule
            // leaves state.failed set.
            switch (alt87) 
            {
                case 1 :
                    // WSTree.g:225:7: ID ( '(' expression ( ',' expression )* ')' )?
                    {
                    	// Match consumes the identifier. While backtracking, a mismatch sets
                    	// state.failed instead of throwing, which is why each Match is followed by
                    	// a state.failed check.
                    	ID189=(IToken)Match(input,ID,FOLLOW_ID_in_atom3316); 
                    	if (state.failed) return retval;
                    	// Tokens are added to rewrite streams only on a real parse, which keeps
                    	// speculative passes free of tree work.
                    	if ( state.backtracking == 0 ) stream_ID.Add(ID189);

                    	// WSTree.g:225:10: ( '(' expression ( ',' expression )* ')' )?
                    	int alt82 = 2;
                    	// dfa86.Predict decides whether an argument list follows the identifier: 1
                    	// means the parenthesised list is parsed, and 2 means the atom is the bare
                    	// identifier.
                    	alt82 = dfa86.Predict(input);
                    	switch (alt82) 
                    	{
                    	    case 1 :
                    	        // WSTree.g:225:11: '(' expression ( ',' expression )* ')'
                    	        {
                    	        	char_literal190=(IToken)Match(input,70,FOLLOW_70_in_atom3320); 
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_70.Add(char_literal190);


                    	        	// WSTree.g:225:15: ( expression ( ',' expression )* )?
                    	        	int alt81 = 2;
                    	        	// The argument list may be empty. alt81 becomes 1 only when
                    	        	// the next token is in the fixed set of types that can begin
                    	        	// an expression, so for f() this part is skipped and ')' is
                    	        	// matched at once.
                    	        	int LA81_0 = input.LA(1);

                    	        	if ( ((LA81_0 >= ID && LA81_0 <= INT) || (LA81_0 >= T__63 && LA81_0 <= T__65) || LA81_0 == T__70 || LA81_0 == 74 || LA81_0 == 95 || LA81_0 == T__100) ) 
                    	        	{
                    	        	    alt81 = 1;
                    	        	}
                    	        	switch (alt81) 
                    	        	{
                    	        	    case 1 :
                    	        	        // WSTree.g:225:16: expression ( ',' expression )*
                    	        	        {
                    	        	        	// PushFollow records what may follow the
                    	        	        	// sub-expression, for error recovery. The decrement
                    	        	        	// right after the call pops that entry before the
                    	        	        	// failure check, so the follow stack stays balanced
                    	        	        	// on both paths.
                    	        	        	PushFollow(FOLLOW_expression_in_atom3323);
                    	        	        	expression191 = expression();
                    	        	        	state.followingStackPointer--;
                    	        	        	if (state.failed) return retval;
                    	        	        	if ( state.backtracking == 0 ) stream_expression.Add(expression191.Tree);

                    	        	        	// WSTree.g:225:27: ( ',' expression )*
                    	        	        	do 
                    	        	        	{
                    	        	        	    // Each further argument must start with ',' (T__67),
                    	        	        	    // and any other token ends the list; for f(a, b, c)
                    	        	        	    // the loop body runs twice.
                    	        	        	    int alt80 = 2;
                    	        	        	    int LA80_0 = input.LA(1);

                    	        	        	    if ( (LA80_0 == T__67) )
                    	        	        	    {
                    	        	        	        alt80 = 1;
                    	        	        	    }


                    	        	        	    switch (alt80) 
                    	        	        		{
                    	        	        			case 1 :
                    	        	        			    // WSTree.g:225:28: ',' expression
                    	        	        			    {
                    	        	        			    	char_literal194=(IToken)Match(input,T__67,FOLLOW_67_in_atom3326); 
                    	        	        			    	if (state.failed) return retval;
                    	        	        			    	if ( state.backtracking == 0 ) stream_67.Add(char_literal194);

                    	        	        			    	PushFollow(FOLLOW_expression_in_atom3328);
                    	        	        			    	expression195 = expression();
                    	        	        			    	state.followingStackPointer--;
                    	        	        			    	if (state.failed) return retval;
                    	        	        			    	if ( state.backtracking == 0 ) stream_expression.Add(expression195.Tree);

                    	        	        			    }
                    	        	        			    break;

                    	        	        			default:
                    	        	        			    goto loop80;
                    	        	                    }
                    	        	                } while (true);

                    	        	                // Jump target for leaving the argument loop once no
                    	        	                // ',' follows.
                    	        	                loop80:
                    	        	        		;	// Stops C# compiler whinging that label 'loop80' has no statements


                    	        	        }
                    	        	        break;

                    	        	}

                    	        	// Once '(' has been taken, a closing ')' is required, and a
                    	        	// missing one fails here.
                    	        	char_literal199=(IToken)Match(input,71,FOLLOW_71_in_atom3336); 
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_71.Add(char_literal199);


                    	        }
                    	        break;

                    	}



                    	// AST REWRITE
                    	// elements:          expression, ID
                    	// token labels:      
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( state.backtracking == 0 ) {
                    	// The rewrite happens only on a real parse. It starts from a fresh nil
                    	// root, and whatever root_0 held before is discarded.
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 225:53: -> ^( ATOM_NODE ID ( expression )* )
                    	{
                    	    // WSTree.g:225:56: ^( ATOM_NODE ID ( expression )* )
                    	    {
                    	    // Builds ^(ATOM_NODE ID expression*). For f(a, b) the result is an
                    	    // ATOM_NODE with children f, a and b; a bare f gives an ATOM_NODE
                    	    // whose only child is f.
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(ATOM_NODE, "ATOM_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_ID.NextNode());
                    	    // WSTree.g:225:71: ( expression )*
                    	    while ( stream_expression.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_expression.NextTree());

                    	    }
                    	    // Rewinds the subtree stream's cursor after every collected expression
                    	    // has been copied into the node.
                    	    stream_expression.Reset();

                    	    // The ATOM_NODE becomes the single child of the nil root, which
                    	    // post-processing later unwraps.
                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 2 :
                    // WSTree.g:226:9: 'true'
                    {
                    	// The true keyword becomes the atom's tree directly, as the only child of
                    	// a nil root.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	string_literal198=(IToken)Match(input,T__110,FOLLOW_110_in_atom3355); 
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{string_literal198_tree = (CommonTree)adaptor.Create(string_literal198);
                    		adaptor.AddChild(root_0, string_literal198_tree);
                    	}
                    	// WSTree.g:226:16: ( '(' ')' )?
                    	int alt83 = 2;
                    	// An empty pair of parentheses after the keyword is accepted and dropped.
                    	// LA(1) must be '(' and LA(2) must be ')', so in true (x) the '(' is left
                    	// unconsumed for the caller.
                    	int LA83_0 = input.LA(1);

                    	if ( (LA83_0 == T__70) )
                    	{
                    	    int LA83_1 = input.LA(2);

                    	    if ( (LA83_1 == T__71) )
                    	    {
                    	        alt83 = 1;
                    	    }
                    	}
                    	switch (alt83) 
                    	{
                    	    case 1 :
                    	        // WSTree.g:226:17: '(' ')'
                    	        {
                    	        	// These parentheses are matched without being added to any
                    	        	// stream or tree, so true() and true produce the same node.
                    	        	Match(input,T__70,FOLLOW_70_in_atom3358); 
                    	        	if (state.failed) return retval;
                    	        	Match(input,T__71,FOLLOW_71_in_atom3361); 
                    	        	if (state.failed) return retval;

                    	        }
                    	        break;

                    	}


                    }
                    break;
                case 3 :
                    // WSTree.g:227:9: 'false'
                    {
                    	// Same scheme as the true form: the false token becomes the tree, and an
                    	// immediately following () is consumed and discarded.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	string_literal201=(IToken)Match(input,T__111,FOLLOW_111_in_atom3370); 
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 )
                    	{string_literal201_tree = (CommonTree)adaptor.Create(string_literal201);
                    		adaptor.AddChild(root_0, string_literal201_tree);
                    	}
                    	// WSTree.g:227:17: ( '(' ')' )?
                    	int alt84 = 2;
                    	int LA84_0 = input.LA(1);

                    	// Requires both '(' at LA(1) and ')' at LA(2), as in the true form, before
                    	// taking the empty parentheses.
                    	if ( (LA84_0 == T__70) )
                    	{
                    	    int LA84_1 = input.LA(2);

                    	    if ( (LA84_1 == T__71) )
                    	    {
                    	        alt84 = 1;
                    	    }
                    	}
                    	switch (alt84) 
                    	{
                    	    case 1 :
                    	        // WSTree.g:227:18: '(' ')'
                    	        {
                    	        	Match(input,T__70,FOLLOW_70_in_atom3373); 
                    	        	if (state.failed) return retval;
                    	        	Match(input,T__71,FOLLOW_71_in_atom3376); 
                    	        	if (state.failed) return retval;

                    	        }
                    	        break;

                    	}


                    }
                    break;
                case 4 :
                    // WSTree.g:228:9: '(' interleaveExpr ')'
                    {
                    	// Grouping form: the parentheses only delimit, and the inner
                    	// interleaveExpr decides the tree.
                    	char_literal204=(IToken)Match(input,70,FOLLOW_70_in_atom3385); 
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_70.Add(char_literal204);

                    	// The nested rule is parsed with its own follow entry pushed and then
                    	// popped, as for the argument expressions.
                    	PushFollow(FOLLOW_interleaveExpr_in_atom3387);
                    	interleaveExpr205 = interleaveExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(interleaveExpr205.Tree);
                    	char_literal206=(IToken)Match(input,71,FOLLOW_71_in_atom3389); 
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_71.Add(char_literal206);



                    	// AST REWRITE
                    	// elements:          interleaveExpr
                    	// token labels:      
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 228:32: -> interleaveExpr
                    	{
                    	    // The output is the interleaveExpr tree itself, so (x) and x yield
                    	    // identical trees.
                    	    adaptor.AddChild(root_0, stream_interleaveExpr.NextTree());

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;

            }
            // Stop is the last consumed token, LT(-1); together with Start it gives the token
            // range the tree covers.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }
        catch (RecognitionException e) 
    	{
    	 	// Any RecognitionException that reaches here, including the NoViableAltException from
    	 	// the dispatch, becomes a ParsingException carrying the formatted message and the
    	 	// offending token.
    	 	string msg = GetErrorMessage(e, tokenNames); throw new ParsingException(msg, e.Token); 
    		
            
    	}
        finally 
    	{
            // Memoization runs only while backtracking and on every exit path, including early
            // returns on state.failed, so failed speculative attempts are recorded too.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, INT, atom_StartIndex); 
            }
        }
        // After a failed speculative attempt, retval can be partly filled; state.failed, not the
        // tree, tells the caller whether the attempt matched.
        return retval;
    }

   	// $ANTLR start synpred15_WSTree
   	public void synpred15_WSTree_fragment() {
   	    {
   	    	// Checks the shape token 50, token 62, ID, an optional token 63, INT, token 52,
   	    	// without building anything; the first mismatch leaves state.failed set and returns.
   	    	Match(input,50,FOLLOW_50_in_synpred15_WSTree569); if (state.failed) return ;
   	    	Match(input,62,FOLLOW_62_in_synpred15_WSTree571); if (state.failed) return ;
   	    	Match(input,ID,FOLLOW_ID_in_synpred15_WSTree573); if (state.failed) return ;
   	    	 
   	    	int alt100 = 2;
   	    	int LA100_0 = input.LA(1);

   	    	// Token 63 is matched only when it is the very next token, so the shape passes both
   	    	// with and without it.
   	    	if ( (LA100_0 == 63) )
   	    	{
   	    	    alt100 = 1;
   	    	}
   	    	switch (alt100) 
   	    	{
   	    	    case 1 :
   	    	        {
   	    	        	Match(input,63,FOLLOW_63_in_synpred15_WSTree577); if (state.failed) return ;

   	    	        }
   	    	        break;

   	    	}

   	    	Match(input,INT,FOLLOW_INT_in_synpred15_WSTree580); if (state.failed) return ;
   	    	Match(input,52,FOLLOW_52_in_synpred15_WSTree582); if (state.failed) return ;

   	    }
   	}
   	// $ANTLR end synpred15_WSTree

   	// $ANTLR start synpred17_WSTree
   	public void synpred17_WSTree_fragment() {
   	    {
   	    	// Same prefix as synpred15_WSTree_fragment, but after the ID exactly one token with
   	    	// type 64 or 65 must appear, followed by token 52.
   	    	Match(input,50,FOLLOW_50_in_synpred17_WSTree600); if (state.failed) return ;
   	    	Match(input,62,FOLLOW_62_in_synpred17_WSTree602); if (state.failed) return ;
   	    	Match(input,ID,FOLLOW_ID_in_synpred17_WSTree604); if (state.failed) return ;
   	    	input.LT(1);
   	    	// A set match done by hand: a token in 64..65 is consumed and the error flags are
   	    	// cleared. Any other type fails the fragment, or throws MismatchedSetException when
   	    	// not backtracking.
   	    	if ( (input.LA(1) >= 64 && input.LA(1) <= 65) ) 
   	    	{
   	    	    input.Consume();
   	    	    state.errorRecovery = false;state.failed = false;
   	    	}
   	    	else 
   	    	{
   	    	    if (state.backtracking > 0) {state.failed = true; return ;}
   	    	    MismatchedSetException mse = new MismatchedSetException(null,input);
   	    	    throw mse;
   	    	}

   	    	Match(input,52,FOLLOW_52_in_synpred17_WSTree618); if (state.failed) return ;

   	    }
   	}
   	// $ANTLR end synpred17_WSTree

   	// $ANTLR start synpred40_WSTree
   	public void synpred40_WSTree_fragment() {
   	    // WSTree.g:70:3: ( statement )
   	    // WSTree.g:70:3: statement
   	    {
   	    	// Succeeds when a full statement can be parsed at the current position; state.failed
   	    	// after the call reports whether it could.
   	    	PushFollow(FOLLOW_statement_in_synpred40_WSTree870);
   	    	statement();
   	    	state.followingStackPointer--;
   	    	if (state.failed) return ;

   	    }
   	}
   	// $ANTLR end synpred40_WSTree

   	// $ANTLR start synpred67_WSTree
   	public void synpred67_WSTree_fragment() {
   	    // WSTree.g:167:5: ( unaryExpressionNotPlusMinus ( '++' | '--' ) )
   	    // WSTree.g:167:5: unaryExpressionNotPlusMinus ( '++' | '--' )
   	    {
   	    	// Checks for unaryExpressionNotPlusMinus followed by a postfix '++' (98) or '--' (99).
   	    	// Any other next token is a failure, so x++ passes and a lone x does not.
   	    	PushFollow(FOLLOW_unaryExpressionNotPlusMinus_in_synpred67_WSTree1436);
   	    	unaryExpressionNotPlusMinus();
   	    	state.followingStackPointer--;
   	    	if (state.failed) return ;

   	    	int alt118 = 2;
   	    	int LA118_0 = input.LA(1);

   	    	if ( (LA118_0 == 98) )
   	    	{
   	    	    alt118 = 1;
   	    	}
   	    	else if ( (LA118_0 == 99) )
   	    	{
   	    	    alt118 = 2;
   	    	}
   	    	else 
   	    	{
   	    	    if (state.backtracking > 0) {state.failed = true; return ;}
   	    	    NoViableAltException nvae_d118s0 =
   	    	        new NoViableAltException("", 94, 0, input);

   	    	    throw nvae_d118s0;
   	    	}
   	    	switch (alt118) 
   	    	{
   	    	    case 1 :
   	    	        // WSTree.g:0:0: '++'
   	    	        {
   	    	        	Match(input,98,FOLLOW_98_in_synpred67_WSTree1449); if (state.failed) return ;

   	    	        }
   	    	        break;
   	    	    case 2 :
   	    	        // WSTree.g:0:0: '--'
   	    	        {
   	    	        	Match(input,99,FOLLOW_99_in_synpred67_WSTree1480); if (state.failed) return ;

   	    	        }
   	    	        break;

   	    	}


   	    }
   	}
   	// $ANTLR end synpred67_WSTree

   	// $ANTLR start synpred68_WSTree
   	public void synpred68_WSTree_fragment() {
   	    // WSTree.g:183:4: ( '.' ID )
   	    // WSTree.g:183:4: '.' ID
   	    {
   	    	// Tests only for '.' ID, the optional dotted part that synpred69_WSTree_fragment also
   	    	// accepts.
   	    	Match(input,82,FOLLOW_82_in_synpred68_WSTree1550); if (state.failed) return ;
   	    	Match(input,ID,FOLLOW_ID_in_synpred68_WSTree1552); if (state.failed) return ;

   	    }
   	}
   	// $ANTLR end synpred68_WSTree

   	// $ANTLR start synpred69_WSTree
   	public void synpred69_WSTree_fragment() {
   	    // WSTree.g:183:3: ( ID ( '.' ID )? )
   	    // WSTree.g:183:3: ID ( '.' ID )?
   	    {
   	    	// Accepts ID or ID '.' ID. The dotted part is tried only when token 82 ('.') comes
   	    	// next, so a lone ID also succeeds.
   	    	Match(input,ID,FOLLOW_ID_in_synpred69_WSTree1547); if (state.failed) return ;
   	    	// WSTree.g:183:6: ( '.' ID )?
   	    	int alt120 = 2;
   	    	int LA120_0 = input.LA(1);

   	    	if ( (LA120_0 == 82) )
   	    	{
   	    	    alt120 = 1;
   	    	}
   	    	switch (alt120) 
   	    	{
   	    	    case 1 :
   	    	        // WSTree.g:183:7: '.' ID
   	    	        {
   	    	        	Match(input,82,FOLLOW_82_in_synpred69_WSTree1550); if (state.failed) return ;
   	    	        	Match(input,ID,FOLLOW_ID_in_synpred69_WSTree1552); if (state.failed) return ;

   	    	        }
   	    	        break;

   	    	}


   	    }
   	}
   	// $ANTLR end synpred69_WSTree

   	// $ANTLR start synpred72_WSTree
   	public void synpred72_WSTree_fragment() {
   	    // WSTree.g:187:4: ( ID ( '.' ID )? ( '[' conditionalOrExpression ']' )+ )
   	    // WSTree.g:187:4: ID ( '.' ID )? ( '[' conditionalOrExpression ']' )+
   	    {
   	    	// Same optional dotted prefix as synpred69_WSTree_fragment, but at least one bracketed
   	    	// index '[' conditionalOrExpression ']' must follow, as in a[i] or a.b[i][j].
   	    	Match(input,ID,FOLLOW_ID_in_synpred72_WSTree1571); if (state.failed) return ;
   	    	// WSTree.g:187:7: ( '.' ID )?
   	    	int alt121 = 2;
   	    	int LA121_0 = input.LA(1);

   	    	if ( (LA121_0 == 82) )
   	    	{
   	    	    alt121 = 1;
   	    	}
   	    	switch (alt121) 
   	    	{
   	    	    case 1 :
   	    	        // WSTree.g:187:8: '.' ID
   	    	        {
   	    	        	Match(input,82,FOLLOW_82_in_synpred72_WSTree1574); if (state.failed) return ;
   	    	        	Match(input,ID,FOLLOW_ID_in_synpred72_WSTree1576); if (state.failed) return ;

   	    	        }
   	    	        break;

   	    	}

   	    	// WSTree.g:187:18: ( '[' conditionalOrExpression ']' )+
   	    	int cnt122 = 0;
   	    	// cnt122 counts bracket groups. The loop ends at the first token that is not '[', and
   	    	// with zero groups the fragment fails, or throws EarlyExitException when not
   	    	// backtracking.
   	    	do 
   	    	{
   	    	    int alt122 = 2;
   	    	    int LA122_0 = input.LA(1);

   	    	    if ( (LA122_0 == 59) )
   	    	    {
   	    	        alt122 = 1;
   	    	    }


   	    	    switch (alt122) 
   	    		{
   	    			case 1 :
   	    			    // WSTree.g:187:19: '[' conditionalOrExpression ']'
   	    			    {
   	    			    	Match(input,59,FOLLOW_59_in_synpred72_WSTree1581); if (state.failed) return ;
   	    			    	PushFollow(FOLLOW_conditionalOrExpression_in_synpred72_WSTree1583);
   	    			    	conditionalOrExpression();
   	    			    	state.followingStackPointer--;
   	    			    	if (state.failed) return ;
   	    			    	Match(input,60,FOLLOW_60_in_synpred72_WSTree1585); if (state.failed) return ;

   	    			    }
   	    			    break;

   	    			default:
   	    			    // Leaving is allowed only after at least one group has matched.
   	    			    if (cnt122 >= 1) goto loop122;

   	    			    if (state.backtracking > 0) {state.failed = true; return ;}
   	    		        EarlyExitException eee =
   	    		            new EarlyExitException(97, input);
   	    		        throw eee;
   	    	    }
   	    	    cnt122++;
   	    	} while (true);

   	    	loop122:
   	    		;	// Stops C# compiler whinging that label 'loop122' has no statements


   	    }
   	}
   	// $ANTLR end synpred72_WSTree

   	// $ANTLR start synpred80_WSTree
   	public void synpred80_WSTree_fragment() {
   	    // WSTree.g:203:2: ( 'choose' ID ( varaibleRange )? ( ':' expression )? ';' )
   	    // WSTree.g:203:2: 'choose' ID ( varaibleRange )? ( ':' expression )? ';'
   	    {
   	    	// Checks 'choose' ID, then an optional varaibleRange (entered only when token 101 is
   	    	// next), then an optional ':' expression, and finally ';'.
   	    	Match(input,87,FOLLOW_87_in_synpred80_WSTree1675); if (state.failed) return ;
   	    	Match(input,ID,FOLLOW_ID_in_synpred80_WSTree1677); if (state.failed) return ;
   	    	// WSTree.g:203:14: ( varaibleRange )?
   	    	int alt127 = 2;
   	    	int LA127_0 = input.LA(1);

   	    	if ( (LA127_0 == 101) )
   	    	{
   	    	    alt127 = 1;
   	    	}
   	    	switch (alt127) 
   	    	{
   	    	    case 1 :
   	    	        // WSTree.g:0:0: varaibleRange
   	    	        {
   	    	        	PushFollow(FOLLOW_varaibleRange_in_synpred80_WSTree1679);
   	    	        	varaibleRange();
   	    	        	state.followingStackPointer--;
   	    	        	if (state.failed) return ;

   	    	        }
   	    	        break;

   	    	}

   	    	// WSTree.g:203:29: ( ':' expression )?
   	    	int alt128 = 2;
   	    	int LA128_0 = input.LA(1);

   	    	if ( (LA128_0 == 88) )
   	    	{
   	    	    alt128 = 1;
   	    	}
   	    	switch (alt128) 
   	    	{
   	    	    case 1 :
   	    	        // WSTree.g:203:31: ':' expression
   	    	        {
   	    	        	Match(input,88,FOLLOW_88_in_synpred80_WSTree1683); if (state.failed) return ;
   	    	        	PushFollow(FOLLOW_expression_in_synpred80_WSTree1685);
   	    	        	expression();
   	    	        	state.followingStackPointer--;
   	    	        	if (state.failed) return ;

   	    	        }
   	    	        break;

   	    	}

   	    	Match(input,52,FOLLOW_52_in_synpred80_WSTree1689); if (state.failed) return ;

   	    }
   	}
   	// $ANTLR end synpred80_WSTree

   	// $ANTLR start synpred82_WSTree
   	public void synpred82_WSTree_fragment() {
   	    // WSTree.g:205:2: ( 'choose' ID ( varaibleRange )? ':' recordExpression ';' )
   	    // WSTree.g:205:2: 'choose' ID ( varaibleRange )? ':' recordExpression ';'
   	    {
   	    	// Like synpred80_WSTree_fragment, except that ':' followed by a recordExpression is
   	    	// required here; choose x ; therefore passes synpred80 but fails this fragment at the
   	    	// ':' match.
   	    	Match(input,87,FOLLOW_87_in_synpred82_WSTree1711); if (state.failed) return ;
   	    	Match(input,ID,FOLLOW_ID_in_synpred82_WSTree1713); if (state.failed) return ;
   	    	// WSTree.g:205:14: ( varaibleRange )?
   	    	int alt129 = 2;
   	    	int LA129_0 = input.LA(1);

   	    	if ( (LA129_0 == 101) )
   	    	{
   	    	    alt129 = 1;
   	    	}
   	    	switch (alt129) 
   	    	{
   	    	    case 1 :
   	    	        // WSTree.g:0:0: varaibleRange
   	    	        {
   	    	        	PushFollow(FOLLOW_varaibleRange_in_synpred82_WSTree1715);
   	    	        	varaibleRange();
   	    	        	state.followingStackPointer--;
   	    	        	if (state.failed) return ;

   	    	        }
   	    	        break;

   	    	}

   	    	Match(input,88,FOLLOW_88_in_synpred82_WSTree1718); if (state.failed) return ;
   	    	PushFollow(FOLLOW_recordExpression_in_synpred82_WSTree1720);
   	    	recordExpression();
   	    	state.followingStackPointer--;
   	    	if (state.failed) return ;
   	    	Match(input,52,FOLLOW_52_in_synpred82_WSTree1722); if (state.failed) return ;

   	    }
   	}
   	// $ANTLR end synpred82_WSTree

   	// $ANTLR start synpred88_WSTree
   	public void synpred88_WSTree_fragment() {
   	    // WSTree.g:231:4: ( '<>' statement )
   	    // WSTree.g:231:4: '<>' statement
   	    {
   	    	// Checks for '<>' followed by a complete statement.
   	    	Match(input,104,FOLLOW_104_in_synpred88_WSTree1872); if (state.failed) return ;
   	    	PushFollow(FOLLOW_statement_in_synpred88_WSTree1876);
   	    	statement();
   	    	state.followingStackPointer--;
   	    	if (state.failed) return ;

   	    }
   	}
   	// $ANTLR end synpred88_WSTree

   	// $ANTLR start synpred95_WSTree
   	public void synpred95_WSTree_fragment() {
   	    // WSTree.g:277:5: ( '[]' externalChoiceExpr )
   	    // WSTree.g:277:5: '[]' externalChoiceExpr
   	    {
   	    	// Checks for a single '[]' externalChoiceExpr pair.
   	    	Match(input,106,FOLLOW_106_in_synpred95_WSTree2181); if (state.failed) return ;
   	    	PushFollow(FOLLOW_externalChoiceExpr_in_synpred95_WSTree2183);
   	    	externalChoiceExpr();
   	    	state.followingStackPointer--;
   	    	if (state.failed) return ;

   	    }
   	}
   	// $ANTLR end synpred95_WSTree

   	// $ANTLR start synpred96_WSTree
   	public void synpred96_WSTree_fragment() {
   	    // WSTree.g:277:7: ( ( '[]' externalChoiceExpr )+ )
   	    // WSTree.g:277:7: ( '[]' externalChoiceExpr )+
   	    {
   	    	// WSTree.g:277:7: ( '[]' externalChoiceExpr )+
   	    	int cnt136 = 0;
   	    	// Requires one or more '[]' externalChoiceExpr pairs. cnt136 counts them, and a first
   	    	// token other than '[]' (106) fails the fragment.
   	    	do 
   	    	{
   	    	    int alt136 = 2;
   	    	    int LA136_0 = input.LA(1);

   	    	    if ( (LA136_0 == 106) )
   	    	    {
   	    	        alt136 = 1;
   	    	    }


   	    	    switch (alt136) 
   	    		{
   	    			case 1 :
   	    			    // WSTree.g:277:8: '[]' externalChoiceExpr
   	    			    {
   	    			    	Match(input,106,FOLLOW_106_in_synpred96_WSTree2181); if (state.failed) return ;
   	    			    	PushFollow(FOLLOW_externalChoiceExpr_in_synpred96_WSTree2183);
   	    			    	externalChoiceExpr();
   	    			    	state.followingStackPointer--;
   	    			    	if (state.failed) return ;

   	    			    }
   	    			    break;

   	    			default:
   	    			    // Any token other than '[]' ends the loop once at least one pair has
   	    			    // matched.
   	    			    if (cnt136 >= 1) goto loop136;

   	    			    if (state.backtracking > 0) {state.failed = true; return ;}
   	    		        EarlyExitException eee =
   	    		            new EarlyExitException(104, input);
   	    		        throw eee;
   	    	    }
   	    	    cnt136++;
   	    	} while (true);

   	    	loop136:
   	    		;	// Stops C# compiler whinging that label 'loop136' has no statements


   	    }
   	}
   	// $ANTLR end synpred96_WSTree

   	// $ANTLR start synpred101_WSTree
   	public void synpred101_WSTree_fragment() {
   	    // WSTree.g:300:3: ( ID '<' '-' additiveExpression ( ',' additiveExpression )* '>' )
   	    // WSTree.g:300:3: ID '<' '-' additiveExpression ( ',' additiveExpression )* '>'
   	    {
   	    	// Checks ID '<' '-' additiveExpression, any number of ',' additiveExpression, then
   	    	// '>'; for ID '<' '-' e1 ',' e2 '>' the loop body runs once.
   	    	Match(input,ID,FOLLOW_ID_in_synpred101_WSTree2298); if (state.failed) return ;
   	    	Match(input,101,FOLLOW_101_in_synpred101_WSTree2300); if (state.failed) return ;
   	    	Match(input,55,FOLLOW_55_in_synpred101_WSTree2302); if (state.failed) return ;
   	    	PushFollow(FOLLOW_additiveExpression_in_synpred101_WSTree2304);
   	    	additiveExpression();
   	    	state.followingStackPointer--;
   	    	if (state.failed) return ;
   	    	// WSTree.g:300:33: ( ',' additiveExpression )*
   	    	do 
   	    	{
   	    	    int alt143 = 2;
   	    	    int LA143_0 = input.LA(1);

   	    	    if ( (LA143_0 == 67) )
   	    	    {
   	    	        alt143 = 1;
   	    	    }


   	    	    switch (alt143) 
   	    		{
   	    			case 1 :
   	    			    // WSTree.g:300:34: ',' additiveExpression
   	    			    {
   	    			    	Match(input,67,FOLLOW_67_in_synpred101_WSTree2307); if (state.failed) return ;
   	    			    	PushFollow(FOLLOW_additiveExpression_in_synpred101_WSTree2309);
   	    			    	additiveExpression();
   	    			    	state.followingStackPointer--;
   	    			    	if (state.failed) return ;

   	    			    }
   	    			    break;

   	    			default:
   	    			    // A token other than ',' ends the list, and the closing '>' must come
   	    			    // next.
   	    			    goto loop143;
   	    	    }
   	    	} while (true);

   	    	loop143:
   	    		;	// Stops C# compiler whinging that label 'loop143' has no statements

   	    	Match(input,56,FOLLOW_56_in_synpred101_WSTree2314); if (state.failed) return ;

   	    }
   	}
   	// $ANTLR end synpred101_WSTree

   	// $ANTLR start synpred111_WSTree
   	public void synpred111_WSTree_fragment() {
   	    {
   	    	// Checks a fixed shape: ID, '(' (70), three IDs separated by ',' (67), zero or more
   	    	// token 82 each followed by a conditionalOrExpression, then ')' (71), token 78 and an
   	    	// assignmentExpr.
   	    	Match(input,ID,FOLLOW_ID_in_synpred111_WSTree2696); if (state.failed) return ;
   	    	Match(input,70,FOLLOW_70_in_synpred111_WSTree2698); if (state.failed) return ;
   	    	Match(input,ID,FOLLOW_ID_in_synpred111_WSTree2702); if (state.failed) return ;
   	    	Match(input,67,FOLLOW_67_in_synpred111_WSTree2704); if (state.failed) return ;
   	    	Match(input,ID,FOLLOW_ID_in_synpred111_WSTree2708); if (state.failed) return ;
   	    	Match(input,67,FOLLOW_67_in_synpred111_WSTree2710); if (state.failed) return ;
   	    	Match(input,ID,FOLLOW_ID_in_synpred111_WSTree2714); if (state.failed) return ;
   	    	// Each pass needs token 82 first; any other token ends the repetition, so the shape is
   	    	// valid with none of these parts.
   	    	do 
   	    	{
   	    	    int alt147 = 2;
   	    	    int LA147_0 = input.LA(1);

   	    	    if ( (LA147_0 == 82) )
   	    	    {
   	    	        alt147 = 1;
   	    	    }


   	    	    switch (alt147) 
   	    		{
   	    			case 1 :
   	    			    {
   	    			    	Match(input,82,FOLLOW_82_in_synpred111_WSTree2720); if (state.failed) return ;
   	    			    	PushFollow(FOLLOW_conditionalOrExpression_in_synpred111_WSTree2724);
   	    			    	conditionalOrExpression();
   	    			    	state.followingStackPointer--;
   	    			    	if (state.failed) return ;

   	    			    }
   	    			    break;

   	    			default:
   	    			    goto loop147;
   	    	    }
   	    	} while (true);

   	    	loop147:
   	    		;	// Stops C# compiler whinging that label 'loop147' has no statements

   	    	Match(input,71,FOLLOW_71_in_synpred111_WSTree2733); if (state.failed) return ;
   	    	Match(input,78,FOLLOW_78_in_synpred111_WSTree2735); if (state.failed) return ;
   	    	PushFollow(FOLLOW_assignmentExpr_in_synpred111_WSTree2737);
   	    	assignmentExpr();
   	    	state.followingStackPointer--;
   	    	if (state.failed) return ;

   	    }
   	}
   	// $ANTLR end synpred111_WSTree

   	// $ANTLR start synpred115_WSTree
   	public void synpred115_WSTree_fragment() {
   	    {
   	    	// Checks ID, token 74 and ID, then zero or more token 82 each followed by a
   	    	// conditionalOrExpression, and ends, like synpred111_WSTree_fragment, with token 78
   	    	// and an assignmentExpr.
   	    	Match(input,ID,FOLLOW_ID_in_synpred115_WSTree2882); if (state.failed) return ;
   	    	Match(input,74,FOLLOW_74_in_synpred115_WSTree2884); if (state.failed) return ;
   	    	Match(input,ID,FOLLOW_ID_in_synpred115_WSTree2888); if (state.failed) return ;
   	    	do 
   	    	{
   	    	    int alt150 = 2;
   	    	    int LA150_0 = input.LA(1);

   	    	    if ( (LA150_0 == 82) )
   	    	    {
   	    	        alt150 = 1;
   	    	    }


   	    	    switch (alt150) 
   	    		{
   	    			case 1 :
   	    			    {
   	    			    	Match(input,82,FOLLOW_82_in_synpred115_WSTree2892); if (state.failed) return ;
   	    			    	PushFollow(FOLLOW_conditionalOrExpression_in_synpred115_WSTree2894);
   	    			    	conditionalOrExpression();
   	    			    	state.followingStackPointer--;
   	    			    	if (state.failed) return ;

   	    			    }
   	    			    break;

   	    			default:
   	    			    goto loop150;
   	    	    }
   	    	} while (true);

   	    	loop150:
   	    		;	// Stops C# compiler whinging that label 'loop150' has no statements

   	    	// With no closing parenthesis in this shape, token 78 must come straight after the
   	    	// repeated part.
   	    	Match(input,78,FOLLOW_78_in_synpred115_WSTree2899); if (state.failed) return ;
   	    	PushFollow(FOLLOW_assignmentExpr_in_synpred115_WSTree2901);
   	    	assignmentExpr();
   	    	state.followingStackPointer--;
   	    	if (state.failed) return ;

   	    }
   	}
   	// $ANTLR end synpred115_WSTree

}
}
