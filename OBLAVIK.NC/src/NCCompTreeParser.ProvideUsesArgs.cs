	/*
	 * Parses two comment-style interface annotations, each with an optional argument list, and
	 * builds one small ANTLR tree for each. provideExpr and usesExpr both match two leading tokens
	 * and a VAR. Each then optionally takes a parenthesised, comma-separated run of
	 * interfaceArgExpr calls and an optional second VAR introduced by token type 74. A closing
	 * token ends the match, and the labelled pieces are rewritten into one PROV_INTERFACE_NODE or
	 * USE_INTERFACE_NODE subtree. interfaceArgExpr wraps a single dataType subtree in an
	 * INTF_ARG_NODE. All three rules share the parser's input, state, adaptor and paraphrases
	 * stack: each pushes a phrase on entry, memoizes its outcome while backtracking, and rethrows
	 * RecognitionException as NCParsingException carrying FileName.
	 */
	using System;
	using Antlr.Runtime;
	using IList 		= System.Collections.IList;
	using ArrayList 	= System.Collections.ArrayList;
	using Stack 		= System.Collections.Stack;

	using IDictionary	= System.Collections.IDictionary;
	using Hashtable 	= System.Collections.Hashtable;

using OBLAVIK.NC.LTS.NCException;

using Antlr.Runtime.Tree;


public partial class NCCompTreeParser : Parser
{
    #region Rules

    // $ANTLR start "provideExpr"
    // Parser\\NCCompTree.g:53:1: provideExpr : '/*@' 'provide' v1= VAR ( '(' i1= interfaceArgExpr ( ',' i2+= interfaceArgExpr )* ')' )? ( '+' v2= VAR )? '*/' -> ^( PROV_INTERFACE_NODE $v1 ( $i1)? ( $i2)* ( $v2)? ) ;
    public provideExpr_return provideExpr()  // throws RecognitionException [1]
    {
        // The phrase stays on the paraphrases stack for the whole rule, including the nested
        // interfaceArgExpr calls, which push their own phrase on top of it.
        paraphrases.Push(" in provided interface expression");
        provideExpr_return retval = new provideExpr_return();
        // Start is the first lookahead token, taken before anything is consumed;
        // SetTokenBoundaries later pairs it with Stop to give the tree its token range.
        retval.Start = input.LT( 1 );
        // This entry index is the key that Memoize records in the finally block, so a later
        // backtracking attempt at the same position can be answered by AlreadyParsedRule.
        int provideExpr_StartIndex = input.Index();

        // root_0 stays null until the rewrite replaces it with a nil node; on any early return it
        // is never set, so retval.Tree remains null.
        CommonTree root_0 = null;

        IToken string_literal65 = null;
        IToken string_literal66 = null;
        IToken char_literal68 = null;
        IToken char_literal70 = null;
        IToken char_literal72 = null;
        IToken char_literal73 = null;
        IToken char_literal75 = null;
        IToken v1 = null;
        IToken v2 = null;
        // Created lazily on the first comma-separated argument, so with zero or one argument it
        // stays null and the i2 rewrite stream holds nothing.
        IList list_i2 = null;
        interfaceArgExpr_return i1 = default( interfaceArgExpr_return );

        interfaceArgExpr_return i2 = default( interfaceArgExpr_return );
        i2 = null;

        RewriteRuleTokenStream stream_68 = new RewriteRuleTokenStream( adaptor, "token 68" );
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream( adaptor, "token VAR" );
        RewriteRuleTokenStream stream_70 = new RewriteRuleTokenStream( adaptor, "token 70" );
        RewriteRuleTokenStream stream_71 = new RewriteRuleTokenStream( adaptor, "token 71" );
        RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream( adaptor, "token 72" );
        RewriteRuleTokenStream stream_73 = new RewriteRuleTokenStream( adaptor, "token 73" );
        RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream( adaptor, "token 74" );
        RewriteRuleTokenStream stream_75 = new RewriteRuleTokenStream( adaptor, "token 75" );
        RewriteRuleSubtreeStream stream_interfaceArgExpr = new RewriteRuleSubtreeStream( adaptor, "rule interfaceArgExpr" );try
        {
            try
            {
                // While backtracking, a memo entry for rule 7 at this index ends the rule at once:
                // AlreadyParsedRule sets state.failed if the earlier attempt failed, or seeks the
                // input past the earlier success.
                if ( (state.backtracking > 0) && AlreadyParsedRule( input, 7 ) ) 
                {
                    	// The scope returned here has no tree and no Stop token; callers in this
                    	// class test state.failed after each call rather than the tree.
                    	return retval; 
                }
                // Parser\\NCCompTree.g:58:2: ( '/*@' 'provide' v1= VAR ( '(' i1= interfaceArgExpr ( ',' i2+= interfaceArgExpr )* ')' )? ( '+' v2= VAR )? '*/' -> ^( PROV_INTERFACE_NODE $v1 ( $i1)? ( $i2)* ( $v2)? ) )
                // Parser\\NCCompTree.g:59:3: '/*@' 'provide' v1= VAR ( '(' i1= interfaceArgExpr ( ',' i2+= interfaceArgExpr )* ')' )? ( '+' v2= VAR )? '*/'
                {
                  	// A mismatch during backtracking sets state.failed instead of throwing, and
                  	// the immediate return passes that failure up without building anything.
                  	// Tokens go into rewrite streams only when backtracking is zero, so a
                  	// speculative pass leaves no side effects.
                  	string_literal65 = (IToken)Match(input,68,FOLLOW_68_in_provideExpr585); if (state.failed) return retval; 
                  	if ( (state.backtracking == 0) ) stream_68.Add(string_literal65);

                   	string_literal66 = (IToken)Match(input,70,FOLLOW_70_in_provideExpr587); if (state.failed) return retval; 
                  	if ( (state.backtracking == 0) ) stream_70.Add(string_literal66);

                   	// v1 is required, and it always becomes the first child of the interface node.
                   	v1 = (IToken)Match(input,VAR,FOLLOW_VAR_in_provideExpr591); if (state.failed) return retval; 
                  	if ( (state.backtracking == 0) ) stream_VAR.Add(v1);

                  	// Parser\\NCCompTree.g:60:3: ( '(' i1= interfaceArgExpr ( ',' i2+= interfaceArgExpr )* ')' )?
                  	int alt15 = 2;
                  	// One token of lookahead decides the optional argument list: type 71 enters
                  	// it, and any other type skips straight to the optional tail.
                  	int LA15_0 = input.LA(1);

                  	if ( (LA15_0 == 71) )
                  	{
                  	    alt15 = 1;
                  	}
                  	switch ( alt15 ) 
                  	{
                  	    case 1 :
                  	        // Parser\\NCCompTree.g:60:5: '(' i1= interfaceArgExpr ( ',' i2+= interfaceArgExpr )* ')'
                  	        {
                  	        	char_literal68 = (IToken)Match(input,71,FOLLOW_71_in_provideExpr594); if (state.failed) return retval; 
                  	        	if ( (state.backtracking == 0) ) stream_71.Add(char_literal68);

                  	         
                  	        	// The follow set is pushed before the nested call and removed by
                  	        	// the decrement right after it, so recovery inside
                  	        	// interfaceArgExpr knows what may follow in this rule.
                  	        	PushFollow(FOLLOW_interfaceArgExpr_in_provideExpr597);
                  	        	i1 = interfaceArgExpr();
                  	        	state.followingStackPointer--;
                  	        	if (state.failed) return retval;
                  	        	// The first argument is kept in i1, apart from later ones, so the
                  	        	// rewrite can emit it as an optional single child.
                  	        	if ( (state.backtracking == 0) ) stream_interfaceArgExpr.Add(i1.Tree);
                  	        	// Parser\\NCCompTree.g:60:29: ( ',' i2+= interfaceArgExpr )*
                  	        	do 
                  	        	{
                  	        	    int alt14 = 2;
                  	        	    // The loop repeats while the next token is type 72, consuming
                  	        	    // it and one more argument on each pass. For example, three
                  	        	    // arguments leave the first in i1 and two entries in list_i2.
                  	        	    int LA14_0 = input.LA(1);

                  	        	    if ( (LA14_0 == 72) )
                  	        	    {
                  	        	        alt14 = 1;
                  	        	    }

                  	        	    if ( alt14 != 1 ) break;

                  	        	    // Parser\\NCCompTree.g:60:31: ',' i2+= interfaceArgExpr
                  	        	    {
                  	        	    	char_literal70 = (IToken)Match(input,72,FOLLOW_72_in_provideExpr600); if (state.failed) return retval; 
                  	        	    	if ( (state.backtracking == 0) ) stream_72.Add(char_literal70);

                  	        	    	PushFollow(FOLLOW_interfaceArgExpr_in_provideExpr604);
                  	        	    	i2 = interfaceArgExpr();
                  	        	    	state.followingStackPointer--;
                  	        	    	if (state.failed) return retval;
                  	        	    	if ( (state.backtracking == 0) ) stream_interfaceArgExpr.Add(i2.Tree);
                  	        	    	// list_i2 holds the second and later argument trees in
                  	        	    	// source order, while i2 itself keeps only the most recent
                  	        	    	// one.
                  	        	    	if (list_i2 == null) list_i2 = new ArrayList();
                  	        	    	// This runs during backtracking too, where i2.Tree is
                  	        	    	// null. The list is read only by the rewrite, which runs
                  	        	    	// only when backtracking is zero.
                  	        	    	list_i2.Add(i2.Tree);
                  	        	    }
                  	        	} while (true);

                  	        	// Once the comma loop stops, token type 73 must follow, or this
                  	        	// Match fails.
                  	        	char_literal72 = (IToken)Match(input,73,FOLLOW_73_in_provideExpr608); if (state.failed) return retval; 
                  	        	if ( (state.backtracking == 0) ) stream_73.Add(char_literal72);


                  	        }
                  	        break;

                  	}

                  	// Parser\\NCCompTree.g:61:4: ( '+' v2= VAR )?
                  	int alt16 = 2;
                  	// The optional tail is taken only when the next token is type 74, and it must
                  	// then be followed by a VAR. Otherwise v2 stays null and the node gets no
                  	// trailing child.
                  	int LA16_0 = input.LA(1);

                  	if ( (LA16_0 == 74) )
                  	{
                  	    alt16 = 1;
                  	}
                  	switch ( alt16 ) 
                  	{
                  	    case 1 :
                  	        // Parser\\NCCompTree.g:61:5: '+' v2= VAR
                  	        {
                  	        	char_literal73 = (IToken)Match(input,74,FOLLOW_74_in_provideExpr613); if (state.failed) return retval; 
                  	        	if ( (state.backtracking == 0) ) stream_74.Add(char_literal73);

                  	         
                  	        	v2 = (IToken)Match(input,VAR,FOLLOW_VAR_in_provideExpr617); if (state.failed) return retval; 
                  	        	if ( (state.backtracking == 0) ) stream_VAR.Add(v2);


                  	        }
                  	        break;

                  	}

                  	// Token type 75 closes the annotation; once it is matched, it becomes the Stop
                  	// token below.
                  	char_literal75 = (IToken)Match(input,75,FOLLOW_75_in_provideExpr621); if (state.failed) return retval; 
                  	if ( (state.backtracking == 0) ) stream_75.Add(char_literal75);



                  	// AST REWRITE
                  	// elements:          v2, v1, i1, i2
                  	// token labels:      v2, v1
                  	// rule labels:       retval, i1
                  	// token list labels: i2
                  	// wildcard labels: 
                  	if ( (state.backtracking == 0) ) {
                  	retval.Tree = root_0;
                  	// A rewrite stream built over a null token, a null tree or a null list is
                  	// empty. This is how an absent v2, an absent i1 or missing extra arguments
                  	// drop out of the result without further checks.
                  	RewriteRuleTokenStream stream_v2 = new RewriteRuleTokenStream( adaptor, "token v2", v2 );
                  	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream( adaptor, "token v1", v1 );
                  	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream( adaptor, "rule retval", retval!=null ? retval.Tree : null );
                  	RewriteRuleSubtreeStream stream_i1 = new RewriteRuleSubtreeStream( adaptor, "rule i1", i1!=null ? i1.Tree : null );
                  	RewriteRuleSubtreeStream stream_i2 = new RewriteRuleSubtreeStream( adaptor, "token i2", list_i2 );
                  	// root_0 is a nil holder node, and the real node type is given to root_1
                  	// below.
                  	root_0 = (CommonTree)adaptor.GetNilNode();
                  	// 64:6: -> ^( PROV_INTERFACE_NODE $v1 ( $i1)? ( $i2)* ( $v2)? )
                  	{
                  	    // Parser\\NCCompTree.g:65:7: ^( PROV_INTERFACE_NODE $v1 ( $i1)? ( $i2)* ( $v2)? )
                  	    {
                  	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                  	    // BecomeRoot puts the new PROV_INTERFACE_NODE over the empty nil root_1,
                  	    // so the children added next hang off it. For a VAR a, two arguments and a
                  	    // trailing VAR b, the children are a, the first INTF_ARG_NODE, the second
                  	    // INTF_ARG_NODE and then b, in that order.
                  	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PROV_INTERFACE_NODE, "PROV_INTERFACE_NODE"), root_1);

                  	    // NextNode makes a node from the v1 token; v1 is always set here, because
                  	    // a failed match would have returned earlier.
                  	    adaptor.AddChild(root_1, stream_v1.NextNode());
                  	    // Parser\\NCCompTree.g:66:8: ( $i1)?
                  	    if ( stream_i1.HasNext() )
                  	    {
                  	        adaptor.AddChild(root_1, stream_i1.NextTree());

                  	    }
                  	    // Reset rewinds the stream cursor; each stream is read only once in this
                  	    // rewrite.
                  	    stream_i1.Reset();
                  	    // Parser\\NCCompTree.g:67:7: ( $i2)*
                  	    while ( stream_i2.HasNext() )
                  	    {
                  	        // Adds one child per entry of list_i2, keeping source order after i1.
                  	        adaptor.AddChild(root_1, stream_i2.NextTree());

                  	    }
                  	    stream_i2.Reset();
                  	    // Parser\\NCCompTree.g:68:8: ( $v2)?
                  	    if ( stream_v2.HasNext() )
                  	    {
                  	        adaptor.AddChild(root_1, stream_v2.NextNode());

                  	    }
                  	    stream_v2.Reset();

                  	    // The finished node is attached under the nil root_0, which
                  	    // RulePostProcessing later collapses.
                  	    adaptor.AddChild(root_0, root_1);
                  	    }

                  	}

                  	// retval.Tree now holds the nil root whose only child is the interface node.
                  	retval.Tree = root_0;retval.Tree = root_0;}
                }

                // LT(-1) is the last consumed token, which on success is the closing token.
                retval.Stop = input.LT(-1);

                if ( (state.backtracking == 0) )
                {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
                	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
                if ( (state.backtracking == 0) )
                {
                    	// Pops the phrase pushed at entry; this line is reached only after a
                    	// complete match with backtracking at zero.
                    	paraphrases.Pop();
                }
            }

                catch (RecognitionException ex)
                {
                    // The exception is formatted with tokenNames, prefixed with a newline and
                    // rethrown as NCParsingException with FileName. Callers of these rules
                    // therefore see a single exception type for syntax errors.
                    string str = GetErrorMessage(ex, tokenNames);
                    throw new NCParsingException("\n" + str, FileName);
                }

            }

        finally 
    	{
            // Memoization happens only while backtracking. Because it sits in finally, the outcome
            // is recorded after success, after a failed match and after the memo short-circuit
            // alike; rule index 7 identifies this rule in the memo table.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 7, provideExpr_StartIndex); 
            }
        }
        return retval;
    }

    // $ANTLR end "provideExpr"

    public class provideExpr_return : ParserRuleReturnScope
    {
        #region Construction

        public provideExpr_return()
        {
            // The tree starts null and stays null for any pass that does not reach the rewrite,
            // including every backtracking pass.
            tree_Renamed = null;
        }

        /// <summary>
        /// The override stores the tree typed as CommonTree; the setter's cast throws
        /// InvalidCastException for any other non-null object.
        /// </summary>
        public override object Tree
        {
            get { return tree_Renamed; }
            set { tree_Renamed = (CommonTree) value; }
        }

        #endregion Construction

        /// <summary>
        /// Backing field for Tree; the Start and Stop tokens come from ParserRuleReturnScope.
        /// </summary>
        private CommonTree tree_Renamed;
    };


    // $ANTLR start "usesExpr"
    // Parser\\NCCompTree.g:72:1: usesExpr : '/*@' 'uses' v1= VAR ( '(' i1= interfaceArgExpr ( ',' i2+= interfaceArgExpr )* ')' )? ( '-' v2= VAR )? '*/' -> ^( USE_INTERFACE_NODE $v1 ( $i1)? ( $i2)* ( $v2)? ) ;
    public usesExpr_return usesExpr()  // throws RecognitionException [1]
    {
        // The same match-and-rewrite path as provideExpr, except that the first token type is 69,
        // the memo index is 8 and the result root is USE_INTERFACE_NODE.
        paraphrases.Push(" in used interface expression");
        usesExpr_return retval = new usesExpr_return();
        retval.Start = input.LT( 1 );
        // Key for Memoize under rule index 8 in the finally block.
        int usesExpr_StartIndex = input.Index();

        CommonTree root_0 = null;

        IToken string_literal77 = null;
        IToken string_literal78 = null;
        IToken char_literal80 = null;
        IToken char_literal82 = null;
        IToken char_literal84 = null;
        IToken char_literal85 = null;
        IToken char_literal87 = null;
        IToken v1 = null;
        IToken v2 = null;
        // Stays null unless at least two arguments appear, which leaves the i2 rewrite stream
        // empty.
        IList list_i2 = null;
        interfaceArgExpr_return i1 = default( interfaceArgExpr_return );

        interfaceArgExpr_return i2 = default( interfaceArgExpr_return );
        i2 = null;

        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream( adaptor, "token VAR" );
        RewriteRuleTokenStream stream_71 = new RewriteRuleTokenStream( adaptor, "token 71" );
        RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream( adaptor, "token 72" );
        RewriteRuleTokenStream stream_73 = new RewriteRuleTokenStream( adaptor, "token 73" );
        RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream( adaptor, "token 74" );
        RewriteRuleTokenStream stream_69 = new RewriteRuleTokenStream( adaptor, "token 69" );
        RewriteRuleTokenStream stream_75 = new RewriteRuleTokenStream( adaptor, "token 75" );
        RewriteRuleTokenStream stream_70 = new RewriteRuleTokenStream( adaptor, "token 70" );
        RewriteRuleSubtreeStream stream_interfaceArgExpr = new RewriteRuleSubtreeStream( adaptor, "rule interfaceArgExpr" );try
        {
            try
            {
                // Rule index 8 must match the index used by Memoize below, or a memo entry would
                // never be found.
                if ( (state.backtracking > 0) && AlreadyParsedRule( input, 8 ) ) 
                {
                    	return retval; 
                }
                // Parser\\NCCompTree.g:77:2: ( '/*@' 'uses' v1= VAR ( '(' i1= interfaceArgExpr ( ',' i2+= interfaceArgExpr )* ')' )? ( '-' v2= VAR )? '*/' -> ^( USE_INTERFACE_NODE $v1 ( $i1)? ( $i2)* ( $v2)? ) )
                // Parser\\NCCompTree.g:78:3: '/*@' 'uses' v1= VAR ( '(' i1= interfaceArgExpr ( ',' i2+= interfaceArgExpr )* ')' )? ( '-' v2= VAR )? '*/'
                {
                  	// Only this first token type, 69, differs from provideExpr's leading sequence;
                  	// the next two matches expect the same types there.
                  	string_literal77 = (IToken)Match(input,69,FOLLOW_69_in_usesExpr659); if (state.failed) return retval; 
                  	if ( (state.backtracking == 0) ) stream_69.Add(string_literal77);

                   	string_literal78 = (IToken)Match(input,70,FOLLOW_70_in_usesExpr661); if (state.failed) return retval; 
                  	if ( (state.backtracking == 0) ) stream_70.Add(string_literal78);

                   	v1 = (IToken)Match(input,VAR,FOLLOW_VAR_in_usesExpr665); if (state.failed) return retval; 
                  	if ( (state.backtracking == 0) ) stream_VAR.Add(v1);

                  	// Parser\\NCCompTree.g:78:19: ( '(' i1= interfaceArgExpr ( ',' i2+= interfaceArgExpr )* ')' )?
                  	int alt19 = 2;
                  	// Type 71 is the only lookahead that enters the argument list.
                  	int LA19_0 = input.LA(1);

                  	if ( (LA19_0 == 71) )
                  	{
                  	    alt19 = 1;
                  	}
                  	switch ( alt19 ) 
                  	{
                  	    case 1 :
                  	        // Parser\\NCCompTree.g:78:21: '(' i1= interfaceArgExpr ( ',' i2+= interfaceArgExpr )* ')'
                  	        {
                  	        	char_literal80 = (IToken)Match(input,71,FOLLOW_71_in_usesExpr668); if (state.failed) return retval; 
                  	        	if ( (state.backtracking == 0) ) stream_71.Add(char_literal80);

                  	         
                  	        	// Push and decrement bracket the nested call, as in provideExpr,
                  	        	// so recovery inside the argument rule sees this rule's follow
                  	        	// set.
                  	        	PushFollow(FOLLOW_interfaceArgExpr_in_usesExpr671);
                  	        	i1 = interfaceArgExpr();
                  	        	state.followingStackPointer--;
                  	        	if (state.failed) return retval;
                  	        	if ( (state.backtracking == 0) ) stream_interfaceArgExpr.Add(i1.Tree);
                  	        	// Parser\\NCCompTree.g:78:45: ( ',' i2+= interfaceArgExpr )*
                  	        	do 
                  	        	{
                  	        	    int alt18 = 2;
                  	        	    // With a single argument, the first lookahead is not 72, so
                  	        	    // the loop exits at once and list_i2 stays null.
                  	        	    int LA18_0 = input.LA(1);

                  	        	    if ( (LA18_0 == 72) )
                  	        	    {
                  	        	        alt18 = 1;
                  	        	    }

                  	        	    if ( alt18 != 1 ) break;

                  	        	    // Parser\\NCCompTree.g:78:47: ',' i2+= interfaceArgExpr
                  	        	    {
                  	        	    	char_literal82 = (IToken)Match(input,72,FOLLOW_72_in_usesExpr674); if (state.failed) return retval; 
                  	        	    	if ( (state.backtracking == 0) ) stream_72.Add(char_literal82);

                  	        	    	PushFollow(FOLLOW_interfaceArgExpr_in_usesExpr678);
                  	        	    	i2 = interfaceArgExpr();
                  	        	    	state.followingStackPointer--;
                  	        	    	if (state.failed) return retval;
                  	        	    	if ( (state.backtracking == 0) ) stream_interfaceArgExpr.Add(i2.Tree);
                  	        	    	// The list gathers the second and later argument trees in
                  	        	    	// order; the rewrite turns them into consecutive children
                  	        	    	// after i1.
                  	        	    	if (list_i2 == null) list_i2 = new ArrayList();
                  	        	    	list_i2.Add(i2.Tree);
                  	        	    }
                  	        	} while (true);

                  	        	// Type 73 must follow the last argument.
                  	        	char_literal84 = (IToken)Match(input,73,FOLLOW_73_in_usesExpr682); if (state.failed) return retval; 
                  	        	if ( (state.backtracking == 0) ) stream_73.Add(char_literal84);


                  	        }
                  	        break;

                  	}

                  	// Parser\\NCCompTree.g:79:6: ( '-' v2= VAR )?
                  	int alt20 = 2;
                  	int LA20_0 = input.LA(1);

                  	// Only token type 74 starts the optional tail that sets v2.
                  	if ( (LA20_0 == 74) )
                  	{
                  	    alt20 = 1;
                  	}
                  	switch ( alt20 ) 
                  	{
                  	    case 1 :
                  	        // Parser\\NCCompTree.g:79:7: '-' v2= VAR
                  	        {
                  	        	char_literal85 = (IToken)Match(input,74,FOLLOW_74_in_usesExpr687); if (state.failed) return retval; 
                  	        	if ( (state.backtracking == 0) ) stream_74.Add(char_literal85);

                  	         
                  	        	v2 = (IToken)Match(input,VAR,FOLLOW_VAR_in_usesExpr691); if (state.failed) return retval; 
                  	        	if ( (state.backtracking == 0) ) stream_VAR.Add(v2);


                  	        }
                  	        break;

                  	}

                  	// Type 75 ends the annotation, and a mismatch here fails the whole rule.
                  	char_literal87 = (IToken)Match(input,75,FOLLOW_75_in_usesExpr695); if (state.failed) return retval; 
                  	if ( (state.backtracking == 0) ) stream_75.Add(char_literal87);



                  	// AST REWRITE
                  	// elements:          i2, i1, v2, v1
                  	// token labels:      v1, v2
                  	// rule labels:       retval, i1
                  	// token list labels: i2
                  	// wildcard labels: 
                  	if ( (state.backtracking == 0) ) {
                  	retval.Tree = root_0;
                  	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream( adaptor, "token v1", v1 );
                  	RewriteRuleTokenStream stream_v2 = new RewriteRuleTokenStream( adaptor, "token v2", v2 );
                  	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream( adaptor, "rule retval", retval!=null ? retval.Tree : null );
                  	RewriteRuleSubtreeStream stream_i1 = new RewriteRuleSubtreeStream( adaptor, "rule i1", i1!=null ? i1.Tree : null );
                  	// A null list_i2 gives an empty stream, so the while loop below adds no
                  	// children.
                  	RewriteRuleSubtreeStream stream_i2 = new RewriteRuleSubtreeStream( adaptor, "token i2", list_i2 );
                  	root_0 = (CommonTree)adaptor.GetNilNode();
                  	// 81:2: -> ^( USE_INTERFACE_NODE $v1 ( $i1)? ( $i2)* ( $v2)? )
                  	{
                  	    // Parser\\NCCompTree.g:82:3: ^( USE_INTERFACE_NODE $v1 ( $i1)? ( $i2)* ( $v2)? )
                  	    {
                  	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                  	    // USE_INTERFACE_NODE becomes the root, with v1 first, then i1 if present,
                  	    // then the list_i2 trees, then v2 if present.
                  	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(USE_INTERFACE_NODE, "USE_INTERFACE_NODE"), root_1);

                  	    adaptor.AddChild(root_1, stream_v1.NextNode());
                  	    // Parser\\NCCompTree.g:83:3: ( $i1)?
                  	    if ( stream_i1.HasNext() )
                  	    {
                  	        adaptor.AddChild(root_1, stream_i1.NextTree());

                  	    }
                  	    stream_i1.Reset();
                  	    // Parser\\NCCompTree.g:84:3: ( $i2)*
                  	    while ( stream_i2.HasNext() )
                  	    {
                  	        // Each remaining argument tree becomes a child in source order.
                  	        adaptor.AddChild(root_1, stream_i2.NextTree());

                  	    }
                  	    stream_i2.Reset();
                  	    // Parser\\NCCompTree.g:85:3: ( $v2)?
                  	    if ( stream_v2.HasNext() )
                  	    {
                  	        adaptor.AddChild(root_1, stream_v2.NextNode());

                  	    }
                  	    stream_v2.Reset();

                  	    // As in provideExpr, the node hangs under nil root_0 until
                  	    // RulePostProcessing unwraps it.
                  	    adaptor.AddChild(root_0, root_1);
                  	    }

                  	}

                  	retval.Tree = root_0;retval.Tree = root_0;}
                }

                // Stop is the closing token on a successful match.
                retval.Stop = input.LT(-1);

                if ( (state.backtracking == 0) )
                {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
                	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
                if ( (state.backtracking == 0) )
                {
                    	// The pop runs only after a full non-backtracking match.
                    	paraphrases.Pop();
                }
            }

                catch (RecognitionException ex)
                {
                    // Conversion to NCParsingException happens at this rule level, so an exception
                    // from a nested argument rule arrives here already converted.
                    string str = GetErrorMessage(ex, tokenNames);
                    throw new NCParsingException("\n" + str, FileName);
                }

            }

        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Records the outcome for rule 8 at the entry index while backtracking.
            	Memoize(input, 8, usesExpr_StartIndex); 
            }
        }
        return retval;
    }

    // $ANTLR end "usesExpr"

    public class usesExpr_return : ParserRuleReturnScope
    {
        #region Construction

        public usesExpr_return()
        {
            // Null until the rewrite assigns the collapsed tree.
            tree_Renamed = null;
        }

        public override object Tree
        {
            // Returns the CommonTree built for a successful non-backtracking match, or null
            // otherwise.
            get { return tree_Renamed; }
            set { tree_Renamed = (CommonTree) value; }
        }

        #endregion Construction

        /// <summary>
        /// Backing field for Tree; Start and Stop come from the base scope.
        /// </summary>
        private CommonTree tree_Renamed;
    };


    // $ANTLR start "interfaceArgExpr"
    // Parser\\NCCompTree.g:90:1: interfaceArgExpr : d= dataType -> ^( INTF_ARG_NODE $d ) ;
    public interfaceArgExpr_return interfaceArgExpr()  // throws RecognitionException [1]
    {
        // Pushed on top of the enclosing rule's phrase for the duration of one argument.
        paraphrases.Push(" in interface argument expression");
        interfaceArgExpr_return retval = new interfaceArgExpr_return();
        retval.Start = input.LT( 1 );
        // Memo key for rule index 9.
        int interfaceArgExpr_StartIndex = input.Index();

        CommonTree root_0 = null;

        // Holds the dataType result; only its Tree is used, as the single child of the argument
        // node.
        dataType_return dataType91 = default(dataType_return);

        RewriteRuleSubtreeStream stream_dataType = new RewriteRuleSubtreeStream( adaptor, "rule dataType" );try
        {
            try
            {
                // While backtracking, a recorded result for rule 9 at this position skips
                // re-parsing the argument.
                if ( (state.backtracking > 0) && AlreadyParsedRule( input, 9 ) ) 
                {
                    	return retval; 
                }
                // Parser\\NCCompTree.g:94:2: ( d= dataType -> ^( INTF_ARG_NODE $d ) )
                // Parser\\NCCompTree.g:95:3: d= dataType
                {
                  	// Follow set for dataType is pushed around the call and removed right after
                  	// it.
                  	PushFollow(FOLLOW_dataType_in_interfaceArgExpr735);
                  	dataType91 = dataType();
                  	state.followingStackPointer--;
                  	if (state.failed) return retval;
                  	// The subtree is added to the stream only outside backtracking, because no
                  	// trees are built during speculation.
                  	if ( (state.backtracking == 0) ) stream_dataType.Add(dataType91.Tree);


                  	// AST REWRITE
                  	// elements:          d
                  	// token labels:      
                  	// rule labels:       retval, d
                  	// token list labels: 
                  	// wildcard labels: 
                  	if ( (state.backtracking == 0) ) {
                  	retval.Tree = root_0;
                  	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream( adaptor, "rule retval", retval!=null ? retval.Tree : null );
                  	// A null dataType result gives an empty stream here.
                  	RewriteRuleSubtreeStream stream_d = new RewriteRuleSubtreeStream( adaptor, "rule d", dataType91!=null ? dataType91.Tree : null );
                  	root_0 = (CommonTree)adaptor.GetNilNode();
                  	// 98:4: -> ^( INTF_ARG_NODE $d )
                  	{
                  	    // Parser\\NCCompTree.g:99:5: ^( INTF_ARG_NODE $d )
                  	    {
                  	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                  	    // The INTF_ARG_NODE becomes the root of root_1, and the argument's type
                  	    // tree becomes its only child.
                  	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(INTF_ARG_NODE, "INTF_ARG_NODE"), root_1);

                  	    // NextTree hands out the dataType subtree for the single child slot. For a
                  	    // type tree D, the result is INTF_ARG_NODE with child D.
                  	    adaptor.AddChild(root_1, stream_d.NextTree());

                  	    // The argument node is attached under nil root_0 so it can be unwrapped by
                  	    // the post-processing.
                  	    adaptor.AddChild(root_0, root_1);
                  	    }

                  	}

                  	retval.Tree = root_0;retval.Tree = root_0;}
                }

                // Stop is the last token consumed by dataType.
                retval.Stop = input.LT(-1);

                if ( (state.backtracking == 0) )
                {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
                	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
                if ( (state.backtracking == 0) )
                {
                    	// Balances the push at entry after a complete non-backtracking match.
                    	paraphrases.Pop();
                }
            }

                catch (RecognitionException ex)
                {
                    string str = GetErrorMessage(ex, tokenNames);
                    // A syntax error inside an argument surfaces from this rule as
                    // NCParsingException, with the newline-prefixed message.
                    throw new NCParsingException("\n" + str, FileName);
                }

            }

        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Records the outcome for rule 9 at the entry index, but only during backtracking.
            	Memoize(input, 9, interfaceArgExpr_StartIndex); 
            }
        }
        // On success, the scope holds the argument tree together with its Start and Stop tokens.
        return retval;
    }

    // $ANTLR end "interfaceArgExpr"

    public class interfaceArgExpr_return : ParserRuleReturnScope
    {
        #region Construction

        public interfaceArgExpr_return()
        {
            // Null until a non-backtracking pass completes the rewrite.
            tree_Renamed = null;
        }

        public override object Tree
        {
            // Read by the calling rules through i1.Tree and i2.Tree.
            get { return tree_Renamed; }
            set { tree_Renamed = (CommonTree) value; }
        }

        #endregion Construction

        /// <summary>
        /// Backing field for Tree, typed as CommonTree.
        /// </summary>
        private CommonTree tree_Renamed;
    };

    #endregion Rules
}
