/*
 * Implements one rule of an ANTLR-based tree parser that recognizes an event implementation and
 * rebuilds it as a subtree rooted at EVENT_NODE or EVENT_ASYNC_NODE. The method looks at the next
 * token to pick one of two branches. Each branch matches a fixed sequence of tokens and calls
 * dataType, an optional argumentListExpr and any number of funcBlockExpr. It then assembles the
 * parsed pieces into the new subtree, which it returns in an eventBlockExpr_return. While
 * backtracking it builds no trees and memoizes its outcome under rule index 15, and recognition
 * errors are rethrown as NCParsingException carrying FileName.
 */
using System;
using Antlr.Runtime.Tree;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;
public partial class NCCompTreeParser : Parser
    {
	/// <summary>
	/// Result holder for eventBlockExpr, carrying the Start and Stop tokens it inherits plus the
	/// rewritten subtree.
	/// </summary>
	public class eventBlockExpr_return : ParserRuleReturnScope 
	{
		private CommonTree tree;
		/// <summary>
		/// The setter casts to CommonTree, so assigning any other ITree implementation throws
		/// InvalidCastException.
		/// </summary>
		override public object Tree 	{ get { return tree; } set { tree = (CommonTree) value; } }
	};

	// $ANTLR start "eventBlockExpr"
	// D:\\projects\\OBLAVIK3.Net\\NC\\ncc.tree.g:71:3: public eventBlockExpr : ( ^( 'event' dataType v1= VAR '=(' v2= VAR '(' argumentListExpr ')' '{' funcBlockExpr * '}' ) -> ^( EVENT_NODE dataType $v1 $v2 ( argumentListExpr )? funcBlockExpr * ) | ^( 'event_async' dataType v1= VAR '=(' v2= VAR '(' argumentListExpr ')' '{' funcBlockExpr * '}' ) -> ^( EVENT_ASYNC_NODE dataType $v1 $v2 ( argumentListExpr )? funcBlockExpr * ) );
	public NCCompTreeParser.eventBlockExpr_return eventBlockExpr() // throws RecognitionException [1]
	{   
		// Parses one event block and returns its rewritten tree. Alternative 1 yields EVENT_NODE
		// and alternative 2 yields EVENT_ASYNC_NODE, each with children in the order dataType,
		// first VAR, second VAR, optional argument list, then every funcBlockExpr in source order.
		// If no child starts with a token that opens a branch, it throws NoViableAltException, or
		// it sets state.failed when backtracking.
		NCCompTreeParser.eventBlockExpr_return retval = new NCCompTreeParser.eventBlockExpr_return();
		// Start records the first token of this rule so SetTokenBoundaries can span the whole
		// event at the end.
		retval.Start = input.LT(1);
		// Stream position at entry, used as the memoization key in the finally block.
		int eventBlockExpr_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken v1 = null;
		IToken v2 = null;
		IToken char_literal2771 = null;
		IToken char_literal2772 = null;
		IToken char_literal2776 = null;
		IToken char_literal2777 = null;
		IToken char_literal2780 = null;
		IToken char_literal2785 = null;
		IToken char_literal2793 = null;
		IToken v12 = null;
		IToken v22 = null;
		IToken char_literal2797 = null;
		IToken char_literal2798 = null;
		IToken char_literal2802 = null;
		IToken char_literal2803 = null;
		IToken char_literal2806 = null;
		IToken char_literal2811 = null;
		// Collect the funcBlockExpr subtrees for each branch; they stay null when no body
		// statement is parsed, and the rewrite then adds no body children.
		IList list_v = null;
		IList list_v2 = null;
		NCCompTreeParser.dataType_return dataType1 = default(NCCompTreeParser.dataType_return);

		NCCompTreeParser.argumentListExpr_return argumentListExpr2 = default(NCCompTreeParser.argumentListExpr_return);

		NCCompTreeParser.dataType_return dataType3 = default(NCCompTreeParser.dataType_return);

		NCCompTreeParser.argumentListExpr_return argumentListExpr4 = default(NCCompTreeParser.argumentListExpr_return);

		NCCompTreeParser.funcBlockExpr_return funcBlockExpr5 = default(NCCompTreeParser.funcBlockExpr_return);
		NCCompTreeParser.funcBlockExpr_return funcBlockExpr7 = default(NCCompTreeParser.funcBlockExpr_return);

		// Streams filled during matching while not backtracking; the rewrite below reads from its
		// own label streams instead.
		RewriteRuleTokenStream stream_79 = new RewriteRuleTokenStream(adaptor,"token 79");
		RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");
		RewriteRuleTokenStream stream_80 = new RewriteRuleTokenStream(adaptor,"token 80");
		RewriteRuleTokenStream stream_64 = new RewriteRuleTokenStream(adaptor,"token 64");
		RewriteRuleTokenStream stream_65 = new RewriteRuleTokenStream(adaptor,"token 65");
		RewriteRuleTokenStream stream_63 = new RewriteRuleTokenStream(adaptor,"token 63");
		RewriteRuleTokenStream stream_62 = new RewriteRuleTokenStream(adaptor,"token 62");
		RewriteRuleTokenStream stream_78 = new RewriteRuleTokenStream(adaptor,"token 78");
		RewriteRuleSubtreeStream stream_funcBlockExpr = new RewriteRuleSubtreeStream(adaptor,"rule funcBlockExpr");
		RewriteRuleSubtreeStream stream_argumentListExpr = new RewriteRuleSubtreeStream(adaptor,"rule argumentListExpr");
		RewriteRuleSubtreeStream stream_dataType = new RewriteRuleSubtreeStream(adaptor,"rule dataType");
		 // Pushes a context phrase for this rule before any matching, so that it is in place
		 // during nested rule calls.
		 paraphrases.Push(" in event implementation expression"); 
		    try 
    	    {
    	    // While backtracking, a rule already tried at this position returns at once and reuses
    	    // the memoized outcome instead of parsing again.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 15) ) 
    	    {
    	    	return retval; 
    	    }
            // D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:74:4: ( ^( 'event' dataType v1= VAR '=(' v2= VAR '(' argumentListExpr ')' '{' funcBlockExpr * '}' ) -> ^( EVENT_NODE dataType $v1 $v2 ( argumentListExpr )? funcBlockExpr * ) | ^( 'event_async' dataType v1= VAR '=(' v2= VAR '(' argumentListExpr ')' '{' funcBlockExpr * '}' ) -> ^( EVENT_ASYNC_NODE dataType $v1 $v2 ( argumentListExpr )? funcBlockExpr * ) )
            int alt426 = 2;
            // One token of lookahead chooses the branch: token 80 selects alternative 1 and token
            // 79 selects alternative 2.
            int LA426_0 = input.LA(1);

            if ( (LA426_0 == 80) )
            {
                alt426 = 1;
            }
            else if ( (LA426_0 == 79) )
            {
                alt426 = 2;
            }
            else 
            {
                // During a speculative parse, a mismatch only marks failure so the caller can try
                // another path; outside backtracking the exception below goes to the catch block
                // and becomes an NCParsingException.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d426s0 =
                    new NoViableAltException("", 32, 0, input);

                throw nvae_d426s0;
            }
            switch (alt426) 
            {
                case 1 :
                    // D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:75:4: ^( 'event' dataType v1= VAR '=(' v2= VAR '(' argumentListExpr ')' '{' funcBlockExpr * '}' )
                    {
                    	// Each Match consumes the expected token or sets state.failed, and every
                    	// step after it returns early on failure so a partial match builds no
                    	// tree.
                    	char_literal2771 = (IToken)Match(input,80,FOLLOW_80_in_eventBlockExpr1129); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_80.Add(char_literal2771);

                    	// Pushes the follow set used for error recovery inside dataType; the
                    	// decrement afterwards pops it once the call returns.
                    	PushFollow(FOLLOW_dataType_in_eventBlockExpr1133);
                    	dataType1 = dataType();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_dataType.Add(dataType1.Tree);
                    	// v1 is the first VAR and becomes the second child of the new node.
                    	v1 = (IToken)Match(input,VAR,FOLLOW_VAR_in_eventBlockExpr1137); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_VAR.Add(v1);

                    	char_literal2772 = (IToken)Match(input,78,FOLLOW_78_in_eventBlockExpr1138); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_78.Add(char_literal2772);

                    	v2 = (IToken)Match(input,VAR,FOLLOW_VAR_in_eventBlockExpr1141); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_VAR.Add(v2);

                    	char_literal2776 = (IToken)Match(input,62,FOLLOW_62_in_eventBlockExpr1143); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_62.Add(char_literal2776);

                    	// D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:75:27: ( argumentListExpr )?
                    	int alt424 = 2;
                    	int LA424_0 = input.LA(1);

                    	// The argument list is optional and is parsed only when the next token can
                    	// start one. For example, lookahead 103 falls in 100–106 and parses it,
                    	// while lookahead 63 skips it and goes straight to the Match for token 63.
                    	if ( (LA424_0 == 54 || LA424_0 == 82 || (LA424_0 >= 100 && LA424_0 <= 106)) )
                    	{
                    	    alt424 = 1;
                    	}
                    	switch (alt424) 
                    	{
                    	    case 1 :
                    	        // D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:0:0: argumentListExpr
                    	        {
                    	        	PushFollow(FOLLOW_argumentListExpr_in_eventBlockExpr1146);
                    	        	argumentListExpr2 = argumentListExpr();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( (state.backtracking==0) ) stream_argumentListExpr.Add(argumentListExpr2.Tree);

                    	        }
                    	        break;

                    	}

                    	char_literal2777 = (IToken)Match(input,63,FOLLOW_63_in_eventBlockExpr1148); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_63.Add(char_literal2777);

                    	char_literal2780 = (IToken)Match(input,64,FOLLOW_64_in_eventBlockExpr1149); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_64.Add(char_literal2780);

                    	// D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:80:7: ( funcBlockExpr )*
                    	while (true) 
                    	{
                    	    int alt425 = 2;
                    	    int LA425_0 = input.LA(1);

                    	    // Loops over body statements while the lookahead can start a
                    	    // funcBlockExpr: VAR, 75, 82–86, 88–89 or 100–106. Lookahead 87, for
                    	    // example, ends the loop, and token 65 must follow.
                    	    if ( (LA425_0 == VAR || LA425_0 == 75 || (LA425_0 >= 82 && LA425_0 <= 86) || (LA425_0 >= 88 && LA425_0 <= 89) || (LA425_0 >= 100 && LA425_0 <= 106)) )
                    	    {
                    	        alt425 = 1;
                    	    }

                    	    if (alt425 != 1)
                    	    {
                    	        break;
                    	    }

                    	    // D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:0:0: funcBlockExpr
                    	    PushFollow(FOLLOW_funcBlockExpr_in_eventBlockExpr1156);
                    	    funcBlockExpr5 = funcBlockExpr();
                    	    state.followingStackPointer--;
                    	    if (state.failed) return retval;
                    	    if ( (state.backtracking==0) ) stream_funcBlockExpr.Add(funcBlockExpr5.Tree);
                    	    // The list is created lazily on the first statement and keeps every
                    	    // statement in parse order for the rewrite.
                    	    if ( list_v == null ) list_v = new ArrayList();
                    	    list_v.Add(funcBlockExpr5.Tree);
                    	}

                    	// Token 65 closes the event; nothing after the loop checks for it, so any
                    	// other token here is a recognition error.
                    	char_literal2785 = (IToken)Match(input,65,FOLLOW_65_in_eventBlockExpr1161); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_65.Add(char_literal2785);


                    	// AST REWRITE
                    	// elements:          funcBlockExpr, v1, VAR, argumentListExpr, dataType, v2
                    	// token labels:      v1, v2
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  v, v2
                    	// wildcard labels: 
                    	if ( (state.backtracking==0) )
                    	{retval.Tree = root_0;
                    	// Wraps the two VAR tokens so the rewrite can turn each into a tree node.
                    	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", v1);
                    	RewriteRuleTokenStream stream_v2 = new RewriteRuleTokenStream(adaptor, "token v2", v2);
                    	// dataType1 is never null at this point, because any failure in dataType
                    	// has already returned.
                    	RewriteRuleSubtreeStream stream_d1 = new RewriteRuleSubtreeStream(adaptor, "rule d1", dataType1!=null ? (ITree)(dataType1.Tree) : null);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	// When the optional argument list was skipped, argumentListExpr2 keeps its
                    	// default and this stream has nothing to yield, so the argument child is
                    	// left out.
                    	RewriteRuleSubtreeStream stream_a1 = new RewriteRuleSubtreeStream(adaptor, "rule a1", argumentListExpr2!=null ? (ITree)(argumentListExpr2.Tree) : null);
                    	RewriteRuleSubtreeStream stream_f1 = new RewriteRuleSubtreeStream(adaptor, "token f1", list_v);
                    	// Resets root_0 to a nil node that holds the new EVENT_NODE subtree;
                    	// RulePostProcessing later unwraps the nil.
                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 87:5: -> ^( EVENT_NODE dataType $v1 $v2 ( argumentListExpr )? funcBlockExpr * )
                    	{
                    	    // D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:88:7: ^( EVENT_NODE dataType $v1 $v2 ( argumentListExpr )? funcBlockExpr * )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // Makes a fresh EVENT_NODE the root that receives the children added
                    	    // below.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EVENT_NODE, "EVENT_NODE"), root_1);

                    	    // Children are added in a fixed order: type, first VAR, second VAR,
                    	    // then the optional parts. For an event with no arguments and two
                    	    // statements, EVENT_NODE gets five children: type, v1, v2, statement,
                    	    // statement.
                    	    adaptor.AddChild(root_1, stream_d1.NextTree());
                    	    adaptor.AddChild(root_1, stream_v1.NextNode());
                    	    adaptor.AddChild(root_1, stream_v2.NextNode());
                    	    // D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:89:8: ( argumentListExpr )?
                    	    if ( stream_a1.HasNext() )
                    	    {
                    	        // At most one argument-list child is added, because the optional
                    	        // element appears only once in the rewrite.
                    	        adaptor.AddChild(root_1, stream_a1.NextTree());

                    	    }
                    	    // Reset rewinds the stream so its elements could be read again; here
                    	    // it marks the end of this optional part.
                    	    stream_a1.Reset();
                    	    // D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:89:26: funcBlockExpr *
                    	    while ( stream_f1.HasNext() )
                    	    {
                    	        // Adds each body statement in the order it was parsed; none are
                    	        // added when list_v is null.
                    	        adaptor.AddChild(root_1, stream_f1.NextTree());

                    	    }
                    	    stream_f1.Reset();

                    	    // Attaches the finished event subtree under the nil root_0.
                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	// Stores the rewritten tree as the rule result in place of the tree built
                    	// during matching.
                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 2 :
                    // D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:93:5: ^( 'event_async' dataType v1= VAR '=(' v2= VAR '(' argumentListExpr ')' '{' funcBlockExpr * '}' )
                    {
                    	// Alternative 2 consumes token 79 and then token 80 before the same
                    	// sequence as alternative 1.
                    	char_literal2793 = (IToken)Match(input,79,FOLLOW_79_in_eventBlockExpr1191); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_79.Add(char_literal2793);

                    	char_literal2797 = (IToken)Match(input,80,FOLLOW_80_in_eventBlockExpr1193); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_80.Add(char_literal2797);

                    	PushFollow(FOLLOW_dataType_in_eventBlockExpr1197);
                    	dataType3 = dataType();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_dataType.Add(dataType3.Tree);
                    	// v12 and v22 hold this branch's two VAR tokens and are wrapped below as
                    	// stream_v3 and stream_v4.
                    	v12 = (IToken)Match(input,VAR,FOLLOW_VAR_in_eventBlockExpr1201); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_VAR.Add(v12);

                    	char_literal2798 = (IToken)Match(input,78,FOLLOW_78_in_eventBlockExpr1202); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_78.Add(char_literal2798);

                    	v22 = (IToken)Match(input,VAR,FOLLOW_VAR_in_eventBlockExpr1205); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_VAR.Add(v22);

                    	char_literal2802 = (IToken)Match(input,62,FOLLOW_62_in_eventBlockExpr1207); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_62.Add(char_literal2802);

                    	// D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:93:42: ( argumentListExpr )?
                    	int alt427 = 2;
                    	int LA427_0 = input.LA(1);

                    	// Uses the same lookahead set as alternative 1 to decide whether an
                    	// argument list is present.
                    	if ( (LA427_0 == 54 || LA427_0 == 82 || (LA427_0 >= 100 && LA427_0 <= 106)) )
                    	{
                    	    alt427 = 1;
                    	}
                    	switch (alt427) 
                    	{
                    	    case 1 :
                    	        // D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:0:0: argumentListExpr
                    	        {
                    	        	PushFollow(FOLLOW_argumentListExpr_in_eventBlockExpr1210);
                    	        	argumentListExpr4 = argumentListExpr();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( (state.backtracking==0) ) stream_argumentListExpr.Add(argumentListExpr4.Tree);

                    	        }
                    	        break;

                    	}

                    	char_literal2803 = (IToken)Match(input,63,FOLLOW_63_in_eventBlockExpr1212); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_63.Add(char_literal2803);

                    	char_literal2806 = (IToken)Match(input,64,FOLLOW_64_in_eventBlockExpr1213); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_64.Add(char_literal2806);

                    	// D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:97:7: ( funcBlockExpr )*
                    	while (true) 
                    	{
                    	    int alt428 = 2;
                    	    int LA428_0 = input.LA(1);

                    	    // Same body-statement lookahead set as alternative 1; the collected
                    	    // trees go into list_v2.
                    	    if ( (LA428_0 == VAR || LA428_0 == 75 || (LA428_0 >= 82 && LA428_0 <= 86) || (LA428_0 >= 88 && LA428_0 <= 89) || (LA428_0 >= 100 && LA428_0 <= 106)) )
                    	    {
                    	        alt428 = 1;
                    	    }

                    	    if (alt428 != 1)
                    	    {
                    	        break;
                    	    }

                    	    // D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:0:0: funcBlockExpr
                    	    PushFollow(FOLLOW_funcBlockExpr_in_eventBlockExpr1220);
                    	    funcBlockExpr7 = funcBlockExpr();
                    	    state.followingStackPointer--;
                    	    if (state.failed) return retval;
                    	    if ( (state.backtracking==0) ) stream_funcBlockExpr.Add(funcBlockExpr7.Tree);
                    	    // list_v2 is used only by this branch, so the two alternatives never
                    	    // share body statements.
                    	    if ( list_v2 == null ) list_v2 = new ArrayList();
                    	    list_v2.Add(funcBlockExpr7.Tree);
                    	}

                    	char_literal2811 = (IToken)Match(input,65,FOLLOW_65_in_eventBlockExpr1225); if (state.failed) return retval; 
                    	if ( (state.backtracking==0) ) stream_65.Add(char_literal2811);


                    	// AST REWRITE
                    	// elements:          v3, funcBlockExpr, argumentListExpr, dataType, v4
                    	// token labels:      v4, v3
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  v2
                    	// wildcard labels: 
                    	if ( (state.backtracking==0) )
                    	{retval.Tree = root_0;
                    	// v22, the second VAR, is wrapped as v4 and v12 as v3; they are added
                    	// below as v3 then v4, so source order is kept.
                    	RewriteRuleTokenStream stream_v4 = new RewriteRuleTokenStream(adaptor, "token v4", v22);
                    	RewriteRuleTokenStream stream_v3 = new RewriteRuleTokenStream(adaptor, "token v3", v12);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	RewriteRuleSubtreeStream stream_d2 = new RewriteRuleSubtreeStream(adaptor, "rule d2", dataType3!=null ? (ITree)(dataType3.Tree) : null);
                    	RewriteRuleSubtreeStream stream_a2 = new RewriteRuleSubtreeStream(adaptor, "rule a2", argumentListExpr4!=null ? (ITree)(argumentListExpr4.Tree) : null);
                    	RewriteRuleSubtreeStream stream_f2 = new RewriteRuleSubtreeStream(adaptor, "token f2", list_v2);
                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 104:5: -> ^( EVENT_ASYNC_NODE dataType $v1 $v2 ( argumentListExpr )? funcBlockExpr * )
                    	{
                    	    // D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:105:7: ^( EVENT_ASYNC_NODE dataType $v1 $v2 ( argumentListExpr )? funcBlockExpr * )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // Same child layout as alternative 1, but under an EVENT_ASYNC_NODE
                    	    // root, so later stages can tell the two event kinds apart by node
                    	    // type.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EVENT_ASYNC_NODE, "EVENT_ASYNC_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_d2.NextTree());
                    	    adaptor.AddChild(root_1, stream_v3.NextNode());
                    	    adaptor.AddChild(root_1, stream_v4.NextNode());
                    	    // D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:106:8: ( argumentListExpr )?
                    	    if ( stream_a2.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_a2.NextTree());

                    	    }
                    	    stream_a2.Reset();
                    	    // D:\projects\OBLAVIK3.Net\NC\ncc.tree.g:106:26: funcBlockExpr *
                    	    while ( stream_f2.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_f2.NextTree());

                    	    }
                    	    stream_f2.Reset();

                    	    // Attaches the async event subtree under the nil root_0, as in
                    	    // alternative 1.
                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;

            }
            // LT(-1) is the last token consumed, which is the closing token 65, so Start and Stop
            // span the whole event.
            retval.Stop = input.LT(-1);

            // Tree post-processing and the paraphrase pop run only on a real parse, not during a
            // speculative one.
            if ( (state.backtracking==0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	// Records the consumed token range on the result tree.
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( (state.backtracking==0) )
            {
            		 // Removes the phrase pushed at entry once the rule has finished.
            		 paraphrases.Pop(); 
            }
            }
            catch (RecognitionException e) 
            {

				// Builds the message from the recognition error using the token name table.
				String msg = GetErrorMessage(e, tokenNames);
				// Rethrows as the compiler's parsing exception, with the message starting on a new
				// line and tagged with FileName. Recognition errors therefore leave this rule as
				// NCParsingException and not as RecognitionException.
				throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n"+msg, FileName);

            }
            finally 
    	    {
            // Memoization runs in finally so that speculative attempts record their outcome
            // whether they succeed, fail or exit early.
            if ( state.backtracking > 0 ) 
            {
            	// Stores the outcome for rule 15 at the entry index, which the AlreadyParsedRule
            	// check above reuses.
            	Memoize(input, 15, eventBlockExpr_StartIndex); 
            }
        }
        // On an early failure return, retval carries only its Start token and no tree; callers
        // check state.failed rather than the result.
        return retval;
    }
}
