/*
 * Walks the parsed specification tree to build the choreography, the orchestration with its roles,
 * the assertions to check, and sequential statement blocks, storing each result on the shared Spec
 * object. choreography and role each collect their process definitions and then resolve the
 * definition references pending in dlist (tokens kept at the same index in dtokens), clear that
 * list, and require a Main definition. orchstration calls role for each role, and role merges that
 * role's environment into the orchestration environment that orchstration then uses when clearing
 * constants. Semantic actions run only when state.backtracking is zero. Any recognition error
 * clears the Spec database and is rethrown as a ParsingException.
 */
namespace OBLAVIK.ModelChecking.CSP {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Collections.Generic;
	using Antlr.Runtime;
	using Hashtable = System.Collections.Hashtable;
	using IDictionary = System.Collections.IDictionary;
	
	using Antlr.Runtime.Tree;
	using OBLAVIK.Common;
	using OBLAVIK.ModelChecking.LTL;
	using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
	

public partial class WSTreeWalker : Antlr.Runtime.Tree.TreeParser

{
    public void choreography()
    {
    		// Saved so that, while backtracking, the finally block can memoize this rule's outcome
    		// against the position where it started.
    		int choreography_StartIndex = input.Index();
		
		CommonTree ch=null;
		Definition d=null;

		// The paraphrase stack is popped only on a successful, non-backtracking pass, so a thrown
		// error leaves this entry in place for the message context.
		paraphrases.Push("in choreography declaration");
		try 
    	{
    	    // Memoized speculative passes skip the rule outright; rule index 5 must match the
    	    // index given to Memoize in the finally block.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 5) ) 
    	    {
    	    	return ;
    	    }
            
            {
            	Match(input,42,FOLLOW_42_in_choreography271); if (state.failed) return ;

            	// DOWN and UP bracket the children of the choreography node; every child read
            	// below sits between them.
            	Match(input, Token.DOWN, null); if (state.failed) return ;
            	ch=(CommonTree)Match(input,ID,FOLLOW_ID_in_choreography276); if (state.failed) return ;
            	if ( state.backtracking == 0 )
            	{
            	    // A second choreography node in the same model is refused, so Spec.Chor is
            	    // assigned at most once.
            	    if (Spec.Chor == null)
            	    {
            	    	Spec.Chor = new Choreography(ch.Text);           
            	    }
            	    else throw new ParsingException("There can be one choreography in the model!", ch.Token);
            	    
            	    // The choreography name acts as the current role name, and checkVarInChor
            	    // stays true only while its definitions are walked, until it is reset at the
            	    // end.
            	    CurrentRoleName = ch.Text;
            	    checkVarInChor = true;                
            	    // Each choreography starts with the default thread number; only role() changes
            	    // it from a role's INT child.
            	    ThreadNumber   = Common.Ultility.DEFAULT_THREAD_NIMBER;
            	}
            	int cnt2 = 0;
            	// One-or-more loop: cnt2 counts parsed definitions, and a node that is not a
            	// definition ends the loop only after at least one has been read, otherwise
            	// EarlyExitException is thrown.
            	do 
            	{
            	    int alt2 = 2;
            	    int LA2_0 = input.LA(1);

            	    if ( (LA2_0 == DEFINITION_NODE) )
            	    {
            	        alt2 = 1;
            	    }


            	    if (alt2 == 1)
            		{
            	    	PushFollow(FOLLOW_definition_in_choreography294);
            	    	// Definitions are registered in the choreography's own DefinitionDatabase,
            	    	// so references are resolved only against this choreography.
            	    	d = definition(Spec.Chor.DefinitionDatabase);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return ;
            	    	if ( state.backtracking == 0 )
            	    	{
            	    	    // The definition named exactly "Main" becomes the main process; if
            	    	    // several are named Main, the last one read wins.
            	    	    if (d.Name == "Main")
            	    	    {
            	    	        Spec.Chor.MainProcess = d.Process;
            	    	    }
            	    	}
            		}
            		else
            		{
            		    if ( cnt2 >= 1 ) break;
            		    if (state.backtracking > 0) {state.failed = true; return ;}
            	            EarlyExitException eee =
            	                new EarlyExitException(6, input);
            	            throw eee;
            	    }
            	    cnt2++;
            	} while (true);


            	Match(input, Token.UP, null); if (state.failed) return ;

            	if ( state.backtracking == 0 )
            	{
            			
            		// Each pending reference must name a definition of this choreography with the
            		// same argument count; the reference's token is found by its index in dlist,
            		// because dtokens is kept parallel to it.
            		foreach(DefinitionRef dr in dlist)     		
            		{
            			if (!Spec.Chor.DefinitionDatabase.ContainsKey(dr.Name))
            			{
            				IToken t = dtokens[dlist.IndexOf(dr)];
            				throw new ParsingException("Undefined process definition: " + t.Text, t);
            			}
            			else
            			{
            				Definition ddd = Spec.Chor.DefinitionDatabase[dr.Name];
            				if (dr.Args.Length != ddd.LocalVariables.Length)
            				{
            					IToken t = dtokens[dlist.IndexOf(dr)];
            					throw new ParsingException("Definition reference " + t.Text + " has different number of arguments from the definition!", t);
            				}
            				else
            				{
            					// Once resolved, the reference is bound to its definition and its
            					// name is qualified with the choreography name, e.g. "P" in
            					// choreography "C" becomes "C.P".
            					dr.Def = ddd;
            					dr.Name = Spec.Chor.Name + "." + dr.Name;
            				}
            			}
            		}
            		// Clearing the pending references stops them from being checked again against
            		// the next role or choreography.
            		dlist.Clear();

            		// The Main check comes after reference resolution, so an undefined reference
            		// is reported before a missing Main.
            		if (Spec.Chor.MainProcess == null)
            		{
            		    throw new ParsingException("There is no Main Process Definition in the choreography!", ch.Token);
            		}

            		// Then expand the definition of Choreography
            		Spec.Chor.InitializeProcess(Spec);                                    
            		
            		checkVarInChor = false;
            	}
            }

            if ( state.backtracking == 0 )
            {
              		paraphrases.Pop();
            }

    	}
    	catch (RecognitionException re) {
    	    // A recognition error discards everything stored so far in Spec before rethrowing with
    	    // a readable message and the offending token.
    	    Spec.ClearDatabase();
            string msg = this.GetErrorMessage(re, tokenNames);
            throw new Common.ParsingException(msg, re.Token);     
    	}
        finally 
    	{
            // Only speculative passes record their result, so a later attempt at the same position
            // can return at once through AlreadyParsedRule.
            if ( state.backtracking > 0 ) 
    	    {
    	    	Memoize(input, 5, choreography_StartIndex); 
    	    }
        }
        return ;
    }

    public void orchstration()
    {
    		int orchstration_StartIndex = input.Index();
		
		CommonTree oc=null;
				
		// Same structure as choreography, with rule index 6 used for both the memo lookup and
		// Memoize.
		paraphrases.Push("in orchstration declaration");
		try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 6) ) 
    	    {
    	    	return ;
    	    }
            
            {
            	Match(input,45,FOLLOW_45_in_orchstration341); if (state.failed) return ;

            	Match(input, Token.DOWN, null); if (state.failed) return ;
            	oc=(CommonTree)Match(input,ID,FOLLOW_ID_in_orchstration347); if (state.failed) return ;
            	if ( state.backtracking == 0 )
            	{
            	    // At most one orchestration is allowed; a second one is reported at its name
            	    // token.
            	    if (Spec.Orch == null)
            	    {
            	    	Spec.Orch = new Orchestration(oc.Text);         
            	    }
            	    else throw new ParsingException("There can be one orchstration in the model!", oc.Token);
            	}
            	// One-or-more loop over role children (token 46); an orchestration without any
            	// role throws EarlyExitException.
            	int cnt6 = 0;
            	do 
            	{
            	    int alt6 = 2;
            	    int LA6_0 = input.LA(1);

            	    if ( (LA6_0 == 46) )
            	    {
            	        alt6 = 1;
            	    }


            	    if (alt6 == 1)
            		{
            	    	PushFollow(FOLLOW_role_in_orchstration358);
            	    	// role() adds itself to Spec.Orch.RoleDatabase, so its return value is not
            	    	// needed here.
            	    	role();
            	    	state.followingStackPointer--;
            	    	if (state.failed) return ;
            		}
            		else
            		{
            		    if ( cnt6 >= 1 ) break;
            		    if (state.backtracking > 0) {state.failed = true; return ;}
            	            EarlyExitException eee =
            	                new EarlyExitException(7, input);
            	            throw eee;
            	    }
            	    cnt6++;
            	} while (true);


            	Match(input, Token.UP, null); if (state.failed) return ;

            	if ( state.backtracking == 0 )
            	{
            					
            		// Skipped when there are no constants; otherwise every definition of every
            		// role is visited.
            		if (ConstantDatabase.Count > 0)
            		{
            			foreach(Role r in Spec.Orch.RoleDatabase.Values)
            			{
            				foreach(Definition def in r.DefinitionDatabase.Values)
            				{
            					// The name list for ClearConstant starts from a copy of the
            					// definition's local variables, so adding environment keys leaves
            					// LocalVariables unchanged.
            					List<string> locals = new List<string>(def.LocalVariables);
            					// OrchEnvironment at this point already holds every role's
            					// environment, since role() merges its own before returning.
            					foreach (string s in Spec.Orch.OrchEnvironment.Keys)
            					{
            						locals.Add(s);
            					}
            					
            					def.ClearConstant(locals, ConstantDatabase);
            				}
            			}
            		}
            		
            		// The orchestration process is built only after all roles are registered and
            		// constants handled.
            		Spec.Orch.InitializeProcess(Spec);
            	}
            }

            if ( state.backtracking == 0 )
            {
              		paraphrases.Pop();
            }

    	}
    	catch (RecognitionException re) {
    	    Spec.ClearDatabase();
            string msg = this.GetErrorMessage(re, tokenNames);
            throw new Common.ParsingException(msg, re.Token);     
    	}
        finally 
    	{
            if ( state.backtracking > 0 ) 
    	    {
    	    	Memoize(input, 6, orchstration_StartIndex); 
    	    }
        }
        return ;
    }

    public Role role()
    {
    		// Stays null when a memoized speculative pass returns early or any step fails while
    		// backtracking.
    		Role r = null;

    		int role_StartIndex = input.Index();
		
		CommonTree name=null;
		CommonTree tnum=null;
		
		paraphrases.Push("in role declaration");
		try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 7) ) 
    	    {
    	    	return r;
    	    }
            
            {
            	Match(input,46,FOLLOW_46_in_role394); if (state.failed) return r;

            	Match(input, Token.DOWN, null); if (state.failed) return r;
            	name=(CommonTree)Match(input,ID,FOLLOW_ID_in_role396); if (state.failed) return r;
            	// The INT child with the role's thread number is optional; alt7 is 1 only when it
            	// is present.
            	int alt7 = 2;
            	int LA7_0 = input.LA(1);

            	if ( (LA7_0 == INT) )
            	{
            	    alt7 = 1;
            	}
            	switch (alt7) 
            	{
            	    case 1 :
            	        {
            	        	tnum=(CommonTree)Match(input,INT,FOLLOW_INT_in_role398); if (state.failed) return r;

            	        }
            	        break;

            	}

            	if ( state.backtracking == 0 )
            	{
            		// Without a thread number the default is used; with one, values below 1 are
            		// refused, e.g. "0" fails while "3" gives a Role with 3 threads. A non-numeric
            		// INT text would throw from int.Parse.
            		if (tnum == null)
            		{
            			ThreadNumber = Common.Ultility.DEFAULT_THREAD_NIMBER;
            		}
                        else 
                        {
            	          ThreadNumber = int.Parse(tnum.Text);
                          if (ThreadNumber < 1) {
                            throw new ParsingException("Role " + name.Text + "'s thread number must be bigger than 0!", tnum.Token);
                          }
            		} 

            	    r = new Role(name.Text, ThreadNumber);
            	    // Role names must be unique within the orchestration; a duplicate is reported
            	    // at its name token.
            	    if (!Spec.Orch.RoleDatabase.ContainsKey(name.Text))
            	    {
            	    	Spec.Orch.RoleDatabase.Add(name.Text, r);
            	    }
            	    else throw new ParsingException("A role of name " + name.Text + " has been define in orchestration model already!", name.Token);
            	    
            	    // Role body items and definitions that follow are walked with this role as the
            	    // current role.
            	    CurrentRoleName = name.Text;
            	}
            	// Zero-or-more loop: any number of let declarations, let arrays (token 7 or
            	// LET_ARRAY_NODE) or definitions may follow, including none.
            	do 
            	{
            	    int alt8 = 2;
            	    int LA8_0 = input.LA(1);

            	    if ( (LA8_0 == 7 || LA8_0 == LET_ARRAY_NODE || LA8_0 == DEFINITION_NODE) )
            	    {
            	        alt8 = 1;
            	    }


            	    if (alt8 != 1) break;

            	    PushFollow(FOLLOW_roleBody_in_role409);
            	    roleBody(r);
            	    state.followingStackPointer--;
            	    if (state.failed) return r;
            	} while (true);


            	Match(input, Token.UP, null); if (state.failed) return r;

            	if ( state.backtracking == 0 )
            	{
            			
            		// The role's environment is copied into the shared orchestration environment;
            		// ExtendDestructive is used for each entry, so a key declared by another role
            		// can meet an existing entry there.
            		foreach (KeyValuePair<string, Expression> env in r.RoleEnvironment)
            		{
            			Spec.Orch.OrchEnvironment.ExtendDestructive(env.Key, env.Value);
            		}
            			
            		// References are resolved against this role's DefinitionDatabase only, and
            		// argument counts must match the definition's local variables.
            		foreach(DefinitionRef dr in dlist)     		
            		{
            			if (!r.DefinitionDatabase.ContainsKey(dr.Name))
            			{
            				IToken t = dtokens[dlist.IndexOf(dr)];
            				throw new ParsingException("Undefined process definition: " + t.Text, t);
            			}
            			else
            			{
            				Definition d = r.DefinitionDatabase[dr.Name];
            				if (dr.Args.Length != d.LocalVariables.Length)
            				{
            					IToken t = dtokens[dlist.IndexOf(dr)];
            					throw new ParsingException("Definition reference " + t.Text + " has different number of arguments from the definition!", t);
            				}
            				else
            				{
            					dr.Def = d;
            					// The resolved reference gets the role name as prefix, e.g. "P" in
            					// role "Buyer" becomes "Buyer.P".
            					dr.Name = r.Name + "." + dr.Name;
            				}
            			}
            		}

            		// Every role needs a Main definition, which roleBody sets when it reads a
            		// definition named "Main".
            		if (r.MainDefinition == null)
            		{
            		    throw new ParsingException("There is no Main Process Definition in the role!", name.Token);
            		}

            		dlist.Clear();
            	}
            }

            if ( state.backtracking == 0 )
            {
              		paraphrases.Pop();
            }

    	}
    	catch (RecognitionException re) {
    	    Spec.ClearDatabase();
            string msg = this.GetErrorMessage(re, tokenNames);
            throw new Common.ParsingException(msg, re.Token);     
    	}
        finally 
    	{
            if ( state.backtracking > 0 ) 
    	    {
    	    	Memoize(input, 7, role_StartIndex); 
    	    }
        }
        return r;
    }

    public void roleBody(Role role)
    {
		int roleBody_StartIndex = input.Index();
		
		Definition d=null;

        // roleBody pushes no paraphrase, so errors inside it are reported under the enclosing
        // role's paraphrase.
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 8) ) 
    	    {
    	    	return ;
    	    }
            
            // Exactly one body item is chosen from the next node: a let form gives alt 1, a
            // definition gives alt 2, and anything else fails.
            int alt9 = 2;
            int LA9_0 = input.LA(1);

            if ( (LA9_0 == 7 || LA9_0 == LET_ARRAY_NODE) )
            {
                alt9 = 1;
            }
            else if ( (LA9_0 == DEFINITION_NODE) )
            {
                alt9 = 2;
            }
            else 
            {
                // While backtracking, an unexpected node only marks failure, so the caller's loop
                // can try another alternative without an exception.
                if ( (state.backtracking > 0) ) {state.failed = true; return ;}
                NoViableAltException nvae_d9s0 =
                    new NoViableAltException("", 10, 0, input);

                throw nvae_d9s0;
            }
            switch (alt9) 
            {
                case 1 :
                    {
                    	PushFollow(FOLLOW_letDefintion_in_roleBody435);
                    	letDefintion(role);
                    	state.followingStackPointer--;
                    	if (state.failed) return ;

                    }
                    break;
                case 2 :
                    {
                    	PushFollow(FOLLOW_definition_in_roleBody443);
                    	// Definitions go into this role's own database, so two roles may use the
                    	// same definition names.
                    	d = definition(role.DefinitionDatabase);
                    	state.followingStackPointer--;
                    	if (state.failed) return ;
                    	if ( state.backtracking == 0 )
                    	{
                    	    // Marks the role's entry point, later required by role(); a later
                    	    // "Main" replaces an earlier one.
                    	    if (d.Name == "Main")
                    	    {
                    	    	role.MainDefinition = d;
                    	    }
                    	}

                    }
                    break;

            }
        }
        catch (RecognitionException re) {
            Spec.ClearDatabase();
            string msg = this.GetErrorMessage(re, tokenNames);
            throw new Common.ParsingException(msg, re.Token);            
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
    	    {
    	    	Memoize(input, 8, roleBody_StartIndex); 
    	    }
        }
        return ;
    }

    public void assertion()
    {
    		int assertion_StartIndex = input.Index();
		
    	  CommonTree ofsname = null; 
    	  CommonTree aname = null; 
    	  CommonTree op = null; 
    	  CommonTree rchname = null; 
    	  CommonTree rfcname = null;

    	paraphrases.Push("in assertion declaration");

    	// The LTL formula text is built up token by token in the first alternative and stays empty
    	// for the others.
    	string ltl = "";
    	
    	ModelChecking.AssertionBase assertion = null;

    	// Records whether the formula uses the next-time operator X; the result is stored on the
    	// Buchi automaton.
    	bool hasX = false;

    	try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 9) ) 
    	    {
    	    	return ;
    	    }
            
            {
            	aname=(CommonTree)Match(input,56,FOLLOW_56_in_assertion474); if (state.failed) return ;

            	ofsname=(CommonTree)Match(input,ID,FOLLOW_ID_in_assertion478); if (state.failed) return ;
            	if ( state.backtracking == 0 )
            	{
            		// Assertions may name only the orchestration; any other model name is refused
            		// at once.
            		if (OrchName != ofsname.Text)
            		{
            			throw new ParsingException("Only the orchestration model can be checked!", ofsname.Token);
            		}
            	}
            	// The next token chooses the assertion kind: 57 is an LTL formula, 70 deadlock, 71
            	// reachability, 73 an equivalence form, and 72 refinement.
            	int alt12 = 5;
            	switch ( input.LA(1) ) 
            	{
            	case 57:
            		{
            	    alt12 = 1;
            	    }
            	    break;
            	case 70:
            		{
            	    alt12 = 2;
            	    }
            	    break;
            	case 71:
            		{
            	    alt12 = 3;
            	    }
            	    break;
            	case 73:
            		{
            	    alt12 = 4;
            	    }
            	    break;
            	case 72:
            		{
            	    alt12 = 5;
            	    }
            	    break;
            		default:
            		    // While backtracking, an unknown kind only sets the failed flag, so the
            		    // caller can try another alternative.
            		    if ( (state.backtracking > 0) ) {state.failed = true; return ;}
            		    NoViableAltException nvae_d12s0 =
            		        new NoViableAltException("", 12, 0, input);

            		    throw nvae_d12s0;
            	}

            	switch (alt12) 
            	{
            	    case 1 :
            	        {
            	        	Match(input,57,FOLLOW_57_in_assertion495); if (state.failed) return ;

            	        	int cnt10 = 0;
            	        	// One-or-more loop over formula tokens; the token set checked here and
            	        	// again before Consume must stay identical, or an accepted token could
            	        	// raise MismatchedSetException.
            	        	do 
            	        	{
            	        	    int alt10 = 2;
            	        	    int LA10_0 = input.LA(1);

            	        	    if ( ((LA10_0 >= ID && LA10_0 <= STRING) || (LA10_0 >= T__58 && LA10_0 <= T__66) || (LA10_0 >= T__68 && LA10_0 <= T__69) || LA10_0 == T__100) )
            	        	    {
            	        	        alt10 = 1;
            	        	    }


            	        	    if (alt10 == 1)
            	        		{
            	        	    	op = (CommonTree)input.LT(1);
            	        	    	if ( (input.LA(1) >= ID && input.LA(1) <= STRING) || (input.LA(1) >= T__58 && input.LA(1) <= T__66) || (input.LA(1) >= T__68 && input.LA(1) <= T__69) || input.LA(1) == T__100 ) 
            	        	    	{
            	        	    	    input.Consume();
            	        	    	    state.errorRecovery = false;state.failed = false;
            	        	    	}
            	        	    	else 
            	        	    	{
            	        	    	    if ( state.backtracking > 0 ) { state.failed = true; return ; }
            	        	    	    MismatchedSetException mse = new MismatchedSetException(null, input);
            	        	    	    throw mse;
            	        	    	}

            	        	    	if ( state.backtracking == 0 )
            	        	    	{
            	        	    		// Identifiers are rewritten into the checker's syntax: G
            	        	    		// becomes "[]", F becomes "<>", R becomes " V", and U, V,
            	        	    		// X, true and false are kept with a leading space. For
            	        	    		// example G p U q gives "[] p U q".
            	        	    		if (op.Type == ID)
            	        	    		{
            	        	    			string s = op.Token.Text;
            	        	    			if (s == "U" || s == "V" || s == "X" || s == "true" || s == "false")
            	        	    			{
            	        	    				ltl += " " + s;
            	        	    				if (s == "X")
            	        	    				{
            	        	    					hasX = true;
            	        	    				}
            	        	    			}
            	        	    			else if (s == "G")
            	        	    			{
            	        	    				ltl += "[]";
            	        	    			}
            	        	    			else if (s == "F")
            	        	    			{
            	        	    				ltl += "<>";
            	        	    			}
            	        	    			else if (s == "R")
            	        	    			{
            	        	    				ltl += " V";
            	        	    			}
            	        	    			else
            	        	    			{
            	        	    				// Other identifiers are taken as propositions and
            	        	    				// their tokens kept in ltlTokens. They are appended
            	        	    				// directly after a trailing "." so a dotted name
            	        	    				// stays joined, otherwise after a space.
            	        	    				ltlTokens.Add(op.Token);
            	        	    				if (s.Trim() != "")
            	        	    				{
            	        	    					if (ltl.EndsWith("."))
            	        	    					{
            	        	    					    ltl += op.Text;
            	        	    					}
            	        	    					else
            	        	    					{
            	        	    					    ltl += " " + op.Text;
            	        	    					}
            	        	    				}
            	        	    			}
            	        	    		}
            	        	    		else ltl += op.Text;
            	        	    	}
            	        		}
            	        		else
            	        		{
            	        		    if ( cnt10 >= 1 ) break;
            	        		    if (state.backtracking > 0) {state.failed = true; return ;}
            	        	            EarlyExitException eee =
            	        	                new EarlyExitException(11, input);
            	        	            throw eee;
            	        	    }
            	        	    cnt10++;
            	        	} while (true);


            	        	if ( state.backtracking == 0 )
            	        	{
            	        		      // The trimmed formula is turned into two automata: the main
            	        		      // one from its negation "!(formula)" and a positive one from
            	        		      // the formula itself, both stored on the assertion.
            	        		      ModelChecking.AssertionLTL l = new ModelChecking.AssertionLTL(Spec.Orch.Process, ltl.Trim());
            	        		      BuchiAutomata ba = LTL2BA.FormulaToBA("!(" + l.LTLString + ")", options, aname.Token); 
            	        		      ba.PositiveBuchiAutomata = LTL2BA.FormulaToBA(l.LTLString, options, aname.Token);
            	        		      ba.HasXOperator = hasX;
            	        		      l.BA = ba;
            	        		      assertion = l;
            	        	}

            	        }
            	        break;
            	    case 2 :
            	        {
            	        	Match(input,70,FOLLOW_70_in_assertion617); if (state.failed) return ;
            	        	if ( state.backtracking == 0 )
            	        	{
            	        		// Deadlock and reachability assertions both check the
            	        		// orchestration process; reachability also names a condition to
            	        		// reach.
            	        		assertion = new ModelChecking.AssertionDeadLock(Spec.Orch.Process);
            	        	}

            	        }
            	        break;
            	    case 3 :
            	        {
            	        	Match(input,71,FOLLOW_71_in_assertion643); if (state.failed) return ;

            	        	rchname = (CommonTree)Match(input,ID,FOLLOW_ID_in_assertion648); if (state.failed) return ;

            	        	if ( state.backtracking == 0 )
            	        	{
            	        		assertion = new ModelChecking.AssertionReachability(Spec.Orch.Process, rchname.Text);
            	        		// The condition name's token is kept in declareTokens, so it can
            	        		// be checked against declared names once parsing is done.
            	        		declareTokens.Add(rchname.Token);
            	        	}

            	        }
            	        break;
            	    case 4 :
            	        {
            	        	// This equivalence form ('equals') checks the choreography name; no
            	        	// equivalence check exists, so it is refused rather than left with no
            	        	// assertion.
            	        	Match(input,73,FOLLOW_73_in_assertion673); if (state.failed) return ;

            	        	rfcname = (CommonTree)Match(input,ID,FOLLOW_ID_in_assertion678); if (state.failed) return ;
            	        	if ( state.backtracking == 0 )
            	        	{
            	        		// For this equivalence form a wrong model name is reported first;
            	        		// a correct name still ends in the error that follows.
            	        		if (ChorName != rfcname.Text)
            	        		{
            	        			throw new ParsingException("Only the choreography model can be refined!", rfcname.Token);
            	        		}
            	        		
            	        	    throw new ParsingException("Only the refinement of the choreography can be checked: use 'refines'.", rfcname.Token);
            	        	}
            	        }
            	        break;
            	    case 5 :
            	        {
            	        	Match(input,72,FOLLOW_72_in_assertion700); if (state.failed) return ;

            	        	rfcname = (CommonTree)Match(input,ID,FOLLOW_ID_in_assertion706); if (state.failed) return ;
            	        	if ( state.backtracking == 0 )
            	        	{
            	        		// Refinement requires the named model to be the choreography, and
            	        		// compares the orchestration process with the choreography
            	        		// process.
            	        		if (ChorName != rfcname.Text)
            	        		{
            	        			throw new ParsingException("Only the choreography model can be refined!", rfcname.Token);
            	        		}
            	        		
            	        	    assertion = new ModelChecking.AssertionRefinement(Spec.Orch.Process, Spec.Chor.Process);
            	        	}
            	        }
            	        break;

            	}

            	// Assertions are keyed by their ToString text, so two assertions with the same
            	// text, e.g. the same deadlock check written twice, are refused as a duplicate.
            	if ( state.backtracking == 0 )
            	{
            		   string assertname = assertion.ToString();
            		   if (Spec.AssertionDatabase.ContainsKey(assertname))
            		   {
            		   	throw new ParsingException("Assertion " + assertname + " is defined already!", aname.Token);
            		   }
            		   else
            		   {
            		   	Spec.AssertionDatabase.Add(assertname, assertion);
            		   }
            	}

            }

            if ( state.backtracking == 0 )
            {
              		paraphrases.Pop();
            }

        }
        catch (RecognitionException re) 
    	{
    	    Spec.ClearDatabase();
            string msg = this.GetErrorMessage(re, tokenNames);
            throw new Common.ParsingException(msg, re.Token);     
    	}
        finally 
    	{
            if ( state.backtracking > 0 ) 
    	    {
    	    	Memoize(input, 9, assertion_StartIndex); 
    	    }
        }
        return ;
    }

    /// <summary>
    /// vars is passed unchanged to each statement.
    /// </summary>
    public Expression block(List<string> vars)
    {   
    	Expression exp = null;

		int block_StartIndex = input.Index();
		
		Expression p0;
		// Statements are gathered in source order and combined only after the whole block has been
		// read.
		List<Expression> ExpList = new List<Expression>();

        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 10) ) 
    	    {
    	    	return exp;
    	    }
            
            {
            	Match(input,6,FOLLOW_BLOCK_NODE_in_block757); if (state.failed) return exp;

            	Match(input, Token.DOWN, null); if (state.failed) return exp;
            	// One-or-more loop: a block must hold at least one statement, and the token test
            	// below lists the node types that can start one.
            	int cnt17 = 0;
            	do 
            	{
            	    int alt17 = 2;
            	    int LA17_0 = input.LA(1);

            	    if ( (LA17_0 == 6 || (LA17_0 >= 8 && LA17_0 <= 9) || LA17_0 == 28 || LA17_0 == 33 || LA17_0 == INT || LA17_0 == 51 || (LA17_0 >= T__53 && LA17_0 <= T__54) || (LA17_0 >= T__62 && LA17_0 <= T__64) || (LA17_0 >= T__75 && LA17_0 <= T__84) || LA17_0 == 88 || LA17_0 == 90 || LA17_0 == T__101) )
            	    {
            	        alt17 = 1;
            	    }


            	    if (alt17 == 1)
            		{
            	    	PushFollow(FOLLOW_statement_in_block762);
            	    	p0 = statement(vars);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return exp;
            	    	if ( state.backtracking == 0 )
            	    	{
            	    	   ExpList.Add(p0);
            	    	}
            		}
            		else
            		{
            		    if ( cnt17 >= 1 ) break;
            		    if (state.backtracking > 0) {state.failed = true; return exp;}
            	            EarlyExitException eee =
            	                new EarlyExitException(13, input);
            	            throw eee;
            	    }
            	    cnt17++;
            	} while (true);


            	Match(input, Token.UP, null); if (state.failed) return exp;

            	if ( state.backtracking == 0 )
            	{
            	   // The statements are folded from the right into nested sequences; for a, b, c
            	   // the result is Sequence(a, Sequence(b, c)), and a single statement is returned
            	   // alone.
            	   exp = ExpList[ExpList.Count - 1];
            	   if (ExpList.Count > 1)
            	   {
            	       for (int i = ExpList.Count - 2; i >= 0; i--)
            	       {
            	           exp = new Expressions.ExpressionClass.Sequence(ExpList[i], exp);
            	       }
            	   }
            	}
            }
        }
        catch (RecognitionException re) {
            Spec.ClearDatabase();
            string msg = this.GetErrorMessage(re, tokenNames);
            throw new Common.ParsingException(msg, re.Token);
        }
        finally 
    	{
            // Memoizes under rule index 10, the same index checked by AlreadyParsedRule at the
            // start of this rule.
            if ( state.backtracking > 0 ) 
    	    {
    	    	Memoize(input, 10, block_StartIndex); 
    	    }
        }
        return exp;
    }
}
}
