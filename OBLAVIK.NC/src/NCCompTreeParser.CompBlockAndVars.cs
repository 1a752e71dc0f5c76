/*
 * Parses the variable and block items of a module implementation and builds their syntax trees.
 * The entry rule picks one of six alternatives and wraps the chosen subtree in a
 * COMPONENT_BLOCK_NODE; the declaration, element and assignment rules produce VAR_DECLAR_NODE,
 * VAR_DECLAR_ELEMENT_NODE and VAR_ASSIGN_NODE trees. Every rule runs the same steps: record the
 * start token, consult memoization while backtracking, match tokens and call subrules while saving
 * their trees, and then, only outside backtracking, rebuild the output tree with rewrite streams
 * and stamp its token range. The input stream, parser state, tree adaptor and paraphrases stack
 * are shared with the rest of the partial class. A RecognitionException is not recovered from
 * here; it is rethrown as NCParsingException with the current FileName.
 */
#pragma warning disable 168, 219
#pragma warning disable 162

using System;
using System.Collections.Generic;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using System.Collections;
using OBLAVIK.NC.LTS.NCException;
using System.Windows.Forms;
using OBLAVIK.Common;
using OBLAVIK.NC.Parser;
using System.Collections.Generic;
using Antlr.Runtime.Tree;  

public partial class NCCompTreeParser : Parser
{
	#region Rules

    #region Rule compBlockExpr

	/// <summary>
	/// Parses one module item: a variable declaration, an assignment or a task declaration, each
	/// followed by token 75, or a command, event or task block with no trailing token. It returns a
	/// COMPONENT_BLOCK_NODE whose single child is the subtree of whichever alternative ran. The
	/// trailing token is consumed but left out of the tree. Example: an assignment followed by
	/// token 75 yields COMPONENT_BLOCK_NODE(VAR_ASSIGN_NODE(...)).
	/// </summary>
	public compBlockExpr_return compBlockExpr() 
	{   
	    compBlockExpr_return retval = new compBlockExpr_return();
	    // Start is the first lookahead token and rule_StartIndex is its stream index. The index
	    // keys the memo entry written in finally, and Start later bounds the tree's token range.
	    retval.Start = input.LT(1);
	    int rule_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken TK_COMMA3 = null;
		IToken TK_COMMA2 = null;
		IToken TK_COMMA4 = null;
		varDeclarationExpr_return varDeclarationExpr1 = default(varDeclarationExpr_return);

		varAssignExpr_return varAssignExpr2 = default(varAssignExpr_return);

		commandBlockExpr_return commandBlockExpr3 = default(commandBlockExpr_return);

		eventBlockExpr_return eventBlockExpr4 = default(eventBlockExpr_return);

		taskBlockExpr_return taskBlockExpr5 = default(taskBlockExpr_return);

		taskDeclarationExpr_return taskDeclarationExpr6 = default(taskDeclarationExpr_return);

		
		// These streams collect tokens and subtrees while parsing. The rewrite below does not read
		// them; it builds its own l1–l6 streams straight from the saved subrule results.
		RewriteRuleTokenStream stream_75 = new RewriteRuleTokenStream(adaptor,"token 75");
		RewriteRuleSubtreeStream stream_commandBlockExpr = new RewriteRuleSubtreeStream(adaptor,"rule commandBlockExpr");
		RewriteRuleSubtreeStream stream_eventBlockExpr = new RewriteRuleSubtreeStream(adaptor,"rule eventBlockExpr");
		RewriteRuleSubtreeStream stream_varAssignExpr = new RewriteRuleSubtreeStream(adaptor,"rule varAssignExpr");
		RewriteRuleSubtreeStream stream_taskBlockExpr = new RewriteRuleSubtreeStream(adaptor,"rule taskBlockExpr");
		RewriteRuleSubtreeStream stream_varDeclarationExpr = new RewriteRuleSubtreeStream(adaptor,"rule varDeclarationExpr");
		RewriteRuleSubtreeStream stream_taskDeclarationExpr = new RewriteRuleSubtreeStream(adaptor,"rule taskDeclarationExpr");
		// The context phrase is pushed before any subrule runs, so it is on the stack for their
		// whole duration.
		paraphrases.Push(" in module implementation expression");

        try 
    	{
    	    // While backtracking, a rule that was already tried at this input index is not parsed
    	    // again. AlreadyParsedRule uses the memo stored under rule number 10, and the empty
    	    // retval is returned at once.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 10) ) 
    	    {
    	    	return retval; 
    	    }
            int alt20 = 6;
            // The DFA chooses alternative 1 to 6, matching the cases below, from the upcoming
            // tokens, so the initial value 6 is overwritten before the switch reads it.
            alt20 = dfa20.Predict(input);
            switch (alt20) 
            {
                case 1 :
                    // C:\\ElveVan\\OBLAVIK3\\OBLAVIK.Module.NC/NCTreeParser.g3:178:3: varDeclarationExpr ','
                    {
                    	// PushFollow and the decrement of followingStackPointer bracket each
                    	// subrule call, so that subrule's follow set is on the stack only while it
                    	// runs. The same pairing repeats in every case and must be kept together.
                    	PushFollow(FOLLOW_varDeclarationExpr_in_compBlockExpr765);
                    	varDeclarationExpr1 = varDeclarationExpr();
                    	state.followingStackPointer--;
                    	// failed is set only in a speculative pass. Returning at once lets the
                    	// caller abandon this alternative without building any tree.
                    	if (state.failed) return retval;
                    	// Subtrees are saved only outside backtracking, because a speculative pass
                    	// builds no output.
                    	if ( state.backtracking == 0 ) stream_varDeclarationExpr.Add(varDeclarationExpr1.Tree);
                    	// Token 75 must follow a declaration. It is kept in stream_75 but never
                    	// appears in the rewritten tree.
                    	TK_COMMA3 = (IToken)Match(input,75,FOLLOW_75_in_compBlockExpr767); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_75.Add(TK_COMMA3);

                    }
                    break;
                case 2 :
                    // C:\\ElveVan\\OBLAVIK3\\OBLAVIK.Module.NC/NCTreeParser.g3:180:5: varAssignExpr ','
                    {
                    	PushFollow(FOLLOW_varAssignExpr_in_compBlockExpr772);
                    	varAssignExpr2 = varAssignExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_varAssignExpr.Add(varAssignExpr2.Tree);
                    	TK_COMMA4 = (IToken)Match(input,75,FOLLOW_75_in_compBlockExpr774); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_75.Add(TK_COMMA4);

                    }
                    break;
                case 3 :
                    // C:\\ElveVan\\OBLAVIK3\\OBLAVIK.Module.NC/NCTreeParser.g3:182:5: commandBlockExpr
                    {
                    	// Alternatives 3 to 5, the block forms, have no trailing token to match.
                    	PushFollow(FOLLOW_commandBlockExpr_in_compBlockExpr779);
                    	commandBlockExpr3 = commandBlockExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_commandBlockExpr.Add(commandBlockExpr3.Tree);

                    }
                    break;
                case 4 :
                    // C:\\ElveVan\\OBLAVIK3\\OBLAVIK.Module.NC/NCTreeParser.g3:184:5: eventBlockExpr
                    {
                    	PushFollow(FOLLOW_eventBlockExpr_in_compBlockExpr784);
                    	eventBlockExpr4 = eventBlockExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_eventBlockExpr.Add(eventBlockExpr4.Tree);

                    }
                    break;
                case 5 :
                    // C:\\ElveVan\\OBLAVIK3\\OBLAVIK.Module.NC/NCTreeParser.g3:186:5: taskBlockExpr
                    {
                    	PushFollow(FOLLOW_taskBlockExpr_in_compBlockExpr789);
                    	taskBlockExpr5 = taskBlockExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_taskBlockExpr.Add(taskBlockExpr5.Tree);

                    }
                    break;
                case 6 :
                    // C:\\ElveVan\\OBLAVIK3\\OBLAVIK.Module.NC/NCTreeParser.g3:188:5: taskDeclarationExpr ','
                    {
                    	// Like variable declarations and assignments, a task declaration needs the
                    	// trailing token 75.
                    	PushFollow(FOLLOW_taskDeclarationExpr_in_compBlockExpr794);
                    	taskDeclarationExpr6 = taskDeclarationExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_taskDeclarationExpr.Add(taskDeclarationExpr6.Tree);
                    	TK_COMMA2 = (IToken)Match(input,75,FOLLOW_75_in_compBlockExpr796); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_75.Add(TK_COMMA2);

                    }
                    break;

            }

			// AST REWRITE
			// elements:          l1, l2, l3, l4, l5, l6
			// rule labels:       retval
			if ( (state.backtracking == 0) ) {
			// root_0 is still null at this point; the nil root created below replaces it.
			retval.Tree = root_0;
			RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
			// Only the alternative that ran has a non-null result, so at most one of the l1–l6
			// streams holds a tree. A stream built from null reports no next element.
			RewriteRuleSubtreeStream stream_l6 = new RewriteRuleSubtreeStream(adaptor, "rule l6", taskDeclarationExpr6!=null ? taskDeclarationExpr6.Tree : null);
			RewriteRuleSubtreeStream stream_l4 = new RewriteRuleSubtreeStream(adaptor, "rule l4", eventBlockExpr4!=null ? eventBlockExpr4.Tree : null);
			RewriteRuleSubtreeStream stream_l5 = new RewriteRuleSubtreeStream(adaptor, "rule l5", taskBlockExpr5!=null ? taskBlockExpr5.Tree : null);
			RewriteRuleSubtreeStream stream_l2 = new RewriteRuleSubtreeStream(adaptor, "rule l2", varAssignExpr2!=null ? varAssignExpr2.Tree : null);
			RewriteRuleSubtreeStream stream_l3 = new RewriteRuleSubtreeStream(adaptor, "rule l3", commandBlockExpr3!=null ? commandBlockExpr3.Tree : null);
			RewriteRuleSubtreeStream stream_l1 = new RewriteRuleSubtreeStream(adaptor, "rule l1", varDeclarationExpr1!=null ? varDeclarationExpr1.Tree : null);

			// root_0 is a nil list node that holds the new subtree until RulePostProcessing
			// unwraps it.
			root_0 = (CommonTree)adaptor.GetNilNode();
			// -> ^( COMPONENT_BLOCK_NODE ( $l1)? ( $l2)? ( $l3)? ( $l4)? ( $l5)? ( $l6)? )
			{
			    {
			    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
			    // BecomeRoot makes a new COMPONENT_BLOCK_NODE the parent of the empty nil root_1,
			    // so from here on root_1 refers to that node.
			    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(COMPONENT_BLOCK_NODE, "COMPONENT_BLOCK_NODE"), root_1);

			    // Children are checked in the fixed order l1 to l6, and each is added at most
			    // once. Because only one stream is non-empty, the node gets exactly one child.
			    // Reset rewinds each stream so it could be read again.
			    if ( stream_l1.HasNext() )
			    {
			        adaptor.AddChild(root_1, stream_l1.NextTree());
			    }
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
			    if ( stream_l5.HasNext() )
			    {
			        adaptor.AddChild(root_1, stream_l5.NextTree());
			    }
			    stream_l5.Reset();
			    if ( stream_l6.HasNext() )
			    {
			        adaptor.AddChild(root_1, stream_l6.NextTree());
			    }
			    stream_l6.Reset();

			    adaptor.AddChild(root_0, root_1);
			    }

			}

			retval.Tree = root_0;retval.Tree = root_0;}

            // Stop is the last token consumed (LT(-1)), so the range Start..Stop covers the rule's
            // input, including any trailing token 75.
            retval.Stop = input.LT(-1);

    		if ( (state.backtracking == 0) )
    		{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
            {
              // The phrase pushed at entry is removed here, after a successful, non-speculative
              // parse.
              paraphrases.Pop();
            }
        
        }
    	catch (RecognitionException e) 
    	{
			// The syntax error is formatted with tokenNames and rethrown as NCParsingException,
			// with a leading newline and the current FileName.
			string errorMsg = GetErrorMessage(e, tokenNames);
			throw new NCParsingException("\n" + errorMsg, FileName);
        	
    	}
        finally 
    	{
            // In a speculative pass, the outcome is recorded under rule number 10 and the start
            // index whether the rule succeeded or failed; this feeds the AlreadyParsedRule check
            // at entry. Rule numbers 10 to 13 here must stay distinct per rule.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 10, rule_StartIndex); 
            }
        }
        return retval;
    }
    #endregion

    #region Rule varDeclarationExpr

	/// <summary>
	/// Parses a data type followed by one or more declared variables separated by token 72, and
	/// builds VAR_DECLAR_NODE(dataType, element, element...). Example: with T a dataType and e a
	/// mathExpr, "T a = e, b" gives VAR_DECLAR_NODE(T, VAR_DECLAR_ELEMENT_NODE(a, e),
	/// VAR_DECLAR_ELEMENT_NODE(b)). The separators are dropped.
	/// </summary>
	public varDeclarationExpr_return varDeclarationExpr() 
	{   
	    varDeclarationExpr_return retval = new varDeclarationExpr_return();
	    retval.Start = input.LT(1);
	    int rule_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken char_literal7 = null;
		dataType_return dataType8 = default(dataType_return);

		varDeclarationElementExpr_return varDeclarationElementExpr9 = default(varDeclarationElementExpr_return);

		varDeclarationElementExpr_return varDeclarationElementExpr10 = default(varDeclarationElementExpr_return);


		// Holds the trees of the second and later elements only, since the first is kept in
		// varDeclarationElementExpr9. It stays null when a single variable is declared.
		IList list_varDeclarationElementExpr = null;
		RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream(adaptor,"token 72");
		RewriteRuleSubtreeStream stream_dataType = new RewriteRuleSubtreeStream(adaptor,"rule dataType");
		RewriteRuleSubtreeStream stream_varDeclarationElementExpr = new RewriteRuleSubtreeStream(adaptor,"rule varDeclarationElementExpr");
		paraphrases.Push(" in variable declaration expression");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 11) ) 
    	    {
    	    	return retval; 
    	    }
            // C:\\ElveVan\\OBLAVIK3\\OBLAVIK.Module.NC/NCTreeParser.g3:218:3: dataType varDeclarationElementExpr ( ',' varDeclarationElementExpr )*
            {
            	// The data type and the first element are both required; the optional repetition
            	// starts only after them.
            	PushFollow(FOLLOW_dataType_in_varDeclarationExpr851);
            	dataType8 = dataType();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) stream_dataType.Add(dataType8.Tree);
            	PushFollow(FOLLOW_varDeclarationElementExpr_in_varDeclarationExpr855);
            	varDeclarationElementExpr9 = varDeclarationElementExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) stream_varDeclarationElementExpr.Add(varDeclarationElementExpr9.Tree);
            	// C:\\ElveVan\\OBLAVIK3\\OBLAVIK.Module.NC/NCTreeParser.g3:218:39: ( ',' varDeclarationElementExpr )*
            	while (true) 
            	{
            	    // One token of lookahead controls the loop: another element is parsed only
            	    // while the next token is 72. Any other token, such as the 75 that
            	    // compBlockExpr expects next, ends the list and is left for the caller.
            	    int alt21 = 2;
            	    int LA21_0 = input.LA(1);

            	    if ( (LA21_0 == 72) )
            	    {
            	        alt21 = 1;
            	    }

            	    if (alt21 != 1) break;

            	    // C:\\ElveVan\\OBLAVIK3\\OBLAVIK.Module.NC/NCTreeParser.g3:218:40: ',' varDeclarationElementExpr
            	    {
            	    	char_literal7 = (IToken)Match(input,72,FOLLOW_72_in_varDeclarationExpr858); if (state.failed) return retval; 
            	    	if ( state.backtracking == 0 ) stream_72.Add(char_literal7);

            	    	PushFollow(FOLLOW_varDeclarationElementExpr_in_varDeclarationExpr862);
            	    	varDeclarationElementExpr10 = varDeclarationElementExpr();
            	    	state.followingStackPointer--;
            	    	if (state.failed) return retval;
            	    	if ( state.backtracking == 0 ) stream_varDeclarationElementExpr.Add(varDeclarationElementExpr10.Tree);
            	    	// The list is created on the first extra element. It collects trees even
            	    	// during backtracking, but only the rewrite reads it, and the rewrite runs
            	    	// outside backtracking.
            	    	if (list_varDeclarationElementExpr == null) list_varDeclarationElementExpr = new ArrayList();
            	    	list_varDeclarationElementExpr.Add(varDeclarationElementExpr10.Tree);


            	    }
            	}

            	// AST REWRITE
            	// elements:          d, v1, v2
            	// rule labels:       retval
            	// rule list labels:  v2
            	if ( (state.backtracking == 0) ) {
            	retval.Tree = root_0;
            	// v1 wraps the first element and stream_v wraps the list of later ones. A null
            	// list yields an empty stream, so the loop below adds nothing.
            	RewriteRuleSubtreeStream stream_v1 = new RewriteRuleSubtreeStream(adaptor, "rule v1", varDeclarationElementExpr9!=null ? varDeclarationElementExpr9.Tree : null);
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	RewriteRuleSubtreeStream stream_d = new RewriteRuleSubtreeStream(adaptor, "rule d", dataType8!=null ? dataType8.Tree : null);
            	RewriteRuleSubtreeStream stream_v = new RewriteRuleSubtreeStream(adaptor, "token v2", list_varDeclarationElementExpr);
            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// 218:74: -> ^( VAR_DECLAR_NODE dataType varDeclarationElementExpr ( varDeclarationElementExpr )* )
            	{
            	    // C:\\ElveVan\\OBLAVIK3\\OBLAVIK.Module.NC/NCTreeParser.g3:218:77: ^( VAR_DECLAR_NODE dataType varDeclarationElementExpr ( varDeclarationElementExpr )* )
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(VAR_DECLAR_NODE, "VAR_DECLAR_NODE"), root_1);

            	    // The data type and the first element are added first, in that order. Child 0
            	    // is therefore the type and child 1 is the first variable.
            	    adaptor.AddChild(root_1, stream_d.NextTree());
            	    adaptor.AddChild(root_1, stream_v1.NextTree());
            	    // C:\\ElveVan\\OBLAVIK3\\OBLAVIK.Module.NC/NCTreeParser.g3:218:129: ( varDeclarationElementExpr )*
            	    while ( stream_v.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_v.NextTree());

            	    }
            	    stream_v.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}



            	retval.Tree = root_0;	retval.Tree = root_0;}
            }

            retval.Stop = input.LT(-1);

    		if ( (state.backtracking == 0) )
    		{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    			// The token range stored here runs from the data type through the last element.
    			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
            {
              // Pops the declaration phrase pushed at entry.
              paraphrases.Pop();
            }
        
        }
    	catch (RecognitionException e) 
    	{
			string errorMsg = GetErrorMessage(e, tokenNames);
			throw new NCParsingException("\n" + errorMsg, FileName);
        	
    	}
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Memo entry for rule 11, written in every speculative pass.
            	Memoize(input, 11, rule_StartIndex); 
            }
        }
        return retval;
    }
    #endregion

    #region Rule varDeclarationElementExpr

	/// <summary>
	/// Parses one declared variable: a VAR token, optionally followed by token 76 and an
	/// initializer mathExpr. It returns VAR_DECLAR_ELEMENT_NODE(VAR) or
	/// VAR_DECLAR_ELEMENT_NODE(VAR, mathExpr). Unlike the other rules here, it pushes no
	/// paraphrase.
	/// </summary>
	public varDeclarationElementExpr_return varDeclarationElementExpr() 
	{   
	    varDeclarationElementExpr_return retval = new varDeclarationElementExpr_return();
	    retval.Start = input.LT(1);
	    int rule_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken VAR11 = null;
		IToken char_literal12 = null;
		mathExpr_return mathExpr13 = default(mathExpr_return);


		RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");
		RewriteRuleTokenStream stream_76 = new RewriteRuleTokenStream(adaptor,"token 76");
		RewriteRuleSubtreeStream stream_mathExpr = new RewriteRuleSubtreeStream(adaptor,"rule mathExpr");
		try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 12) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	VAR11 = (IToken)Match(input,VAR,FOLLOW_VAR_in_varDeclarationElementExpr896); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_VAR.Add(VAR11);

            	// An initializer is present only when the token right after VAR is 76. Otherwise
            	// alt22 stays 2, no case runs, and mathExpr13 stays null.
            	int alt22 = 2;
            	int LA22_0 = input.LA(1);

            	if ( (LA22_0 == 76) )
            	{
            	    alt22 = 1;
            	}
            	switch (alt22) 
            	{
            	    case 1 :
            	        // C:\\ElveVan\\OBLAVIK3\\OBLAVIK.Module.NC/NCTreeParser.g3:225:4: '=' mathExpr
            	        {
            	        	char_literal12 = (IToken)Match(input,76,FOLLOW_76_in_varDeclarationElementExpr899); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) stream_76.Add(char_literal12);

            	        	PushFollow(FOLLOW_mathExpr_in_varDeclarationElementExpr903);
            	        	mathExpr13 = mathExpr();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) stream_mathExpr.Add(mathExpr13.Tree);

            	        }
            	        break;

            	}

            	// AST REWRITE
            	// elements:          v, m
            	// rule labels:       retval
            	if ( (state.backtracking == 0) ) {
            	retval.Tree = root_0;
            	// stream_v wraps the single VAR token; NextNode below creates a tree node from it.
            	RewriteRuleTokenStream stream_v = new RewriteRuleTokenStream(adaptor, "token v", VAR11);
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	RewriteRuleSubtreeStream stream_m = new RewriteRuleSubtreeStream(adaptor, "rule m", mathExpr13!=null ? mathExpr13.Tree : null);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// -> ^( VAR_DECLAR_ELEMENT_NODE VAR ( mathExpr )? )
            	{
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(VAR_DECLAR_ELEMENT_NODE, "VAR_DECLAR_ELEMENT_NODE"), root_1);

            	    adaptor.AddChild(root_1, stream_v.NextNode());
            	    // mathExpr13 is null when no initializer was parsed, so this stream is empty
            	    // and the node gets only the VAR child. Example: "b" yields one child and "a =
            	    // e" yields two.
            	    if ( stream_m.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_m.NextTree());
            	    }
            	    stream_m.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}



            	retval.Tree = root_0;	retval.Tree = root_0;}


            }

            retval.Stop = input.LT(-1);

    		if ( (state.backtracking == 0) )
    		{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
        
        }
    	catch (RecognitionException e) 
    	{
			string errorMsg = GetErrorMessage(e, tokenNames);
			throw new NCParsingException("\n" + errorMsg, FileName);
        	
    	}
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Memo entry for rule 12, matching the AlreadyParsedRule check at entry.
            	Memoize(input, 12, rule_StartIndex); 
            }
        }
        return retval;
    }
    #endregion

    #region Rule varAssignExpr

	/// <summary>
	/// Parses an assignment (VAR, token 76, mathExpr, all required) into VAR_ASSIGN_NODE(VAR,
	/// mathExpr), dropping the 76 token. Unlike a declaration element, the value cannot be omitted,
	/// and no data type comes before it.
	/// </summary>
	public varAssignExpr_return varAssignExpr() 
	{   
	    varAssignExpr_return retval = new varAssignExpr_return();
	    retval.Start = input.LT(1);
	    int rule_StartIndex = input.Index();
		CommonTree root_0 = null;

		IToken VAR14 = null;
		IToken char_literal15 = null;
		mathExpr_return mathExpr16 = default(mathExpr_return);


		RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");
		RewriteRuleTokenStream stream_76 = new RewriteRuleTokenStream(adaptor,"token 76");
		RewriteRuleSubtreeStream stream_mathExpr = new RewriteRuleSubtreeStream(adaptor,"rule mathExpr");
		paraphrases.Push(" in variable assignment expression");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 13) ) 
    	    {
    	    	return retval; 
    	    }
            // C:\\ElveVan\\OBLAVIK3\\OBLAVIK.Module.NC/NCTreeParser.g3:264:2: ( VAR '=' mathExpr -> ^( VAR_ASSIGN_NODE VAR mathExpr ) )
            // C:\\ElveVan\\OBLAVIK3\\OBLAVIK.Module.NC/NCTreeParser.g3:265:2: VAR '=' mathExpr
            {
            	// VAR and then token 76 are matched in sequence. In a speculative pass, a mismatch
            	// sets failed and the rule returns at once.
            	VAR14 = (IToken)Match(input,VAR,FOLLOW_VAR_in_varAssignExpr942); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_VAR.Add(VAR14);

            	char_literal15 = (IToken)Match(input,76,FOLLOW_76_in_varAssignExpr944); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_76.Add(char_literal15);

            	PushFollow(FOLLOW_mathExpr_in_varAssignExpr948);
            	mathExpr16 = mathExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) stream_mathExpr.Add(mathExpr16.Tree);


            	// AST REWRITE
            	// elements:          mathExpr, VAR
            	// rule labels:       retval
            	if ( (state.backtracking == 0) ) {
            	retval.Tree = root_0;
            	RewriteRuleTokenStream stream_v = new RewriteRuleTokenStream(adaptor, "token v", VAR14);
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	RewriteRuleSubtreeStream stream_m = new RewriteRuleSubtreeStream(adaptor, "rule m", mathExpr16!=null ? mathExpr16.Tree : null);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// 266:2: -> ^( VAR_ASSIGN_NODE VAR mathExpr )
            	{
            	    // C:\\ElveVan\\OBLAVIK3\\OBLAVIK.Module.NC/NCTreeParser.g3:266:4: ^( VAR_ASSIGN_NODE VAR mathExpr )
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(VAR_ASSIGN_NODE, "VAR_ASSIGN_NODE"), root_1);

            	    // The children are always the variable node and then the value tree. This
            	    // fixed pair is what sets VAR_ASSIGN_NODE apart from VAR_DECLAR_ELEMENT_NODE,
            	    // whose value child is optional.
            	    adaptor.AddChild(root_1, stream_v.NextNode());
            	    adaptor.AddChild(root_1, stream_m.NextTree());

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}



            	retval.Tree = root_0;	retval.Tree = root_0;}
            }

            retval.Stop = input.LT(-1);

    		if ( (state.backtracking == 0) )
    		{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
            {
              // Pops the assignment phrase pushed at entry.
              paraphrases.Pop();
            }
        
        }
    	catch (RecognitionException e) 
    	{
			string errorMsg = GetErrorMessage(e, tokenNames);
			throw new NCParsingException("\n" + errorMsg, FileName);
        	
    	}
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Memo entry for rule 13, matching the AlreadyParsedRule check at entry.
            	Memoize(input, 13, rule_StartIndex); 
            }
        }
        return retval;
    }
    #endregion


	#endregion 

}
