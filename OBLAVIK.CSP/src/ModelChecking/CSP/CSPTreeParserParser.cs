/*
 * Parses the interleave layer of a CSP process expression from the token stream and builds its
 * syntax tree with ANTLR rewrite streams. One or two lookahead tokens choose among three forms.
 * The first is a parallelExpr, optionally followed by '|||'-separated parallelExprs. The second is
 * a '|||' with a comma-separated paralDef list, '@' and a recursive interleaveExpr body; the third
 * is a '|||' with a single paralDef2, '@' and a recursive body. Trees are built only when not
 * backtracking, and during backtracking the outcome is memoized under rule index 24 so a
 * speculative attempt at the same position is not repeated. Any RecognitionException is rethrown
 * as a ParsingException that carries the offending token.
 */
#pragma warning disable 168, 219
#pragma warning disable 162
using System;
using System.Windows.Forms;
using OBLAVIK.Common;

using System.Collections.Generic;
using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;
using Stack = Antlr.Runtime.Collections.StackList;


using Antlr.Runtime.Tree;

namespace OBLAVIK.ModelChecking.CSP
{
public partial class CSPTreeParser : Parser
{
	// $ANTLR start "interleaveExpr"
	// OBLAVIK/ModelChecking/CSP/TreeExpression/CSPTree.g:747:1: interleaveExpr : ( parallelExpr ( '|||' parallelExpr )+ -> ^( '|||' ( parallelExpr )+ ) | '|||' paralDef ( ',' paralDef )* '@' interleaveExpr -> ^( INTERLEAVE_NODE ( paralDef )+ interleaveExpr ) | '|||' paralDef2 '@' interleaveExpr -> ^( INTERLEAVE_NODE paralDef2 interleaveExpr ) );
	public interleaveExpr_return interleaveExpr() // throws RecognitionException [1]
	{   
	    // retval collects the Start and Stop tokens and the result Tree; Start is the first
	    // lookahead token, so token boundaries can be set on the finished tree at the end.
	    interleaveExpr_return retval = new interleaveExpr_return();
	    retval.Start = input.LT(1);
	    // The stream index at entry is the position under which the finally block memoizes this
	    // rule's outcome while backtracking.
	    int interleaveExpr_StartIndex = input.Index();
	    // root_0 stays null until a rewrite replaces it with a nil node; no rewrite runs while
	    // backtracking, so the returned Tree then stays null.
	    CommonTree root_0 = null;

	    // These token labels only feed the rewrite streams below and are never read for their text
	    // here.
	    IToken string_literal79 = null;
	    IToken string_literal81 = null;
	    IToken char_literal84 = null;
	    IToken char_literal88 = null;
	    IToken string_literal91 = null;
	    IToken char_literal93 = null;
	    parallelExpr_return parallelExpr80 = default(parallelExpr_return);

	    parallelExpr_return parallelExpr82 = default(parallelExpr_return);

	    paralDef_return paralDef83 = default(paralDef_return);

	    paralDef_return paralDef85 = default(paralDef_return);

	    interleaveExpr_return interleaveExpr86 = default(interleaveExpr_return);

	    paralDef2_return paralDef290 = default(paralDef2_return);

	    interleaveExpr_return interleaveExpr92 = default(interleaveExpr_return);


	    // The rewrite streams gather the tokens and subtrees named in the rewrite rules, and the
	    // rewrite reads them back to assemble the tree; judging by the Match calls, 97 is '|||',
	    // 49 is ',' and 98 is '@'.
	    RewriteRuleTokenStream stream_97 = new RewriteRuleTokenStream(adaptor,"token 97");
	    RewriteRuleTokenStream stream_49 = new RewriteRuleTokenStream(adaptor,"token 49");
	    RewriteRuleTokenStream stream_98 = new RewriteRuleTokenStream(adaptor,"token 98");
	    RewriteRuleSubtreeStream stream_parallelExpr = new RewriteRuleSubtreeStream(adaptor,"rule parallelExpr");
	    RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
	    RewriteRuleSubtreeStream stream_paralDef = new RewriteRuleSubtreeStream(adaptor,"rule paralDef");
	    RewriteRuleSubtreeStream stream_paralDef2 = new RewriteRuleSubtreeStream(adaptor,"rule paralDef2");
	    // Pushes a context phrase used when an error message is reported, so a failure here is
	    // described as being inside an interleave process.
	    paraphrases.Push("in interleave process");
	    try 
    	{
    	    // While speculating, a rule already tried at this position under memo key 24 returns
    	    // at once, using the result recorded by Memoize in the finally block.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 24) ) 
    	    {
    	    	return retval; 
    	    }
    	    // OBLAVIK/ModelChecking/CSP/TreeExpression/CSPTree.g:750:2: ( parallelExpr ( '|||' parallelExpr )+ -> ^( '|||' ( parallelExpr )+ ) | '|||' paralDef ( ',' paralDef )* '@' interleaveExpr -> ^( INTERLEAVE_NODE ( paralDef )+ interleaveExpr ) | '|||' paralDef2 '@' interleaveExpr -> ^( INTERLEAVE_NODE paralDef2 interleaveExpr ) )
    	    int alt123 = 3;
    	    // First decision: any token that can begin a parallelExpr selects alternative 1, a
    	    // leading '|||' (97) needs a second token to decide, and any other token is a syntax
    	    // error.
    	    int LA123_0 = input.LA(1);
    	    
    	    if ( (LA123_0 == ID || LA123_0 == 53 || (LA123_0 >= 55 && LA123_0 <= 56) || LA123_0 == 59 || LA123_0 == 90 || LA123_0 == 94 || (LA123_0 >= 103 && LA123_0 <= 106) || LA123_0 == 108 || (LA123_0 >= 110 && LA123_0 <= 111)) )
    	    {
    	        alt123 = 1;
    	    }
    	    else if ( (LA123_0 == 97) )
    	    {
    	        // After a leading '|||', an ID in second position selects the paralDef list form
    	        // (alternative 2) and token 73 selects the paralDef2 form (alternative 3); any
    	        // other second token fails.
    	        int LA123_1 = input.LA(2);
    	        
    	        if ( (LA123_1 == 73) )
    	        {
    	            alt123 = 3;
    	        }
    	        else if ( (LA123_1 == ID) )
    	        {
    	            alt123 = 2;
    	        }
    	        else 
    	        {
    	            // While backtracking, errors are signalled by setting state.failed and
    	            // returning early instead of throwing, so the calling predicate can try
    	            // another path.
    	            if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	            NoViableAltException nvae_d123s1 =
    	                new NoViableAltException("", 40, 2, input);
    	        
    	            throw nvae_d123s1;
    	        }
    	    }
    	    else 
    	    {
    	        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	        NoViableAltException nvae_d123s0 =
    	            new NoViableAltException("", 40, 0, input);
    	    
    	        throw nvae_d123s0;
    	    }
    	    switch (alt123) 
    	    {
    	        case 1 :
    	            // OBLAVIK/ModelChecking/CSP/TreeExpression/CSPTree.g:751:5: parallelExpr ( '|||' parallelExpr )+
    	            {
    	            	// PushFollow records which tokens may follow parallelExpr, for error
    	            	// recovery; decrementing followingStackPointer right after the call pops
    	            	// that entry again.
    	            	PushFollow(FOLLOW_parallelExpr_in_interleaveExpr1674);
    	            	parallelExpr80 = parallelExpr();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	// Subtrees are kept only outside backtracking, because anything built
    	            	// during speculation would be discarded.
    	            	if ( state.backtracking == 0 ) stream_parallelExpr.Add(parallelExpr80.Tree);
    	            	// After the first parallelExpr, a '|||' leads into the repetition only if
    	            	// synpred77 confirms it by speculative parsing. Otherwise, or when the
    	            	// next token is one that may end the expression (including -1, end of
    	            	// input), alternative 2 returns the single parallelExpr unchanged.
    	            	int alt121 = 2;
    	            	int LA121_0 = input.LA(1);
    	            	
    	            	if ( (LA121_0 == 97) )
    	            	{
    	            	    int LA121_1 = input.LA(2);
    	            	    
    	            	    if ( (synpred77_CSPTree()) )
    	            	    {
    	            	        alt121 = 1;
    	            	    }
    	            	    else 
    	            	    {
    	            	        alt121 = 2;
    	            	    }
    	            	}
    	            	else if ( (LA121_0 == -1 || LA121_0 == ID || LA121_0 == INT || LA121_0 == 49 || (LA121_0 >= 53 && LA121_0 <= 54) || (LA121_0 >= 56 && LA121_0 <= 57) || LA121_0 == 59 || LA121_0 == 74 || (LA121_0 >= 76 && LA121_0 <= 78) || LA121_0 == 86 || LA121_0 == 92 || LA121_0 == 109) )
    	            	{
    	            	    alt121 = 2;
    	            	}
    	            	else 
    	            	{
    	            	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	            	    NoViableAltException nvae_d121s0 =
    	            	        new NoViableAltException("", 38, 0, input);
    	            	
    	            	    throw nvae_d121s0;
    	            	}
    	            	switch (alt121) 
    	            	{
    	            	    case 1 :
    	            	        // OBLAVIK/ModelChecking/CSP/TreeExpression/CSPTree.g:751:18: ( '|||' parallelExpr )+
    	            	        {
    	            	        	// cnt120 counts the '|||' parallelExpr pairs consumed. The
    	            	        	// loop ends when the next token is not '|||' or synpred76
    	            	        	// rejects it, which leaves that '|||' for an enclosing rule.
    	            	        	int cnt120 = 0;
    	            	        	do 
    	            	        	{
    	            	        	    int alt120 = 2;
    	            	        	    int LA120_0 = input.LA(1);
    	            	        	    
    	            	        	    if ( (LA120_0 == 97) )
    	            	        	    {
    	            	        	        int LA120_1 = input.LA(2);
    	            	        	        
    	            	        	        if ( (synpred76_CSPTree()) )
    	            	        	        {
    	            	        	            alt120 = 1;
    	            	        	        }
    	            	        	        
    	            	        	    }
    	            	        	    
    	            	        	    switch (alt120) 
    	            	        		{
    	            	        			case 1 :
    	            	        			    // OBLAVIK/ModelChecking/CSP/TreeExpression/CSPTree.g:751:19: '|||' parallelExpr
    	            	        			    {
    	            	        			    	string_literal79 = (IToken)Match(input,97,FOLLOW_97_in_interleaveExpr1686); if (state.failed) return retval; 
    	            	        			    	if ( state.backtracking == 0 ) stream_97.Add(string_literal79);

    	            	        			    	PushFollow(FOLLOW_parallelExpr_in_interleaveExpr1688);
    	            	        			    	parallelExpr82 = parallelExpr();
    	            	        			    	state.followingStackPointer--;
    	            	        			    	if (state.failed) return retval;
    	            	        			    	if ( state.backtracking == 0 ) stream_parallelExpr.Add(parallelExpr82.Tree);

    	            	        			    }
    	            	        			    break;
    	            	        	
    	            	        			default:
    	            	        			    // Leaves the loop once at least one pair was
    	            	        			    // consumed; with zero pairs it throws
    	            	        			    // EarlyExitException, or sets state.failed while
    	            	        			    // backtracking.
    	            	        			    if ( cnt120 >= 1 ) goto loop120;
    	            	        			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    	            	        		            EarlyExitException eee =
    	            	        		                new EarlyExitException(37, input);
    	            	        		            throw eee;
    	            	        	    }
    	            	        	    cnt120++;
    	            	        	} while (true);
    	            	        	
    	            	        	loop120:
    	            	        		;	// Stops C# compiler whinging that label 'loop120' has no statements

    	            	        	// AST REWRITE
    	            	        	// elements:          97, parallelExpr
    	            	        	// rule labels:       retval
    	            	        	if ( state.backtracking == 0 ) {
    	            	        	// Starts the rewrite from a nil root. For "a ||| b ||| c" it
    	            	        	// builds one '|||' node whose children are a, b and c in
    	            	        	// order, and the first '|||' token taken from stream_97
    	            	        	// becomes that node.
    	            	        	retval.Tree = root_0;
    	            	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	            	        	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	        	// 751:38: -> ^( '|||' ( parallelExpr )+ )
    	            	        	{
    	            	        	    // OBLAVIK/ModelChecking/CSP/TreeExpression/CSPTree.g:751:41: ^( '|||' ( parallelExpr )+ )
    	            	        	    {
    	            	        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	            	        	    root_1 = (CommonTree)adaptor.BecomeRoot(stream_97.NextNode(), root_1);

    	            	        	    // OBLAVIK/ModelChecking/CSP/TreeExpression/CSPTree.g:752:17: ( parallelExpr )+
    	            	        	    if ( !(stream_parallelExpr.HasNext()) ) {
    	            	        	        // The + in the rewrite needs at least one collected
    	            	        	        // parallelExpr, and an empty stream throws here;
    	            	        	        // outside backtracking the first parallelExpr has
    	            	        	        // always been added to the stream.
    	            	        	        throw new RewriteEarlyExitException();
    	            	        	    }
    	            	        	    while ( stream_parallelExpr.HasNext() )
    	            	        	    {
    	            	        	        adaptor.AddChild(root_1, stream_parallelExpr.NextTree());

    	            	        	    }
    	            	        	    // Rewinds the drained stream so that any later read starts
    	            	        	    // over from its first element.
    	            	        	    stream_parallelExpr.Reset();

    	            	        	    adaptor.AddChild(root_0, root_1);
    	            	        	    }

    	            	        	}

    	            	        	retval.Tree = root_0;retval.Tree = root_0;}
    	            	        }
    	            	        break;
    	            	    case 2 :
    	            	        // OBLAVIK/ModelChecking/CSP/TreeExpression/CSPTree.g:754:5: 
    	            	        {
    	            	        	// AST REWRITE
    	            	        	// elements:          p
    	            	        	// rule labels:       retval, p
    	            	        	if ( state.backtracking == 0 ) {
    	            	        	retval.Tree = root_0;
    	            	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
    	            	        	// No '|||' follows here, so the sole parallelExpr tree is read
    	            	        	// back through stream_p and passed up without a '|||' node
    	            	        	// around it.
    	            	        	RewriteRuleSubtreeStream stream_p = new RewriteRuleSubtreeStream(adaptor, "rule p", parallelExpr80!=null ? parallelExpr80.Tree : null);

    	            	        	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	        	// 754:5: -> $p
    	            	        	{
    	            	        	    adaptor.AddChild(root_0, stream_p.NextTree());

    	            	        	}

    	            	        	retval.Tree = root_0;retval.Tree = root_0;}
    	            	        }
    	            	        break;
    	            	
    	            	}


    	            }
    	            break;
    	        case 2 :
    	            // OBLAVIK/ModelChecking/CSP/TreeExpression/CSPTree.g:756:5: '|||' paralDef ( ',' paralDef )* '@' interleaveExpr
    	            {
    	            	// Alternative 2 matches a leading '|||', one or more comma-separated
    	            	// paralDef bindings, '@', and a body parsed by a recursive call to this
    	            	// rule.
    	            	string_literal81 = (IToken)Match(input,97,FOLLOW_97_in_interleaveExpr1726); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_97.Add(string_literal81);

    	            	PushFollow(FOLLOW_paralDef_in_interleaveExpr1729);
    	            	paralDef83 = paralDef();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_paralDef.Add(paralDef83.Tree);
    	            	// OBLAVIK/ModelChecking/CSP/TreeExpression/CSPTree.g:756:20: ( ',' paralDef )*
    	            	do 
    	            	{
    	            	    // The binding list goes on only while the next token is ',' (49); any
    	            	    // other token ends it, and '@' (98) must then follow or the Match
    	            	    // fails.
    	            	    int alt122 = 2;
    	            	    int LA122_0 = input.LA(1);
    	            	    
    	            	    if ( (LA122_0 == 49) )
    	            	    {
    	            	        alt122 = 1;
    	            	    }
    	            	    
    	            	    switch (alt122) 
    	            		{
    	            			case 1 :
    	            			    // OBLAVIK/ModelChecking/CSP/TreeExpression/CSPTree.g:756:21: ',' paralDef
    	            			    {
    	            			    	char_literal84 = (IToken)Match(input,49,FOLLOW_49_in_interleaveExpr1732); if (state.failed) return retval; 
    	            			    	if ( state.backtracking == 0 ) stream_49.Add(char_literal84);

    	            			    	PushFollow(FOLLOW_paralDef_in_interleaveExpr1734);
    	            			    	paralDef85 = paralDef();
    	            			    	state.followingStackPointer--;
    	            			    	if (state.failed) return retval;
    	            			    	if ( state.backtracking == 0 ) stream_paralDef.Add(paralDef85.Tree);

    	            			    }
    	            			    break;
    	            	
    	            			default:
    	            			    goto loop124;
    	            	    }
    	            	} while (true);
    	            	
    	            	loop124:
    	            		;	// Stops C# compiler whinging that label 'loop124' has no statements

    	            	char_literal88 = (IToken)Match(input,98,FOLLOW_98_in_interleaveExpr1740); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_98.Add(char_literal88);

    	            	PushFollow(FOLLOW_interleaveExpr_in_interleaveExpr1742);
    	            	// The body is itself an interleaveExpr, so these forms can nest, with each
    	            	// level consuming its own '|||' and '@'.
    	            	interleaveExpr86 = interleaveExpr();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(interleaveExpr86.Tree);


    	            	// AST REWRITE
    	            	// elements:          paralDef, interleaveExpr
    	            	// rule labels:       retval
    	            	if ( state.backtracking == 0 ) {
    	            	retval.Tree = root_0;
    	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	            	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	// 757:5: -> ^( INTERLEAVE_NODE ( paralDef )+ interleaveExpr )
    	            	{
    	            	    // OBLAVIK/ModelChecking/CSP/TreeExpression/CSPTree.g:757:8: ^( INTERLEAVE_NODE ( paralDef )+ interleaveExpr )
    	            	    {
    	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	            	    // Creates a new INTERLEAVE_NODE that comes from no input token; the
    	            	    // '|||', ',' and '@' tokens are left out of the tree.
    	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(INTERLEAVE_NODE, "INTERLEAVE_NODE"), root_1);

    	            	    // OBLAVIK/ModelChecking/CSP/TreeExpression/CSPTree.g:757:26: ( paralDef )+
    	            	    if ( !(stream_paralDef.HasNext()) ) {
    	            	        throw new RewriteEarlyExitException();
    	            	    }
    	            	    while ( stream_paralDef.HasNext() )
    	            	    {
    	            	        // Each paralDef subtree becomes a child in input order, and the
    	            	        // body is added last. For bindings d1 and d2 with body B the
    	            	        // result is (INTERLEAVE_NODE d1 d2 B).
    	            	        adaptor.AddChild(root_1, stream_paralDef.NextTree());

    	            	    }
    	            	    stream_paralDef.Reset();
    	            	    adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

    	            	    adaptor.AddChild(root_0, root_1);
    	            	    }

    	            	}

    	            	retval.Tree = root_0;retval.Tree = root_0;}
    	            }
    	            break;
    	        case 3 :
    	            // OBLAVIK/ModelChecking/CSP/TreeExpression/CSPTree.g:759:5: '|||' paralDef2 '@' interleaveExpr
    	            {
    	            	// Alternative 3 has the same shape as alternative 2 but takes exactly one
    	            	// paralDef2 in place of the comma-separated paralDef list.
    	            	string_literal91 = (IToken)Match(input,97,FOLLOW_97_in_interleaveExpr1758); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_97.Add(string_literal91);

    	            	PushFollow(FOLLOW_paralDef2_in_interleaveExpr1760);
    	            	paralDef290 = paralDef2();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_paralDef2.Add(paralDef290.Tree);
    	            	char_literal93 = (IToken)Match(input,98,FOLLOW_98_in_interleaveExpr1762); if (state.failed) return retval; 
    	            	if ( state.backtracking == 0 ) stream_98.Add(char_literal93);

    	            	PushFollow(FOLLOW_interleaveExpr_in_interleaveExpr1764);
    	            	interleaveExpr92 = interleaveExpr();
    	            	state.followingStackPointer--;
    	            	if (state.failed) return retval;
    	            	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(interleaveExpr92.Tree);


    	            	// AST REWRITE
    	            	// elements:          paralDef2, interleaveExpr
    	            	// rule labels:       retval
    	            	if ( state.backtracking == 0 ) {
    	            	retval.Tree = root_0;
    	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	            	root_0 = (CommonTree)adaptor.GetNilNode();
    	            	// 760:5: -> ^( INTERLEAVE_NODE paralDef2 interleaveExpr )
    	            	{
    	            	    // OBLAVIK/ModelChecking/CSP/TreeExpression/CSPTree.g:760:9: ^( INTERLEAVE_NODE paralDef2 interleaveExpr )
    	            	    {
    	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	            	    // The result is an INTERLEAVE_NODE with exactly two children, the
    	            	    // paralDef2 subtree and then the body.
    	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(INTERLEAVE_NODE, "INTERLEAVE_NODE"), root_1);

    	            	    adaptor.AddChild(root_1, stream_paralDef2.NextTree());
    	            	    adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

    	            	    adaptor.AddChild(root_0, root_1);
    	            	    }

    	            	}

    	            	retval.Tree = root_0;retval.Tree = root_0;}
    	            }
    	            break;
    	    
    	    }
    	    // Stop is the last token consumed by this rule, read with LT(-1).
    	    retval.Stop = input.LT(-1);

    		if ( (state.backtracking == 0) )
    		{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    			// Token boundaries tie the tree to the source tokens from Start to Stop, so later
    			// stages can map nodes back to the input.
    			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
    		}
    	    if ( state.backtracking == 0 ) 
    	    {
    	    	// Pops the context phrase pushed on entry once the rule has finished outside
    	    	// backtracking.
    	    	paraphrases.Pop();
    	    }
        }
        catch (RecognitionException e) 
    	{
    		// Converts the recognition failure into a readable message built from tokenNames, then
    		// throws ParsingException with that message and the offending token.
    		String msg3 = GetErrorMessage(e, tokenNames);
    		throw new ParsingException(msg3, e.Token);
    	}
        finally 
    	{
            // Memoizes the outcome only while speculating, at the start index, so the
            // AlreadyParsedRule check at the top can skip a repeated attempt at the same position.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 24, interleaveExpr_StartIndex); 
            }
        }
        return retval;
    }
}
}
