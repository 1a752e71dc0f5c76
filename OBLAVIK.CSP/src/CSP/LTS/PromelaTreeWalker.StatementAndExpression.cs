/*
 * Turns statement and expression subtrees of a Promela tree into Expression objects. statement
 * picks between block and expression from the type of the next node, and expression either hands
 * off to conditionalOrExpression or, for an ASSIGNMENT_NODE subtree, parses a target and a value
 * and builds an Assignment or PropertyAssignment. Both rules share the parser state. While
 * backtracking they build nothing, signal a mismatch through state.failed and memoize their start
 * index under rule numbers 7 and 8. A RecognitionException in either rule runs Spec.ClearDatabase
 * and is rethrown as a ParsingException.
 */
using System;
using System.Collections.Generic;


using OBLAVIK.CSP.ModelChecking;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using System.Collections;
using OBLAVIK.CSP.GlobalDefinations;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.SemanticModel;
using SemanticModel.CSP.Expressions;
using SemanticModel.CSP.Statements;
using SemanticModel.CSP.Processes;



using System.Collections.Generic;


using Antlr.Runtime.Collections;
using CommonTreeNodeStream=Antlr.Runtime.Tree.CommonTreeNodeStream;
using AstParserRuleReturnScope=Antlr.Runtime.Tree.TreeRuleReturnScope;

using Antlr.Runtime;
using Antlr.Runtime.Tree;using IDictionary = System.Collections.IDictionary;
using Hashtable = System.Collections.Hashtable;

namespace OBLAVIK.CSP.LTS
{
	public partial class PromelaTreeWalker : Antlr.Runtime.Tree.TreeParser
	{
	    // $ANTLR start "statement"
	    // Promela.g:143:1: public OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression statement(List<string> vars, List<string> sourceVars) : ( block[vars, sourceVars] | expression[vars, true, sourceVars, \"\"] );
	    public OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression statement(List<string> vars, List<string> sourceVars) // throws RecognitionException [1]
	    {   
	        // Stays null unless a sub-rule succeeds with backtracking at 0, so every failure or
	        // speculative path returns null.
	        OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression element = null;
	    
	    
	    		// Start position of this rule, recorded so the finally block can memoize the
	    		// attempt at this index.
	    		int statement_StartIndex = input.Index();
	    		OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression e = null;
	    
	        try 
    	    {
    	        // A second speculative attempt at an index already tried for rule 7 returns at
    	        // once; the result is not rebuilt.
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 7) ) 
    	    	{
    	    	    return element; 
    	    	}
    	        // Promela.g:151:2: ( block[vars, sourceVars] | expression[vars, true, sourceVars, \"\"] )
    	        int alt7 = 2;
    	        // LA(1) is the type of the current tree node, and that type alone chooses the
    	        // alternative.
    	        int LA7_0 = input.LA(1);
    	        
    	        // Only BLOCK_NODE leads to block. The second test is the set expression accepts at
    	        // its own start: ASSIGNMENT_NODE plus its conditionalOrExpression set.
    	        if ( (LA7_0 == BLOCK_NODE) )
    	        {
    	            alt7 = 1;
    	        }
    	        else if ( (LA7_0 == ASSIGNMENT_NODE || (LA7_0 >= UNARY_NODE && LA7_0 <= VAR_NODE) || LA7_0 == 45 || LA7_0 == 51 || (LA7_0 >= 66 && LA7_0 <= 68) || (LA7_0 >= 85 && LA7_0 <= 97) || LA7_0 == 127) )
    	        {
    	            alt7 = 2;
    	        }
    	        else 
    	        {
    	            // While backtracking, a mismatch only sets state.failed, so the caller can try
    	            // another path without an exception.
    	            if ( state.backtracking > 0 ) {state.failed = true; return element;}
    	            NoViableAltException nvae_d7s0 =
    	                new NoViableAltException("", 12, 0, input);
    	        
    	            throw nvae_d7s0;
    	        }
    	        switch (alt7) 
    	        {
    	            case 1 :
    	                // Promela.g:151:4: block[vars, sourceVars]
    	                {
    	                    // Each sub-rule call is bracketed by PushFollow and a decrement of
    	                    // followingStackPointer, which keeps the follow-set stack balanced.
    	                    PushFollow(FOLLOW_block_in_statement403);
    	                    e = block(vars, sourceVars);
    	                    state.followingStackPointer--;
    	                    // A failed sub-rule propagates up by returning null without assigning
    	                    // element.
    	                    if (state.failed) return element;
    	                    if ( state.backtracking == 0 )
    	                    {
    	                      element = e;
    	                    }
    	
    	                }
    	                break;
    	            case 2 :
    	                // Promela.g:152:4: expression[vars, true, sourceVars, \"\"]
    	                {
    	                    PushFollow(FOLLOW_expression_in_statement437);
    	                    // Statements always parse their expression with check set to true and
    	                    // an empty defID; vars and sourceVars pass through unchanged.
    	                    e = expression(vars, true, sourceVars, "");
    	                    state.followingStackPointer--;
    	                    if (state.failed) return element;
    	                    if ( state.backtracking == 0 )
    	                    {
    	                      element = e;
    	                    }
    	
    	                }
    	                break;
    	
    	        }
    	    }
    	    catch (RecognitionException err) 
    	    {
    	    
    	    		// The error message comes from GetErrorMessage, and the new exception carries
    	    		// the token where recognition failed.
    	    		Spec.ClearDatabase();
    	    		String msg = GetErrorMessage(err, tokenNames);
    	    		throw new ParsingException(msg, err.Token);
    	    	
    	    }
    	    finally 
    	    {
    	        // Runs on both success and failure, so every speculative attempt at this index is
    	        // recorded for rule 7.
    	        if ( state.backtracking > 0 ) 
    	        {
    	            Memoize(input, 7, statement_StartIndex); 
    	        }
    	    }
    	    return element;
    	}
    	// $ANTLR end "statement"
    
    
	    // $ANTLR start "expression"
	    // Promela.g:164:1: public OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression expression(List<string> vars, bool check, List<string> sourceVars, String defID) : ( conditionalOrExpression[vars, check, sourceVars, defID] | ^( ASSIGNMENT_NODE conditionalOrExpression[vars, check, sourceVars, defID] expression[vars, check, sourceVars, defID] ) );
	    public OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression expression(List<string> vars, bool check, List<string> sourceVars, String defID) // throws RecognitionException [1]
	    {   
	        OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression exp = null;
	    
	    
	    		int expression_StartIndex = input.Index();
	    		CommonTree ass = null;
	    
	    		OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression var = null;
	    		OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression expr = null;
	    
			// Matched by the Pop near the end of the try block.
			paraphrases.Push("in expression"); 
	        try 
    	    {
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 8) ) 
    	    	{
    	    	    return exp; 
    	    	}
    	        // Promela.g:169:2: ( conditionalOrExpression[vars, check, sourceVars, defID] | ^( ASSIGNMENT_NODE conditionalOrExpression[vars, check, sourceVars, defID] expression[vars, check, sourceVars, defID] ) )
    	        int alt8 = 2;
    	        int LA8_0 = input.LA(1);
    	        
    	        // This set is the one statement tests for the expression branch, minus
    	        // ASSIGNMENT_NODE, which is handled as alternative 2.
    	        if ( ((LA8_0 >= UNARY_NODE && LA8_0 <= VAR_NODE) || LA8_0 == 45 || LA8_0 == 51 || (LA8_0 >= 66 && LA8_0 <= 68) || (LA8_0 >= 85 && LA8_0 <= 97) || LA8_0 == 127) )
    	        {
    	            alt8 = 1;
    	        }
    	        else if ( (LA8_0 == ASSIGNMENT_NODE) )
    	        {
    	            alt8 = 2;
    	        }
    	        else 
    	        {
    	            if ( state.backtracking > 0 ) {state.failed = true; return exp;}
    	            NoViableAltException nvae_d8s0 =
    	                new NoViableAltException("", 13, 0, input);
    	        
    	            throw nvae_d8s0;
    	        }
    	        switch (alt8) 
    	        {
    	            case 1 :
    	                // Promela.g:169:4: conditionalOrExpression[vars, check, sourceVars, defID]
    	                {
    	                    PushFollow(FOLLOW_conditionalOrExpression_in_expression477);
    	                    var = conditionalOrExpression(vars, check, sourceVars, defID);
    	                    state.followingStackPointer--;
    	                    if (state.failed) return exp;
    	                    if ( state.backtracking == 0 )
    	                    {
    	                      exp = var;
    	                    }
    	
    	                }
    	                break;
    	            case 2 :
    	                // Promela.g:172:4: ^( ASSIGNMENT_NODE conditionalOrExpression[vars, check, sourceVars, defID] expression[vars, check, sourceVars, defID] )
    	                {
    	                    // The matched assignment node is kept only to find a token for error
    	                    // reports: the first child of its first child.
    	                    ass = (CommonTree)Match(input,ASSIGNMENT_NODE,FOLLOW_ASSIGNMENT_NODE_in_expression487); if (state.failed) return exp;
    	                    
    	                    // DOWN and UP bracket the node's children, which are the target
    	                    // followed by the value.
    	                    Match(input, Token.DOWN, null); if (state.failed) return exp;
    	                    PushFollow(FOLLOW_conditionalOrExpression_in_expression491);
    	                    var = conditionalOrExpression(vars, check, sourceVars, defID);
    	                    state.followingStackPointer--;
    	                    if (state.failed) return exp;
    	                    PushFollow(FOLLOW_expression_in_expression496);
    	                    // The value is parsed by expression itself, so assignments chain to
    	                    // the right. For example, ^(ASSIGNMENT_NODE a ^(ASSIGNMENT_NODE b c))
    	                    // yields Assignment("a", Assignment("b", c)).
    	                    expr = expression(vars, check, sourceVars, defID);
    	                    state.followingStackPointer--;
    	                    if (state.failed) return exp;

    	                    Match(input, Token.UP, null); if (state.failed) return exp;
    	                    
    	                    // Target checks and node building happen only outside backtracking.
    	                    // Speculative passes accept any target shape.
    	                    if ( state.backtracking == 0 )
    	                    {
    	                       
    	                      				// A plain Variable target becomes an Assignment keyed
    	                      				// by name.
    	                      				if (var is Variable)
    	            						{
    	            							String varName = ((Variable) var).VarName;
    	                
    	            							// Names in vars are rejected as local variables, and
    	            							// the error points at the token inside the target
    	            							// subtree.
    	            							if (vars.Contains(varName))
    	            							{
    	            								throw new ParsingException("Can not assign value to local variable " + varName + "!", 
    	            									(((CommonTree) ((CommonTree)ass.Children[0]).Children[0]).Token));
    	            							}
    	            							
    	            							// A name that is a key of Spec.ParameterVariables is
    	            							// rejected as well, even if it is absent from vars.
    	            							if (Spec.ParameterVariables.ContainsKey(varName))
    	                                        {
    	                                        	throw new ParsingException("Can not assign value to parameter variable " + varName + "!", 
    	            									(((CommonTree) ((CommonTree)ass.Children[0]).Children[0]).Token));
    	                                        }
    	                                        
    	        				                	// Only the name is kept; the Variable object parsed
    	        				                	// as the target is dropped.
    	        				                	exp = new Assignment(varName, expr);
    	        				                }
    	        				                else if (var is PrimitiveApplication && ((PrimitiveApplication) var).Operator.Equals(".") && ((PrimitiveApplication) var).Argument1 is Variable)
    	        				                {
    	        				                	// Argument1 of a dot application must be a plain
    	        				                	// Variable; any other object part reaches the final
    	        				                	// else and is rejected with a ParsingException.
    	        				                	String varName = ((Variable)((PrimitiveApplication)var).Argument1).VarName;
    	                
    	            							// For a dot target only the object variable's name
    	            							// is checked, and only against vars;
    	            							// Spec.ParameterVariables is not consulted here.
    	            							if (vars.Contains(varName))
    	            							{
    	            								throw new ParsingException("Can not assign value to local variable " + varName + "!", 
    	            									(((CommonTree) ((CommonTree)ass.Children[0]).Children[0]).Token));
    	            							}
    	            							
    	            							// Argument1 is the object, Argument2 the property,
    	            							// and expr the value being stored.
    	            							exp = new PropertyAssignment(((PrimitiveApplication)var).Argument1, ((PrimitiveApplication)var).Argument2, expr);
    	        				                	
    	        				                }
    	        				                else
    	        				                {
    	        				                	// Any other target, such as a literal or a nested
    	        				                	// dot chain, ends here. The message is built from
    	        				                	// the string forms of both sides.
    	        				                	throw new ParsingException("Invalid assignment:" + var + "=" + expr + "!", 
    	            									(((CommonTree) ((CommonTree)ass.Children[0]).Children[0]).Token));
    	        				                }
    	                    }
    	                    
    	                }
    	                break;
    	
    	        }
    	         
    			// The phrase pushed at entry is removed only when not backtracking.
    			if ( state.backtracking == 0 ) paraphrases.Pop(); 
    		}
    	    catch (RecognitionException err) 
    	    {
    	    
    	    		// Same conversion as in statement: the database is cleared, then a
    	    		// ParsingException carrying the failing token is thrown.
    	    		Spec.ClearDatabase();
    	    		String msg = GetErrorMessage(err, tokenNames);
    	    		throw new ParsingException(msg, err.Token);
    	    	
    	    }
    	    finally 
    	    {
    	        if ( state.backtracking > 0 ) 
    	        {
    	            // Records this attempt under rule 8, so AlreadyParsedRule can short-circuit a
    	            // repeat at the same index.
    	            Memoize(input, 8, expression_StartIndex); 
    	        }
    	    }
    	    // Null on every failure and on every speculative pass; otherwise the built expression
    	    // or assignment.
    	    return exp;
    	}
    	// $ANTLR end "expression"
    }
}
