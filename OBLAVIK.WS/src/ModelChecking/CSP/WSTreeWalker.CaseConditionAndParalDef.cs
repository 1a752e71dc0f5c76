/*
 * Tree-walker rules for two constructs: the branches of a case process and the integer domains of
 * parallel variables. caseExprCondition walks one condition node and appends its boolean condition
 * and process to caller-owned lists. paralDef first evaluates every global constant into an
 * environment, then builds a ParallelDefinition from either an explicit list of integer
 * expressions or an inclusive from..to range. Both rules run their semantic actions only when not
 * backtracking, memoize under rule numbers 20 and 21 while backtracking, and clear the Spec
 * database before rethrowing recognition errors as ParsingException.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime.Tree;

using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.Common;
using OBLAVIK.ModelChecking.ModelChecking;
using Antlr.Runtime;
using Environment = OBLAVIK.ModelChecking.Expressions.Environment;

namespace OBLAVIK.ModelChecking.CSP{
	public partial class WSTreeWalker : TreeParser
	{
		/// <summary>
		/// Creates the cyclic DFA object that prediction code elsewhere in this partial class reads
		/// through dfa18; it must run before dfa18 is used.
		/// </summary>
		private void InitializeCyclicDFAs()
		{
		    this.dfa18 = new DFA18(this);

		}
		#region Rules
		#region caseExprCondition
		// goals.g:257:1: caseExprCondition[HashSet<string> vars, List<ProcessBase> processes, List<Expression> cons, string defID] : ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression[vars, true] processExpr[vars, defID] ) ;
		public void caseExprCondition(System.Collections.Generic.List<string> vars, List<ProcessBase> processes, List<Expression> cons, string defID)	
		{
		    // The start position is kept so the finally block can memoize this rule's outcome at
		    // that index while backtracking.
		    int caseExprCondition_StartIndex = input.Index();
		    CommonTree CASE_PROCESS_CONDITION_NODE19 = null;
		    Expression conditionalOrExpression20 = default(Expression);

		    ProcessBase processExpr21 = default(ProcessBase);

		    try 
    	    {
    	    	// During a speculative pass, a position already tried for rule 20 is skipped, so
    	    	// the tree is not walked twice.
    	    	if ( (state.backtracking > 0) && AlreadyParsedRule(input, 20) ) 
    	    	{
    	    	    return ;
    	    	}
			// goals.g:258:3: ( ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression[vars, true] processExpr[vars, defID] ) )
			// goals.g:258:5: ^( CASE_PROCESS_CONDITION_NODE conditionalOrExpression[vars, true] processExpr[vars, defID] )
			{
			CASE_PROCESS_CONDITION_NODE19=(CommonTree)Match(input,CASE_PROCESS_CONDITION_NODE,FOLLOW_CASE_PROCESS_CONDITION_NODE_in_caseExprCondition2149); if (state.failed) return ;

			// DOWN and UP bracket the node's children, so exactly two subtrees are consumed: the
			// condition, then the process.
			Match(input, Token.DOWN, null); if (state.failed) return ;
			PushFollow(FOLLOW_conditionalOrExpression_in_caseExprCondition2153);
			conditionalOrExpression20 = conditionalOrExpression(vars,  true);
			// Pops the follow set pushed just before the sub-rule call.
			state.followingStackPointer--;
			if (state.failed) return ;
			PushFollow(FOLLOW_processExpr_in_caseExprCondition2158);
			processExpr21 = processExpr(vars, defID);
			state.followingStackPointer--;
			if (state.failed) return ;

			Match(input, Token.UP, null); if (state.failed) return ;
			// Side effects happen only on the real pass; a speculative pass must leave cons and
			// processes unchanged.
			if ( (state.backtracking==0) )
			{
			  // A non-boolean condition is rejected here, using the node's token for the error
			  // position.
			  TestIsBooleanExpression(conditionalOrExpression20, CASE_PROCESS_CONDITION_NODE19.Token, "in if expression");
			              
			              ProcessBase memProcess = processExpr21;
			              conditionalOrExpression20.BuildVars();
			              // cons and processes grow together, so the condition at index i guards
			              // the process at index i.
			              cons.Add(conditionalOrExpression20);
			              processes.Add(memProcess);
			              
			}

			}

		    }
		        catch (RecognitionException ex) 
				{	    
				    // The Spec database is cleared before the error is rethrown as
				    // ParsingException.
				    Spec.ClearDatabase();               	  
        	    	String msg = GetErrorMessage(ex, tokenNames);
        	    	throw new ParsingException(msg, ex.Token);
				}
    	    finally 
    	    {
    	        if ( state.backtracking > 0 ) 
    	        {
    	            Memoize(input, 20, caseExprCondition_StartIndex); 
    	        }
            }
        }
	    #endregion
	    #region paralDef
		// goals.g:340:1: paralDef[HashSet<string> vars] returns [ParallelDefinition def] : ( ^( PARADEF_NODE ID ( conditionalOrExpression[vars, true] )+ ) | ^( PARADEF1_NODE ID conditionalOrExpression[vars, true] conditionalOrExpression[vars, true] ) );
		public ParallelDefinition paralDef(System.Collections.Generic.List<string> vars) // throws RecognitionException [1]
		{   
		    // Stays null when a backtracking pass fails or exits early, because the definition is
		    // built only when not backtracking.
		    ParallelDefinition def = default(ParallelDefinition);

		    int paralDef_StartIndex = input.Index();
		    CommonTree ID22 = null;
		    Expression conditionalOrExpression23 = default(Expression);

		    Expression conditionalOrExpression24 = default(Expression);

		    Expression conditionalOrExpression25 = default(Expression);

		     
		    	// Each constant is evaluated in its own fresh, empty environment, not in the one
		    	// being built, and the result is bound under the constant's name; domain
		    	// expressions are later evaluated against these bindings.
		    	Environment globalEnvironment = new Environment();
	            foreach (KeyValuePair<string, Expression> item in ConstantDatabase)
	            {
	                Environment newEnv = new Environment();
	                Expression evalEx = EvaluatorDenotational.Evaluate(item.Value, newEnv);
	                
	                globalEnvironment.ExtendDestructive(item.Key, evalEx);
	            }  
	              
	        
		    try 
    	    {
    	    	if ( (state.backtracking > 0) && AlreadyParsedRule(input, 21) ) 
    	    	{
    	    	    return def;
    	    	}
			// goals.g:348:3: ( ^( PARADEF_NODE ID ( conditionalOrExpression[vars, true] )+ ) | ^( PARADEF1_NODE ID conditionalOrExpression[vars, true] conditionalOrExpression[vars, true] ) )
			int alt24 = 2;
			// One token of lookahead picks the alternative: PARADEF_NODE for an explicit value
			// list, PARADEF1_NODE for a range.
			int LA24_0 = input.LA(1);
			
			if ( (LA24_0 == PARADEF_NODE) )
			{
			    alt24 = 1;
			}
			else if ( (LA24_0 == PARADEF1_NODE) )
			{
			    alt24 = 2;
			}
			else 
			{
			    // While backtracking, a mismatch only marks the attempt as failed; otherwise
			    // NoViableAltException is raised and later turned into ParsingException by the
			    // catch block.
			    if ( state.backtracking > 0 ) {state.failed = true; return def;}
			    NoViableAltException nvae_d24s0 =
			        new NoViableAltException("", 40, 0, input);
			
			    throw nvae_d24s0;
			}
			switch (alt24) 
			{
			    case 1 :
			        // goals.g:348:5: ^( PARADEF_NODE ID ( conditionalOrExpression[vars, true] )+ )
			        {
			        Match(input,PARADEF_NODE,FOLLOW_PARADEF_NODE_in_paralDef2199); if (state.failed) return def;
			
			        Match(input, Token.DOWN, null); if (state.failed) return def;
			        ID22=(CommonTree)Match(input,ID,FOLLOW_ID_in_paralDef2206); if (state.failed) return def;
			        if ( (state.backtracking==0) )
			        {
			          // The variable name is checked against vars before the definition is created
			          // under that name.
			          CheckIDNameDefined(vars, ID22.Token);
			              
			              def = new ParallelDefinition(ID22.Text);
			              
			        }
			        // goals.g:352:3: ( conditionalOrExpression[vars, true] )+
			        int cnt23 = 0;
			        bool done23 = false;
			        do 
			        {
			            int alt23 = 2;
			            int LA23_0 = input.LA(1);
			            
			            // The loop continues only while the next node's token type is one that can
			            // start a conditional expression.
			            if ( ((LA23_0 >= 8 && LA23_0 <= 9) || LA23_0 == 33 || LA23_0 == 37 || LA23_0 == 51 || (LA23_0 >= 53 && LA23_0 <= 54) || (LA23_0 >= 62 && LA23_0 <= 64) || (LA23_0 >= 75 && LA23_0 <= 84) || LA23_0 == 101) )
			            {
			                alt23 = 1;
			            }
			
			
			            switch (alt23) 
						{
						    case 1 :
						        // goals.g:352:5: conditionalOrExpression[vars, true]
						        {
						        PushFollow(FOLLOW_conditionalOrExpression_in_paralDef2235);
						        conditionalOrExpression23 = conditionalOrExpression(vars,  true);
						        state.followingStackPointer--;
						        if (state.failed) return def;
						        if ( state.backtracking == 0 )
						        {
						          	try
						                {
						               	// Each listed expression must evaluate to an IntConstant;
						               	// the value is appended to Domain in the order the
						               	// expressions are listed.
						               	Expression ret = EvaluatorDenotational.Evaluate(conditionalOrExpression23, globalEnvironment);
						              	def.Domain.Add( ((IntConstant)ret).Value  );
						                }
						                catch
						                {
						                	// The bare catch turns both an evaluation failure and
						                	// a failed cast into one ParsingException that names
						                	// the expression and the variable.
						                	throw new ParsingException("'" + conditionalOrExpression23 + "' is not a valid expression to specify the domain of variable " + ID22.Text + ".", ID22.Token);
						                }             
						        }
						
						        }
						        break;
						
						    default:
						    	// The list needs at least one expression: after one or more, a
						    	// non-matching token ends the loop; with none, the rule fails
						    	// while backtracking or throws EarlyExitException.
						    	if ( cnt23 >= 1 ) { done23 = true; break; }
						    	if (state.backtracking > 0) {state.failed = true; return def;}
						            EarlyExitException eee =
						                new EarlyExitException(39, input);
						            throw eee;
						    }
						    cnt23++;
						} while (!done23);
						
						
						Match(input, Token.UP, null); if (state.failed) return def;
						
			
			        }
			        break;
			    case 2 :
			        // goals.g:355:5: ^( PARADEF1_NODE ID conditionalOrExpression[vars, true] conditionalOrExpression[vars, true] )
			        {
			        Match(input,PARADEF1_NODE,FOLLOW_PARADEF1_NODE_in_paralDef2270); if (state.failed) return def;
			
			        Match(input, Token.DOWN, null); if (state.failed) return def;
			        ID22=(CommonTree)Match(input,ID,FOLLOW_ID_in_paralDef2274); if (state.failed) return def;
			        PushFollow(FOLLOW_conditionalOrExpression_in_paralDef2279);
			        conditionalOrExpression24 = conditionalOrExpression(vars,  true);
			        state.followingStackPointer--;
			        if (state.failed) return def;
			        PushFollow(FOLLOW_conditionalOrExpression_in_paralDef2284);
			        conditionalOrExpression25 = conditionalOrExpression(vars,  true);
			        state.followingStackPointer--;
			        if (state.failed) return def;
			
			        Match(input, Token.UP, null); if (state.failed) return def;
			        // Unlike the list form, both bound expressions are matched before the name
			        // check and evaluation run.
			        if ( (state.backtracking==0) )
			        {
			          CheckIDNameDefined(vars, ID22.Token);
			              
			              def = new ParallelDefinition(ID22.Text);
			              int from = 0;
			              int to =0;
			              
			              try 
			              {
			              	Expression ret = EvaluatorDenotational.Evaluate(conditionalOrExpression24, globalEnvironment);
			             	// The lower bound must evaluate to an IntConstant; any other result or
			             	// an evaluation error is reported as a ParsingException below.
			             	from = ((IntConstant)ret).Value;
			              }
			              catch
			              {
			              	throw new ParsingException("'" + conditionalOrExpression24 + "' is not a valid expression to specify the domain of variable " + ID22.Text + ".", ID22.Token);
			              }
			              
			              try 
			              {
			              	Expression ret = EvaluatorDenotational.Evaluate(conditionalOrExpression25, globalEnvironment);
			             	to = ((IntConstant)ret).Value;
			              }
			              catch
			              {
			              	throw new ParsingException("'" + conditionalOrExpression25 + "' is not a valid expression to specify the domain of variable " + ID22.Text + ".", ID22.Token);
			              }
			              
			              // Equal bounds are allowed and give a one-value domain; only a lower
			              // bound above the upper bound is rejected.
			              if(from > to)
			              {
			              	throw new ParsingException("The variable range's starting number should be smaller than closing number.", ID22.Token);
			              }
			              
			              // Both bounds are included: from 2 to 4 adds 2, 3 and 4 to Domain.
			              for(int i = from;i <= to;i++)
			              {
			                  def.Domain.Add(i);
			              }
			        }
			
			        }
			        break;
			
			}
			   
		    }
		    
		        catch (RecognitionException ex) 
				{	    
				    Spec.ClearDatabase();               	  
        	    	String msg = GetErrorMessage(ex, tokenNames);
        	    	throw new ParsingException(msg, ex.Token);
				}
    	    finally 
    	    {
    	        // While backtracking, the outcome at the start index is recorded under rule 21 so
    	        // AlreadyParsedRule can skip this position later.
    	        if ( state.backtracking > 0 ) 
    	        {
    	            Memoize(input, 21, paralDef_StartIndex); 
    	        }
            }
            // On success this is the filled definition; in a backtracking pass it is still null.
            return def;
        }
	    #endregion


		#endregion

	}
}
