/*
 * Parses two rules of a process grammar from an ANTLR token stream and builds their syntax trees,
 * using speculative parsing (backtracking with syntactic predicates) and memoization of rule
 * results. interleaveExpr picks one of two forms from its first token. The first form is one or
 * more externalChoiceExpr operands joined by token 91, or a single operand passed through
 * unchanged. The second form starts with token 91, then lists paralDef entries separated by token
 * 52, closes them with token 92, and parses a nested interleaveExpr as the body. paralDef reads an
 * ID followed by tokens 93 and 43, then either a list of additiveExpression values or a pair of
 * them, closed by token 44. Both rules share the parser's state object: while state.backtracking
 * is above zero, they build no trees, report failure through state.failed instead of throwing, and
 * memoize their outcome per start position.
 */
namespace OBLAVIK.ModelChecking.CSP {
 using System;
 using Antlr.Runtime;
 using IList 		= System.Collections.IList;
 using ArrayList 	= System.Collections.ArrayList;
 using Stack 		= Antlr.Runtime.Collections.StackList;

 using IDictionary	= System.Collections.IDictionary;
 using Hashtable 	= System.Collections.Hashtable;

 using Antlr.Runtime.Tree;
 using OBLAVIK.Common;
public partial class WSTreeParser : Parser {

    /// <summary>
    /// Return scope for interleaveExpr that carries the built tree; the setter casts to CommonTree,
    /// so assigning any other object type throws InvalidCastException.
    /// </summary>
    public class interleaveExpr_return : TreeRuleReturnScope {
        private CommonTree tree;
        override public object Tree {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };
    
    // $ANTLR start "interleaveExpr"
    public WSTreeParser.interleaveExpr_return interleaveExpr() {
    	WSTreeParser.interleaveExpr_return retval = new WSTreeParser.interleaveExpr_return();
    	// Start and, later, Stop mark the token span that SetTokenBoundaries attaches to the
    	// finished tree.
    	retval.Start = input.LT(1);
    	// The stream index at rule entry is the key that Memoize records in the finally block,
    	// paired with rule number 27.
    	int interleaveExpr_StartIndex = input.Index();
    	CommonTree root_0 = null;

    	IToken char_literal91 = null;
    	IToken char_literal94 = null;
    	IToken char_literal95 = null;
    	IToken char_literal96 = null;
    	WSTreeParser.externalChoiceExpr_return me1 = default(WSTreeParser.externalChoiceExpr_return);

    	WSTreeParser.externalChoiceExpr_return me2 = default(WSTreeParser.externalChoiceExpr_return);

    	WSTreeParser.paralDef_return pr1 = default(WSTreeParser.paralDef_return);

    	WSTreeParser.paralDef_return pr2 = default(WSTreeParser.paralDef_return);

    	WSTreeParser.interleaveExpr_return ie = default(WSTreeParser.interleaveExpr_return);

    	RewriteRuleTokenStream stream_92 = new RewriteRuleTokenStream(adaptor,"token 92");
    	RewriteRuleTokenStream stream_91 = new RewriteRuleTokenStream(adaptor,"token 91");
    	RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
    	RewriteRuleSubtreeStream stream_externalChoiceExpr = new RewriteRuleSubtreeStream(adaptor,"rule externalChoiceExpr");
    	RewriteRuleSubtreeStream stream_paralDef = new RewriteRuleSubtreeStream(adaptor,"rule paralDef");
    	RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
    	// Pushes a context phrase onto the paraphrase stack so that error messages built while
    	// this rule runs can describe where parsing was.
    	paraphrases.Push("in interleave process"); 
    	try 
    	{
    	// During a speculative parse, if rule 27 was already tried at this index, the stored
    	// outcome is reused and the rule returns without consuming input again.
    	if (state.backtracking > 0 && AlreadyParsedRule(input, 27)) 
    	{
    		return retval; 
    	}
    	// Decision 17 looks at one token. Tokens that can start an externalChoiceExpr choose
    	// alternative 1, token 91 chooses alternative 2, and any other token is a syntax error.
    	int alt17 = 2;
    	int LA17_0 = input.LA(1);

    	if ( (LA17_0 == ID || LA17_0 == 47 || LA17_0 == 58 || LA17_0 == 60 || LA17_0 == 88 || LA17_0 == 96 || (LA17_0 >= 98 && LA17_0 <= 99)) )
    	{
    	    alt17 = 1;
    	}
    	else if ( (LA17_0 == 91) )
    	{
    	    alt17 = 2;
    	}
    	else 
    	{
    	    // While backtracking, a mismatch only sets state.failed and returns, so the enclosing
    	    // predicate can reject this path without an exception unwinding the stack.
    	    if (state.backtracking > 0) {state.failed = true; return retval;}
    	    NoViableAltException nvae_d17s0 =
    	        new NoViableAltException("", 41, 0, input);

    	    throw nvae_d17s0;
    	}
    	switch (alt17) 
    	{
    	    case 1 :
    	        {
    	        	// PushFollow registers the follow set used for error recovery; the decrement
    	        	// after the call keeps the follow stack balanced.
    	        	this.PushFollow(FOLLOW_externalChoiceExpr_in_interleaveExpr1585);
    	        	me1 = this.externalChoiceExpr();
    	        	state.followingStackPointer--;
    	        	if (state.failed) return retval;
    	        	// Subtrees are collected only on the real pass, because speculative passes
    	        	// throw their output away.
    	        	if ( state.backtracking == 0 ) stream_externalChoiceExpr.Add(me1.Tree);

    	        	// Decision 12 runs after the first operand. Token 91 may continue the operator
    	        	// chain, but it may also belong to an enclosing construct, so synpred74 tries
    	        	// the continuation speculatively. Tokens in the follow set choose the plain
    	        	// single-operand form.
    	        	int alt12 = 2;
    	        	int LA12_0 = input.LA(1);

    	        	if ( (LA12_0 == 91) )
    	        	{
    	        	    int LA12_1 = input.LA(2);

    	        	    if ( (synpred74_WSTree()) )
    	        	    {
    	        	        alt12 = 1;
    	        	    }
    	        	    else
    	        	    {
    	        	        alt12 = 2;
    	        	    }
    	        	}
    	        	else if ( (LA12_0 == -1 || (LA12_0 >= ID && LA12_0 <= INT) || LA12_0 == 44 || (LA12_0 >= 51 && LA12_0 <= 54) || (LA12_0 >= 58 && LA12_0 <= 59) || LA12_0 == 62 || LA12_0 == 81 || LA12_0 == 85 || LA12_0 == 97) )
    	        	{
    	        	    alt12 = 2;
    	        	}
    	        	else 
    	        	{
    	        	    if (state.backtracking > 0) {state.failed = true; return retval;}
    	        	    NoViableAltException nvae_d12s0 =
    	        	        new NoViableAltException("", 39, 0, input);

    	        	    throw nvae_d12s0;
    	        	}
    	        	switch (alt12) 
    	        	{
    	        	    case 1 :
    	        	        {
    	        	        	// This is a one-or-more loop over "91 externalChoiceExpr". Each
    	        	        	// pass is guarded by synpred73, and cnt11 counts the completed
    	        	        	// passes. If the first pass cannot proceed, EarlyExitException is
    	        	        	// thrown, or state.failed is set while backtracking.
    	        	        	int cnt11 = 0;
    	        	        	while (true)
    	        	        	{
    	        	        	    int alt11 = 2;
    	        	        	    int LA11_0 = input.LA(1);

    	        	        	    if ( (LA11_0 == 91) )
    	        	        	    {
    	        	        	        int LA11_1 = input.LA(2);

    	        	        	        if ( (synpred73_WSTree()) )
    	        	        	        {
    	        	        	            alt11 = 1;
    	        	        	        }
    	        	        	    }

    	        	        	    if (alt11 != 1)
    	        	        	    {
    	        	        	        if ( cnt11 >= 1 ) break;
    	        	        	        if (state.backtracking > 0) {state.failed = true; return retval;}
    	        	        	        EarlyExitException eee11 =
    	        	        	            new EarlyExitException(38, input);
    	        	        	        throw eee11;
    	        	        	    }

    	        	        	    // The operator token is kept in stream_91 so the rewrite can
    	        	        	    // reuse it as the root node instead of creating a synthetic
    	        	        	    // one.
    	        	        	    char_literal91=(IToken)Match(input,91,FOLLOW_91_in_interleaveExpr1597); if (state.failed) return retval; 
    	        	        	    if ( state.backtracking == 0 ) 
    	        	        	    stream_91.Add(char_literal91);

    	        	        	    this.PushFollow(FOLLOW_externalChoiceExpr_in_interleaveExpr1599);
    	        	        	    me2 = this.externalChoiceExpr();
    	        	        	    state.followingStackPointer--;
    	        	        	    if (state.failed) return retval;
    	        	        	    if ( state.backtracking == 0 ) stream_externalChoiceExpr.Add(me2.Tree);

    	        	        	    cnt11++;
    	        	        	}

    	        	        	// The rewrite makes the first collected 91 token the root and adds
    	        	        	// every collected operand as a direct child, in source order. For
    	        	        	// example, a 91 b 91 c gives the flat tree (91 a b c), not a
    	        	        	// nested one.
    	        	        	if ( state.backtracking == 0 )
    	        	        	{
    	        	        	// AST REWRITE
    	        	        	retval.Tree = root_0;
    	        	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	        	        	root_0 = (CommonTree)adaptor.GetNilNode();
    	        	        	{
    	        	        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	        	        	    root_1 = (CommonTree)adaptor.BecomeRoot(stream_91.NextNode(), root_1);

    	        	        	    // The stream holds at least me1 on a real pass, so this guard
    	        	        	    // only enforces the rewrite's one-or-more shape.
    	        	        	    if ( !(stream_externalChoiceExpr.HasNext()) ) {
    	        	        	        throw new RewriteEarlyExitException();
    	        	        	    }
    	        	        	    while ( stream_externalChoiceExpr.HasNext() )
    	        	        	    {
    	        	        	        adaptor.AddChild(root_1, stream_externalChoiceExpr.NextTree());

    	        	        	    }
    	        	        	    // Reset rewinds the stream cursor after all operands have been
    	        	        	    // drained.
    	        	        	    stream_externalChoiceExpr.Reset();

    	        	        	    adaptor.AddChild(root_0, root_1);
    	        	        	}

    	        	        	retval.Tree = root_0;
    	        	        	}
    	        	        }
    	        	        break;
    	        	    case 2 :
    	        	        {
    	        	        	// With no operator following, the result is me1's own tree,
    	        	        	// wrapped in stream_p and re-emitted without a new root.
    	        	        	if ( state.backtracking == 0 )
    	        	        	{
    	        	        	// AST REWRITE
    	        	        	retval.Tree = root_0;
    	        	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
    	        	        	RewriteRuleSubtreeStream stream_p = new RewriteRuleSubtreeStream(adaptor, "rule p", me1!=null ? me1.Tree : null);

    	        	        	root_0 = (CommonTree)adaptor.GetNilNode();
    	        	        	{
    	        	        	    adaptor.AddChild(root_0, stream_p.NextTree());

    	        	        	}

    	        	        	retval.Tree = root_0;
    	        	        	}
    	        	        }
    	        	        break;

    	        	}
    	        }
    	        break;
    	    case 2 :
    	        {
    	        	// Alternative 2: token 91 here opens a bracketed list of paralDef entries
    	        	// rather than acting as a binary operator.
    	        	char_literal94=(IToken)Match(input,91,FOLLOW_91_in_interleaveExpr1637); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) 
    	        	stream_91.Add(char_literal94);

    	        	{
    	        		this.PushFollow(FOLLOW_paralDef_in_interleaveExpr1640);
    	        		pr1 = this.paralDef();
    	        		state.followingStackPointer--;
    	        		if (state.failed) return retval;
    	        		if ( state.backtracking == 0 ) stream_paralDef.Add(pr1.Tree);
    	        		// This is a zero-or-more loop; each further paralDef must be preceded by
    	        		// token 52, and the loop stops at the first other token.
    	        		while (true)
    	        		{
    	        		    int alt13 = 2;
    	        		    int LA13_0 = input.LA(1);

    	        		    if ( (LA13_0 == 52) )
    	        		    {
    	        		        alt13 = 1;
    	        		    }

    	        		    if (alt13 != 1) break;

    	        		    char_literal95=(IToken)Match(input,52,FOLLOW_52_in_interleaveExpr1643); if (state.failed) return retval; 
    	        		    if ( state.backtracking == 0 ) 
    	        		    stream_52.Add(char_literal95);

    	        		    this.PushFollow(FOLLOW_paralDef_in_interleaveExpr1645);
    	        		    pr2 = this.paralDef();
    	        		    state.followingStackPointer--;
    	        		    if (state.failed) return retval;
    	        		    if ( state.backtracking == 0 ) stream_paralDef.Add(pr2.Tree);
    	        		}
    	        	}

    	        	// Token 92 closes the list. The recursive interleaveExpr call then parses the
    	        	// body, which may itself begin with 91 and nest another list.
    	        	char_literal96=(IToken)Match(input,92,FOLLOW_92_in_interleaveExpr1651); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) 
    	        	stream_92.Add(char_literal96);


    	        	this.PushFollow(FOLLOW_interleaveExpr_in_interleaveExpr1653);
    	        	ie = this.interleaveExpr();
    	        	state.followingStackPointer--;
    	        	if (state.failed) return retval;
    	        	if ( state.backtracking == 0 ) stream_interleaveExpr.Add(ie.Tree);

    	        		// The rewrite builds an INTERLEAVE_NODE whose children are every paralDef
    	        		// tree in order, followed by the body tree last. The tokens 91, 52 and 92
    	        		// are matched but left out of the tree. For example, 91 x 93 43 1 44 52 y
    	        		// 93 43 2 94 5 44 92 P yields (INTERLEAVE_NODE (PARADEF_NODE x 1)
    	        		// (PARADEF1_NODE y 2 5) P).
    	        		if ( state.backtracking == 0 )
    	        		{
    	        		// AST REWRITE
    	        		retval.Tree = root_0;
    	        		RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	        		root_0 = (CommonTree)adaptor.GetNilNode();
    	        		{
    	        		    {
    	        		    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	        		    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(INTERLEAVE_NODE, "INTERLEAVE_NODE"), root_1);

    	        		    if ( !(stream_paralDef.HasNext()) ) {
    	        		        throw new RewriteEarlyExitException();
    	        		    }
    	        		    while ( stream_paralDef.HasNext() )
    	        		    {
    	        		        adaptor.AddChild(root_1, stream_paralDef.NextTree());

    	        		    }
    	        		    stream_paralDef.Reset();
    	        		    adaptor.AddChild(root_1, stream_interleaveExpr.NextTree());

    	        		    adaptor.AddChild(root_0, root_1);
    	        		    }

    	        		}

    	        		retval.Tree = root_0;
    	        		}
    	        }
    	        break;
    	}
        // LT(-1) is the last token consumed by this rule, which closes the span begun at Start.
        retval.Stop = input.LT(-1);

        if ( state.backtracking == 0 )
        {    	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
        adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        if ( state.backtracking == 0 )
        {
          	    // The paraphrase is popped here on the non-speculative path that reaches the end
          	    // of the rule.
          	    paraphrases.Pop();

        }

    	}
        catch (RecognitionException re)
    	{

    	    // Recognition errors are not recovered locally; they are turned into a
    	    // ParsingException carrying the formatted message and the offending token.
    	    string errmesg = GetErrorMessage(re, tokenNames);
    	    throw new ParsingException(errmesg, re.Token);

    	}
    	finally
    	{
        	if (state.backtracking > 0) 
        	{
        	    // While backtracking, the outcome of rule 27 at the entry index is recorded
        	    // whether it succeeded or failed, so a repeated speculative attempt at the same
        	    // index is answered by AlreadyParsedRule.
        	    Memoize(input, 27, interleaveExpr_StartIndex);

        	}
        }
        return retval;
    }
    
    /// <summary>
    /// Return scope for paralDef; it has the same cast-on-set behaviour as the interleaveExpr
    /// scope.
    /// </summary>
    public class paralDef_return : TreeRuleReturnScope {
        private CommonTree tree;
        override public object Tree {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };
    
    // $ANTLR start "paralDef"
    public WSTreeParser.paralDef_return paralDef() {
    	WSTreeParser.paralDef_return retval = new WSTreeParser.paralDef_return();
    	retval.Start = input.LT(1);
    	int paralDef_StartIndex = input.Index();
    	CommonTree root_0 = null;

    	IToken ID76 = null;
    	IToken char_literal77 = null;
    	IToken char_literal78 = null;
    	IToken char_literal79 = null;
    	IToken char_literal80 = null;
    	IToken ID81 = null;
    	IToken char_literal82 = null;
    	IToken char_literal83 = null;
    	IToken char_literal84 = null;
    	IToken char_literal85 = null;
    	WSTreeParser.additiveExpression_return ff = default(WSTreeParser.additiveExpression_return);

    	WSTreeParser.additiveExpression_return tt = default(WSTreeParser.additiveExpression_return);

    	WSTreeParser.additiveExpression_return int1 = default(WSTreeParser.additiveExpression_return);

    	WSTreeParser.additiveExpression_return int2 = default(WSTreeParser.additiveExpression_return);

    	RewriteRuleTokenStream stream_94 = new RewriteRuleTokenStream(adaptor,"token 94");
    	RewriteRuleTokenStream stream_43 = new RewriteRuleTokenStream(adaptor,"token 43");
    	RewriteRuleTokenStream stream_93 = new RewriteRuleTokenStream(adaptor,"token 93");
    	RewriteRuleTokenStream stream_44 = new RewriteRuleTokenStream(adaptor,"token 44");
    	RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
    	RewriteRuleTokenStream stream_86 = new RewriteRuleTokenStream(adaptor,"token 86");
    	RewriteRuleSubtreeStream stream_additiveExpression = new RewriteRuleSubtreeStream(adaptor,"rule additiveExpression");
    	try 
    	{
    	// This is the memo check for rule 28. It is consulted only during speculative parses, like
    	// the one synpred78 starts.
    	if (state.backtracking > 0 && AlreadyParsedRule(input, 28)) 
    	{
    		return retval; 
    	}
    	// Decision 18: both alternatives begin with ID 93 43 additiveExpression, so lookahead
    	// cannot separate them. synpred78 speculatively tries the list form, and if that fails the
    	// pair form is chosen. A first token other than ID is an error.
    	int alt18 = 2;
    	int LA18_0 = input.LA(1);

    	if ( (LA18_0 == ID) )
    	{
    	    int LA18_1 = input.LA(2);

    	    if ( (synpred78_WSTree()) )
    	    {
    	        alt18 = 1;
    	    }
    	    else
    	    {
    	        alt18 = 2;
    	    }
    	}
    	else 
    	{
    	    if (state.backtracking > 0) {state.failed = true; return retval;}
    	    NoViableAltException nvae_d18s0 =
    	        new NoViableAltException("", 43, 0, input);

    	    throw nvae_d18s0;
    	}
    	switch (alt18) 
    	{
    	    case 1 :
    	        {
    	        	// The list form matches ID, 93, 43 and a first expression, which is kept in
    	        	// ff.
    	        	ID76=(IToken)Match(input,ID,FOLLOW_ID_in_paralDef1692); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) 
    	        	stream_ID.Add(ID76);

    	        	char_literal77=(IToken)Match(input,93,FOLLOW_93_in_paralDef1694); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) 
    	        	stream_93.Add(char_literal77);

    	        	char_literal78=(IToken)Match(input,43,FOLLOW_43_in_paralDef1696); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) 
    	        	stream_43.Add(char_literal78);

    	        	this.PushFollow(FOLLOW_additiveExpression_in_paralDef1698);
    	        	ff = this.additiveExpression();
    	        	state.followingStackPointer--;
    	        	if (state.failed) return retval;
    	        	if ( state.backtracking == 0 ) stream_additiveExpression.Add(ff.Tree);
    	        	// Zero or more further expressions follow, each introduced by token 86. For
    	        	// example, ID 93 43 1 86 2 86 3 44 collects the three expressions 1, 2 and 3.
    	        	while (true)
    	        	{
    	        	    int alt14 = 2;
    	        	    int LA14_0 = input.LA(1);

    	        	    if ( (LA14_0 == 86) )
    	        	    {
    	        	        alt14 = 1;
    	        	    }

    	        	    if (alt14 != 1) break;

    	        	    char_literal79=(IToken)Match(input,86,FOLLOW_86_in_paralDef1701); if (state.failed) return retval; 
    	        	    if ( state.backtracking == 0 ) 
    	        	    stream_86.Add(char_literal79);

    	        	    this.PushFollow(FOLLOW_additiveExpression_in_paralDef1703);
    	        	    tt = this.additiveExpression();
    	        	    state.followingStackPointer--;
    	        	    if (state.failed) return retval;
    	        	    if ( state.backtracking == 0 ) stream_additiveExpression.Add(tt.Tree);
    	        	}

    	        	char_literal80=(IToken)Match(input,44,FOLLOW_44_in_paralDef1708); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) 
    	        	stream_44.Add(char_literal80);

    	        		if ( state.backtracking == 0 )
    	        		{
    	        		// AST REWRITE
    	        		retval.Tree = root_0;
    	        		RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	        		root_0 = (CommonTree)adaptor.GetNilNode();
    	        		{
    	        		    {
    	        		    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	        		    // PARADEF_NODE gets the ID as its first child, then every collected
    	        		    // expression in source order, e.g. (PARADEF_NODE ID 1 2 3). The tokens
    	        		    // 93, 43, 86 and 44 are dropped from the tree.
    	        		    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PARADEF_NODE, "PARADEF_NODE"), root_1);

    	        		    adaptor.AddChild(root_1, stream_ID.NextNode());
    	        		    if ( !(stream_additiveExpression.HasNext()) ) {
    	        		        throw new RewriteEarlyExitException();
    	        		    }
    	        		    while ( stream_additiveExpression.HasNext() )
    	        		    {
    	        		        adaptor.AddChild(root_1, stream_additiveExpression.NextTree());

    	        		    }
    	        		    // Reset rewinds the expression stream once all of its entries have
    	        		    // been added.
    	        		    stream_additiveExpression.Reset();

    	        		    adaptor.AddChild(root_0, root_1);
    	        		    }

    	        		}

    	        		retval.Tree = root_0;
    	        		}
    	        }
    	        break;
    	    case 2 :
    	        {
    	        	// The pair form has exactly two expressions separated by token 94 and closed
    	        	// by 44, e.g. ID 93 43 1 94 5 44.
    	        	ID81=(IToken)Match(input,ID,FOLLOW_ID_in_paralDef1725); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) 
    	        	stream_ID.Add(ID81);

    	        	char_literal82=(IToken)Match(input,93,FOLLOW_93_in_paralDef1727); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) 
    	        	stream_93.Add(char_literal82);

    	        	char_literal83=(IToken)Match(input,43,FOLLOW_43_in_paralDef1729); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) 
    	        	stream_43.Add(char_literal83);

    	        	this.PushFollow(FOLLOW_additiveExpression_in_paralDef1733);
    	        	int1 = this.additiveExpression();
    	        	state.followingStackPointer--;
    	        	if (state.failed) return retval;
    	        	if ( state.backtracking == 0 ) stream_additiveExpression.Add(int1.Tree);
    	        	char_literal84=(IToken)Match(input,94,FOLLOW_94_in_paralDef1735); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) 
    	        	stream_94.Add(char_literal84);

    	        	this.PushFollow(FOLLOW_additiveExpression_in_paralDef1739);
    	        	int2 = this.additiveExpression();
    	        	state.followingStackPointer--;
    	        	if (state.failed) return retval;
    	        	if ( state.backtracking == 0 ) stream_additiveExpression.Add(int2.Tree);
    	        	char_literal85=(IToken)Match(input,44,FOLLOW_44_in_paralDef1742); if (state.failed) return retval; 
    	        	if ( state.backtracking == 0 ) 
    	        	stream_44.Add(char_literal85);

    	        		if ( state.backtracking == 0 )
    	        		{
    	        		// AST REWRITE
    	        		retval.Tree = root_0;
    	        		// int1 and int2 get separate streams so that each lands in a fixed child
    	        		// position rather than in a variable-length list.
    	        		RewriteRuleSubtreeStream stream_int2 = new RewriteRuleSubtreeStream(adaptor, "rule int2", int2!=null ? int2.Tree : null);
    	        		RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
    	        		RewriteRuleSubtreeStream stream_int1 = new RewriteRuleSubtreeStream(adaptor, "rule int1", int1!=null ? int1.Tree : null);

    	        		root_0 = (CommonTree)adaptor.GetNilNode();
    	        		{
    	        		    {
    	        		    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	        		    // The resulting shape is (PARADEF1_NODE ID int1 int2), so consumers
    	        		    // can read the two bounds by child index 1 and 2.
    	        		    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PARADEF1_NODE, "PARADEF1_NODE"), root_1);

    	        		    adaptor.AddChild(root_1, stream_ID.NextNode());
    	        		    adaptor.AddChild(root_1, stream_int1.NextTree());
    	        		    adaptor.AddChild(root_1, stream_int2.NextTree());

    	        		    adaptor.AddChild(root_0, root_1);
    	        		    }

    	        		}

    	        		retval.Tree = root_0;
    	        		}
    	        }
    	        break;
    	}
        // Stop is the final token 44 of whichever form matched.
        retval.Stop = input.LT(-1);

        if ( state.backtracking == 0 )
        {    	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
        adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
    	}
        catch (RecognitionException re)
    	{

    	    // As in interleaveExpr, a recognition error becomes a ParsingException and is not
    	    // recovered here.
    	    string errmesg = GetErrorMessage(re, tokenNames);
    	    throw new ParsingException(errmesg, re.Token);

    	}
    	finally
    	{
        	if (state.backtracking > 0) 
        	{
        	    // The speculative outcome for rule 28 is recorded at the entry index, so repeated
        	    // predicate checks do not re-parse the same ID-led input.
        	    Memoize(input, 28, paralDef_StartIndex);

        	}
        }
        // After a speculative pass, the returned scope has Start and Stop set but no tree; callers
        // use only state.failed in that case.
        return retval;
    }
   
} 
}
