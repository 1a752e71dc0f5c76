/*
 * Parses parallel process expressions and the definition clauses they contain, building AST
 * subtrees from the token stream. parallelExpr picks one of two forms by its first token. The
 * first form is an internalChoiceExpr optionally followed by more internalChoiceExpr operands,
 * each after token 58. The second form is a token 58 opener, one or more paralDef clauses, token
 * 99 and an interleaveExpr. paralDef reads one clause that starts with ID and yields either a
 * PARADEF_NODE list form or a PARADEF1_NODE two-expression form. While state.backtracking is above
 * zero, both methods build no trees, signal failure through state.failed instead of throwing, and
 * memoize their outcome by rule index and start position.
 */
namespace  OBLAVIK.ModelChecking.CSP 
{
using System;
using System.IO;
using System.Text.RegularExpressions;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
public partial class CSPTreeParser : Parser
{
	// $ANTLR start "parallelExpr"
	public CSPTreeParser.parallelExpr_return parallelExpr() // throws RecognitionException [1]
	{   
		// retval carries the Start and Stop tokens and the finished tree back to the caller; Start
		// is the current lookahead token, taken before anything is consumed.
		CSPTreeParser.parallelExpr_return retval = new CSPTreeParser.parallelExpr_return();
		retval.Start = input.LT(1);
		// The start index is the memoization key used in the finally block, so it must be read
		// before any token is consumed.
		int parallelExpr_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken string_literal176 = null;
		IToken string_literal179 = null;
		IToken char_literal181 = null;
		IToken char_literal183 = null;
		CSPTreeParser.internalChoiceExpr_return es1 = default(CSPTreeParser.internalChoiceExpr_return);
		CSPTreeParser.internalChoiceExpr_return es2 = default(CSPTreeParser.internalChoiceExpr_return);
		CSPTreeParser.paralDef_return paralDef180 = default(CSPTreeParser.paralDef_return);
		CSPTreeParser.paralDef_return paralDef182 = default(CSPTreeParser.paralDef_return);
		CSPTreeParser.interleaveExpr_return i = default(CSPTreeParser.interleaveExpr_return);

		// These streams collect matched tokens and subtrees in source order so the AST rewrite at
		// the end of each alternative can rearrange them into a new shape; they are filled only
		// when not backtracking.
		RewriteRuleTokenStream stream_48 = new RewriteRuleTokenStream(adaptor,"token 48");
		RewriteRuleTokenStream stream_58 = new RewriteRuleTokenStream(adaptor,"token 58");
		RewriteRuleTokenStream stream_99 = new RewriteRuleTokenStream(adaptor,"token 99");
		RewriteRuleSubtreeStream stream_paralDef = new RewriteRuleSubtreeStream(adaptor,"rule paralDef");
		RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
		RewriteRuleSubtreeStream stream_internalChoiceExpr = new RewriteRuleSubtreeStream(adaptor,"rule internalChoiceExpr");

		     		// Records a context phrase on the paraphrases stack; the matching Pop is at
		     		// the end of the try block and runs only when backtracking is zero.
		     		this.paraphrases.Push("in parallel process");

		try 
    	{
    	    // During a speculative parse, a memo entry for rule 25 at this position lets the rule
    	    // return at once instead of parsing the same tokens again.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 25) ) 
    	    {
    	    	return retval; 
    	    }
    	    // Decision 139 uses one token of lookahead: any token that can start an
    	    // internalChoiceExpr selects alternative 1, token 58 selects alternative 2, and
    	    // anything else is a syntax error.
    	    int alt139 = 2;
    	    int LA139_0 = input.LA(1);
    	    
    	    if ( (LA139_0 == ID || LA139_0 == 52 || (LA139_0 >= 54 && LA139_0 <= 55) || LA139_0 == 91 || LA139_0 == 95 || (LA139_0 >= 104 && LA139_0 <= 107) || LA139_0 == 109 || (LA139_0 >= 111 && LA139_0 <= 112)) )
    	    {
    	        alt139 = 1;
    	    }
    	    else if ( (LA139_0 == 58) )
    	    {
    	        alt139 = 2;
    	    }
    	    else 
    	    {
    	        // While backtracking, a mismatch sets state.failed and returns early so the
    	        // enclosing speculative attempt can try another path; only a non-speculative parse
    	        // throws.
    	        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	        NoViableAltException nvae_d139s0 =
    	            new NoViableAltException("", 44, 0, input);
    	
    	        throw nvae_d139s0;
    	    }
    	    switch (alt139) 
    	    {
    	        case 1 :
    	            {
    	            	// PushFollow records the follow set used for error reporting; the
    	            	// decrement after the call pairs with it, and a missing decrement would
    	            	// leave the follow stack out of step.
    	            	PushFollow(FOLLOW_internalChoiceExpr_in_parallelExpr1854);
    	            	es1 = internalChoiceExpr();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	// Subtrees are kept only outside backtracking, because nothing built
    	            	// during a speculative parse is used.
    	            	if ( state.backtracking == 0 ) stream_internalChoiceExpr.Add(es1.Tree);

    	            	int alt140 = 2;
    	            	int LA140_0 = input.LA(1);
    	            	
    	            	// A token 58 after the first operand could either continue this chain or
    	            	// belong to something else, so synpred87 parses ahead speculatively to
    	            	// choose.
    	            	if ( (LA140_0 == 58) )
    	            	{
    	            	    input.LA(2);
    	            	    
    	            	    if ( (synpred87_CSPTree()) )
    	            	    {
    	            	        alt140 = 1;
    	            	    }
    	            	    else 
    	            	    {
    	            	        alt140 = 2;
    	            	    }
    	            	}
    	            	else if ( (LA140_0 == -1 || LA140_0 == ID || LA140_0 == INT || LA140_0 == 48 || (LA140_0 >= 52 && LA140_0 <= 53) || (LA140_0 >= 55 && LA140_0 <= 56) || LA140_0 == 75 || (LA140_0 >= 77 && LA140_0 <= 79) || LA140_0 == 87 || LA140_0 == 93 || LA140_0 == 98 || LA140_0 == 110) )
    	            	{
    	            	    // These tokens can follow a complete parallelExpr, so seeing one means
    	            	    // the expression is just the single operand already parsed.
    	            	    alt140 = 2;
    	            	}
    	            	else 
    	            	{
    	            	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	            	    NoViableAltException nvae_d140s0 =
    	            	        new NoViableAltException("", 42, 0, input);
    	            	
    	            	    throw nvae_d140s0;
    	            	}
    	            	switch (alt140) 
    	            	{
    	            	    case 1 :
    	            	        {
    	            	        	// cnt141 counts how many token 58 and operand pairs were read;
    	            	        	// at least one is required in this branch.
    	            	        	int cnt141 = 0;
    	            	        	while (true) 
    	            	        	{
    	            	        	    int alt141 = 2;
    	            	        	    int LA141_0 = input.LA(1);
    	            	        	    
    	            	        	    if ( (LA141_0 == 58) )
    	            	        	    {
    	            	        	        input.LA(2);
    	            	        	        
    	            	        	        // Each further token 58 is checked again with
    	            	        	        // synpred86, so a 58 that does not begin another
    	            	        	        // operand ends the loop instead of being consumed.
    	            	        	        if ( (synpred86_CSPTree()) )
    	            	        	        {
    	            	        	            alt141 = 1;
    	            	        	        }
    	            	        	    }
    	            	        	    
    	            	        	    if ( alt141 == 1 )
    	            	        	    {
    	            	        	    	string_literal176 = (IToken)Match(input,58,FOLLOW_58_in_parallelExpr1863); if (state.failed) return retval; 
    	            	        	    	if ( state.backtracking == 0 ) stream_58.Add(string_literal176);

    	            	        	    	PushFollow(FOLLOW_internalChoiceExpr_in_parallelExpr1865);
    	            	        	    	es2 = internalChoiceExpr();
    	            	        	    	state.followingStackPointer--;
    	            	        	    	if (state.failed) return retval;
    	            	        	    	if ( state.backtracking == 0 ) stream_internalChoiceExpr.Add(es2.Tree);
    	            	        	    }
    	            	        	    else 
    	            	        	    {
    	            	        	        // After one or more pairs, a non-matching token ends
    	            	        	        // the list normally; with zero pairs it is an
    	            	        	        // EarlyExitException, or a failed flag while
    	            	        	        // backtracking.
    	            	        	        if ( cnt141 >= 1 ) break;
    	            	        	        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	            	        	        EarlyExitException eee141 =
    	            	        	            new EarlyExitException(41, input);
    	            	        	        throw eee141;
    	            	        	    }
    	            	        	    cnt141++;
    	            	        	}

    	            	        	// AST REWRITE
    	            	        	// elements:          internalChoiceExpr, 58
    	            	        	// rule labels:       retval
    	            	        	if ( state.backtracking == 0 ) {
    	            	        	retval.Tree = root_0;
    	            	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

    	            	        	// Builds a tree rooted at the first collected token 58, with
    	            	        	// every internalChoiceExpr subtree as a child, the first
    	            	        	// operand included. For example, operands a, b and c separated
    	            	        	// by two 58 tokens give one 58 node with children a, b and c;
    	            	        	// the second 58 token is not placed in the tree.
    	            	        	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	        	{
    	            	        	    {
    	            	        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	            	        	    root_1 = (CommonTree)adaptor.BecomeRoot(stream_58.NextNode(), root_1);

    	            	        	    // The stream holds at least the first operand, because es1
    	            	        	    // is added whenever backtracking is zero, which is also
    	            	        	    // when this rewrite runs.
    	            	        	    if ( !(stream_internalChoiceExpr.HasNext()) ) {
    	            	        	        throw new RewriteEarlyExitException();
    	            	        	    }
    	            	        	    while ( stream_internalChoiceExpr.HasNext() )
    	            	        	    {
    	            	        	        adaptor.AddChild(root_1, stream_internalChoiceExpr.NextTree());

    	            	        	    }
    	            	        	    stream_internalChoiceExpr.Reset();

    	            	        	    adaptor.AddChild(root_0, root_1);
    	            	        	    }

    	            	        	}

    	            	        	retval.Tree = root_0;retval.Tree = root_0;}
    	            	        }
    	            	        break;
    	            	    case 2 :
    	            	        {
    	            	        	// AST REWRITE
    	            	        	// elements:          es1
    	            	        	// rule labels:       retval
    	            	        	if ( state.backtracking == 0 ) {
    	            	        	retval.Tree = root_0;
    	            	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);
    	            	        	// With no further operands, the rule returns the first
    	            	        	// operand's tree under a nil root, so no extra node wraps a
    	            	        	// lone expression.
    	            	        	RewriteRuleSubtreeStream stream_es1 = new RewriteRuleSubtreeStream(adaptor, "token p", es1!=null ? es1.Tree : null);

    	            	        	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	        	adaptor.AddChild(root_0, stream_es1.NextTree());

    	            	        	retval.Tree = root_0;retval.Tree = root_0;}
    	            	        }
    	            	        break;
    	            	}
    	            }
    	            break;
    	        case 2 :
    	            {
    	            	// Alternative 2 consumes the opening token 58 before the definitions; that
    	            	// token is collected but the rewrite roots the tree at a new PARALLEL_NODE
    	            	// instead.
    	            	string_literal179 = (IToken)Match(input,58,FOLLOW_58_in_parallelExpr1894); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_58.Add(string_literal179);

    	            	PushFollow(FOLLOW_paralDef_in_parallelExpr1897);
    	            	paralDef180 = paralDef();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_paralDef.Add(paralDef180.Tree);
    	            	// Each further paralDef must be preceded by token 48; the loop stops at
    	            	// the first token that is not 48, so one clause is the minimum.
    	            	while (true) 
    	            	{
    	            	    int alt142 = 2;
    	            	    int LA142_0 = input.LA(1);
    	            	    
    	            	    if ( (LA142_0 == 48) )
    	            	    {
    	            	        alt142 = 1;
    	            	    }
    	            	    
    	            	    if ( alt142 != 1 ) break;

    	            	    char_literal181 = (IToken)Match(input,48,FOLLOW_48_in_parallelExpr1900); if (state.failed) return retval; 
    	            	    if ( state.backtracking == 0 ) stream_48.Add(char_literal181);

    	            	    PushFollow(FOLLOW_paralDef_in_parallelExpr1902);
    	            	    paralDef182 = paralDef();
    	            	    state.followingStackPointer--;
    	            	    if (state.failed) return retval;
    	            	    if ( state.backtracking == 0 ) stream_paralDef.Add(paralDef182.Tree);
    	            	}

    	            	// Token 99 must end the definition list before the interleaveExpr body;
    	            	// any other token makes Match fail.
    	            	char_literal183 = (IToken)Match(input,99,FOLLOW_99_in_parallelExpr1908); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_99.Add(char_literal183);

    	            	PushFollow(FOLLOW_interleaveExpr_in_parallelExpr1910);
    	            	i = interleaveExpr();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(i.Tree);

    	            	// AST REWRITE
    	            	// elements:          interleaveExpr, paralDef
    	            	// rule labels:       retval
    	            	if ( state.backtracking == 0 ) {
    	            	retval.Tree = root_0;
    	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

    	            	// The rewrite puts every paralDef subtree under PARALLEL_NODE in source
    	            	// order and the interleaveExpr body as the last child; two clauses and a
    	            	// body give a PARALLEL_NODE with three children.
    	            	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	// -> ^( PARALLEL_NODE ( paralDef )+ interleaveExpr )
    	            	{
    	            	    {
    	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PARALLEL_NODE, "PARALLEL_NODE"), root_1);

    	            	    // The one-or-more rewrite throws RewriteEarlyExitException if no
    	            	    // paralDef was collected.
    	            	    if ( !(stream_paralDef.HasNext()) ) {
    	            	        throw new RewriteEarlyExitException();
    	            	    }
    	            	    while ( stream_paralDef.HasNext() )
    	            	    {
    	            	        adaptor.AddChild(root_1, stream_paralDef.NextTree());

    	            	    }
    	            	    stream_paralDef.Reset();
    	            	    // Only one interleaveExpr is collected, so a single NextTree call
    	            	    // takes it.
    	            	    adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

    	            	    adaptor.AddChild(root_0, root_1);
    	            	    }

    	            	}

    	            	retval.Tree = root_0;retval.Tree = root_0;}
    	            }
    	            break;
    	    
    	    }
    	    // Stop is the last consumed token; together with Start it lets SetTokenBoundaries tie
    	    // the tree to its source span.
    	    retval.Stop = input.LT(-1);
    	    if ( (state.backtracking == 0) )
    	    {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    	    	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
    	   	if ( state.backtracking == 0 )
    	   	{ 	  this.paraphrases.Pop(); 
    	   	}

    	}

    	catch (RecognitionException re) 
    	{
    	    
    	    // A RecognitionException becomes a ParsingException carrying a readable message and
    	    // the offending token; no recovery is attempted here.
    	    String message = GetErrorMessage(re, tokenNames);
    	   throw new ParsingException(message, re.Token);
    	}
    	finally 
    	{
            // Memoization happens only during backtracking, recording success or failure for rule
            // 25 at the start index so a repeated speculative attempt at that position is answered
            // from the memo.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 25, parallelExpr_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "parallelExpr"

	// $ANTLR start "paralDef"
	public CSPTreeParser.paralDef_return paralDef() // throws RecognitionException [1]
	{   
		// paralDef parses one definition clause. Both alternatives start with ID, token 100 and
		// token 74, and end with token 75. The first holds a list of additiveExpression items; the
		// second holds exactly two of them separated by token 101.
		CSPTreeParser.paralDef_return retval = new CSPTreeParser.paralDef_return();
		retval.Start = input.LT(1);
		// The start index keys the memo entry for rule 26 in the finally block.
		int paralDef_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken ID184 = null;
		IToken char_literal185 = null;
		IToken char_literal186 = null;
		IToken char_literal187 = null;
		IToken char_literal189 = null;
		IToken ID190 = null;
		IToken char_literal191 = null;
		IToken char_literal192 = null;
		IToken char_literal194 = null;
		IToken char_literal196 = null;
		CSPTreeParser.additiveExpression_return es1 = default(CSPTreeParser.additiveExpression_return);
		CSPTreeParser.additiveExpression_return es2 = default(CSPTreeParser.additiveExpression_return);
		CSPTreeParser.additiveExpression_return int1 = default(CSPTreeParser.additiveExpression_return);
		CSPTreeParser.additiveExpression_return int2 = default(CSPTreeParser.additiveExpression_return);

		RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
		RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream(adaptor,"token 72");
		RewriteRuleTokenStream stream_101 = new RewriteRuleTokenStream(adaptor,"token 101");
		RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream(adaptor,"token 74");
		RewriteRuleTokenStream stream_100 = new RewriteRuleTokenStream(adaptor,"token 100");
		RewriteRuleTokenStream stream_75 = new RewriteRuleTokenStream(adaptor,"token 75");
		RewriteRuleSubtreeStream stream_additiveExpression = new RewriteRuleSubtreeStream(adaptor,"rule additiveExpression");
		try 
    	{
    	    // A memo entry for rule 26 at this position short-circuits a repeated speculative
    	    // attempt.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 26) ) 
    	    {
    	    	return retval; 
    	    }
    	    int alt144 = 2;
    	    int LA144_0 = input.LA(1);
    	    
    	    // One token of lookahead cannot separate the two alternatives, because both begin the
    	    // same way, so synpred91 tries the list form speculatively and the two-expression form
    	    // is used when that attempt fails.
    	    if ( (LA144_0 == ID) )
    	    {
    	        input.LA(2);
    	        
    	        if ( (synpred91_CSPTree()) )
    	        {
    	            alt144 = 1;
    	        }
    	        else 
    	        {
    	            alt144 = 2;
    	        }
    	    }
    	    else 
    	    {
    	        // No token other than ID can start a paralDef.
    	        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	        NoViableAltException nvae_d144s0 =
    	            new NoViableAltException("", 46, 0, input);
    	
    	        throw nvae_d144s0;
    	    }
    	    switch (alt144) 
    	    {
    	        case 1 :
    	            {
    	            	// Alternative 1 reads ID, token 100, token 74 and the first
    	            	// additiveExpression, then any further ones, and finally token 75.
    	            	ID184 = (IToken)Match(input,ID,FOLLOW_ID_in_paralDef1943); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_ID.Add(ID184);

    	            	char_literal185 = (IToken)Match(input,100,FOLLOW_100_in_paralDef1945); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_100.Add(char_literal185);

    	            	char_literal186 = (IToken)Match(input,74,FOLLOW_74_in_paralDef1947); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_74.Add(char_literal186);

    	            	PushFollow(FOLLOW_additiveExpression_in_paralDef1949);
    	            	es1 = additiveExpression();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_additiveExpression.Add(es1.Tree);
    	            	// Each extra additiveExpression must follow token 72; the first token that
    	            	// is not 72 ends the list.
    	            	while (true) 
    	            	{
    	            	    int alt142 = 2;
    	            	    int LA142_0 = input.LA(1);
    	            	    
    	            	    if ( (LA142_0 == 72) )
    	            	    {
    	            	        alt142 = 1;
    	            	    }
    	            	    
    	            	    if ( alt142 != 1 ) break;

    	            	    char_literal187 = (IToken)Match(input,72,FOLLOW_72_in_paralDef1952); if (state.failed) return retval; 
    	            	    if ( state.backtracking == 0 ) stream_72.Add(char_literal187);

    	            	    PushFollow(FOLLOW_additiveExpression_in_paralDef1954);
    	            	    es2 = additiveExpression();
    	            	    state.followingStackPointer--;
    	            	    if (state.failed) return retval;
    	            	    if ( state.backtracking == 0 ) stream_additiveExpression.Add(es2.Tree);
    	            	}

    	            	// Token 75 must close the list; otherwise Match fails.
    	            	char_literal189 = (IToken)Match(input,75,FOLLOW_75_in_paralDef1959); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_75.Add(char_literal189);


    	            	// AST REWRITE
    	            	// elements:          additiveExpression, ID
    	            	// rule labels:       retval
    	            	if ( state.backtracking == 0 ) {
    	            	retval.Tree = root_0;
    	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

    	            	// The rewrite builds PARADEF_NODE with ID as first child and every
    	            	// collected additiveExpression after it, dropping the separator and
    	            	// bracketing tokens; an ID with three expressions gives a node with four
    	            	// children.
    	            	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	// -> ^( PARADEF_NODE ID ( additiveExpression )+ )
    	            	{
    	            	    {
    	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PARADEF_NODE, "PARADEF_NODE"), root_1);

    	            	    adaptor.AddChild(root_1, stream_ID.NextNode());
    	            	    // The list always holds at least es1 when this rewrite runs; the check
    	            	    // enforces the one-or-more shape.
    	            	    if ( !(stream_additiveExpression.HasNext()) ) {
    	            	        throw new RewriteEarlyExitException();
    	            	    }
    	            	    while ( stream_additiveExpression.HasNext() )
    	            	    {
    	            	        adaptor.AddChild(root_1, stream_additiveExpression.NextTree());

    	            	    }
    	            	    stream_additiveExpression.Reset();

    	            	    adaptor.AddChild(root_0, root_1);
    	            	    }

    	            	}

    	            	retval.Tree = root_0;retval.Tree = root_0;}
    	            }
    	            break;
    	        case 2 :
    	            {
    	            	// Alternative 2 reads the same ID, token 100 and token 74 prefix, then two
    	            	// additiveExpression items split by token 101, then token 75.
    	            	ID190 = (IToken)Match(input,ID,FOLLOW_ID_in_paralDef1976); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_ID.Add(ID190);

    	            	char_literal191 = (IToken)Match(input,100,FOLLOW_100_in_paralDef1978); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_100.Add(char_literal191);

    	            	char_literal192 = (IToken)Match(input,74,FOLLOW_74_in_paralDef1980); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_74.Add(char_literal192);

    	            	PushFollow(FOLLOW_additiveExpression_in_paralDef1984);
    	            	int1 = additiveExpression();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_additiveExpression.Add(int1.Tree);
    	            	char_literal194 = (IToken)Match(input,101,FOLLOW_101_in_paralDef1986); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_101.Add(char_literal194);

    	            	PushFollow(FOLLOW_additiveExpression_in_paralDef1990);
    	            	int2 = additiveExpression();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_additiveExpression.Add(int2.Tree);
    	            	char_literal196 = (IToken)Match(input,75,FOLLOW_75_in_paralDef1993); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_75.Add(char_literal196);


    	            	// AST REWRITE
    	            	// elements:          ID, int1, int2
    	            	// rule labels:       retval, int1, int2
    	            	if ( state.backtracking == 0 ) {
    	            	retval.Tree = root_0;
    	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);
    	            	// The labelled streams int1 and int2 each hold one subtree, so the rewrite
    	            	// can place the two expressions by label in a fixed order.
    	            	RewriteRuleSubtreeStream stream_int1 = new RewriteRuleSubtreeStream(adaptor, "token int1", int1!=null ? int1.Tree : null);
    	            	RewriteRuleSubtreeStream stream_int2 = new RewriteRuleSubtreeStream(adaptor, "token int2", int2!=null ? int2.Tree : null);

    	            	// The rewrite builds PARADEF1_NODE with exactly three children: ID, the
    	            	// first expression and the second expression; tokens 100, 74, 101 and 75
    	            	// are dropped.
    	            	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	// -> ^( PARADEF1_NODE ID $int1 $int2)
    	            	{
    	            	    {
    	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PARADEF1_NODE, "PARADEF1_NODE"), root_1);

    	            	    adaptor.AddChild(root_1, stream_ID.NextNode());
    	            	    adaptor.AddChild(root_1, stream_int1.NextTree());
    	            	    adaptor.AddChild(root_1, stream_int2.NextTree());

    	            	    adaptor.AddChild(root_0, root_1);
    	            	    }

    	            	}

    	            	retval.Tree = root_0;retval.Tree = root_0;}
    	            }
    	            break;
    	    
    	    }
    	    // Stop is the last consumed token, used with Start to set the tree's token boundaries.
    	    retval.Stop = input.LT(-1);
    	    if ( (state.backtracking == 0) )
    	    {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    	    	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
    	}

    	catch (RecognitionException re) 
    	{
    	    
    	    // Recognition errors are rethrown as ParsingException with a message and the offending
    	    // token, the same way as in parallelExpr.
    	    String message = GetErrorMessage(re, tokenNames);
    	   throw new ParsingException(message, re.Token);
    	}
    	finally 
    	{
            // During backtracking, the outcome of rule 26 is memoized at the start index so later
            // speculative attempts at the same spot reuse it.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 26, paralDef_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "paralDef"

}
}
