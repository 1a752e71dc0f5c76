/*
 * Walks the tree nodes for the initial process and for each process-type declaration, and turns
 * each one into a Definition stored in Spec.DefinitionDatabase under its process name. Side
 * effects such as PID constants, parameter lists and valuations run only when state.backtracking
 * is 0. During speculative passes the rules only match nodes and memoize the outcome by rule index
 * (10 for init, 11 for proctype) and start position. Each rule pushes a paraphrase that is used in
 * error messages. On a RecognitionException the spec database is cleared and the error is rethrown
 * as a ParsingException.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.BA;
using OBLAVIK.Common.Classes.SemanticModel;
using OBLAVIK.Common.Classes.TraceabilityAbstract;
using OBLAVIK.Common.Classes.BoundedAutomata;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ProcessModel;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.Expressions;

using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using Antlr.Runtime.Tree;

namespace  OBLAVIK.CSP.LTS 
{
public partial class PromelaTreeWalker : Antlr.Runtime.Tree.TreeParser
{
    // $ANTLR start "init"
    public Definition init() // throws RecognitionException [1]
    {   
        Definition def = null;

    	// Start position of this rule, kept so the finally block can memoize the outcome under it
    	// during backtracking.
    	int init_StartIndex = input.Index();

        OBLAVIK.Common.Classes.LTS.ProcessBase pbase = null;


         // The paraphrase describes the current context for error messages; it is popped only
         // after the whole rule has matched outside backtracking.
         paraphrases.Push("in initial process definition"); 
        	// Filled by processExpr while the body is walked, then frozen into the Definition's
        	// parameter array.
        	System.Collections.Generic.List<string> ParameterList = new System.Collections.Generic.List<string>();

        try 
    	{
    	    // A backtracking pass that already has a memoized result for rule 10 at this position
    	    // returns null at once instead of matching again.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 10) ) 
    	    {
    	    	return def; 
    	    }
            {
            	// A failed match during backtracking sets state.failed, and each such check
            	// returns null so the caller can try another path.
            	Match(input,INIT_PROC,FOLLOW_INIT_PROC_in_init992); if (state.failed) return def;

            	if ( state.backtracking == 0 ) {
            	        // The initial process's ID must already be in ProcessID and must parse as
            	        // an int, or int.Parse throws here.
            	        ConstantDatabase.Add("PID_InitialProcess", new OBLAVIK.Common.Classes.Expressions.ExpressionClass.IntConstant(int.Parse(ProcessID["InitialProcess"].ToString())));
            	}

            	// DOWN and UP bracket the node's children, so the body is matched as a child of
            	// INIT_PROC.
            	Match(input, Token.DOWN, null); if (state.failed) return def;
            	PushFollow(FOLLOW_processExpr_in_init1001);
            	pbase=processExpr(ParameterList, "InitialProcess", null);
            	// Balances the PushFollow above, so the follow stack used for error recovery stays
            	// aligned after the sub-rule returns.
            	state.followingStackPointer--;
            	if (state.failed) return def;

            	Match(input, Token.UP, null); if (state.failed) return def;
            	if ( state.backtracking == 0 ) {
            	        // Runs only after the whole INIT_PROC subtree has been consumed.
            	        CheckInitDeclared();

            	    // A null body is replaced by Skip, so the stored definition always holds a
            	    // process.
            	    if( pbase!=null)
            	    	{
            			def = new OBLAVIK.Common.Classes.LTS.Definition("InitialProcess", ParameterList.ToArray(), pbase);
            			Spec.DefinitionDatabase.Add("InitialProcess", def);
            		}
            		else
            		{
            			def = new OBLAVIK.Common.Classes.LTS.Definition("InitialProcess", ParameterList.ToArray(), new Skip());
            			Spec.DefinitionDatabase.Add("InitialProcess", def);
            		}
            	}

            }


            	if ( state.backtracking == 0 ) {
            	  paraphrases.Pop(); 
            	}
        }
         
        catch (RecognitionException re)
    	{
         // Definitions added before the error are discarded so a failed parse leaves no partial
         // spec behind.
         Spec.ClearDatabase(); 

        	String msg = GetErrorMessage(re, tokenNames);
            throw new OBLAVIK.Common.ParsingException(msg, re.Token);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Records success or failure of rule 10 at the saved start index, so later
            	// backtracking passes can skip it.
            	Memoize(input, 10, init_StartIndex); 
            }
        }
        return def;
    }
    // $ANTLR end "init"



    // $ANTLR start "proctype"
    public Definition proctype() // throws RecognitionException [1]
    {   
        Definition def = null;

    	int proctype_StartIndex = input.Index();

        CommonTree p = null;
        CommonTree children_num = null;
        OBLAVIK.Common.Classes.LTS.ProcessBase pbase = null;


         paraphrases.Push("in process definition"); 
        	System.Collections.Generic.List<string> ParameterList = new System.Collections.Generic.List<string>();

        try 
    	{
    	    // Same memo shortcut as in init, keyed by rule index 11.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 11) ) 
    	    {
    	    	return def; 
    	    }
            // One token of lookahead picks the alternative: DEFINITION_NODE selects 1 and
            // ACTIVE_DEFINITION_NODE selects 2. Any other token fails during backtracking or
            // throws NoViableAltException otherwise.
            int alt8 = 2;
            int LA8_0 = input.LA(1);

            if ( (LA8_0 == DEFINITION_NODE) )
            {
                alt8 = 1;
            }
            else if ( (LA8_0 == ACTIVE_DEFINITION_NODE) )
            {
                alt8 = 2;
            }
            else 
            {
                if ( state.backtracking > 0 ) {state.failed = true; return def;}
                NoViableAltException nvae_d8s0 =
                    new NoViableAltException("", 19, 0, input);

                throw nvae_d8s0;
            }
            switch (alt8) 
            {
                case 1 :
                    {
                    	Match(input,DEFINITION_NODE,FOLLOW_DEFINITION_NODE_in_proctype1036); if (state.failed) return def;

                    	Match(input, Token.DOWN, null); if (state.failed) return def;
                    	p=(CommonTree)Match(input,ID,FOLLOW_ID_in_proctype1040); if (state.failed) return def;
                    	if ( state.backtracking == 0 ) {
                    	        // A plain process gets one scalar constant, for example "PID_P"
                    	        // from ProcessID["P"].
                    	        ConstantDatabase.Add("PID_" + p.Text, new OBLAVIK.Common.Classes.Expressions.ExpressionClass.IntConstant(int.Parse(ProcessID[p.Text].ToString())));
                    	}

                    	PushFollow(FOLLOW_processExpr_in_proctype1052);
                    	// Walks the body with the process name so nested parts can relate to this
                    	// process; ParameterList is shared with decl_lst below.
                    	pbase=processExpr(ParameterList, p.Text, null);
                    	state.followingStackPointer--;
                    	if (state.failed) return def;
                    	if ( state.backtracking == 0 ) {
                    	        // The process's ProcPara entry is created empty after the body is
                    	        // walked and before its declarations.
                    	        ProcPara.Add(p.Text, new System.Collections.Generic.List<string>());
                    	}

                    	int alt5 = 2;
                    	int LA5_0 = input.LA(1);

                    	// The declaration list is optional and is walked only when the next node
                    	// has token type 5 or CHANNEL_NODE.
                    	if ( (LA5_0 == 5 || LA5_0 == CHANNEL_NODE) )
                    	{
                    	    alt5 = 1;
                    	}
                    	switch (alt5) 
                    	{
                    	    case 1 :
                    	        {
                    	        	PushFollow(FOLLOW_decl_lst_in_proctype1065);
                    	        	decl_lst(ParameterList, p.Text);
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return def;

                    	        }
                    	        break;

                    	}

                    	Match(input, Token.UP, null); if (state.failed) return def;
                    	if ( state.backtracking == 0 ) {
                    	        CheckDuplicatedDeclaration(p.Token, ""); 

                    	        // A name already in the database raises a ParsingException naming
                    	        // the process instead of overwriting the earlier definition.
                    	        if (Spec.DefinitionDatabase.ContainsKey(p.Text) == false)
                    			{	if(pbase != null)
                    				{
                    					def = new OBLAVIK.Common.Classes.LTS.Definition(p.Text, ParameterList.ToArray(), pbase);
                    					Spec.DefinitionDatabase.Add(p.Text, def);
                    				}
                    				else
                    				{
                    					def = new OBLAVIK.Common.Classes.LTS.Definition(p.Text, ParameterList.ToArray(), new Skip());
                    					Spec.DefinitionDatabase.Add(p.Text, def);
                    				}
                    			}
                    			else			
                    			{
                    				throw new OBLAVIK.Common.ParsingException("Process " + p.Text + " is defined already!", p.Token);
                    			}
                    	        // Called with the body as walked, which may be null even though
                    	        // the stored definition then holds Skip.
                    	        CheckForSelfComposition(p, pbase); 
                    	}

                    }
                    break;
                case 2 :
                    {
                    	Match(input,ACTIVE_DEFINITION_NODE,FOLLOW_ACTIVE_DEFINITION_NODE_in_proctype1077); if (state.failed) return def;

                    	Match(input, Token.DOWN, null); if (state.failed) return def;
                    	p=(CommonTree)Match(input,ID,FOLLOW_ID_in_proctype1081); if (state.failed) return def;

                    	PushFollow(FOLLOW_activeProcessExpr_in_proctype1093);
                    	// Active process types use activeProcessExpr for their body instead of
                    	// processExpr.
                    	pbase=activeProcessExpr(ParameterList, p.Text, null);
                    	state.followingStackPointer--;
                    	if (state.failed) return def;
                    	// The optional INT after the body gives the number of instances to create.
                    	int alt6 = 2;
                    	int LA6_0 = input.LA(1);

                    	if ( (LA6_0 == INT) )
                    	{
                    	    alt6 = 1;
                    	}
                    	switch (alt6) 
                    	{
                    	    case 1 :
                    	        {
                    	        	children_num=(CommonTree)Match(input,INT,FOLLOW_INT_in_proctype1099); if (state.failed) return def;

                    	        }
                    	        break;

                    	}

                    	if ( state.backtracking == 0 ) {
                    	        // No scalar PID_ constant is added for active processes; their IDs
                    	        // go into the PID record built below.
                    	        ProcPara.Add(p.Text, new System.Collections.Generic.List<string>());
                    	}

                    	int alt7 = 2;
                    	int LA7_0 = input.LA(1);

                    	if ( (LA7_0 == 5 || LA7_0 == CHANNEL_NODE) )
                    	{
                    	    alt7 = 1;
                    	}
                    	switch (alt7) 
                    	{
                    	    case 1 :
                    	        {
                    	        	PushFollow(FOLLOW_decl_lst_in_proctype1110);
                    	        	decl_lst(ParameterList, p.Text);
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return def;

                    	        }
                    	        break;

                    	}

                    	Match(input, Token.UP, null); if (state.failed) return def;
                    	if ( state.backtracking == 0 ) {

                    	            // When the optional instance-count INT is absent, children_num
                    	            // stays null and a single instance is assumed.
                    	            int children_num_int = children_num != null ? int.Parse(children_num.Text) : 1;
                    	            OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue pidValue = null;
                    	            var pidConstList = new System.Collections.Generic.List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression>();
                    	            var pid_dimension = new List<int>();
                    	            pid_dimension.Add(children_num_int);
                          
                    	            // For a count of 3 and process P, this reads ProcessID["P_0"],
                    	            // ["P_1"] and ["P_2"] in order. Each entry must exist and
                    	            // parse as an int. A count of 0 leaves the list empty.
                    	            for (int i = 0; i < children_num_int; i++)
                    	            {
                    	                pidConstList.Add(new OBLAVIK.Common.Classes.Expressions.ExpressionClass.IntConstant(int.Parse(ProcessID[p.Text + "_" + i].ToString())));
                    	            }
                          
                    	            OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression pidre = null;
                    	            pidre = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Record(pidConstList.ToArray());
                    	            // The record of per-instance IDs is evaluated once here into a
                    	            // value, with a null second argument.
                    	            pidValue = OBLAVIK.Common.Classes.Expressions.EvaluatorDenotational.Evaluate((OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression)(pidre as OBLAVIK.Common.Classes.Expressions.ExpressionClass.Record), null);
                    	            // The valuation's variable table is created on first use, so
                    	            // ExtendDestructive below has a dictionary to write into.
                    	            if (Spec.SpecValuation.Variables == null)
                    	            {
                    	                Spec.SpecValuation.Variables = new OBLAVIK.Common.Classes.DataStructure.StringDictionaryWithKey<OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue>();
                    	            }
                          
                    	            // The array of instance IDs is stored as spec variable
                    	            // "PID_P". Its length list, [3] in the example, is stored
                    	            // under the same key in ArrayID2DimentionMapping.
                    	            Spec.SpecValuation.ExtendDestructive("PID_" + p.Text, pidValue);
                    	            ArrayID2DimentionMapping.Add("PID_" + p.Text, pid_dimension);
            	        
                    	        	// "pid" is appended after any parameters from decl_lst, so it
                    	        	// is always the last parameter of an active process's
                    	        	// definition.
                    	        	ParameterList.Add("pid"); 
                    	        CheckDuplicatedDeclaration(p.Token, ""); 

                    	        // Same duplicate-name rule and Skip fallback as in the plain
                    	        // alternative.
                    	        if (Spec.DefinitionDatabase.ContainsKey(p.Text) == false)
                    			{
                    				if(pbase != null)
                    					{
                    						def = new OBLAVIK.Common.Classes.LTS.Definition(p.Text, ParameterList.ToArray(), pbase);
                    						Spec.DefinitionDatabase.Add(p.Text, def);
                    					}
                    					else
                    					{
                    						def = new OBLAVIK.Common.Classes.LTS.Definition(p.Text, ParameterList.ToArray(), new Skip());
                    						Spec.DefinitionDatabase.Add(p.Text, def);
                    					}
                    			}
                    			else			
                    			{
                    				throw new OBLAVIK.Common.ParsingException("Process " + p.Text + " is defined already!", p.Token);
                    			}
                    	        CheckForSelfComposition(p, pbase); 
                    	}

                    }
                    break;

            }


            	if ( state.backtracking == 0 ) {
            	  paraphrases.Pop(); 
            	}
        }
         
        catch (RecognitionException re)
    	{
         // As in init, the database is cleared before the recognition error is converted.
         Spec.ClearDatabase(); 
         
        	String msg = GetErrorMessage(re, tokenNames);
            throw new OBLAVIK.Common.ParsingException(msg, re.Token);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Memoizes rule 11 at its start index, but only during backtracking.
            	Memoize(input, 11, proctype_StartIndex); 
            }
        }
        return def;
    }
    // $ANTLR end "proctype"

}
}
