/*
 * Parses else clauses and while loops into ANTLR trees for the partial NCCompTreeParser class.
 * Each method reads tokens from the shared input stream and picks one of two forms. The short form
 * is a single funcBlockExpr; the long form is a braced list of one or more of them. The matched
 * pieces are rewritten into a subtree under a SHORT or LONG imaginary node. Trees are built only
 * when the shared state is not backtracking; during speculative passes the methods report failure
 * through state.failed and memoize outcomes by rule index. Recognition errors leave both methods
 * as NCParsingException carrying FileName.
 */
using System;
using Antlr.Runtime;
using IList = System.Collections.IList;
using ArrayList = System.Collections.ArrayList;
using ConditionalAttribute = System.Diagnostics.ConditionalAttribute;
using OBLAVIK.NC.LTS.NCException;

using Antlr.Runtime.Tree;


using System.Collections.Generic;
using IDictionary = System.Collections.IDictionary;
using Hashtable = System.Collections.Hashtable;
namespace OBLAVIK.NC.LTS.Parser{
public partial class NCCompTreeParser : Antlr.Runtime.Parser {

    // $ANTLR start elseExpr
    // elseExpr : ( 'else' f1= funcBlockExpr -> ^( ELSE_EXPR_SHORT_NODE $f1 ) | 'else' '{' (f2+= funcBlockExpr )+ '}' -> ^( ELSE_EXPR_LONG_NODE ( $f2)+ ) );
    public NCCompTreeParser.elseExpr_return elseExpr()
    {   
        // The return object carries the Start and Stop tokens and the finished Tree. On an early
        // return through state.failed no rewritten tree has been attached, so callers check
        // state.failed before using it.
        NCCompTreeParser.elseExpr_return retval = new NCCompTreeParser.elseExpr_return();
        retval.Start = input.LT(1);
        // Token index where the rule began; the finally block memoizes rule 23 against it, so a
        // later speculative attempt at the same position can skip re-parsing.
        int elseExpr_StartIndex = input.Index();
        Antlr.Runtime.Tree.CommonTree root_0 = null;

        Antlr.Runtime.IToken string_literal97 = null;
        Antlr.Runtime.IToken string_literal98 = null;
        Antlr.Runtime.IToken string_literal99 = null;
        Antlr.Runtime.IToken char_literal100 = null;
        // Collects the tree of every block matched in the long form, in source order; it stays
        // null in the short form.
        IList list_f2 = null;
        NCCompTreeParser.funcBlockExpr_return f1 = default(NCCompTreeParser.funcBlockExpr_return);

        NCCompTreeParser.funcBlockExpr_return f2 = default(NCCompTreeParser.funcBlockExpr_return);

        f2 = null;
        // These streams buffer matched tokens and subtrees for the rewrite below, and they are
        // filled only when not backtracking.
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_65 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor,"token 65");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_64 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor,"token 64");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_87 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor,"token 87");
        Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_funcBlockExpr = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor,"rule funcBlockExpr");
          // Pushes a context phrase onto the shared paraphrases stack; it is popped only after a
          // non-backtracking success at the end of the try block.
          paraphrases.Push(" in else expr");
        try 
    	{
    	    // While speculating, a rule already tried at this input index is not parsed again; the
    	    // memoized outcome decides whether the caller sees success or failure.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 23) ) 
    	    {
    	    	return retval; 
    	    }
            int alt42 = 2;
            // Both alternatives begin with the same keyword, so a prediction DFA looks past it to
            // choose between a bare block (1) and the braced list (2).
            alt42 = dfa42.Predict(input);
            switch ( alt42 ) 
            {
            	case 1 :
            	    // 'else' f1= funcBlockExpr
            	    {
            	    	// Match returns the consumed token. During backtracking a mismatch sets
            	    	// state.failed instead of throwing, which is why each call is followed by
            	    	// a failure check.
            	    	string_literal97 = (Antlr.Runtime.IToken)Match(input,87,FOLLOW_87_in_elseExpr1811); if (state.failed) return retval; 
            	    	if ( (state.backtracking == 0) ) stream_87.Add(string_literal97);

            	    	// PushFollow records the follow set for error reporting inside
            	    	// funcBlockExpr, and the pointer decrement afterwards pops it again; the
            	    	// two must stay paired.
            	    	PushFollow(FOLLOW_funcBlockExpr_in_elseExpr1815);
            	    	f1 = funcBlockExpr();
            	    	state.followingStackPointer--;
            	    	if (state.failed) return retval;
            	    	// Only non-speculative parses feed the subtree stream, because no tree is
            	    	// built while backtracking.
            	    	if ( (state.backtracking == 0) ) stream_funcBlockExpr.Add(f1.Tree);


            	    	// AST REWRITE
            	    	// elements:          f1
            	    	// token labels:      
            	    	// rule labels:       retval, f1
            	    	// token list labels: 
            	    	// rule list labels:  
            	    	// wildcard labels: 
            	    	if ( (state.backtracking == 0) ) {
            	    	retval.Tree = root_0;
            	    	Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_retval = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	    	Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_f1 = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor, "rule f1", f1!=null ? f1.Tree : null);

            	    	// A nil root acts as a list holder whose single child is the
            	    	// ELSE_EXPR_SHORT_NODE subtree; for example "else x" yields
            	    	// ^(ELSE_EXPR_SHORT_NODE x).
            	    	root_0 = (CommonTree)adaptor.GetNilNode();
            	    	// -> ^( ELSE_EXPR_SHORT_NODE $f1 )
            	    	{
            	    	    {
            	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    	    // BecomeRoot makes the new imaginary node the root of the still empty
            	    	    // nil list, so the block tree added next becomes its only child.
            	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(ELSE_EXPR_SHORT_NODE, "ELSE_EXPR_SHORT_NODE"), root_1);

            	    	    adaptor.AddChild(root_1, stream_f1.NextTree());

            	    	    adaptor.AddChild(root_0, root_1);
            	    	    }

            	    	}

            	    	retval.Tree = root_0;retval.Tree = root_0;}
            	    }
            	    break;
            	case 2 :
            	    // 'else' '{' (f2+= funcBlockExpr )+ '}'
            	    {
            	    	string_literal98 = (Antlr.Runtime.IToken)Match(input,87,FOLLOW_87_in_elseExpr1876); if (state.failed) return retval; 
            	    	if ( (state.backtracking == 0) ) stream_87.Add(string_literal98);

            	    	// The long form needs the opening brace after the keyword; the blocks
            	    	// inside are then gathered until a token appears that cannot begin a
            	    	// funcBlockExpr.
            	    	string_literal99 = (Antlr.Runtime.IToken)Match(input,64,FOLLOW_64_in_elseExpr1878); if (state.failed) return retval; 
            	    	if ( (state.backtracking == 0) ) stream_64.Add(string_literal99);

            	    	// (f2+= funcBlockExpr )+
            	    	int cnt41 = 0;
            	    	do 
            	    	{
            	    	    int alt41 = 2;
            	    	    int LA41_0 = input.LA(1);
            	    	    // This is the set of tokens that can start a funcBlockExpr. Seeing one
            	    	    // means another block follows; any other token, normally the closing
            	    	    // brace, ends the loop.
            	    	    if ( (LA41_0 == 54 || LA41_0 == 75 || (LA41_0 >= 82 && LA41_0 <= 86) || (LA41_0 >= 88 && LA41_0 <= 89) || (LA41_0 >= 100 && LA41_0 <= 106)) )
            	    	    {
            	    	        alt41 = 1;
            	    	    }


            	    	    if ( alt41 == 1 )
            	    	    {
            	    	    	PushFollow(FOLLOW_funcBlockExpr_in_elseExpr1883);
            	    	    	f2 = funcBlockExpr();
            	    	    	state.followingStackPointer--;
            	    	    	if (state.failed) return retval;
            	    	    	if ( (state.backtracking == 0) ) stream_funcBlockExpr.Add(f2.Tree);
            	    	    	// The list is created lazily, so it is non-null only once at least
            	    	    	// one block has been parsed.
            	    	    	if (list_f2 == null) list_f2 = new ArrayList();
            	    	    	list_f2.Add(f2.Tree);
            	    	    }
            	    	    else
            	    	    {
            	    	        // At least one block is required. For "else { a b }" cnt41 goes 0,
            	    	        // 1, 2, then the closing brace breaks the loop. For "else { }"
            	    	        // cnt41 is still 0, so a speculative parse fails quietly and a
            	    	        // real parse throws EarlyExitException.
            	    	        if ( cnt41 >= 1 ) break;
            	    	        if ((state.backtracking > 0)) {state.failed = true; return retval;}
            	    	        EarlyExitException eee =
            	    	            new EarlyExitException(PROVIDE_LIST_NODE, input);
            	    	        throw eee;
            	    	    }
            	    	    cnt41++;
            	    	} while (true);

            	    	// If the token that stopped the loop is not the closing brace, this Match
            	    	// fails and the error is reported here.
            	    	char_literal100 = (Antlr.Runtime.IToken)Match(input,65,FOLLOW_65_in_elseExpr1887); if (state.failed) return retval; 
            	    	if ( (state.backtracking == 0) ) stream_65.Add(char_literal100);



            	    	// AST REWRITE
            	    	// elements:          f2
            	    	// token labels:      
            	    	// rule labels:       retval
            	    	// token list labels: 
            	    	// rule list labels:  f2
            	    	// wildcard labels: 
            	    	if ( (state.backtracking == 0) ) {
            	    	retval.Tree = root_0;
            	    	Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_retval = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	    	// The long-form stream is built from list_f2, so the LONG node receives
            	    	// exactly the trees gathered in the loop, in their order.
            	    	Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_f2 = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor, "token f2", list_f2);

            	    	root_0 = (CommonTree)adaptor.GetNilNode();
            	    	// -> ^( ELSE_EXPR_LONG_NODE ( $f2)+ )
            	    	{
            	    	    {
            	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(ELSE_EXPR_LONG_NODE, "ELSE_EXPR_LONG_NODE"), root_1);

            	    	    // The (...)+ rewrite needs at least one element; an empty stream
            	    	    // aborts the rewrite with RewriteEarlyExitException.
            	    	    if ( !(stream_f2.HasNext()) ) {
            	    	        throw new Antlr.Runtime.Tree.RewriteEarlyExitException();
            	    	    }
            	    	    // Each collected block is appended as a child in order, so "else { a b
            	    	    // c }" becomes ^(ELSE_EXPR_LONG_NODE a b c).
            	    	    while ( stream_f2.HasNext() )
            	    	    {
            	    	        adaptor.AddChild(root_1, stream_f2.NextTree());

            	    	    }
            	    	    // Reset rewinds the stream cursor after its elements have been
            	    	    // drained.
            	    	    stream_f2.Reset();

            	    	    adaptor.AddChild(root_0, root_1);
            	    	    }

            	    	}

            	    	retval.Tree = root_0;retval.Tree = root_0;}
            	    }
            	    break;

            }
            // LT(-1) is the last token the rule consumed: the closing brace in the long form, or
            // the block's final token in the short form.
            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( (state.backtracking == 0) ) {
                   paraphrases.Pop();
            }
    	}
        catch (RecognitionException re)
        {
              // Any RecognitionException that escapes, such as a mismatch or early exit outside
              // backtracking, becomes an NCParsingException whose message starts with a newline
              // and which names FileName.
              string errorMsg = GetErrorMessage(re, tokenNames);
              throw new NCParsingException("\n" + errorMsg, FileName);
        }
        finally 
    	{
            // Records whether this speculative attempt at the start index succeeded; being in
            // finally, it also runs when an exception leaves the try block.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 23, elseExpr_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end elseExpr

    // $ANTLR start whileExpr
    // whileExpr : ( 'while' '(' m1= mathExpr ')' f1= funcBlockExpr -> ^( WHILE_EXPR_SHORT_NODE $m1 $f1) | 'while' '(' m2= mathExpr ')' '{' (f2+= funcBlockExpr )+ '}' -> ^( WHILE_EXPR_LONG_NODE $m2 ( $f2)+ ) );
    public NCCompTreeParser.whileExpr_return whileExpr()
    {   
        // Same contract as elseExpr: Start and Stop bound the matched tokens, and Tree holds the
        // rewritten subtree only after a non-backtracking success.
        NCCompTreeParser.whileExpr_return retval = new NCCompTreeParser.whileExpr_return();
        retval.Start = input.LT(1);
        // Start index under which rule 24 is memoized in the finally block.
        int whileExpr_StartIndex = input.Index();
        Antlr.Runtime.Tree.CommonTree root_0 = null;

        Antlr.Runtime.IToken string_literal101 = null;
        Antlr.Runtime.IToken char_literal102 = null;
        Antlr.Runtime.IToken char_literal103 = null;
        Antlr.Runtime.IToken string_literal104 = null;
        Antlr.Runtime.IToken char_literal105 = null;
        Antlr.Runtime.IToken char_literal106 = null;
        Antlr.Runtime.IToken char_literal107 = null;
        Antlr.Runtime.IToken char_literal108 = null;
        // Trees of the braced body blocks, collected in order; null in the short form.
        IList list_f2 = null;
        NCCompTreeParser.mathExpr_return m1 = default(NCCompTreeParser.mathExpr_return);

        NCCompTreeParser.funcBlockExpr_return f1 = default(NCCompTreeParser.funcBlockExpr_return);

        NCCompTreeParser.mathExpr_return m2 = default(NCCompTreeParser.mathExpr_return);

        NCCompTreeParser.funcBlockExpr_return f2 = default(NCCompTreeParser.funcBlockExpr_return);

        f2 = null;
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_65 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor,"token 65");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_64 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor,"token 64");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_62 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor,"token 62");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_63 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor,"token 63");
        Antlr.Runtime.Tree.RewriteRuleTokenStream stream_88 = new Antlr.Runtime.Tree.RewriteRuleTokenStream(adaptor,"token 88");
        Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_mathExpr = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor,"rule mathExpr");
        Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_funcBlockExpr = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor,"rule funcBlockExpr");
          // Pushes the while context phrase, popped only after a non-backtracking success.
          paraphrases.Push(" in while expr");
        try 
    	{
    	    // During speculation a memoized result for rule 24 at this index short-circuits the
    	    // parse.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 24) ) 
    	    {
    	    	return retval; 
    	    }
            int alt46 = 2;
            int LA46_0 = input.LA(1);

            // Both alternatives share the keyword, the parenthesised condition and the closing
            // parenthesis, so after checking the first token the choice is made by syntactic
            // predicates that trial-parse each form.
            if ( (LA46_0 == 88) )
            {
                int LA46_1 = input.LA(2);

                // The short form is tried first and the long form only if that fails. If both
                // fail, the result is a NoViableAltException in a real parse or a quiet failure
                // while backtracking.
                if ( (synpred5_NCCompTree()) )
                {
                    alt46 = 1;
                }
                else if ( (synpred6_NCCompTree()) )
                {
                    alt46 = 2;
                }
                else 
                {
                    if ((state.backtracking > 0)) {state.failed = true; return retval;}
                    NoViableAltException nvae_d46s1 =
                        new NoViableAltException("", 44, 1, input);

                    throw nvae_d46s1;
                }
            }
            else 
            {
                // A first token other than the one both alternatives require means neither form
                // can apply.
                if ((state.backtracking > 0)) {state.failed = true; return retval;}
                NoViableAltException nvae_d46s0 =
                    new NoViableAltException("", 44, 0, input);

                throw nvae_d46s0;
            }
            switch (alt46) 
            {
            	case 1 :
            	    // 'while' '(' m1= mathExpr ')' f1= funcBlockExpr
            	    {
            	    	string_literal101 = (Antlr.Runtime.IToken)Match(input,88,FOLLOW_88_in_whileExpr1979); if (state.failed) return retval; 
            	    	if ( (state.backtracking == 0) ) stream_88.Add(string_literal101);

            	    	char_literal102 = (Antlr.Runtime.IToken)Match(input,62,FOLLOW_62_in_whileExpr1981); if (state.failed) return retval; 
            	    	if ( (state.backtracking == 0) ) stream_62.Add(char_literal102);

            	    	// The condition between the parentheses is parsed by mathExpr, and its
            	    	// tree becomes the first child of the WHILE node.
            	    	PushFollow(FOLLOW_mathExpr_in_whileExpr1985);
            	    	m1 = mathExpr();
            	    	state.followingStackPointer--;
            	    	if (state.failed) return retval;
            	    	if ( (state.backtracking == 0) ) stream_mathExpr.Add(m1.Tree);
            	    	char_literal103 = (Antlr.Runtime.IToken)Match(input,63,FOLLOW_63_in_whileExpr1987); if (state.failed) return retval; 
            	    	if ( (state.backtracking == 0) ) stream_63.Add(char_literal103);

            	    	PushFollow(FOLLOW_funcBlockExpr_in_whileExpr1991);
            	    	f1 = funcBlockExpr();
            	    	state.followingStackPointer--;
            	    	if (state.failed) return retval;
            	    	if ( (state.backtracking == 0) ) stream_funcBlockExpr.Add(f1.Tree);


            	    	// AST REWRITE
            	    	// elements:          m1, f1
            	    	// token labels:      
            	    	// rule labels:       retval, m1, f1
            	    	// token list labels: 
            	    	// rule list labels:  
            	    	// wildcard labels: 
            	    	if ( (state.backtracking == 0) ) {
            	    	retval.Tree = root_0;
            	    	Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_retval = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	    	Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_m1 = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor, "rule m1", m1!=null ? m1.Tree : null);
            	    	Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_f1 = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor, "rule f1", f1!=null ? f1.Tree : null);

            	    	root_0 = (CommonTree)adaptor.GetNilNode();
            	    	// -> ^( WHILE_EXPR_SHORT_NODE $m1 $f1)
            	    	{
            	    	    {
            	    	    // Condition first, then body, so "while (c) b" yields
            	    	    // ^(WHILE_EXPR_SHORT_NODE c b).
            	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(WHILE_EXPR_SHORT_NODE, "WHILE_EXPR_SHORT_NODE"), root_1);

            	    	    adaptor.AddChild(root_1, stream_m1.NextTree());
            	    	    adaptor.AddChild(root_1, stream_f1.NextTree());

            	    	    adaptor.AddChild(root_0, root_1);
            	    	    }

            	    	}

            	    	retval.Tree = root_0;retval.Tree = root_0;}
            	    }
            	    break;
            	case 2 :
            	    // 'while' '(' m2= mathExpr ')' '{' (f2+= funcBlockExpr )+ '}'
            	    {
            	    	string_literal104 = (Antlr.Runtime.IToken)Match(input,88,FOLLOW_88_in_whileExpr2041); if (state.failed) return retval; 
            	    	if ( (state.backtracking == 0) ) stream_88.Add(string_literal104);

            	    	char_literal105 = (Antlr.Runtime.IToken)Match(input,62,FOLLOW_62_in_whileExpr2043); if (state.failed) return retval; 
            	    	if ( (state.backtracking == 0) ) stream_62.Add(char_literal105);

            	    	PushFollow(FOLLOW_mathExpr_in_whileExpr2047);
            	    	m2 = mathExpr();
            	    	state.followingStackPointer--;
            	    	if (state.failed) return retval;
            	    	if ( (state.backtracking == 0) ) stream_mathExpr.Add(m2.Tree);
            	    	char_literal106 = (Antlr.Runtime.IToken)Match(input,63,FOLLOW_63_in_whileExpr2049); if (state.failed) return retval; 
            	    	if ( (state.backtracking == 0) ) stream_63.Add(char_literal106);

            	    	// In the long form an opening brace must follow the closing parenthesis
            	    	// before the body blocks.
            	    	char_literal107 = (Antlr.Runtime.IToken)Match(input,64,FOLLOW_64_in_whileExpr2051); if (state.failed) return retval; 
            	    	if ( (state.backtracking == 0) ) stream_64.Add(char_literal107);

            	    	// (f2+= funcBlockExpr )+
            	    	int cnt45 = 0;
            	    	do 
            	    	{
            	    	    int alt45 = 2;
            	    	    int LA45_0 = input.LA(1);
            	    	    // The same funcBlockExpr start set as in elseExpr decides whether
            	    	    // another body block follows.
            	    	    if ( (LA45_0 == 54 || LA45_0 == 75 || (LA45_0 >= 82 && LA45_0 <= 86) || (LA45_0 >= 88 && LA45_0 <= 89) || (LA45_0 >= 100 && LA45_0 <= 106)) )
            	    	    {
            	    	        alt45 = 1;
            	    	    }


            	    	    if ( alt45 == 1 )
            	    	    {
            	    	    	PushFollow(FOLLOW_funcBlockExpr_in_whileExpr2056);
            	    	    	f2 = funcBlockExpr();
            	    	    	state.followingStackPointer--;
            	    	    	if (state.failed) return retval;
            	    	    	if ( (state.backtracking == 0) ) stream_funcBlockExpr.Add(f2.Tree);
            	    	    	if (list_f2 == null) list_f2 = new ArrayList();
            	    	    	list_f2.Add(f2.Tree);
            	    	    }
            	    	    else
            	    	    {
            	    	        // At least one body block is required. "while (c) { }" leaves
            	    	        // cnt45 at 0, which fails quietly while backtracking and throws
            	    	        // EarlyExitException otherwise. With two blocks cnt45 reaches 2
            	    	        // before the brace ends the loop.
            	    	        if ( cnt45 >= 1 ) break;
            	    	        if ((state.backtracking > 0)) {state.failed = true; return retval;}
            	    	        EarlyExitException eee =
            	    	            new EarlyExitException(IF_EXPR_SHORT_NODE, input);
            	    	        throw eee;
            	    	    }
            	    	    cnt45++;
            	    	} while (true);

            	    	// Matches the closing brace; any other token that stopped the loop makes
            	    	// this Match fail.
            	    	char_literal108 = (Antlr.Runtime.IToken)Match(input,65,FOLLOW_65_in_whileExpr2060); if (state.failed) return retval; 
            	    	if ( (state.backtracking == 0) ) stream_65.Add(char_literal108);



            	    	// AST REWRITE
            	    	// elements:          m2, f2
            	    	// token labels:      
            	    	// rule labels:       retval
            	    	// token list labels: 
            	    	// rule list labels:  f2
            	    	// wildcard labels: 
            	    	if ( (state.backtracking == 0) ) {
            	    	retval.Tree = root_0;
            	    	Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_retval = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	    	Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_m2 = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor, "rule m2", m2!=null ? m2.Tree : null);
            	    	// Fed from list_f2 so the body blocks keep their source order under the
            	    	// LONG node.
            	    	Antlr.Runtime.Tree.RewriteRuleSubtreeStream stream_f2 = new Antlr.Runtime.Tree.RewriteRuleSubtreeStream(adaptor, "token f2", list_f2);

            	    	root_0 = (CommonTree)adaptor.GetNilNode();
            	    	// -> ^( WHILE_EXPR_LONG_NODE $m2 ( $f2)+ )
            	    	{
            	    	    {
            	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(WHILE_EXPR_LONG_NODE, "WHILE_EXPR_LONG_NODE"), root_1);

            	    	    // The condition goes in before the blocks, so "while (c) { a b }"
            	    	    // becomes ^(WHILE_EXPR_LONG_NODE c a b).
            	    	    adaptor.AddChild(root_1, stream_m2.NextTree());
            	    	    if ( !(stream_f2.HasNext()) ) {
            	    	        throw new Antlr.Runtime.Tree.RewriteEarlyExitException();
            	    	    }
            	    	    while ( stream_f2.HasNext() )
            	    	    {
            	    	        adaptor.AddChild(root_1, stream_f2.NextTree());

            	    	    }
            	    	    stream_f2.Reset();

            	    	    adaptor.AddChild(root_0, root_1);
            	    	    }

            	    	}

            	    	retval.Tree = root_0;retval.Tree = root_0;}
            	    }
            	    break;

            }
            // Stop is the last consumed token, either the closing brace or the end of the single
            // body block.
            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( (state.backtracking == 0) ) {
                   paraphrases.Pop();
            }
    	}
        catch (RecognitionException re)
        {
              // Escaping recognition errors are rethrown as NCParsingException with a leading
              // newline and FileName.
              string errorMsg = GetErrorMessage(re, tokenNames);
              throw new NCParsingException("\n" + errorMsg, FileName);
        }
        finally 
    	{
            // Memoizes rule 24 at the start index only during speculative parses.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 24, whileExpr_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end whileExpr

}
}
