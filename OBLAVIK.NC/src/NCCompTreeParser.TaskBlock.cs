/*
 * Parses two forms of a task construct from the token stream into CommonTree nodes: a full task
 * with a body of function blocks becomes a TASK_NODE, and a body-less form becomes a
 * TASK_DECLAR_NODE. Both rules begin with the same five tokens and differ from the sixth token on,
 * so telling them apart needs lookahead past the name and parentheses. Both follow one pattern on
 * the shared parser state. Each pushes a phrase onto paraphrases and consults the memo when
 * backtracking. Each then matches tokens, builds a tree only when backtracking is zero, and
 * memoizes its outcome in finally. Any RecognitionException leaves as an NCParsingException
 * carrying FileName.
 */
#pragma warning disable 168, 219
#pragma warning disable 162

using System;
using System.Collections.Generic;
using Antlr;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using Antlr.Runtime.Tree;
        using OBLAVIK.NC.LTS.NCException;

public partial class NCCompTreeParser : Parser
{
    /// <summary>
    /// Carries the rule's Start and Stop tokens plus its output tree; the Tree setter casts to
    /// CommonTree, so assigning any other node type throws InvalidCastException.
    /// </summary>
    public class taskBlockExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "taskBlockExpr"
    // taskBlockExpr : 'task' 'proc' VAR '(' ')' '{' ( funcBlockExpr )* '}' -> ^( TASK_NODE VAR ( funcBlockExpr )* ) ;
    public NCCompTreeParser.taskBlockExpr_return taskBlockExpr() // throws RecognitionException [1]
    {   
        // Start is taken before any token is consumed, and the start index is kept so that finally
        // can memoize this rule under the position where it began.
        NCCompTreeParser.taskBlockExpr_return retval = new NCCompTreeParser.taskBlockExpr_return();
        retval.Start = input.LT(1);
        int taskBlockExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal118 = null;
        IToken string_literal119 = null;
        IToken VAR120 = null;
        IToken char_literal121 = null;
        IToken char_literal122 = null;
        IToken char_literal123 = null;
        IToken char_literal125 = null;
        // Collects each parsed funcBlockExpr tree in body order; it stays null until the first
        // function block is parsed.
        IList list_funcBlockExpr = null;
        NCCompTreeParser.funcBlockExpr_return funcBlockExpr124 = default(NCCompTreeParser.funcBlockExpr_return);

        // Rewrite streams are created fresh on each call and are only filled when backtracking is
        // zero.
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");
        RewriteRuleTokenStream stream_82 = new RewriteRuleTokenStream(adaptor,"token 82");
        RewriteRuleTokenStream stream_64 = new RewriteRuleTokenStream(adaptor,"token 64");
        RewriteRuleTokenStream stream_65 = new RewriteRuleTokenStream(adaptor,"token 65");
        RewriteRuleTokenStream stream_62 = new RewriteRuleTokenStream(adaptor,"token 62");
        RewriteRuleTokenStream stream_63 = new RewriteRuleTokenStream(adaptor,"token 63");
        RewriteRuleTokenStream stream_81 = new RewriteRuleTokenStream(adaptor,"token 81");
        RewriteRuleSubtreeStream stream_funcBlockExpr = new RewriteRuleSubtreeStream(adaptor,"rule funcBlockExpr");

        	// Pushes a context phrase onto the shared paraphrases stack; the matching Pop below
        	// runs only outside backtracking.
        	paraphrases.Push(" in task implementation expression");

        try 
    	{
    	    // While backtracking, a rule already recorded in the memo at this index is not parsed
    	    // again: AlreadyParsedRule skips ahead or marks failure, and the rule returns at once.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 16) ) 
    	    {
    	    	return retval; 
    	    }


    	    {
    	    	// Matches the leading tokens in the order given by the rule comment. During
    	    	// backtracking a mismatch sets state.failed, and each step returns immediately
    	    	// rather than continuing.
    	    	string_literal118 = (IToken)Match(input,81,FOLLOW_81_in_taskBlockExpr1270); if (state.failed) return retval; 
    	    	if ( state.backtracking == 0 ) stream_81.Add(string_literal118);

    	    	string_literal119 = (IToken)Match(input,82,FOLLOW_82_in_taskBlockExpr1272); if (state.failed) return retval; 
    	    	if ( state.backtracking == 0 ) stream_82.Add(string_literal119);

    	    	VAR120 = (IToken)Match(input,VAR,FOLLOW_VAR_in_taskBlockExpr1276); if (state.failed) return retval; 
    	    	if ( state.backtracking == 0 ) stream_VAR.Add(VAR120);

    	    	char_literal121 = (IToken)Match(input,62,FOLLOW_62_in_taskBlockExpr1278); if (state.failed) return retval; 
    	    	if ( state.backtracking == 0 ) stream_62.Add(char_literal121);

    	    	char_literal122 = (IToken)Match(input,63,FOLLOW_63_in_taskBlockExpr1279); if (state.failed) return retval; 
    	    	if ( state.backtracking == 0 ) stream_63.Add(char_literal122);

    	    	char_literal123 = (IToken)Match(input,64,FOLLOW_64_in_taskBlockExpr1280); if (state.failed) return retval; 
    	    	if ( state.backtracking == 0 ) stream_64.Add(char_literal123);

    	    	// ( funcBlockExpr )*
    	    	do 
    	    	{
    	    	    // One token of lookahead decides whether another funcBlockExpr follows: alt67
    	    	    // becomes 1 only for VAR or token types 75, 82–86, 88–89 or 100–106. For
    	    	    // example, a next token of type 65 breaks the loop and the closing match
    	    	    // succeeds; a type 87 also breaks it, and the closing match then fails.
    	    	    int alt67 = 2;
    	    	    int LA67_0 = input.LA(1);

    	    	    if ( (LA67_0 == VAR || LA67_0 == 75 || (LA67_0 >= 82 && LA67_0 <= 86) || (LA67_0 >= 88 && LA67_0 <= 89) || (LA67_0 >= 100 && LA67_0 <= 106)) )
    	    	    {
    	    	        alt67 = 1;
    	    	    }

    	    	    if (alt67 != 1)
    	    	    {
    	    	        break;
    	    	    }

    				    // funcBlockExpr
    				    {
    				    	// The follow set pushed here is popped right after funcBlockExpr
    				    	// returns and before the failed check, so the follow stack stays
    				    	// balanced on both paths.
    				    	PushFollow(FOLLOW_funcBlockExpr_in_taskBlockExpr1287);
    				    	funcBlockExpr124 = funcBlockExpr();
    				    	state.followingStackPointer--;
    				    	if (state.failed) return retval;
    				    	if ( state.backtracking == 0 ) stream_funcBlockExpr.Add(funcBlockExpr124.Tree);
    				    	// The list is created on first use, so an empty body leaves it null.
    				    	if (list_funcBlockExpr == null) list_funcBlockExpr = new ArrayList();
    				    	list_funcBlockExpr.Add(funcBlockExpr124.Tree);
    				    }
    	    	} while (true);

    	    	char_literal125 = (IToken)Match(input,65,FOLLOW_65_in_taskBlockExpr1292); if (state.failed) return retval; 
    	    	if ( state.backtracking == 0 ) stream_65.Add(char_literal125);



    	    	// AST REWRITE
    	    	// elements:          funcBlockExpr, VAR
    	    	// token labels:      
    	    	// rule labels:       retval
    	    	// token list labels: 
    	    	// rule list labels:  funcBlockExpr
    	    	// wildcard labels: 
    	    	if ( state.backtracking == 0 ) 
    	    	{
    	    	// stream_v wraps exactly the matched VAR token and stream_f the collected function
    	    	// trees; root_0 is then reset to a nil node that will hold the result.
    	    	retval.Tree = root_0;
    	    	RewriteRuleTokenStream stream_v = new RewriteRuleTokenStream(adaptor, "token v", VAR120);
    	    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	    	RewriteRuleSubtreeStream stream_f = new RewriteRuleSubtreeStream(adaptor,"token f", list_funcBlockExpr);
    	    	root_0 = (CommonTree)adaptor.GetNilNode();
    	    	// -> ^( TASK_NODE VAR ( funcBlockExpr )* )
    	    	{
    	    	    // ^( TASK_NODE VAR ( funcBlockExpr )* )
    	    	    {
    	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	    	    // A new TASK_NODE becomes the parent, with VAR as its first child and each
    	    	    // function tree appended in parse order. Two function blocks give ^(TASK_NODE
    	    	    // name f1 f2), and an empty body gives ^(TASK_NODE name).
    	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(TASK_NODE, "TASK_NODE"), root_1);

    	    	    adaptor.AddChild(root_1, stream_v.NextNode());
    	    	    // ( funcBlockExpr )*
    	    	    while ( stream_f.HasNext() )
    	    	    {
    	    	        adaptor.AddChild(root_1, stream_f.NextTree());

    	    	    }
    	    	    stream_f.Reset();

    	    	    // The finished subtree hangs under the nil root_0 until post-processing.
    	    	    adaptor.AddChild(root_0, root_1);
    	    	    }

    	    	}

    	    	retval.Tree = root_0;retval.Tree = root_0;}
    	    }

    	    // Stop is the last consumed token, the one matched as type 65.
    	    retval.Stop = input.LT(-1);

    	    if ( state.backtracking == 0 )
    	    {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
    	        if ( state.backtracking == 0 )
    	        {	
    		    	// Balances the Push made before the try block.
    		    	paraphrases.Pop();
    		    }
    	}

    	catch (RecognitionException re) 
    	{
    	    // A recognition error is converted into NCParsingException, whose formatted message is
    	    // prefixed with a newline and paired with FileName.
    	    string details = GetErrorMessage(re,tokenNames);
    	    
    	            throw new NCParsingException("\n" + details, FileName);
    	    	    
    	}

        finally 
    	{
            // finally runs on every exit, including the early returns. During backtracking it
            // records this rule's outcome at its start index so that a later attempt at the same
            // position is answered by AlreadyParsedRule.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 16, taskBlockExpr_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "taskBlockExpr"
    public class taskDeclarationExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Same shape as taskBlockExpr_return; the setter's cast to CommonTree applies here too.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "taskDeclarationExpr"
    // taskDeclarationExpr : 'task' 'proc' VAR '(' ')' ';' -> ^( TASK_DECLAR_NODE VAR ) ;
    public NCCompTreeParser.taskDeclarationExpr_return taskDeclarationExpr() // throws RecognitionException [1]
    {   
        // Runs the same skeleton as taskBlockExpr but uses memo slot 17. After the five shared
        // leading tokens it expects type 75 instead of a body, so it consumes exactly six tokens
        // and parses no function blocks.
        NCCompTreeParser.taskDeclarationExpr_return retval = new NCCompTreeParser.taskDeclarationExpr_return();
        retval.Start = input.LT(1);
        int taskDeclarationExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal126 = null;
        IToken string_literal127 = null;
        IToken VAR128 = null;
        IToken char_literal129 = null;
        IToken char_literal130 = null;
        IToken char_literal131 = null;

        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");
        RewriteRuleTokenStream stream_82 = new RewriteRuleTokenStream(adaptor,"token 82");
        RewriteRuleTokenStream stream_62 = new RewriteRuleTokenStream(adaptor,"token 62");
        RewriteRuleTokenStream stream_63 = new RewriteRuleTokenStream(adaptor,"token 63");
        RewriteRuleTokenStream stream_81 = new RewriteRuleTokenStream(adaptor,"token 81");
        RewriteRuleTokenStream stream_75 = new RewriteRuleTokenStream(adaptor,"token 75");

        	// Pushes this rule's phrase; it is popped below only when not backtracking.
        	paraphrases.Push(" in task declaration expression");

        try 
    	{
    	    // Memo slot 17 keeps this rule's backtracking results apart from taskBlockExpr's slot
    	    // 16, though both can start at the same index.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 17) ) 
    	    {
    	    	return retval; 
    	    }


    	    {
    	    	// Each match returns early when state.failed is set; tokens reach the rewrite
    	    	// streams only outside backtracking.
    	    	string_literal126 = (IToken)Match(input,81,FOLLOW_81_in_taskDeclarationExpr1327); if (state.failed) return retval; 
    	    	if ( state.backtracking == 0 ) stream_81.Add(string_literal126);

    	    	string_literal127 = (IToken)Match(input,82,FOLLOW_82_in_taskDeclarationExpr1329); if (state.failed) return retval; 
    	    	if ( state.backtracking == 0 ) stream_82.Add(string_literal127);

    	    	VAR128 = (IToken)Match(input,VAR,FOLLOW_VAR_in_taskDeclarationExpr1333); if (state.failed) return retval; 
    	    	if ( state.backtracking == 0 ) stream_VAR.Add(VAR128);

    	    	char_literal129 = (IToken)Match(input,62,FOLLOW_62_in_taskDeclarationExpr1335); if (state.failed) return retval; 
    	    	if ( state.backtracking == 0 ) stream_62.Add(char_literal129);

    	    	char_literal130 = (IToken)Match(input,63,FOLLOW_63_in_taskDeclarationExpr1337); if (state.failed) return retval; 
    	    	if ( state.backtracking == 0 ) stream_63.Add(char_literal130);

    	    	char_literal131 = (IToken)Match(input,75,FOLLOW_75_in_taskDeclarationExpr1338); if (state.failed) return retval; 
    	    	if ( state.backtracking == 0 ) stream_75.Add(char_literal131);



    	    	// AST REWRITE
    	    	// elements:          VAR
    	    	// token labels:      
    	    	// rule labels:       retval
    	    	// token list labels: 
    	    	// rule list labels:  
    	    	// wildcard labels: 
    	    	if ( state.backtracking == 0 ) 
    	    	{
    	    	// The output is ^(TASK_DECLAR_NODE name): the matched VAR token is its only child,
    	    	// and the keywords and punctuation are dropped.
    	    	retval.Tree = root_0;
    	    	RewriteRuleTokenStream stream_v = new RewriteRuleTokenStream(adaptor, "token v", VAR128);
    	    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

    	    	root_0 = (CommonTree)adaptor.GetNilNode();
    	    	// -> ^( TASK_DECLAR_NODE VAR )
    	    	{
    	    	    // ^( TASK_DECLAR_NODE VAR )
    	    	    {
    	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(TASK_DECLAR_NODE, "TASK_DECLAR_NODE"), root_1);

    	    	    adaptor.AddChild(root_1, stream_v.NextNode());
    	    	    adaptor.AddChild(root_0, root_1);
    	    	    }

    	    	}

    	    	retval.Tree = root_0;retval.Tree = root_0;}
    	    }

    	    // Stop is the type 75 token, the last one consumed.
    	    retval.Stop = input.LT(-1);

    	    if ( state.backtracking == 0 )
    	    {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
    	        if ( state.backtracking == 0 )
    	        {	
    		    	// Balances the Push made before the try block.
    		    	paraphrases.Pop();
    		    }
    	}

    	catch (RecognitionException re) 
    	{
    	    string details = GetErrorMessage(re,tokenNames);
    	    
    	            // Recognition errors leave as NCParsingException, carrying the
    	            // newline-prefixed message and FileName.
    	            throw new NCParsingException("\n" + details, FileName);
    	    	    
    	}

        finally 
    	{
            // Memoizes under slot 17 at this rule's start index whenever backtracking is above
            // zero.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 17, taskDeclarationExpr_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "taskDeclarationExpr"
}
