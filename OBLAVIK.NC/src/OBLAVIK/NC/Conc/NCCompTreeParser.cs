/*
 * Parses one command implementation from the token stream into an AST, as a rule method of
 * NCCompTreeParser built on the ANTLR 3 runtime. A one-token lookahead chooses between a plain
 * form that starts with token type 77 and a form prefixed by token type 79. Each form then matches
 * a fixed token sequence, calls dataType, an optional argumentListExpr and zero or more
 * funcBlockExpr, and rewrites the pieces under a COMMAND_NODE or COMMAND_ASYNC_NODE root. It
 * shares the parser's input, state, adaptor and paraphrases with those rule methods. While
 * state.backtracking is above zero it builds no tree, reports failure through state.failed instead
 * of throwing, and memoizes its outcome at the start index; otherwise a recognition error becomes
 * an NCParsingException carrying FileName.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
namespace OBLAVIK.NC.Conc
{
    public partial class NCCompTreeParser : Parser
    {
        /// <summary>
        /// Returns a result whose Start and Stop bracket the consumed tokens and whose Tree is the
        /// rewritten command node; the Tree is only built when not backtracking.
        /// </summary>
        public NCCompTreeParser.commandBlockExpr_return commandBlockExpr() {
        	NCCompTreeParser.commandBlockExpr_return retval = new NCCompTreeParser.commandBlockExpr_return();
        	// The first token of the rule; it is paired with Stop later to set the tree's token
        	// boundaries.
        	retval.Start = input.LT(1);

        	// Stream position taken before anything is consumed; the finally block uses it as the
        	// memo key for rule 14.
        	int commandBlockExpr_StartIndex = input.Index();

        	CommonTree root_0 = null;

        	IToken string_literal146 = null;
        	IToken string_literal147 = null;
        	IToken string_literal148 = null;
        	IToken VAR149 = null;
        	IToken string_literal150 = null;
        	IToken VAR151 = null;
        	IToken char_literal152 = null;
        	IToken char_literal154 = null;
        	IToken char_literal155 = null;
        	IToken char_literal157 = null;
        	IToken string_literal158 = null;
        	IToken string_literal159 = null;
        	IToken string_literal160 = null;
        	IToken VAR161 = null;
        	IToken string_literal162 = null;
        	IToken VAR163 = null;
        	IToken char_literal164 = null;
        	IToken char_literal166 = null;
        	IToken char_literal167 = null;
        	IToken char_literal169 = null;
        	// list_f1 gathers funcBlockExpr trees for the first alternative and list_f2 for the
        	// second; each stays null when the loop matches nothing.
        	List<object> list_f1 = null;
        	List<object> list_f2 = null;
        	NCCompTreeParser.dataType_return dataType153 = default(NCCompTreeParser.dataType_return);

        	NCCompTreeParser.argumentListExpr_return argumentListExpr156 = default(NCCompTreeParser.argumentListExpr_return);

        	NCCompTreeParser.dataType_return dataType165 = default(NCCompTreeParser.dataType_return);

        	NCCompTreeParser.argumentListExpr_return argumentListExpr168 = default(NCCompTreeParser.argumentListExpr_return);

        	NCCompTreeParser.funcBlockExpr_return funcBlockExpr170 = default(NCCompTreeParser.funcBlockExpr_return);
        	NCCompTreeParser.funcBlockExpr_return funcBlockExpr171 = default(NCCompTreeParser.funcBlockExpr_return);

            // Each rewrite stream buffers the tokens or subtrees matched for one grammar element
            // so the rewrite can pull them out in order; they are filled only when backtracking is
            // 0.
            RewriteRuleTokenStream stream_78 = new RewriteRuleTokenStream(adaptor, 
            "token 78");
            RewriteRuleTokenStream stream_77 = new RewriteRuleTokenStream(adaptor, 
            "token 77");
            RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor, 
            "token VAR");
            RewriteRuleTokenStream stream_64 = new RewriteRuleTokenStream(adaptor, 
            "token 64");
            RewriteRuleTokenStream stream_65 = new RewriteRuleTokenStream(adaptor, 
            "token 65");
            RewriteRuleTokenStream stream_62 = new RewriteRuleTokenStream(adaptor, 
            "token 62");
            RewriteRuleTokenStream stream_63 = new RewriteRuleTokenStream(adaptor, 
            "token 63");
            RewriteRuleTokenStream stream_79 = new RewriteRuleTokenStream(adaptor, 
            "token 79");
            RewriteRuleSubtreeStream stream_dataType = new RewriteRuleSubtreeStream(adaptor, 
            "rule dataType");
            RewriteRuleSubtreeStream stream_argumentListExpr = new RewriteRuleSubtreeStream(adaptor, 
            "rule argumentListExpr");
            RewriteRuleSubtreeStream stream_funcBlockExpr = new RewriteRuleSubtreeStream(adaptor, 
            "rule funcBlockExpr");

        	// Pushes a phrase describing this rule onto the paraphrases stack that other rule
        	// methods also push to.
        	paraphrases.Push(" in command implementation expression");

        	try
        	{
        		// During speculative parsing, if rule 14 was already tried at this index, the
        		// runtime's memo answers for it and the rule is not parsed again.
        		if (state.backtracking > 0 && AlreadyParsedRule(input, 14)) 
        		{
        			return retval; 
        		}
        		// Alternative 1 is the plain command (starts with 77); alternative 2 is the form
        		// led by 79 followed by 77.
        		int alt27 = 2;
        		int LA27_0 = input.LA(1);

        		if ( (LA27_0 == 77) )
        		{
        			alt27 = 1;
        		}
        		else if ( (LA27_0 == 79) )
        		{
        			alt27 = 2;
        		}
        		else 
        		{
        			// While backtracking, a failed prediction is reported through state.failed so
        			// the caller can try something else; outside backtracking the exception is
        			// caught below and rethrown as NCParsingException.
        			if (state.backtracking > 0) {state.failed = true; return retval;}
        			NoViableAltException nvae_d27s0 =
        			    new NoViableAltException("", 27, 0, input);

        			throw nvae_d27s0;
        		}
        		switch (alt27) 
        		{
        		    case 1 :
        		        {
        		        	// Every Match is followed by a state.failed check: when speculating, a
        		        	// mismatch sets failed and the rule returns at once with no tree.
        		        	string_literal146=(IToken)Match(input,77,FOLLOW_77_in_commandBlockExpr984); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_77.Add(string_literal146);

        		        	// PushFollow records where parsing resumes for error recovery inside
        		        	// dataType; decrementing followingStackPointer afterwards pops that
        		        	// entry.
        		        	PushFollow(FOLLOW_dataType_in_commandBlockExpr988);
        		        	dataType153 = dataType();
        		        	state.followingStackPointer--;
        		        	if (state.failed) return retval;
        		        	if ( state.backtracking == 0 ) stream_dataType.Add(dataType153.Tree);
        		        	// The first VAR later becomes the second child of the command node and
        		        	// the VAR after token 78 becomes the third.
        		        	VAR149=(IToken)Match(input,VAR,FOLLOW_VAR_in_commandBlockExpr992); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_VAR.Add(VAR149);

        		        	string_literal150=(IToken)Match(input,78,FOLLOW_78_in_commandBlockExpr993); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_78.Add(string_literal150);

        		        	VAR151=(IToken)Match(input,VAR,FOLLOW_VAR_in_commandBlockExpr996); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_VAR.Add(VAR151);

        		        	char_literal152=(IToken)Match(input,62,FOLLOW_62_in_commandBlockExpr998); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_62.Add(char_literal152);

        		        	// The argument list is optional: it is parsed only when the next token
        		        	// is VAR, 82 or in 100..106; any other token, such as 63 for an empty
        		        	// list, skips it.
        		        	int alt18 = 2;
        		        	int LA18_0 = input.LA(1);

        		        	if ( (LA18_0 == VAR || LA18_0 == 82 || (LA18_0 >= 100 && LA18_0 <= 106)) )
        		        	{
        		        		alt18 = 1;
        		        	}
        		        	switch (alt18) 
        		        	{
        		        	    case 1 :
        		        	        {
        		        	        	PushFollow(FOLLOW_argumentListExpr_in_commandBlockExpr1001);
        		        	        	argumentListExpr156 = argumentListExpr();
        		        	        	state.followingStackPointer--;
        		        	        	if (state.failed) return retval;
        		        	        	if ( state.backtracking == 0 ) stream_argumentListExpr.Add(argumentListExpr156.Tree);

        		        	        }
        		        	        break;

        		        	}

        		        	char_literal154=(IToken)Match(input,63,FOLLOW_63_in_commandBlockExpr1003); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_63.Add(char_literal154);

        		        	char_literal155=(IToken)Match(input,64,FOLLOW_64_in_commandBlockExpr1004); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_64.Add(char_literal155);

        		        	// Zero or more funcBlockExpr; the lookahead is tested before each
        		        	// call, so if the next token is 65 the loop runs zero times.
        		        	do 
        		        	{
        		        	    int alt19 = 2;
        		        	    int LA19_0 = input.LA(1);

        		        	    if ( (LA19_0 == VAR || LA19_0 == 75 || (LA19_0 >= 82 && LA19_0 <= 86) || (LA19_0 >= 88 && LA19_0 <= 89) || (LA19_0 >= 100 && LA19_0 <= 106)) )
        		        	    {
        		        	        alt19 = 1;
        		        	    }

        		        	    // Any token outside the start set of funcBlockExpr ends the loop;
        		        	    // the following Match then requires token 65.
        		        	    if ( alt19 != 1 ) break;

        		        	    PushFollow(FOLLOW_funcBlockExpr_in_commandBlockExpr1011);
        		        	    funcBlockExpr170 = funcBlockExpr();
        		        	    state.followingStackPointer--;
        		        	    if (state.failed) return retval;
        		        	    if ( state.backtracking == 0 ) stream_funcBlockExpr.Add(funcBlockExpr170.Tree);
        		        	    // The list is created lazily on the first match, so it stays null
        		        	    // when no function block is present.
        		        	    if (list_f1 == null) list_f1 = new List<object>();
        		        	    list_f1.Add(funcBlockExpr170.Tree);
        		        	} while (true);

        		        	// Tokens 77, 78 and 62 through 65 are matched for syntax only; the
        		        	// rewrite below puts none of them in the tree.
        		        	char_literal157=(IToken)Match(input,65,FOLLOW_65_in_commandBlockExpr1016); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_65.Add(char_literal157);



        		        	// AST REWRITE
        		        	// elements:          dataType, funcBlockExpr, VAR, VAR, argumentListExpr
        		        	// token labels:      v2, v1
        		        	// rule labels:       retval
        		        	// token list labels: 
        		        	// rule list labels: f1
        		        	// wildcard labels: 
        		        	if ( state.backtracking == 0 ) {
        		        	// root_0 is still null here; the real tree is assigned after the
        		        	// rewrite.
        		        	retval.Tree = root_0;
        		        	// Wrapping the two specific VAR tokens keeps their order fixed: v1 is
        		        	// the name after dataType and v2 the name after token 78.
        		        	RewriteRuleTokenStream stream_v2 = new RewriteRuleTokenStream(adaptor, "token v2", VAR151);
        		        	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", VAR149);
        		        	RewriteRuleSubtreeStream stream_d1 = new RewriteRuleSubtreeStream(adaptor, "rule d1", dataType153 != null ? dataType153.Tree : null);
        		        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval != null ? retval.Tree : null);
        		        	RewriteRuleSubtreeStream stream_a1 = new RewriteRuleSubtreeStream(adaptor, "rule a1", argumentListExpr156 != null ? argumentListExpr156.Tree : null);
        		        	RewriteRuleSubtreeStream stream_f1 = new RewriteRuleSubtreeStream(adaptor, "token f1", list_f1);
        		        	// A nil root holds the command node; RulePostProcessing later replaces
        		        	// a nil root with its single child.
        		        	root_0 = (CommonTree)adaptor.GetNilNode();
        		        	{
        		        	    {
        		        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
        		        	    // BecomeRoot makes the imaginary COMMAND_NODE the parent of the
        		        	    // still-empty root_1.
        		        	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(COMMAND_NODE, "COMMAND_NODE"), root_1);

        		        	    // Child order is fixed: dataType, v1, v2, optional argument list,
        		        	    // then each function block; with two blocks and no arguments that
        		        	    // gives five children.
        		        	    adaptor.AddChild(root_1, stream_dataType.NextTree());
        		        	    adaptor.AddChild(root_1, stream_v1.NextNode());
        		        	    adaptor.AddChild(root_1, stream_v2.NextNode());
        		        	    // The argument list child is added only if one was parsed; Reset
        		        	    // rewinds the stream so it could be read again.
        		        	    if ( stream_argumentListExpr.HasNext() )
        		        	    {
        		        	        adaptor.AddChild(root_1, stream_argumentListExpr.NextTree());

        		        	    }
        		        	    stream_argumentListExpr.Reset();

        		        	    // stream_f1 was built from list_f1; when that list is null,
        		        	    // HasNext is false and no function block children are added.
        		        	    while ( stream_f1.HasNext() )
        		        	    {
        		        	        adaptor.AddChild(root_1, stream_f1.NextTree());

        		        	    }
        		        	    stream_f1.Reset();

        		        	    // Attaching root_1 under the nil root_0 gives the rule a single
        		        	    // tree to return.
        		        	    adaptor.AddChild(root_0, root_1);
        		        	    }

        		        	}

        		        	// The rewritten tree replaces whatever retval.Tree held before.
        		        	retval.Tree = root_0;retval.Tree = root_0;}
        		        }
        		        break;
        		    case 2 :
        		        {
        		        	// Second alternative: the same sequence as the first but preceded by
        		        	// token 79, producing COMMAND_ASYNC_NODE instead of COMMAND_NODE.
        		        	string_literal158=(IToken)Match(input,79,FOLLOW_79_in_commandBlockExpr1046); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_79.Add(string_literal158);

        		        	string_literal159=(IToken)Match(input,77,FOLLOW_77_in_commandBlockExpr1048); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_77.Add(string_literal159);

        		        	PushFollow(FOLLOW_dataType_in_commandBlockExpr1052);
        		        	dataType165 = dataType();
        		        	state.followingStackPointer--;
        		        	if (state.failed) return retval;
        		        	if ( state.backtracking == 0 ) stream_dataType.Add(dataType165.Tree);
        		        	VAR161=(IToken)Match(input,VAR,FOLLOW_VAR_in_commandBlockExpr1056); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_VAR.Add(VAR161);

        		        	string_literal162=(IToken)Match(input,78,FOLLOW_78_in_commandBlockExpr1057); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_78.Add(string_literal162);

        		        	VAR163=(IToken)Match(input,VAR,FOLLOW_VAR_in_commandBlockExpr1060); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_VAR.Add(VAR163);

        		        	char_literal164=(IToken)Match(input,62,FOLLOW_62_in_commandBlockExpr1062); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_62.Add(char_literal164);

        		        	// Same optional argument-list prediction as in the first alternative.
        		        	int alt20 = 2;
        		        	int LA20_0 = input.LA(1);

        		        	if ( (LA20_0 == VAR || LA20_0 == 82 || (LA20_0 >= 100 && LA20_0 <= 106)) )
        		        	{
        		        		alt20 = 1;
        		        	}
        		        	switch (alt20) 
        		        	{
        		        	    case 1 :
        		        	        {
        		        	        	PushFollow(FOLLOW_argumentListExpr_in_commandBlockExpr1065);
        		        	        	argumentListExpr168 = argumentListExpr();
        		        	        	state.followingStackPointer--;
        		        	        	if (state.failed) return retval;
        		        	        	if ( state.backtracking == 0 ) stream_argumentListExpr.Add(argumentListExpr168.Tree);

        		        	        }
        		        	        break;

        		        	}

        		        	char_literal166=(IToken)Match(input,63,FOLLOW_63_in_commandBlockExpr1067); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_63.Add(char_literal166);

        		        	char_literal167=(IToken)Match(input,64,FOLLOW_64_in_commandBlockExpr1068); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_64.Add(char_literal167);

        		        	// Same zero-or-more function block loop, collecting trees into
        		        	// list_f2.
        		        	do 
        		        	{
        		        	    int alt21 = 2;
        		        	    int LA21_0 = input.LA(1);

        		        	    if ( (LA21_0 == VAR || LA21_0 == 75 || (LA21_0 >= 82 && LA21_0 <= 86) || (LA21_0 >= 88 && LA21_0 <= 89) || (LA21_0 >= 100 && LA21_0 <= 106)) )
        		        	    {
        		        	        alt21 = 1;
        		        	    }

        		        	    if ( alt21 != 1 ) break;

        		        	    PushFollow(FOLLOW_funcBlockExpr_in_commandBlockExpr1075);
        		        	    funcBlockExpr171 = funcBlockExpr();
        		        	    state.followingStackPointer--;
        		        	    if (state.failed) return retval;
        		        	    if ( state.backtracking == 0 ) stream_funcBlockExpr.Add(funcBlockExpr171.Tree);
        		        	    if (list_f2 == null) list_f2 = new List<object>();
        		        	    list_f2.Add(funcBlockExpr171.Tree);
        		        	} while (true);

        		        	char_literal169=(IToken)Match(input,65,FOLLOW_65_in_commandBlockExpr1080); if (state.failed) return retval; 
        		        	if ( state.backtracking == 0 ) stream_65.Add(char_literal169);



        		        	// AST REWRITE
        		        	// elements:          dataType, VAR, argumentListExpr, funcBlockExpr, VAR
        		        	// token labels:      v3, v4
        		        	// rule labels:       retval
        		        	// token list labels: 
        		        	// rule list labels: f2
        		        	// wildcard labels: 
        		        	if ( state.backtracking == 0 ) {
        		        	retval.Tree = root_0;
        		        	// v3 is the name after dataType and v4 the name after token 78, giving
        		        	// the same child order as COMMAND_NODE.
        		        	RewriteRuleTokenStream stream_v3 = new RewriteRuleTokenStream(adaptor, "token v3", VAR161);
        		        	RewriteRuleTokenStream stream_v4 = new RewriteRuleTokenStream(adaptor, "token v4", VAR163);
        		        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval != null ? retval.Tree : null);
        		        	RewriteRuleSubtreeStream stream_d2 = new RewriteRuleSubtreeStream(adaptor, "rule d2", dataType165 != null ? dataType165.Tree : null);
        		        	RewriteRuleSubtreeStream stream_a2 = new RewriteRuleSubtreeStream(adaptor, "rule a2", argumentListExpr168 != null ? argumentListExpr168.Tree : null);
        		        	RewriteRuleSubtreeStream stream_f2 = new RewriteRuleSubtreeStream(adaptor, "token f2", list_f2);
        		        	root_0 = (CommonTree)adaptor.GetNilNode();
        		        	{
        		        	    {
        		        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
        		        	    // Only the root node type differs from the first alternative; its
        		        	    // children follow the same order.
        		        	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(COMMAND_ASYNC_NODE, "COMMAND_ASYNC_NODE"), root_1);

        		        	    adaptor.AddChild(root_1, stream_dataType.NextTree());
        		        	    adaptor.AddChild(root_1, stream_v3.NextNode());
        		        	    adaptor.AddChild(root_1, stream_v4.NextNode());
        		        	    if ( stream_argumentListExpr.HasNext() )
        		        	    {
        		        	        adaptor.AddChild(root_1, stream_argumentListExpr.NextTree());

        		        	    }
        		        	    stream_argumentListExpr.Reset();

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

        		// LT(-1) is the last consumed token, the closing 65 of whichever alternative ran.
        		retval.Stop = input.LT(-1);

        		if ( state.backtracking == 0 )
        		{
        			// Collapses the nil root_0 so retval.Tree is the command node itself, then
        			// records its start and stop tokens.
        			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
        			adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        		}
        		if ( state.backtracking == 0 )
        		{
        		// The paraphrase pushed at entry is popped here, on the path that runs only when
        		// not backtracking.
        		paraphrases.Pop();
        		}
        	}
        	catch (RecognitionException re)
        	{
        	    // Any RecognitionException, including the NoViableAltException thrown above, is
        	    // turned into an NCParsingException whose message starts with a newline and names
        	    // the file.
        	    string msg = this.GetErrorMessage(re, tokenNames);
        	    throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n" + msg, this.FileName);
        	}
        	finally
        	{
        	    if (state.backtracking > 0) 
        	    {
        	        // While speculating, records whether rule 14 succeeded at the start index, so
        	        // a later attempt at the same position is answered by AlreadyParsedRule.
        	        Memoize(input, 14, commandBlockExpr_StartIndex);
        	    }
        	}
        	// Reached after either alternative completes; while backtracking the result carries
        	// Start and Stop but no tree.
        	return retval;
        }
    }
}
