/*
 * Walks one process-statement subtree and builds the matching process object for the model: skip,
 * channel send and receive, blocking guards, assertions, goto and labels, do loops with break,
 * sequences, unless, choice, atomic blocks, interleaving, parallel, internal and external choice,
 * assignments and per-instance variable declarations. The dfa49 prediction selects one of 23
 * alternatives, and most of them call this method again for their child statements. Do-loop
 * handling relies on several fields kept across the recursion. A sequence pushes its continuation
 * on Cur_Seq_P2 before walking its other child. A do pushes its name on currentDo and records its
 * exit in FollowDo before walking its body, so that break and guard branches inside the body can
 * find the loop. Labels, loops and declarations also add named definitions, variables and array
 * shapes to Spec and to this walker's other tables. While backtracking, only matching happens, and
 * the results are memoized.
 */
#pragma warning disable 168, 219
#pragma warning disable 162
using System.Collections.Generic;
using OBLAVIK.Common;
using OBLAVIK.Common.Ultility;


using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using Antlr.Runtime.Tree;

namespace OBLAVIK.CSP.LTS
{
public partial class PromelaTreeWalker : Antlr.Runtime.Tree.TreeParser
{
        /// <summary>
        /// Returns the process for the current node, or null for constructs that produce no
        /// behaviour, such as a variable declaration or a do loop whose body yields null. The defID
        /// value becomes a suffix for label, loop-exit and variable names, so the same source name
        /// in different active processes maps to different definitions. For example, label L in
        /// process P becomes "L_P". The varsInit names count as local variables for expressions and
        /// assignments. The sourceVars names are also allowed in guards and in assignment parsing.
        /// </summary>
        public OBLAVIK.Common.Classes.LTS.ProcessBase  activeProcessExpr(List<string> varsInit, string defID, List<string> sourceVars)
    {   

        // Stays null on every early return taken when a match fails during backtracking. Callers
        // then see null, just as they do for constructs that deliberately produce nothing.
        OBLAVIK.Common.Classes.LTS.ProcessBase retval = null;


        // Token position where this rule started, used by the finally block to memoize the outcome
        // for this start index.
        int activeProcessExpr_StartIndex = input.Index();
        CommonTree pc = default(CommonTree);
        CommonTree pid = default(CommonTree);
        CommonTree pe = default(CommonTree);
        CommonTree pi = default(CommonTree);
        CommonTree dovar = default(CommonTree);
        CommonTree assignNode = default(CommonTree);
        CommonTree pl = default(CommonTree);
        CommonTree pb = default(CommonTree);
        CommonTree ul = default(CommonTree);
        CommonTree vc = default(CommonTree);
        OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression paexpr = default(OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression);
        OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression pcexpr = default(OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression);
        OBLAVIK.Common.Classes.LTS.ProcessBase p = null;
        OBLAVIK.Common.Classes.LTS.ProcessBase p1 = null;
        OBLAVIK.Common.Classes.LTS.ProcessBase p2 = null;
        OBLAVIK.Common.Classes.LTS.ProcessBase p3 = null;
        OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression guardExp = null;
        OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression pexpr = null;
        OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression va = null;

        // The integer argument only sets the initial capacity, so the list starts empty. It
        // collects child processes for the choice, atomic, interleave, parallel and indexed-choice
        // alternatives.
        List<OBLAVIK.Common.Classes.LTS.ProcessBase> lp = new List<OBLAVIK.Common.Classes.LTS.ProcessBase>(GO_TO_NODE);
        // Collects the expressions of a send or receive, the guard of a condition node, or the
        // true guards of a case process, depending on the alternative taken.
        List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression> exprList = new List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression>();
        List<OBLAVIK.Common.Classes.LTS.ParallelDefinition> parMap = new List<OBLAVIK.Common.Classes.LTS.ParallelDefinition>(); 
        OBLAVIK.Common.Classes.LTS.EventCollection eventCollection = new OBLAVIK.Common.Classes.LTS.EventCollection();

        // Both lists are fresh copies, so adding channel input variables, the temporary "pid"
        // parameter or declared names never changes the caller's varsInit list.
        List <string> varList = new List<string>(varsInit);
        // varList2 holds everything in varList plus sourceVars and is what child statements
        // receive as their sourceVars. Nested statements therefore see both sets.
        List <string> varList2 = new List<string>(varsInit);

        // A null sourceVars is allowed and simply adds nothing.
        if(sourceVars != null) varList2.AddRange(sourceVars);

        // Names introduced for the first time as receive variables in this statement, used to
        // reject a second use such as c?x,x, where the second x would otherwise bind the same new
        // name twice.
        List<string> chanInputVars = new List<string>();

        try 
    	{
    	    // When a backtracking attempt revisits a position already memoized for this rule, the
    	    // walk returns at once with null and does not repeat the matching.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, TRACE_SEQ) ) 
    	    {
    	    	return retval; 
    	    }
            int alt49 = 23;
            // Predicts which of the 23 node shapes is at the cursor, and the switch below matches
            // exactly that shape. An unexpected node surfaces as a RecognitionException handled at
            // the end.
            alt49 = dfa49.Predict(input);
            switch (alt49) 
            {
                // Skip: a SKIP_NODE with one keyword child, producing a Skip process that
                // terminates at once.
                case 1 :
                    {
                    	Match(input,SKIP_NODE,FOLLOW_SKIP_NODE_in_activeProcessExpr1722); if (state.failed) return retval;

                    	// DOWN and UP are the navigation markers of the tree stream. Every child
                    	// list is bracketed by them, and a mismatch fails the match.
                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	Match(input,T__118,FOLLOW_118_in_activeProcessExpr1724); if (state.failed) return retval;

                    	Match(input, Token.UP, null); if (state.failed) return retval;
 // Semantic actions run only when no backtracking attempt is active, so speculative walks build no
 // objects and register nothing.
 if(state.backtracking == 0)  
                    						{retval = new OBLAVIK.CSP.LTS.Skip();}

                    }
                    break;
                // Channel send: a channel ID, an optional SIZE_NODE holding an integer index, then
                // one or more value expressions.
                case 2 :
                    {
                    	Match(input,CHAN_SEND_NODE,FOLLOW_CHAN_SEND_NODE_in_activeProcessExpr1734); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	pc = (CommonTree)Match(input,ID,FOLLOW_ID_in_activeProcessExpr1738); if (state.failed) return retval;
                    	int alt50 = 2;
                    	int LA50_11 = input.LA(1);

                    	// Only a SIZE_NODE right after the channel name selects the indexed form.
                    	// Anything else goes straight to the expression loop.
                    	if ( (LA50_11 == SIZE_NODE) )
                    	{
                    	    alt50 = 1;
                    	}
                    	switch (alt50) 
                    	{
                    	    case 1 :
                    	        {
                    	        	Match(input,SIZE_NODE,FOLLOW_SIZE_NODE_in_activeProcessExpr1742); if (state.failed) return retval;

                    	        	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	        	pid = (CommonTree)Match(input,INT,FOLLOW_INT_in_activeProcessExpr1746); if (state.failed) return retval;

                    	        	Match(input, Token.UP, null); if (state.failed) return retval;

                    	        }
                    	        break;

                    	}

                    	// Counts the parsed expressions. The loop needs at least one, so a send
                    	// with no value fails.
                    	int cnt51 = 0;
                    	do 
                    	{
                    	    int alt51 = 2;
                    	    int LA51_0 = input.LA(1);

                    	    // The loop continues while the next node can start an expression and
                    	    // stops at the first node that cannot, which should be the closing UP.
                    	    if ( (LA51_0 == ASSIGNMENT_NODE || (LA51_0 >= UNARY_NODE && LA51_0 <= VAR_NODE) || LA51_0 == 45 || LA51_0 == 51 || (LA51_0 >= T__66 && LA51_0 <= T__68) || (LA51_0 >= T__85 && LA51_0 <= T__97) || LA51_0 == T__127) )
                    	    {
                    	        alt51 = 1;
                    	    }


                    	    switch (alt51) 
                    		{
                    			case 1 :
                    			    {
                    			    	PushFollow(FOLLOW_activeExpression_in_activeProcessExpr1753);
                    			    	// Send values are parsed against the local variable list
                    			    	// only, with no extra source variables.
                    			    	paexpr = activeExpression(varList, true, null, defID);
                    			    	state.followingStackPointer--;
                    			    	if (state.failed) return retval;
                    			    	if ( state.backtracking == 0 )
                    			    	{
                    			    	  exprList.Add(paexpr);
                    			    	}

                    			    }
                    			    break;

                    			default:
                    			    // After at least one expression, a non-expression node ends
                    			    // the loop. With none, a backtracking attempt is marked failed
                    			    // and a normal walk throws EarlyExitException, which the catch
                    			    // below turns into a ParsingException.
                    			    if ( cnt51 >= 1 ) goto loop51;
                    			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    		            EarlyExitException eee =
                    		                new EarlyExitException(UNLESS_NODE, input);
                    		            throw eee;
                    	    }
                    	    cnt51++;
                    	} while (true);

                    	loop51:
                    		;	// Stops C# compiler whinging that label 'loop51' has no statements


                    	Match(input, Token.UP, null); if (state.failed) return retval;
 if(state.backtracking == 0) 
                    						{   
                    							// Rejects a send on an undeclared channel before any
                    							// process object is built.
                    							CheckChannelDeclared(pc.Token);
                    						                                         
                    							// The send is followed by Skip. Chaining to the next
                    							// statement happens in the enclosing sequence
                    							// alternatives.
                    							OBLAVIK.Common.Classes.LTS.ProcessBase after = new OBLAVIK.CSP.LTS.Skip();
                    							if (pid==null)
                    							{
                    								retval = new OBLAVIK.CSP.LTS.ChannelOutput(pc.Text, exprList.ToArray(), after);
                    							}
                    							else
                    							{
                    								// An indexed channel maps to a separate channel
                    								// name. For example, channel c with index 2 is sent
                    								// on as "c_2". A literal beyond the int range makes
                    								// Int32.Parse throw OverflowException.
                    								int num = Int32.Parse(pid.Text);
                    								retval = new OBLAVIK.CSP.LTS.ChannelOutput(pc.Text + "_" + num, exprList.ToArray(), after);
                    							}
                    						}

                    }
                    break;
                // Channel receive: the same node shape as the send, but each expression may
                // introduce new input variables, which are checked and tracked below.
                case 3 :
                    {
                    	Match(input,CHAN_RCV_NODE,FOLLOW_CHAN_RCV_NODE_in_activeProcessExpr1768); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	pc = (CommonTree)Match(input,ID,FOLLOW_ID_in_activeProcessExpr1772); if (state.failed) return retval;
                    	int alt52 = 2;
                    	int LA52_13 = input.LA(1);

                    	if ( (LA52_13 == SIZE_NODE) )
                    	{
                    	    alt52 = 1;
                    	}
                    	switch (alt52) 
                    	{
                    	    case 1 :
                    	        {
                    	        	Match(input,SIZE_NODE,FOLLOW_SIZE_NODE_in_activeProcessExpr1776); if (state.failed) return retval;

                    	        	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	        	pid = (CommonTree)Match(input,INT,FOLLOW_INT_in_activeProcessExpr1780); if (state.failed) return retval;

                    	        	Match(input, Token.UP, null); if (state.failed) return retval;

                    	        }
                    	        break;

                    	}

                    	int cnt53 = 0;
                    	do 
                    	{
                    	    int alt53 = 2;
                    	    int LA53_0 = input.LA(1);

                    	    if ( (LA53_0 == ASSIGNMENT_NODE || (LA53_0 >= UNARY_NODE && LA53_0 <= VAR_NODE) || LA53_0 == 45 || LA53_0 == 51 || (LA53_0 >= T__66 && LA53_0 <= T__68) || (LA53_0 >= T__85 && LA53_0 <= T__97) || LA53_0 == T__127) )
                    	    {
                    	        alt53 = 1;
                    	    }


                    	    switch (alt53) 
                    		{
                    			case 1 :
                    			    {
                    			    	PushFollow(FOLLOW_activeExpression_in_activeProcessExpr1797);
                    			    	// Each receive pattern is parsed with the current varList.
                    			    	// That list grows inside this loop, so later patterns in
                    			    	// the same receive can use variables bound by earlier
                    			    	// ones.
                    			    	paexpr = activeExpression(varList, true, null, defID);
                    			    	state.followingStackPointer--;
                    			    	if (state.failed) return retval;
                    			    	// Named constants are substituted first, so a pattern
                    			    	// built only from constants counts as variable-free and is
                    			    	// evaluated to a value below.
                    			    	if ( state.backtracking == 0 )
                    			    	{if(ConstantDatabase.Count > 0) paexpr = paexpr.ClearConstant(ConstantDatabase);
                    				
                    													// With at least one variable, each name is checked
                    													// and registered. With none, the pattern is a fixed
                    													// value to match.
                    													List<string> all = paexpr.GetVars();
                    													if(all.Count>=1)
                    													{
                    													foreach (string var in all)
                    													{
                    													// The child index exprList.Count+1 skips the channel
                    													// ID child and the patterns already added. The token
                    													// found there locates the variable in any error
                    													// message.
                    													IToken irt = OBLAVIK.Common.Ultility.ParsingUltility. GetVariableTokenInTree((CommonTree)pc.Parent.GetChild(exprList.Count+1) ,  var);
                    														// A name that an earlier pattern in this receive
                    														// already introduced as an input variable may not be
                    														// bound again.
                    														if (chanInputVars.Contains(var)) 
                    														{
                    															throw new ParsingException("'" + var + "' is already used as channel input variable in channel " + pc.Text + ". Please choose another name!", irt);
                    														}
                    														// An unknown name becomes a new input variable only
                    														// when the whole pattern is that bare variable. For
                    														// example, c?x with unknown x is accepted, while
                    														// c?x+1 with unknown x throws.
                    														if (!varList.Contains(var))
                    														{
                    														if (!(paexpr is OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable))
                    														{
                    															throw new ParsingException("In channel "+pc.Text+", channel input variable '" + var + "' can only be used as a single variable!", irt);
                    														}
                    															chanInputVars.Add(var);
                    														}
                    														// Every name is appended, including ones that were
                    														// already local. This gives one added occurrence per
                    														// name, which the cleanup after the loop removes
                    														// again.
                    														varList.Add(var);
                    													}
                    												}
                    												else
                    												{
                    													// A pattern with no variables is evaluated now. For
                    													// example, c?1+2 stores the value 3. Any evaluation
                    													// error is reported at the channel token.
                    													if (!paexpr.HasVar)
                    													{
                    														try
                    														{
                    															paexpr = OBLAVIK.Common.Classes.Expressions.EvaluatorDenotational.Evaluate(paexpr, null);
                    														}
                    														catch (Exception e)
                    														{
                    															throw new ParsingException(e.Message, pc.Token);
                    														}
                    													}
                    												}exprList.Add(paexpr);
                    			    	}

                    			    }
                    			    break;

                    			default:
                    			    if ( cnt53 >= 1 ) goto loop53;
                    			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    		            EarlyExitException eee =
                    		                new EarlyExitException(EVENT_NAME_NODE, input);
                    		            throw eee;
                    	    }
                    	    cnt53++;
                    	} while (true);

                    	loop53:
                    		;	// Stops C# compiler whinging that label 'loop53' has no statements
 // Removes one occurrence of each variable named in the patterns. A newly introduced input
 // variable leaves varList again, and a name that was local before keeps its original occurrence,
 // because List.Remove deletes only the first match.
 if(state.backtracking == 0) 
                    						{
                    						foreach (OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression pae in exprList)
                    						{	
                    					    List<string> rem = pae.GetVars();
                    						foreach (string s in rem)
                    						{
                    							varList.Remove(s);
                    						}
                    						}
                    						}

                    	Match(input, Token.UP, null); if (state.failed) return retval;
 if(state.backtracking == 0) 
                    						{   
                    							OBLAVIK.Common.Classes.LTS.ProcessBase after = new OBLAVIK.CSP.LTS.Skip();
                    							// Uses the same naming as the send: plain channel
                    							// name, or name plus "_" plus index.
                    							retval = new OBLAVIK.CSP.LTS.ChannelInput(pid==null ? pc.Text : pc.Text + "_" + Int32.Parse(pid.Text), exprList.ToArray(), after);
                    						}

                    }
                    break;
                // Condition statement: a single boolean expression that blocks until true and then
                // continues as Skip.
                case 4 :
                    {
                    	pb=(CommonTree)Match(input,CONDITION_NODE,FOLLOW_CONDITION_NODE_in_activeProcessExpr1833); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeProcessExpr1837);
                    	// The guard may use sourceVars as well as local variables, unlike send and
                    	// receive values.
                    	guardExp = activeConditionalOrExpression(varList, true, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							// A stand-alone token carrying the node's position
                    							// and the guard's text, so a type error points at
                    							// the condition in the source.
                    							IToken t = new CommonToken(0);
                    							t.CharPositionInLine = pb.CharPositionInLine;
                    							t.Line = pb.Line;
                    							t.Text = guardExp.ToString();
                    							
                    							// Throws if the guard is not boolean under the
                    							// current valuation and constants.
                    							OBLAVIK.Common.Ultility.ParsingUltility.TestIsBooleanExpression(guardExp, t, "in if expression", Spec.SpecValuation, ConstantDatabase);
                    						        exprList.Add(guardExp);
                    						        // The variables the guard reads are extracted and
                    						        // passed along with it, so the blocking choice knows
                    						        // which process variables it depends on.
                    						        retval = new OBLAVIK.CSP.LTS.ConditionalChoiceBlocking(new OBLAVIK.CSP.LTS.Skip(), guardExp, Spec.ExtractProcessVariables(guardExp));
                    						}

                    }
                    break;
                // Assertion: a boolean expression checked against the same rules as a guard,
                // recorded with the source line of its keyword.
                case 5 :
                    {
                    	pi=(CommonTree)Match(input,T__117,FOLLOW_117_in_activeProcessExpr1849); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	PushFollow(FOLLOW_activeExpression_in_activeProcessExpr1853);
                    	guardExp = activeExpression(varList, true, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							OBLAVIK.Common.Ultility.ParsingUltility.TestIsBooleanExpression(guardExp, pi.Token, "in assert expression", Spec.SpecValuation, ConstantDatabase);
                    						        retval = new OBLAVIK.CSP.LTS.Assertion(guardExp, pi.Token.Line);
                    						}

                    }
                    break;
                // Goto: becomes a reference to the definition named label + "_" + defID, passing
                // the single argument variable "pid". The label alternative creates definitions
                // under the same naming and with "pid" as the last parameter.
                case 6 :
                    {
                    	Match(input,GO_TO_NODE,FOLLOW_GO_TO_NODE_in_activeProcessExpr1864); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	pl = (CommonTree)Match(input,ID,FOLLOW_ID_in_activeProcessExpr1866); if (state.failed) return retval;

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression> arguments = new List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression>();
                    							arguments.Add(new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable("pid"));
                    							retval = new OBLAVIK.CSP.LTS.DefinitionRef(pl.Text + "_" + defID, arguments.ToArray());
                    						}

                    }
                    break;
                // Label: names the statement that follows it. The statement becomes the body of a
                // definition, and the label is replaced by a reference to that definition, so a
                // goto and a fall-through reach the same place.
                case 7 :
                    {
                    	Match(input,LABEL_NODE,FOLLOW_LABEL_NODE_in_activeProcessExpr1875); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	pc = (CommonTree)Match(input,ID,FOLLOW_ID_in_activeProcessExpr1877); if (state.failed) return retval;
                    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr1881);
                    	// The labelled statement is walked with this call's varList and the
                    	// combined varList2 as its source variables.
                    	p1 = activeProcessExpr(varList, defID, varList2);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							OBLAVIK.Common.Classes.LTS.Definition definition = null;
                    							string definitionName = pc.Text + "_" + defID;
                    							// "pid" is appended only while the definition's
                    							// parameter list is built and is then removed, so
                    							// the definition takes the local variables plus pid,
                    							// while references pass only pid.
                    							varList.Add("pid");
                    							if (p1 != null)
                    							{
                    								definition = new OBLAVIK.Common.Classes.LTS.Definition(definitionName,  varList.ToArray(), p1);
                    							}
                    							else
                    							{
                    								// A labelled statement that yields null, such as a
                    								// declaration, still gets a definition, with Skip as
                    								// its body.
                    								definition = new OBLAVIK.Common.Classes.LTS.Definition(definitionName,  varList.ToArray(), new OBLAVIK.CSP.LTS.Skip());	
                    							}

                    							// Registers the label under its suffixed name, so a
                    							// goto can reach it whether it appears before or
                    							// after the label.
                    							Spec.DefinitionDatabase.Add(definitionName, definition);
                    							varList.Remove("pid");

                    							List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression> arguments = new List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression>();
                    							arguments.Add(new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable("pid"));
                    							
                    							retval = new OBLAVIK.CSP.LTS.DefinitionRef(definitionName, arguments.ToArray());
                    							// dlist keeps every reference created for labels and
                    							// loops. The guard alternative searches it by name
                    							// to find the reference of the enclosing loop.
                    							dlist.Add((OBLAVIK.CSP.LTS.DefinitionRef)retval);
                    						}

                    }
                    break;
                case 8 :
                    {
                    	Match(input,DO_NODE,FOLLOW_DO_NODE_in_activeProcessExpr1891); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	dovar=(CommonTree)Match(input,T__124,FOLLOW_124_in_activeProcessExpr1895); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							// The loop name is pushed before the body is walked,
                    							// so break statements and guard branches inside the
                    							// body see this loop as the innermost one.
                    							currentDo.Push("DO_" + dovar.Line);
                    							string defin_name = "DO_" + dovar.Line;
                    							List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression> args = new List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression>();
                    							args.Add(new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable("pid"));

                    							OBLAVIK.Common.Classes.LTS.Definition df=null;
                    							string dfName="FOLLOW_DO_"+dovar.Line;

                    							// A reference to the loop's own definition is
                    							// created before the definition exists and is stored
                    							// in dlist, so branches in the body can end by
                    							// jumping back to it.
                    							p3=new OBLAVIK.CSP.LTS.DefinitionRef(defin_name,args.ToArray());
                    							dlist.Add((OBLAVIK.CSP.LTS.DefinitionRef)p3);


                    							// A non-empty Cur_Seq_P2 means an enclosing sequence
                    							// has already walked the statement that follows this
                    							// loop. That statement becomes the exit definition,
                    							// and FollowDo maps the loop name to a reference to
                    							// it.
                    							if(Cur_Seq_P2.Count!=0)
                    							{
                    								varList.Add("pid");
                    								// The exit definition takes the current local
                    								// variables plus pid, mirroring the loop definition
                    								// itself.
                    								df = new OBLAVIK.Common.Classes.LTS.Definition(dfName,varList.ToArray(),(OBLAVIK.Common.Classes.LTS.ProcessBase)Cur_Seq_P2.Peek());
                    								Spec.DefinitionDatabase.Add(dfName, df);
                    								varList.Remove("pid");
                    								OBLAVIK.CSP.LTS.DefinitionRef p4=new OBLAVIK.CSP.LTS.DefinitionRef(dfName,args.ToArray());

                    								dlist.Add((OBLAVIK.CSP.LTS.DefinitionRef)p4);
                    								FollowDo.Add("DO_" + dovar.Line,p4);

                    							}
                    							else
                    							{
                    								// With no following statement, the loop name maps to
                    								// null, and a break in this loop becomes Skip.
                    								FollowDo.Add("DO_" + dovar.Line, null);
                    							}
                    						}
                    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr1908);
                    	// The body is walked only after the loop name, exit and self-reference are
                    	// all registered.
                    	p2 = activeProcessExpr(varList, defID, varList2);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							OBLAVIK.Common.Classes.LTS.Definition def=null;
                    							string defName="DO_"+dovar.Line;
                    							// The body becomes definition "DO_n", and a
                    							// reference to it is returned. Guard branches that
                    							// end with the self-reference make the definition
                    							// recursive, which produces the repetition.
                    							if(p2!=null)
                    							{
                    								varList.Add("pid");
                    								def = new OBLAVIK.Common.Classes.LTS.Definition(defName,varList.ToArray(),p2);
                    								Spec.DefinitionDatabase.Add(defName, def);
                    								varList.Remove("pid");

                    								List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression> args1 = new List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression>();
                    								args1.Add(new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable("pid"));

                    								p2 = new OBLAVIK.CSP.LTS.DefinitionRef(defName, args1.ToArray());
                    								retval = p2;
                    							}
                    							else 
                    								retval = null;

                    							// The loop name is popped after the body is done, so
                    							// an enclosing loop becomes the innermost one again.
                    							currentDo.Pop();
                    						}

                    }
                    break;
                // Sequence: the node's first child is walked into p2 and pushed on Cur_Seq_P2,
                // then the second child is walked into p1. The result runs p1 and then p2, so the
                // tree stores the later statement first. The push lets a do loop in p1 find its
                // continuation.
                case 9 :
                    {
                    	Match(input,T__55,FOLLOW_55_in_activeProcessExpr1920); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr1925);
                    	p2 = activeProcessExpr(varList, defID, varList2);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{Cur_Seq_P2.Push(p2);
                    									}
                    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr1931);
                    	p1 = activeProcessExpr(varList, defID, varList2);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							// A null part is dropped. Both null gives null, and
                    							// one null returns the other part, so declarations
                    							// vanish from the sequence.
                    							if (p1 == null)
                    							{
                    							    if (p2==null)
                    							    {
                    							        retval = null;
                    							    }
                    							    else
                    							    {
                    							    retval = p2;
                    							    }
                                                    

                                                }
                    							else if (p2 == null)
                    							{
                    								retval = p1; 
                    							}
                    							else
                    							{
                    								Type temp;
                    								string classname;

                    								temp=p1.GetType();
                    								classname=temp.Name;

                    								// When p1 is a reference to a do loop that has an
                    								// exit entry, p1 is followed by that exit reference
                    								// instead of p2. The exit definition already wraps
                    								// p2. For example, p1 = DO_12 yields Sequence(DO_12,
                    								// FOLLOW_DO_12).
                    								if(classname=="DefinitionRef" && FollowDo.ContainsKey(((OBLAVIK.CSP.LTS.DefinitionRef)p1).Name))
                    								{
                    									OBLAVIK.CSP.LTS.DefinitionRef p5=(OBLAVIK.CSP.LTS.DefinitionRef)FollowDo[((OBLAVIK.CSP.LTS.DefinitionRef)p1).Name];
                    									retval = new OBLAVIK.CSP.LTS.Sequence(p1,p5);
                    								}
                    								else
                    									retval = new OBLAVIK.CSP.LTS.Sequence(p1,p2);
                    							}
                    								// The continuation pushed for this sequence is
                    								// popped in every non-backtracking path, keeping the
                    								// stack balanced with the push above.
                    								Cur_Seq_P2.Pop();
                    						}

                    }
                    break;
                // Sequence whose first part is wrapped in a LOCAL_DEC_NODE: both parts are walked
                // in tree order, with no continuation pushed, and null parts are dropped as in the
                // plain sequence.
                case 10 :
                    {
                    	Match(input,T__55,FOLLOW_55_in_activeProcessExpr1942); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	Match(input,LOCAL_DEC_NODE,FOLLOW_LOCAL_DEC_NODE_in_activeProcessExpr1945); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr1949);
                    	p1 = activeProcessExpr(varList, defID, varList2);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr1956);
                    	p2 = activeProcessExpr(varList, defID, varList2);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							if (p1 == null)
                    							{
                    								if (p2==null)
                    								{
                    								    retval = null;
                    								}
                    							    else
                    							    {
                    							        retval = p2;
                    							    }
                                                    
                                                }
                    							else if (p2 == null)
                    							{
                    								retval = p1;
                    							}
                    							else
                    							{
                    								retval = new OBLAVIK.CSP.LTS.Sequence(p1,p2);
                    							}
                    						}

                    }
                    break;
                // Sequence whose first part is wrapped in a LOCAL_CHAN_SEND node: both parts are
                // walked in tree order. Only a null second part is dropped here.
                case 11 :
                    {
                    	Match(input,T__55,FOLLOW_55_in_activeProcessExpr1966); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	Match(input,LOCAL_CHAN_SEND,FOLLOW_LOCAL_CHAN_SEND_in_activeProcessExpr1968); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr1972);
                    	p1 = activeProcessExpr(varList, defID, varList2);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr1979);
                    	p2 = activeProcessExpr(varList, defID, varList2);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    					{
                    						if (p2 == null)
                    						{
                    							retval = p1;
                    						}else
                    						{
                    							retval = new OBLAVIK.CSP.LTS.Sequence(p1,p2);
                    						}
                    					}

                    }
                    break;
                // Break: jumps to the exit reference recorded for the innermost loop on currentDo,
                // or becomes Skip when that loop had no following statement.
                case 12 :
                    {
                    	Match(input,BREAK_NODE,FOLLOW_BREAK_NODE_in_activeProcessExpr1990); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	Match(input,T__113,FOLLOW_113_in_activeProcessExpr1992); if (state.failed) return retval;

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							// The innermost loop's name, as pushed by the do
                    							// alternative.
                    							string defin_name = currentDo.Peek().ToString();
                    										
                    										
                    							if (FollowDo[defin_name] != null)
                    							{
                    								OBLAVIK.CSP.LTS.DefinitionRef temp=(OBLAVIK.CSP.LTS.DefinitionRef)FollowDo[defin_name];

                    								retval = temp;
                    							}
                    							else
                    							{
                    								retval = new OBLAVIK.CSP.LTS.Skip();
                    							}
                    						}

                    }
                    break;
                // Unless: a main process and an optional second process. With the second present,
                // the result is Interrupt(p1, p2). Without it, the main process is returned as it
                // is.
                case 13 :
                    {
                    	Match(input,UNLESS_NODE,FOLLOW_UNLESS_NODE_in_activeProcessExpr2002); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr2006);
                    	p1 = activeProcessExpr(varList, defID, varList2);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	int alt54 = 2;
                    	int LA54_7 = input.LA(1);

                    	// The set of node types that can start a process statement. If the next
                    	// node is one of them, a second process follows.
                    	if ( (LA54_7 == 5 || (LA54_7 >= GO_TO_NODE && LA54_7 <= GUARD_NODE) || LA54_7 == 19 || LA54_7 == 21 || LA54_7 == 28 || (LA54_7 >= UNLESS_NODE && LA54_7 <= SKIP_NODE) || (LA54_7 >= CASE_PROCESS_NODE && LA54_7 <= BREAK_NODE) || LA54_7 == 46 || LA54_7 == 55 || LA54_7 == 85 || LA54_7 == 114 || LA54_7 == 117 || LA54_7 == 120 || (LA54_7 >= T__130 && LA54_7 <= T__132)) )
                    	{
                    	    alt54 = 1;
                    	}
                    	switch (alt54) 
                    	{
                    	    case 1 :
                    	        {
                    	        	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr2013);
                    	        	p2 = activeProcessExpr(varList, defID, varList2);
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;

                    	        }
                    	        break;

                    	}

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							if (p2 == null)
                    							{
                    								retval = p1;
                    							}
                    							else
                    							{
                    								retval = new OBLAVIK.CSP.LTS.Interrupt(p1, p2);
                    							}
                    						}

                    }
                    break;
                // Guarded branch: a process followed by an optional guard. Inside a do loop, the
                // branch is followed by a jump back to the loop, so choosing it and finishing
                // repeats the loop.
                case 14 :
                    {
                    	vc=(CommonTree)Match(input,GUARD_NODE,FOLLOW_GUARD_NODE_in_activeProcessExpr2027); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr2032);
                    	p1 = activeProcessExpr(varList, defID, varList2);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	int alt55 = 2;
                    	int LA55_8 = input.LA(1);

                    	// A guard is present only when the next node can start an expression.
                    	if ( ((LA55_8 >= UNARY_NODE && LA55_8 <= VAR_NODE) || LA55_8 == 45 || LA55_8 == 51 || (LA55_8 >= T__66 && LA55_8 <= T__68) || (LA55_8 >= T__85 && LA55_8 <= T__97) || LA55_8 == T__127) )
                    	{
                    	    alt55 = 1;
                    	}
                    	switch (alt55) 
                    	{
                    	    case 1 :
                    	        {
                    	        	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeProcessExpr2038);
                    	        	// The guard may refer to sourceVars as well as local
                    	        	// variables.
                    	        	guardExp = activeConditionalOrExpression(varList, true, sourceVars, defID);
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;

                    	        }
                    	        break;

                    	}

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							if (guardExp != null) 
                    							{
                    								// Constants are substituted before the boolean
                    								// check, so guards that use named constants are
                    								// validated on their values.
                    								if(ConstantDatabase.Count > 0) guardExp = guardExp.ClearConstant(ConstantDatabase);
                    						
                    								// A stand-alone token at the guard node's position,
                    								// used only for error reporting by the boolean
                    								// check.
                    								IToken tt = new CommonToken(0);
                    								tt.CharPositionInLine = vc.CharPositionInLine;
                    								tt.Line = vc.Line;
                    								tt.Text = guardExp.ToString();
                    								OBLAVIK.Common.Ultility.ParsingUltility.TestIsBooleanExpression(guardExp, tt, "in if expression", Spec.SpecValuation, ConstantDatabase);
                    							        exprList.Add(pcexpr);
                    							        // With no enclosing loop, the branch blocks until
                    							        // the guard holds and then runs p1.
                    							        if(currentDo.Count == 0)
                    							        {
                    							        	retval = new OBLAVIK.CSP.LTS.ConditionalChoiceBlocking(p1, guardExp, Spec.ExtractProcessVariables(guardExp));
                    								}
                    								else
                    								{
                    								OBLAVIK.CSP.LTS.DefinitionRef def=null;
                    								// Finds the first recorded reference whose name
                    								// equals the innermost loop, which is the
                    								// self-reference the do alternative stored before
                    								// walking the body.
                    								foreach (OBLAVIK.CSP.LTS.DefinitionRef element in dlist)
                    								{
                    									if (element.Name == currentDo.Peek().ToString())
                    									{
                    										def = element;
                    										break;
                    									}
                    											
                    								}
                    								// Inside a loop: the guarded branch runs first, then
                    								// the loop reference starts the next iteration. For
                    								// example, in DO_12 the branch becomes
                    								// Sequence(guard then p1, DO_12).
                    								OBLAVIK.CSP.LTS.ConditionalChoiceBlocking p5=new OBLAVIK.CSP.LTS.ConditionalChoiceBlocking(p1,guardExp, Spec.ExtractProcessVariables(guardExp));
                    								retval = new OBLAVIK.CSP.LTS.Sequence(p5,def);
                    								}
                    							}
                    							else
                    							{
                    								// Without a guard, the branch is just p1, still
                    								// followed by the loop reference when inside a loop.
                    								if(currentDo.Count == 0)
                    							        {
                    							        	retval =p1;
                    								}
                    								else
                    								{
                    								OBLAVIK.CSP.LTS.DefinitionRef def=null;
                    								foreach (OBLAVIK.CSP.LTS.DefinitionRef element in dlist)
                    								{
                    									if (element.Name == currentDo.Peek().ToString())
                    									{
                    										def = element;
                    										break;
                    									}
                    											
                    								}
                    								retval = new OBLAVIK.CSP.LTS.Sequence(p1,def);}
                    							}
                    						}

                    }
                    break;
                // Case process: one branch and an optional second branch. Both branches get a true
                // guard, and a single branch is returned unwrapped.
                case 15 :
                    {
                    	Match(input,CASE_PROCESS_NODE,FOLLOW_CASE_PROCESS_NODE_in_activeProcessExpr2051); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr2055);
                    	p1 = activeProcessExpr(varList, defID, varList2);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	int alt56 = 2;
                    	int LA56_9 = input.LA(1);

                    	// The same statement-start set as elsewhere decides whether a second
                    	// branch follows.
                    	if ( (LA56_9 == 5 || (LA56_9 >= GO_TO_NODE && LA56_9 <= GUARD_NODE) || LA56_9 == 19 || LA56_9 == 21 || LA56_9 == 28 || (LA56_9 >= UNLESS_NODE && LA56_9 <= SKIP_NODE) || (LA56_9 >= CASE_PROCESS_NODE && LA56_9 <= BREAK_NODE) || LA56_9 == 46 || LA56_9 == 55 || LA56_9 == 85 || LA56_9 == 114 || LA56_9 == 117 || LA56_9 == 120 || (LA56_9 >= T__130 && LA56_9 <= T__132)) )
                    	{
                    	    alt56 = 1;
                    	}
                    	switch (alt56) 
                    	{
                    	    case 1 :
                    	        {
                    	        	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr2060);
                    	        	p3 = activeProcessExpr(varList, defID, varList2);
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;

                    	        }
                    	        break;

                    	}

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							if (p3 != null) 
                    							{
                    								// exprList is empty when this alternative starts, so
                    								// after these additions it holds exactly two true
                    								// guards, one per branch in pl2.
                    								OBLAVIK.Common.Classes.Expressions.ExpressionClass.BoolConstant bconst = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.BoolConstant(true);
                    								exprList.Add(bconst);
                    								exprList.Add(bconst); 

                    								List<OBLAVIK.Common.Classes.LTS.ProcessBase> pl2 = new List<OBLAVIK.Common.Classes.LTS.ProcessBase>();
                    								pl2.Add(p1);
                    								pl2.Add(p3);

                    								// Guards and branches pair up by position, and the
                    								// name mapping is left empty.
                    								retval = new OBLAVIK.CSP.LTS.CaseProcess(pl2.ToArray(), exprList.ToArray(), new Dictionary<String,String>());
                    							}
                    							else
                    							{
                    								retval = p1;
                    							}
                    						}

                    }
                    break;
                // Choice block: one or more statements. Null results, such as branches that are
                // only declarations, are left out of lp.
                case 16 :
                    {
                    	Match(input,T__120,FOLLOW_120_in_activeProcessExpr2072); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	int cnt57 = 0;
                    	do 
                    	{
                    	    int alt57 = 2;
                    	    int LA57_0 = input.LA(1);

                    	    // Loops over every following node that can start a statement, so all
                    	    // options of the block are collected before the UP.
                    	    if ( (LA57_0 == 5 || (LA57_0 >= GO_TO_NODE && LA57_0 <= GUARD_NODE) || LA57_0 == 19 || LA57_0 == 21 || LA57_0 == 28 || (LA57_0 >= UNLESS_NODE && LA57_0 <= SKIP_NODE) || (LA57_0 >= CASE_PROCESS_NODE && LA57_0 <= BREAK_NODE) || LA57_0 == 46 || LA57_0 == 55 || LA57_0 == 85 || LA57_0 == 114 || LA57_0 == 117 || LA57_0 == 120 || (LA57_0 >= T__130 && LA57_0 <= T__132)) )
                    	    {
                    	        alt57 = 1;
                    	    }


                    	    switch (alt57) 
                    		{
                    			case 1 :
                    			    {
                    			    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr2077);
                    			    	p = activeProcessExpr(varList, defID, varList2);
                    			    	state.followingStackPointer--;
                    			    	if (state.failed) return retval;
                    			    	if ( state.backtracking == 0 )
                    			    	{if(p!=null)
                    				
                    				
                    				lp.Add(p);
                    			    	}

                    			    }
                    			    break;

                    			default:
                    			    if ( cnt57 >= 1 ) goto loop57;
                    			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    		            EarlyExitException eee =
                    		                new EarlyExitException(BREAK_NODE, input);
                    		            throw eee;
                    	    }
                    	    cnt57++;
                    	} while (true);

                    	loop57:
                    		;	// Stops C# compiler whinging that label 'loop57' has no statements


                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							// The block shape depends on how many non-null
                    							// options remain. More than one makes an
                    							// IndexChoice, exactly one is returned on its own,
                    							// and none gives null. For example, three options
                    							// with one declaration give a two-way IndexChoice.
                    							if (lp.Count > 1)
                    							{
                    							retval = new OBLAVIK.CSP.LTS.IndexChoice(lp);}
                    							else if (lp.Count==1)
                    							{retval = lp[0];}
                    							else
                    							{
                    							retval = null;
                    							}
                    						}

                    }
                    break;
                // Atomic block: the inner statement is wrapped in AtomicProcess with false as its
                // second argument.
                case 17 :
                    {
                    	Match(input,T__114,FOLLOW_114_in_activeProcessExpr2094); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr2098);
                    	p = activeProcessExpr(varList, defID, varList2);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							lp.Add(p); 
                    						}

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							retval = new OBLAVIK.CSP.LTS.AtomicProcess(p, false);
                    														// Sets the static flag on SpecificationBase, so the
                    														// rest of the program can see that the model
                    														// contains an atomic block.
                    														OBLAVIK.Common.Classes.Assertion.SpecificationBase.HasAtomicEvent = true;
                    						}

                    }
                    break;
                // Interleaving block: every child statement is added to lp, including null
                // results, which this alternative does not filter, and the list becomes an
                // IndexInterleave.
                case 18 :
                    {
                    	Match(input,T__130,FOLLOW_130_in_activeProcessExpr2113); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	int cnt58 = 0;
                    	do 
                    	{
                    	    int alt58 = 2;
                    	    int LA58_0 = input.LA(1);

                    	    if ( (LA58_0 == 5 || (LA58_0 >= GO_TO_NODE && LA58_0 <= GUARD_NODE) || LA58_0 == 19 || LA58_0 == 21 || LA58_0 == 28 || (LA58_0 >= UNLESS_NODE && LA58_0 <= SKIP_NODE) || (LA58_0 >= CASE_PROCESS_NODE && LA58_0 <= BREAK_NODE) || LA58_0 == 46 || LA58_0 == 55 || LA58_0 == 85 || LA58_0 == 114 || LA58_0 == 117 || LA58_0 == 120 || (LA58_0 >= T__130 && LA58_0 <= T__132)) )
                    	    {
                    	        alt58 = 1;
                    	    }


                    	    switch (alt58) 
                    		{
                    			case 1 :
                    			    {
                    			    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr2118);
                    			    	p = activeProcessExpr(varList, defID, varList2);
                    			    	state.followingStackPointer--;
                    			    	if (state.failed) return retval;
                    			    	if ( state.backtracking == 0 )
                    			    	{lp.Add(p);}

                    			    }
                    			    break;

                    			default:
                    			    if ( cnt58 >= 1 ) goto loop58;
                    			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    		            EarlyExitException eee =
                    		                new EarlyExitException(SIZE_NODE, input);
                    		            throw eee;
                    	    }
                    	    cnt58++;
                    	} while (true);

                    	loop58:
                    		;	// Stops C# compiler whinging that label 'loop58' has no statements


                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							retval = new OBLAVIK.CSP.LTS.IndexInterleave(lp);
                    						}

                    }
                    break;
                // Parallel block: the child statements are collected in order and combined into an
                // IndexParallel. Null results are added as they are.
                case 19 :
                    {
                    	Match(input,T__85,FOLLOW_85_in_activeProcessExpr2139); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	int cnt59 = 0;
                    	do 
                    	{
                    	    int alt59 = 2;
                    	    int LA59_0 = input.LA(1);

                    	    if ( (LA59_0 == 5 || (LA59_0 >= GO_TO_NODE && LA59_0 <= GUARD_NODE) || LA59_0 == 19 || LA59_0 == 21 || LA59_0 == 28 || (LA59_0 >= UNLESS_NODE && LA59_0 <= SKIP_NODE) || (LA59_0 >= CASE_PROCESS_NODE && LA59_0 <= BREAK_NODE) || LA59_0 == 46 || LA59_0 == 55 || LA59_0 == 85 || LA59_0 == 114 || LA59_0 == 117 || LA59_0 == 120 || (LA59_0 >= T__130 && LA59_0 <= T__132)) )
                    	    {
                    	        alt59 = 1;
                    	    }


                    	    switch (alt59) 
                    		{
                    			case 1 :
                    			    {
                    			    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr2144);
                    			    	p = activeProcessExpr(varList, defID, varList2);
                    			    	state.followingStackPointer--;
                    			    	if (state.failed) return retval;
                    			    	if ( state.backtracking == 0 )
                    			    	{lp.Add(p);}

                    			    }
                    			    break;

                    			default:
                    			    if ( cnt59 >= 1 ) goto loop59;
                    			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    		            EarlyExitException eee =
                    		                new EarlyExitException(LOCAL_DEC_NODE, input);
                    		            throw eee;
                    	    }
                    	    cnt59++;
                    	} while (true);

                    	loop59:
                    		;	// Stops C# compiler whinging that label 'loop59' has no statements


                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							retval = new OBLAVIK.CSP.LTS.IndexParallel(lp);
                    						}

                    }
                    break;
                // Internal choice block: the child statements are collected and combined into an
                // IndexInternalChoice, without filtering null results.
                case 20 :
                    {
                    	Match(input,T__131,FOLLOW_131_in_activeProcessExpr2166); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	int cnt60 = 0;
                    	do 
                    	{
                    	    int alt60 = 2;
                    	    int LA60_0 = input.LA(1);

                    	    if ( (LA60_0 == 5 || (LA60_0 >= GO_TO_NODE && LA60_0 <= GUARD_NODE) || LA60_0 == 19 || LA60_0 == 21 || LA60_0 == 28 || (LA60_0 >= UNLESS_NODE && LA60_0 <= SKIP_NODE) || (LA60_0 >= CASE_PROCESS_NODE && LA60_0 <= BREAK_NODE) || LA60_0 == 46 || LA60_0 == 55 || LA60_0 == 85 || LA60_0 == 114 || LA60_0 == 117 || LA60_0 == 120 || (LA60_0 >= T__130 && LA60_0 <= T__132)) )
                    	    {
                    	        alt60 = 1;
                    	    }


                    	    switch (alt60) 
                    		{
                    			case 1 :
                    			    {
                    			    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr2171);
                    			    	p = activeProcessExpr(varList, defID, varList2);
                    			    	state.followingStackPointer--;
                    			    	if (state.failed) return retval;
                    			    	if ( state.backtracking == 0 )
                    			    	{lp.Add(p);}

                    			    }
                    			    break;

                    			default:
                    			    if ( cnt60 >= 1 ) goto loop60;
                    			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    		            EarlyExitException eee =
                    		                new EarlyExitException(PID_NODE, input);
                    		            throw eee;
                    	    }
                    	    cnt60++;
                    	} while (true);

                    	loop60:
                    		;	// Stops C# compiler whinging that label 'loop60' has no statements


                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							retval = new OBLAVIK.CSP.LTS.IndexInternalChoice(lp);
                    						}

                    }
                    break;
                // External choice block: the child statements are collected and combined into an
                // IndexExternalChoice, without filtering null results.
                case 21 :
                    {
                    	Match(input,T__132,FOLLOW_132_in_activeProcessExpr2192); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	int cnt61 = 0;
                    	do 
                    	{
                    	    int alt61 = 2;
                    	    int LA61_0 = input.LA(1);

                    	    if ( (LA61_0 == 5 || (LA61_0 >= GO_TO_NODE && LA61_0 <= GUARD_NODE) || LA61_0 == 19 || LA61_0 == 21 || LA61_0 == 28 || (LA61_0 >= UNLESS_NODE && LA61_0 <= SKIP_NODE) || (LA61_0 >= CASE_PROCESS_NODE && LA61_0 <= BREAK_NODE) || LA61_0 == 46 || LA61_0 == 55 || LA61_0 == 85 || LA61_0 == 114 || LA61_0 == 117 || LA61_0 == 120 || (LA61_0 >= T__130 && LA61_0 <= T__132)) )
                    	    {
                    	        alt61 = 1;
                    	    }


                    	    switch (alt61) 
                    		{
                    			case 1 :
                    			    {
                    			    	PushFollow(FOLLOW_activeProcessExpr_in_activeProcessExpr2197);
                    			    	p = activeProcessExpr(varList, defID, varList2);
                    			    	state.followingStackPointer--;
                    			    	if (state.failed) return retval;
                    			    	if ( state.backtracking == 0 )
                    			    	{lp.Add(p);}

                    			    }
                    			    break;

                    			default:
                    			    if ( cnt61 >= 1 ) goto loop61;
                    			    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    		            EarlyExitException eee =
                    		                new EarlyExitException(CONDITION_NODE, input);
                    		            throw eee;
                    	    }
                    	    cnt61++;
                    	} while (true);

                    	loop61:
                    		;	// Stops C# compiler whinging that label 'loop61' has no statements


                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							retval = new OBLAVIK.CSP.LTS.IndexExternalChoice(lp);
                    						}

                    }
                    break;
                // Assignment: a target parsed as a conditional-or expression, followed by the
                // value expression. Only a plain variable or a dotted property access is accepted
                // as the target.
                case 22 :
                    {
                    	assignNode=(CommonTree)Match(input,ASSIGNMENT_NODE,FOLLOW_ASSIGNMENT_NODE_in_activeProcessExpr2214); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeProcessExpr2218);
                    	// The target and the value may refer to both local and source variables,
                    	// through varList2.
                    	pexpr = activeConditionalOrExpression(varList, true, varList2, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	PushFollow(FOLLOW_activeExpression_in_activeProcessExpr2223);
                    	va = activeExpression(varList, true, varList2, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    						{
                    							OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression assing = null;
                    							// A plain variable target must not be a local
                    							// variable or a parameter. Either case throws at the
                    							// first token under the assignment's first child.
                    							if (pexpr is OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable)
                    							{
                    								string vname = ((OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable)pexpr).VarName;
                    								if (varList.Contains(vname))
                    								{
                    									throw new OBLAVIK.Common.ParsingException("Can not assign value to local variable " + vname + "!", 
                    															(((CommonTree)assignNode.Children[0] as CommonTree).Children[0] as CommonTree).Token);
                    								}
                    								if (Spec.ParameterVariables.ContainsKey(vname))
                    								{
                    									throw new OBLAVIK.Common.ParsingException("Can not assign value to parameter variable " + vname + "!", 
                    															(((CommonTree)assignNode.Children[0] as CommonTree).Children[0] as CommonTree).Token);
                    								}
                    								// For example, x = y + 1 with global x becomes
                    								// Assignment("x", y + 1).
                    								assing = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Assignment(vname, va);
                    							}
                    							else if (pexpr is OBLAVIK.Common.Classes.Expressions.ExpressionClass.PrimitiveApplication && ((OBLAVIK.Common.Classes.Expressions.ExpressionClass.PrimitiveApplication)pexpr).Operator.Equals("."))
                    							{
                    								string vname = ((OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable)((OBLAVIK.Common.Classes.Expressions.ExpressionClass.PrimitiveApplication)pexpr).Argument1).VarName;
                    								if (varList.Contains(vname))
                    								{
                    									throw new OBLAVIK.Common.ParsingException("Can not assign value to local variable " + vname + "!", 
                    															(((CommonTree)assignNode.Children[0] as CommonTree).Children[0] as CommonTree).Token);
                    								}
                    								assing = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.PropertyAssignment(((OBLAVIK.Common.Classes.Expressions.ExpressionClass.PrimitiveApplication)pexpr).Argument1,((OBLAVIK.Common.Classes.Expressions.ExpressionClass.PrimitiveApplication)pexpr).Argument2, va);
                    							}
                    							else
                    							{
                    								// Any other target shape, such as an arithmetic
                    								// expression, is rejected with both sides printed in
                    								// the message.
                    								throw new OBLAVIK.Common.ParsingException("Invalid assignment:" + pexpr + "=" + va + "!", 
                    															(((CommonTree)assignNode.Children[0] as CommonTree).Children[0] as CommonTree).Token);
                    							}
                    										
                    							// The update is attached to an internal τ event with
                    							// no event expressions, so it happens silently.
                    							OBLAVIK.Common.Classes.LTS.Event tauEvent = new OBLAVIK.Common.Classes.LTS.Event("τ");
                    							tauEvent.ExpressionList = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression[0];
                    							
                    							OBLAVIK.Common.Classes.LTS.ProcessBase followingProcess = new OBLAVIK.CSP.LTS.Skip();
                    							// The operation is followed by Skip. Local variables
                    							// are passed as null when there are none, and the
                    							// variables the assignment touches are extracted for
                    							// the prefix.
                    							retval = new OBLAVIK.CSP.LTS.DataOperationPrefix(tauEvent, assing, followingProcess, LocalVariables.Count == 0? null : LocalVariables.ToArray(), Spec.ExtractProcessVariables(assing));
                    						}

                    }
                    break;
                // Variable declaration: a name, an optional initial expression and an optional
                // SIZE_NODE with an integer size. Each declared variable becomes one array slot
                // per active instance of the process.
                case 23 :
                    {
                    	Match(input,5,FOLLOW_LET_NODE_in_activeProcessExpr2250); if (state.failed) return retval;

                    	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	pe = (CommonTree)Match(input,ID,FOLLOW_ID_in_activeProcessExpr2252); if (state.failed) return retval;
                    	int alt62 = 2;
                    	int LA62_15 = input.LA(1);

                    	// The initial value is present only when the next node can start an
                    	// expression, and the SIZE_NODE test below then decides whether the
                    	// variable is an array.
                    	if ( (LA62_15 == ASSIGNMENT_NODE || (LA62_15 >= UNARY_NODE && LA62_15 <= VAR_NODE) || LA62_15 == 45 || LA62_15 == 51 || (LA62_15 >= T__66 && LA62_15 <= T__68) || (LA62_15 >= T__85 && LA62_15 <= T__97) || LA62_15 == T__127) )
                    	{
                    	    alt62 = 1;
                    	}
                    	switch (alt62) 
                    	{
                    	    case 1 :
                    	        {
                    	        	PushFollow(FOLLOW_activeExpression_in_activeProcessExpr2257);
                    	        	// The initial expression is parsed with no source variables
                    	        	// and an empty process ID, and it must later evaluate with
                    	        	// constants alone.
                    	        	pexpr = activeExpression(varList, true, null, "");
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;

                    	        }
                    	        break;

                    	}

                    	int alt63 = 2;
                    	int LA63_16 = input.LA(1);

                    	if ( (LA63_16 == SIZE_NODE) )
                    	{
                    	    alt63 = 1;
                    	}
                    	switch (alt63) 
                    	{
                    	    case 1 :
                    	        {
                    	        	Match(input,SIZE_NODE,FOLLOW_SIZE_NODE_in_activeProcessExpr2263); if (state.failed) return retval;

                    	        	Match(input, Token.DOWN, null); if (state.failed) return retval;
                    	        	ul = (CommonTree)Match(input,INT,FOLLOW_INT_in_activeProcessExpr2267); if (state.failed) return retval;

                    	        	Match(input, Token.UP, null); if (state.failed) return retval;

                    	        }
                    	        break;

                    	}

                    	Match(input, Token.UP, null); if (state.failed) return retval;
                    	 if(state.backtracking == 0) 
                    		{
                    		// Rejects a second declaration of the same name within this process
                    		// before any valuation is changed.
                    		CheckDuplicatedDeclaration(pe.Token, defID);
                    		
                    		try
                    		{
                    		
                    		//for the non array type
                    		if(ul==null)
                    		{
                    		//the normal declaration 
                    			OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue temp=null;
                    		
                    			// ActiveNo holds the instance count for this process, parsed from
                    			// its string form, and sets the number of slots.
                    			int actn = Int32.Parse(ActiveNo[defID].ToString());
                    			List<int> dims=new List<int>();
                    			dims.Add(actn);
                    			if(pexpr!=null)
                    			{
                    					
                    					// The initial value must reduce to an integer using only
                    					// constants. Evaluation errors fall to the catch below.
                    					int val=ParsingUltility.EvaluateExpression(pexpr,null,ConstantDatabase);
                    					List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression> vi=new List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression>();
                    					
                    					// Every instance gets the same start value. For example, 3
                    					// instances with start value 5 give the record [5,5,5] and
                    					// the dimensions [3].
                    					for (int i=0;i<actn;i++)
                    					{
                    						vi.Add(new OBLAVIK.Common.Classes.Expressions.ExpressionClass.IntConstant(val));
                    					}
                    					
                    					OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression rd=null;
                    					
                    					rd=new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Record(vi.ToArray());
                    					
                    					temp = OBLAVIK.Common.Classes.Expressions.EvaluatorDenotational.Evaluate(rd as OBLAVIK.Common.Classes.Expressions.ExpressionClass.Record,null);
                    					
                    				}
                    				else
                    				{
                    					// Without a start value, a record of actn slots is created
                    					// and evaluated, so each instance still gets a slot.
                    					temp = OBLAVIK.Common.Classes.Expressions.EvaluatorDenotational.Evaluate(new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Record(actn),null);
                    				}
                    				
                    				// The variable table is created on first use, so the first
                    				// declaration in a specification does not fail on a null
                    				// table.
                    				if (Spec.SpecValuation.Variables == null)
                    				{
                    					Spec.SpecValuation.Variables = new OBLAVIK.Common.Classes.DataStructure.StringDictionaryWithKey<OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue>();
                    				}
                    				// Stores the array under the suffixed name. For example, x in
                    				// process P is stored as "x_P".
                    				Spec.SpecValuation.ExtendDestructive(pe.Text+"_"+defID, temp);
                    				
                    				// Records the array shape, one dimension per instance, so
                    				// indexed access can be translated to a slot later.
                    				ArrayID2DimentionMapping.Add(pe.Text+"_"+defID,dims);
                    		}
                    		else
                    		{
                    		//the declaration about the two demension and other size of the array.
                    			OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue temp=null;
                    			// An array variable gets a flat record of instances times size
                    			// slots, laid out as two dimensions.
                    			int actn = Int32.Parse(ActiveNo[defID].ToString());				
                    			int actm = Int32.Parse(ul.Text);
                    			// For example, 3 instances of an array of size 4 need 12 slots,
                    			// with dimensions [3,4].
                    			int actp = actm*actn;
                    			List<int> dims=new List<int>();
                    			dims.Add(actn);
                    			dims.Add(actm);
                    			
                    			if(pexpr!=null)
                    			{
                    					int val=ParsingUltility.EvaluateExpression(pexpr,null,ConstantDatabase);
                    					List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression> vi=new List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression>();
                    					
                    					for (int i=0;i< actp;i++)
                    					{
                    						vi.Add(new OBLAVIK.Common.Classes.Expressions.ExpressionClass.IntConstant(val));
                    					}
                    					
                    					OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression rd=null;
                    					
                    					rd=new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Record(vi.ToArray());
                    					
                    					// The filled record is evaluated into the stored value, so
                    					// all 12 slots in the example above start at the given
                    					// value.
                    					temp = OBLAVIK.Common.Classes.Expressions.EvaluatorDenotational.Evaluate(rd as OBLAVIK.Common.Classes.Expressions.ExpressionClass.Record,null);
                    					
                    				}
                    				else
                    				{
                    					// Without a start value, a record of actp slots is
                    					// created, as in the scalar case.
                    					temp = OBLAVIK.Common.Classes.Expressions.EvaluatorDenotational.Evaluate(new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Record(actp),null);
                    				}
                    				
                    				if (Spec.SpecValuation.Variables == null)
                    				{
                    					Spec.SpecValuation.Variables = new OBLAVIK.Common.Classes.DataStructure.StringDictionaryWithKey<OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue>();
                    				}
                    				Spec.SpecValuation.ExtendDestructive(pe.Text+"_"+defID, temp);
                    				
                    				ArrayID2DimentionMapping.Add(pe.Text+"_"+defID,dims);
                    				
                    		}
                    		
                    		// The suffixed name is added to this call's two variable lists.
                    		varList.Add(pe.Text+"_"+defID);
                    		varList2.Add(pe.Text+"_"+defID);
                    		// GlobalDecVar drops the unsuffixed name, if present, and records the
                    		// suffixed one instead, so the variable is registered under its
                    		// per-process name.
                    		if(GlobalDecVar.Contains(pe.Text))
                    			GlobalDecVar.Remove(pe.Text);
                    		GlobalDecVar.Add(pe.Text+"_"+defID);
                    		}
                    		catch(Exception ex)
                    		{
                    		// Any failure while building or storing the initial value, including a
                    		// missing ActiveNo entry, is reported as a declaration error at the
                    		// variable's name.
                    		throw new ParsingException("Variable definition error:"+ ex.Message,pe.Token);
                    		}
                    		// A declaration yields no process. The enclosing sequence or choice
                    		// drops the null.
                    		retval = null;
                    	}

                    }
                    break;

            }
        }
        	catch (RecognitionException re) 
    	{

                        // A tree-matching error clears the specification's databases before it is
                        // rethrown as a ParsingException, so no half-built definitions remain.
                        Spec.ClearDatabase();
                        // The message comes from the walker's standard error formatting with this
                        // grammar's token names, and it points at the offending token.
                        string err = this.GetErrorMessage(re, this.tokenNames);
                        throw new OBLAVIK.Common.ParsingException(err, re.Token);

    	}
        finally 
    	{
            // During backtracking, the outcome at this start position is recorded, even on early
            // returns, so the check at entry can skip this position next time.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, TRACE_SEQ, activeProcessExpr_StartIndex); 
            }
        }
        // Returns the built process, or null for declarations, empty bodies, failed speculative
        // matches and empty choice blocks.
        return retval;
    }

}
}
