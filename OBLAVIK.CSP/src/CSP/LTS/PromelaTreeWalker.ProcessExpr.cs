/*
 * Builds labelled-transition process terms from a statement tree. processExpr is a recursive
 * tree-walking rule. A DFA predicts which of its 23 alternatives fits the current node, and the
 * chosen case matches that node's DOWN/UP structure and recurses into child statements. It then
 * returns a ProcessBase such as Skip, a channel input or output, a guarded choice, a sequence, an
 * interrupt, an indexed choice, interleave or parallel, or an assignment prefix. Declarations and
 * empty constructs return null. Results flow through state shared with the rest of the class:
 * Spec.DefinitionDatabase and dlist for named definitions, the currentDo and FollowDo tables for
 * loops and break, the Cur_Seq_P2 stack for the statement that follows, and SpecValuation and
 * GlobalDecVar for declared variables. Side effects happen only when state.backtracking is zero.
 * Speculative passes are memoized under NEVER_SEQ.
 */
namespace OBLAVIK.CSP.LTS {
    # region Using Directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using OBLAVIK.Common.Classes;
    using OBLAVIK.Common.Classes.Expressions;
    using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
    using OBLAVIK.Common.Classes.LTS;
    using OBLAVIK.Common.Classes.DataStructure;

    using OBLAVIK.Common.Ultility;  
  
    # endregion
    
    #pragma warning disable 168, 219
    
using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;


using Antlr.Runtime.Tree;

public partial class PromelaTreeWalker : Antlr.Runtime.Tree.TreeParser
{

    /// <summary>
    /// varsInit lists the variable names visible at this point, and defID is the suffix that makes
    /// labels and declared variables unique per definition. sourceVars, which may be null, adds
    /// further names for expression checking. Each recursive call passes this call's own working
    /// lists, and the callee copies them again, so names a child adds never flow back to its
    /// caller.
    /// </summary>
    public OBLAVIK.Common.Classes.LTS.ProcessBase processExpr(List<String> varsInit, String defID, List<String> sourceVars)
    {   
        OBLAVIK.Common.Classes.LTS.ProcessBase p = null;
    
    
        // Remembers where this rule started in the node stream, so the finally block can record
        // the outcome for this position when backtracking.
        int processExpr_StartIndex = input.Index();
        // Matched tree nodes and child results for the alternatives. Each stays null when its
        // optional part is absent, and later code tests that: INT2 and INT5 for a sized channel,
        // e2 and e3 for optional second statements, ex for a guard without a condition.
        CommonTree ID1 = null;
        CommonTree INT2 = null;
        CommonTree ID3 = null;
        CommonTree ID4 = null;
        CommonTree INT5 = null;
        CommonTree v = null;
        CommonTree INT6 = null;
        CommonTree aID = null;
        CommonTree SKIP7 = null;
        CommonTree Start = null;
        CommonTree Guard1 = null;
        CommonTree ID8 = null;
        CommonTree Guard2 = null;
        OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression exp1 = null;
        OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression ex = null;
        OBLAVIK.Common.Classes.LTS.ProcessBase e = null;
        OBLAVIK.Common.Classes.LTS.ProcessBase e1 = null;
        OBLAVIK.Common.Classes.LTS.ProcessBase e2 = null;
        OBLAVIK.Common.Classes.LTS.ProcessBase e3 = null;
        OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression conditionalOrExpression9 = null;
    
         // The constructor argument is only an initial capacity, so the list starts empty. It
         // gathers child processes for the alternatives that take one or more statements.
         List<OBLAVIK.Common.Classes.LTS.ProcessBase> optionList = new List<OBLAVIK.Common.Classes.LTS.ProcessBase>(GO_TO_NODE);
            // Its role depends on the alternative. It collects message expressions for channel
            // send and receive, collects the two guard constants for the case process, and is
            // passed as the argument array of every DefinitionRef built here. In the goto, label
            // and do cases it stays empty, so those references carry no arguments.
            List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression> p4IndexList = new List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression>();
            List<ParallelDefinition> parList = new List<ParallelDefinition>();
            EventCollection tempEventsCollection = new EventCollection();

 // Holds the names that this receive introduces as fresh binding variables. A second use of the
 // same fresh name in one receive is rejected.
 List<String> varsInitTemp = new List<String>();
 List<String> allVarsNow;
 // All names known to expressions: the visible locals plus sourceVars. It is passed to recursive
 // calls as their sourceVars, and a declaration in this call appends its qualified name.
 List<String> allVarName = new List<string>(varsInit);

 // Working copy of the visible locals. It grows with receive variables and declarations without
 // touching the caller's list.
 allVarsNow = new List<string>(varsInit);

 if (sourceVars != null) { allVarName.AddRange(sourceVars); }

            try 
    	    {
            // While backtracking, a rule already tried at this input index returns at once with p
            // still null. This pairs with the Memoize call in the finally block, which uses the
            // same NEVER_SEQ key.
            if ( state.backtracking > 0 && AlreadyParsedRule(input, NEVER_SEQ) ) 
            {
                return p;
            }
            int alt34 = 33;
            // The DFA looks ahead in the node stream and returns the alternative number (1 to 23)
            // that the switch below matches.
            alt34 = dfa34.Predict(input);
            switch (alt34) 
            {
                case 1 : 
                    {
                    	// SKIP_NODE with a single keyword child. Each Match that fails while
                    	// backtracking sets state.failed, and every step returns early in that
                    	// case.
                    	Match(input,SKIP_NODE,FOLLOW_SKIP_NODE_in_processExpr1144); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	Match(input,T__118,FOLLOW_118_in_processExpr1146); if (state.failed) return p;
                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	// Actions run only on the real pass. A speculative match builds nothing
                    	// and changes no shared state, and the same guard recurs in every
                    	// alternative.
                    	if ( state.backtracking == 0 ) {
                     p = new Skip();
                    	}

                    }
                    break;
                case 2 : 
                    {
                    	// Channel send: the channel ID, an optional SIZE_NODE holding an integer
                    	// index, then one or more message expressions.
                    	Match(input,CHAN_SEND_NODE,FOLLOW_CHAN_SEND_NODE_in_processExpr1156); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	ID1 = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1160); if (state.failed) return p;
                    	int alt30 = 2;
                    	int LA30_0 = input.LA(1);
                    	
                    	if ( (LA30_0 == SIZE_NODE) )
                    	{
                    	    alt30 = 1;
                    	}
                    	switch (alt30) 
                    	{
                    	    case 1 : 
                    	        {
                    	        	Match(input,SIZE_NODE,FOLLOW_SIZE_NODE_in_processExpr1164); if (state.failed) return p;
                    	        	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	        	INT2 = (CommonTree)Match(input,INT,FOLLOW_INT_in_processExpr1168); if (state.failed) return p;

                    	        	Match(input, TokenConstants.UP, null); if (state.failed) return p;

                    	        }
                    	        break;

                    	}

                    	// One-or-more loop. cnt31 counts the expressions taken. If none is present
                    	// the rule fails while backtracking and otherwise throws
                    	// EarlyExitException, which the catch block turns into a ParsingException.
                    	int cnt31 = 0;
                    	do 
                    	{
                    	    int alt31 = 2;
                    	    int LA31_0 = input.LA(1);
                    	    
                    	    // Token set of nodes that can start an expression. Any other node ends
                    	    // the list of message expressions.
                    	    if ( (LA31_0 == ASSIGNMENT_NODE || (LA31_0 >= UNARY_NODE && LA31_0 <= VAR_NODE) || LA31_0 == T__45 || LA31_0 == T__51 || (LA31_0 >= T__66 && LA31_0 <= T__68) || (LA31_0 >= T__85 && LA31_0 <= T__97) || LA31_0 == T__127) )
                    	    {
                    	        alt31 = 1;
                    	    }
                    	    
                    	    if (alt31 == 1) 
                    	    {
                    	    	PushFollow(FOLLOW_expression_in_processExpr1175);
                    	    	// Send arguments are checked against the current locals only and
                    	    	// kept as parsed. Unlike receive, they are not constant-folded or
                    	    	// treated as bindings.
                    	    	exp1 = expression(allVarsNow,true,null,defID);
                    	    	state.followingStackPointer--;
                    	    	if (state.failed) return p;
                    	    	if ( state.backtracking == 0 ) 
                    	    	{
                    	    	  p4IndexList.Add(exp1);
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        if (cnt31 >= 1) break;
                    	        if (state.backtracking > 0) {state.failed = true; return p;}
                    	        EarlyExitException eee =
                    	            new EarlyExitException(31, input);
                    	        throw eee;
                    	    }
                    	    cnt31++;
                    	} while (true);

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     // A sized send such as c[2] targets the channel named "c_2", and so does the
                     // receive case below.
                     CheckChannelDeclared(ID1.Token); e1 = new Skip();
                     if(INT2 == null)
                             p = new ChannelOutput(ID1.Text, p4IndexList.ToArray(), e1);
                           else
                           {
                             // Int32.Parse throws FormatException or OverflowException on bad
                             // index text. These are not RecognitionException, so they leave the
                             // method unwrapped.
                             int intIndex = Int32.Parse(INT2.Text);
                             p = new ChannelOutput(ID1.Text + "_" + intIndex, p4IndexList.ToArray(), e1);
                           }
                    	}

                    }
                    break;
                case 3 : 
                    {
                    	// Channel receive, matched like send: the ID, an optional SIZE_NODE index,
                    	// then one or more argument expressions, which are checked as bindings.
                    	Match(input,CHAN_RCV_NODE,FOLLOW_CHAN_RCV_NODE_in_processExpr1190); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	ID3 = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1194); if (state.failed) return p;
                    	int alt32 = 2;
                    	int LA32_0 = input.LA(1);
                    	
                    	if ( (LA32_0 == SIZE_NODE) )
                    	{
                    	    alt32 = 1;
                    	}
                    	switch (alt32) 
                    	{
                    	    case 1 : 
                    	        {
                    	        	Match(input,SIZE_NODE,FOLLOW_SIZE_NODE_in_processExpr1198); if (state.failed) return p;
                    	        	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	        	INT5 = (CommonTree)Match(input,INT,FOLLOW_INT_in_processExpr1202); if (state.failed) return p;

                    	        	Match(input, TokenConstants.UP, null); if (state.failed) return p;

                    	        }
                    	        break;

                    	}

                    	int cnt33 = 0;
                    	do 
                    	{
                    	    int alt33 = 2;
                    	    int LA33_0 = input.LA(1);
                    	    
                    	    if ( (LA33_0 == ASSIGNMENT_NODE || (LA33_0 >= UNARY_NODE && LA33_0 <= VAR_NODE) || LA33_0 == T__45 || LA33_0 == T__51 || (LA33_0 >= T__66 && LA33_0 <= T__68) || (LA33_0 >= T__85 && LA33_0 <= T__97) || LA33_0 == T__127) )
                    	    {
                    	        alt33 = 1;
                    	    }
                    	    
                    	    if (alt33 == 1) 
                    	    {
                    	    	PushFollow(FOLLOW_expression_in_processExpr1219);
                    	    	exp1 = expression(allVarsNow,true,null,defID);
                    	    	state.followingStackPointer--;
                    	    	if (state.failed) return p;
                    	    	if ( state.backtracking == 0 ) 
                    	    	{
                    	    	  // Constants are substituted first, so a declared constant name
                    	    	  // is not mistaken for a variable to bind.
                    	    	  if(ConstantDatabase.Count > 0)
                    	            {
                    	              exp1 = exp1.ClearConstant(ConstantDatabase);
                    	            }
                    	            
                    	            // Binding rules for each variable in the argument. Example
                    	            // with locals {a}: receive c?x gives vlist {x}, which is not
                    	            // yet visible and is a bare Variable, so x joins varsInitTemp
                    	            // and allVarsNow becomes {a,x}. A following argument x is
                    	            // rejected as already used. An argument y+1 with y unknown is
                    	            // rejected because a new name must stand alone. The known name
                    	            // a is accepted and simply added again.
                    	            List<string> vlist = exp1.GetVars();
                    	            if (vlist.Count >= 1)
                    	            {
                    	              foreach(string s in vlist)
                    	              {
                    	                    // Finds the source token for error messages. The
                    	                    // receive node's child at position count+1 is the
                    	                    // argument now being read, since child 0 is the
                    	                    // channel ID.
                    	                    IToken token = ParsingUltility.GetVariableTokenInTree((CommonTree)ID3.Parent.GetChild(p4IndexList.Count + 1), s);
                    	                    if (varsInitTemp.Contains(s))
                    	                    {
                    	                        throw new OBLAVIK.Common.ParsingException("'" + s + "' is already used as channel input variable in channel " + ID3.Text + ". Please choose another name!", token);
                    	                    }
			                                if (!allVarsNow.Contains(s))
                    	                    {
                    	                      if (!(exp1 is OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable))
                    	                      {
                    	                          throw new OBLAVIK.Common.ParsingException("In channel " + ID3.Text + ", channel input variable '" + s + "' can only be used as a single variable!", token);               
                    	                      }
                    	                      
                    	                      varsInitTemp.Add(s);
                    	                    }
			                                allVarsNow.Add(s);
                    	              }
                    	            }
                    	            else 
                    	            {	
                    	                // An argument without variables is folded to a value now.
                    	                // For example, c?1+2 stores the constant 3, and an
                    	                // evaluation error is reported at the channel name.
                    	                if (!exp1.HasVar)
						                {
						                    try
						                    {
						                        exp1 = OBLAVIK.Common.Classes.Expressions.EvaluatorDenotational.Evaluate(exp1, null);
                                            }
                                            catch(System.Exception exc)
                                            {
                                                throw new OBLAVIK.Common.ParsingException(exc.Message, ID3.Token);
                                            }
                                        }	                                  
                                    }
                    	            p4IndexList.Add(exp1);
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        if (cnt33 >= 1) break;
                    	        if (state.backtracking > 0) {state.failed = true; return p;}
                    	        EarlyExitException eee =
                    	            new EarlyExitException(33, input);
                    	        throw eee;
                    	    }
                    	    cnt33++;
                    	} while (true);
                    	
                    	if ( state.backtracking == 0 ) {
                     
                    	   ///*** To remove dependent variablse
                    	   foreach (OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression argument in p4IndexList)
                           {
                    	      List<string> vars = argument.GetVars();
                    	      foreach (string var in vars)
				              {
				                allVarsNow.Remove(var) ; 
				              }
                    	   }
                    	   ///*** End

                    	}

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     
                            e2 = new Skip();
	                        // A sized receive on c[2] targets "c_2", and the process carries the
	                        // collected argument expressions with a Skip continuation.
	                        p = new ChannelInput(INT5 == null ? ID3.Text : ID3.Text + "_" + Int32.Parse(INT5.Text), p4IndexList.ToArray(), e2);
                           
                    	}

                    }
                    break;
                case 4 : 
                    {
                    	// Condition statement. Start is kept only for its source position.
                    	Start=(CommonTree)Match(input,CONDITION_NODE,FOLLOW_CONDITION_NODE_in_processExpr1255); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	PushFollow(FOLLOW_conditionalOrExpression_in_processExpr1259);
                    	conditionalOrExpression9 = conditionalOrExpression(allVarsNow,true,sourceVars,defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     
                            // A synthetic token carries the node's line and column and the
                            // expression text, so a type error points at the condition.
                            CommonToken newToken = new CommonToken(0);
                            newToken.CharPositionInLine = Start.CharPositionInLine;
                            newToken.Line = Start.Line;
                            newToken.Text = conditionalOrExpression9.ToString();
                            // Rejects a condition that does not have boolean type, evaluating with
                            // the specification's valuation and constants.
                            ParsingUltility.TestIsBooleanExpression(conditionalOrExpression9, newToken, "in if expression", Spec.SpecValuation, ConstantDatabase);  
	                        
                            p4IndexList.Add(conditionalOrExpression9);
                            // The result blocks until the condition holds and then continues as
                            // Skip. The variables the condition reads are extracted for the
                            // process.
                            p = new ConditionalChoiceBlocking(new Skip(), conditionalOrExpression9, Spec.ExtractProcessVariables(conditionalOrExpression9));
                           
                    	}

                    }
                    break;
                case 5 : 
                    {
                    	// Assert statement. The expression must be boolean, and the assertion
                    	// records the source line of the assert token.
                    	Start=(CommonTree)Match(input,T__117,FOLLOW_117_in_processExpr1271); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	PushFollow(FOLLOW_expression_in_processExpr1275);
                    	exp1 = expression(allVarsNow,true,sourceVars,defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     ParsingUltility.TestIsBooleanExpression(exp1, Start.Token, "in assert expression", Spec.SpecValuation, ConstantDatabase);
	                                                p = new Assertion(exp1, Start.Token.Line);
                    	}

                    }
                    break;
                case 6 : 
                    {
                    	// goto L inside definition P refers to "L_P", the same name the label case
                    	// registers. It is added to dlist like every reference created here.
                    	Match(input,GO_TO_NODE,FOLLOW_GO_TO_NODE_in_processExpr1286); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	ID8 = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1288); if (state.failed) return p;

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     p = new DefinitionRef(ID8?.Text + "_" + defID, p4IndexList.ToArray()); dlist.Add((DefinitionRef)p);
                    	}

                    }
                    break;
                case 7 : 
                    {
                    	Match(input,LABEL_NODE,FOLLOW_LABEL_NODE_in_processExpr1297); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	ID8 = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1299); if (state.failed) return p;
                    	PushFollow(FOLLOW_processExpr_in_processExpr1303);
                    	// The labelled statement is parsed first, so its body is known before the
                    	// definition is built.
                    	e = processExpr(allVarsNow,defID,allVarName);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     

                        OBLAVIK.Common.Classes.LTS.Definition def = null;
                        string defName = ID8?.Text + "_" + defID;
                        // The label becomes a definition whose parameters are the current locals.
                        // An empty body (null) becomes Skip, so the goto target always exists once
                        // the label has been parsed.
                        if(e != null)
                            def = new Definition(defName, allVarsNow.ToArray(), e);
                        else
                            def = new Definition(defName, allVarsNow.ToArray(), new Skip());
                        Spec.DefinitionDatabase.Add(defName, def);
                        p = new DefinitionRef(defName, p4IndexList.ToArray());
                        dlist.Add((DefinitionRef)p);
                        
                    	}

                    }
                    break;
                case 8 : 
                    {
                    	Match(input,DO_NODE,FOLLOW_DO_NODE_in_processExpr1313); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	v=(CommonTree)Match(input,T__124,FOLLOW_124_in_processExpr1317); if (state.failed) return p;
	                
                    	if ( state.backtracking == 0 ) {
                     
                           currentDo.Push("DO_" + (v?.Line ?? 0)); OBLAVIK.Common.Classes.LTS.Definition macroDef = null; string macroName1 = "FOLLOW_DO_" + (v?.Line ?? 0);
            						e2 = new DefinitionRef("DO_" + (v?.Line ?? 0), p4IndexList.ToArray());
            						dlist.Add((DefinitionRef)e2);
            
                           // Cur_Seq_P2 holds the statement that runs after the enclosing
                           // sequence's current part. If one exists, it is wrapped as definition
                           // "FOLLOW_DO_12" and recorded in FollowDo as where break and loop exit
                           // go.
                           if (Cur_Seq_P2.Count != 0)
                           {
                             macroDef = new OBLAVIK.Common.Classes.LTS.Definition(macroName1, allVarsNow.ToArray(), (OBLAVIK.Common.Classes.LTS.ProcessBase)Cur_Seq_P2.Peek());
                             Spec.DefinitionDatabase.Add(macroName1, macroDef);
                             
                             DefinitionRef macroDef2 = new DefinitionRef(macroName1, p4IndexList.ToArray());
                             dlist.Add(macroDef2);
                             
                             FollowDo.Add("DO_" + (v?.Line ?? 0), macroDef2);
                           }
                           else
                           {
                              // With no enclosing sequence there is nothing after the loop, so
                              // FollowDo maps the loop to null and a break in it yields null.
                              FollowDo.Add("DO_" + (v?.Line ?? 0), null);
                           }	
                    	}
                    	PushFollow(FOLLOW_processExpr_in_processExpr1330);
                    	// The loop body, usually a choice of guarded options. The guard case
                    	// appends a reference back to "DO_n" to each option, which creates the
                    	// repetition.
                    	e1 = processExpr(allVarsNow,defID,allVarName);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     
                            OBLAVIK.Common.Classes.LTS.Definition def = null;
                            string defName1 = "DO_" + (v?.Line ?? 0);
                            // A null body registers no definition and returns null, even though
                            // the "DO_n" reference was already added to dlist above.
                            if(e1 != null)
                            {
            				    def = new OBLAVIK.Common.Classes.LTS.Definition(defName1, allVarsNow.ToArray(), e1);
                                Spec.DefinitionDatabase.Add(defName1, def);
                                p = new DefinitionRef(defName1, p4IndexList.ToArray());
                            }
                            else
                                p = null;
                            
                            // Pops the loop name pushed before the body, keeping currentDo in step
                            // with loop nesting.
                            currentDo.Pop();
                         
                    	}

                    }
                    break;
                case 9 : 
                    {
                    	// Sequence node with two statements. The result runs the second child
                    	// before the first, so the first child is the continuation.
                    	Match(input,T__55,FOLLOW_55_in_processExpr1342); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	PushFollow(FOLLOW_processExpr_in_processExpr1347);
                    	e1 = processExpr(allVarsNow,defID,allVarName);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                          // Pushing the continuation before parsing the second child lets a do
                          // loop inside it build its "FOLLOW_DO_n" definition from this statement.
                          Cur_Seq_P2.Push(e1);
                    	}
                    	PushFollow(FOLLOW_processExpr_in_processExpr1353);
                    	e2 = processExpr(allVarsNow,defID,allVarName);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     
                            // Declarations and empty constructs return null and are dropped. For
                            // example, e1 null with e2 X gives X, and both null gives null.
                            if( e2 == null)
                            {
                    	        if(e1 == null)
            					    p = null;
                    	        else
                    		        p = e1;
                            }
                             
            		        else if(e1 == null)
            			        p = e2;
            		            else
            		            {
						            // Chooses by the runtime type name. When e2 is a reference to
						            // a do loop recorded in FollowDo, the sequence continues with
						            // that loop's FOLLOW_DO reference, which already wraps e1.
						            // Example: e2 "DO_12" gives Sequence(DO_12, FOLLOW_DO_12). A
						            // goto reference such as "L_P" has no FollowDo entry and gives
						            // Sequence(L_P, e1).
						            Type type = e2.GetType();
						            string name = type.Name;
						            switch(name)
						            {
  						                case "DefinitionRef":
                                            ///*** Inner D0 loop definition reference
                                            DefinitionRef currentDoWhileRef = FollowDo.ContainsKey(((DefinitionRef)e2).Name) ? (DefinitionRef)FollowDo[((DefinitionRef)e2).Name] : null;
                                             
                                            p = FollowDo.ContainsKey(((DefinitionRef)e2).Name) ? new Sequence(e2, currentDoWhileRef) : new Sequence(e2, e1);

                                          
                    			            break;
                    			
                                        default:
                                            p = new Sequence(e2, e1);
                                  
                                         break;
                                 }
                             }
                            // Balances the push made before the second child. An exception thrown
                            // in between leaves the entry on the stack.
                            Cur_Seq_P2.Pop();
                          
                    	}

                    }
                    break;
                case 10 : 
                    {
                    	// A local declaration (e1, inside LOCAL_DEC_NODE) followed by a statement
                    	// (e2). The declaration usually returns null, so the statement carries the
                    	// result.
                    	Match(input,T__55,FOLLOW_55_in_processExpr1364); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	Match(input,LOCAL_DEC_NODE,FOLLOW_LOCAL_DEC_NODE_in_processExpr1367); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	PushFollow(FOLLOW_processExpr_in_processExpr1371);
                    	e1 = processExpr(allVarsNow,defID,allVarName);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	PushFollow(FOLLOW_processExpr_in_processExpr1378);
                    	e2 = processExpr(allVarsNow,defID,allVarName);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     if (e1 == null)
					        {
						        if (e2 == null)
						        {
						          // Both parts are empty, so the method returns null at once. The
						          // finally block still runs, but it memoizes only while
						          // backtracking.
						          return null;
						        }
							   else
								 p = e2;
						        }
						    
						    else if (e2 == null)
						       p = e;
						     else
						       p = new Sequence(e1, e2);
                    	}

                    }
                    break;
                case 11 : 
                    {
                    	// A local channel send (e1) followed by a statement (e2). The send comes
                    	// first here, unlike the plain sequence case.
                    	Match(input,T__55,FOLLOW_55_in_processExpr1388); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	Match(input,LOCAL_CHAN_SEND,FOLLOW_LOCAL_CHAN_SEND_in_processExpr1390); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	PushFollow(FOLLOW_processExpr_in_processExpr1394);
                    	e1 = processExpr(allVarsNow,defID,allVarName);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	PushFollow(FOLLOW_processExpr_in_processExpr1401);
                    	e2 = processExpr(allVarsNow,defID,allVarName);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                            // A null statement leaves the send alone, and otherwise the send runs
                            // first.
                            if (e2 == null)
					        p = e1; else
						       p = new Sequence(e1, e2);
                    	}

                    }
                    break;
                case 12 : 
                    {
                    	// Break statement with a keyword child. The result is the current loop's
                    	// FOLLOW_DO reference from FollowDo, or null when the loop has nothing
                    	// after it.
                    	Match(input,BREAK_NODE,FOLLOW_BREAK_NODE_in_processExpr1412); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	Match(input,T__113,FOLLOW_113_in_processExpr1414); if (state.failed) return p;
                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     
                            // Peek reads the innermost loop name without removing it. The do case
                            // pops it when the loop ends.
                            string dostack = ((object)currentDo.Peek()).ToString();
                            DefinitionRef def;
                            def = (DefinitionRef)FollowDo[dostack];
                            p = def;
                            // Returns at once with the exit reference. Guards around it may still
                            // sequence a loop-back reference after it.
                            return p;
                    	}

                    }
                    break;
                case 13 : 
                    {
                    	// Unless construct: a main statement and an optional handler statement.
                    	Match(input,UNLESS_NODE,FOLLOW_UNLESS_NODE_in_processExpr1424); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	PushFollow(FOLLOW_processExpr_in_processExpr1428);
                    	e1 = processExpr(allVarsNow,defID,allVarName);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;
                    	int alt35 = 2;
                    	int LA35_0 = input.LA(1);
                    	
                    	// Token set of nodes that can start a statement. If none follows, the
                    	// optional handler is absent.
                    	if ( (LA35_0 == LET_NODE || (LA35_0 >= GO_TO_NODE && LA35_0 <= GUARD_NODE) || LA35_0 == 19 || LA35_0 == 21 || LA35_0 == 28 || (LA35_0 >= UNLESS_NODE && LA35_0 <= SKIP_NODE) || (LA35_0 >= CASE_PROCESS_NODE && LA35_0 <= BREAK_NODE) || LA35_0 == T__46 || LA35_0 == T__55 || LA35_0 == T__85 || LA35_0 == T__114 || LA35_0 == T__117 || LA35_0 == T__120 || (LA35_0 >= T__130 && LA35_0 <= T__132)) )
                    	{
                    	    alt35 = 1;
                    	}
                    	switch (alt35) 
                    	{
                    	    case 1 : 
                    	        {
                    	        	PushFollow(FOLLOW_processExpr_in_processExpr1435);
                    	        	e2 = processExpr(allVarsNow,defID,allVarName);
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return p;

                    	        }
                    	        break;

                    	}

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     
                      if (e2 != null)
                      {
                        // With a handler the result is Interrupt(main, handler), and without one
                        // the main statement is returned unchanged.
                        p = new Interrupt(e1, e2);
                      }
                      else
                        p = e1;
                    	}

                    }
                    break;
                case 14 : 
                    {
                    	// Guarded option: a body statement e, then an optional condition ex.
                    	// Guard1 supplies the position for error messages.
                    	Guard1=(CommonTree)Match(input,GUARD_NODE,FOLLOW_GUARD_NODE_in_processExpr1449); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	PushFollow(FOLLOW_processExpr_in_processExpr1454);
                    	e = processExpr(allVarsNow,defID,allVarName);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;
                    	int alt36 = 2;
                    	int LA36_0 = input.LA(1);
                    	
                    	if ( ((LA36_0 >= UNARY_NODE && LA36_0 <= VAR_NODE) || LA36_0 == T__45 || LA36_0 == T__51 || (LA36_0 >= T__66 && LA36_0 <= T__68) || (LA36_0 >= T__85 && LA36_0 <= T__97) || LA36_0 == T__127) )
                    	{
                    	    alt36 = 1;
                    	}
                    	switch (alt36) 
                    	{
                    	    case 1 : 
                    	        {
                    	        	PushFollow(FOLLOW_conditionalOrExpression_in_processExpr1460);
                    	        	ex = conditionalOrExpression(allVarsNow,true,null,defID);
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return p;

                    	        }
                    	        break;

                    	}

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     
                            if(ex != null)
                            {
                      	      // Constants are substituted before the boolean check, matching how
                      	      // receive arguments are treated.
                      	      if(ConstantDatabase.Count > 0)
                              {
                                ex = ex.ClearConstant(ConstantDatabase);
                              }
                              CommonToken newToken = new CommonToken(0);
                              newToken.CharPositionInLine = Guard1.CharPositionInLine;
                              newToken.Line = Guard1.Line;
                              newToken.Text = ex.ToString();
                              ParsingUltility.TestIsBooleanExpression(ex, newToken, "in if expression", Spec.SpecValuation, ConstantDatabase);  
	                            
                              p4IndexList.Add(conditionalOrExpression9);
                              // Outside any loop the option is a blocking choice on the condition.
                              // Inside loop DO_12, the first dlist reference named "DO_12" is
                              // appended, so ":: x>0 -> y=1" becomes
                              // Sequence(ConditionalChoiceBlocking(y=1, x>0), DO_12) and the loop
                              // repeats after the option. If no such reference exists, the
                              // appended part is null.
                              if (currentDo.Count == 0)
                              { 
                                p = new ConditionalChoiceBlocking(e, ex, Spec.ExtractProcessVariables(ex));
                              }
                              else  ///*** Inner D0 loop definition reference
                              {
                                DefinitionRef currentDoWhileRef = null;
                                foreach (DefinitionRef eDef in dlist)
							    {
								  if (eDef.Name == ((object)(currentDo.Peek())).ToString())
							      {
							        currentDoWhileRef = eDef;
								    break;
							      }
 								}
                                OBLAVIK.Common.Classes.LTS.ProcessBase p3 = new ConditionalChoiceBlocking(e, ex, Spec.ExtractProcessVariables(ex));
                                p = new Sequence(p3, currentDoWhileRef);
                              }
                            }
                            else
                            {
                              // An option without a condition is its body, with the same loop-back
                              // reference when it is inside a do loop.
                              if (currentDo.Count == 0)
                              {
                                p = e;
                              }
                              else  ///*** Inner D0 loop definition reference
                              {
                                DefinitionRef currentDoWhileRef = null;
                                foreach (DefinitionRef eDef in dlist)
							    {
								  if (eDef.Name == ((object)(currentDo.Peek())).ToString())
							      {
							        currentDoWhileRef = eDef;
								    break;
							      }
 								}
                                p = new Sequence(e, currentDoWhileRef);
                              }
                            }
                    	}

                    }
                    break;
                case 15 : 
                    {
                    	// Case process: a first statement and an optional second one.
                    	Match(input,CASE_PROCESS_NODE,FOLLOW_CASE_PROCESS_NODE_in_processExpr1473); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	PushFollow(FOLLOW_processExpr_in_processExpr1477);
                    	e1 = processExpr(allVarsNow,defID,allVarName);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;
                    	int alt37 = 2;
                    	int LA37_0 = input.LA(1);
                    	
                    	if ( (LA37_0 == LET_NODE || (LA37_0 >= GO_TO_NODE && LA37_0 <= GUARD_NODE) || LA37_0 == 19 || LA37_0 == 21 || LA37_0 == 28 || (LA37_0 >= UNLESS_NODE && LA37_0 <= SKIP_NODE) || (LA37_0 >= CASE_PROCESS_NODE && LA37_0 <= BREAK_NODE) || LA37_0 == T__46 || LA37_0 == T__55 || LA37_0 == T__85 || LA37_0 == T__114 || LA37_0 == T__117 || LA37_0 == T__120 || (LA37_0 >= T__130 && LA37_0 <= T__132)) )
                    	{
                    	    alt37 = 1;
                    	}
                    	switch (alt37) 
                    	{
                    	    case 1 : 
                    	        {
                    	        	PushFollow(FOLLOW_processExpr_in_processExpr1482);
                    	        	e3 = processExpr(allVarsNow,defID,allVarName);
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return p;

                    	        }
                    	        break;

                    	}

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     
                            // With two statements, two true constants are appended as their
                            // guards. p4IndexList is empty before this in this alternative, so
                            // guards and processes pair one to one. A single statement is returned
                            // as is.
                            if (e3 != null)
 				            {
						        OBLAVIK.Common.Classes.Expressions.ExpressionClass.BoolConstant tempBoolConstant = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.BoolConstant(true);
						        p4IndexList.Add(tempBoolConstant);
						        p4IndexList.Add(tempBoolConstant);  
						        List<ProcessBase> tempProcessList = new List<ProcessBase>();
						        tempProcessList.Add(e1);
						        tempProcessList.Add(e3);
 						        p = new CaseProcess(tempProcessList.ToArray(), p4IndexList.ToArray(), new Dictionary<string, string>());
 					        }
 					        else 
 					        {
 						       p = e1;
                            }
                    	}

                    }
                    break;
                case 16 : 
                    {
                    	// Choice over one or more statements. Null results such as declarations
                    	// are dropped, so two real options and one declaration give an IndexChoice
                    	// of two. A single survivor is returned itself, and none gives null.
                    	Match(input,T__120,FOLLOW_120_in_processExpr1494); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	int cnt38 = 0;
                    	do 
                    	{
                    	    int alt38 = 2;
                    	    int LA38_0 = input.LA(1);
                    	    
                    	    if ( (LA38_0 == LET_NODE || (LA38_0 >= GO_TO_NODE && LA38_0 <= GUARD_NODE) || LA38_0 == 19 || LA38_0 == 21 || LA38_0 == 28 || (LA38_0 >= UNLESS_NODE && LA38_0 <= SKIP_NODE) || (LA38_0 >= CASE_PROCESS_NODE && LA38_0 <= BREAK_NODE) || LA38_0 == T__46 || LA38_0 == T__55 || LA38_0 == T__85 || LA38_0 == T__114 || LA38_0 == T__117 || LA38_0 == T__120 || (LA38_0 >= T__130 && LA38_0 <= T__132)) )
                    	    {
                    	        alt38 = 1;
                    	    }
                    	    
                    	    if (alt38 == 1) 
                    	    {
                    	    	PushFollow(FOLLOW_processExpr_in_processExpr1499);
                    	    	e = processExpr(allVarsNow,defID,allVarName);
                    	    	state.followingStackPointer--;
                    	    	if (state.failed) return p;
                    	    	if ( state.backtracking == 0 ) 
                    	    	{
                    	    	  if(e != null)
                    	    	     optionList.Add(e);
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        if (cnt38 >= 1) break;
                    	        if (state.backtracking > 0) {state.failed = true; return p;}
                    	        EarlyExitException eee =
                    	            new EarlyExitException(38, input);
                    	        throw eee;
                    	    }
                    	    cnt38++;
                    	} while (true);

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     if(optionList.Count > 1)
                             p = new IndexChoice(optionList);
                           else if(optionList.Count == 1)
                             p = optionList[0];
                           else p = null;
                    	}

                    }
                    break;
                case 17 : 
                    {
                    	// Atomic block: one statement wrapped in AtomicProcess. A static flag on
                    	// SpecificationBase records that the specification uses atomic steps.
                    	Match(input,T__114,FOLLOW_114_in_processExpr1516); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	PushFollow(FOLLOW_processExpr_in_processExpr1520);
                    	e = processExpr(allVarsNow,defID,allVarName);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     optionList.Add(e);
                    	}

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     p = new AtomicProcess(e, false); OBLAVIK.Common.Classes.Assertion.SpecificationBase.HasAtomicEvent = true;
                    	}

                    }
                    break;
                case 18 : 
                    {
                    	// Interleaving of one or more statements. Unlike the choice case, null
                    	// children are kept and a single child is still wrapped.
                    	Match(input,T__130,FOLLOW_130_in_processExpr1535); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	int cnt39 = 0;
                    	do 
                    	{
                    	    int alt39 = 2;
                    	    int LA39_0 = input.LA(1);
                    	    
                    	    if ( (LA39_0 == LET_NODE || (LA39_0 >= GO_TO_NODE && LA39_0 <= GUARD_NODE) || LA39_0 == 19 || LA39_0 == 21 || LA39_0 == 28 || (LA39_0 >= UNLESS_NODE && LA39_0 <= SKIP_NODE) || (LA39_0 >= CASE_PROCESS_NODE && LA39_0 <= BREAK_NODE) || LA39_0 == T__46 || LA39_0 == T__55 || LA39_0 == T__85 || LA39_0 == T__114 || LA39_0 == T__117 || LA39_0 == T__120 || (LA39_0 >= T__130 && LA39_0 <= T__132)) )
                    	    {
                    	        alt39 = 1;
                    	    }
                    	    
                    	    if (alt39 == 1) 
                    	    {
                    	    	PushFollow(FOLLOW_processExpr_in_processExpr1540);
                    	    	e = processExpr(allVarsNow,defID,allVarName);
                    	    	state.followingStackPointer--;
                    	    	if (state.failed) return p;
                    	    	if ( state.backtracking == 0 ) 
                    	    	{
                    	    	  optionList.Add(e);
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        if (cnt39 >= 1) break;
                    	        if (state.backtracking > 0) {state.failed = true; return p;}
                    	        EarlyExitException eee =
                    	            new EarlyExitException(39, input);
                    	        throw eee;
                    	    }
                    	    cnt39++;
                    	} while (true);

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     p = new IndexInterleave(optionList);
                    	}

                    }
                    break;
                case 19 : 
                    {
                    	// Parallel composition, built like the interleave case: every child result
                    	// is kept and wrapped without collapsing.
                    	Match(input,T__85,FOLLOW_85_in_processExpr1561); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	int cnt40 = 0;
                    	do 
                    	{
                    	    int alt40 = 2;
                    	    int LA40_0 = input.LA(1);
                    	    
                    	    if ( (LA40_0 == LET_NODE || (LA40_0 >= GO_TO_NODE && LA40_0 <= GUARD_NODE) || LA40_0 == 19 || LA40_0 == 21 || LA40_0 == 28 || (LA40_0 >= UNLESS_NODE && LA40_0 <= SKIP_NODE) || (LA40_0 >= CASE_PROCESS_NODE && LA40_0 <= BREAK_NODE) || LA40_0 == T__46 || LA40_0 == T__55 || LA40_0 == T__85 || LA40_0 == T__114 || LA40_0 == T__117 || LA40_0 == T__120 || (LA40_0 >= T__130 && LA40_0 <= T__132)) )
                    	    {
                    	        alt40 = 1;
                    	    }
                    	    
                    	    if (alt40 == 1) 
                    	    {
                    	    	PushFollow(FOLLOW_processExpr_in_processExpr1566);
                    	    	e = processExpr(allVarsNow,defID,allVarName);
                    	    	state.followingStackPointer--;
                    	    	if (state.failed) return p;
                    	    	if ( state.backtracking == 0 ) 
                    	    	{
                    	    	  optionList.Add(e);
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        if (cnt40 >= 1) break;
                    	        if (state.backtracking > 0) {state.failed = true; return p;}
                    	        EarlyExitException eee =
                    	            new EarlyExitException(40, input);
                    	        throw eee;
                    	    }
                    	    cnt40++;
                    	} while (true);

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     p = new IndexParallel(optionList);
                    	}

                    }
                    break;
                case 20 : 
                    {
                    	// Internal choice over every child statement, built the same way as the
                    	// interleave and parallel cases.
                    	Match(input,T__131,FOLLOW_131_in_processExpr1588); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	int cnt41 = 0;
                    	do 
                    	{
                    	    int alt41 = 2;
                    	    int LA41_0 = input.LA(1);
                    	    
                    	    if ( (LA41_0 == LET_NODE || (LA41_0 >= GO_TO_NODE && LA41_0 <= GUARD_NODE) || LA41_0 == 19 || LA41_0 == 21 || LA41_0 == 28 || (LA41_0 >= UNLESS_NODE && LA41_0 <= SKIP_NODE) || (LA41_0 >= CASE_PROCESS_NODE && LA41_0 <= BREAK_NODE) || LA41_0 == T__46 || LA41_0 == T__55 || LA41_0 == T__85 || LA41_0 == T__114 || LA41_0 == T__117 || LA41_0 == T__120 || (LA41_0 >= T__130 && LA41_0 <= T__132)) )
                    	    {
                    	        alt41 = 1;
                    	    }
                    	    
                    	    if (alt41 == 1) 
                    	    {
                    	    	PushFollow(FOLLOW_processExpr_in_processExpr1593);
                    	    	e = processExpr(allVarsNow,defID,allVarName);
                    	    	state.followingStackPointer--;
                    	    	if (state.failed) return p;
                    	    	if ( state.backtracking == 0 ) 
                    	    	{
                    	    	  optionList.Add(e);
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        if (cnt41 >= 1) break;
                    	        if (state.backtracking > 0) {state.failed = true; return p;}
                    	        EarlyExitException eee =
                    	            new EarlyExitException(41, input);
                    	        throw eee;
                    	    }
                    	    cnt41++;
                    	} while (true);

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     p = new IndexInternalChoice(optionList);
                    	}

                    }
                    break;
                case 21 : 
                    {
                    	// External choice over every child statement, also keeping null children
                    	// and never collapsing a single child.
                    	Match(input,T__132,FOLLOW_132_in_processExpr1614); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	int cnt42 = 0;
                    	do 
                    	{
                    	    int alt42 = 2;
                    	    int LA42_0 = input.LA(1);
                    	    
                    	    if ( (LA42_0 == LET_NODE || (LA42_0 >= GO_TO_NODE && LA42_0 <= GUARD_NODE) || LA42_0 == 19 || LA42_0 == 21 || LA42_0 == 28 || (LA42_0 >= UNLESS_NODE && LA42_0 <= SKIP_NODE) || (LA42_0 >= CASE_PROCESS_NODE && LA42_0 <= BREAK_NODE) || LA42_0 == T__46 || LA42_0 == T__55 || LA42_0 == T__85 || LA42_0 == T__114 || LA42_0 == T__117 || LA42_0 == T__120 || (LA42_0 >= T__130 && LA42_0 <= T__132)) )
                    	    {
                    	        alt42 = 1;
                    	    }
                    	    
                    	    if (alt42 == 1) 
                    	    {
                    	    	PushFollow(FOLLOW_processExpr_in_processExpr1619);
                    	    	e = processExpr(allVarsNow,defID,allVarName);
                    	    	state.followingStackPointer--;
                    	    	if (state.failed) return p;
                    	    	if ( state.backtracking == 0 ) 
                    	    	{
                    	    	  optionList.Add(e);
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        if (cnt42 >= 1) break;
                    	        if (state.backtracking > 0) {state.failed = true; return p;}
                    	        EarlyExitException eee =
                    	            new EarlyExitException(42, input);
                    	        throw eee;
                    	    }
                    	    cnt42++;
                    	} while (true);

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     p = new IndexExternalChoice(optionList);
                    	}

                    }
                    break;
                case 22 : 
                    {
                    	// Assignment: the target is parsed as a conditional-or expression and the
                    	// value as an expression. Both see all known names through allVarName.
                    	Start=(CommonTree)Match(input,ASSIGNMENT_NODE,FOLLOW_ASSIGNMENT_NODE_in_processExpr1636); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	PushFollow(FOLLOW_conditionalOrExpression_in_processExpr1640);
                    	conditionalOrExpression9 = conditionalOrExpression(allVarsNow,true,allVarName,defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;
                    	PushFollow(FOLLOW_expression_in_processExpr1645);
                    	exp1 = expression(allVarsNow,true,allVarName,defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return p;

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     
                            OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression ass = null;
                            
                            // A plain variable target must not be a visible local (such as a
                            // receive binding) or a parameter. Both errors point at the first
                            // child of the target node.
                            if (conditionalOrExpression9 is Variable)
					        {
					            string varName = ((Variable)conditionalOrExpression9).VarName;
					            if (allVarsNow.Contains(varName))
					            {
					                throw new OBLAVIK.Common.ParsingException("Can not assign value to local variable " + varName + "!", ((CommonTree)((CommonTree)Start.Children[0]).Children[0]).Token);
					            }
					            if (Spec.ParameterVariables.ContainsKey(varName))
					            {
					                throw new OBLAVIK.Common.ParsingException("Can not assign value to parameter variable " + varName + "!", ((CommonTree)((CommonTree)Start.Children[0]).Children[0]).Token);
					            }
					            
					            ass = new Assignment(varName, exp1);
					        }
					        else if (conditionalOrExpression9 is PrimitiveApplication && ((PrimitiveApplication)conditionalOrExpression9).Operator.Equals(".")) //handling property
					        {
					            string varName = ((Variable)((PrimitiveApplication)conditionalOrExpression9).Argument1).VarName;
					            if (allVarsNow.Contains(varName))
					            {
					                throw new OBLAVIK.Common.ParsingException("Can not assign value to local variable " + varName + "!", ((CommonTree)((CommonTree)Start.Children[0]).Children[0]).Token);
					            }
					            
					            ass = new PropertyAssignment(((PrimitiveApplication)conditionalOrExpression9).Argument1, ((PrimitiveApplication)conditionalOrExpression9).Argument2, exp1);
					        }
					        
					        else
					        {
					            // Any other target form, such as a constant or arithmetic, is
					            // rejected with the whole assignment text.
					            throw new OBLAVIK.Common.ParsingException("Invalid assignment:" + conditionalOrExpression9.ToString() +  "=" + exp1.ToString() + "!", ((CommonTree)((CommonTree)Start.Children[0]).Children[0]).Token);
					        }
                            

						        // The assignment becomes a silent τ step with no event data,
						        // updating variables and then continuing as Skip. LocalVariables
						        // is passed as an array, or null when it is empty.
						        OBLAVIK.Common.Classes.LTS.Event ev = new OBLAVIK.Common.Classes.LTS.Event("τ");
      						ev.ExpressionList = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression[] {};
						        OBLAVIK.Common.Classes.LTS.ProcessBase successors = new Skip();
						        p = new DataOperationPrefix(ev, ass, successors, LocalVariables.Count == 0 ? null : LocalVariables.ToArray(), Spec.ExtractProcessVariables(ass));
                            
                    	}

                    }
                    break;
                case 23 : 
                    {
                    	// Declaration: the variable ID, an optional initializer expression parsed
                    	// with an empty definition suffix, and an optional SIZE_NODE giving an
                    	// array length.
                    	Match(input,LET_NODE,FOLLOW_LET_NODE_in_processExpr1672); if (state.failed) return p;
                    	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	ID1 = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1674); if (state.failed) return p;
                    	int alt43 = 2;
                    	int LA43_0 = input.LA(1);
                    	
                    	if ( (LA43_0 == ASSIGNMENT_NODE || (LA43_0 >= UNARY_NODE && LA43_0 <= VAR_NODE) || LA43_0 == T__45 || LA43_0 == T__51 || (LA43_0 >= T__66 && LA43_0 <= T__68) || (LA43_0 >= T__85 && LA43_0 <= T__97) || LA43_0 == T__127) )
                    	{
                    	    alt43 = 1;
                    	}
                    	switch (alt43) 
                    	{
                    	    case 1 : 
                    	        {
                    	        	PushFollow(FOLLOW_expression_in_processExpr1679);
                    	        	exp1 = expression(allVarsNow,true,null,"");
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return p;

                    	        }
                    	        break;

                    	}

                    	int alt44 = 2;
                    	int LA44_0 = input.LA(1);
                    	
                    	if ( (LA44_0 == SIZE_NODE) )
                    	{
                    	    alt44 = 1;
                    	}
                    	switch (alt44) 
                    	{
                    	    case 1 : 
                    	        {
                    	        	Match(input,SIZE_NODE,FOLLOW_SIZE_NODE_in_processExpr1685); if (state.failed) return p;
                    	        	Match(input, TokenConstants.DOWN, null); if (state.failed) return p;
                    	        	INT2 = (CommonTree)Match(input,INT,FOLLOW_INT_in_processExpr1689); if (state.failed) return p;

                    	        	Match(input, TokenConstants.UP, null); if (state.failed) return p;

                    	        }
                    	        break;

                    	}

                    	Match(input, TokenConstants.UP, null); if (state.failed) return p;
                    	if ( state.backtracking == 0 ) {
                     
	                            // Duplicate declarations are reported before the try block, so
	                            // that error keeps its own message and is not prefixed.
	                            CheckDuplicatedDeclaration(ID1.Token, defID);
	                            
	                            try
	                            { 
	                              // Scalar variable: a missing initializer defaults to 0, and the
	                              // value is evaluated after constants are substituted. Example:
	                              // "x = 3" inside definition P stores 3 in the specification
	                              // valuation under "x_P".
	                              if(INT2 == null)
					              {
						            if (exp1 == null)
						            {
						            exp1 = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.IntConstant(0);
						            }
						            if(ConstantDatabase.Count > 0)
                                    {
                                      exp1 = exp1.ClearConstant(ConstantDatabase);
                                    }
							        // The valuation's variable table is created on first use, so
							        // the first declaration needs no earlier setup.
							        if (Spec.SpecValuation.Variables == null)
   								    {
                                      Spec.SpecValuation.Variables = new StringDictionaryWithKey<OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue>();
                                    }
						            OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue initialExpressionValue = OBLAVIK.Common.Classes.Expressions.EvaluatorDenotational.Evaluate(exp1, null);
						            Spec.SpecValuation.ExtendDestructive(ID1?.Text + "_" + defID, initialExpressionValue);
						          }
						          else
						            {
						            //*** Attentions:
						            //*** Suppose we have int[27] line, how to assign initial value to it?
						            //*** int[] line = [exp1 ^ 27]   hence 27 numbers' initial value will be exp1
						            //*** For non-symmetric values assignment it will become int[] line = [exp1, exp2...expn]
						            //*** Currently we don't deal with non-symmetric values assignment

								    OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue initialExpressionValue = null;
								    // Array variable: the length is parsed from the size node, and
								    // the initializer is evaluated once and copied into every
								    // cell. Example: length 3 with initializer 5 stores the record
								    // [5,5,5] under "a_P". With no initializer a record of length
								    // 3 is used.
								    int nDim = int.Parse(INT2?.Text);
						            List<int> ArrayDim = new List<int>(); ArrayDim.Add(nDim);
						            if (exp1 != null)
						            {
						            int initialValue = ParsingUltility.EvaluateExpression(exp1, null, ConstantDatabase);
						            List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression> initialExpressionList = new List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression>();
						            for (int i = 0; i < nDim; i++)
						            {
						              initialExpressionList.Add(new OBLAVIK.Common.Classes.Expressions.ExpressionClass.IntConstant(initialValue));
						            }
						            OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression resultExpression = null;
						            resultExpression = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Record(initialExpressionList.ToArray());
						            initialExpressionValue = OBLAVIK.Common.Classes.Expressions.EvaluatorDenotational.Evaluate(resultExpression as OBLAVIK.Common.Classes.Expressions.ExpressionClass.Record, null);
						            }
						            else
						            {
						              initialExpressionValue = OBLAVIK.Common.Classes.Expressions.EvaluatorDenotational.Evaluate(new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Record(nDim), null);
						            }
							        if (Spec.SpecValuation.Variables == null)
   								    {
                                      Spec.SpecValuation.Variables = new StringDictionaryWithKey<OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue>();
                                    }
						            Spec.SpecValuation.ExtendDestructive(ID1?.Text + "_" + defID, initialExpressionValue);
						            // The length list is keyed by ID followed by defID with no
						            // separator, for example "aP" mapping to [3].
						            ArrayID2DimentionMapping.Add(ID1?.Text + defID, ArrayDim);
						          }
						          // The qualified name becomes visible to the rest of this call's
						          // expressions, both as a local and as a known name.
						          allVarName.Add(ID1?.Text + "_" + defID);
  						          allVarsNow.Add(ID1?.Text + "_" + defID);
						          
						          // GlobalDecVar ends up holding the qualified name in place of a
						          // bare one, so "x" is replaced by "x_P".
						          if (GlobalDecVar.Contains(ID1?.Text))
						            GlobalDecVar.Remove(ID1?.Text);
						          GlobalDecVar.Add(ID1?.Text + "_" + defID);	

						          }
                                  catch (System.Exception exc)
                                  {
                                    // Any failure while evaluating or storing the declaration,
                                    // including a bad length string, is reported at the variable's
                                    // token with a "Variable definition error:" prefix.
                                    throw new OBLAVIK.Common.ParsingException("Variable definition error:" + exc.Message, ID1.Token);
                                  }
						      
						          // A declaration yields no process. The sequence, choice and
						          // local-declaration cases drop this null.
						          p = null;  
				            
                    	}

                    }
                    break;
            
            }
        }
        catch (RecognitionException re) 
    	{
                              // Only recognition errors clear the specification databases before
                              // being rethrown as ParsingException with the offending token. Other
                              // exceptions pass through with the databases left as they are.
                              Spec.ClearDatabase();
    		    string s = GetErrorMessage(re, tokenNames);
                throw new OBLAVIK.Common.ParsingException(s, re.Token);
            
            

    	}
    	finally 
    	{
            // While backtracking, the outcome for this start index is memoized, so a later
            // speculative attempt at the same position returns early at the AlreadyParsedRule
            // check.
            if ( state.backtracking > 0 ) 
            {
                Memoize(input, NEVER_SEQ, processExpr_StartIndex); 
            }
        }
        // Null is returned for declarations, empty option lists, a loop with an empty body, a
        // break out of a loop with nothing after it, and every speculative pass.
        return p;
    }

}
}
