/*
 * Two rules of an ANTLR recursive-descent parser that read a token stream and build a CommonTree
 * syntax tree. funcBlockExpr looks ahead through dfa34 to pick one of nine statement forms, parses
 * it, and wraps the result in a FUNC_BLOCK_NODE. commandCallExpr is one of those forms: it reads
 * two VAR tokens and an optional value list and builds a COMMAND_CALL_NODE from them. Both rules
 * share the parser's state: while state.backtracking is above zero they only check whether the
 * input matches, report a mismatch through state.failed, and store the outcome with Memoize; when
 * it is zero they also build trees. Every subrule call is bracketed by PushFollow and a decrement
 * of state.followingStackPointer. A RecognitionException in either rule is rethrown as an
 * NCParsingException that carries FileName.
 */
using System;
using System.Collections;
namespace	OBLAVIK.NC.LTS
{
using System;
using Antlr.Runtime;
using IList		= System.Collections.IList;
using ArrayList = System.Collections.ArrayList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable		= System.Collections.Hashtable;


using Antlr.Runtime.Tree;

public partial class NCCompTreeParser : Parser
{
    // $ANTLR start "funcBlockExpr"
    public NCCompTreeParser.funcBlockExpr_return funcBlockExpr()
    {   
        // retval is returned on every path, including early failure, so callers must check
        // state.failed before trusting its Tree or Stop.
        NCCompTreeParser.funcBlockExpr_return retval = new NCCompTreeParser.funcBlockExpr_return();
        retval.Start = input.LT(1);
        // The token index at entry is the memo key recorded for rule 18 in the finally block.
        int funcBlockExpr_StartIndex = input.Index();
        // root_0 stays null unless the rewrite below runs, so while backtracking the returned Tree
        // is null.
        CommonTree root_0 = null;

        Antlr.Runtime.IToken NEW_LINE4 = null;
        Antlr.Runtime.IToken NEW_LINE6 = null;
        Antlr.Runtime.IToken NEW_LINE8 = null;
        Antlr.Runtime.IToken NEW_LINE10 = null;
        Antlr.Runtime.IToken NEW_LINE12 = null;
        Antlr.Runtime.IToken NEW_LINE18 = null;
        NCCompTreeParser.varDeclarationExpr_return varDeclarationExpr3 = default(NCCompTreeParser.varDeclarationExpr_return);

        NCCompTreeParser.varAssignExpr_return varAssignExpr5 = default(NCCompTreeParser.varAssignExpr_return);

        NCCompTreeParser.commandCallExpr_return commandCallExpr7 = default(NCCompTreeParser.commandCallExpr_return);

        NCCompTreeParser.eventSignalExpr_return eventSignalExpr9 = default(NCCompTreeParser.eventSignalExpr_return);

        NCCompTreeParser.taskPostExpr_return taskPostExpr11 = default(NCCompTreeParser.taskPostExpr_return);

        NCCompTreeParser.ifExpr_return ifExpr13 = default(NCCompTreeParser.ifExpr_return);

        NCCompTreeParser.whileExpr_return whileExpr14 = default(NCCompTreeParser.whileExpr_return);

        NCCompTreeParser.forExpr_return forExpr15 = default(NCCompTreeParser.forExpr_return);


        // These streams collect the matched tokens and subtrees for the rewrite and are filled
        // only when not backtracking. stream_NEW_LINE is filled but the rewrite never reads it, so
        // newline tokens do not appear in the built tree.
        RewriteRuleTokenStream stream_NEW_LINE = new RewriteRuleTokenStream(adaptor,"token 75");
        RewriteRuleSubtreeStream stream_ifExpr = new RewriteRuleSubtreeStream(adaptor,"rule ifExpr");
        RewriteRuleSubtreeStream stream_whileExpr = new RewriteRuleSubtreeStream(adaptor,"rule whileExpr");
        RewriteRuleSubtreeStream stream_varAssignExpr = new RewriteRuleSubtreeStream(adaptor,"rule varAssignExpr");
        RewriteRuleSubtreeStream stream_taskPostExpr = new RewriteRuleSubtreeStream(adaptor,"rule taskPostExpr");
        RewriteRuleSubtreeStream stream_varDeclarationExpr = new RewriteRuleSubtreeStream(adaptor,"rule varDeclarationExpr");
        RewriteRuleSubtreeStream stream_eventSignalExpr = new RewriteRuleSubtreeStream(adaptor,"rule eventSignalExpr");
        RewriteRuleSubtreeStream stream_forExpr = new RewriteRuleSubtreeStream(adaptor,"rule forExpr");
        RewriteRuleSubtreeStream stream_commandCallExpr = new RewriteRuleSubtreeStream(adaptor,"rule commandCallExpr");
        try 
    	{
    	    // While speculating, a memo entry for rule 18 at this input position lets the rule
    	    // return without parsing the same tokens again.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 18) ) 
    	    {
    	    	return retval; 
    	    }
            // The 9 is only an initial value. dfa34.Predict inspects as much lookahead as it needs
            // and returns the alternative number (1 to 9); a lookahead that fits no alternative
            // ends up as a RecognitionException in the catch below.
            int alt34 = 9;
            alt34 = dfa34.Predict(input);
            switch (alt34) 
            {
                case 1 :
                    // NCCompTreeParser.g3nc:374:6: varDeclarationExpr NEW_LINE
                    {
                    	// PushFollow records what may follow this call, for error reporting; the
                    	// decrement right after the call pops that entry again.
                    	PushFollow(FOLLOW_varDeclarationExpr_in_funcBlockExpr1363);
                    	varDeclarationExpr3 = varDeclarationExpr();
                    	state.followingStackPointer--;
                    	// state.failed is set by a mismatch during backtracking; the rule returns
                    	// at once and leaves the rest of the input unread.
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_varDeclarationExpr.Add(varDeclarationExpr3.Tree);
                    	// Token type 75 is the NEW_LINE token, so each simple statement must end
                    	// its line.
                    	NEW_LINE4=(Antlr.Runtime.IToken)Match(input,75,FOLLOW_75_in_funcBlockExpr1365); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_NEW_LINE.Add(NEW_LINE4);
                    }
                    break;
                case 2 :
                    // NCCompTreeParser.g3nc:375:6: varAssignExpr NEW_LINE
                    {
                    	PushFollow(FOLLOW_varAssignExpr_in_funcBlockExpr1371);
                    	varAssignExpr5 = varAssignExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_varAssignExpr.Add(varAssignExpr5.Tree);
                    	NEW_LINE6=(Antlr.Runtime.IToken)Match(input,75,FOLLOW_75_in_funcBlockExpr1373); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_NEW_LINE.Add(NEW_LINE6);
                    }
                    break;
                case 3 :
                    // NCCompTreeParser.g3nc:376:6: commandCallExpr NEW_LINE
                    {
                    	PushFollow(FOLLOW_commandCallExpr_in_funcBlockExpr1379);
                    	commandCallExpr7 = commandCallExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_commandCallExpr.Add(commandCallExpr7.Tree);
                    	NEW_LINE8=(Antlr.Runtime.IToken)Match(input,75,FOLLOW_75_in_funcBlockExpr1381); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_NEW_LINE.Add(NEW_LINE8);
                    }
                    break;
                case 4 :
                    // NCCompTreeParser.g3nc:377:6: eventSignalExpr NEW_LINE
                    {
                    	PushFollow(FOLLOW_eventSignalExpr_in_funcBlockExpr1387);
                    	eventSignalExpr9 = eventSignalExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_eventSignalExpr.Add(eventSignalExpr9.Tree);
                    	NEW_LINE10=(Antlr.Runtime.IToken)Match(input,75,FOLLOW_75_in_funcBlockExpr1389); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_NEW_LINE.Add(NEW_LINE10);
                    }
                    break;
                case 5 :
                    // NCCompTreeParser.g3nc:378:6: taskPostExpr NEW_LINE
                    {
                    	PushFollow(FOLLOW_taskPostExpr_in_funcBlockExpr1395);
                    	taskPostExpr11 = taskPostExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_taskPostExpr.Add(taskPostExpr11.Tree);
                    	NEW_LINE12=(Antlr.Runtime.IToken)Match(input,75,FOLLOW_75_in_funcBlockExpr1397); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_NEW_LINE.Add(NEW_LINE12);
                    }
                    break;
                // The compound forms ifExpr, whileExpr and forExpr are not followed by a NEW_LINE
                // match here.
                case 6 :
                    // NCCompTreeParser.g3nc:379:6: ifExpr
                    {
                    	PushFollow(FOLLOW_ifExpr_in_funcBlockExpr1403);
                    	ifExpr13 = ifExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_ifExpr.Add(ifExpr13.Tree);
                    }
                    break;
                case 7 :
                    // NCCompTreeParser.g3nc:380:6: whileExpr
                    {
                    	PushFollow(FOLLOW_whileExpr_in_funcBlockExpr1409);
                    	whileExpr14 = whileExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_whileExpr.Add(whileExpr14.Tree);
                    }
                    break;
                case 8 :
                    // NCCompTreeParser.g3nc:381:6: forExpr
                    {
                    	PushFollow(FOLLOW_forExpr_in_funcBlockExpr1415);
                    	forExpr15 = forExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_forExpr.Add(forExpr15.Tree);
                    }
                    break;
                // A bare NEW_LINE is an empty statement; no subtree stream is filled, so the
                // rewrite yields a FUNC_BLOCK_NODE with no children.
                case 9 :
                    // NCCompTreeParser.g3nc:382:6: NEW_LINE
                    {
                    	NEW_LINE18=(Antlr.Runtime.IToken)Match(input,75,FOLLOW_75_in_funcBlockExpr1419); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_NEW_LINE.Add(NEW_LINE18);
                    }
                    break;

            }
            // The tree is built only on the real pass, never during speculation.
            if ( state.backtracking == 0 )
            {

              	retval.Tree = root_0;
               	// stream_retval is created here but not read by the rewrite below.
               	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
              root_0 = (CommonTree)adaptor.GetNilNode();
              // -> ^( FUNC_BLOCK_NODE ( varDeclarationExpr )? ( varAssignExpr )? ( commandCallExpr )? ( eventSignalExpr )? ( taskPostExpr )? ( ifExpr )? ( whileExpr )? ( forExpr )? )
              {
                  {
                  CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                  // BecomeRoot makes a new FUNC_BLOCK_NODE the root of the empty root_1, so the
                  // children added next hang under it.
                  root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(FUNC_BLOCK_NODE, "FUNC_BLOCK_NODE"), root_1);

                  // Only the alternative that ran has filled its stream, so at most one of these
                  // checks adds a child. For example, a varAssignExpr statement gives a
                  // FUNC_BLOCK_NODE whose only child is the varAssignExpr subtree.
                  if ( stream_varDeclarationExpr.HasNext() )
                  {
                      adaptor.AddChild(root_1, stream_varDeclarationExpr.NextTree());
                  }
                  // Reset rewinds each stream after its optional use.
                  stream_varDeclarationExpr.Reset();
                  if ( stream_varAssignExpr.HasNext() )
                  {
                      adaptor.AddChild(root_1, stream_varAssignExpr.NextTree());
                  }
                  stream_varAssignExpr.Reset();
                  if ( stream_commandCallExpr.HasNext() )
                  {
                      adaptor.AddChild(root_1, stream_commandCallExpr.NextTree());
                  }
                  stream_commandCallExpr.Reset();
                  if ( stream_eventSignalExpr.HasNext() )
                  {
                      adaptor.AddChild(root_1, stream_eventSignalExpr.NextTree());
                  }
                  stream_eventSignalExpr.Reset();
                  if ( stream_taskPostExpr.HasNext() )
                  {
                      adaptor.AddChild(root_1, stream_taskPostExpr.NextTree());
                  }
                  stream_taskPostExpr.Reset();
                  if ( stream_ifExpr.HasNext() )
                  {
                      adaptor.AddChild(root_1, stream_ifExpr.NextTree());
                  }
                  stream_ifExpr.Reset();
                  if ( stream_whileExpr.HasNext() )
                  {
                      adaptor.AddChild(root_1, stream_whileExpr.NextTree());
                  }
                  stream_whileExpr.Reset();
                  if ( stream_forExpr.HasNext() )
                  {
                      adaptor.AddChild(root_1, stream_forExpr.NextTree());
                  }
                  stream_forExpr.Reset();

                  // root_0 is a nil node holding one child; RulePostProcessing below replaces a
                  // nil root that has a single child with that child.
                  adaptor.AddChild(root_0, root_1);
                  }

              }


              retval.Tree = root_0;retval.Tree = root_0;}
            // LT(-1) is the last token consumed, which marks the end of this rule's input.
            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	// The token range of the statement is stored on the tree node, so later stages can
            	// relate the node to its source tokens.
            	adaptor.SetTokenBoundaries(retval.Tree, (Antlr.Runtime.IToken) retval.Start, (Antlr.Runtime.IToken) retval.Stop);}
    	}
    	 
        catch (Antlr.Runtime.RecognitionException e)
    	{
            // The error is not recovered from here; it is rethrown with a leading newline and the
            // FileName of the input.
            string msg = GetErrorMessage(e, tokenNames);
    		throw new	OBLAVIK.NC.LTS.NCException.NCParsingException("\n" + msg, FileName);
        }
        finally 
    	{
            // Success or failure of rule 18 at the start index is recorded only while speculating,
            // which is what AlreadyParsedRule checks on a later attempt.
            if ( state.backtracking > 0 )
            {
            	Memoize(input, 18, funcBlockExpr_StartIndex);
            }
        }
        return retval;
    }

    // $ANTLR start commandCallExpr
    public NCCompTreeParser.commandCallExpr_return commandCallExpr() {
        // The entry is pushed on every call but popped only at the end of a successful pass that
        // is not backtracking. Early returns, exceptions and speculative calls all leave it on the
        // stack.
        paraphrases.Push(" in command call expression");
        NCCompTreeParser.commandCallExpr_return retval = new NCCompTreeParser.commandCallExpr_return();
        retval.Start = input.LT(1);
        int commandCallExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        // c holds the leading token, and v1 and v2 hold the two VAR tokens that the rewrite keeps.
        Antlr.Runtime.IToken c = null;
        Antlr.Runtime.IToken v1 = null;
        Antlr.Runtime.IToken v2 = null;
        Antlr.Runtime.IToken char_literal31 = null;
        Antlr.Runtime.IToken char_literal32 = null;
        Antlr.Runtime.IToken char_literal33 = null;
        NCCompTreeParser.valueListExpr_return valueListExpr32 = default(NCCompTreeParser.valueListExpr_return);


        // Streams for tokens 83, 78, 62 and 63 are filled but not read by the rewrite, so those
        // punctuation tokens do not appear in the tree.
        RewriteRuleTokenStream stream_83 = new RewriteRuleTokenStream(adaptor,"token 83");
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");
        RewriteRuleTokenStream stream_78 = new RewriteRuleTokenStream(adaptor,"token 78");
        RewriteRuleTokenStream stream_62 = new RewriteRuleTokenStream(adaptor,"token 62");
        RewriteRuleTokenStream stream_63 = new RewriteRuleTokenStream(adaptor,"token 63");
        RewriteRuleSubtreeStream stream_valueListExpr = new RewriteRuleSubtreeStream(adaptor,"rule valueListExpr");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 19) ) 
    	    {
    	    	return retval; 
    	    }
            // NCCompTreeParser.g3nc:389:6: c= '@' v1= VAR '->' v2= VAR '(' ( valueListExpr )? ')'
            {
            	// The grammar comment above gives the expected order: token 83, VAR, token 78, VAR
            	// and token 62. Each Match must succeed before the next one runs.
            	c=(Antlr.Runtime.IToken)Match(input,83,FOLLOW_83_in_commandCallExpr1480); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_83.Add(c);

            	v1=(Antlr.Runtime.IToken)Match(input,VAR,FOLLOW_VAR_in_commandCallExpr1484); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_VAR.Add(v1);

            	char_literal31=(Antlr.Runtime.IToken)Match(input,78,FOLLOW_78_in_commandCallExpr1485); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_78.Add(char_literal31);

            	v2=(Antlr.Runtime.IToken)Match(input,VAR,FOLLOW_VAR_in_commandCallExpr1488); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_VAR.Add(v2);

            	char_literal32=(Antlr.Runtime.IToken)Match(input,62,FOLLOW_62_in_commandCallExpr1490); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_62.Add(char_literal32);

            	// NCCompTreeParser.g3nc:389:36: ( valueListExpr )?
            	int alt35 = 2;
            	// One token of lookahead decides whether the optional value list is parsed. It is
            	// parsed when the next token type is in the range VAR to BOOL, inclusive, or is
            	// 62. For example, when the next token is 63, as in an empty argument list, alt35
            	// stays 2 and the rule goes straight to matching 63.
            	int LA35_0 = input.LA(1);

            	if ( ((LA35_0 >= VAR && LA35_0 <= BOOL) || LA35_0 == 62) )
            	{
            	    alt35 = 1;
            	}
            	switch (alt35) 
            	{
            	    case 1 :
            	        // NCCompTreeParser.g3nc:0:0: valueListExpr
            	        {
            	        	PushFollow(FOLLOW_valueListExpr_in_commandCallExpr1494);
            	        	valueListExpr32 = valueListExpr();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) stream_valueListExpr.Add(valueListExpr32.Tree);

            	        }
            	        break;

            	}

            	// Token 63 is required whether or not a value list was parsed.
            	char_literal33=(Antlr.Runtime.IToken)Match(input,63,FOLLOW_63_in_commandCallExpr1497); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_63.Add(char_literal33);



            	// AST REWRITE
            	// elements:          v2, valueListExpr, v1
            	// token labels:      v2, v1
            	// rule labels:       retval
            	// token list labels: 
            	// rule list labels:  
            	// wildcard labels: 
            	if ( state.backtracking == 0 ) {retval.Tree = root_0;
            	// v1 and v2 get separate single-token streams, so each is placed in its own
            	// position even though both were also added to stream_VAR.
            	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", v1);
            	RewriteRuleTokenStream stream_v2 = new RewriteRuleTokenStream(adaptor, "token v2", v2);
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// -> ^( COMMAND_CALL_NODE $v1 $v2 ( valueListExpr )? )
            	{
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    // The new COMMAND_CALL_NODE becomes the root; the children added next are v1,
            	    // v2 and, if present, the value list.
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(COMMAND_CALL_NODE, "COMMAND_CALL_NODE"), root_1);

            	    // NextNode builds a new tree node from the stored token.
            	    adaptor.AddChild(root_1, stream_v1.NextNode());
            	    adaptor.AddChild(root_1, stream_v2.NextNode());
            	    // The value list is optional, so COMMAND_CALL_NODE has three children when a
            	    // list was parsed and two when it was not.
            	    if ( stream_valueListExpr.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_valueListExpr.NextTree());

            	    }
            	    stream_valueListExpr.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (Antlr.Runtime.IToken) retval.Start, (Antlr.Runtime.IToken) retval.Stop);}
            // The paraphrase pushed on entry is removed here only when not backtracking.
            if (state.backtracking == 0) 
            {
              	paraphrases.Pop();
            }
    	}
    	 
        catch (Antlr.Runtime.RecognitionException e)
    	{
            string msg = GetErrorMessage(e, tokenNames);
    		// Same conversion as in funcBlockExpr: the first syntax error in a command call aborts
    		// the rule with an NCParsingException.
    		throw new	OBLAVIK.NC.LTS.NCException.NCParsingException("\n" + msg, FileName);
        }
        finally 
    	{
            if ( state.backtracking > 0 )
            {
            	// The outcome of rule 19 is memoized under its start index for later speculative
            	// attempts.
            	Memoize(input, 19, commandCallExpr_StartIndex);
            }
        }
        return retval;
    }
}
}
