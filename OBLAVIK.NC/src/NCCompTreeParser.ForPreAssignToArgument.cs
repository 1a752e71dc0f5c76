/*
 * Recognizes three comma-separated lists and their items: variable assignments, post expressions,
 * and typed arguments made of a data type followed by a VAR token. Each rewrites into a tree
 * rooted at an imaginary node (FOR_PRE_ASSIGN_LIST_NODE, FOR_POST_LIST_NODE, ARGUMENT_LIST_NODE,
 * FOR_POST_NODE, ARGUMENT_NODE). forPostListExpr calls forPostExpr for every item,
 * argumentListExpr calls argumentExpr, and forPreAssignExpr calls varAssignExpr directly. All five
 * methods share the parser's input stream, its state (backtracking depth, failed flag, follow
 * stack), the tree adaptor and a memo table keyed by rule index (27 to 31) and start position.
 * Each method consults the memo while speculating, builds trees only when not backtracking, turns
 * every RecognitionException into an NCParsingException carrying FileName, and memoizes its
 * outcome in a finally block.
 */
namespace  
OBLAVIK.CSP.Parser 

{
using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;
using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;
using System.Text.RegularExpressions;
using Antlr.Runtime.Tree;
public partial class NCCompTreeParser : Parser {

    // $ANTLR start "forPreAssignExpr"
    // NC/CompTree.g:542:1: forPreAssignExpr : v1= varAssignExpr ( ',' v2+= varAssignExpr )* -> ^( FOR_PRE_ASSIGN_LIST_NODE $v1 ( $v2)* ) ;
    public NCCompTreeParser.forPreAssignExpr_return forPreAssignExpr()
    {   
        // retval carries the Start and Stop tokens and the rewritten tree back to the caller;
        // Start is the current lookahead token, taken before anything is consumed.
        NCCompTreeParser.forPreAssignExpr_return retval = new NCCompTreeParser.forPreAssignExpr_return();
        retval.Start = input.LT(1);
        // The start index is the key under which the finally block memoizes this rule's outcome
        // while backtracking, so it must be read before any token is consumed.
        int forPreAssignExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_literal30 = null;
        // list_v2 stays null until the first comma-and-item pair is parsed, so a single assignment
        // never allocates a list.
        IList list_v2 = null;
        NCCompTreeParser.varAssignExpr_return v1 = default(NCCompTreeParser.varAssignExpr_return);

        NCCompTreeParser.varAssignExpr_return v2 = default(NCCompTreeParser.varAssignExpr_return);
        CommonTree char_literal30_tree=null;
        RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream(adaptor,"token 72");
        RewriteRuleSubtreeStream stream_varAssignExpr = new RewriteRuleSubtreeStream(adaptor,"rule varAssignExpr");
        try 
    	{
    		// While speculating, a memo entry for rule 27 at this position lets the rule return at
    		// once; AlreadyParsedRule either marks the attempt failed or skips the input past the
    		// earlier match. The index must equal the one passed to Memoize in the finally block.
    		if ( state.backtracking > 0 && AlreadyParsedRule(input, 27) ) 
    		{
    		    return retval;
    		}
            // NC/CompTree.g:543:3: (v1= varAssignExpr ( ',' v2+= varAssignExpr )* -> ^( FOR_PRE_ASSIGN_LIST_NODE $v1 ( $v2)* ) )
            // NC/CompTree.g:544:2: v1= varAssignExpr ( ',' v2+= varAssignExpr )*
            {
            	// The follow set is pushed before each subrule call and popped by the decrement
            	// right after, so error reporting inside varAssignExpr knows what may follow it
            	// here.
            	PushFollow(FOLLOW_varAssignExpr_in_forPreAssignExpr2333);
            	v1 = varAssignExpr();
            	state.followingStackPointer--;
            	// While backtracking, errors set state.failed instead of throwing; returning at
            	// once hands the failure to the speculating caller, with no tree in retval.
            	if (state.failed) return retval;
            	// Subtrees are collected only when not speculating, so a backtracking pass builds
            	// no AST at all.
            	if ( (state.backtracking==0) ) stream_varAssignExpr.Add(v1.Tree);
            	// NC/CompTree.g:545:2: ( ',' v2+= varAssignExpr )*
            	do 
            	{
            	    // One token of lookahead drives the loop: token type 72, shown as ',' in the
            	    // grammar line, means another item follows; anything else leaves alt60 at 2.
            	    int alt60 = 2;
            	    int LA60_0 = input.LA(1);

            	    if ( (LA60_0 == 72) )
            	    {
            	        alt60 = 1;
            	    }

            	    // The token that ends the list is not consumed and is left for the calling
            	    // rule. With two assignments joined by one comma, the loop body runs once and
            	    // stops at the token after the second assignment.
            	    if (alt60 != 1) break;

            	    // NC/CompTree.g:546:3: ',' v2+= varAssignExpr
            	    char_literal30=(IToken)Match(input,72,FOLLOW_72_in_forPreAssignExpr2336); if (state.failed) return retval; 
            	    if ( (state.backtracking==0) ) stream_72.Add(char_literal30);

            	    // Once a comma has been matched another assignment is required; a trailing
            	    // comma makes this call fail, which outside backtracking raises a recognition
            	    // error handled by the catch below.
            	    PushFollow(FOLLOW_varAssignExpr_in_forPreAssignExpr2340);
            	    v2 = varAssignExpr();
            	    state.followingStackPointer--;
            	    if (state.failed) return retval;
            	    if ( (state.backtracking==0) ) stream_varAssignExpr.Add(v2.Tree);
            	    if (list_v2 == null)
            	    {
            	    	list_v2 = new ArrayList();
            	    }
            	    // Only the items after a comma go into list_v2; the first stays in v1 so the
            	    // rewrite can make it the mandatory first child.
            	    list_v2.Add(v2.Tree);
            	} while (true);



            	// AST REWRITE
            	// elements:          varAssignExpr, v2, v1
            	// token labels:      
            	// rule labels:       retval, v1
            	// token list labels: 
            	// rule list labels:  v2
            	// wildcard labels: 
            	if ( (state.backtracking==0) ) {
            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	RewriteRuleSubtreeStream stream_v1 = new RewriteRuleSubtreeStream(adaptor, "rule v1", v1!=null ? v1.Tree : null);
            	// With list_v2 still null the stream holds no elements, HasNext below is false at
            	// once, and the list node gets the first assignment as its only child.
            	RewriteRuleSubtreeStream stream_v2 = new RewriteRuleSubtreeStream(adaptor,"token v2",list_v2);
            	// root_0 becomes a nil node that will hold the single rewritten subtree until
            	// RulePostProcessing unwraps it.
            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// 547:58: -> ^( FOR_PRE_ASSIGN_LIST_NODE $v1 ( $v2)* )
            	{
            	    // NC/CompTree.g:547:61: ^( FOR_PRE_ASSIGN_LIST_NODE $v1 ( $v2)* )
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    // BecomeRoot with an empty nil old root yields the FOR_PRE_ASSIGN_LIST_NODE
            	    // node itself, ready for children.
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(FOR_PRE_ASSIGN_LIST_NODE, "FOR_PRE_ASSIGN_LIST_NODE"), root_1);

            	    // Children keep source order. Three assignments separated by two commas give
            	    // FOR_PRE_ASSIGN_LIST_NODE with v1's tree followed by the two trees in
            	    // list_v2.
            	    adaptor.AddChild(root_1, stream_v1.NextTree());
            	    // NC/CompTree.g:547:93: ( $v2)*
            	    while ( stream_v2.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_v2.NextTree());

            	    }
            	    // Reset rewinds the stream's cursor after all elements have been consumed.
            	    stream_v2.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            // LT(-1) is the last token this rule consumed, marking where its source range ends.
            retval.Stop = input.LT(-1);

            	if ( (state.backtracking==0) )
            	{
            	// RulePostProcessing drops a nil root that has a single child, so the caller
            	// receives the FOR_PRE_ASSIGN_LIST_NODE subtree itself rather than a wrapper.
            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            			// Token boundaries tie the tree to the Start..Stop token range for later
            			// stages that need source positions.
            			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken)retval.Stop);}
        }
        

        catch (RecognitionException e) {
           
        
        	// No recovery happens in this rule: the runtime's error text is prefixed with a
        	// newline and thrown with the source FileName, so the first syntax error here ends
        	// parsing.
        	string tempStr = GetErrorMessage(e, tokenNames);
     				throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n" + tempStr, FileName);
        
           
        }
        
        
        
        finally 
    	{
        	
            if ( state.backtracking > 0 ) 
            {
            	// Running in finally makes the memo entry cover both success and the early returns
            	// on state.failed, so a later speculative attempt at the same start index reuses
            	// either outcome.
            	Memoize(input, 27, forPreAssignExpr_StartIndex); 
            }
        }
        // After an early return on failure the caller gets a retval whose Tree was never set.
        return retval;
    }
    // $ANTLR end "forPreAssignExpr"


    // $ANTLR start "forPostListExpr"
    // NC/CompTree.g:549:1: forPostListExpr : f1= forPostExpr ( ',' f2+= forPostExpr )* -> ^( FOR_POST_LIST_NODE $f1 ( $f2)* ) ;
    public NCCompTreeParser.forPostListExpr_return forPostListExpr()
    {   
        // The same list pattern as forPreAssignExpr, but each item is a forPostExpr, which can
        // itself be one of four different expressions.
        NCCompTreeParser.forPostListExpr_return retval = new NCCompTreeParser.forPostListExpr_return();
        retval.Start = input.LT(1);
        int forPostListExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_literal31 = null;
        IList list_f2 = null;
        NCCompTreeParser.forPostExpr_return f1 = default(NCCompTreeParser.forPostExpr_return);

        NCCompTreeParser.forPostExpr_return f2 = default(NCCompTreeParser.forPostExpr_return);
        CommonTree char_literal31_tree=null;
        RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream(adaptor,"token 72");
        RewriteRuleSubtreeStream stream_forPostExpr = new RewriteRuleSubtreeStream(adaptor,"rule forPostExpr");
        try 
    	{
    		// Rule index 28 keys this rule's memo entries; it must match the Memoize call in the
    		// finally block.
    		if ( state.backtracking > 0 && AlreadyParsedRule(input, 28) ) 
    		{
    		    return retval;
    		}
            // NC/CompTree.g:550:3: (f1= forPostExpr ( ',' f2+= forPostExpr )* -> ^( FOR_POST_LIST_NODE $f1 ( $f2)* ) )
            // NC/CompTree.g:551:3: f1= forPostExpr ( ',' f2+= forPostExpr )*
            {
            	PushFollow(FOLLOW_forPostExpr_in_forPostListExpr2369);
            	// The first item is mandatory: if forPostExpr fails while speculating, the whole
            	// list fails, and otherwise its error is converted into NCParsingException.
            	f1 = forPostExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( (state.backtracking==0) ) stream_forPostExpr.Add(f1.Tree);
            	// NC/CompTree.g:552:3: ( ',' f2+= forPostExpr )*
            	do 
            	{
            	    int alt61 = 2;
            	    int LA61_0 = input.LA(1);

            	    // A comma (token type 72) continues the list; any other lookahead ends it
            	    // without consuming the token.
            	    if ( (LA61_0 == 72) )
            	    {
            	        alt61 = 1;
            	    }

            	    if (alt61 != 1) break;

            	    // NC/CompTree.g:553:4: ',' f2+= forPostExpr
            	    char_literal31=(IToken)Match(input,72,FOLLOW_72_in_forPostListExpr2372); if (state.failed) return retval; 
            	    if ( (state.backtracking==0) ) stream_72.Add(char_literal31);

            	    PushFollow(FOLLOW_forPostExpr_in_forPostListExpr2376);
            	    // A comma must be followed by another post expression, so a list cannot end in
            	    // a comma.
            	    f2 = forPostExpr();
            	    state.followingStackPointer--;
            	    if (state.failed) return retval;
            	    if ( (state.backtracking==0) ) stream_forPostExpr.Add(f2.Tree);
            	    if (list_f2 == null)
            	    {
            	    	list_f2 = new ArrayList();
            	    }
            	    // Later items are kept in list_f2 in source order; the first stays in f1.
            	    list_f2.Add(f2.Tree);
            	} while (true);



            	// AST REWRITE
            	// elements:          forPostExpr, f1, f2
            	// token labels:      
            	// rule labels:       retval, f1
            	// token list labels: 
            	// rule list labels:  f2
            	// wildcard labels: 
            	if ( (state.backtracking==0) ) {
            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	RewriteRuleSubtreeStream stream_f1 = new RewriteRuleSubtreeStream(adaptor, "rule f1", f1!=null ? f1.Tree : null);
            	// A null list_f2 gives an empty stream, so a single post expression produces a
            	// FOR_POST_LIST_NODE with one child.
            	RewriteRuleSubtreeStream stream_f2 = new RewriteRuleSubtreeStream(adaptor,"token f2",list_f2);
            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// 554:48: -> ^( FOR_POST_LIST_NODE $f1 ( $f2)* )
            	{
            	    // NC/CompTree.g:554:51: ^( FOR_POST_LIST_NODE $f1 ( $f2)* )
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    // The imaginary FOR_POST_LIST_NODE becomes the root, and every item's
            	    // FOR_POST_NODE subtree is attached beneath it.
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(FOR_POST_LIST_NODE, "FOR_POST_LIST_NODE"), root_1);

            	    // f1's tree always comes first; each comma-separated item follows. Two items
            	    // give FOR_POST_LIST_NODE with two FOR_POST_NODE children.
            	    adaptor.AddChild(root_1, stream_f1.NextTree());
            	    // NC/CompTree.g:554:79: ( $f2)*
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

            // Stop is the last token consumed, the final token of the last item.
            retval.Stop = input.LT(-1);

            	if ( (state.backtracking==0) )
            	{
            	// Unwrapping the nil root hands the caller the FOR_POST_LIST_NODE subtree
            	// directly.
            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken)retval.Stop);}
        }
        

        catch (RecognitionException e) {
           
        
        	// Any recognition error inside this list, including one from a nested item, surfaces
        	// as an NCParsingException carrying FileName.
        	string tempStr = GetErrorMessage(e, tokenNames);
     				throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n" + tempStr, FileName);
        
           
        }
        
        
        
        finally 
    	{
        	
            if ( state.backtracking > 0 ) 
            {
            	// Memoized under index 28 whenever the rule ran during speculation, whether it
            	// matched or failed.
            	Memoize(input, 28, forPostListExpr_StartIndex); 
            }
        }
        // The returned tree is set only on a successful pass that was not speculating.
        return retval;
    }
    // $ANTLR end "forPostListExpr"


    // $ANTLR start "forPostExpr"
    // NC/CompTree.g:556:1: forPostExpr : (l1= varAssignExpr | l2= commandCallExpr | l3= eventSignalExpr | l4= taskPostExpr ) -> ^( FOR_POST_NODE ( $l1)? ( $l2)? ( $l3)? ( $l4)? ) ;
    public NCCompTreeParser.forPostExpr_return forPostExpr()
    {   
        // The result wraps whichever of the four alternatives matched under one FOR_POST_NODE.
        NCCompTreeParser.forPostExpr_return retval = new NCCompTreeParser.forPostExpr_return();
        retval.Start = input.LT(1);
        int forPostExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        NCCompTreeParser.varAssignExpr_return l1 = default(NCCompTreeParser.varAssignExpr_return);

        NCCompTreeParser.commandCallExpr_return l2 = default(NCCompTreeParser.commandCallExpr_return);

        NCCompTreeParser.eventSignalExpr_return l3 = default(NCCompTreeParser.eventSignalExpr_return);

        NCCompTreeParser.taskPostExpr_return l4 = default(NCCompTreeParser.taskPostExpr_return);

        RewriteRuleSubtreeStream stream_varAssignExpr = new RewriteRuleSubtreeStream(adaptor,"rule varAssignExpr");
        RewriteRuleSubtreeStream stream_taskPostExpr = new RewriteRuleSubtreeStream(adaptor,"rule taskPostExpr");
        RewriteRuleSubtreeStream stream_eventSignalExpr = new RewriteRuleSubtreeStream(adaptor,"rule eventSignalExpr");
        RewriteRuleSubtreeStream stream_commandCallExpr = new RewriteRuleSubtreeStream(adaptor,"rule commandCallExpr");
        try 
    	{
    		// Rule index 29 identifies this rule in the memo table.
    		if ( state.backtracking > 0 && AlreadyParsedRule(input, 29) ) 
    		{
    		    return retval;
    		}
            // The initial value of 4 is always overwritten by a matching case; the default branch
            // returns or throws before alt62 is read.
            int alt62 = 4;
            // The alternative is chosen by the first token alone: VAR selects varAssignExpr, 83
            // commandCallExpr, 84 eventSignalExpr and 85 taskPostExpr; no deeper lookahead is
            // used.
            switch ( input.LA(1) ) 
            {
            case VAR:
            	{
                alt62 = 1;
                }
                break;
            case 83:
            	{
                alt62 = 2;
                }
                break;
            case 84:
            	{
                alt62 = 3;
                }
                break;
            case 85:
            	{
                alt62 = 4;
                }
                break;
            	// Any other first token fails: while speculating the rule just sets failed so the
            	// caller can try something else; otherwise NoViableAltException is thrown and the
            	// catch below turns it into NCParsingException.
            	default: 
            	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	    NoViableAltException nvae_d62s0 =
            	        new NoViableAltException("", 56, 0, input);

            	    throw nvae_d62s0;
            }

            switch (alt62) 
            {
                case 1 :
                    // NC/CompTree.g:557:2: varAssignExpr
                    {
                    	PushFollow(FOLLOW_varAssignExpr_in_forPostExpr2405);
                    	// Only the label of the chosen alternative is assigned; the other three
                    	// stay null, which the rewrite relies on.
                    	l1 = varAssignExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_varAssignExpr.Add(l1.Tree);
                    }
                    break;
                case 2 :
                    // NC/CompTree.g:559:3: commandCallExpr
                    {
                    	PushFollow(FOLLOW_commandCallExpr_in_forPostExpr2412);
                    	l2 = commandCallExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_commandCallExpr.Add(l2.Tree);
                    }
                    break;
                case 3 :
                    // NC/CompTree.g:561:3: eventSignalExpr
                    {
                    	PushFollow(FOLLOW_eventSignalExpr_in_forPostExpr2418);
                    	l3 = eventSignalExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_eventSignalExpr.Add(l3.Tree);
                    }
                    break;
                case 4 :
                    // NC/CompTree.g:563:3: taskPostExpr
                    {
                    	PushFollow(FOLLOW_taskPostExpr_in_forPostExpr2424);
                    	l4 = taskPostExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_taskPostExpr.Add(l4.Tree);
                    }
                    break;

            }

            // AST REWRITE
            // elements:          l1, l2, l3, l4
            // token labels:      
            // rule labels:       retval, l4, l2, l3, l1
            // token list labels: 
            // rule list labels:  
            // wildcard labels: 
            if ( (state.backtracking==0) ) {
            retval.Tree = root_0;
            RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            // A null label yields a stream with no elements, so its optional child is skipped
            // below.
            RewriteRuleSubtreeStream stream_l4 = new RewriteRuleSubtreeStream(adaptor, "rule l4", l4!=null ? l4.Tree : null);
            RewriteRuleSubtreeStream stream_l2 = new RewriteRuleSubtreeStream(adaptor, "rule l2", l2!=null ? l2.Tree : null);
            RewriteRuleSubtreeStream stream_l3 = new RewriteRuleSubtreeStream(adaptor, "rule l3", l3!=null ? l3.Tree : null);
            RewriteRuleSubtreeStream stream_l1 = new RewriteRuleSubtreeStream(adaptor, "rule l1", l1!=null ? l1.Tree : null);
            root_0 = (CommonTree)adaptor.GetNilNode();
            // -> ^( FOR_POST_NODE ( $l1)? ( $l2)? ( $l3)? ( $l4)? )
            {
                CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(FOR_POST_NODE, "FOR_POST_NODE"), root_1);

                // Each optional child is added only if its stream has an element. With a first
                // token of 84, only stream_l3 has one, giving FOR_POST_NODE whose single child is
                // the eventSignalExpr tree.
                if ( stream_l1.HasNext() )
                {
                    adaptor.AddChild(root_1, stream_l1.NextTree());
                }
                // Each stream is rewound after its optional use.
                stream_l1.Reset();
                if ( stream_l2.HasNext() )
                {
                    adaptor.AddChild(root_1, stream_l2.NextTree());
                }
                stream_l2.Reset();
                if ( stream_l3.HasNext() )
                {
                    adaptor.AddChild(root_1, stream_l3.NextTree());
                }
                stream_l3.Reset();
                if ( stream_l4.HasNext() )
                {
                    adaptor.AddChild(root_1, stream_l4.NextTree());
                }
                stream_l4.Reset();

                // The FOR_POST_NODE subtree is the only child of the nil root_0, which
                // RulePostProcessing later removes.
                adaptor.AddChild(root_0, root_1);
            }

            retval.Tree = root_0;retval.Tree = root_0;}
            // Stop is set here for every path that reaches it, including speculative passes that
            // built no tree.
            retval.Stop = input.LT(-1);

            	if ( (state.backtracking==0) )
            	{
            	// Outside backtracking the caller gets FOR_POST_NODE itself, not the nil wrapper.
            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken)retval.Stop);}
        }
        

        catch (RecognitionException e) {
           
        
        	// A NoViableAltException from the switch above lands here too, so an unexpected first
        	// token is reported as an NCParsingException.
        	string tempStr = GetErrorMessage(e, tokenNames);
     				throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n" + tempStr, FileName);
        
           
        }
        
        
        
        finally 
    	{
        	
            if ( state.backtracking > 0 ) 
            {
            	// Memoized under index 29 for speculative passes, including the failure return in
            	// the default branch.
            	Memoize(input, 29, forPostExpr_StartIndex); 
            }
        }
        // On the failure paths retval has no tree.
        return retval;
    }
    // $ANTLR end "forPostExpr"


    // $ANTLR start "argumentListExpr"
    // NC/CompTree.g:1001:1: argumentListExpr : a1= argumentExpr ( ',' a2+= argumentExpr )* -> ^( ARGUMENT_LIST_NODE $a1 ( $a2)* ) ;
    public NCCompTreeParser.argumentListExpr_return argumentListExpr()
    {   
        // Same list shape as the two list rules above, but over argumentExpr and with an extra
        // paraphrase pushed while it runs.
        NCCompTreeParser.argumentListExpr_return retval = new NCCompTreeParser.argumentListExpr_return();
        retval.Start = input.LT(1);
        int argumentListExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken char_literal48 = null;
        IList list_a2 = null;
        NCCompTreeParser.argumentExpr_return a1 = default(NCCompTreeParser.argumentExpr_return);

        NCCompTreeParser.argumentExpr_return a2 = default(NCCompTreeParser.argumentExpr_return);
        CommonTree char_literal48_tree=null;
        RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream(adaptor,"token 72");
        RewriteRuleSubtreeStream stream_argumentExpr = new RewriteRuleSubtreeStream(adaptor,"rule argumentExpr");
        // The paraphrase is pushed before the try block, so it stays on the paraphrases stack
        // while every argument is parsed; it is popped after a successful pass that is not
        // speculating.
        paraphrases.Push(" in argument list");
        try 
    	{
    		// Rule index 30 keys this rule's memo entries; an early return here happens after the
    		// paraphrase push.
    		if ( state.backtracking > 0 && AlreadyParsedRule(input, 30) ) 
    		{
    		    return retval;
    		}
            // NC/CompTree.g:1006:3: (a1= argumentExpr ( ',' a2+= argumentExpr )* -> ^( ARGUMENT_LIST_NODE $a1 ( $a2)* ) )
            // NC/CompTree.g:1007:2: a1= argumentExpr ( ',' a2+= argumentExpr )*
            {
            	PushFollow(FOLLOW_argumentExpr_in_argumentListExpr2470);
            	// At least one argument is required; the list cannot be empty.
            	a1 = argumentExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( (state.backtracking==0) ) stream_argumentExpr.Add(a1.Tree);
            	// NC/CompTree.g:1008:3: ( ',' a2+= argumentExpr )*
            	do 
            	{
            	    int alt65 = 2;
            	    int LA65_0 = input.LA(1);

            	    // Lookahead of token type 72 (the comma) continues the list; anything else
            	    // ends it and stays unconsumed.
            	    if ( (LA65_0 == 72) )
            	    {
            	        alt65 = 1;
            	    }

            	    if (alt65 != 1) break;

            	    // NC/CompTree.g:1009:3: ',' a2+= argumentExpr
            	    char_literal48=(IToken)Match(input,72,FOLLOW_72_in_argumentListExpr2473); if (state.failed) return retval; 
            	    if ( (state.backtracking==0) ) stream_72.Add(char_literal48);

            	    PushFollow(FOLLOW_argumentExpr_in_argumentListExpr2477);
            	    // Each comma must be followed by a full argument, a data type then a VAR
            	    // token.
            	    a2 = argumentExpr();
            	    state.followingStackPointer--;
            	    if (state.failed) return retval;
            	    if ( (state.backtracking==0) ) stream_argumentExpr.Add(a2.Tree);
            	    if (list_a2 == null)
            	    {
            	    	list_a2 = new ArrayList();
            	    }
            	    // Arguments after the first are collected in order in list_a2.
            	    list_a2.Add(a2.Tree);
            	} while (true);



            	// AST REWRITE
            	// elements:          argumentExpr, a1, a2
            	// token labels:      
            	// rule labels:       retval, a1
            	// token list labels: 
            	// rule list labels:  a2
            	// wildcard labels: 
            	if ( (state.backtracking==0) ) {
            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	RewriteRuleSubtreeStream stream_a1 = new RewriteRuleSubtreeStream(adaptor, "rule a1", a1!=null ? a1.Tree : null);
            	// A single argument leaves list_a2 null, and this stream is then empty.
            	RewriteRuleSubtreeStream stream_a2 = new RewriteRuleSubtreeStream(adaptor,"token a2",list_a2);
            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// 1010:49: -> ^( ARGUMENT_LIST_NODE $a1 ( $a2)* )
            	{
            	    // NC/CompTree.g:1010:52: ^( ARGUMENT_LIST_NODE $a1 ( $a2)* )
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(ARGUMENT_LIST_NODE, "ARGUMENT_LIST_NODE"), root_1);

            	    // The first argument is the first child and the rest follow in source order.
            	    // Two arguments give ARGUMENT_LIST_NODE with two ARGUMENT_NODE children.
            	    adaptor.AddChild(root_1, stream_a1.NextTree());
            	    // NC/CompTree.g:1010:77: ( $a2)*
            	    while ( stream_a2.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_a2.NextTree());

            	    }
            	    stream_a2.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            // Stop is the last token of the last argument.
            retval.Stop = input.LT(-1);

            	if ( (state.backtracking==0) )
            	{
            	// The nil root is unwrapped so the caller receives ARGUMENT_LIST_NODE directly.
            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken)retval.Stop);}
            	// The pop sits after tree building and only runs when not backtracking, pairing
            	// with the push at the start of this rule.
            	if ( (state.backtracking==0) ) {paraphrases.Pop();}
            }
        

        catch (RecognitionException e) {
           
        
        	// Errors from any argument are converted here into NCParsingException with the current
        	// FileName.
        	string tempStr = GetErrorMessage(e, tokenNames);
     				throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n" + tempStr, FileName);
        
           
        }
        
        
        
        finally 
    	{
        	
            if ( state.backtracking > 0 ) 
            {
            	// Memoized under index 30 when this pass ran during speculation.
            	Memoize(input, 30, argumentListExpr_StartIndex); 
            }
        }
        // Early returns leave retval without a tree.
        return retval;
    }
    // $ANTLR end "argumentListExpr"

    // $ANTLR start "argumentExpr"
    // NC/CompTree.g:1012:1: argumentExpr : dataType VAR -> ^( ARGUMENT_NODE dataType VAR ) ;
    public NCCompTreeParser.argumentExpr_return argumentExpr()
    {   
        // Parses one typed argument: a dataType subtree followed by a VAR token.
        NCCompTreeParser.argumentExpr_return retval = new NCCompTreeParser.argumentExpr_return();
        retval.Start = input.LT(1);
        int argumentExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken VAR50 = null;
        NCCompTreeParser.dataType_return dataType49 = default(NCCompTreeParser.dataType_return);


        CommonTree VAR50_tree=null;
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");
        RewriteRuleSubtreeStream stream_dataType = new RewriteRuleSubtreeStream(adaptor,"rule dataType");
        try 
    	{
    		// Rule index 31 identifies this rule in the memo table.
    		if ( state.backtracking > 0 && AlreadyParsedRule(input, 31) ) 
    		{
    		    return retval;
    		}
            // NC/CompTree.g:1012:13: ( dataType VAR -> ^( ARGUMENT_NODE dataType VAR ) )
            // NC/CompTree.g:1013:2: dataType VAR
            {
            	PushFollow(FOLLOW_dataType_in_argumentExpr2509);
            	// The data type comes first; its tree becomes the argument node's first child.
            	dataType49 = dataType();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( (state.backtracking==0) ) stream_dataType.Add(dataType49.Tree);
            	// A VAR token must follow the type immediately; any other token makes Match fail,
            	// setting failed while speculating and otherwise throwing into the catch below.
            	VAR50=(IToken)Match(input,VAR,FOLLOW_VAR_in_argumentExpr2513); if (state.failed) return retval; 
            	if ( (state.backtracking==0) ) stream_VAR.Add(VAR50);



            	// AST REWRITE
            	// elements:          dataType, VAR
            	// token labels:      
            	// rule labels:       retval
            	// token list labels: 
            	// rule list labels:  
            	// wildcard labels: 
            	if ( (state.backtracking==0) ) {
            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	// The VAR token goes into a token stream, which turns it into a tree node when the
            	// rewrite reads it.
            	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", VAR50);
            	// The dataType subtree is read through its own stream so the rewrite can place it
            	// under the new root.
            	RewriteRuleSubtreeStream stream_d1 = new RewriteRuleSubtreeStream(adaptor, "rule d1", dataType49!=null ? dataType49.Tree : null);
            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// 1013:15: -> ^( ARGUMENT_NODE dataType VAR )
            	{
            	    // NC/CompTree.g:1013:18: ^( ARGUMENT_NODE dataType VAR )
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    // ARGUMENT_NODE becomes the root of the rewritten argument.
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(ARGUMENT_NODE, "ARGUMENT_NODE"), root_1);

            	    // Child order is fixed: the type tree first, then the name as a leaf, giving
            	    // ARGUMENT_NODE(dataType, VAR).
            	    adaptor.AddChild(root_1, stream_d1.NextTree());
            	    // NextNode creates a fresh node from the VAR token rather than reusing a
            	    // subtree.
            	    adaptor.AddChild(root_1, stream_v1.NextNode());

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            // Stop is the VAR token, the last token this rule consumes.
            retval.Stop = input.LT(-1);

            	if ( (state.backtracking==0) )
            	{
            	// Unwrapping leaves ARGUMENT_NODE as the tree handed to argumentListExpr.
            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken)retval.Stop);}
        }
        

        catch (RecognitionException e) {
           
        
        	// A missing name or a bad type is reported as an NCParsingException naming FileName.
        	string tempStr = GetErrorMessage(e, tokenNames);
     				throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n" + tempStr, FileName);
        
           
        }
        
        
        
        finally 
    	{
        	
            if ( state.backtracking > 0 ) 
            {
            	// Memoized under index 31 so repeated speculative attempts at the same position
            	// skip reparsing.
            	Memoize(input, 31, argumentExpr_StartIndex); 
            }
        }
        // On success outside backtracking the caller gets the ARGUMENT_NODE tree with token
        // boundaries set.
        return retval;
    }
    // $ANTLR end "argumentExpr"

}

}
