/*
 * Recognizes two grammar rules over a token stream and builds CommonTree results for them: an
 * if-process form and an atom. ifExpr uses one token of lookahead to choose its form. It either
 * returns an atom's tree unchanged, or it matches a conditional form. That form takes its
 * condition from conditionalOrExpression and one or two branches from interleaveExpr, and
 * reassembles them into an IF_PROCESS_NODE subtree. atom chooses among four forms by its first
 * token, and one of those forms recurses into interleaveExpr. Both methods share the parser's
 * state object. While state.backtracking is above zero they build no trees, report failure through
 * state.failed instead of throwing, and memoize their outcome per start index under rule numbers
 * 39 and 40. Outside backtracking, every RecognitionException is rethrown as
 * OBLAVIK.Common.ParsingException.
 */
namespace OBLAVIK.ModelChecking.CSP  {
using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;

public partial class CSPTreeParser : Parser
{
    /// <summary>
    /// Returns an ifExpr_return whose Tree is either the atom subtree or an IF_PROCESS_NODE
    /// subtree. During speculative parsing it returns early with state.failed set and leaves Tree
    /// unset, so callers must check state.failed before using the result.
    /// </summary>
    public ifExpr_return ifExpr() // throws RecognitionException [1]
    {   
        ifExpr_return retval = new ifExpr_return();
        // Start is the first lookahead token and later bounds the tree's token range; the start
        // index is the key that Memoize and AlreadyParsedRule use for this position.
        retval.Start = input.LT(1);
        int ifExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_literal161 = null;
        IToken char_literal162 = null;
        IToken char_literal164 = null;
        IToken string_literal165 = null;
        IToken string_literal167 = null;
        IToken string_literal168 = null;
        IToken string_literal169 = null;
        IToken string_literal170 = null;
        interleaveExpr_return p1 = default(interleaveExpr_return);

        interleaveExpr_return p2 = default(interleaveExpr_return);

        atom_return atom160 = default(atom_return);

        conditionalOrExpression_return conditionalOrExpression163 = default(conditionalOrExpression_return);


        // These streams gather matched tokens and subtrees while the input is consumed, so the
        // rewrite below can rearrange them. The token streams are filled but never read by this
        // rule's rewrite.
        RewriteRuleTokenStream stream_95 = new RewriteRuleTokenStream(adaptor,"token 95");
        RewriteRuleTokenStream stream_94 = new RewriteRuleTokenStream(adaptor,"token 94");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleTokenStream stream_54 = new RewriteRuleTokenStream(adaptor,"token 54");
        RewriteRuleTokenStream stream_73 = new RewriteRuleTokenStream(adaptor,"token 73");
        RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream(adaptor,"token 74");
        RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
        // The paraphrase gives error messages their context. It is popped only on the successful,
        // non-backtracking path further down.
        paraphrases.Push("in if process"); 
        try 
    	{
    	    // While speculating, a rule already tried at this input index under rule number 39
    	    // returns at once and relies on the memoized result.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 39) ) 
    	    {
    	    	return retval; 
    	    }
    	    // The first token picks the alternative. ID, token 53 and tokens 110 to 111 are
    	    // exactly the first tokens atom accepts, so they lead to alternative 1; token 94
    	    // starts the conditional form. For example, a leading ID gives alt72 = 1.
    	    int alt72 = 2;
    	    int LA72_0 = input.LA(1);
    	    
    	    if ( (LA72_0 == ID || LA72_0 == T__53 || (LA72_0 >= T__110 && LA72_0 <= T__111)) )
    	    {
    	        alt72 = 1;
    	    }
    	    else if ( (LA72_0 == T__94) )
    	    {
    	        alt72 = 2;
    	    }
    	    else 
    	    {
    	        // Under backtracking a dead end is signalled through state.failed, so the
    	        // enclosing speculative attempt can try another path instead of unwinding by
    	        // exception.
    	        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	        NoViableAltException nvae_d72s0 =
    	            new NoViableAltException("", 72, 0, input);
    	
    	        throw nvae_d72s0;
    	    }
    	    switch (alt72) 
    	    {
    	        case 1 :
    	            {
    	            	// Alternative 1 hangs the atom's tree under a nil root; RulePostProcessing
    	            	// later collapses that root, so the result is the atom's tree itself.
    	            	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	PushFollow(FOLLOW_atom_in_ifExpr2889);
    	            	atom160 = atom();
    	            	// Each PushFollow must be paired with this decrement after the sub-rule
    	            	// returns, or the follow sets used for error recovery would drift out of
    	            	// step.
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, atom160.Tree);

    	            }
    	            break;
    	        case 2 :
    	            {
    	            	// The conditional form is a fixed sequence: 94, 53, condition, 54, 73,
    	            	// first branch, 74. Any Match failure under backtracking returns
    	            	// immediately with nothing built.
    	            	char_literal161=(IToken)Match(input,94,FOLLOW_94_in_ifExpr2896); if (state.failed) return retval; 
    	            	if ( (state.backtracking==0) ) stream_94.Add(char_literal161);

    	            	char_literal162=(IToken)Match(input,53,FOLLOW_53_in_ifExpr2898); if (state.failed) return retval; 
    	            	if ( (state.backtracking==0) ) stream_53.Add(char_literal162);

    	            	PushFollow(FOLLOW_conditionalOrExpression_in_ifExpr2900);
    	            	conditionalOrExpression163 = conditionalOrExpression();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(conditionalOrExpression163.Tree);
    	            	char_literal164=(IToken)Match(input,54,FOLLOW_54_in_ifExpr2902); if (state.failed) return retval; 
    	            	if ( (state.backtracking==0) ) stream_54.Add(char_literal164);

    	            	string_literal165=(IToken)Match(input,73,FOLLOW_73_in_ifExpr2904); if (state.failed) return retval; 
    	            	if ( (state.backtracking==0) ) stream_73.Add(string_literal165);

    	            	PushFollow(FOLLOW_interleaveExpr_in_ifExpr2908);
    	            	p1 = interleaveExpr();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(p1.Tree);

    	            	string_literal167=(IToken)Match(input,74,FOLLOW_74_in_ifExpr2911); if (state.failed) return retval; 
    	            	if ( (state.backtracking==0) ) stream_74.Add(string_literal167);

    	            	// The second branch is optional and is taken only when the next token is
    	            	// 95. It then requires 95, 73, a branch and 74 in that order.
    	            	int alt70 = 2;
    	            	int LA70_0 = input.LA(1);
    	            	
    	            	if ( (LA70_0 == T__95) )
    	            	{
    	            	    alt70 = 1;
    	            	}
    	            	switch (alt70) 
    	            	{
    	            	    case 1 :
    	            	        {
    	            	        	string_literal168=(IToken)Match(input,95,FOLLOW_95_in_ifExpr2914); if (state.failed) return retval; 
    	            	        	if ( (state.backtracking==0) ) stream_95.Add(string_literal168);

    	            	        	string_literal169=(IToken)Match(input,73,FOLLOW_73_in_ifExpr2916); if (state.failed) return retval; 
    	            	        	if ( (state.backtracking==0) ) stream_73.Add(string_literal169);

    	            	        	PushFollow(FOLLOW_interleaveExpr_in_ifExpr2920);
    	            	        	p2 = interleaveExpr();
    	            	        	state.followingStackPointer--;
    	            	        	if (state.failed) return retval;
    	            	        	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(p2.Tree);

    	            	        	string_literal170=(IToken)Match(input,74,FOLLOW_74_in_ifExpr2922); if (state.failed) return retval; 
    	            	        	if ( (state.backtracking==0) ) stream_74.Add(string_literal170);

    	            	        }
    	            	        break;
    	            	
    	            	}



    	            	// AST REWRITE
    	            	// elements:          interleaveExpr, p1, p2, conditionalOrExpression
    	            	// rule labels:       retval, p2, p1
    	            	if ( (state.backtracking==0) ) {
    	            	// The rewrite runs only when not backtracking. p2 stays at its default
    	            	// (null) when the optional branch was skipped, so stream_p2 is built
    	            	// around nothing and reports no next element.
    	            	retval.Tree = root_0;
    	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
    	            	RewriteRuleSubtreeStream stream_p2 = new RewriteRuleSubtreeStream(adaptor, "rule p2", p2!=null ? p2.Tree : null);
    	            	RewriteRuleSubtreeStream stream_p1 = new RewriteRuleSubtreeStream(adaptor, "rule p1", p1!=null ? p1.Tree : null);

    	            	// Both branches were also added to stream_interleaveExpr, but the rewrite
    	            	// reads them through the labeled streams stream_p1 and stream_p2 so each
    	            	// lands in its own slot.
    	            	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	// -> ^( IF_PROCESS_NODE conditionalOrExpression $p1 ( $p2)? )
    	            	{
    	            	    {
    	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(IF_PROCESS_NODE, "IF_PROCESS_NODE"), root_1);

    	            	    // The children are ordered condition, first branch, then the second
    	            	    // branch if present. With an else-part matched the node has three
    	            	    // children; without one it has two.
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

    	            	}

    	            	retval.Tree = root_0;retval.Tree = root_0;}
    	            }
    	            break;
    	    
    	    }
    	    // Stop is the last token consumed (LT(-1)) and, together with Start, marks the token
    	    // span recorded on the tree.
    	    retval.Stop = input.LT(-1);

    	    if ( (state.backtracking==0) )
    	    {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    	    	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
    	    if ( state.backtracking == 0 )
    	    {
    	      		paraphrases.Pop(); 
    	    }
    	}
    	catch (RecognitionException e) 
    	{
    		// No recovery is attempted here. The message built by GetErrorMessage and the
    		// offending token are carried by the ParsingException up to the caller.
    		string hdr = GetErrorMessage(e, tokenNames);
    		throw new OBLAVIK.Common.ParsingException(hdr, e.Token);
    	}
    	finally 
    	{
            // Memoization happens in finally, so when backtracking a failed attempt is recorded
            // too, and later speculative passes at the same index skip straight past this rule.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 39, ifExpr_StartIndex); 
            }
        }
        return retval;
    }

    /// <summary>
    /// Parses an atom in one of four forms: an ID with an optional argument list, token 110 or
    /// token 111 each with an optional empty 53 54 pair, or an interleaveExpr enclosed by 53 and
    /// 54. The result tree is ATOM_NODE, a bare token leaf, or the inner interleaveExpr tree
    /// respectively.
    /// </summary>
    public atom_return atom() // throws RecognitionException [1]
    {   
        atom_return retval = new atom_return();
        retval.Start = input.LT(1);
        int atom_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken ID176 = null;
        IToken char_literal177 = null;
        IToken char_literal179 = null;
        IToken char_literal181 = null;
        IToken string_literal183 = null;
        IToken char_literal184 = null;
        IToken char_literal185 = null;
        IToken string_literal186 = null;
        IToken char_literal187 = null;
        IToken char_literal188 = null;
        IToken char_literal189 = null;
        IToken char_literal191 = null;
        expression_return expression178 = default(expression_return);

        expression_return expression180 = default(expression_return);

        interleaveExpr_return interleaveExpr190 = default(interleaveExpr_return);


        CommonTree ID176_tree=null;
        CommonTree string_literal183_tree=null;
        CommonTree string_literal186_tree=null;
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_71 = new RewriteRuleTokenStream(adaptor,"token 71");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleTokenStream stream_54 = new RewriteRuleTokenStream(adaptor,"token 54");
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
    	try 
    	{
    	    // As in ifExpr, a speculative re-entry at an index already memoized under rule 40
    	    // returns immediately.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 40) ) 
    	    {
    	    	return retval; 
    	    }
    	    // The first token alone fixes the form. Any token outside ID, 110, 111 and 53 fails
    	    // while backtracking, or otherwise throws NoViableAltException, which the catch turns
    	    // into a ParsingException.
    	    int alt77 = 4;
    	    switch ( input.LA(1) ) 
    	    {
    	    	case ID:
    	    		{
    	    	    alt77 = 1;
    	    	    }
    	    	    break;
    	    	case 110:
    	    		{
    	    	    alt77 = 2;
    	    	    }
    	    	    break;
    	    	case 111:
    	    		{
    	    	    alt77 = 3;
    	    	    }
    	    	    break;
    	    	case 53:
    	    		{
    	    	    alt77 = 4;
    	    	    }
    	    	    break;
    	    	    
    	    	default:
    	    	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	    	    NoViableAltException nvae_d77s0 =
    	    	        new NoViableAltException("", 78, 0, input);
    	    
    	    	    throw nvae_d77s0;
    	    }
    	
    	    switch (alt77) 
    	    {
    	        case 1 :
    	            {
    	            	ID176=(IToken)Match(input,ID,FOLLOW_ID_in_atom2955); if (state.failed) return retval; 
    	            	if ( (state.backtracking==0) ) stream_ID.Add(ID176);

    	            	int alt74 = 2;
    	            	// After the ID, dfa75 predicts from the upcoming tokens whether an
    	            	// argument list follows. Only alt74 == 1 consumes it; otherwise the atom
    	            	// is the ID alone.
    	            	alt74 = dfa75.Predict(input);
    	            	switch (alt74) 
    	            	{
    	            	    case 1 :
    	            	        {
    	            	        	char_literal177=(IToken)Match(input,53,FOLLOW_53_in_atom2959); if (state.failed) return retval; 
    	            	        	if ( (state.backtracking==0) ) stream_53.Add(char_literal177);

    	            	        	int alt73 = 2;
    	            	        	int LA73_0 = input.LA(1);
    	            	        	
    	            	        	// The list may be empty. An expression is parsed only if the
    	            	        	// next token can begin one by this test; otherwise the parser
    	            	        	// goes straight to the closing 54.
    	            	        	if ( (LA73_0 == ID || LA73_0 == 44 || LA73_0 == 53 || LA73_0 == 57 || (LA73_0 >= T__76 && LA73_0 <= T__78) || LA73_0 == T__86 || LA73_0 == T__92) )
    	            	        	{
    	            	        	    alt73 = 1;
    	            	        	}
    	            	        	switch (alt73) 
    	            	        	{
    	            	        	    case 1 :
    	            	        	        {
    	            	        	        	PushFollow(FOLLOW_expression_in_atom2962);
    	            	        	        	expression178 = expression();
    	            	        	        	state.followingStackPointer--;
    	            	        	        	if (state.failed) return retval;
    	            	        	        	if ( state.backtracking == 0 ) stream_expression.Add(expression178.Tree);

    	            	        	        	// Each token 71 must be followed by another
    	            	        	        	// expression, and the loop stops at the first token
    	            	        	        	// that is not 71. For example, ID 53 e1 71 e2 54
    	            	        	        	// collects two expressions in stream_expression.
    	            	        	        	while (true) 
    	            	        	        	{
    	            	        	        	    int alt75 = 2;
    	            	        	        	    int LA75_0 = input.LA(1);
    	            	        	        	    
    	            	        	        	    if ( (LA75_0 == T__71) )
    	            	        	        	    {
    	            	        	        	        alt75 = 1;
    	            	        	        	    }
    	            	        	        	
    	            	        	        	    if ( alt75 != 1 ) break;

    	            	        	        	    char_literal179=(IToken)Match(input,71,FOLLOW_71_in_atom2965); if (state.failed) return retval; 
    	            	        	        	    if ( (state.backtracking==0) ) stream_71.Add(char_literal179);

    	            	        	        	    PushFollow(FOLLOW_expression_in_atom2967);
    	            	        	        	    expression180 = expression();
    	            	        	        	    state.followingStackPointer--;
    	            	        	        	    if (state.failed) return retval;
    	            	        	        	    if ( state.backtracking == 0 ) stream_expression.Add(expression180.Tree);
    	            	        	        	}

    	            	        	        }
    	            	        	        break;
    	            	        	
    	            	        	}

    	            	            // The closing 54 is required whether or not any expression was
    	            	            // parsed, so ID 53 54 is an atom with an empty argument list.
    	            	            char_literal181=(IToken)Match(input,54,FOLLOW_54_in_atom2975); if (state.failed) return retval; 
    	            	            if ( (state.backtracking==0) ) stream_54.Add(char_literal181);


    	            	        }
    	            	        break;
    	            	
    	            	}



    	            	// AST REWRITE
    	            	// elements:          ID, expression
    	            	// rule labels:       retval
    	            	if ( (state.backtracking==0) ) {
    	            	retval.Tree = root_0;
    	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	            	// ATOM_NODE gets the ID first, then every collected expression in source
    	            	// order. An ID with no list or an empty list yields an ATOM_NODE whose
    	            	// only child is the ID.
    	            	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	// -> ^( ATOM_NODE ID ( expression )* )
    	            	{
    	            	    {
    	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(ATOM_NODE, "ATOM_NODE"), root_1);

    	            	    adaptor.AddChild(root_1, stream_ID.NextNode());
    	            	    // ( expression )*
    	            	    while ( stream_expression.HasNext() )
    	            	    {
    	            	        adaptor.AddChild(root_1, stream_expression.NextTree());
    	            	    
    	            	    }
    	            	    // Reset rewinds the expression stream after the loop has drained it.
    	            	    stream_expression.Reset();

    	            	    adaptor.AddChild(root_0, root_1);
    	            	    }

    	            	}

    	            	retval.Tree = root_0;retval.Tree = root_0;}
    	            }
    	            break;
    	        case 2 :
    	            {
    	            	// This form bypasses rewriting: token 110 becomes a leaf under the nil
    	            	// root directly, and postprocessing later returns that leaf.
    	            	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	string_literal183=(IToken)Match(input,110,FOLLOW_110_in_atom2995); if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) 
    	            	{string_literal183_tree = (CommonTree)adaptor.Create(string_literal183);
    	            		adaptor.AddChild(root_0, string_literal183_tree);
    	            	}
    	            	int alt78 = 2;
    	            	int LA78_0 = input.LA(1);
    	            	
    	            	// Two tokens of lookahead ensure 53 is consumed only when 54 follows it at
    	            	// once. For example, 110 53 ID leaves 53 in the input for the caller, and
    	            	// the atom ends after 110.
    	            	if ( (LA78_0 == 53) )
    	            	{
    	            	    int LA78_1 = input.LA(2);
    	            	    
    	            	    if ( (LA78_1 == 54) )
    	            	    {
    	            	        alt78 = 1;
    	            	    }
    	            	}
    	            	switch (alt78) 
    	            	{
    	            	    case 1 :
    	            	        {
    	            	        	// The matched 53 and 54 tokens are not added to the tree, so
    	            	        	// 110 and 110 53 54 produce the same single-leaf result.
    	            	        	char_literal184=(IToken)Match(input,53,FOLLOW_53_in_atom2998); if (state.failed) return retval;
    	            	        	char_literal185=(IToken)Match(input,54,FOLLOW_54_in_atom3001); if (state.failed) return retval;

    	            	        }
    	            	        break;
    	            	
    	            	}


    	            }
    	            break;
    	        case 3 :
    	            {
    	            	// Same shape as the previous case for token 111: a leaf node, plus an
    	            	// optional 53 54 pair that is consumed but left out of the tree.
    	            	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	string_literal186=(IToken)Match(input,111,FOLLOW_111_in_atom3010); if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) 
    	            	{string_literal186_tree = (CommonTree)adaptor.Create(string_literal186);
    	            		adaptor.AddChild(root_0, string_literal186_tree);
    	            	}
    	            	int alt79 = 2;
    	            	int LA79_0 = input.LA(1);
    	            	
    	            	if ( (LA79_0 == 53) )
    	            	{
    	            	    int LA79_1 = input.LA(2);
    	            	    
    	            	    if ( (LA79_1 == 54) )
    	            	    {
    	            	        alt79 = 1;
    	            	    }
    	            	}
    	            	switch (alt79) 
    	            	{
    	            	    case 1 :
    	            	        {
    	            	        	char_literal187=(IToken)Match(input,53,FOLLOW_53_in_atom3013); if (state.failed) return retval;
    	            	        	char_literal188=(IToken)Match(input,54,FOLLOW_54_in_atom3016); if (state.failed) return retval;

    	            	        }
    	            	        break;
    	            	
    	            	}


    	            }
    	            break;
    	        case 4 :
    	            {
    	            	// The enclosing 53 and 54 only delimit the nested interleaveExpr; neither
    	            	// token appears in the rewritten tree.
    	            	char_literal189=(IToken)Match(input,53,FOLLOW_53_in_atom3025); if (state.failed) return retval; 
    	            	if ( (state.backtracking==0) ) stream_53.Add(char_literal189);

    	            	PushFollow(FOLLOW_interleaveExpr_in_atom3027);
    	            	interleaveExpr190 = interleaveExpr();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(interleaveExpr190.Tree);
    	            	char_literal191=(IToken)Match(input,54,FOLLOW_54_in_atom3029); if (state.failed) return retval; 
    	            	if ( (state.backtracking==0) ) stream_54.Add(char_literal191);



    	            	// AST REWRITE
    	            	// elements:          interleaveExpr
    	            	// rule labels:       retval
    	            	if ( (state.backtracking==0) ) {
    	            	retval.Tree = root_0;
    	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	            	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	// -> interleaveExpr
    	            	{
    	            	    // Only the inner tree is placed under the nil root, so after
    	            	    // RulePostProcessing a bracketed process is indistinguishable from the
    	            	    // unbracketed interleaveExpr result.
    	            	    adaptor.AddChild(root_0, stream_interleaveExpr.NextTree());

    	            	}

    	            	retval.Tree = root_0;retval.Tree = root_0;}
    	            }
    	            break;
    	    
    	    }
    	    // Stop and the token boundaries are set only here, after whichever of the four forms
    	    // succeeded; early failure returns skip them.
    	    retval.Stop = input.LT(-1);

    	    if ( (state.backtracking==0) )
    	    {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    	    	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
    	}
    	catch (RecognitionException e) 
    	{
    		// Recognition errors are converted the same way as in ifExpr. Unlike ifExpr, this rule
    		// keeps no paraphrase of its own to pop.
    		string hdr = GetErrorMessage(e, tokenNames);
    		throw new OBLAVIK.Common.ParsingException(hdr, e.Token);
    	}
    	finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// The outcome at this start index is memoized under rule 40 whenever backtracking,
            	// whether the attempt succeeded or failed.
            	Memoize(input, 40, atom_StartIndex); 
            }
        }
        return retval;
    }
}
}
