/*
 * Walks the subtree under each component-block node and records what it finds on the shared Comp
 * object: variable declarations, variable assignments, command, event and task blocks, and task
 * declarations. compBlockExpr looks three nodes ahead to choose one of six alternatives, calls the
 * matching child rule, and files the result in the matching list on Comp. varDeclarationExpr reads
 * one data type and then one or more elements; each element is checked for a duplicate name in the
 * scope named on top of the paraphrases stack, and any initialiser is evaluated on the spot.
 * varAssignExpr resolves the target variable through the current scopes and either assigns it at
 * once (component level) or appends an AssignStatement to the innermost open statement container,
 * so enclosing rules must have pushed paraphrases and statementPhrases and set the Current*
 * objects first. Each RecognitionException raised here is rethrown as an NCParsingException
 * carrying FileName.
 */
using System;
using System.Collections.Generic;

using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;

using OBLAVIK.NC.LTS.Parser;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
using OBLAVIK.NC.LTS.NCException;



using Antlr.Runtime.Tree;

namespace OBLAVIK.NC.LTS.Parser
{
public partial class NCCompTreeWalker : TreeParser
{
    #region Rules
    // $ANTLR start "compBlockExpr"
    // compBlockExpr : ( ^( COMPONENT_BLOCK_NODE varDeclarationExpr ) | ^( COMPONENT_BLOCK_NODE varAssignExpr ) | ^( COMPONENT_BLOCK_NODE commandBlockExpr ) | ^( COMPONENT_BLOCK_NODE eventBlockExpr ) | ^( COMPONENT_BLOCK_NODE taskBlockExpr ) | ^( COMPONENT_BLOCK_NODE taskDeclarationExpr ) );
    public void compBlockExpr() // throws RecognitionException [1]
    {   
        // The try covers both the lookahead and the matching, so the NoViableAltException thrown
        // below also reaches the catch and becomes an NCParsingException; exceptions of other
        // types pass through unchanged.
        try 
    	{
            // While the walker is backtracking, AlreadyParsedRule reports whether this rule was
            // already tried at the current input position, and the method then returns with no
            // side effects; the number picks this rule's slot in the memo table.
            if ((state.backtracking > 0) && AlreadyParsedRule(input, 10)) 
            {
                return ;
            }
            // The starting value is never used: each path that reaches the switch below assigns
            // alt1 inside the lookahead switch, and every other path throws.
            int alt1 = 6;
            // LA(1) is the type of the current node; it has to be a COMPONENT_BLOCK_NODE before
            // anything else is examined.
            int LA1_0 = input.LA(1);
            if ((LA1_0 == COMPONENT_BLOCK_NODE))
            {
                // LA(2) is Down only when that node has children, and a component block with no
                // child is rejected.
                int LA1_1 = input.LA(2);
                if ((LA1_1 == TokenTypes.Down))
                {
                    // The first child's type, LA(3), alone decides the alternative. For example, a
                    // first child of type VAR_ASSIGN_NODE gives alt1 = 2, so varAssignExpr runs.
                    // Alternatives 3 and 4 are each reached from two token types.
                    switch (input.LA(3))
                    {
                        case VAR_DECLAR_NODE:
                            alt1 = 1;

                            break;
                        case VAR_ASSIGN_NODE:
                            alt1 = 2;

                            break;
                        case 15:
                        case COMMAND_ASYNC_NODE:
                            alt1 = 3;

                            break;
                        case EVENT_NODE:
                        case 18:
                            alt1 = 4;

                            break;
                        case 19:
                            alt1 = 5;

                            break;
                        case 20:
                            alt1 = 6;

                            break;
                        // The block node has a child that none of the six alternatives accepts.
                        default:
                            NoViableAltException nvae_d1s2 =
                                new NoViableAltException("", 16, 2, input);
                            throw nvae_d1s2;

                    }
                }
                else
                {
                    // The block node has no children.
                    NoViableAltException nvae_d1s1 =
                        new NoViableAltException("", 16, 1, input);
                    throw nvae_d1s1;
                }
            } 
        	else {
                // The current node is not a component block at all.
                NoViableAltException nvae_d1s0 = new NoViableAltException("", 16, 0, input);
                throw nvae_d1s0;
            }

            switch (alt1) 
            {
                case 1:
                    // ^( COMPONENT_BLOCK_NODE varDeclarationExpr )
                    {
                    // Each alternative follows the same order: match the root, step Down into its
                    // children, run the child rule, act on its result, then match Up. The child
                    // rule has to consume its whole subtree before Up can match.
                    Match(input,COMPONENT_BLOCK_NODE,FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr454); 

                    Match(input, TokenTypes.Down, null); 
                    // PushFollow records the follow set used for error recovery, and the _fsp
                    // decrement after the call pops it again, so both must stay paired around
                    // every child rule call.
                    PushFollow(FOLLOW_varDeclarationExpr_in_compBlockExpr459);
                    Dictionary<string, NCVariable> varDeclarationExpr1 = varDeclarationExpr();
                    state._fsp--;


                    // Every variable from this one declaration is added to the component as a
                    // group, after all its elements have been parsed and checked.
                    Comp.AddVarList(varDeclarationExpr1);

                    Match(input, TokenTypes.Up, null); 

                    }
                    break;
                case 2:
                    // ^( COMPONENT_BLOCK_NODE varAssignExpr )
                    {
                    Match(input,COMPONENT_BLOCK_NODE,FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr468); 

                    Match(input, TokenTypes.Down, null); 
                    PushFollow(FOLLOW_varAssignExpr_in_compBlockExpr470);
                    // varAssignExpr returns nothing; it either changes Comp directly or appends a
                    // statement to the current container.
                    varAssignExpr();
                    state._fsp--;

                    Match(input, TokenTypes.Up, null); 


                    }
                    break;
                case 3:
                    // ^( COMPONENT_BLOCK_NODE commandBlockExpr )
                    {
                    Match(input,COMPONENT_BLOCK_NODE,FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr478); 

                    Match(input, TokenTypes.Down, null); 
                    PushFollow(FOLLOW_commandBlockExpr_in_compBlockExpr483);
                    OBLAVIK.NC.LTS.Parser.CommandImpl commandBlockExpr2 = commandBlockExpr();
                    state._fsp--;


                     // Commands are stored under their FullName.
                     Comp.CommandList.Add(commandBlockExpr2.FullName, commandBlockExpr2);

                    Match(input, TokenTypes.Up, null); 

                    }
                    break;
                case 4:
                    // ^( COMPONENT_BLOCK_NODE eventBlockExpr )
                    {
                    Match(input,COMPONENT_BLOCK_NODE,FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr490); 

                    Match(input, TokenTypes.Down, null); 
                    PushFollow(FOLLOW_eventBlockExpr_in_compBlockExpr495);
                    OBLAVIK.NC.LTS.Parser.EventImpl eventBlockExpr3 = eventBlockExpr();
                    state._fsp--;


                     // Events are stored under their FullName, in the same way as commands.
                     Comp.EventList.Add(eventBlockExpr3.FullName, eventBlockExpr3);

                    Match(input, TokenTypes.Up, null); 

                    }
                    break;
                case 5:
                    // ^( COMPONENT_BLOCK_NODE taskBlockExpr )
                    {
                    Match(input,COMPONENT_BLOCK_NODE,FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr503); 

                    Match(input, TokenTypes.Down, null); 
                    PushFollow(FOLLOW_taskBlockExpr_in_compBlockExpr508);
                    OBLAVIK.NC.LTS.Parser.TaskImpl taskBlockExpr4 = taskBlockExpr();
                    state._fsp--;


                      // Tasks are stored under Name, not FullName as commands and events are.
                      Comp.TaskList.Add(taskBlockExpr4.Name, taskBlockExpr4);

                    Match(input, TokenTypes.Up, null); 

                    }
                    break;
                case 6:
                    // ^( COMPONENT_BLOCK_NODE taskDeclarationExpr )
                    {
                    Match(input,COMPONENT_BLOCK_NODE,FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr516); 

                    Match(input, TokenTypes.Down, null); 
                    PushFollow(FOLLOW_taskDeclarationExpr_in_compBlockExpr521);
                    string taskDeclarationExpr5 = taskDeclarationExpr();
                    state._fsp--;


                     // A task declaration yields only its name, and that name is stored as both
                     // the key and the value.
                     Comp.TaskDefList.Add(taskDeclarationExpr5, taskDeclarationExpr5);

                    Match(input, TokenTypes.Up, null); 

                    }
                    break;

            }
        }
        catch (RecognitionException re) 
    	{
            // GetErrorMessage turns the exception into readable text using tokenNames; only that
            // text and FileName go into the new exception.
            string msg=base.GetErrorMessage(re, tokenNames);
            throw new NCParsingException(msg, this.FileName);
    	}
    }
    // $ANTLR end "compBlockExpr"


    // $ANTLR start "varDeclarationExpr"
    // varDeclarationExpr returns [Dictionary<string, NCVariable> Result] : ^( VAR_DECLAR_NODE dataType (varDeclarationElementExpr )+ ) ;
    public Dictionary<string, NCVariable> varDeclarationExpr()  
    {
        // The dictionary is created before the try, so the memoised early return below hands back
        // an empty dictionary.
        Dictionary<string, NCVariable> Result = new Dictionary<string, NCVariable>();

        NCType dataType6 = default(NCType);

        NCVariable varDeclarationElementExpr7 = default(NCVariable);

        try 
    	{
            // On a memo hit during backtracking, an empty dictionary is returned and no element is
            // parsed.
            if ((state.backtracking > 0) && AlreadyParsedRule(input, 11)) 
            {
                return Result;
            }
            Match(input,VAR_DECLAR_NODE,FOLLOW_VAR_DECLAR_NODE_in_varDeclarationExpr539); 

            Match(input, TokenTypes.Down, null); 
            PushFollow(FOLLOW_dataType_in_varDeclarationExpr543);
            // The type is parsed once and passed to every element, so all names in one declaration
            // share the same NCType object.
            dataType6 = dataType();
            state._fsp--;

            // cnt2 counts the elements read so far and enforces the one-or-more rule. With two
            // elements, the loop reads both (cnt2 goes from 0 to 2); on the third pass the
            // lookahead is no longer an element node, and because cnt2 >= 1 the loop ends.
            int cnt2 = 0;
       	    while (true)
       	    {
       	        int alt2 = 2;
       	        int LA2_0 = input.LA(1);

       	        // Only a VAR_DECLAR_ELEMENT_NODE continues the list; any other node, including Up,
       	        // ends it.
       	        if ((LA2_0 == VAR_DECLAR_ELEMENT_NODE))
       	        {
       	            alt2 = 1;
       	        }

       	        if (alt2 == 1)
       		    {
       		        PushFollow(FOLLOW_varDeclarationElementExpr_in_varDeclarationExpr548);
       		        varDeclarationElementExpr7 = this.varDeclarationElementExpr(dataType6);
       		        state._fsp--;


       		        // Dictionary.Add throws ArgumentException when one declaration repeats a name.
       		        // varDeclarationElementExpr does not catch this case, because the names are
       		        // not yet in any scope while the declaration is being read, and
       		        // ArgumentException is not turned into an NCParsingException by the catch
       		        // below.
       		        Result.Add(varDeclarationElementExpr7.Name, varDeclarationElementExpr7);
       		    }
       		    else
       		    {
       		        if (cnt2 >= 1)
       		        {
       		            break;
       		        }
       		        // A declaration node with a type but no element throws EarlyExitException,
       		        // which the catch below turns into an NCParsingException.
       		        EarlyExitException eee2 = new EarlyExitException(17, input);
       		        throw eee2;
       		    }
       		    cnt2++;
       	    }

            // Up can only match once the loop has stopped at a node that is not an element, which
            // must be the end of the declaration's children.
            Match(input, TokenTypes.Up, null); 
        }
        catch (RecognitionException re) 
    	{
            string msg=base.GetErrorMessage(re, tokenNames);
            throw new NCParsingException(msg, this.FileName);
    	}
        // The dictionary maps each declared name to its NCVariable, and the caller decides which
        // scope receives it.
        return Result;
    }
    // $ANTLR end "varDeclarationExpr"


    // $ANTLR start "varDeclarationElementExpr"
    // varDeclarationElementExpr[NCType type] returns [NCVariable Result] : ^( VAR_DECLAR_ELEMENT_NODE VAR ( mathExpr )? ) ;
    public NCVariable varDeclarationElementExpr(NCType type)  
    {
        // A fresh variable is created for every call. When there is no initialiser, Value is left
        // at whatever NCVariable sets by default.
        NCVariable Result = new NCVariable();

        CommonTree VAR8 = null;
        NCExpression mathExpr9 = default(NCExpression);

        try 
    	{
            // On a memo hit the fresh variable is returned with no name, scope or type set.
            if ((state.backtracking > 0) && AlreadyParsedRule(input, 12)) 
            {
                return Result;
            }
            // ^( VAR_DECLAR_ELEMENT_NODE VAR ( mathExpr )? )
            {
            Match(input,VAR_DECLAR_ELEMENT_NODE,FOLLOW_VAR_DECLAR_ELEMENT_NODE_in_varDeclarationElementExpr573); 

            Match(input, TokenTypes.Down, null); 
            // Match returns the node it consumed; the cast gives access to Text, which holds the
            // variable's name.
            VAR8=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_varDeclarationElementExpr577); 


            // The top of paraphrases names the scope being walked: "expr" for component level, or
            // "command", "event" or "task" for a body. It decides which scope the duplicate check
            // uses.
            string value = paraphrases.Peek();
            // At component level only Comp's existing variables are checked.
            if (value == "expr")
            {
                if (Comp.HasVar(VAR8.Text))
                {
                    throw new VariableDuplicatedDeclaredException(VAR8.Text, FileName);
                }
            }
            else if (value == "command")
            {
                // Inside a command, both the command's local variables and its arguments are
                // checked. Comp is not consulted, so this check does not reject a name that also
                // exists at component level.
                if (CurrentC.HasVar(VAR8.Text))
                {
                    throw new VariableDuplicatedDeclaredException(VAR8.Text, FileName);
                }

                if (CurrentC.HasArg(VAR8.Text))
                {
                    throw new VariableDuplicatedDeclaredException(VAR8.Text, FileName);
                }
            }
            else if (value == "event")
            {
                // Inside an event, the checks mirror the command case, but they use CurrentE.
                if (CurrentE.HasVar(VAR8.Text))
                {
                    throw new VariableDuplicatedDeclaredException(VAR8.Text, FileName);
                }

                if (CurrentE.HasArg(VAR8.Text))
                {
                    throw new VariableDuplicatedDeclaredException(VAR8.Text, FileName);
                }
            }
            else if (value == "task")
            {
                // Inside a task, only the task's variables are checked; no argument check is made
                // here.
                if (CurrentT.HasVar(VAR8.Text))
                {
                    throw new VariableDuplicatedDeclaredException(VAR8.Text, FileName);
                }
            }

            // The name, scope and type are set before the optional initialiser is parsed, so they
            // are present even when there is no initial value.
            Result.Name = VAR8.Text;
            // The scope comes from the walker's Scope field at the moment of parsing, not from the
            // paraphrases top used above.
            Result.Scope = this.Scope;
            Result.TypeOfVar = type;

            // ( mathExpr )?
            int alt3 = 2;
            // An initialiser is present only if the next node has one of the token types listed
            // here. Otherwise the next node is the Up that closes the element, and alt3 stays 2.
            int LA3_0 = input.LA(1);

            if ((LA3_0 == 28 || LA3_0 == 30 || LA3_0 == 57 || LA3_0 == 71 || LA3_0 == 73 || (LA3_0 >= T__90 && LA3_0 <= T__99)))
            {
                alt3 = 1;
            }
            switch (alt3) 
            {
                case 1:
                    // mathExpr
                    {
                    PushFollow(FOLLOW_mathExpr_in_varDeclarationElementExpr591);
                    // The expression is evaluated at once in the branch below, so the variable
                    // stores a value, not the expression.
                    mathExpr9 = mathExpr();
                    state._fsp--;


                                // A Bool type stores an NCBoolean built from GetBoolValue. Every
                                // other data type falls through to NCInteger built from
                                // GetIntValue.
                                if (type.Type == DataEnum.DataType.Bool)
                                {
                                    NCBoolean value1 = new NCBoolean();
                                    value1.Value = mathExpr9.GetBoolValue();

                                    Result.Value = value1;
                                }
                                else
                                {
                                    NCInteger value2 = new NCInteger();
                                    value2.Value = mathExpr9.GetIntValue();

                                    Result.Value = value2;
                                }

                    }
                    break;

            }


            // Up is matched whether or not an initialiser was read.
            Match(input, TokenTypes.Up, null); 

            }

        }
        catch (RecognitionException re) 
    	{
            string msg=base.GetErrorMessage(re, tokenNames);
            throw new NCParsingException(msg, this.FileName);
    	}
        // The caller (varDeclarationExpr) adds this variable to its dictionary; this method never
        // adds it to a scope.
        return Result;
    }
    // $ANTLR end "varDeclarationElementExpr"


    // $ANTLR start "varAssignExpr"
    // varAssignExpr : ^( VAR_ASSIGN_NODE VAR mathExpr ) ;
    public void varAssignExpr()
    {
        CommonTree VAR10 = null;
        NCExpression mathExpr11 = default(NCExpression);

        try 
    	{
            // On a memo hit during backtracking, nothing is assigned or recorded.
            if ((state.backtracking > 0) && AlreadyParsedRule(input, 13)) 
            {
                return ;
            }
            // ^( VAR_ASSIGN_NODE VAR mathExpr )
            {
            Match(input,VAR_ASSIGN_NODE,FOLLOW_VAR_ASSIGN_NODE_in_varAssignExpr611); 

            Match(input, TokenTypes.Down, null); 
            // The name and the expression are both read before Up, so all the scope handling below
            // runs only after the whole assignment subtree has been consumed.
            VAR10=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_varAssignExpr615); 
            PushFollow(FOLLOW_mathExpr_in_varAssignExpr619);
            mathExpr11 = mathExpr();
            state._fsp--;


            Match(input, TokenTypes.Up, null); 

            			 // curStatement names the innermost open control construct. When the
            			 // statementPhrases stack is empty it becomes "none", meaning the
            			 // assignment sits directly in the body.
            			 string curStatement;
            			if(statementPhrases.Count>0) 
            			{
            				curStatement = statementPhrases.Peek();
            			} 
            			else 
            			{
            				curStatement = "none";
            			}
            		 	
            		    // paraphrase picks the body kind (component, command, event or task), and
            		    // curStatement then picks the container inside it.
            		    string paraphrase = paraphrases.Peek();
            		    string varName = VAR10.Text;
            		    
            		    // At component level the assignment is carried out right away on the
            		    // stored variable; no statement object is created.
            		    if(paraphrase == "expr")
            		    {
            		    	// Only component variables can be targets here; an unknown name throws
            		    	// VarNotDeclaredException.
            		    	if(!Comp.HasVar(varName))
            				{
            					throw new VarNotDeclaredException(varName, FileName);
            				}
            			
            				// The declared type of the target, not the expression, decides the
            				// conversion: a Bool variable gets an NCBoolean from GetBoolValue, and
            				// any other type gets an NCInteger from GetIntValue.
            				if(Comp.GetVarType(varName)==DataEnum.DataType.Bool)
            					Comp.AssignVar(varName, new NCBoolean(mathExpr11.GetBoolValue()));
            				else
            					Comp.AssignVar(varName, new NCInteger(mathExpr11.GetIntValue()));
            		    } 
            		    else if(paraphrase=="command")
            		    {
            		    	// Inside a command the name is looked up in this order: the innermost
            		    	// container, then the command's own variables, then Comp. The first
            		    	// match wins, so a local name shadows a component variable of the same
            		    	// name. The statement keeps the NCVariable object and the unevaluated
            		    	// expression.
            		    	if(curStatement=="if")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		// Only the innermost container and the command body are searched
            		    		// before Comp; any enclosing container further out is not
            		    		// consulted here.
            		    		if(CurrentIf.HasVar(varName))
            					{
            						targetVar = CurrentIf.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentC.HasVar(varName))
            						{
            							targetVar = CurrentC.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            						
            					// The assignment is appended to the if-branch body in the order it
            					// appears in the tree.
            					CurrentIf.AddStatement(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="else")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		// For an else branch the lookup starts in CurrentElse, and the
            		    		// statement is appended there.
            		    		if(CurrentElse.HasVar(varName))
            					{
            						targetVar = CurrentElse.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentC.HasVar(varName))
            						{
            							targetVar = CurrentC.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            						
            					CurrentElse.AddStatement(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="while")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		// Example: x is declared only at component level and assigned
            		    		// inside a while in a command. CurrentWhile.HasVar and
            		    		// CurrentC.HasVar are both false and Comp.HasVar is true, so
            		    		// targetVar is Comp's x and the statement goes into CurrentWhile.
            		    		if(CurrentWhile.HasVar(varName))
            					{
            						targetVar = CurrentWhile.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentC.HasVar(varName))
            						{
            							targetVar = CurrentC.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            						
            					CurrentWhile.AddStatement(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="for")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		// Assignments in a for loop's body resolve first against
            		    		// CurrentFor.
            		    		if(CurrentFor.HasVar(varName))
            					{
            						targetVar = CurrentFor.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentC.HasVar(varName))
            						{
            							targetVar = CurrentC.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            						
            					CurrentFor.AddStatement(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="prefor")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		// A pre-loop assignment also resolves against CurrentFor, but the
            		    		// statement goes into the separate CurrentPreFor list through Add
            		    		// instead of into the loop body.
            		    		if(CurrentFor.HasVar(varName))
            					{
            						targetVar = CurrentFor.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentC.HasVar(varName))
            						{
            							targetVar = CurrentC.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            					
            					CurrentPreFor.Add(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="postfor")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		// A post-iteration assignment resolves the same way as a pre-loop
            		    		// one, but it is appended to CurrentPostFor.
            		    		if(CurrentFor.HasVar(varName))
            					{
            						targetVar = CurrentFor.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentC.HasVar(varName))
            						{
            							targetVar = CurrentC.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            					
            					CurrentPostFor.Add(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="none")
            		    	{
            		    		NCVariable targetVar;
            		    		
            					// With no open container, the command's variables are searched
            					// first and then Comp.
            					if(CurrentC.HasVar(varName))
            					{
            						targetVar = CurrentC.GetVar(varName);
            					}
            					else
            					{
            						if(!Comp.HasVar(varName))
            						{
            							throw new VarNotDeclaredException(varName, FileName);
            						}
            						
            						targetVar = Comp.GetVar(varName);
            					}
            					
            					// The statement becomes part of the command body itself.
            					CurrentC.AddStatement(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    } 
            		    else if(paraphrase == "event")
            		    {
            		    	// Event bodies follow exactly the same resolution order as commands,
            		    	// with CurrentE in the place of CurrentC.
            		    	if(curStatement=="if")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		if(CurrentIf.HasVar(varName))
            					{
            						targetVar = CurrentIf.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentE.HasVar(varName))
            						{
            							targetVar = CurrentE.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            						
            					CurrentIf.AddStatement(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="else")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		if(CurrentElse.HasVar(varName))
            					{
            						targetVar = CurrentElse.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentE.HasVar(varName))
            						{
            							targetVar = CurrentE.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            						
            					CurrentElse.AddStatement(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="while")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		if(CurrentWhile.HasVar(varName))
            					{
            						targetVar = CurrentWhile.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentE.HasVar(varName))
            						{
            							targetVar = CurrentE.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            						
            					CurrentWhile.AddStatement(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="for")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		if(CurrentFor.HasVar(varName))
            					{
            						targetVar = CurrentFor.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentE.HasVar(varName))
            						{
            							targetVar = CurrentE.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            						
            					CurrentFor.AddStatement(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="prefor")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		// The pre-loop part of an event's for loop resolves against
            		    		// CurrentFor and is stored in CurrentPreFor.
            		    		if(CurrentFor.HasVar(varName))
            					{
            						targetVar = CurrentFor.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentE.HasVar(varName))
            						{
            							targetVar = CurrentE.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            					
            					CurrentPreFor.Add(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="postfor")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		// The post-iteration part is stored in CurrentPostFor, after the
            		    		// same CurrentFor, CurrentE, Comp lookup.
            		    		if(CurrentFor.HasVar(varName))
            					{
            						targetVar = CurrentFor.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentE.HasVar(varName))
            						{
            							targetVar = CurrentE.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            					
            					CurrentPostFor.Add(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="none")
            		    	{
            		    		NCVariable targetVar;
            		    		
            					// At event body level, the event's variables are searched and then
            					// Comp.
            					if(CurrentE.HasVar(varName))
            					{
            						targetVar = CurrentE.GetVar(varName);
            					}
            					else
            					{
            						if(!Comp.HasVar(varName))
            						{
            							throw new VarNotDeclaredException(varName, FileName);
            						}
            							
            						targetVar = Comp.GetVar(varName);
            					}
            					
            					// The statement joins the event body in tree order.
            					CurrentE.AddStatement(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    } 
            		    else if(paraphrase == "task")
            		    {
            		    	// Task bodies again follow the same order, with CurrentT as the middle
            		    	// scope.
            		    	if(curStatement=="if")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		if(CurrentIf.HasVar(varName))
            					{
            						targetVar = CurrentIf.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentT.HasVar(varName))
            						{
            							targetVar = CurrentT.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            						
            					CurrentIf.AddStatement(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="else")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		if(CurrentElse.HasVar(varName))
            					{
            						targetVar = CurrentElse.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentT.HasVar(varName))
            						{
            							targetVar = CurrentT.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            						
            					CurrentElse.AddStatement(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="while")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		if(CurrentWhile.HasVar(varName))
            					{
            						targetVar = CurrentWhile.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentT.HasVar(varName))
            						{
            							targetVar = CurrentT.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            						
            					CurrentWhile.AddStatement(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="for")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		if(CurrentFor.HasVar(varName))
            					{
            						targetVar = CurrentFor.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentT.HasVar(varName))
            						{
            							targetVar = CurrentT.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            						
            					CurrentFor.AddStatement(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="prefor")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		// The pre-loop assignment in a task's for loop goes into
            		    		// CurrentPreFor after the CurrentFor, CurrentT, Comp lookup.
            		    		if(CurrentFor.HasVar(varName))
            					{
            						targetVar = CurrentFor.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentT.HasVar(varName))
            						{
            							targetVar = CurrentT.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            					
            					CurrentPreFor.Add(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="postfor")
            		    	{
            		    		NCVariable targetVar;
            		    		
            		    		// The post-iteration assignment in a task's for loop goes into
            		    		// CurrentPostFor.
            		    		if(CurrentFor.HasVar(varName))
            					{
            						targetVar = CurrentFor.GetVar(varName);
            					}
            					else 
            					{
            						if(CurrentT.HasVar(varName))
            						{
            							targetVar = CurrentT.GetVar(varName);
            						}
            						else
            						{
            							if(!Comp.HasVar(varName))
            							{
            								throw new VarNotDeclaredException(varName, FileName);
            							}
            							
            							targetVar = Comp.GetVar(varName);
            						}
            					}
            					
            					CurrentPostFor.Add(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    	else if(curStatement=="none")
            		    	{
            		    		NCVariable targetVar;
            		    		
            					// At task body level, the task's variables are searched first and
            					// then Comp.
            					if(CurrentT.HasVar(varName))
            					{
            						targetVar = CurrentT.GetVar(varName);
            					}
            					else
            					{
            						if(!Comp.HasVar(varName))
            						{
            							throw new VarNotDeclaredException(varName, FileName);
            						}
            						
            						targetVar = Comp.GetVar(varName);
            					}
            					
            					// The statement joins the task body in tree order.
            					CurrentT.AddStatement(new AssignStatement(new Assignment(targetVar, mathExpr11)));
            		    	}
            		    } 
            		
            }

        }
        catch (RecognitionException re) 
    	{
            // Only RecognitionException is converted here; VarNotDeclaredException and the other
            // exceptions thrown above leave the method as they were thrown.
            string msg=base.GetErrorMessage(re, tokenNames);
            throw new NCParsingException(msg, this.FileName);
    	}
    }
    // $ANTLR end "varAssignExpr"

    #endregion
}
}
