/*
 * Parses an assertion declaration and the definition references inside it into a CommonTree AST
 * through the ANTLR runtime's tree adaptor. assertion matches an opening token pair and a first
 * definitionRef. It then takes one of nine tails chosen by dfa4 and ends with a closing token,
 * calling definitionRef again in six of those tails. definitionRef matches an ID with an optional
 * delimited list of expression calls and rewrites the result into a DEFINITION_REF_NODE subtree.
 * Both methods share the parser state: while state.backtracking is above zero they build no nodes,
 * report mismatches through state.failed rather than throwing, and memoize their start index so a
 * repeated attempt is skipped.
 */
using System;
using Antlr.Runtime;
using OBLAVIK.Common;

using TreeRuleReturnScope = Antlr.Runtime.Tree.TreeRuleReturnScope;
using BufferedTreeNodeStream = Antlr.Runtime.Tree.BufferedTreeNodeStream;
using RewriteRuleElementStream = Antlr.Runtime.Tree.RewriteRuleElementStream;
using RewriteRuleNodeStream = Antlr.Runtime.Tree.RewriteRuleNodeStream;
using RewriteRuleSubtreeStream = Antlr.Runtime.Tree.RewriteRuleSubtreeStream;
using RewriteRuleTokenStream = Antlr.Runtime.Tree.RewriteRuleTokenStream;
using CommonTree = Antlr.Runtime.Tree.CommonTree;
using CommonTreeAdaptor = Antlr.Runtime.Tree.CommonTreeAdaptor;
namespace  OBLAVIK.ModelChecking.CSP 
{
 
public partial class CSPTreeParser : Parser
{
    // $ANTLR start "assertion"
    public CSPTreeParser.assertion_return assertion() // throws RecognitionException [1]
    {   
        // Matched tokens, child results and built nodes go into retval; Start is the first
        // lookahead token, taken before anything is consumed.
        CSPTreeParser.assertion_return retval = new CSPTreeParser.assertion_return();
        retval.Start = input.LT(1);
        // The stream index at entry is kept so the finally block can memoize this attempt under
        // rule number 4 at its starting position.
        int assertion_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal1 = null;
        IToken string_literal2 = null;
        IToken ID3 = null;
        IToken string_literal5 = null;
        IToken string_literal7 = null;
        IToken string_literal9 = null;
        IToken string_literal11 = null;
        IToken string_literal12 = null;
        IToken set13 = null;
        IToken string_literal14 = null;
        IToken string_literal16 = null;
        IToken string_literal18 = null;
        IToken string_literal20 = null;
        IToken string_literal21 = null;
        IToken string_literal23 = null;
        IToken string_literal25 = null;
        IToken string_literal26 = null;
        CSPTreeParser.definitionRef_return definitionRef4 = default(CSPTreeParser.definitionRef_return);

        CSPTreeParser.definitionRef_return definitionRef10 = default(CSPTreeParser.definitionRef_return);

        CSPTreeParser.definitionRef_return definitionRef15 = default(CSPTreeParser.definitionRef_return);

        CSPTreeParser.definitionRef_return definitionRef19 = default(CSPTreeParser.definitionRef_return);

        CSPTreeParser.definitionRef_return definitionRef22 = default(CSPTreeParser.definitionRef_return);

        CSPTreeParser.definitionRef_return definitionRef24 = default(CSPTreeParser.definitionRef_return);

        CSPTreeParser.definitionRef_return definitionRef27 = default(CSPTreeParser.definitionRef_return);


        CommonTree string_literal2_tree=null;
        CommonTree ID3_tree=null;
        CommonTree string_literal5_tree=null;
        CommonTree string_literal7_tree=null;
        CommonTree string_literal9_tree=null;
        CommonTree string_literal11_tree=null;
        CommonTree string_literal12_tree=null;
        CommonTree string_literal14_tree=null;
        CommonTree string_literal16_tree=null;
        CommonTree string_literal18_tree=null;
        CommonTree string_literal20_tree=null;
        CommonTree string_literal21_tree=null;
        CommonTree string_literal23_tree=null;
        CommonTree string_literal25_tree=null;
        CommonTree string_literal26_tree=null;

         // The description stays on the paraphrases stack for the whole rule, including the nested
         // definitionRef and expression calls, and is popped near the end of the try only after a
         // non-speculative success.
         paraphrases.Push("in assertion declaration"); 
            
        try 
    	{
    	    // AlreadyParsedRule consults the memo written by Memoize in the finally block; when an
    	    // entry exists for this index, the rule returns at once instead of parsing the same
    	    // input again.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 4) ) 
    	    {
    	    	return retval; 
    	    }

            {
            	// The nil root collects a flat list of children, one per kept token or sub-rule
            	// result, in the order they are matched.
            	root_0 = (CommonTree)adaptor.GetNilNode();

            	// The type 50 token is consumed but never added to the tree, so it leaves no node
            	// in the result; every later match adds its token as a child only when not
            	// backtracking.
            	string_literal1=(IToken)Match(input,50,FOLLOW_50_in_assertion360); if (state.failed) return retval;
            	string_literal2=(IToken)Match(input,51,FOLLOW_51_in_assertion363); if (state.failed) return retval;
            	if ( state.backtracking == 0 )
            	{string_literal2_tree = (CommonTree)adaptor.Create(string_literal2);
            		adaptor.AddChild(root_0, string_literal2_tree);
            	}
            	// PushFollow records the follow set used for error recovery inside definitionRef,
            	// and the pointer is decremented right after the call to pop it; leaving out the
            	// decrement would keep a stale follow set on the stack.
            	PushFollow(FOLLOW_definitionRef_in_assertion365);
            	definitionRef4 = definitionRef();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef4.Tree);
            	// Cases 4 to 6 all begin with type 67 and cases 7 to 9 with type 70, so one token
            	// of lookahead cannot choose among them; dfa4 looks further ahead and returns a
            	// value from 1 to 9, replacing the initial 9 before it is used.
            	int alt4 = 9;
            	alt4 = dfa4.Predict(input);
            	switch (alt4) 
            	{
            	    // A type 52 token followed by one or more tokens whose type lies in ID through
            	    // INT or 53 through 64, each added as its own child.
            	    case 1 :
            	        {
            	        	string_literal5=(IToken)Match(input,52,FOLLOW_52_in_assertion375); if (state.failed) return retval;
            	        	if ( state.backtracking == 0 )
            	        	{string_literal5_tree = (CommonTree)adaptor.Create(string_literal5);
            	        		adaptor.AddChild(root_0, string_literal5_tree);
            	        	}
            	        	// cnt2 counts matched tokens so the loop can demand at least one. With
            	        	// type 52 followed directly by a type 49 token, the first pass finds
            	        	// no match while cnt2 is 0 and throws EarlyExitException, or fails
            	        	// when backtracking; after one or more matches, that same token just
            	        	// ends the loop.
            	        	int cnt2 = 0;
            	        	do 
            	        	{
            	        	    int alt2 = 2;
            	        	    int LA2_0 = input.LA(1);
            	        	    
            	        	    if ( ((LA2_0 >= ID && LA2_0 <= INT) || (LA2_0 >= 53 && LA2_0 <= 64)) )
            	        	    {
            	        	        alt2 = 1;
            	        	    }

            	        	    if (alt2 == 1)
            	        	    {
            	        	    	// The token is captured in set13 before Consume so a node can
            	        	    	// still be created from it after the stream has moved past it.
            	        	    	set13 = input.LT(1);
            	        	    	// This repeats the prediction test; a token outside both
            	        	    	// ranges would raise MismatchedSetException, or set
            	        	    	// state.failed while speculating.
            	        	    	if ( (input.LA(1) >= ID && input.LA(1) <= INT) || (input.LA(1) >= 53 && input.LA(1) <= 64) ) 
            	        	    	{
            	        	    	    input.Consume();
            	        	    	    if ( state.backtracking == 0 ) adaptor.AddChild(root_0, (CommonTree)adaptor.Create(set13));
            	        	    	    // A successful set match clears error recovery mode and
            	        	    	    // the failure flag before the next iteration.
            	        	    	    state.errorRecovery = false;state.failed = false;
            	        	    	}
            	        	    	else 
            	        	    	{
            	        	    	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	        	    	    MismatchedSetException mse = new MismatchedSetException(null,input);
            	        	    	    throw mse;
            	        	    	}
            	        	    }
            	        	    else
            	        	    {
            	        	        if ( cnt2 >= 1 ) break;
            	        	        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	        	        EarlyExitException eee2 =
            	        	            new EarlyExitException(3, input);
            	        	        throw eee2;
            	        	    }
            	        	    cnt2++;
            	        	} while (true);


            	        }
            	        break;
            	    // Only a type 65 token follows the first reference here, with no second
            	    // reference.
            	    case 2 :
            	        {
            	        	string_literal7=(IToken)Match(input,65,FOLLOW_65_in_assertion448); if (state.failed) return retval;
            	        	if ( state.backtracking == 0 )
            	        	{string_literal7_tree = (CommonTree)adaptor.Create(string_literal7);
            	        		adaptor.AddChild(root_0, string_literal7_tree);
            	        	}

            	        }
            	        break;
            	    // A type 66 token must be followed by an ID, and both become children in that
            	    // order.
            	    case 3 :
            	        {
            	        	string_literal9=(IToken)Match(input,66,FOLLOW_66_in_assertion458); if (state.failed) return retval;
            	        	if ( state.backtracking == 0 )
            	        	{string_literal9_tree = (CommonTree)adaptor.Create(string_literal9);
            	        		adaptor.AddChild(root_0, string_literal9_tree);
            	        	}
            	        	ID3=(IToken)Match(input,ID,FOLLOW_ID_in_assertion460); if (state.failed) return retval;
            	        	if ( state.backtracking == 0 )
            	        	{ID3_tree = (CommonTree)adaptor.Create(ID3);
            	        		adaptor.AddChild(root_0, ID3_tree);
            	        	}

            	        }
            	        break;
            	    // Cases 4 to 9 all end with a second definitionRef whose subtree is appended
            	    // after the preceding tokens; cases 5 and 6 put type 68 or 69 after 67, and
            	    // cases 8 and 9 do the same after 70.
            	    case 4 :
            	        {
            	        	string_literal11=(IToken)Match(input,67,FOLLOW_67_in_assertion469); if (state.failed) return retval;
            	        	if ( state.backtracking == 0 )
            	        	{string_literal11_tree = (CommonTree)adaptor.Create(string_literal11);
            	        		adaptor.AddChild(root_0, string_literal11_tree);
            	        	}
            	        	PushFollow(FOLLOW_definitionRef_in_assertion471);
            	        	definitionRef10 = definitionRef();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef10.Tree);

            	        }
            	        break;
            	    case 5 :
            	        {
            	        	string_literal12=(IToken)Match(input,67,FOLLOW_67_in_assertion480); if (state.failed) return retval;
            	        	if ( state.backtracking == 0 )
            	        	{string_literal12_tree = (CommonTree)adaptor.Create(string_literal12);
            	        		adaptor.AddChild(root_0, string_literal12_tree);
            	        	}
            	        	string_literal14=(IToken)Match(input,68,FOLLOW_68_in_assertion482); if (state.failed) return retval;
            	        	if ( state.backtracking == 0 )
            	        	{string_literal14_tree = (CommonTree)adaptor.Create(string_literal14);
            	        		adaptor.AddChild(root_0, string_literal14_tree);
            	        	}
            	        	PushFollow(FOLLOW_definitionRef_in_assertion484);
            	        	definitionRef15 = definitionRef();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef15.Tree);

            	        }
            	        break;
            	    case 6 :
            	        {
            	        	string_literal16=(IToken)Match(input,67,FOLLOW_67_in_assertion493); if (state.failed) return retval;
            	        	if ( state.backtracking == 0 )
            	        	{string_literal16_tree = (CommonTree)adaptor.Create(string_literal16);
            	        		adaptor.AddChild(root_0, string_literal16_tree);
            	        	}
            	        	string_literal18=(IToken)Match(input,69,FOLLOW_69_in_assertion495); if (state.failed) return retval;
            	        	if ( state.backtracking == 0 )
            	        	{string_literal18_tree = (CommonTree)adaptor.Create(string_literal18);
            	        		adaptor.AddChild(root_0, string_literal18_tree);
            	        	}
            	        	PushFollow(FOLLOW_definitionRef_in_assertion497);
            	        	definitionRef19 = definitionRef();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef19.Tree);

            	        }
            	        break;
            	    case 7 :
            	        {
            	        	string_literal20=(IToken)Match(input,70,FOLLOW_70_in_assertion509); if (state.failed) return retval;
            	        	if ( state.backtracking == 0 )
            	        	{string_literal20_tree = (CommonTree)adaptor.Create(string_literal20);
            	        		adaptor.AddChild(root_0, string_literal20_tree);
            	        	}
            	        	PushFollow(FOLLOW_definitionRef_in_assertion511);
            	        	definitionRef22 = definitionRef();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef22.Tree);

            	        }
            	        break;
            	    case 8 :
            	        {
            	        	string_literal21=(IToken)Match(input,70,FOLLOW_70_in_assertion526); if (state.failed) return retval;
            	        	if ( state.backtracking == 0 )
            	        	{string_literal21_tree = (CommonTree)adaptor.Create(string_literal21);
            	        		adaptor.AddChild(root_0, string_literal21_tree);
            	        	}
            	        	string_literal23=(IToken)Match(input,68,FOLLOW_68_in_assertion528); if (state.failed) return retval;
            	        	if ( state.backtracking == 0 )
            	        	{string_literal23_tree = (CommonTree)adaptor.Create(string_literal23);
            	        		adaptor.AddChild(root_0, string_literal23_tree);
            	        	}
            	        	PushFollow(FOLLOW_definitionRef_in_assertion530);
            	        	definitionRef24 = definitionRef();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef24.Tree);

            	        }
            	        break;
            	    case 9 :
            	        {
            	        	string_literal25=(IToken)Match(input,70,FOLLOW_70_in_assertion539); if (state.failed) return retval;
            	        	if ( state.backtracking == 0 )
            	        	{string_literal25_tree = (CommonTree)adaptor.Create(string_literal25);
            	        		adaptor.AddChild(root_0, string_literal25_tree);
            	        	}
            	        	string_literal26=(IToken)Match(input,69,FOLLOW_69_in_assertion541); if (state.failed) return retval;
            	        	if ( state.backtracking == 0 )
            	        	{string_literal26_tree = (CommonTree)adaptor.Create(string_literal26);
            	        		adaptor.AddChild(root_0, string_literal26_tree);
            	        	}
            	        	PushFollow(FOLLOW_definitionRef_in_assertion543);
            	        	definitionRef27 = definitionRef();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef27.Tree);

            	        }
            	        break;

            	}

            	// The closing type 49 token is required after every alternative and, like the
            	// opening type 50, is discarded rather than added to the tree.
            	_ = (IToken)Match(input,49,FOLLOW_49_in_assertion556); if (state.failed) return retval;


            }

            // Stop is the last consumed token, so the token boundaries set below span from the
            // opening token to the closing one, including the two tokens that produced no node.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {
            	// With several children the nil root itself is returned, and a parent adding it
            	// receives those children as a flat sequence; with exactly one child, that child
            	// becomes the result.
            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}


            if ( state.backtracking == 0 ) { paraphrases.Pop(); }
        }

        	catch (RecognitionException e) 
        	{ 
        		// A recognition error reaching here is turned into a ParsingException carrying the
        		// formatted message and the offending token, so callers see that type rather than
        		// RecognitionException.
        		string reason = GetErrorMessage(e, tokenNames); 
        		throw new ParsingException(reason, e.Token); 
        	} 
        	finally 
        	{
        		// The memo is written on both success and failure, but only while speculating,
        		// keyed by rule 4 and the index captured at entry.
        		if ( state.backtracking > 0 ) 
        		{
        			Memoize(input, 4, assertion_StartIndex); 
        		}
        	}
        	// Reached on success or on a speculative failure; the caller checks state.failed to
        	// tell them apart.
        	return retval;
        }


    // $ANTLR start "definitionRef"
    public CSPTreeParser.definitionRef_return definitionRef() // throws RecognitionException [1]
    {   
        // Returns a tree rooted at DEFINITION_REF_NODE for a name with optional arguments;
        // memoized as rule 5 while backtracking.
        CSPTreeParser.definitionRef_return retval = new CSPTreeParser.definitionRef_return();
        retval.Start = input.LT(1);
        int definitionRef_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken ID28 = null;
        IToken char_literal29 = null;
        IToken char_literal31 = null;
        IToken char_literal33 = null;
        CSPTreeParser.expression_return expression30 = default(CSPTreeParser.expression_return);

        CSPTreeParser.expression_return expression32 = default(CSPTreeParser.expression_return);


        // Matched tokens and expression trees are buffered in rewrite streams rather than attached
        // directly, because the result tree is assembled later by the rewrite; the 71, 53 and 54
        // streams are filled but never read there, so those tokens leave no nodes.
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_71 = new RewriteRuleTokenStream(adaptor,"token 71");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleTokenStream stream_54 = new RewriteRuleTokenStream(adaptor,"token 54");
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 5) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	// The name is mandatory; a mismatch here fails the whole reference before any
            	// argument handling.
            	ID28=(IToken)Match(input,ID,FOLLOW_ID_in_definitionRef568); if (state.failed) return retval; 
            	if ( (state.backtracking == 0) )
            	{
            		stream_ID.Add(ID28);
            	}
            	int alt7 = 2;
            	int LA7_0 = input.LA(1);
            	
            	// The argument list is entered only when the token after the ID has type 53;
            	// otherwise alt7 stays 2, no case matches, and the reference is just the name.
            	if ( (LA7_0 == 53) )
            	{
            	    alt7 = 1;
            	}
            	switch (alt7) 
            	{
            	    case 1 :
            	        {
            	        	char_literal29=(IToken)Match(input,53,FOLLOW_53_in_definitionRef571); if (state.failed) return retval; 
            	        	if ( (state.backtracking == 0) )
            	        	{
            	        		stream_53.Add(char_literal29);
            	        	}
            	        	// alt6 becomes 1 only when the next token can begin an expression (ID,
            	        	// INT or types 53, 57, 76, 77, 78, 86, 92); any other token skips
            	        	// straight to the closing type 54, which allows an empty list.
            	        	int alt6 = 2;
            	        	switch ( input.LA(1) ) 
            	        	{
            	        	    case ID:
            	        	    case INT:
            	        	    case 53:
            	        	    case 57:
            	        	    case 76:
            	        	    case 77:
            	        	    case 78:
            	        	    case 86:
            	        	    case 92:
            	        	        {
            	        	            alt6 = 1;
            	        	            }
            	        	            break;
            	        	    }
            	        	
            	        	switch (alt6) 
            	        	{
            	        	    case 1 :
            	        	        {
            	        	        	PushFollow(FOLLOW_expression_in_definitionRef574);
            	        	        	expression30 = expression();
            	        	        	state.followingStackPointer--;
            	        	        	if (state.failed) return retval;
            	        	        	if ( (state.backtracking == 0) )
            	        	        	{
            	        	        		stream_expression.Add(expression30.Tree);
            	        	        	}
            	        	        	// Each further argument must be preceded by a type 71
            	        	        	// token, and once that token is matched an expression is
            	        	        	// required after it; the loop ends at the first token of
            	        	        	// any other type.
            	        	        	do 
            	        	        	{
            	        	        	    int alt5 = 2;
            	        	        	    int LA5_0 = input.LA(1);
            	        	        	    
            	        	        	    if ( (LA5_0 == 71) )
            	        	        	    {
            	        	        	        alt5 = 1;
            	        	        	    }
            	        	        	    

            	        	        	    if (alt5 == 1)
            	        	        	    {
            	        	        	    	char_literal31=(IToken)Match(input,71,FOLLOW_71_in_definitionRef577); if (state.failed) return retval; 
            	        	        	    	if ( (state.backtracking == 0) )
            	        	        	    	{
            	        	        	    		stream_71.Add(char_literal31);
            	        	        	    	}
            	        	        	    	PushFollow(FOLLOW_expression_in_definitionRef579);
            	        	        	    	expression32 = expression();
            	        	        	    	state.followingStackPointer--;
            	        	        	    	if (state.failed) return retval;
            	        	        	    	if ( (state.backtracking == 0) )
            	        	        	    	{
            	        	        	    		stream_expression.Add(expression32.Tree);
            	        	        	    	}
            	        	        	    }
            	        	        	    else
            	        	        	    {
            	        	        	        break;
            	        	        	    }
            	        	        	} while (true);

            	        	        }
            	        	        break;

            	        	}
            	        	
            	        	// The closing type 54 is required whenever the opening 53 was seen,
            	        	// whether or not any arguments were parsed.
            	        	char_literal33=(IToken)Match(input,54,FOLLOW_54_in_definitionRef587); if (state.failed) return retval; 
            	        	if ( (state.backtracking == 0) )
            	        	{
            	        		stream_54.Add(char_literal33);
            	        	}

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
            	if ( (state.backtracking == 0) ) {
            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            	// The rewrite runs only outside backtracking and replaces root_0 with a fresh nil
            	// root that receives the rebuilt subtree.
            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// -> ^( DEFINITION_REF_NODE ID ( expression )* )
            	{
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    // For input ID 53 e1 71 e2 54 the result is a DEFINITION_REF_NODE with
            	    // children ID, e1 and e2; for a bare ID, or for ID 53 54, it has only the ID
            	    // child.
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)
            	    adaptor.Create(DEFINITION_REF_NODE, "DEFINITION_REF_NODE")
            	    , root_1);

            	    // stream_ID holds exactly one token, so NextNode yields a node for the name,
            	    // and the name is always the first child.
            	    adaptor.AddChild(root_1, stream_ID.NextNode());
            	    // The buffered argument trees are appended in parse order, and Reset rewinds
            	    // the stream once they are used.
            	    while ( stream_expression.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_expression.NextTree());

            	    }
            	    stream_expression.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {
            	// RulePostProcessing reduces the nil root to its single DEFINITION_REF_NODE child,
            	// so assertion receives that node directly as one child.
            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        }

        	catch (RecognitionException e) 
        	{ 
        		// Recognition errors are converted the same way as in assertion, into a
        		// ParsingException carrying the offending token.
        		string reason = GetErrorMessage(e, tokenNames); 
        		throw new ParsingException(reason, e.Token); 
        	} 
        	finally 
        	{
        		// Records the outcome under rule 5 at the start index, letting AlreadyParsedRule
        		// cut short later attempts at the same position while backtracking.
        		if ( state.backtracking > 0 ) 
        		{
        			Memoize(input, 5, definitionRef_StartIndex); 
        		}
        	}
        	return retval;
        }
		
}
}
