/*
 * Walks one process-expression subtree of the parsed tree and builds the matching ProcessBase
 * object: a case, interleave, conditional, external choice, sequence, channel event, assignment,
 * service step, guard, definition reference, Skip or Stop. processExpr reads the type of the next
 * node to choose an alternative. It then matches that node's children in order and recurses into
 * itself for nested bodies, and into expression, conditionalOrExpression, paralDef and
 * caseExprCondition for the other parts. Objects are built only when the shared parser state is
 * not backtracking; speculative passes just consume nodes, signal failure through state.failed,
 * and memoize the outcome by start position. The indexed interleave and indexed external choice
 * expand their body once for each combination of index values, and recognition errors are rethrown
 * as ParsingException after clearing Spec's database.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.Common.Classes.Expressions.Library;
using OBLAVIK.Common.Classes.TypeChecking;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.DataStructure;
using System.Linq;


namespace OBLAVIK.ModelChecking.CSP
{
    public partial class WSTreeWalker :  Antlr.Runtime.Tree.TreeParser
    {
        /// <summary>
        /// varsInit lists the variable names visible to the body and is copied before anything is
        /// added, so the caller's list is never extended. defID is only passed on to nested calls
        /// and to caseExprCondition. The result is null whenever no build step runs, for example
        /// during backtracking.
        /// </summary>
        public ProcessBase processExpr(List<string> varsInit, string defID)
		{
			// Stays null until a build block assigns it, so every early return on failure or while
			// backtracking yields null.
			ProcessBase p = null;

			// Start index of this subtree in the node stream. The finally block memoizes under it,
			// and expansion errors in the indexed cases report the token found at this index.
			int position = input.Index();

			// Holders for matched nodes, reused with different meanings across alternatives. For
			// example, va holds an optional ID in the channel cases but the GUARD node itself in
			// the guard case.
			CommonTree x = null;
			CommonTree y = null;
			CommonTree a = null;
			CommonTree e = null;
			CommonTree f = null;
			CommonTree g = null;
			CommonTree i = null;
			CommonTree va = null;

			ProcessBase p1 = null;
			ProcessBase p2 = null;
			ParallelDefinition pd;			

			OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression ex = null;
			ProcessBase pro = null;
			Expression ce = null;

			// Per-call lists, so each recursion level has its own. processes holds child or
			// expanded processes. conditions holds case conditions or argument expressions,
			// depending on the alternative.
			List<ProcessBase> processes = new List<ProcessBase>(16);
			List<Expression> conditions = new List<Expression>();

			List<ParallelDefinition> pds = new List<ParallelDefinition>(); 
			// The indexed alternatives add their index parameter names to this copy so that the
			// nested body can refer to them. The copy constructor throws if varsInit is null.
			List<string> realVarsInit = new List<string>(varsInit);
			// Parameter names for the SERVICE_INVOKING and SERVICE_INVOKED alternatives.
			List<string> serviceParams = new List<string>();



			try
			{
                #region processExpr
				// While backtracking, a subtree already tried at this position is not walked
				// again. AlreadyParsedRule either marks the earlier failure or moves the input
				// past the earlier success, and the method returns null.
				if ( (state.backtracking > 0) && AlreadyParsedRule(input, EVENT_NAME_NODE) )
				{
					return p;
				}

				// The alternative is chosen from the next node type alone. The initial 32 is
				// overwritten by every matching case, and the default case leaves before alt31 is
				// read.
				int alt31 = 32;
				switch ( input.LA(1) ) 
				{
				case CASE_PROCESS_NODE:
					{
					alt31 = 1;
					}
					break;
				case T__91:
					{
					alt31 = 2;
					}
					break;
				case INTERLEAVE_NODE:
					{
					alt31 = 3;
					}
					break;
				case IF_PROCESS_NODE:
					{
					alt31 = 4;
					}
					break;
				case T__60:
					{
					alt31 = 5;
					}
					break;
				case EXTERNAL_CHOICE_NODE:
					{
					alt31 = 6;
					}
					break;
				case T__52:
					{
					alt31 = 7;
					}
					break;
				case CHANNEL_OUT_NODE:
					{
					alt31 = 8;
					}
					break;
				case CHANNEL_IN_NODE:
					{
					alt31 = 9;
					}
					break;
				case ASSIGNMENT_EXP_NODE:
					{
					alt31 = 10;
					}
					break;
				case CHANNEL_COMMUNICATE_NODE:
					{
					alt31 = 11;
					}
					break;
				case SERVICE_INVOCATION_NODE:
					{
					alt31 = 12;
					}
					break;
				case GUARD_NODE:
					{
					alt31 = 13;
					}
					break;
				case SERVICE_INVOKING_NODE:
					{
					alt31 = 14;
					}
					break;
				case SERVICE_INVOKED_NODE:
					{
					alt31 = 15;
					}
					break;
				case ATOM_NODE:
					{
					alt31 = 16;
					}
					break;
				case T__98:
					{
					alt31 = 17;
					}
					break;
				case T__99:
					{
					alt31 = 18;
					}
					break;
				default:
					// An unknown node type is a soft failure while backtracking, so an enclosing
					// speculative attempt can try something else. Otherwise it is a
					// NoViableAltException, which the catch below turns into a ParsingException.
					if ( state.backtracking > 0 ) {state.failed = true; return p;}
					NoViableAltException nvae_d31s0 =
						new NoViableAltException("", STRING, 0, input);

					throw nvae_d31s0;
				}

				// Each case matches its root node, steps DOWN into the children, matches them in
				// order, and steps UP. Only then does it build the process, so children always
				// exist before their parent is built.
				switch (alt31) 
				{

				case 1:
					// Lexture.g:67:3: ^( CASE_PROCESS (c+= caseExprCondition)+ (p1= processExpr[$varsInit,$defID] )? )
					{
					// Case process: one or more case conditions, then an optional default process.
					Match(input,CASE_PROCESS_NODE,FOLLOW_CASE_PROCESS_NODE_in_processExpr1664); if (state.failed) return p;

					// DOWN and UP mark entry into and exit from a node's children. Matching them
					// keeps the walker aligned with the tree shape.
					Match(input, Token.DOWN, null); if (state.failed) return p;
					// Lexture.g:68:8: (c+= caseExprCondition[$varsInit] )+
					int cnt28 = 0;
					// caseExprCondition receives the shared processes and conditions lists. The
					// role loop below reads conditions by each process's position, so conditions
					// must hold at least as many entries as processes.
					while (true) 
					{
					    int alt28 = 2;
					    int LA28_0 = input.LA(1);

					    if ( (LA28_0 == CASE_PROCESS_CONDITION_NODE) )
					    {
					        alt28 = 1;
					    }


					    if (alt28 == 1) 
						{
							// Lexture.g:68:10: c+= caseExprCondition[$varsInit]
							PushFollow(FOLLOW_caseExprCondition_in_processExpr1667);

							caseExprCondition(realVarsInit,processes,conditions,defID);
							// Each PushFollow is balanced by decrementing followingStackPointer
							// right after the call, before the failure check.
							state.followingStackPointer--;
							if (state.failed) return p;
						}
						else
						{
							// The loop ends once at least one condition has been read. Zero
							// conditions cause a soft failure while backtracking and an
							// EarlyExitException otherwise.
							if ( cnt28 >= 1 ) break;
							if ( state.backtracking > 0 ) {state.failed = true; return p;}
							EarlyExitException eee =
								new EarlyExitException(PARADEF_NODE, input);
							throw eee;
						}
						cnt28++;
					}

					// Lexture.g:69:8: (p1= processExpr[$varsInit,$defID] )?
					int alt29 = 2;
					int LA29_0 = input.LA(1);

					// True when the next node type is one that can start a nested process
					// expression; only then is the optional default branch parsed.
					if ( ((LA29_0 >= IF_PROCESS_NODE && LA29_0 <= CASE_PROCESS_NODE) || (LA29_0 >= INTERLEAVE_NODE && LA29_0 <= EXTERNAL_CHOICE_NODE) || (LA29_0 >= CHANNEL_IN_NODE && LA29_0 <= GUARD_NODE) || LA29_0 == ATOM_NODE || LA29_0 == ASSIGNMENT_EXP_NODE || LA29_0 == SERVICE_INVOCATION_NODE || (LA29_0 >= SERVICE_INVOKING_NODE && LA29_0 <= SERVICE_INVOKED_NODE) || LA29_0 == 52 || LA29_0 == 60 || LA29_0 == 91 || (LA29_0 >= 98 && LA29_0 <= 99)) )
					{
					    alt29 = 1;
					}
					switch (alt29) 
					{
					    case 1:
					        // Lexture.g:69:9: p1= processExpr[$varsInit,$defID]
					        {
					            PushFollow(FOLLOW_processExpr_in_processExpr1674);
					            p1 = processExpr(realVarsInit,defID);
					            state.followingStackPointer--;
					            if (state.failed) return p;

					        }
					        break;

					}


					Match(input, Token.UP, null); if (state.failed) return p;

					// Building happens only outside backtracking, so speculative passes create no
					// process objects.
					if ( state.backtracking == 0 )
					{
					   
					
							// A default branch becomes a final entry with the constant condition
							// true, at the same index as its process. Example: two conditions plus
							// a default give three processes and three conditions, the last being
							// true.
							if (p1 != null)
							{
								conditions.Add(new BoolConstant(true));
								processes.Add(p1);
							}

							// One role name per branch, derived from that branch's condition by
							// GetRoleName.
							string[] roles = new string[processes.Count];
							for (int index = 0; index < processes.Count; index++)
							    roles[index] = GetRoleName(conditions[index]);

							// Branches keep their parse order, with any default last.
							p = new CaseProcess(processes.ToArray(), conditions.ToArray(), roles);
					
					}

					}
					break;
				case 2:
					{
					// One or more nested process expressions under a T__91 node, gathered in parse
					// order and combined by IndexInterleave with a null second argument.
					Match(input,T__91,FOLLOW_91_in_processExpr1686); if (state.failed) return p;

					Match(input, Token.DOWN, null); if (state.failed) return p;
					// Lexture.g:79:18: (p1= processExpr[$varsInit,$defID] )+
					int cnt30 = 0;
					while (true) 
					{
					    int alt30 = 2;
					    int LA30_0 = input.LA(1);

					    // Same start-of-process test as the case default branch; the loop stops at
					    // the first node that fails it, which should be the UP marker.
					    if ( ((LA30_0 >= IF_PROCESS_NODE && LA30_0 <= CASE_PROCESS_NODE) || (LA30_0 >= INTERLEAVE_NODE && LA30_0 <= EXTERNAL_CHOICE_NODE) || (LA30_0 >= CHANNEL_IN_NODE && LA30_0 <= GUARD_NODE) || LA30_0 == ATOM_NODE || LA30_0 == ASSIGNMENT_EXP_NODE || LA30_0 == SERVICE_INVOCATION_NODE || (LA30_0 >= SERVICE_INVOKING_NODE && LA30_0 <= SERVICE_INVOKED_NODE) || LA30_0 == 52 || LA30_0 == 60 || LA30_0 == 91 || (LA30_0 >= 98 && LA30_0 <= 99)) )
					    {
					        alt30 = 1;
					    }


					    if (alt30 == 1) 
						{
							// Lexture.g:79:20: p1= processExpr[$varsInit,$defID]
							PushFollow(FOLLOW_processExpr_in_processExpr1691);
							p1 = processExpr(realVarsInit,defID);
							state.followingStackPointer--;
							if (state.failed) return p;
							if ( state.backtracking == 0 ) processes.Add( p1 );
						}
						else
						{
							if ( cnt30 >= 1 ) break;
							if ( state.backtracking > 0 ) {state.failed = true; return p;}
							EarlyExitException eee =
								new EarlyExitException(EVENT_NODE, input);
							throw eee;
						}
						cnt30++;
					}


					Match(input, Token.UP, null); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{
					    p = new IndexInterleave(processes, null);                        
					}

					}
					break;
				case 3:
					// Lexture.g:85:3: ^( INTERLEAVE (pd= paralDef[$varsInit] )+ p1= processExpr[$varsInit,$defID] )
					{
					// Indexed interleave: one or more paralDef index definitions, then a single
					// body that is instantiated once for each combination of index values.
					Match(input,INTERLEAVE_NODE,FOLLOW_INTERLEAVE_NODE_in_processExpr1708); if (state.failed) return p;

					Match(input, Token.DOWN, null); if (state.failed) return p;
					// Lexture.g:85:18: (pd= paralDef[$varsInit] )+
					int cnt32 = 0;
					while (true) 
					{
					    int alt32 = 2;
					    int LA32_0 = input.LA(1);

					    if ( ((LA32_0 >= PARADEF_NODE && LA32_0 <= PARADEF1_NODE)) )
					    {
					        alt32 = 1;
					    }


					    if (alt32 == 1) 
						{
							// Lexture.g:85:20: pd= paralDef[$varsInit]
							PushFollow(FOLLOW_paralDef_in_processExpr1713);
							// paralDef is given realVarsInit before this node's index names are
							// added to it.
							pd = paralDef(realVarsInit);
							state.followingStackPointer--;
							if (state.failed) return p;
							if ( state.backtracking == 0 ) pds.Add( pd );
						}
						else
						{
							if ( cnt32 >= 1 ) break;
							if ( state.backtracking > 0 ) {state.failed = true; return p;}
							EarlyExitException eee =
								new EarlyExitException(27, input);
							throw eee;
						}
						cnt32++;
					}


					// Index parameters join realVarsInit after every paralDef call but before the
					// body is parsed, so the body can name them.
					if ( state.backtracking == 0 )
					{
						foreach (ParallelDefinition def in pds)
						     realVarsInit.Add(def.Parameter);
					}

					// Lexture.g:89:9: p1= processExpr[$varsInit,$defID]
					{
					    PushFollow(FOLLOW_processExpr_in_processExpr1724);
					    // The body is parsed once, with the index names treated as variables;
					    // concrete values are substituted after the UP marker.
					    p1 = processExpr(realVarsInit,defID);
					    state.followingStackPointer--;
					    if (state.failed) return p;

					}

					Match(input, Token.UP, null); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{
					     // Each domain list is sorted in place on its ParallelDefinition, which
					     // fixes the order of the expanded processes.
					     foreach (ParallelDefinition def in pds)
						     def.Domain.Sort(); 

						 //merge all index domain
						 List<List<Expression>> mergedValue = new List<List<Expression>>();

						 // Seed the Cartesian product from the first domain, one single-value list
						 // per element. pds has at least one entry here because the loop above
						 // required one.
						 foreach (int i1 in pds[0].Domain)
						 {
						     List<Expression> list = new List<Expression>(pds.Count);
						     list.Add(new IntConstant(i1)); 

							 mergedValue.Add(list);
						 }

						 // Each further domain multiplies the combinations, keeping earlier values
						 // as a prefix. Example: domains [1,2] and [5,7] give [1,5], [1,7], [2,5]
						 // and [2,7], in that order. Any empty domain leaves no combinations, so
						 // no processes are added.
						 for (int j = 1; j < pds.Count; j++)
						 {
						     List<List<Expression>> mergedValue2 = new List<List<Expression>>();

							 List<int> domain = pds[j].Domain;

						     for (int k = 0; k < mergedValue.Count; k++)
						     {
						         foreach (int i1 in domain)
						         {
						             List<Expression> list = new List<Expression>(mergedValue[k]);
						             list.Add(new IntConstant(i1));

						             mergedValue2.Add(list); 
						         }
						     }

						     mergedValue = mergedValue2;
						 }


						 // For each combination, position k is paired with the parameter of
						 // pds[k]. A repeated parameter name makes Dictionary.Add throw an
						 // ArgumentException, which is not converted here.
						 foreach (List<Expression> paraValue in mergedValue)
						 {
						     Dictionary<string, Expression> dict = new Dictionary<string, Expression>(); 
							 for (int k=0; k< paraValue.Count; k++)
							 {
								 Expression ae1 = paraValue[k];
							     // BuildVars runs on each constant before it is stored as a
							     // substitution value.
							     ae1.BuildVars();
						         dict.Add(pds[k].Parameter, ae1);  
							  }
						  
							 try
							{
								// ClearConstant substitutes the values into the shared body and is
								// given the original varsInit, without the index names. Any
								// exception it raises is rethrown as a ParsingException at the
								// token where this subtree started.
								pro = p1.ClearConstant(varsInit, dict, true);
						       processes.Add(pro);
							}
                            catch(Exception e2)
							{
								throw new OBLAVIK.Common.ParsingException(e2.Message, (input.Get(position) as CommonTree).Token);
							}
						}
		               

						 // All instances are interleaved, for example four processes for the two
						 // domains above.
						 p = new IndexInterleave(processes, null);								
					}

					}
					break;
				case 4:
					// Lexture.g:119:3: ^( IF x= conditionalOrExpression[$varsInit, true] p1= processExpr[$varsInit,$defID] (p2= processExpr[$varsInit,$defID] )? )
					{
					// Conditional: the IF node is kept in x so that a non-boolean condition can be
					// reported at its token. The else branch is optional.
					x = (CommonTree)Match(input,IF_PROCESS_NODE,FOLLOW_IF_PROCESS_NODE_in_processExpr1735); if (state.failed) return p;

					Match(input, Token.DOWN, null); if (state.failed) return p;
					PushFollow(FOLLOW_conditionalOrExpression_in_processExpr1739);
					// The condition is parsed with true as the second argument, as in the guard
					// case.
					ex = conditionalOrExpression(realVarsInit, true);
					state.followingStackPointer--;
					if (state.failed) return p;
					PushFollow(FOLLOW_processExpr_in_processExpr1744);
					p1 = processExpr(realVarsInit,defID);
					state.followingStackPointer--;
					if (state.failed) return p;
					// Lexture.g:121:21: (p2= processExpr[$varsInit,$defID] )?
					int alt33 = 2;
					int LA33_0 = input.LA(1);

					// Start-of-process test deciding whether an else branch follows.
					if ( ((LA33_0 >= IF_PROCESS_NODE && LA33_0 <= CASE_PROCESS_NODE) || (LA33_0 >= INTERLEAVE_NODE && LA33_0 <= EXTERNAL_CHOICE_NODE) || (LA33_0 >= CHANNEL_IN_NODE && LA33_0 <= GUARD_NODE) || LA33_0 == ATOM_NODE || LA33_0 == ASSIGNMENT_EXP_NODE || LA33_0 == SERVICE_INVOCATION_NODE || (LA33_0 >= SERVICE_INVOKING_NODE && LA33_0 <= SERVICE_INVOKED_NODE) || LA33_0 == 52 || LA33_0 == 60 || LA33_0 == 91 || (LA33_0 >= 98 && LA33_0 <= 99)) )
					{
					    alt33 = 1;
					}
					switch (alt33) 
					{
					    case 1:
					        // Lexture.g:121:24: p2= processExpr[$varsInit,$defID]
					        {
					            PushFollow(FOLLOW_processExpr_in_processExpr1751);
					            p2 = processExpr(realVarsInit,defID);
					            state.followingStackPointer--;
					            if (state.failed) return p;

					        }
					        break;

					}


					Match(input, Token.UP, null); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{
						        
						// The boolean check and BuildVars run only after all children are parsed,
						// and only outside backtracking.
						TestIsBooleanExpression(ex, x.Token, "in if expression");
						ex.BuildVars();

						conditions.Add(ex);
						processes.Add(p1);

					   // Without an else branch, a new Skip stands in as the second process. In
					   // both forms the role name comes from the condition.
					   if (p2 != null)
					     p = new ConditionalChoice(p1, p2, ex, GetRoleName(ex));
						else
							p = new ConditionalChoice(p1, new Skip(), ex, GetRoleName(ex));
					}

					}
					break;
				case 5:
					{
					// One or more nested processes under a T__60 node, combined by
					// IndexExternalChoice in parse order.
					Match(input,T__60,FOLLOW_60_in_processExpr1767); if (state.failed) return p;

					Match(input, Token.DOWN, null); if (state.failed) return p;
					// Lexture.g:133:18: (p1= processExpr[$varsInit,$defID] )+
					int cnt34 = 0;
					while (true) 
					{
					    int alt34 = 2;
					    int LA34_0 = input.LA(1);

					    if ( ((LA34_0 >= IF_PROCESS_NODE && LA34_0 <= CASE_PROCESS_NODE) || (LA34_0 >= INTERLEAVE_NODE && LA34_0 <= EXTERNAL_CHOICE_NODE) || (LA34_0 >= CHANNEL_IN_NODE && LA34_0 <= GUARD_NODE) || LA34_0 == ATOM_NODE || LA34_0 == ASSIGNMENT_EXP_NODE || LA34_0 == SERVICE_INVOCATION_NODE || (LA34_0 >= SERVICE_INVOKING_NODE && LA34_0 <= SERVICE_INVOKED_NODE) || LA34_0 == 52 || LA34_0 == 60 || LA34_0 == 91 || (LA34_0 >= 98 && LA34_0 <= 99)) )
					    {
					        alt34 = 1;
					    }


					    if (alt34 == 1) 
						{
							// Lexture.g:133:20: p1= processExpr[$varsInit,$defID]
							PushFollow(FOLLOW_processExpr_in_processExpr1772);
							p1 = processExpr(realVarsInit,defID);
							state.followingStackPointer--;
							if (state.failed) return p;
							if ( state.backtracking == 0 ) processes.Add( p1 );
						}
						else
						{
							if ( cnt34 >= 1 ) break;
							if ( state.backtracking > 0 ) {state.failed = true; return p;}
							EarlyExitException eee =
								new EarlyExitException(29, input);
							throw eee;
						}
						cnt34++;
					}


					Match(input, Token.UP, null); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{
						p = new IndexExternalChoice(processes);                        
					}

					}
					break;
				case 6:
					// Lexture.g:139:3: ^( EXTERNAL_CHOICE (pd=paralDef[$varsInit])+ pro=processExpr[$varsInit, $defID] )
					{
					// Indexed external choice follows the same steps as the indexed interleave
					// above: index definitions, a scoped body, sorted domains, the product of
					// values, and one instantiated body per combination. The difference is that
					// the results form an IndexExternalChoice.
					Match(input,EXTERNAL_CHOICE_NODE,FOLLOW_EXTERNAL_CHOICE_NODE_in_processExpr1790); if (state.failed) return p;

					Match(input, Token.DOWN, null); if (state.failed) return p;
					// Lexture.g:139:22: (pd=paralDef[$varsInit])+
					int cnt35 = 0;
					while (true) 
					{
					    int alt35 = 2;
					    int LA35_0 = input.LA(1);

					    if ( ((LA35_0 >= PARADEF_NODE && LA35_0 <= PARADEF1_NODE)) )
					    {
					        alt35 = 1;
					    }


					    if (alt35 == 1) 
						{
							// Lexture.g:139:24: pd=paralDef[$varsInit]
							PushFollow(FOLLOW_paralDef_in_processExpr1795);
							pd = paralDef(realVarsInit);
							state.followingStackPointer--;
							if (state.failed) return p;
							if ( state.backtracking == 0 ) pds.Add( pd );
						}
						else
						{
							if ( cnt35 >= 1 ) break;
							if ( state.backtracking > 0 ) {state.failed = true; return p;}
							EarlyExitException eee =
								new EarlyExitException(DEFINE_NODE, input);
							throw eee;
						}
						cnt35++;
					}


					// As in the interleave case, index names are visible to the body but not to
					// the paralDef calls that read them.
					if ( state.backtracking == 0 )
					{
					      
						foreach (ParallelDefinition def in pds)
						     realVarsInit.Add(def.Parameter);
					}

					// Lexture.g:143:9: pro=processExpr[$varsInit, $defID]
					{
					    PushFollow(FOLLOW_processExpr_in_processExpr1806);
					    pro = processExpr(realVarsInit, defID);
					    state.followingStackPointer--;
					    if (state.failed) return p;

					}

					Match(input, Token.UP, null); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{
					    // Domains are sorted in place and combined in the same prefix order. An
					    // empty domain yields an IndexExternalChoice over no processes.
					    foreach (ParallelDefinition def in pds)
						     def.Domain.Sort();
						
						 //merge all index domain
						 List<List<Expression>> mergedValue = new List<List<Expression>>();

						 foreach (int i1 in pds[0].Domain)
						 {
						     List<Expression> list = new List<Expression>(pds.Count);
						     list.Add(new IntConstant(i1)); 

							 mergedValue.Add(list);
						 }

						 for (int j = 1; j < pds.Count; j++)
						 {
						     List<List<Expression>> mergedValue2 = new List<List<Expression>>();
							 List<int> domain = pds[j].Domain;

						     for (int k = 0; k < mergedValue.Count; k++)
						     {
						         foreach (int i1 in domain)
						         {
						             List<Expression> list = new List<Expression>(mergedValue[k]);
						             list.Add(new IntConstant(i1));

						             mergedValue2.Add(list); 
						         }
						     }

						     mergedValue = mergedValue2;
						 }


						 foreach (List<Expression> paraValue in mergedValue)
						 {
						     Dictionary<string, Expression> dict = new Dictionary<string, Expression>();
						     for (int k=0; k< paraValue.Count; k++)
							 {
					         	Expression ae1 = paraValue[k];
						        ae1.BuildVars();
						        dict.Add(pds[k].Parameter, ae1); 
							  }
						  
							 try
							{
								// Each instance uses the original varsInit and this combination's
								// dictionary. Failures surface as a ParsingException at the
								// subtree's start token.
								ProcessBase cleared = pro.ClearConstant(varsInit, dict, true);
						       processes.Add(cleared);
							}
                            catch(Exception e2)
							{
								throw new OBLAVIK.Common.ParsingException(e2.Message, (input.Get(position) as CommonTree).Token);
							}
						}

						 p = new IndexExternalChoice(processes);
					}

					}
					break;
				case 7:
					// Lexture.g:172:3: ^( ';' p1= processExpr[$varsInit,$defID] pro= processExpr[$varsInit,$defID] )
					{
					// Sequence: exactly two nested processes, passed to Sequence in parse order.
					Match(input,T__52,FOLLOW_52_in_processExpr1821); if (state.failed) return p;

					Match(input, Token.DOWN, null); if (state.failed) return p;
					PushFollow(FOLLOW_processExpr_in_processExpr1825);
					p1 = processExpr(realVarsInit,defID);
					state.followingStackPointer--;
					if (state.failed) return p;
					PushFollow(FOLLOW_processExpr_in_processExpr1831);
					pro = processExpr(realVarsInit,defID);
					state.followingStackPointer--;
					if (state.failed) return p;

					Match(input, Token.UP, null); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{
					    p = new Sequence(p1, pro);
					   			}

					}
					break;
				case 8:
					// Lexture.g:177:3: ^( CHANNEL_OUT x= ID y= ID (ex= expression[$varsInit, true] )? pro= processExpr[$varsInit,$defID] )
					{
					Match(input,CHANNEL_OUT_NODE,FOLLOW_CHANNEL_OUT_NODE_in_processExpr1841); if (state.failed) return p;

					Match(input, Token.DOWN, null); if (state.failed) return p;
					// Channel output: two IDs, an optional value expression, then the continuation
					// process.
					x = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1845); if (state.failed) return p;
					y = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1849); if (state.failed) return p;
					// Lexture.g:177:25: (ex= expression[$varsInit, true] )?
					int alt36 = 2;
					int LA36_0 = input.LA(1);

					// Tests whether the next node type can start an expression. If it cannot, ex
					// stays null and ChannelOutput receives no value expression.
					if ( ((LA36_0 >= 8 && LA36_0 <= 9) || LA36_0 == 28 || LA36_0 == 33 || LA36_0 == 37 || LA36_0 == 51 || (LA36_0 >= 53 && LA36_0 <= 54) || (LA36_0 >= 62 && LA36_0 <= 64) || (LA36_0 >= 75 && LA36_0 <= 84) || LA36_0 == 101) )
					{
					    alt36 = 1;
					}
					switch (alt36) 
					{
					    case 1:
					        // Lexture.g:177:27: ex= expression[$varsInit, true]
					        {
					            PushFollow(FOLLOW_expression_in_processExpr1853);
					            ex = expression(realVarsInit, true);
					            state.followingStackPointer--;
					            if (state.failed) return p;

					        }
					        break;

					}

					PushFollow(FOLLOW_processExpr_in_processExpr1859);
					pro = processExpr(realVarsInit,defID);
					state.followingStackPointer--;
					if (state.failed) return p;

					Match(input, Token.UP, null); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{
						// BuildVars is applied only when a value expression was present.
						if (ex != null)
						{
						    ex.BuildVars();
						}

						// Tagged with the value CurrentRoleName has while this node is walked.
						p = new ChannelOutput(x.Text, y.Text, ex, pro, CurrentRoleName);
					    
					}

					}
					break;
				case 9:
					// Lexture.g:192:3: ^( CHANNEL_IN a= ID e= ID (va= ID )? p1= processExpr[$varsInit,$defID] )
					{
					Match(input,CHANNEL_IN_NODE,FOLLOW_CHANNEL_IN_NODE_in_processExpr1870); if (state.failed) return p;

					Match(input, Token.DOWN, null); if (state.failed) return p;
					// Channel input: two IDs, an optional receiving variable ID, then the
					// continuation.
					a = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1874); if (state.failed) return p;
					e = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1879); if (state.failed) return p;
					// Lexture.g:192:25: (va= ID )?
					int alt37 = 2;
					int LA37_0 = input.LA(1);

					// An ID can only be the optional variable here, because the continuation
					// always starts with a process node type.
					if ( (LA37_0 == ID) )
					{
					    alt37 = 1;
					}
					switch (alt37) 
					{
					    case 1:
					        // Lexture.g:192:27: va= ID
					        {
					            va = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1883); if (state.failed) return p;

					        }
					        break;

					}

					PushFollow(FOLLOW_processExpr_in_processExpr1888);
					p1 = processExpr(realVarsInit,defID);
					state.followingStackPointer--;
					if (state.failed) return p;

					Match(input, Token.UP, null); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{

						if (va != null)
						{
						// The variable name is qualified with the role unless the current role
						// equals ChorName. Example: role R and variable x give R.x, but when
						// CurrentRoleName equals ChorName the name stays x.
						p = new ChannelInput(a.Text, e.Text, (CurrentRoleName == ChorName ? "" : CurrentRoleName + ".") + va.Text, p1, CurrentRoleName);
						}
						else
							p = new ChannelInput(a.Text, e.Text, null, p1, CurrentRoleName);
					}


					}
					break;
				case 10:
					// Lexture.g:205:3: ^( ASSIGNMENT_EXP ex= expression[$varsInit, true] pro= processExpr[$varsInit, $defID] )
					{
					Match(input,ASSIGNMENT_EXP_NODE,FOLLOW_ASSIGNMENT_EXP_NODE_in_processExpr1899); if (state.failed) return p;

					Match(input, Token.DOWN, null); if (state.failed) return p;
					PushFollow(FOLLOW_expression_in_processExpr1903);
					// Assignment: one expression and its continuation. The role name is derived
					// from the expression by GetRoleName.
					ex = expression(realVarsInit, true);
					state.followingStackPointer--;
					if (state.failed) return p;
					PushFollow(FOLLOW_processExpr_in_processExpr1908);
					pro = processExpr(realVarsInit, defID);
					state.followingStackPointer--;
					if (state.failed) return p;

					Match(input, Token.UP, null); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{
					    ex.BuildVars();
					    p = new AssignmentExp(ex, pro, GetRoleName(ex));                        
					  
						}

					}
					break;
				case 11:
					// Lexture.g:212:3: ^( CHANNEL_COMMUNICATE h= ID y= ID f= ID g= ID (z= ID )? p1= processExpr[$varsInit,$defID] )
					{
					Match(input,CHANNEL_COMMUNICATE_NODE,FOLLOW_CHANNEL_COMMUNICATE_NODE_in_processExpr1919); if (state.failed) return p;

					Match(input, Token.DOWN, null); if (state.failed) return p;
					// Channel communication: four IDs kept in i, x, a and y, an optional fifth ID
					// stored in va, then the continuation.
					i = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1923); if (state.failed) return p;
					x = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1927); if (state.failed) return p;
					a = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1931); if (state.failed) return p;
					y = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1935); if (state.failed) return p;
					// Lexture.g:212:25: (z= ID )?
					int alt38 = 2;
					int LA38_0 = input.LA(1);

					if ( (LA38_0 == ID) )
					{
					    alt38 = 1;
					}
					switch (alt38) 
					{
					    case 1:
					        // Lexture.g:212:27: z= ID
					        {
					            va = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1939); if (state.failed) return p;

					        }
					        break;

					}

					PushFollow(FOLLOW_processExpr_in_processExpr1944);
					p1 = processExpr(realVarsInit,defID);
					state.followingStackPointer--;
					if (state.failed) return p;

					Match(input, Token.UP, null); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{

					   // The optional fifth ID becomes a Variable; without it, null is passed.
					   p = new ChannelCommunication(i.Text, x.Text, a.Text, y.Text,  va == null? null: new Variable(va.Text), p1); 
							 
					 
					}

					}
					break;
				case 12:
					// Lexture.g:220:3: ^( SERVICE_INVOCATION x= ID e= ID f= ID (ce= conditionalOrExpression[$varsInit,false] )* pro= processExpr[$varsInit,$defID] )
					{
					Match(input,SERVICE_INVOCATION_NODE,FOLLOW_SERVICE_INVOCATION_NODE_in_processExpr1955); if (state.failed) return p;

					Match(input, Token.DOWN, null); if (state.failed) return p;
					// Service invocation: three IDs, zero or more argument expressions collected
					// into conditions, then the continuation.
					x = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1959); if (state.failed) return p;
					e = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1963); if (state.failed) return p;
					f = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr1967); if (state.failed) return p;
					// Lexture.g:220:25: (ce= conditionalOrExpression[$varsInit,false] )*
					while (true) 
					{
					    int alt39 = 2;
					    int LA39_0 = input.LA(1);

					    // The argument loop ends at the first node that cannot start an argument,
					    // so zero arguments are accepted.
					    if ( ((LA39_0 >= 8 && LA39_0 <= 9) || LA39_0 == 33 || LA39_0 == 37 || LA39_0 == 51 || (LA39_0 >= 53 && LA39_0 <= 54) || (LA39_0 >= 62 && LA39_0 <= 64) || (LA39_0 >= 75 && LA39_0 <= 84) || LA39_0 == 101) )
					    {
					        alt39 = 1;
					    }


					    if (alt39 != 1) break;

						// Lexture.g:220:27: ce= conditionalOrExpression[$varsInit,false]
						PushFollow(FOLLOW_conditionalOrExpression_in_processExpr1972);
						// Arguments are parsed with false as the second argument, unlike the guard
						// and if conditions, which pass true.
						ce = conditionalOrExpression(realVarsInit, false);
						state.followingStackPointer--;
						if (state.failed) return p;
						if ( state.backtracking == 0 )
						{
						    ce.BuildVars();
						    conditions.Add(ce);
						}
					}

					PushFollow(FOLLOW_processExpr_in_processExpr1981);
					pro = processExpr(realVarsInit, defID);
					state.followingStackPointer--;
					if (state.failed) return p;

					Match(input, Token.UP, null); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{
					    // The invocation is wrapped in IndexInterleaveAbstract together with the
					    // shared ThreadNumber value.
					    p = new IndexInterleaveAbstract(new ServiceInvocation(x.Text, e.Text, f.Text, conditions, pro), ThreadNumber);
					}

					}
					break;
				case 13:
					// Lexture.g:227:3: ^( GUARD va= conditionalOrExpression[$varsInit, true] pro= processExpr[$varsInit,$defID] )
					{
					// The GUARD node itself is kept in va so that a non-boolean guard can be
					// reported at its token.
					va = (CommonTree)Match(input,GUARD_NODE,FOLLOW_GUARD_NODE_in_processExpr1992); if (state.failed) return p;

					Match(input, Token.DOWN, null); if (state.failed) return p;
					PushFollow(FOLLOW_conditionalOrExpression_in_processExpr1996);
					ce = conditionalOrExpression(realVarsInit, true);
					state.followingStackPointer--;
					if (state.failed) return p;
					PushFollow(FOLLOW_processExpr_in_processExpr2001);
					pro = processExpr(realVarsInit, defID);
					state.followingStackPointer--;
					if (state.failed) return p;

					Match(input, Token.UP, null); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{
					    // The type check and BuildVars run after the body is parsed.
					    TestIsBooleanExpression(ce, va.Token, "in guard expression");
					    ce.BuildVars();

						   p = new GuardProcess(pro, ce, GetRoleName(ce));                      													
					   
					}

					}
					break;
				case 14:
					// Lexture.g:234:3: ^( SERVICE_INVOKING x= ID (a= ID )+ pro= processExpr[$varsInit,$defID] )
					{
					Match(input,SERVICE_INVOKING_NODE,FOLLOW_SERVICE_INVOKING_NODE_in_processExpr2015); if (state.failed) return p;

					Match(input, Token.DOWN, null); if (state.failed) return p;
					// Service invoking: a name ID, one or more parameter IDs collected in
					// serviceParams, then the continuation.
					x = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2019); if (state.failed) return p;
					// Lexture.g:234:25: (a= ID )+
					int cnt40 = 0;
					while (true) 
					{
					    int alt40 = 2;
					    int LA40_0 = input.LA(1);

					    if ( (LA40_0 == ID) )
					    {
					        alt40 = 1;
					    }


					    if (alt40 == 1) 
						{
							// Lexture.g:234:27: a= ID
							a = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2024); if (state.failed) return p;
							// Parameter names are collected only outside backtracking, so
							// speculative passes leave serviceParams empty.
							if ( state.backtracking == 0 ) serviceParams.Add(a.Text);
						}
						else
						{
							if ( cnt40 >= 1 ) break;
							if ( state.backtracking > 0 ) {state.failed = true; return p;}
							EarlyExitException eee =
								new EarlyExitException(35, input);
							throw eee;
						}
						cnt40++;
					}

					PushFollow(FOLLOW_processExpr_in_processExpr2033);
					pro = processExpr(realVarsInit,defID);
					state.followingStackPointer--;
					if (state.failed) return p;

					Match(input, Token.UP, null); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{


						// Unlike the invoked side below, this process is not wrapped in
						// IndexInterleaveAbstract.
						p = new ServiceInvoking(x.Text, serviceParams.ToArray(), pro, CurrentRoleName);
					   
					}

					}
					break;
				case 15:
					// Lexture.g:241:3: ^( SERVICE_INVOKED x= ID (a= ID )+ pro= processExpr[$varsInit,$defID] )
					{
					Match(input,SERVICE_INVOKED_NODE,FOLLOW_SERVICE_INVOKED_NODE_in_processExpr2045); if (state.failed) return p;

					Match(input, Token.DOWN, null); if (state.failed) return p;
					x = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2049); if (state.failed) return p;
					// Lexture.g:241:25: (a= ID )+
					int cnt41 = 0;
					while (true) 
					{
					    int alt41 = 2;
					    int LA41_0 = input.LA(1);

					    if ( (LA41_0 == ID) )
					    {
					        alt41 = 1;
					    }


					    if (alt41 == 1) 
						{
							// Lexture.g:241:27: a= ID
							a = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2054); if (state.failed) return p;
							// Same collection as for SERVICE_INVOKING; serviceParams is per call,
							// so the two sides never mix.
							if ( state.backtracking == 0 ) serviceParams.Add(a.Text);
						}
						else
						{
							if ( cnt41 >= 1 ) break;
							if ( state.backtracking > 0 ) {state.failed = true; return p;}
							EarlyExitException eee =
								new EarlyExitException(ID, input);
							throw eee;
						}
						cnt41++;
					}

					PushFollow(FOLLOW_processExpr_in_processExpr2062);
					pro = processExpr(realVarsInit,defID);
					state.followingStackPointer--;
					if (state.failed) return p;

					Match(input, Token.UP, null); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{

					    // The invoked side is wrapped in IndexInterleaveAbstract with
					    // ThreadNumber, the same way as SERVICE_INVOCATION.
					    p = new IndexInterleaveAbstract(new ServiceInvoked(x.Text, serviceParams.ToArray(), pro, CurrentRoleName), ThreadNumber);
					 
					}

					}
					break;
				case 16:
					// Lexture.g:247:3: ^( ATOM g= ID (ce= expression[$varsInit, true] )* )
					{
					Match(input,ATOM_NODE,FOLLOW_ATOM_NODE_in_processExpr2075); if (state.failed) return p;

					Match(input, Token.DOWN, null); if (state.failed) return p;
					// Definition reference: a name ID, then zero or more argument expressions
					// collected into conditions.
					g = (CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2077); if (state.failed) return p;
					// Lexture.g:247:25: (ce= expression[$varsInit, true] )*
					while (true) 
					{
					    int alt42 = 2;
					    int LA42_0 = input.LA(1);

					    if ( ((LA42_0 >= 8 && LA42_0 <= 9) || LA42_0 == 28 || LA42_0 == 33 || LA42_0 == 37 || LA42_0 == 51 || (LA42_0 >= 53 && LA42_0 <= 54) || (LA42_0 >= 62 && LA42_0 <= 64) || (LA42_0 >= 75 && LA42_0 <= 84) || LA42_0 == 101) )
					    {
					        alt42 = 1;
					    }


					    if (alt42 != 1) break;

						// Lexture.g:247:27: ce= expression[$varsInit, true]
						PushFollow(FOLLOW_expression_in_processExpr2092);
						ce = expression(realVarsInit, true);
						state.followingStackPointer--;
						if (state.failed) return p;
						if ( state.backtracking == 0 )
						{
						    ce.BuildVars();
						    conditions.Add(ce);
						    // Any argument that reads a global constant is rejected. Each variable
						    // name of the argument is compared with the text of every
						    // GlobalConstNames token, and the first match throws a
						    // ParsingException at the process name.
						    if (ce.Vars.Count > 0)
						    {
						        foreach (string varName in ce.Vars)
						        {
						            foreach (IToken constant in GlobalConstNames)
						            {
						                if (constant.Text == varName)
						                {
						                    throw new OBLAVIK.Common.ParsingException("The constant '" + varName + "' can not be used as parameter for process " + g.Text + ".", g.Token);
						                }
						            }
						        }
						    }
						}
					}


					Match(input, Token.UP, null); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{
					    // The reference carries its arguments in order and an empty string as the
					    // third argument.
					    p = new DefinitionRef(g.Text, conditions.ToArray(), "");
					    // dlist and dtokens are extended together, so a reference and its name
					    // token share an index.
					    dlist.Add((DefinitionRef)p);
					    dtokens.Add(g.Token);
					}

					}
					break;
				case 17:
					// Lexture.g:282:3: SKIP
					{
					// SKIP and STOP are leaf nodes, so no DOWN or UP marker is matched.
					Match(input,T__98,FOLLOW_98_in_processExpr2117); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{
					 p = new Skip();
					}

					}
					break;
				case 18:
					// Lexture.g:286:3: STOP
					{
					Match(input,T__99,FOLLOW_99_in_processExpr2129); if (state.failed) return p;

					if ( state.backtracking == 0 )
					{
					 p = new Stop();
					}

					}
					break;

				}
                #endregion
                
            }
			catch(RecognitionException re)
			{
				// A recognition error clears Spec's database and is rethrown as a
				// ParsingException, with a message from GetErrorMessage and the offending token.
				// Other exception types pass through unchanged.
				Spec.ClearDatabase();
				string message = GetErrorMessage(re, tokenNames);
				throw new OBLAVIK.Common.ParsingException(message, re.Token);
			}
			finally 
			{
     		    // do for sure before leaving
				if ( state.backtracking > 0 )
				{
					// Only speculative passes record the outcome for this start position, so that
					// AlreadyParsedRule can skip it later. Being in finally, this runs on success,
					// on soft failure and when an exception is thrown.
					Memoize(input, EVENT_NAME_NODE, position);
				}
			}

            // Null while backtracking or on soft failure; otherwise the process built by the
            // chosen alternative.
            return p;
        }
    }
}
