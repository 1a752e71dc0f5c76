/*
 * Parses the process-level conditional and the atomic process forms of the CSP grammar into ANTLR
 * trees, as two methods of the partial CSPTreeParser. ifExpr looks at one token: the 'if' keyword
 * starts a conditional, and anything that can open an atom is handed to atom. atom in turn
 * recurses into interleaveExpr for parenthesised groups and into expression for call arguments.
 * Both methods share the parser's input stream, backtracking state, memo table and tree adaptor.
 * While speculating (state.backtracking > 0) they build no trees, signal failure through
 * state.failed instead of throwing, and record their outcome with Memoize; otherwise any
 * RecognitionException leaves them as a ParsingException.
 */
using System;
using Antlr.Runtime;
using Antlr.Runtime.Tree;


namespace  OBLAVIK.ModelChecking.CSP 
{
public partial class CSPTreeParser : Parser
{
    // $ANTLR start "ifExpr"
    // ifExpr : ( atom | 'if' '(' conditionalOrExpression ')' '{' p1= interleaveExpr '}' ( 'else' '{' p2= interleaveExpr '}' )? -> ^( IF_PROCESS_NODE conditionalOrExpression $p1 ( $p2)? ) ) ;
    public CSPTreeParser.ifExpr_return ifExpr() // throws RecognitionException [1]
    {   

        // The return value carries the start and stop tokens and the finished tree; it is also
        // returned after a speculative failure, so callers must check state.failed rather than
        // trust its fields.
        CSPTreeParser.ifExpr_return retval = new CSPTreeParser.ifExpr_return();
        retval.Start = input.LT(1);
        // Token index where the rule began; it keys the memo entry for rule 38 that the finally
        // block writes.
        int ifExpr_StartIndex = input.Index();
        object root_0 = null;

        IToken string_literal130 = null;
        IToken char_literal131 = null;
        IToken char_literal133 = null;
        IToken char_literal134 = null;
        IToken char_literal136 = null;
        IToken string_literal137 = null;
        IToken char_literal138 = null;
        IToken char_literal140 = null;
        // p1 is the then-branch and p2 the optional else-branch; p2 stays at its default null when
        // there is no else, which later leaves its rewrite stream empty.
        CSPTreeParser.interleaveExpr_return p1 = default(CSPTreeParser.interleaveExpr_return);

        CSPTreeParser.interleaveExpr_return p2 = default(CSPTreeParser.interleaveExpr_return);

        CSPTreeParser.atom_return atom129 = default(CSPTreeParser.atom_return);

        CSPTreeParser.conditionalOrExpression_return conditionalOrExpression132 = default(CSPTreeParser.conditionalOrExpression_return);


        // Rewrite streams buffer matched tokens and subtrees for the AST rewrite below; only the
        // condition and the p1/p2 branches end up in the tree, so keywords, parentheses and braces
        // drop out.
        RewriteRuleTokenStream stream_96 = new RewriteRuleTokenStream(adaptor,"token 96");
        RewriteRuleTokenStream stream_95 = new RewriteRuleTokenStream(adaptor,"token 95");
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream(adaptor,"token 74");
        RewriteRuleTokenStream stream_75 = new RewriteRuleTokenStream(adaptor,"token 75");
        RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
        // Pushes a context description onto paraphrases before parsing starts; it is popped only
        // on the successful non-speculative path near the end.
        paraphrases.Push("in if process"); 
        try 
    	{
    	    // While backtracking, an earlier attempt at this rule from the same input index is
    	    // answered from the memo, so a repeated speculative parse returns at once.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 38) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	int alt28 = 2;
            	int LA28_0 = input.LA(1);

            	// Single-token decision: ID, '(' (52) and the Stop/Skip tokens 111 and 112 are
            	// exactly the starts accepted by atom's own switch, while 95 is the 'if' keyword.
            	if ( (LA28_0 == ID || LA28_0 == 52 || (LA28_0 >= 111 && LA28_0 <= 112)) )
            	{
            	    alt28 = 1;
            	}
            	else if ( (LA28_0 == 95) )
            	{
            	    alt28 = 2;
            	}
            	else 
            	{
            	    // During speculation an unmatched token only marks failure; otherwise the
            	    // NoViableAltException is caught by this method's catch and rethrown as a
            	    // ParsingException.
            	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	    NoViableAltException nvae_d71s0 =
            	        new NoViableAltException("", 71, 0, input);

            	    throw nvae_d71s0;
            	}
            	switch (alt28) 
            	{
            	    case 1 :
            	        // atom
            	        {
            	        	// A plain atom keeps atom's tree under a nil root, so ifExpr adds no
            	        	// node of its own for it.
            	        	root_0 = (object)adaptor.GetNilNode();

            	        	// PushFollow records the tokens that may follow this call for error
            	        	// recovery; the decrement after every call keeps that follow stack
            	        	// balanced.
            	        	PushFollow(FOLLOW_atom_in_ifExpr2884);
            	        	atom129 = atom();
            	        	state.followingStackPointer--;
            	        	// Each sub-match is followed by a state.failed check so a failed
            	        	// speculative match unwinds without building anything.
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, atom129.Tree);

            	        }
            	        break;
            	    case 2 :
            	        // 'if' '(' conditionalOrExpression ')' '{' p1= interleaveExpr '}' ( 'else' '{' p2= interleaveExpr '}' )?
            	        {
            	        	// Matches 'if' then '(' in order; Match throws, or sets state.failed
            	        	// when backtracking, if the next token differs.
            	        	string_literal130 = (IToken)Match(input, 95, FOLLOW_95_in_ifExpr2891); if (state.failed) return retval; 
            	        	if ( (state.backtracking==0) ) stream_95.Add(string_literal130);

            	        	char_literal131 = (IToken)Match(input, 52, FOLLOW_52_in_ifExpr2893); if (state.failed) return retval; 
            	        	if ( (state.backtracking==0) ) stream_52.Add(char_literal131);

            	        	PushFollow(FOLLOW_conditionalOrExpression_in_ifExpr2895);
            	        	conditionalOrExpression132 = conditionalOrExpression();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	// The condition subtree is buffered for the rewrite instead of being
            	        	// attached directly.
            	        	if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(conditionalOrExpression132.Tree);
            	        	char_literal133 = (IToken)Match(input, 53, FOLLOW_53_in_ifExpr2897); if (state.failed) return retval; 
            	        	if ( (state.backtracking==0) ) stream_53.Add(char_literal133);

            	        	// The then-branch body must be braced, as '{' interleaveExpr '}'.
            	        	char_literal134 = (IToken)Match(input, 74, FOLLOW_74_in_ifExpr2899); if (state.failed) return retval; 
            	        	if ( (state.backtracking==0) ) stream_74.Add(char_literal134);

            	        	PushFollow(FOLLOW_interleaveExpr_in_ifExpr2903);
            	        	p1 = interleaveExpr();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(p1.Tree);
            	        	char_literal136 = (IToken)Match(input, 75, FOLLOW_75_in_ifExpr2906); if (state.failed) return retval; 
            	        	if ( (state.backtracking==0) ) stream_75.Add(char_literal136);

            	        	// ( 'else' '{' p2= interleaveExpr '}' )?
            	        	int alt27 = 2;
            	        	// The else part is taken only when the very next token is 'else' (96);
            	        	// any other token ends the conditional after the closing brace.
            	        	int LA27_0 = input.LA(1);

            	        	if ( (LA27_0 == 96) )
            	        	{
            	        	    alt27 = 1;
            	        	}
            	        	switch (alt27) 
            	        	{
            	        	    case 1 :
            	        	        // 'else' '{' p2= interleaveExpr '}'
            	        	        {
            	        	        	string_literal137 = (IToken)Match(input, 96, FOLLOW_96_in_ifExpr2909); if (state.failed) return retval; 
            	        	        	if ( (state.backtracking==0) ) stream_96.Add(string_literal137);

            	        	        	char_literal138 = (IToken)Match(input, 74, FOLLOW_74_in_ifExpr2911); if (state.failed) return retval; 
            	        	        	if ( (state.backtracking==0) ) stream_74.Add(char_literal138);

            	        	        	PushFollow(FOLLOW_interleaveExpr_in_ifExpr2915);
            	        	        	// p2 goes into the same interleaveExpr stream as p1, but
            	        	        	// the rewrite reads the branches through the separate p1
            	        	        	// and p2 label streams, which keeps their order fixed.
            	        	        	p2 = interleaveExpr();
            	        	        	state.followingStackPointer--;
            	        	        	if (state.failed) return retval;
            	        	        	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(p2.Tree);
            	        	        	char_literal140 = (IToken)Match(input, 75, FOLLOW_75_in_ifExpr2917); if (state.failed) return retval; 
            	        	        	if ( (state.backtracking==0) ) stream_75.Add(char_literal140);


            	        	        }
            	        	        break;

            	        	}



            	        	// AST REWRITE
            	        	// elements:          conditionalOrExpression, p1, p2
            	        	// rule labels:       retval, p2, p1
            	        	if ( state.backtracking == 0 ) {
            	        	retval.Tree = root_0;
            	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);
            	        	// A null p2 gives an empty stream, which is how the optional else
            	        	// child is left out of the tree.
            	        	RewriteRuleSubtreeStream stream_p2 = new RewriteRuleSubtreeStream(adaptor, "token p2", p2!=null ? p2.Tree : null);
            	        	RewriteRuleSubtreeStream stream_p1 = new RewriteRuleSubtreeStream(adaptor, "token p1", p1!=null ? p1.Tree : null);

            	        	root_0 = (object)adaptor.GetNilNode();
            	        	// -> ^( IF_PROCESS_NODE conditionalOrExpression $p1 ( $p2)? )
            	        	{
            	        	    object root_1 = (object)adaptor.GetNilNode();
            	        	    // BecomeRoot makes a fresh IF_PROCESS_NODE the parent; for example
            	        	    // 'if (c) { P } else { Q }' yields ^(IF_PROCESS_NODE c P Q), while
            	        	    // 'if (c) { P }' yields ^(IF_PROCESS_NODE c P) with just two
            	        	    // children.
            	        	    root_1 = (object)adaptor.BecomeRoot((object)adaptor.Create(IF_PROCESS_NODE, "IF_PROCESS_NODE"), root_1);

            	        	    adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());
            	        	    adaptor.AddChild(root_1, stream_p1.NextTree());
            	        	    // ( $p2)?
            	        	    if ( stream_p2.HasNext() )
            	        	    {
            	        	        adaptor.AddChild(root_1, stream_p2.NextTree());

            	        	    }
            	        	    stream_p2.Reset();

            	        	    adaptor.AddChild(root_0, root_1);
            	        	}

            	        	retval.Tree = root_0;retval.Tree = root_0;}
            	        }
            	        break;

            	}


            }

            // LT(-1) is the last consumed token, so Start through Stop spans all the text this
            // rule matched.
            retval.Stop = input.LT(-1);

            if ( (state.backtracking==0) )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if (state.backtracking == 0) 
            {
            	// Pops the paraphrase pushed at entry, on the successful non-speculative path
            	// only.
            	paraphrases.Pop(); 
            }
        }

            catch (RecognitionException e) 
    	{

            	// Recognition errors, including the NoViableAltException raised above, leave this
            	// method as a ParsingException built from the formatted message and the offending
            	// token.
            	string msg = GetErrorMessage(e, tokenNames);
            	throw new ParsingException(msg, e.Token);

        }
        finally 
    	{
            // Memoizing only while backtracking records where the rule stopped or that it failed,
            // which the AlreadyParsedRule check at entry consults next time.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 38, ifExpr_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "ifExpr"

    // $ANTLR start "atom"
    // atom : ( ID ( '(' ( expression ( ',' expression )* )? ')' )? -> ^( ATOM_NODE ID ( expression )* ) | 'Stop' ( '('! ')'! )? | 'Skip' ( '('! ')'! )? | '(' interleaveExpr ')' -> interleaveExpr );
    public CSPTreeParser.atom_return atom() // throws RecognitionException [1]
    {   

        // Same return shape as ifExpr: start and stop tokens plus the resulting tree.
        CSPTreeParser.atom_return retval = new CSPTreeParser.atom_return();
        retval.Start = input.LT(1);
        // Start index that keys the memo entry for rule 39.
        int atom_StartIndex = input.Index();
        object root_0 = null;

        IToken Stop = null;
        IToken Skip = null;
        IToken i = null;
        IToken char_literal142 = null;
        IToken char_literal144 = null;
        IToken char_literal146 = null;
        IToken char_literal148 = null;
        IToken char_literal149 = null;
        IToken char_literal151 = null;
        IToken char_literal153 = null;
        IToken char_literal154 = null;
        IToken char_literal156 = null;
        CSPTreeParser.expression_return expression143 = default(CSPTreeParser.expression_return);

        CSPTreeParser.expression_return expression145 = default(CSPTreeParser.expression_return);

        CSPTreeParser.interleaveExpr_return interleaveExpr155 = default(CSPTreeParser.interleaveExpr_return);


        // Stop_tree and Skip_tree hold leaf nodes built straight from the keyword tokens; those
        // two alternatives need no rewrite.
        object Stop_tree=null;
        object Skip_tree=null;
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream(adaptor,"token 72");
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
        try 
    	{
    	    // Same memo shortcut as ifExpr, keyed by rule 39 instead of 38.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 39) ) 
    	    {
    	    	return retval; 
    	    }
            int alt36 = 4;
            // One token of lookahead picks among four forms: an identifier with optional
            // arguments, Stop (111), Skip (112), or a parenthesised process opened by '(' (52).
            switch ( input.LA(1) ) 
            {
            case ID:
            	{
                alt36 = 1;
                }
                break;
            case 111:
            	{
                alt36 = 2;
                }
                break;
            case 112:
            	{
                alt36 = 3;
                }
                break;
            case 52:
            	{
                alt36 = 4;
                }
                break;
            	default:
            	    // Any other token is a failure, soft while speculating, otherwise a thrown
            	    // NoViableAltException converted by the catch below.
            	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	    NoViableAltException nvae_d77s0 =
            	        new NoViableAltException("", 77, 0, input);

            	    throw nvae_d77s0;
            }

            switch (alt36) 
            {
                case 1 :
                    // ID ( '(' ( expression ( ',' expression )* )? ')' )?
                    {
                    	i = (IToken)Match(input,ID,FOLLOW_ID_in_atom2950); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_ID.Add(i);

                    	// ( '(' ( expression ( ',' expression )* )? ')' )?
                    	int alt32 = 2;
                    	// Whether an identifier takes an argument list is not settled by one token
                    	// here; the dfa74 predictor examines the input, and a result of 1 enters
                    	// the '(' ... ')' branch while anything else leaves the identifier bare.
                    	alt32 = dfa74.Predict(input);
                    	switch (alt32) 
                    	{
                    	    case 1 :
                    	        // '(' ( expression ( ',' expression )* )? ')'
                    	        {
                    	        	char_literal142 = (IToken)Match(input, 52, FOLLOW_52_in_atom2954); if (state.failed) return retval; 
                    	        	if ( (state.backtracking==0) ) stream_52.Add(char_literal142);

                    	        	// ( expression ( ',' expression )* )?
                    	        	int alt31 = 2;
                    	        	int LA31_0 = input.LA(1);

                    	        	// The argument list is non-empty only if the token after '('
                    	        	// is in this start set; otherwise control goes straight to
                    	        	// matching ')', so 'P()' parses with zero arguments.
                    	        	if ( (LA31_0 == ID || LA31_0 == 43 || LA31_0 == 52 || LA31_0 == 56 || (LA31_0 >= 77 && LA31_0 <= 79) || LA31_0 == 87 || LA31_0 == 93) )
                    	        	{
                    	        	    alt31 = 1;
                    	        	}
                    	        	if ( alt31 == 1 )
                    	        	{
                    	        	    PushFollow(FOLLOW_expression_in_atom2957);
                    	        	    expression143 = expression();
                    	        	    state.followingStackPointer--;
                    	        	    if (state.failed) return retval;
                    	        	    if ( state.backtracking == 0 ) stream_expression.Add(expression143.Tree);
                    	        	    // ( ',' expression )*
                    	        	    do 
                    	        	    {
                    	        	        int alt30 = 2;
                    	        	        int LA30_0 = input.LA(1);

                    	        	        if ( (LA30_0 == 72) )
                    	        	        {
                    	        	            alt30 = 1;
                    	        	        }

                    	        	        if ( alt30 != 1 ) break;

                    	        	        // ',' expression
                    	        	        char_literal144 = (IToken)Match(input, 72, FOLLOW_72_in_atom2960); if (state.failed) return retval; 
                    	        	        if ( (state.backtracking==0) ) stream_72.Add(char_literal144);

                    	        	        PushFollow(FOLLOW_expression_in_atom2962);
                    	        	        expression145 = expression();
                    	        	        state.followingStackPointer--;
                    	        	        if (state.failed) return retval;
                    	        	        if ( state.backtracking == 0 ) stream_expression.Add(expression145.Tree);
                    	        	    } while (true);
                    	        	}

                    	            // The closing parenthesis is required whether or not any
                    	            // argument was parsed.
                    	            char_literal146 = (IToken)Match(input, 53, FOLLOW_53_in_atom2970); if (state.failed) return retval; 
                    	            if ( (state.backtracking==0) ) stream_53.Add(char_literal146);


                    	        }
                    	        break;

                    	}



                    	// AST REWRITE
                    	// elements:          ID, expression
                    	// rule labels:       retval
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	root_0 = (object)adaptor.GetNilNode();
                    	// -> ^( ATOM_NODE ID ( expression )* )
                    	{
                    	    object root_1 = (object)adaptor.GetNilNode();
                    	    // Builds ^(ATOM_NODE ID expression*): 'P(1, x)' gives an ATOM_NODE
                    	    // with children P, 1 and x, while 'P' and 'P()' both give an ATOM_NODE
                    	    // whose only child is P, so the tree does not tell those two apart.
                    	    root_1 = (object)adaptor.BecomeRoot((object)adaptor.Create(ATOM_NODE, "ATOM_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_ID.NextNode());
                    	    // ( expression )*
                    	    while ( stream_expression.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_expression.NextTree());

                    	    }
                    	    stream_expression.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 2 :
                    // 'Stop' ( '('! ')'! )?
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	// Stop becomes a leaf built from its own token and added directly to the
                    	// nil root.
                    	Stop = (IToken)Match(input,111,FOLLOW_111_in_atom2990); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 )
                    	{Stop_tree = (object)adaptor.Create(Stop);
                    		adaptor.AddChild(root_0, Stop_tree);
                    	}

                    	// ( '('! ')'! )?
                    	int alt33 = 2;
                    	int LA33_0 = input.LA(1);

                    	// Two-token lookahead: '(' is consumed only when ')' follows at once, so a
                    	// '(' after Stop that opens something else is left for the caller to
                    	// parse.
                    	if ( (LA33_0 == 52) )
                    	{
                    	    int LA33_1 = input.LA(2);

                    	    if ( (LA33_1 == 53) )
                    	    {
                    	        alt33 = 1;
                    	    }
                    	}
                    	switch (alt33) 
                    	{
                    	    case 1 :
                    	        // '('! ')'!
                    	        {
                    	        	// The '!' in the grammar drops both parentheses: they are
                    	        	// matched but added to no tree, so 'Stop()' and 'Stop' produce
                    	        	// the same leaf.
                    	        	char_literal148 = (IToken)Match(input, 52, FOLLOW_52_in_atom2993); if (state.failed) return retval; 
                    	        	char_literal149 = (IToken)Match(input, 53, FOLLOW_53_in_atom2996); if (state.failed) return retval; 

                    	        }
                    	        break;

                    	}

                    }
                    break;
                case 3 :
                    // 'Skip' ( '('! ')'! )?
                    {
                    	root_0 = (object)adaptor.GetNilNode();

                    	// Skip is handled exactly like Stop: a leaf from its token, with an
                    	// optional empty pair of parentheses discarded by the same two-token
                    	// check.
                    	Skip = (IToken)Match(input,112,FOLLOW_112_in_atom3005); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 )
                    	{Skip_tree = (object)adaptor.Create(Skip);
                    		adaptor.AddChild(root_0, Skip_tree);
                    	}

                    	// ( '('! ')'! )?
                    	int alt34 = 2;
                    	int LA34_0 = input.LA(1);

                    	if ( (LA34_0 == 52) )
                    	{
                    	    int LA34_1 = input.LA(2);

                    	    if ( (LA34_1 == 53) )
                    	    {
                    	        alt34 = 1;
                    	    }
                    	}
                    	switch (alt34) 
                    	{
                    	    case 1 :
                    	        // '('! ')'!
                    	        {
                    	        	char_literal151 = (IToken)Match(input, 52, FOLLOW_52_in_atom3008); if (state.failed) return retval; 
                    	        	char_literal153 = (IToken)Match(input, 53, FOLLOW_53_in_atom3011); if (state.failed) return retval; 

                    	        }
                    	        break;

                    	}

                    }
                    break;
                case 4 :
                    // '(' interleaveExpr ')'
                    {
                    	// Parenthesised group: the inner interleaveExpr is parsed recursively, so
                    	// a full process expression can be nested at atom level.
                    	char_literal154 = (IToken)Match(input, 52, FOLLOW_52_in_atom3020); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_52.Add(char_literal154);

                    	PushFollow(FOLLOW_interleaveExpr_in_atom3022);
                    	interleaveExpr155 = interleaveExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(interleaveExpr155.Tree);
                    	char_literal156 = (IToken)Match(input, 53, FOLLOW_53_in_atom3024); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_53.Add(char_literal156);



                    	// AST REWRITE
                    	// elements:          interleaveExpr
                    	// rule labels:       retval
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

                    	// The rewrite keeps only the inner tree, so '(P)' yields the same tree as
                    	// P and the brackets leave no node behind.
                    	root_0 = (object)adaptor.GetNilNode();
                    	// -> interleaveExpr
                    	{
                    	    adaptor.AddChild(root_0, stream_interleaveExpr.NextTree());

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;

            }
            // As in ifExpr, Stop is the last consumed token, giving the span recorded on the tree
            // below.
            retval.Stop = input.LT(-1);

            if ( (state.backtracking==0) )
            {	retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }

            catch (RecognitionException e) 
    	{

            	// Errors leave atom as a ParsingException carrying the formatted message and
            	// offending token, matching ifExpr.
            	string msg = GetErrorMessage(e, tokenNames);
            	throw new ParsingException(msg, e.Token);

        }
        finally 
    	{
            // Records the speculative outcome for rule 39 so the entry check can skip a repeated
            // attempt from the same index.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 39, atom_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "atom"

}
} // namespace 
