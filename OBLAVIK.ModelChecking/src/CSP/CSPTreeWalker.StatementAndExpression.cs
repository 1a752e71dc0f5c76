/*
 * Walks an ANTLR tree for the CSP grammar and turns statement and expression subtrees into
 * Expression objects. statement looks at one node ahead and hands off to block, ifExpression,
 * whileExpression or expression. expression either passes through to conditionalOrExpression or
 * matches an assignment subtree, calling itself for the right-hand side. Both methods share the
 * TreeParser state: while backtracking they fail by setting state.failed instead of throwing,
 * memoize their outcome and skip the actions that build Expression objects. Recognition errors
 * clear Spec's database and are rethrown as ParsingException with the offending token.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime.Tree;
using OBLAVIK.ModelChecking.ModelChecking;
using System.Linq;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using Antlr.Runtime;
		namespace OBLAVIK.ModelChecking.CSP {
	public partial  class CSPTreeWalker : Antlr.Runtime.Tree.TreeParser	{

    
    // $ANTLR start "statement"
    // CSP.g:451:1: statement[List<String> vars] returns [Expression expBack] : ( block | ifExpression | whileExpression | expression );
    public Expression statement(List<String> vars)
    {   
        // Stays null until an alternative's action runs, so every early exit and every speculative
        // pass returns null.
        Expression expBack = null;
    
        // Start position of this rule in the node stream; it keys the memo entry written in the
        // finally block.
        int statement_StartIndex = input.Index;
        Expression block1 = default(Expression);

        Expression ifExpression2 = default(Expression);

        Expression whileExpression3 = default(Expression);

        Expression expression4 = default(Expression);


        try 
    	{
    	    // While backtracking, a rule already tried here is not parsed again: AlreadyParsedRule
    	    // marks a remembered failure or moves the input past a remembered success, so
    	    // returning null is enough.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 9) ) 
    	    {
    	    	return expBack; 
    	    }
            // CSP.g:451:57: ( block | ifExpression | whileExpression | expression )
            int alt9 = 4;
            // The next node type alone picks the alternative: 6 selects block, 95 ifExpression, 97
            // whileExpression, and the long list expression.
            switch ( input.LA(1) ) 
            {
            case 6:
            	{
                alt9 = 1;
                }
                break;
            case 95:
            	{
                alt9 = 2;
                }
                break;
            case 97:
            	{
                alt9 = 3;
                }
                break;
            // This list is the set that expression tests for its first alternative, plus 34, so
            // expression makes the final choice between its own alternatives.
            case 8:
            case 9:
            case 34:
            case 39:
            case 43:
            case 56:
            case 57:
            case 58:
            case 77:
            case 78:
            case 79:
            case 81:
            case 82:
            case 83:
            case 84:
            case 85:
            case 86:
            case 87:
            case 88:
            case 89:
            case 90:
            case 115:
            	{
                alt9 = 4;
                }
                break;
            	default:
            	    // When speculating, a mismatch only marks the attempt failed so the caller can
            	    // try another path; otherwise it becomes a NoViableAltException, which the
            	    // catch below reports.
            	    if ( state.backtracking > 0 ) {state.failed = true; return expBack;}
            	    NoViableAltException nvae_d9s0 =
            	        new NoViableAltException("", 10, 0, input);

            	    throw nvae_d9s0;
            }

            switch (alt9) 
            {
                case 1 :
                    // CSP.g:453:4: block
                    {
                    	// PushFollow records the follow set used for error recovery, and
                    	// state._fsp-- pops it after the call returns; each branch keeps this
                    	// pairing.
                    	PushFollow(FOLLOW_block_in_statement980);
                    	block1 = block(vars);
                    	state._fsp--;
                    	if (state.failed) return expBack;
                    	// Actions run only outside backtracking, so speculative passes never build
                    	// Expression objects.
                    	if ( state.backtracking == 0 )
                    	{
                    		expBack = block1;
                    		
                    	}

                    }
                    break;
                case 2 :
                    // CSP.g:457:4: ifExpression
                    {
                    	PushFollow(FOLLOW_ifExpression_in_statement1020);
                    	ifExpression2 = ifExpression(vars);
                    	state._fsp--;
                    	if (state.failed) return expBack;
                    	if ( state.backtracking == 0 )
                    	{
                    		expBack = ifExpression2;
                    		
                    	}

                    }
                    break;
                case 3 :
                    // CSP.g:459:6: whileExpression
                    {
                    	PushFollow(FOLLOW_whileExpression_in_statement1036);
                    	whileExpression3 = whileExpression(vars);
                    	state._fsp--;
                    	if (state.failed) return expBack;
                    	if ( state.backtracking == 0 )
                    	{
                    		expBack = whileExpression3;
                    		
                    	}

                    }
                    break;
                case 4 :
                    // CSP.g:461:4: expression
                    {
                    	PushFollow(FOLLOW_expression_in_statement1053);
                    	// Statements always call expression with check set to true.
                    	expression4 = expression(vars, true);
                    	state._fsp--;
                    	if (state.failed) return expBack;
                    	if ( state.backtracking == 0 )
                    	{
                    		expBack = expression4;
                    		
                    	}

                    }
                    break;

            }
        }
        
        			catch(RecognitionException e)
        			{
        				// A recognition error discards what Spec has gathered so far, then becomes
        				// a ParsingException carrying the failing token and the message from
        				// GetErrorMessage.
        				Spec.ClearDatabase();
        				string error = GetErrorMessage(e, tokenNames);
        				throw new ParsingException(error, e.Token);
        			}
            finally 
    	    {
            // During backtracking, records success or failure of rule 9 at the start index, so a
            // later speculative attempt at the same place returns early at the top.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 9, statement_StartIndex); 
            }
            }
        return expBack;
    }

    // $ANTLR start "expression"
    // CSP.g:767:1: expression[List<String> vars, bool check] returns [Expression expBack] : ( conditionalOrExpression[vars, check] | asc= ASSIGNMENT_NODE ( ^) exp1= conditionalOrExpression[vars, check] exp2= expression[vars, check] (^) );
    public Expression expression(List<String> vars, bool check)
    {   
        Expression expBack = null;
    
        int expression_StartIndex = input.Index;
        CommonTree asc = null;
        Expression exp1 = default(Expression);

        Expression exp2 = default(Expression);

        Expression conditionalOrExpression5 = default(Expression);


        	// Pushes a context phrase for error messages; it is popped at the end of the try when
        	// not backtracking.
        	paraphrases.Push("in expression"); 
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 10) ) 
    	    {
    	    	return expBack; 
    	    }
            // CSP.g:769:2: ( conditionalOrExpression[vars, check] | asc= ASSIGNMENT_NODE ( ^) exp1= conditionalOrExpression[vars, check] exp2= expression[vars, check] (^) )
            int alt10 = 2;
            // One node of lookahead is enough here: a node that can start conditionalOrExpression
            // picks the first alternative, and ASSIGNMENT_NODE picks the second.
            int LA10_0 = input.LA(1);

            if ( ((LA10_0 >= 8 && LA10_0 <= 9) || LA10_0 == 39 || LA10_0 == 43 || (LA10_0 >= 56 && LA10_0 <= 58) || (LA10_0 >= 77 && LA10_0 <= 79) || (LA10_0 >= 81 && LA10_0 <= 90) || LA10_0 == 115) )
            {
                alt10 = 1;
            }
            else if ( (LA10_0 == ASSIGNMENT_NODE) )
            {
                alt10 = 2;
            }
            else 
            {
                if ( state.backtracking > 0 ) {state.failed = true; return expBack;}
                NoViableAltException nvae_d10s0 =
                    new NoViableAltException("", 11, 0, input);

                throw nvae_d10s0;
            }
            switch (alt10) 
            {
                case 1 :
                    // CSP.g:771:2: conditionalOrExpression[vars, check]
                    {
                    	PushFollow(FOLLOW_conditionalOrExpression_in_expression1096);
                    	conditionalOrExpression5 = conditionalOrExpression(vars, check);
                    	state._fsp--;
                    	if (state.failed) return expBack;
                    	if ( state.backtracking == 0 )
                    	{
                    		expBack = conditionalOrExpression5;
                    		
                    	}

                    }
                    break;
                case 2 :
                    // CSP.g:774:5: asc= ASSIGNMENT_NODE ( ^) exp1= conditionalOrExpression[vars, check] exp2= expression[vars, check] (^)
                    {
                    	// Matches the tree ^(ASSIGNMENT_NODE lhs rhs): Down enters the node's
                    	// children, the left side is read as conditionalOrExpression, the right
                    	// side recursively as expression, and Up leaves the node.
                    	asc=(CommonTree)Match(input,ASSIGNMENT_NODE,FOLLOW_ASSIGNMENT_NODE_in_expression1105); if (state.failed) return expBack;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return expBack;
                    	PushFollow(FOLLOW_conditionalOrExpression_in_expression1109);
                    	exp1 = conditionalOrExpression(vars, check);
                    	state._fsp--;
                    	if (state.failed) return expBack;
                    	PushFollow(FOLLOW_expression_in_expression1114);
                    	exp2 = expression(vars, check);
                    	state._fsp--;
                    	if (state.failed) return expBack;

                    	Match(input, TokenTypes.Up, null); if (state.failed) return expBack;
                    	if ( state.backtracking == 0 )
                    	{
                    		
                    				    	// A plain variable target becomes an Assignment. For
                    				    	// example, assigning 1 to x with vars ["i"] gives
                    				    	// Assignment("x", 1), but with vars ["x"] it throws
                    				    	// "Can not assign value to local variable x!". Any
                    				    	// left side that is neither a Variable nor a "."
                    				    	// application leaves expBack null.
                    				    	if (exp1 is Variable)
                    					{
                    						String varName = ((Variable)exp1).VarName;
                    						if(vars.Contains(varName))
                    						{
                    							// The token reported is the first child of the
                    							// assignment node's first child.
                    							throw new ParsingException("Can not assign value to local variable " + varName + "!", ((asc.Children[0] as CommonTree).Children[0] as CommonTree).Token);
                    						}
                    						expBack = new Assignment(varName, exp2);
                    					}
                    					else if(exp1 is PrimitiveApplication && ((PrimitiveApplication)exp1).Operator.Equals("."))
                    					{
                    						// For a "." application, the first argument is cast to
                    						// Variable and gets the same local-variable check. The
                    						// result is a PropertyAssignment that sets the second
                    						// argument on the first to exp2.
                    						String varName = ((Variable)((PrimitiveApplication)exp1).Argument1).VarName;
                    						if(vars.Contains(varName))
                    						{
                    							throw new ParsingException("Can not assign value to local variable " + varName + "!", ((asc.Children[0] as CommonTree).Children[0] as CommonTree).Token);
                    						}
                    					    expBack = new PropertyAssignment(((PrimitiveApplication)exp1).Argument1, ((PrimitiveApplication)exp1).Argument2, exp2);
                    					}
                    					
                    				
                    		    
                    	}

                    }
                    break;

            }
             if(state.backtracking == 0) {paraphrases.Pop();} 
        }
        
        			catch(RecognitionException e)
        			{
        				// Same handling as in statement: Spec is cleared before the error is
        				// rethrown.
        				Spec.ClearDatabase();
        				string error = GetErrorMessage(e, tokenNames);
        				throw new ParsingException(error, e.Token);
        			}
            finally 
    	    {
            if ( state.backtracking > 0 ) 
            {
            	// Memoizes rule 10 in the same way, keyed on the start index, so repeated
            	// speculative tries of expression at one position cost a single parse.
            	Memoize(input, 10, expression_StartIndex); 
            }
            }
        return expBack;
    }

}
}
