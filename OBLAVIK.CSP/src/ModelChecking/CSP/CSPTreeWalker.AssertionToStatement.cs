/*
 * Walks an ANTLR tree of a CSP specification and turns assertion, definition-reference,
 * constant/condition and block/statement subtrees into model objects. assertion reads the target
 * definitionRef and then picks one of nine forms. The LTL form is rebuilt as formula text and
 * converted into Büchi automata; the other forms become deadlock, reachability, equivalence or
 * refinement objects. All nine forms are stored in Spec.AssertionDatabase under their ToString
 * name. define fills ConstantDatabase or Spec.DeclarationDatabase, and block and statement call
 * each other recursively to build right-nested Sequence expressions. Every rule runs its actions
 * only when state.backtracking is 0, memoizes its result while backtracking, and on a
 * RecognitionException clears Spec's database and rethrows a ParsingException.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.ModelChecking;
using OBLAVIK.ModelChecking.ModelChecking;
using OBLAVIK.Common;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.LTL;

namespace OBLAVIK.ModelChecking.CSP
{
    public partial class CSPTreeWalker : Antlr.Runtime.Tree.TreeParser
    {
      
        /// <summary>
        /// Consumes one assertion subtree: a token of type 51, the process reference under test,
        /// then one of nine tails chosen by dfa5, and registers the resulting assertion object.
        /// </summary>
        public void assertion() // throws RecognitionException [1]
        {   
    // Start position of this rule, recorded by Memoize in the finally block so a later
    // backtracking attempt at the same index can skip the rule.
    int assertion_StartIndex = input.Index();
    CommonTree id1 = null;
    CommonTree v = null;
    CommonTree s1 = null;

    DefinitionRef e1 = null;
    DefinitionRef e2 = null;

                // Pushed on entry and popped only at the end of a run that is not backtracking.
                paraphrases.Push("in assertion declaration");

        	// tempString collects the LTL formula text token by token, and HasXOperator records
        	// whether an X token was seen, for the Büchi automaton built below.
        	string tempString = "";
                 AssertionBase assertionobj = null;
                bool HasXOperator = false;
        
        try 
    	{
            // While backtracking, a rule already tried at this input index (rule number 5) is
            // skipped using the memo table.
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 5) ) 
            {
                return ;
            }
            {
            	// s1 is kept because its token is the error location both for LTL conversion and
            	// for a duplicate assertion name.
            	s1 = (CommonTree)Match(input,51,FOLLOW_51_in_assertion237); if (state.failed) return ;
            	PushFollow(FOLLOW_definitionRef_in_assertion243);
            	e1 = definitionRef();
            	state.followingStackPointer--;
            	if (state.failed) return ;
            	// Nine alternatives: 1 is the LTL formula, 2 and 3 take no second process, 4 to 6
            	// and 7 to 9 each take a second definitionRef after an optional extra token.
            	int alt5 = 9;
            	alt5 = dfa5.Predict(input);
            	switch (alt5) 
            	{
            	    case 1 :
            	        {
            	        	Match(input,52,FOLLOW_52_in_assertion256); if (state.failed) return ;
            	        	// cnt4 counts consumed formula tokens; the loop needs at least one,
            	        	// otherwise an EarlyExitException is thrown.
            	        	int cnt4 = 0;
            	        	while (true) 
            	        	{
            	        	    int alt4 = 2;
            	        	    int LA4_0 = input.LA(1);
            	        	    
            	        	    // Only tokens in this set may belong to the formula; the first
            	        	    // token outside it ends the loop.
            	        	    if ( ((LA4_0 >= ID && LA4_0 <= INT) || (LA4_0 >= T__53 && LA4_0 <= T__61) || (LA4_0 >= T__63 && LA4_0 <= T__64) || LA4_0 == T__112) )
            	        	    {
            	        	        alt4 = 1;
            	        	    }
            	        	    
            	        	    if (alt4 != 1)
            	        	    {
            	        	        // A non-matching token after one or more formula tokens simply
            	        	        // ends the formula.
            	        	        if (cnt4 >= 1) break;
            	        	        // While backtracking, failure is signalled through
            	        	        // state.failed instead of an exception so the caller can try
            	        	        // another path.
            	        	        if (state.backtracking > 0) {state.failed = true; return ;}
            	        	        EarlyExitException eee4 =
            	        	            new EarlyExitException(4, input);
            	        	        throw eee4;
            	        	    }
            	        	
            	        	    // The token is read before the set is checked again, so v holds
            	        	    // the token that is then consumed.
            	        	    v = (CommonTree)input.LT(1);
            	        	    if ( (input.LA(1) >= ID && input.LA(1) <= INT) || (input.LA(1) >= T__53 && input.LA(1) <= T__61) || (input.LA(1) >= T__63 && input.LA(1) <= T__64) || input.LA(1) == T__112 ) 
            	        	    {
            	        	        input.Consume();
            	        	        state.errorRecovery = false;state.failed = false;
            	        	    }
            	        	    else 
            	        	    {
            	        	        if (state.backtracking > 0) {state.failed = true; return ;}
            	        	        MismatchedSetException mse = new MismatchedSetException(null,input);
            	        	        throw mse;
            	        	    }
            	        	    
            	        	    // Formula text is assembled only on the real pass, so speculative
            	        	    // passes leave tempString and ltlTokens untouched.
            	        	    if (state.backtracking == 0)
            	        	    {
            	        	       
            	        	             // Identifiers are mapped by their text: U, V, X, true and
            	        	             // false are kept with a leading space, G becomes "[]", F
            	        	             // becomes "<>" and R becomes " V"; for example tokens G
            	        	             // then p give "[]" and then " p", that is "[] p".
            	        	             if(v.Type == ID)
            	        	             {
            	        	                     string txt = v.Token.Text;
            	        	                     if (txt == "U" || txt == "V" || txt == "X" || txt == "true" || txt == "false") 
            	        			     {
            	        	                          tempString += " " + txt;
            	        	                       
            	        	                          if (txt == "X")
            	        	                              HasXOperator = true;
            	        	        
            	        	                     }
            	        	             else if (txt == "G")
            	        	                          tempString += "[]"; 
            	        	                     else if (txt == "F")
            	        	                          tempString += "<>"; 
            	        	                     else if (txt == "R")
            	        	                          tempString += " V";
            	        	                     else
            	        			      {
            	        	                          // Any other identifier is kept in ltlTokens and
            	        	                          // appended, with a space unless the text so far ends
            	        	                          // in "."; for example ID a, then the non-ID ".",
            	        	                          // then ID b gives "a.b" with no spaces.
            	        	                          ltlTokens.Add(v.Token); 
            	        	    
            	        	                          if (txt.Trim() != "")
            	        	                          {
            	        	                              if (tempString.EndsWith(".")){
            	        	                                  tempString += v.Text;
            	        	                              }else
            	        	                                  tempString += " " + v.Text;
            	        	                          }
            	        	                      }  	       
            	        	            }	
            	        	            else
            	        			    {
            	        	                 // Non-identifier tokens are appended with no
            	        	                 // separating space.
            	        	                 tempString += v.Text;	
            	        	            }
            	        	        
            	        	    }
            	        	    cnt4++;
            	        	}
            	        	
            	        	if ( state.backtracking == 0 ) 
            	        	{
            	        	   
            	        	     // The text is trimmed, so the leading space added before the
            	        	     // first token is dropped.
            	        	     AssertionLTL assertLTLobj = new AssertionLTL(e1, tempString.Trim());
            	        	     // The main automaton is built from the negated formula, for
            	        	     // example "!([] p)" for "[] p"; the automaton of the formula
            	        	     // itself is attached as PositiveBuchiAutomata.
            	        	     BuchiAutomata ba = OBLAVIK.ModelChecking.LTL.LTL2BA.FormulaToBA("!(" + assertLTLobj.LTLString + ")", options, s1.Token);
            	        	     ba.PositiveBuchiAutomata = OBLAVIK.ModelChecking.LTL.LTL2BA.FormulaToBA(assertLTLobj.LTLString, options, s1.Token);
            	        	     // The X flag found while reading tokens is carried on the
            	        	     // automaton built from the negated formula.
            	        	     ba.HasXOperator = HasXOperator;
            	        	     assertLTLobj.BA = ba;
            	                 assertionobj = assertLTLobj;
            	        	    
            	        	}
            	        
            	        }
            	        break;
            	    case 2 :
            	        {
            	        	// Deadlock form: a single token of type 65 and no further operand.
            	        	Match(input,65,FOLLOW_65_in_assertion379); if (state.failed) return ;
            	        	if ( state.backtracking == 0 ) 
            	        	{
            	        	   assertionobj = new AssertionDeadLock(e1); 
            	        	}
            	        
            	        }
            	        break;
            	    case 3 :
            	        {
            	        	Match(input,66,FOLLOW_66_in_assertion405); if (state.failed) return ;
            	        	// Reachability form: the identifier after token 66 names the target,
            	        	// and its token is added to declareTokens.
            	        	id1 = (CommonTree)Match(input,ID,FOLLOW_ID_in_assertion410); if (state.failed) return ;
            	        	if ( state.backtracking == 0 ) 
            	        	{
            	        	   assertionobj = new AssertionReachability(e1, id1.Text);
            	        	                  declareTokens.Add(id1.Token);
            	        	}
            	        
            	        }
            	        break;
            	    case 4 :
            	        {
            	        	// Alternatives 4 to 6 all begin with token 70; a following 68 or 69
            	        	// selects the F or FD variant, and none selects the plain one.
            	        	Match(input,70,FOLLOW_70_in_assertion435); if (state.failed) return ;
            	        	PushFollow(FOLLOW_definitionRef_in_assertion440);
            	        	e2 = definitionRef();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return ;
            	        	if ( state.backtracking == 0 ) 
            	        	{
            	        	   // e1 is the process on the left and e2 the one after the operator,
            	        	   // in that order.
            	        	   assertionobj = new AssertionEquivalence(e1, e2);
            	        	}
            	        
            	        }
            	        break;
            	    case 5 :
            	        {
            	        	Match(input,70,FOLLOW_70_in_assertion461); if (state.failed) return ;
            	        	Match(input,68,FOLLOW_68_in_assertion463); if (state.failed) return ;
            	        	PushFollow(FOLLOW_definitionRef_in_assertion468);
            	        	e2 = definitionRef();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return ;
            	        	if ( state.backtracking == 0 ) 
            	        	{
            	        	   assertionobj = new AssertionEquivalenceF(e1, e2);
            	        	}
            	        
            	        }
            	        break;
            	    case 6 :
            	        {
            	        	Match(input,70,FOLLOW_70_in_assertion490); if (state.failed) return ;
            	        	Match(input,69,FOLLOW_69_in_assertion492); if (state.failed) return ;
            	        	PushFollow(FOLLOW_definitionRef_in_assertion497);
            	        	e2 = definitionRef();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return ;
            	        	if ( state.backtracking == 0 ) 
            	        	{
            	        	   assertionobj = new AssertionEquivalenceFD(e1, e2);
            	        	}
            	        
            	        }
            	        break;
            	    case 7 :
            	        {
            	        	// Alternatives 7 to 9 mirror 4 to 6 with token 67, again with optional
            	        	// 68 or 69, and build refinement objects instead.
            	        	Match(input,67,FOLLOW_67_in_assertion519); if (state.failed) return ;
            	        	PushFollow(FOLLOW_definitionRef_in_assertion524);
            	        	e2 = definitionRef();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return ;
            	        	if ( state.backtracking == 0 ) 
            	        	{
            	        	   assertionobj = new AssertionRefinement(e1, e2);
            	        	}
            	        
            	        }
            	        break;
            	    case 8 :
            	        {
            	        	Match(input,67,FOLLOW_67_in_assertion546); if (state.failed) return ;
            	        	Match(input,68,FOLLOW_68_in_assertion548); if (state.failed) return ;
            	        	PushFollow(FOLLOW_definitionRef_in_assertion553);
            	        	e2 = definitionRef();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return ;
            	        	if ( state.backtracking == 0 ) 
            	        	{
            	        	   assertionobj = new AssertionRefinementF(e1, e2);
            	        	}
            	        
            	        }
            	        break;
            	    case 9 :
            	        {
            	        	Match(input,67,FOLLOW_67_in_assertion575); if (state.failed) return ;
            	        	Match(input,69,FOLLOW_69_in_assertion577); if (state.failed) return ;
            	        	PushFollow(FOLLOW_definitionRef_in_assertion582);
            	        	e2 = definitionRef();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return ;
            	        	if ( state.backtracking == 0 ) 
            	        	{
            	        	   assertionobj = new AssertionRefinementFD(e1, e2);
            	        	}
            	        
            	        }
            	        break;
            	
            	}
            	
            	// Every alternative sets assertionobj, and its ToString result is the database
            	// key, so two assertions with the same text raise a ParsingException at the s1
            	// token rather than overwriting one another.
            	if ( state.backtracking == 0 ) 
            	{
            	   
            	                   string assertName = assertionobj.ToString();
            	                   if (Spec.AssertionDatabase.ContainsKey(assertName)){
            	                        throw new ParsingException("Assertion " + assertName + " is defined already!", s1.Token);
            	                   }
            	                   Spec.AssertionDatabase.Add(assertName, assertionobj);
            	        
            	}
            	if ( state.backtracking == 0 ) 
            	{
            	 // The paraphrase pushed on entry is removed only here, after a successful
            	 // non-backtracking run.
            	 paraphrases.Pop(); 
            	}
            }
        
        }
        
                catch (RecognitionException e)
                {   Spec.ClearDatabase();				
    				// Before this point Spec.ClearDatabase has emptied the specification; the
    				// recognition error is then rethrown as a ParsingException carrying the
    				// offending token.
    				string err = GetErrorMessage(e, tokenNames);
                             
                             throw new ParsingException(err, e.Token);
                }
        
    				finally
    				{
            	// Memoization happens in finally so both success and failure at this index are
            	// remembered while backtracking.
            	if ( state.backtracking > 0 ) 
            	{
            		Memoize(input, 5, assertion_StartIndex); 
            	}
                }
            return ;
        }
        /// <summary>
        /// Parses a reference to a process definition together with its argument expressions.
        /// </summary>
        /// <returns></returns>
        public DefinitionRef definitionRef() // throws RecognitionException [1]
        {   
            // Stays null if the rule fails or runs while backtracking, because the object is only
            // built on the real pass.
            DefinitionRef defineref = null;

    int definitionRef_StartIndex = input.Index();
    CommonTree id = null;
    Expression exp = null;


               paraphrases.Push("in define declaration");
        	// Argument expressions in source order; an empty list is allowed because the loop
        	// below may run zero times.
        	List<Expression> parameters = new List<Expression>();
        try 
    	{
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 6) ) 
            {
                return defineref;
            }
            {
            	// The subtree is DEFINITION_REF_NODE, then DOWN into its children: one ID followed
            	// by zero or more expressions, then UP.
            	Match(input,DEFINITION_REF_NODE,FOLLOW_DEFINITION_REF_NODE_in_definitionRef640); if (state.failed) return defineref;
            	
            	Match(input, Token.DOWN, null); if (state.failed) return defineref;
            	id = (CommonTree)Match(input,ID,FOLLOW_ID_in_definitionRef642); if (state.failed) return defineref;
            	while (true) 
            	{
            	    int alt6 = 2;
            	    int LA6_0 = input.LA(1);
            	    
            	    // This is the set of token types that can start an expression; anything else
            	    // ends the argument list.
            	    if ( ((LA6_0 >= 8 && LA6_0 <= 9) || LA6_0 == 35 || LA6_0 == 40 || LA6_0 == 44 || (LA6_0 >= T__57 && LA6_0 <= T__59) || (LA6_0 >= T__76 && LA6_0 <= T__78) || (LA6_0 >= T__80 && LA6_0 <= T__89) || LA6_0 == T__113) )
            	    {
            	        alt6 = 1;
            	    }
            	    
            	    if (alt6 != 1) break;
            	
            	    PushFollow(FOLLOW_expression_in_definitionRef650);
            	    // A new empty name list is passed, so no local variable names are in scope for
            	    // arguments.
            	    exp = expression(new List<String>(),true);
            	    state.followingStackPointer--;
            	    if (state.failed) return defineref;
            	    if ( state.backtracking == 0 ) 
            	    {
            	      
            	                           // BuildVars fills exp.Vars; any name there that equals
            	                           // the text of a token in GlobalConstNames is rejected,
            	                           // for example P(N) with a global constant N gives "The
            	                           // constant 'N' can not be used as parameter for process
            	                           // P.", reported at the process id token.
            	                           exp.BuildVars();
            	            	   parameters.Add(exp);
            	            	   if (exp.Vars.Count > 0)
               		             	 {
               		 
               		                             foreach (string var in exp.Vars)
               		                             {
               		                                 foreach (IToken id2 in GlobalConstNames)
               		                                 {
               		                                     if (id2.Text == var)
               		                                     {
               		                                         throw new ParsingException("The constant '" + var + "' can not be used as parameter for process " + id.Text + ".", id.Token);
               		                                     }
               		                                }
               		                              }
               		                     
               		                          }   
            	                        
            	    }
            	}
            	
            	Match(input, Token.UP, null); if (state.failed) return defineref;
            	if ( state.backtracking == 0 ) 
            	{
            	   
            	                // Each reference, including repeats of the same name, adds an
            	                // entry to dlist and its id token to dtokens.
            	                DefinitionRef temp = new DefinitionRef(id.Text, parameters.ToArray());
            	                dlist.Add(temp);
            	                dtokens.Add(id.Token);
            	                defineref=temp;
            	             
            	}
            	if ( state.backtracking == 0 ) 
            	{
            	 paraphrases.Pop(); 
            	}
            }
        
        }
        
                catch (RecognitionException e)
                {   Spec.ClearDatabase();
    				string err = GetErrorMessage(e, tokenNames);
                             
                             throw new ParsingException(err, e.Token);
                }
        
    				finally
    				{
            	if ( state.backtracking > 0 ) 
            	{
            		Memoize(input, 6, definitionRef_StartIndex); 
            	}
                }
            return defineref;
        }
        /// <summary>
        /// Handles three subtree forms: an integer constant, a boolean constant, or a named
        /// condition stored as an expression.
        /// </summary>
        public void define() // throws RecognitionException [1]
        {   
    int define_StartIndex = input.Index();
    CommonTree v = null;
    CommonTree id1 = null;
    CommonTree id2 = null;
    CommonTree id3 = null;
    CommonTree b = null;
    CommonTree id4 = null;
    Expression e1 = null;

                paraphrases.Push("in constant/(ltl state condition) declaration");
        
        try 
    	{
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 7) ) 
            {
                return ;
            }
            // The three alternatives share the prefix DEFINE_CONSTANT_NODE, DOWN, ID for the two
            // constant forms, so up to four tokens are examined before choosing.
            int alt8 = 3;
            int LA8_0 = input.LA(1);
            
            if ( (LA8_0 == DEFINE_CONSTANT_NODE) )
            {
                int LA8_1 = input.LA(2);
                
                if ( (LA8_1 == Token.DOWN) )
                {
                    int LA8_3 = input.LA(3);
                    
                    if ( (LA8_3 == ID) )
                    {
                        int LA8_5 = input.LA(4);
                        
                        // INT in the fourth position means an integer constant; a token in
                        // T__77..T__78 means a boolean constant; anything else is a
                        // NoViableAltException.
                        if ( (LA8_5 == INT) )
                        {
                            alt8 = 1;
                        }
                        else if ( ((LA8_5 >= T__77 && LA8_5 <= T__78)) )
                        {
                            alt8 = 2;
                        }
                        else 
                        {
                            if (state.backtracking > 0) {state.failed = true; return ;}
                            NoViableAltException nvae_d8s4 =
                                new NoViableAltException("", 8, 4, input);
                            
                            throw nvae_d8s4;
                        }
                    }
                    else 
                    {
                        if (state.backtracking > 0) {state.failed = true; return ;}
                        NoViableAltException nvae_d8s3 =
                            new NoViableAltException("", 8, 3, input);
                        
                        throw nvae_d8s3;
                    }
                }
                else 
                {
                    if (state.backtracking > 0) {state.failed = true; return ;}
                    NoViableAltException nvae_d8s1 =
                        new NoViableAltException("", 8, 1, input);
                    
                    throw nvae_d8s1;
                }
            }
            else if ( (LA8_0 == DEFINE_NODE) )
            {
                alt8 = 3;
            }
            else 
            {
                // Any other first token cannot start this rule; during backtracking this becomes a
                // failure flag instead of an exception.
                if (state.backtracking > 0) {state.failed = true; return ;}
                NoViableAltException nvae_d8s0 =
                    new NoViableAltException("", 8, 0, input);
                
                throw nvae_d8s0;
            }
            switch (alt8) 
            {
                case 1 :
                    {
                    	Match(input,DEFINE_CONSTANT_NODE,FOLLOW_DEFINE_CONSTANT_NODE_in_define695); if (state.failed) return ;
                    	
                    	Match(input, Token.DOWN, null); if (state.failed) return ;
                    	id1 = (CommonTree)Match(input,ID,FOLLOW_ID_in_define697); if (state.failed) return ;
                    	id2 = (CommonTree)Match(input,INT,FOLLOW_INT_in_define699); if (state.failed) return ;
                    	// After the integer, an optional T__76 token is matched and kept in b.
                    	int alt7 = 2;
                    	int LA7_0 = input.LA(1);
                    	
                    	if ( (LA7_0 == T__76) )
                    	{
                    	    alt7 = 1;
                    	}
                    	switch (alt7) 
                    	{
                    	    case 1 :
                    	        {
                    	        	b = (CommonTree)Match(input,T__76,FOLLOW_76_in_define704); if (state.failed) return ;
                    	        
                    	        }
                    	        break;
                    	
                    	}
                    	
                    	
                    	Match(input, Token.UP, null); if (state.failed) return ;
                    	if ( state.backtracking == 0 ) 
                    	{
                    	   // The name is checked for duplicates before being added; when b is
                    	   // present the parsed value is negated, so text "5" with b becomes -5;
                    	   // Int32.Parse throws for text outside the Int32 range.
                    	   CheckDuplicatedDeclaration(id1.Token);
                    	                  if (b == null)
                    	                       ConstantDatabase.Add(id1.Text, new IntConstant(Int32.Parse(id2.Text)));
                    	                  else
                    	                       ConstantDatabase.Add(id1.Text, new IntConstant(Int32.Parse(id2.Text) * (-1)));
                    	                 
                    	        
                    	}
                    
                    }
                    break;
                case 2 :
                    {
                    	Match(input,DEFINE_CONSTANT_NODE,FOLLOW_DEFINE_CONSTANT_NODE_in_define716); if (state.failed) return ;
                    	
                    	Match(input, Token.DOWN, null); if (state.failed) return ;
                    	id3 = (CommonTree)Match(input,ID,FOLLOW_ID_in_define720); if (state.failed) return ;
                    	// The boolean value token must be in T__77..T__78, and its text is later
                    	// parsed with Boolean.Parse.
                    	v = (CommonTree)input.LT(1);
                    	if ( (input.LA(1) >= T__77 && input.LA(1) <= T__78) ) 
                    	{
                    	    input.Consume();
                    	    state.errorRecovery = false;state.failed = false;
                    	}
                    	else 
                    	{
                    	    if (state.backtracking > 0) {state.failed = true; return ;}
                    	    MismatchedSetException mse = new MismatchedSetException(null,input);
                    	    throw mse;
                    	}
                    	
                    	
                    	Match(input, Token.UP, null); if (state.failed) return ;
                    	if ( state.backtracking == 0 ) 
                    	{
                    	   // Same duplicate check as the integer form, then the parsed boolean is
                    	   // stored as a BoolConstant.
                    	   CheckDuplicatedDeclaration(id3.Token);
                    	                  ConstantDatabase.Add(id3.Text, new BoolConstant(Boolean.Parse(v.Text)));
                    	        }
                    
                    }
                    break;
                case 3 :
                    {
                    	Match(input,DEFINE_NODE,FOLLOW_DEFINE_NODE_in_define740); if (state.failed) return ;
                    	
                    	Match(input, Token.DOWN, null); if (state.failed) return ;
                    	id4 = (CommonTree)Match(input,ID,FOLLOW_ID_in_define742); if (state.failed) return ;
                    	PushFollow(FOLLOW_conditionalOrExpression_in_define746);
                    	// The condition is parsed with an empty variable list, so it can refer
                    	// only to names that are not local variables.
                    	e1 = conditionalOrExpression(new List<String>(), true);
                    	state.followingStackPointer--;
                    	if (state.failed) return ;
                    	
                    	Match(input, Token.UP, null); if (state.failed) return ;
                    	if ( state.backtracking == 0 ) 
                    	{
                    	   // The name is checked for duplicates and the expression must be
                    	   // boolean, otherwise TestIsBooleanExpression reports it against the
                    	   // name token.
                    	   CheckDuplicatedDeclaration(id4.Token);
                                              TestIsBooleanExpression(e1, id4.Token, "in define declaration");
                    	                  
                    	                  e1.BuildVars();
                    	                  
                    	                  // ClearConstant is given ConstantDatabase as it stands
                    	                  // when this define is reached, and its result replaces
                    	                  // e1 before being stored.
                    	                  e1 = e1.ClearConstant(new List<String>(), ConstantDatabase, false);  //remove all defined constants from compiling
                    	                      
                                          // The processed condition is stored under its name in
                                          // Spec.DeclarationDatabase.
                                          Spec.DeclarationDatabase.Add(id4.Text, e1);	
                    	        
                    	}
                    
                    }
                    break;
            
            }
            if ( state.backtracking == 0 ) 
            {
             paraphrases.Pop(); 
            }
        }
        
                catch (RecognitionException e)
                {   Spec.ClearDatabase();
    				string err = GetErrorMessage(e, tokenNames);
                             
                             throw new ParsingException(err, e.Token);
                }
        
    				finally
    				{
            	if ( state.backtracking > 0 ) 
            	{
            		Memoize(input, 7, define_StartIndex); 
            	}
                }
            return ;
        }
        /// <summary>
        /// Parses a block of statements and chains them into a sequence.
        /// </summary>
        /// <param name="vars">variable defined</param>
        /// <returns></returns>
        public Expression block(List<string> vars) // throws RecognitionException [1]
        {   
            // Returned as null for an empty block or when the rule runs while backtracking.
            Expression value = null;

    int block_StartIndex = input.Index();
    Expression exp = null;

        	// Holds each child statement's expression in source order until they are chained.
        	List<Expression> seqExps = new List<Expression>();
        
        try 
    	{
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 8) ) 
            {
                return value;
            }
            {
            	Match(input,BLOCK_NODE,FOLLOW_BLOCK_NODE_in_block775); if (state.failed) return value;
            	
            	// A BLOCK_NODE may have no children, in which case no DOWN/UP pair follows and the
            	// loop is skipped.
            	if ( input.LA(1) == Token.DOWN )
            	{
            	    Match(input, Token.DOWN, null); if (state.failed) return value;
            	    while (true) 
            	    {
            	        int alt10 = 2;
            	        int LA10_0 = input.LA(1);
            	        
            	        // Statements may start with a nested BLOCK_NODE, an if token T__94, a
            	        // while token T__96, or any token that can start an expression.
            	        if ( (LA10_0 == BLOCK_NODE || (LA10_0 >= 8 && LA10_0 <= 9) || LA10_0 == 35 || LA10_0 == 40 || LA10_0 == 44 || (LA10_0 >= T__57 && LA10_0 <= T__59) || (LA10_0 >= T__76 && LA10_0 <= T__78) || (LA10_0 >= T__80 && LA10_0 <= T__89) || LA10_0 == T__94 || LA10_0 == T__96 || LA10_0 == T__113) )
            	        {
            	            alt10 = 1;
            	        }
            	        
            	        if (alt10 != 1) break;
            	    
            	        PushFollow(FOLLOW_statement_in_block780);
            	        exp = statement(vars);
            	        state.followingStackPointer--;
            	        if (state.failed) return value;
            	        if ( state.backtracking == 0 ) 
            	        {
            	          // Expressions are collected only on the real pass, so a backtracking
            	          // pass leaves seqExps empty and value null.
            	          seqExps.Add(exp); 
            	        }
            	    }
            	    
            	    Match(input, Token.UP, null); if (state.failed) return value;
            	}
            	if ( state.backtracking == 0 && seqExps.Count > 0 ) 
            	{
            	  
            	            // An empty block (a BLOCK_NODE with no children, or no DOWN at all)
            	            // leaves value null: the event has no program, as one without a block.
            	            value = seqExps[seqExps.Count - 1];
            	        	// Folds from the right: statements a, b, c give Sequence(a,
            	        	// Sequence(b, c)); a single statement is returned unwrapped.
            	        	if (seqExps.Count > 1)
            	        	{
            	        	     for (int i = seqExps.Count - 2; i >= 0; i--)
            	        	     {
            	        		         value = new Sequence(seqExps[i], value);
            	        	     }	
            	        	}			
            	}
            
            }
        
        }
        
                catch (RecognitionException e)
                {   Spec.ClearDatabase();
    				string err = GetErrorMessage(e, tokenNames);
                             
                             throw new ParsingException(err, e.Token);
                }
        
    				finally
    				{
            	// This rule pushes no paraphrase, so only memoization is needed here.
            	if ( state.backtracking > 0 ) 
            	{
            		Memoize(input, 8, block_StartIndex); 
            	}
                }
            return value;
        }
        /// <summary>
        /// Parses a single statement: a nested block, an if expression, a while expression or an expression.
        /// </summary>
        /// <param name="vars"></param>
        /// <returns></returns>
        public Expression statement(List<string> vars) // throws RecognitionException [1]
        {   
            Expression exp = null;

    int statement_StartIndex = input.Index();
    Expression e1 = null;


        try 
    	{
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 9) ) 
            {
                return exp;
            }
            // alt11 is overwritten for every token that starts a statement; the default branch
            // handles the rest.
            int alt11 = 4;
            switch ( input.LA(1) ) 
            {
            case BLOCK_NODE:
            	{
                alt11 = 1;
                }
                break;
            // These expression-starting tokens match the set used for arguments in definitionRef,
            // with the additions already listed for block.
            case 8:
            case 9:
            case 35:
            case 40:
            case 44:
            case T__57:
            case T__58:
            case T__59:
            case T__76:
            case T__77:
            case T__78:
            case T__80:
            case T__81:
            case T__82:
            case T__83:
            case T__84:
            case T__85:
            case T__86:
            case T__87:
            case T__88:
            case T__89:
            case T__113:
            	{
                alt11 = 4;
                }
                break;
            case T__94:
            	{
                alt11 = 2;
                }
                break;
            case T__96:
            	{
                alt11 = 3;
                }
                break;
            	// No statement can start with this token; while backtracking the rule fails
            	// quietly, otherwise a NoViableAltException is thrown and turned into a
            	// ParsingException by the handler below.
            	default:
            	    if (state.backtracking > 0) {state.failed = true; return exp;}
            	    NoViableAltException nvae_d11s0 =
            	        new NoViableAltException("", 11, 0, input);
            	
            	    throw nvae_d11s0;
            }
            
            switch (alt11) 
            {
                case 1 :
                    {
                    	PushFollow(FOLLOW_block_in_statement814);
                    	// A nested block receives the same vars list, so names visible outside
                    	// remain visible inside.
                    	e1 = block(vars);
                    	state.followingStackPointer--;
                    	if (state.failed) return exp;
                    	if ( state.backtracking == 0 ) 
                    	{
                    	    exp = e1;
                    	}
                    
                    }
                    break;
                case 2 :
                    {
                    	PushFollow(FOLLOW_ifExpression_in_statement854);
                    	// T__94 leads to ifExpression, which parses the if statement's subtree.
                    	e1 = ifExpression(vars);
                    	state.followingStackPointer--;
                    	if (state.failed) return exp;
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  exp = e1; 
                    	}
                    
                    }
                    break;
                case 3 :
                    {
                    	PushFollow(FOLLOW_whileExpression_in_statement870);
                    	// T__96 leads to whileExpression, which parses the while statement's
                    	// subtree.
                    	e1 = whileExpression(vars);
                    	state.followingStackPointer--;
                    	if (state.failed) return exp;
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  exp = e1; 
                    	}
                    
                    }
                    break;
                case 4 :
                    {
                    	PushFollow(FOLLOW_expression_in_statement887);
                    	// Plain expressions are parsed with the current variable list and the flag
                    	// set to true, as for the other expression calls in these rules.
                    	e1 = expression(vars, true);
                    	state.followingStackPointer--;
                    	if (state.failed) return exp;
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  exp = e1; 
                    	}
                    
                    }
                    break;
            
            }
        }
        
                catch (RecognitionException e)
                {   Spec.ClearDatabase();
    				// As in the other rules, the specification database is cleared before the
    				// error is rethrown with its token.
    				string err = GetErrorMessage(e, tokenNames);
                             
                             throw new ParsingException(err, e.Token);
                }
        
    				finally
    				{
            	if ( state.backtracking > 0 ) 
            	{
            		// Rule number 9 is memoized at the starting index whenever the rule runs while
            		// backtracking.
            		Memoize(input, 9, statement_StartIndex); 
            	}
                }
            return exp;
        }
    }
}
