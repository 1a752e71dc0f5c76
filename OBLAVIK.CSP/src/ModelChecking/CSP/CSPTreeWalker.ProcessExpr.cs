/*
 * Converts one process-expression subtree of an ANTLR tree into a ProcessBase object, and calls
 * processExpr again for every nested process. A DFA prediction picks one of 22 tree shapes. Each
 * shape matches its node, steps DOWN into the children, walks them, steps UP, and only then builds
 * its object, and only outside backtracking. The copy in vars holds the names in scope for the
 * children. Indexed forms that declare parameters add those names, walk their body once, then
 * expand it into one instance per value combination through ClearConstant. Some shapes also write
 * shared walker state: channelList, dlist with dtokens, and Spec.HasFairEvent.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

namespace OBLAVIK.ModelChecking.CSP
{
    public partial class CSPTreeWalker
    {
        /// <summary>
        /// Returns the process for the subtree at the current input position. varsInit lists names
        /// already bound by the enclosing code; this method only copies it and passes it to
        /// ClearConstant. defID is handed down unchanged to every nested walk, and the event-prefix
        /// shape uses it to look up an alphabet entry. The result is null when a speculative
        /// (backtracking) walk fails, when a memoized attempt is skipped, or when the chosen shape
        /// builds nothing.
        /// </summary>
        public ProcessBase processExpr(List<string> varsInit, string defID)
        {            
            // Stays null until the final action of the chosen alternative, so every early failure
            // return hands back null.
            ProcessBase p = null;
            // Index of the first node of this subtree, taken before anything is consumed. The
            // finally block uses it as the memo position, and it supplies the token blamed when
            // instantiating an indexed body fails.
            int start_token_no = input.Index();

        	CommonTree id = null;
        	CommonTree var = null;
        	CommonTree dontcare = null;
        	CommonTree dontcare2 = null;
        	// dontcare3 and dontcare4 hold the optional trailing ID of the channel output and
        	// channel input shapes; when present, their text selects a fairness kind.
        	CommonTree dontcare3 = null;
        	CommonTree dontcare4 = null;
            ProcessBase p1 = null;
            ProcessBase p2 = null;
            ParallelDefinition paralDefinition = default(ParallelDefinition);
            Expression e = null;
            Expression pb = null;
            Event ep = null;
            Expression exp = null;

            // Child processes gathered by whichever alternative runs; indexed forms append one
            // instance per valuation here. The constructor argument only sets the initial
            // capacity; the list starts empty.
            List<ProcessBase> cases = new List<ProcessBase>(CASE_PROCESS_CONDITION_NODE);
            // Filled by the case shape with one guard per branch and by the definition-reference
            // shape with the argument expressions. In the case shape it stays index-aligned with
            // cases, so conditions[i] guards cases[i].
            List<Expression> conditions = new List<Expression>();

            // Parameter definitions of an indexed form, in source order. The position of each
            // entry fixes the position of its value in every valuation built below and its key in
            // the substitution table.
            List<ParallelDefinition> paraDef = new List<ParallelDefinition>();
            // Events named by the hiding and selecting shapes, in the order they appear.
            EventCollection alpha = new EventCollection();

			// Private copy, so names added for indexed parameters or a channel input variable
			// reach the nested walks of this call but never leak into the caller's list or into
			// sibling subtrees.
			List<string> vars = new List<string>(varsInit);

            try 
            {
            	// During backtracking, a subtree already tried at this position is not walked
            	// again and null is returned at once. The constant INTERLEAVE_NODE serves as the
            	// memo key here and in the Memoize call of the finally block.
            	if ( (state.backtracking > 0) && AlreadyParsedRule(input, INTERLEAVE_NODE) ) 
            	{
            		return p; 
            	}
            	int alt37 = 22;
            	// The DFA looks ahead in the tree node stream and returns the number of the
            	// alternative, 1 to 22, that the switch below walks; the initial 22 is always
            	// overwritten.
            	alt37 = dfa37.Predict(input);
            	switch (alt37) 
                {
            	    case 1 :
            	        {
            	        	// Case shape: one or more condition/process pairs handled by
            	        	// caseExprCondition, which appends to cases and conditions directly,
            	        	// then an optional default process.
            	        	Match(input,CASE_PROCESS_NODE,FOLLOW_CASE_PROCESS_NODE_in_processExpr1698); if (state.failed) return p;
            	        	
            	        	// Steps into the children of the node just matched; the matching UP
            	        	// comes after the last child.
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	int cnt33 = 0;
            	        	do 
            	        	{
            	        	    int alt33 = 2;
            	        	    int LA33_0 = input.LA(1);
            	        	    
            	        	    if ( (LA33_0 == CASE_PROCESS_CONDITION_NODE) )
            	        	    {
            	        	        alt33 = 1;
            	        	    }
            	        	    
            	        	    if (alt33 == 1)
            			    {
            			        // PushFollow records the follow set used for error recovery, and
            			        // the decrement after the call pops it again. This pair surrounds
            			        // every sub-rule call in this method.
            			        PushFollow(FOLLOW_caseExprCondition_in_processExpr1701);
            			        caseExprCondition(vars, cases, conditions, defID);
            			        state.followingStackPointer--;
            			        if (state.failed) return p;
            			    }
            			    else
            			    {
            			        // Shape of every one-or-more loop in this method: when the next
            			        // node cannot start another item, the loop ends if at least one
            			        // item was matched. With none matched, a speculative walk only
            			        // sets state.failed, while a real walk throws EarlyExitException,
            			        // which the catch below turns into a ParsingException.
            			        if ( cnt33 >= 1 ) break;
            			        if ( state.backtracking > 0 )
            			        {
            			            state.failed = true; return p;
            			        }
            			        EarlyExitException eee33 =
            			            new EarlyExitException(33, input);
            			        throw eee33;
            			    }
            			    cnt33++;
            	        	} while (true);
            	        	
            	        	int alt34 = 2;
            	        	int LA34_0 = input.LA(1);
            	        	
            	        	// The same set of token types is tested before every optional or
            	        	// repeated processExpr child in this method. A node of any other type
            	        	// means the child is absent; here, absence means the case has no
            	        	// default branch.
            	        	if ( ((LA34_0 >= IF_PROCESS_NODE && LA34_0 <= CASE_PROCESS_NODE) || (LA34_0 >= INTERLEAVE_NODE && LA34_0 <= EXTERNAL_CHOICE_NODE) || (LA34_0 >= CHANNEL_IN_NODE && LA34_0 <= GUARD_NODE) || (LA34_0 >= EVENT_NODE && LA34_0 <= ATOM_NODE) || (LA34_0 >= HIDING_ALPHA_NODE && LA34_0 <= SELECTING_NODE) || LA34_0 == 49 || (LA34_0 >= 55 && LA34_0 <= 56) || LA34_0 == 59 || LA34_0 == 97 || LA34_0 == 101 || (LA34_0 >= 110 && LA34_0 <= 111)) )
            	        	{
            	        	    alt34 = 1;
            	        	}
            	        	switch (alt34) 
            	        	{
            	        	    case 1 :
            	        	        {
            	        	        	PushFollow(FOLLOW_processExpr_in_processExpr1708);
            	        	        	p1 = processExpr(vars, defID);
            	        	        	state.followingStackPointer--;
            	        	        	if (state.failed) return p;
            	        	        
            	        	        }
            	        	        break;
            	        	
            	        	}
            	        	
            	        	// Leaves the child list of the node matched at the start of this
            	        	// alternative; every DOWN in this method is paired with one UP after
            	        	// the last child.
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	// Actions run only in a real walk. Gating them keeps speculative walks
            	        	// free of side effects such as building objects, changing vars or
            	        	// registering channels.
            	        	if ( state.backtracking==0 )
            	        	{
            	        		// A default branch becomes a last case guarded by the constant
            	        		// true, so it applies when no earlier guard holds. Example: guards
            	        		// c1 and c2 with processes P and Q plus default R give cases [P,
            	        		// Q, R] and conditions [c1, c2, true].
            	        		if (p1 != null)
            	        		{
            	        			conditions.Add(new BoolConstant(true));
            	        			cases.Add(p1);
            	        		}
            	        		// Without a default, the two arrays hold only the explicit pairs,
            	        		// still in matching order.
            	        		p = new CaseProcess(cases.ToArray(), conditions.ToArray());
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 2 :
            	        {
            	        	// Node of type 97 with one or more process children. Each child is
            	        	// walked with the same vars and appended to cases in source order.
            	        	Match(input,97,FOLLOW_97_in_processExpr1720); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	int cnt35 = 0;
            	        	do 
            	        	{
            	        	    int alt35 = 2;
            	        	    int LA35_0 = input.LA(1);
            	        	    
            	        	    if ( ((LA35_0 >= IF_PROCESS_NODE && LA35_0 <= CASE_PROCESS_NODE) || (LA35_0 >= INTERLEAVE_NODE && LA35_0 <= EXTERNAL_CHOICE_NODE) || (LA35_0 >= CHANNEL_IN_NODE && LA35_0 <= GUARD_NODE) || (LA35_0 >= EVENT_NODE && LA35_0 <= ATOM_NODE) || (LA35_0 >= HIDING_ALPHA_NODE && LA35_0 <= SELECTING_NODE) || LA35_0 == 49 || (LA35_0 >= 55 && LA35_0 <= 56) || LA35_0 == 59 || LA35_0 == 97 || LA35_0 == 101 || (LA35_0 >= 110 && LA35_0 <= 111)) )
            	        	    {
            	        	        alt35 = 1;
            	        	    }
            	        	    
            	        	    if (alt35 == 1)
            			    {
            			        PushFollow(FOLLOW_processExpr_in_processExpr1725);
            			        p1 = processExpr(vars, defID);
            			        state.followingStackPointer--;
            			        if (state.failed) return p;
            			        if ( state.backtracking==0 )
            			        {
            			            cases.Add(p1);
            			        }
            			    }
            			    else
            			    {
            			        if ( cnt35 >= 1 ) break;
            			        if ( state.backtracking > 0 )
            			        {
            			            state.failed = true; return p;
            			        }
            			        EarlyExitException eee35 =
            			            new EarlyExitException(35, input);
            			        throw eee35;
            			    }
            			    cnt35++;
            	        	} while (true);
            	        	
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        				// The listed children, in order, become one
            	        				// IndexInterleave.
            	        				p = new IndexInterleave(cases);
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 3 :
            	        {
            	        	// Interleave with parameter definitions: one or more paralDef
            	        	// children, then a single body. The body is walked once and later
            	        	// instantiated for every combination of parameter values.
            	        	Match(input,INTERLEAVE_NODE,FOLLOW_INTERLEAVE_NODE_in_processExpr1742); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	int cnt36 = 0;
            	        	do 
            	        	{
            	        	    int alt36 = 2;
            	        	    int LA36_0 = input.LA(1);
            	        	    
            	        	    // Only nodes whose type falls in the PARADEF_NODE to PARADEF1_NODE
            	        	    // range are parameter definitions; the first node outside it ends
            	        	    // the list.
            	        	    if ( ((LA36_0 >= PARADEF_NODE && LA36_0 <= PARADEF1_NODE)) )
            	        	    {
            	        	        alt36 = 1;
            	        	    }
            	        	    
            	        	    if (alt36 == 1)
            			    {
            			        PushFollow(FOLLOW_paralDef_in_processExpr1747);
            			        // Each definition is read with vars as it stood before this group.
            			        // The group's own parameters are added only after the whole list
            			        // is read, so one definition's domain cannot name another
            			        // parameter of the same group.
            			        paralDefinition = paralDef(vars);
            			        state.followingStackPointer--;
            			        if (state.failed) return p;
            			        if ( state.backtracking==0 )
            			        {
            			            paraDef.Add(paralDefinition);
            			        }
            			    }
            			    else
            			    {
            			        if ( cnt36 >= 1 ) break;
            			        if ( state.backtracking > 0 )
            			        {
            			            state.failed = true; return p;
            			        }
            			        EarlyExitException eee36 =
            			            new EarlyExitException(36, input);
            			        throw eee36;
            			    }
            			    cnt36++;
            	        	} while (true);
            	        	
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        				// The parameters become known names before the body is
            	        				// walked, so the body's references to them are treated as
            	        				// variables.
            	        				foreach (ParallelDefinition each in paraDef)
            	        					vars.Add(each.Parameter);
            	        		
            	        	}
            	        	PushFollow(FOLLOW_processExpr_in_processExpr1758);
            	        	// Walked once with the extended vars; the result is a template that
            	        	// still refers to the parameters by name.
            	        	p1 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        				//further processing
            	        				foreach (ParallelDefinition each in paraDef)
            	        				{
            	        					// Sorts each domain list in place, so instances come
            	        					// out in ascending value order for every parameter.
            	        					each.Domain.Sort();
            	        				}
            	        				
            	        				//building up variable combinations
            	        				List<List<Expression>> valuations = new List<List<Expression>>();
            	        				
            	        				// Seeds one single-value valuation per value of the first
            	        				// parameter. At least one definition exists here, because
            	        				// the loop above throws or fails otherwise. An empty first
            	        				// domain leaves no valuations, and the result then has no
            	        				// children.
            	        				foreach (int each in paraDef[0].Domain)
            	        				{
            	        					List<Expression> list = new List<Expression>(paraDef.Count);
            	        					list.Add(new IntConstant(each));
            	        					valuations.Add(list);
            	        				}
            	        				
            	        				// Extends each valuation by every value of the next
            	        				// parameter, a Cartesian product in which earlier
            	        				// parameters vary slowest. Example: domains [1, 2] and [5,
            	        				// 6] give [1,5], [1,6], [2,5], [2,6]. An empty later
            	        				// domain empties the whole set.
            	        				for (int i = 1; i < paraDef.Count; i++)
            	        				{
            	        					List<List<Expression>> newvaluations = new List<List<Expression>>();
            	        					List<int> iterableVar = paraDef[i].Domain;
            	        					
            	        					for (int j = 0; j < valuations.Count; j++)
            	        					{
            	        						foreach(int eachvalue in iterableVar)
            	        						{
            	        							// Copies the prefix so each extension owns its own
            	        							// list and sibling extensions never share one.
            	        							List<Expression> newlist = new List<Expression>(valuations[j]);
            	        							newlist.Add(new IntConstant(eachvalue));
            	        							newvaluations.Add(newlist);
            	        						}
            	        					}
            	        					
            	        					valuations = newvaluations;
            	        				}
            	        				
            	        				// Turns one valuation into a table from parameter name to
            	        				// constant. For [2,5] with parameters i and j, the table
            	        				// is {i: 2, j: 5}, and one instance of the body is made
            	        				// from it.
            	        				foreach (List<Expression> eachValuation in valuations)
            	        				{						
            	        					Dictionary<string, Expression> csttable = new Dictionary<string, Expression>();
            	        					
            	        					for (int i = 0; i < eachValuation.Count; i++)
            	        					{
            	        						Expression constExp = eachValuation[i];
            	        						// Prepares the constant's variable set before it is
            	        						// substituted into the template.
            	        						constExp.BuildVars();
            								
            	        						// Values are matched to parameters by position in
            	        						// paraDef. Two definitions with the same parameter
            	        						// name make Dictionary.Add throw an
            	        						// ArgumentException on the second one, outside the
            	        						// try below.
            	        						csttable.Add(paraDef[i].Parameter, constExp);
            	        					}
            	        					
            	        					try { 
            	        						// Builds one instance of the body with the
            	        						// parameters replaced by their constants. varsInit,
            	        						// not vars, is passed, so only names bound outside
            	        						// this form count as variables during the
            	        						// substitution.
            	        						ProcessBase newp = p1.ClearConstant(varsInit, csttable, true);
            	        						cases.Add(newp);
            	        					} catch (Exception e1) {
            	        						// Any failure while instantiating is reported as a
            	        						// parse error that keeps the original message and is
            	        						// located at the first node of this subtree.
            	        						throw new OBLAVIK.Common.ParsingException(e1.Message, (input.Get(start_token_no) as CommonTree).Token);
            	        					}
            	        				}
            	        				
            	        				// All instances, in valuation order, become children of
            	        				// one IndexInterleave.
            	        				p = new IndexInterleave(cases);
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 4 :
            	        {
            	        	// Interleave form with a single paralDef2 definition and a body, with
            	        	// no per-value expansion.
            	        	Match(input,INTERLEAVE_NODE,FOLLOW_INTERLEAVE_NODE_in_processExpr1769); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	PushFollow(FOLLOW_paralDef2_in_processExpr1773);
            	        	paralDefinition = paralDef2(vars);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	PushFollow(FOLLOW_processExpr_in_processExpr1778);
            	        	p1 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        				// Only a definition whose parameter is the marker
            	        				// "#PARAMETER#" builds a result. The first domain value is
            	        				// passed on, or -1 when the domain is empty. For any other
            	        				// parameter, p stays null.
            	        				if (paralDefinition.Parameter == "#PARAMETER#")
            	        				{
            	        					if (paralDefinition.Domain.Count > 0)
            	        					{
            	        				    	p = new IndexInterleaveAbstract(p1, paralDefinition.Domain[0]);
            	        				    }
            	        				    else
            	        				    {
            	        				    	p = new IndexInterleaveAbstract(p1, -1);
            	        				    }
            	        				}
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 5 :
            	        {
            	        	// Node of type 59 with one or more process children, walked in order
            	        	// and combined into an IndexParallel.
            	        	Match(input,59,FOLLOW_59_in_processExpr1790); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	int cnt38 = 0;
            	        	do 
            	        	{
            	        	    int alt38 = 2;
            	        	    int LA38_0 = input.LA(1);
            	        	    
            	        	    if ( ((LA38_0 >= IF_PROCESS_NODE && LA38_0 <= CASE_PROCESS_NODE) || (LA38_0 >= INTERLEAVE_NODE && LA38_0 <= EXTERNAL_CHOICE_NODE) || (LA38_0 >= CHANNEL_IN_NODE && LA38_0 <= GUARD_NODE) || (LA38_0 >= EVENT_NODE && LA38_0 <= ATOM_NODE) || (LA38_0 >= HIDING_ALPHA_NODE && LA38_0 <= SELECTING_NODE) || LA38_0 == 49 || (LA38_0 >= 55 && LA38_0 <= 56) || LA38_0 == 59 || LA38_0 == 97 || LA38_0 == 101 || (LA38_0 >= 110 && LA38_0 <= 111)) )
            	        	    {
            	        	        alt38 = 1;
            	        	    }
            	        	    
            	        	    if (alt38 == 1)
            			    {
            			        PushFollow(FOLLOW_processExpr_in_processExpr1795);
            			        p1 = processExpr(vars, defID);
            			        state.followingStackPointer--;
            			        if (state.failed) return p;
            			        if ( state.backtracking==0 )
            			        {
            			            cases.Add(p1);
            			        }
            			    }
            			    else
            			    {
            			        if ( cnt38 >= 1 ) break;
            			        if ( state.backtracking > 0 )
            			        {
            			            state.failed = true; return p;
            			        }
            			        EarlyExitException eee38 =
            			            new EarlyExitException(38, input);
            			        throw eee38;
            			    }
            			    cnt38++;
            	        	} while (true);
            	        	
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        				p = new IndexParallel(cases);
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 6 :
            	        {
            	        	// Parallel with parameter definitions. It is read, walked and expanded
            	        	// exactly like the indexed interleave above, and its instances are
            	        	// combined into an IndexParallel.
            	        	Match(input,PARALLEL_NODE,FOLLOW_PARALLEL_NODE_in_processExpr1816); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	int cnt39 = 0;
            	        	do 
            	        	{
            	        	    int alt39 = 2;
            	        	    int LA39_0 = input.LA(1);
            	        	    
            	        	    if ( ((LA39_0 >= PARADEF_NODE && LA39_0 <= PARADEF1_NODE)) )
            	        	    {
            	        	        alt39 = 1;
            	        	    }
            	        	    
            	        	    if (alt39 == 1)
            			    {
            			        PushFollow(FOLLOW_paralDef_in_processExpr1821);
            			        paralDefinition = paralDef(vars);
            			        state.followingStackPointer--;
            			        if (state.failed) return p;
            			        if ( state.backtracking==0 )
            			        {
            			            paraDef.Add(paralDefinition);
            			        }
            			    }
            			    else
            			    {
            			        if ( cnt39 >= 1 ) break;
            			        if ( state.backtracking > 0 )
            			        {
            			            state.failed = true; return p;
            			        }
            			        EarlyExitException eee39 =
            			            new EarlyExitException(39, input);
            			        throw eee39;
            			    }
            			    cnt39++;
            	        	} while (true);
            	        	
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        				foreach (ParallelDefinition each in paraDef)
            	        					vars.Add(each.Parameter);
            	        		
            	        	}
            	        	PushFollow(FOLLOW_processExpr_in_processExpr1832);
            	        	p1 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        				//further processing
            	        				foreach (ParallelDefinition each in paraDef)
            	        				{
            	        					each.Domain.Sort();
            	        				}
            	        				
            	        				//building up variable combinations
            	        				List<List<Expression>> valuations = new List<List<Expression>>();
            	        				
            	        				foreach (int each in paraDef[0].Domain)
            	        				{
            	        					List<Expression> list = new List<Expression>(paraDef.Count);
            	        					list.Add(new IntConstant(each));
            	        					valuations.Add(list);
            	        				}
            	        				
            	        				for (int i = 1; i < paraDef.Count; i++)
            	        				{
            	        					List<List<Expression>> newvaluations = new List<List<Expression>>();
            	        					List<int> iterableVar = paraDef[i].Domain;
            	        					
            	        					for (int j = 0; j < valuations.Count; j++)
            	        					{
            	        						foreach(int eachvalue in iterableVar)
            	        						{
            	        							List<Expression> newlist = new List<Expression>(valuations[j]);
            	        							newlist.Add(new IntConstant(eachvalue));
            	        							newvaluations.Add(newlist);
            	        						}
            	        					}
            	        					
            	        					valuations = newvaluations;
            	        				}
            	        				
            	        				foreach (List<Expression> eachValuation in valuations)
            	        				{						
            	        					Dictionary<string, Expression> csttable = new Dictionary<string, Expression>();
            	        					
            	        					for (int i = 0; i < eachValuation.Count; i++)
            	        					{
            	        						Expression constExp = eachValuation[i];
            	        						constExp.BuildVars();
            								
            	        						csttable.Add(paraDef[i].Parameter, constExp);
            	        					}		
            	        					
            	        					try { 
            	        						ProcessBase newp = p1.ClearConstant(varsInit, csttable, true);
            	        						cases.Add(newp);
            	        					} catch (Exception e1) {
            	        						throw new OBLAVIK.Common.ParsingException(e1.Message, (input.Get(start_token_no) as CommonTree).Token);
            	        					}
            	        				}		
            	        				
            	        				p = new IndexParallel(cases);
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 7 :
            	        {
            	        	// Node of type 56 with one or more process children, walked in order
            	        	// and combined into an IndexInternalChoice.
            	        	Match(input,56,FOLLOW_56_in_processExpr1845); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	int cnt40 = 0;
            	        	do 
            	        	{
            	        	    int alt40 = 2;
            	        	    int LA40_0 = input.LA(1);
            	        	    
            	        	    if ( ((LA40_0 >= IF_PROCESS_NODE && LA40_0 <= CASE_PROCESS_NODE) || (LA40_0 >= INTERLEAVE_NODE && LA40_0 <= EXTERNAL_CHOICE_NODE) || (LA40_0 >= CHANNEL_IN_NODE && LA40_0 <= GUARD_NODE) || (LA40_0 >= EVENT_NODE && LA40_0 <= ATOM_NODE) || (LA40_0 >= HIDING_ALPHA_NODE && LA40_0 <= SELECTING_NODE) || LA40_0 == 49 || (LA40_0 >= 55 && LA40_0 <= 56) || LA40_0 == 59 || LA40_0 == 97 || LA40_0 == 101 || (LA40_0 >= 110 && LA40_0 <= 111)) )
            	        	    {
            	        	        alt40 = 1;
            	        	    }
            	        	    
            	        	    if (alt40 == 1)
            			    {
            			        PushFollow(FOLLOW_processExpr_in_processExpr1850);
            			        p1 = processExpr(vars, defID);
            			        state.followingStackPointer--;
            			        if (state.failed) return p;
            			        if ( state.backtracking==0 )
            			        {
            			            cases.Add(p1);
            			        }
            			    }
            			    else
            			    {
            			        if ( cnt40 >= 1 ) break;
            			        if ( state.backtracking > 0 )
            			        {
            			            state.failed = true; return p;
            			        }
            			        EarlyExitException eee40 =
            			            new EarlyExitException(40, input);
            			        throw eee40;
            			    }
            			    cnt40++;
            	        	} while (true);
            	        	
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        				p = new IndexInternalChoice(cases);
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 8 :
            	        {
            	        	// Internal choice with parameter definitions. It follows the same
            	        	// define, walk and expand steps as the indexed interleave and ends in
            	        	// an IndexInternalChoice.
            	        	Match(input,INTERNAL_CHOICE_NODE,FOLLOW_INTERNAL_CHOICE_NODE_in_processExpr1868); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	int cnt41 = 0;
            	        	do 
            	        	{
            	        	    int alt41 = 2;
            	        	    int LA41_0 = input.LA(1);
            	        	    
            	        	    if ( ((LA41_0 >= PARADEF_NODE && LA41_0 <= PARADEF1_NODE)) )
            	        	    {
            	        	        alt41 = 1;
            	        	    }
            	        	    
            	        	    if (alt41 == 1)
            			    {
            			        PushFollow(FOLLOW_paralDef_in_processExpr1873);
            			        paralDefinition = paralDef(vars);
            			        state.followingStackPointer--;
            			        if (state.failed) return p;
            			        if ( state.backtracking==0 )
            			        {
            			            paraDef.Add(paralDefinition);
            			        }
            			    }
            			    else
            			    {
            			        if ( cnt41 >= 1 ) break;
            			        if ( state.backtracking > 0 )
            			        {
            			            state.failed = true; return p;
            			        }
            			        EarlyExitException eee41 =
            			            new EarlyExitException(41, input);
            			        throw eee41;
            			    }
            			    cnt41++;
            	        	} while (true);
            	        	
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        				foreach (ParallelDefinition each in paraDef)
            	        					vars.Add(each.Parameter);
            	        		
            	        	}
            	        	PushFollow(FOLLOW_processExpr_in_processExpr1884);
            	        	p1 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        				//further processing
            	        				
            	        				foreach (ParallelDefinition each in paraDef)
            	        				{
            	        					each.Domain.Sort();
            	        				}
            	        				
            	        				//building up variable combinations
            	        				List<List<Expression>> valuations = new List<List<Expression>>();
            	        				
            	        				foreach (int each in paraDef[0].Domain)
            	        				{
            	        					List<Expression> list = new List<Expression>(paraDef.Count);
            	        					list.Add(new IntConstant(each));
            	        					valuations.Add(list);
            	        				}
            	        				
            	        				for (int i = 1; i < paraDef.Count; i++)
            	        				{
            	        					List<List<Expression>> newvaluations = new List<List<Expression>>();
            	        					List<int> iterableVar = paraDef[i].Domain;
            	        					
            	        					for (int j = 0; j < valuations.Count; j++)
            	        					{
            	        						foreach(int eachvalue in iterableVar)
            	        						{
            	        							List<Expression> newlist = new List<Expression>(valuations[j]);
            	        							newlist.Add(new IntConstant(eachvalue));
            	        							newvaluations.Add(newlist);
            	        						}
            	        					}
            	        					
            	        					valuations = newvaluations;
            	        				}
            	        				
            	        				foreach (List<Expression> eachValuation in valuations)
            	        				{						
            	        					Dictionary<string, Expression> csttable = new Dictionary<string, Expression>();
            	        					
            	        					for (int i = 0; i < eachValuation.Count; i++)
            	        					{
            	        						Expression constExp = eachValuation[i];
            	        						constExp.BuildVars();
            								
            	        						csttable.Add(paraDef[i].Parameter, constExp);
            	        					}
            	        					
            	        					try { 
            	        						ProcessBase newp = p1.ClearConstant(varsInit, csttable, true);
            	        						cases.Add(newp);
            	        					} catch (Exception e1) {
            	        						throw new OBLAVIK.Common.ParsingException(e1.Message, (input.Get(start_token_no) as CommonTree).Token);
            	        					}
            	        				}
            	        				
            	        				p = new IndexInternalChoice(cases);
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 9 :
            	        {
            	        	// If-then-else: a condition, a then-process and an optional
            	        	// else-process. The matched node is kept so a type error can point at
            	        	// it.
            	        	dontcare = (CommonTree)Match(input,IF_PROCESS_NODE,FOLLOW_IF_PROCESS_NODE_in_processExpr1897); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	PushFollow(FOLLOW_conditionalOrExpression_in_processExpr1901);
            	        	// The condition is parsed with the current vars, so it can refer to
            	        	// indexed parameters and channel input variables in scope.
            	        	e = conditionalOrExpression(vars, true);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	PushFollow(FOLLOW_processExpr_in_processExpr1906);
            	        	p1 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	int alt42 = 2;
            	        	int LA42_0 = input.LA(1);
            	        	
            	        	// A process-starting node after the then-branch is the else-branch;
            	        	// otherwise p2 stays null.
            	        	if ( ((LA42_0 >= IF_PROCESS_NODE && LA42_0 <= CASE_PROCESS_NODE) || (LA42_0 >= INTERLEAVE_NODE && LA42_0 <= EXTERNAL_CHOICE_NODE) || (LA42_0 >= CHANNEL_IN_NODE && LA42_0 <= GUARD_NODE) || (LA42_0 >= EVENT_NODE && LA42_0 <= ATOM_NODE) || (LA42_0 >= HIDING_ALPHA_NODE && LA42_0 <= SELECTING_NODE) || LA42_0 == 49 || (LA42_0 >= 55 && LA42_0 <= 56) || LA42_0 == 59 || LA42_0 == 97 || LA42_0 == 101 || (LA42_0 >= 110 && LA42_0 <= 111)) )
            	        	{
            	        	    alt42 = 1;
            	        	}
            	        	switch (alt42) 
            	        	{
            	        	    case 1 :
            	        	        {
            	        	        	PushFollow(FOLLOW_processExpr_in_processExpr1913);
            	        	        	p2 = processExpr(vars, defID);
            	        	        	state.followingStackPointer--;
            	        	        	if (state.failed) return p;
            	        	        
            	        	        }
            	        	        break;
            	        	
            	        	}
            	        	
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		// Rejects a condition that is not boolean and reports it at the if
            	        		// node; BuildVars then prepares the condition's variable set.
            	        		TestIsBooleanExpression(e, dontcare.Token, "in if expression"); e.BuildVars();
            	        		conditions.Add(e);
            	        		cases.Add(p1);
            	        		// A missing else-branch becomes Skip.
            	        		if (p2 != null) p = new ConditionalChoice(p1, p2, e); else p = new ConditionalChoice(p1, new Skip(), e); 
            	        	}
            	        
            	        }
            	        break;
            	    case 10 :
            	        {
            	        	// Node of type 55 with one or more process children, walked in order
            	        	// and combined into an IndexExternalChoice.
            	        	Match(input,55,FOLLOW_55_in_processExpr1929); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	int cnt43 = 0;
            	        	do 
            	        	{
            	        	    int alt43 = 2;
            	        	    int LA43_0 = input.LA(1);
            	        	    
            	        	    if ( ((LA43_0 >= IF_PROCESS_NODE && LA43_0 <= CASE_PROCESS_NODE) || (LA43_0 >= INTERLEAVE_NODE && LA43_0 <= EXTERNAL_CHOICE_NODE) || (LA43_0 >= CHANNEL_IN_NODE && LA43_0 <= GUARD_NODE) || (LA43_0 >= EVENT_NODE && LA43_0 <= ATOM_NODE) || (LA43_0 >= HIDING_ALPHA_NODE && LA43_0 <= SELECTING_NODE) || LA43_0 == 49 || (LA43_0 >= 55 && LA43_0 <= 56) || LA43_0 == 59 || LA43_0 == 97 || LA43_0 == 101 || (LA43_0 >= 110 && LA43_0 <= 111)) )
            	        	    {
            	        	        alt43 = 1;
            	        	    }
            	        	    
            	        	    if (alt43 == 1)
            			    {
            			        PushFollow(FOLLOW_processExpr_in_processExpr1934);
            			        p1 = processExpr(vars, defID);
            			        state.followingStackPointer--;
            			        if (state.failed) return p;
            			        if ( state.backtracking==0 )
            			        {
            			            cases.Add(p1);
            			        }
            			    }
            			    else
            			    {
            			        if ( cnt43 >= 1 ) break;
            			        if ( state.backtracking > 0 )
            			        {
            			            state.failed = true; return p;
            			        }
            			        EarlyExitException eee43 =
            			            new EarlyExitException(43, input);
            			        throw eee43;
            			    }
            			    cnt43++;
            	        	} while (true);
            	        	
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        					p = new IndexExternalChoice(cases);
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 11 :
            	        {
            	        	// External choice with parameter definitions, expanded like the
            	        	// indexed interleave into an IndexExternalChoice.
            	        	Match(input,EXTERNAL_CHOICE_NODE,FOLLOW_EXTERNAL_CHOICE_NODE_in_processExpr1952); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	int cnt44 = 0;
            	        	do 
            	        	{
            	        	    int alt44 = 2;
            	        	    int LA44_0 = input.LA(1);
            	        	    
            	        	    if ( ((LA44_0 >= PARADEF_NODE && LA44_0 <= PARADEF1_NODE)) )
            	        	    {
            	        	        alt44 = 1;
            	        	    }
            	        	    
            	        	    if (alt44 == 1)
            			    {
            			        PushFollow(FOLLOW_paralDef_in_processExpr1957);
            			        paralDefinition = paralDef(vars);
            			        state.followingStackPointer--;
            			        if (state.failed) return p;
            			        if ( state.backtracking==0 )
            			        {
            			            paraDef.Add(paralDefinition);
            			        }
            			    }
            			    else
            			    {
            			        if ( cnt44 >= 1 ) break;
            			        if ( state.backtracking > 0 )
            			        {
            			            state.failed = true; return p;
            			        }
            			        EarlyExitException eee44 =
            			            new EarlyExitException(44, input);
            			        throw eee44;
            			    }
            			    cnt44++;
            	        	} while (true);
            	        	
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        				foreach (ParallelDefinition each in paraDef)
            	        					vars.Add(each.Parameter);
            	        		
            	        	}
            	        	PushFollow(FOLLOW_processExpr_in_processExpr1968);
            	        	p1 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        				//further processing
            	        				
            	        				foreach (ParallelDefinition each in paraDef)
            	        				{
            	        					each.Domain.Sort();
            	        				}
            	        				
            	        				//building up variable combinations
            	        				List<List<Expression>> valuations = new List<List<Expression>>();
            	        				
            	        				foreach (int each in paraDef[0].Domain)
            	        				{
            	        					List<Expression> list = new List<Expression>(paraDef.Count);
            	        					list.Add(new IntConstant(each));
            	        					valuations.Add(list);
            	        				}
            	        				
            	        				for (int i = 1; i < paraDef.Count; i++)
            	        				{
            	        					List<List<Expression>> newvaluations = new List<List<Expression>>();
            	        					List<int> iterableVar = paraDef[i].Domain;
            	        					
            	        					for (int j = 0; j < valuations.Count; j++)
            	        					{
            	        						foreach(int eachvalue in iterableVar)
            	        						{
            	        							List<Expression> newlist = new List<Expression>(valuations[j]);
            	        							newlist.Add(new IntConstant(eachvalue));
            	        							newvaluations.Add(newlist);
            	        						}
            	        					}
            	        					
            	        					valuations = newvaluations;
            	        				}
            	        				
            	        				foreach (List<Expression> eachValuation in valuations)
            	        				{						
            	        					Dictionary<string, Expression> csttable = new Dictionary<string, Expression>();
            	        					
            	        					for (int i = 0; i < eachValuation.Count; i++)
            	        					{
            	        						Expression constExp = eachValuation[i];
            	        						constExp.BuildVars();
            								
            	        						csttable.Add(paraDef[i].Parameter, constExp);
            	        					}
            	        					
            	        					try { 
            	        						ProcessBase newp = p1.ClearConstant(varsInit, csttable, true);
            	        						cases.Add(newp);
            	        					} catch (Exception e1) {
            	        						throw new OBLAVIK.Common.ParsingException(e1.Message, (input.Get(start_token_no) as CommonTree).Token);
            	        					}
            	        				}
            	        				
            	        				p = new IndexExternalChoice(cases);
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 12 :
            	        {
            	        	// Node of type 101 with exactly two process children, passed to
            	        	// Interrupt in child order.
            	        	Match(input,101,FOLLOW_101_in_processExpr1978); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	PushFollow(FOLLOW_processExpr_in_processExpr1982);
            	        	p1 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	PushFollow(FOLLOW_processExpr_in_processExpr1988);
            	        	p2 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        					p = new Interrupt(p1, p2);
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 13 :
            	        {
            	        	// Hiding: one process followed by one or more event names, each read
            	        	// by eventName with the current vars and defID and collected into
            	        	// alpha.
            	        	Match(input,HIDING_ALPHA_NODE,FOLLOW_HIDING_ALPHA_NODE_in_processExpr1998); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	PushFollow(FOLLOW_processExpr_in_processExpr2002);
            	        	p1 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	int cnt45 = 0;
            	        	do 
            	        	{
            	        	    int alt45 = 2;
            	        	    int LA45_0 = input.LA(1);
            	        	    
            	        	    if ( (LA45_0 == EVENT_NAME_NODE) )
            	        	    {
            	        	        alt45 = 1;
            	        	    }
            	        	    
            	        	    if (alt45 == 1)
            			    {
            			        PushFollow(FOLLOW_eventName_in_processExpr2008);
            			        ep = eventName(vars, true, defID);
            			        state.followingStackPointer--;
            			        if (state.failed) return p;
            			        if ( state.backtracking==0 )
            			        {
            			            alpha.Add(ep);
            			        }
            			    }
            			    else
            			    {
            			        if ( cnt45 >= 1 ) break;
            			        if ( state.backtracking > 0 )
            			        {
            			            state.failed = true; return p;
            			        }
            			        EarlyExitException eee45 =
            			            new EarlyExitException(45, input);
            			        throw eee45;
            			    }
            			    cnt45++;
            	        	} while (true);
            	        	
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        					p = new Hiding(p1, alpha);
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 14 :
            	        {
            	        	// Same structure as hiding, producing a Selecting over the collected
            	        	// events.
            	        	Match(input,SELECTING_NODE,FOLLOW_SELECTING_NODE_in_processExpr2022); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	PushFollow(FOLLOW_processExpr_in_processExpr2026);
            	        	p1 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	int cnt46 = 0;
            	        	do 
            	        	{
            	        	    int alt46 = 2;
            	        	    int LA46_0 = input.LA(1);
            	        	    
            	        	    if ( (LA46_0 == EVENT_NAME_NODE) )
            	        	    {
            	        	        alt46 = 1;
            	        	    }
            	        	    
            	        	    if (alt46 == 1)
            			    {
            			        PushFollow(FOLLOW_eventName_in_processExpr2032);
            			        ep = eventName(vars, true, defID);
            			        state.followingStackPointer--;
            			        if (state.failed) return p;
            			        if ( state.backtracking==0 )
            			        {
            			            alpha.Add(ep);
            			        }
            			    }
            			    else
            			    {
            			        if ( cnt46 >= 1 ) break;
            			        if ( state.backtracking > 0 )
            			        {
            			            state.failed = true; return p;
            			        }
            			        EarlyExitException eee46 =
            			            new EarlyExitException(46, input);
            			        throw eee46;
            			    }
            			    cnt46++;
            	        	} while (true);
            	        	
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        					p = new Selecting(p1, alpha);
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 15 :
            	        {
            	        	// Node of type 49 with exactly two process children, passed to
            	        	// Sequence in child order.
            	        	Match(input,49,FOLLOW_49_in_processExpr2046); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	PushFollow(FOLLOW_processExpr_in_processExpr2050);
            	        	p1 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	PushFollow(FOLLOW_processExpr_in_processExpr2056);
            	        	p2 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        				p = new Sequence(p1, p2);
            	        			
            	        	}
            	        
            	        }
            	        break;
            	    case 16 :
            	        {
            	        	// Guard: a condition and the guarded process. The node is kept to
            	        	// locate a type error.
            	        	dontcare2 = (CommonTree)Match(input,GUARD_NODE,FOLLOW_GUARD_NODE_in_processExpr2066); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	PushFollow(FOLLOW_conditionalOrExpression_in_processExpr2070);
            	        	exp = conditionalOrExpression(vars, true);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	PushFollow(FOLLOW_processExpr_in_processExpr2075);
            	        	p1 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		// Same boolean check as the if shape, reported against the guard
            	        		// node.
            	        		TestIsBooleanExpression(exp, dontcare2.Token, "in guard expression"); exp.BuildVars(); 
            	        		p = new GuardProcess(p1, exp);
            	        	}
            	        
            	        }
            	        break;
            	    case 17 :
            	        {
            	        	// Channel output: channel name, the expression sent, the continuation
            	        	// process, and an optional trailing ID used as a fairness tag.
            	        	Match(input,CHANNEL_OUT_NODE,FOLLOW_CHANNEL_OUT_NODE_in_processExpr2087); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	id = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2091); if (state.failed) return p;
            	        	PushFollow(FOLLOW_expression_in_processExpr2095);
            	        	exp = expression(vars, true);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	PushFollow(FOLLOW_processExpr_in_processExpr2100);
            	        	p1 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	int alt47 = 2;
            	        	int LA47_0 = input.LA(1);
            	        	
            	        	// An ID after the continuation is the fairness tag; any other node
            	        	// means there is none and dontcare3 stays null.
            	        	if ( (LA47_0 == ID) )
            	        	{
            	        	    alt47 = 1;
            	        	}
            	        	switch (alt47) 
            	        	{
            	        	    case 1 :
            	        	        {
            	        	        	dontcare3 = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2105); if (state.failed) return p;
            	        	        
            	        	        }
            	        	        break;
            	        	
            	        	}
            	        	
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        			CheckChannelDeclared(id.Token);
            	        			if (dontcare3 != null)
            	        			{
            	        				// Any tagged channel, input or output, sets
            	        				// Spec.HasFairEvent.
            	        				Spec.HasFairEvent = true;
            	        				exp.BuildVars();
            	        				
            	        				// The tag text maps "sl" to StrongLive, "sf" to StrongFair
            	        				// and "wf" to WeakFair; any other text keeps WeakLive. An
            	        				// untagged channel uses EventType.none instead.
            	        				OBLAVIK.ModelChecking.EventType et = OBLAVIK.ModelChecking.EventType.WeakLive;
            	        				if (dontcare3.Text == "sl")
            	        				{	et = OBLAVIK.ModelChecking.EventType.StrongLive;	}
            	        				else if (dontcare3.Text == "sf")
            	        				{	et = OBLAVIK.ModelChecking.EventType.StrongFair;	}
            	        				else if (dontcare3.Text == "wf")
            	        				{	et = OBLAVIK.ModelChecking.EventType.WeakFair;	}
            	        				
            	        				p = new Channel(id.Text, et, exp, p1);
            	        				// The new channel is added to channelList under its name
            	        				// token.
            	        				channelList.Add(id.Token, p as Channel);
            	        			}
            	        			else
            	        			{
            	        				exp.BuildVars();
            	        				p = new Channel(id.Text, OBLAVIK.ModelChecking.EventType.none, exp, p1);
            	        				channelList.Add(id.Token, p as Channel);
            	        			}
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 18 :
            	        {
            	        	// Channel input: channel name, a variable that receives the value, the
            	        	// continuation, and an optional fairness tag.
            	        	Match(input,CHANNEL_IN_NODE,FOLLOW_CHANNEL_IN_NODE_in_processExpr2116); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	id = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2120); if (state.failed) return p;
            	        	var = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2125); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        					// The receiving variable may not reuse a name already
            	        					// in vars or a global variable name. Either clash
            	        					// stops the walk with an error on the variable's
            	        					// token.
            	        					if (vars.Contains(var.Text))
            	        						throw new OBLAVIK.Common.ParsingException("Channel variable " + var.Text + " is used as a procasss parameter already. Please choose other names!", var.Token); 
            	        					foreach (IToken each in GlobalVarNames)
            	        						if (each.Text == var.Text)
            	        							throw new OBLAVIK.Common.ParsingException("Channel variable " + var.Text + " is used a global variable already. Please choose other names!", var.Token);
            	        					// The variable is added before the continuation is
            	        					// walked, so the continuation can use it.
            	        					vars.Add(var.Text);
            	        		
            	        	}
            	        	PushFollow(FOLLOW_processExpr_in_processExpr2137);
            	        	p1 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        					// Removes it after the continuation. The check above
            	        					// ensures it was absent before, so this removes
            	        					// exactly the entry added here.
            	        					vars.Remove(var.Text);
            	        		
            	        	}
            	        	int alt48 = 2;
            	        	int LA48_0 = input.LA(1);
            	        	
            	        	if ( (LA48_0 == ID) )
            	        	{
            	        	    alt48 = 1;
            	        	}
            	        	switch (alt48) 
            	        	{
            	        	    case 1 :
            	        	        {
            	        	        	dontcare4 = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2150); if (state.failed) return p;
            	        	        
            	        	        }
            	        	        break;
            	        	
            	        	}
            	        	
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        		CheckChannelDeclared(id.Token);
            	        		if (dontcare4 != null) 
            	        		{
            	        			
            	        			Spec.HasFairEvent = true;
            	        			OBLAVIK.ModelChecking.EventType et = OBLAVIK.ModelChecking.EventType.WeakLive;
            	        			if (dontcare4.Text == "sl")
            	        			{	et = OBLAVIK.ModelChecking.EventType.StrongLive;	}
            	        			else if (dontcare4.Text == "sf")
            	        			{	et = OBLAVIK.ModelChecking.EventType.StrongFair;	}
            	        			else if (dontcare4.Text == "wf")
            	        			{	et = OBLAVIK.ModelChecking.EventType.WeakFair;	}
            	        			
            	        			// Input channels carry the variable name where output channels
            	        			// carry an expression; the fairness mapping is the same.
            	        			p = new Channel(id.Text, et, var.Text, p1);
            	        			channelList.Add(id.Token, p as Channel);
            	        		}
            	        		else
            	        		{
            	        			p = new Channel(id.Text, OBLAVIK.ModelChecking.EventType.none, var.Text, p1);
            	        			channelList.Add(id.Token, p as Channel);
            	        		}
            	        	}
            	        
            	        }
            	        break;
            	    case 19 :
            	        {
            	        	// Event prefix: the event, the continuation process, and an optional
            	        	// block attached to the event.
            	        	Match(input,EVENT_NODE,FOLLOW_EVENT_NODE_in_processExpr2167); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	PushFollow(FOLLOW_eventM_in_processExpr2171);
            	        	ep = eventM(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	PushFollow(FOLLOW_processExpr_in_processExpr2176);
            	        	p1 = processExpr(vars, defID);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return p;
            	        	int alt49 = 2;
            	        	int LA49_0 = input.LA(1);
            	        	
            	        	// A next node of type 6 starts the optional block; anything else means
            	        	// no block, and pb stays null.
            	        	if ( (LA49_0 == 6) )
            	        	{
            	        	    alt49 = 1;
            	        	}
            	        	switch (alt49) 
            	        	{
            	        	    case 1 :
            	        	        {
            	        	        	PushFollow(FOLLOW_block_in_processExpr2181);
            	        	        	pb = block(vars);
            	        	        	state.followingStackPointer--;
            	        	        	if (state.failed) return p;
            	        	        
            	        	        }
            	        	        break;
            	        	
            	        	}
            	        	
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		// An event that carries a block may not share its base name with
            	        		// any event in the alphabet recorded for defID. The check runs
            	        		// only when such an entry exists, and the first match throws.
            	        		if (pb != null) 
            	        		{ 
            	        			pb.BuildVars(); 
            	        			
            	        			if (OBLAVIK.ModelChecking.ModelChecking.Specification.AlphaDatabase.ContainsKey(defID))
            	        			{
            	        				EventCollection eventscoll = OBLAVIK.ModelChecking.ModelChecking.Specification.AlphaDatabase[defID];
            	        				foreach (Event eachevent in eventscoll)
            	        				{
            	        					if (eachevent.BaseName == ep.BaseName)
            	        					{
            	        						// The error is located at the last token in
            	        						// eventsTokens.
            	        						throw new OBLAVIK.Common.ParsingException("Event " + ep.BaseName + " in process " + defID + " has assignment. It can not be used as an alphabet event for process " + defID + ".", eventsTokens[eventsTokens.Count-1]);
            	        					}
            	        				}
            	        			}
            	        		}
            	        			
            	        		// pb is null here when there was no block.
            	        		p = new EventPrefix(ep, pb, p1);
            	        	}
            	        
            	        }
            	        break;
            	    case 20 :
            	        {
            	        	// Process reference: a definition name followed by zero or more
            	        	// argument expressions.
            	        	Match(input,ATOM_NODE,FOLLOW_ATOM_NODE_in_processExpr2195); if (state.failed) return p;
            	        	
            	        	Match(input, Token.DOWN, null); if (state.failed) return p;
            	        	id = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2197); if (state.failed) return p;
            	        	do 
            	        	{
            	        	    int alt50 = 2;
            	        	    int LA50_0 = input.LA(1);
            	        	    
            	        	    // Tests whether the next node can start an argument expression;
            	        	    // when it cannot, the argument list ends.
            	        	    if ( ((LA50_0 >= 8 && LA50_0 <= 9) || LA50_0 == 35 || LA50_0 == 40 || LA50_0 == 44 || (LA50_0 >= 57 && LA50_0 <= 59) || (LA50_0 >= 76 && LA50_0 <= 78) || (LA50_0 >= 80 && LA50_0 <= 89) || LA50_0 == 113) )
            	        	    {
            	        	        alt50 = 1;
            	        	    }
            	        	    
            	        	    // No count is kept, so zero arguments is valid and this loop never
            	        	    // raises an EarlyExitException.
            	        	    if (alt50 != 1) break;
            			    
            			    PushFollow(FOLLOW_expression_in_processExpr2212);
            			    exp = expression(vars, true);
            			    state.followingStackPointer--;
            			    if (state.failed) return p;
            			    if ( state.backtracking==0 )
            			    {
            			        
            			        			exp.BuildVars();
            			        			conditions.Add(exp);
            			        			// Rejects any argument whose variables include a
            			        			// global constant's name, reporting at the reference's
            			        			// name token. Example: with a global constant N, the
            			        			// argument N+1 is refused.
            			        			if (exp.Vars.Count > 0)
            			        			{
            			        				foreach (string variable in exp.Vars)
            			        				{
            			        					foreach (IToken each in GlobalConstNames)
            			        					{
            			        						if (each.Text == variable)
            			        						{	throw new OBLAVIK.Common.ParsingException("The constant '" + variable + "' can not be used as parameter for process " + (id.Text) + ".", id.Token);	}
            			        					}
            			        				}
            			        			}
            			        		
            			    }
            	        	} while (true);
            	        	
            	        	Match(input, Token.UP, null); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		
            	        				// The reference goes into dlist and its name token into
            	        				// dtokens in the same step, so the two lists stay
            	        				// index-aligned.
            	        				p = new DefinitionRef(id.Text, conditions.ToArray());
            	        				dlist.Add(p as DefinitionRef);
            	        				dtokens.Add(id.Token);
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 21 :
            	        {
            	        	// Leaf node of type 110, which becomes Skip. It has no children, so
            	        	// there is no DOWN or UP.
            	        	Match(input,110,FOLLOW_110_in_processExpr2237); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		p = new Skip();
            	        	}
            	        
            	        }
            	        break;
            	    case 22 :
            	        {
            	        	// Leaf node of type 111, which becomes Stop.
            	        	Match(input,111,FOLLOW_111_in_processExpr2246); if (state.failed) return p;
            	        	if ( state.backtracking==0 )
            	        	{
            	        		p = new Stop();
            	        	}
            	        
            	        }
            	        break;
            	
            	}
                   
            }
            catch (RecognitionException ex)
            {
                // Any recognition failure, including an EarlyExitException from a loop above,
                // first calls Spec.ClearDatabase and is then rethrown as a ParsingException with a
                // readable message and the offending token.
                Spec.ClearDatabase();
                string errorMessage = GetErrorMessage(ex, tokenNames);
                throw new OBLAVIK.Common.ParsingException(errorMessage, ex.Token); 
            }
			 finally 
    		{
            	// During backtracking, records this attempt at its start position so a repeat
            	// attempt is answered by AlreadyParsedRule. It runs on success and on the early
            	// failure returns alike.
            	if ( state.backtracking > 0 ) 
    			{
    				Memoize(input, INTERLEAVE_NODE, start_token_no);
    			}
            }
            // During backtracking no action runs, so p is null here even after a successful match.
            return p;
        }
    }

}
