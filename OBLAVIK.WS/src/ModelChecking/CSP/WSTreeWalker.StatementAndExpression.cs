// $ANTLR 3.2 Sep 23, 2009 12:02:23 CSPWalker.g 2011-03-03 00:07:31

namespace  OBLAVIK.ModelChecking.CSP 
{

using System;
using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


    public partial class WSTreeWalker : TreeParser {

    	/// <summary>
    	/// Walks one statement subtree and returns it as an Expression by choosing block,
    	/// ifExpression, whileExpression or expression from the type of the next node. The list
    	/// vars is passed unchanged to whichever sub-rule runs. The result is null when a
    	/// backtracking pass fails or reuses a memoized result.
    	/// </summary>
    	public OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression statement(List<string> vars) // throws RecognitionException [1]
    	{   
    		OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression expr = null;
    	    	
    		// The start position is kept so that the finally block can memoize this rule (rule
    		// index 11) at the index where it began.
    		int statement_StartIndex = input.Index();
    		OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression rhs = null;

    		try 
    		{
    			// While backtracking, a rule already parsed at this position is skipped. In that
    			// case expr is still null, so the caller learns only success or failure, through
    			// state.failed.
    			if ( (state.backtracking > 0) && AlreadyParsedRule(input, 11) ) 
    			{
    				return expr; 
    			}
    			// CSPWalker.g:332:2: ( block | ifExpression | whileExpression | expression )
    			int alt13 = 4;
    			// A single node of lookahead decides the alternative. Type 6 selects block, 88
    			// selects ifExpression and 90 selects whileExpression. Every other listed type,
    			// including ASSIGNMENT_NODE and UNARY_NODE, goes to expression.
    			switch ( input.LA(1) ) 
    			{
    			case 8:
    			case 9:
    			case ASSIGNMENT_NODE:
    			case UNARY_NODE:
    			case 37:
    			case 51:
    			case T__53:
    			case T__54:
    			case T__62:
    			case 63:
    			case T__64:
    			case T__75:
    			case 76:
    			case 77:
    			case 78:
    			case 79:
    			case 80:
    			case 81:
    			case 82:
    			case 83:
    			case T__84:
    			case T__101:
    				{
    				alt13 = 4;
    				}
    				break;
    			case 6:
    				{
    				alt13 = 1;
    				}
    				break;
    			case 88:
    				{
    				alt13 = 2;
    				}
    				break;
    			case 90:
    				{
    				alt13 = 3;
    				}
    				break;
    			default:
    				// For a node type not in the list, a backtracking pass only sets state.failed
    				// so that the caller can try another path. Otherwise a NoViableAltException is
    				// thrown, which the catch block converts.
    				if ( state.backtracking > 0 ) {state.failed = true; return expr;}
    				NoViableAltException nvae = 
    					new NoViableAltException("", 14, 0, input);

    				throw nvae;
    			}

    			switch (alt13) 
    			{
    			   	case 1 :
    			   	    // CSPWalker.g:332:4: block
    			   	    {
    			   	    // The follow set is pushed before the sub-rule call and popped afterwards,
    			   	    // which keeps the follow stack balanced. The result is stored only when
    			   	    // not backtracking, so speculative passes build no expressions.
    			   	    PushFollow(FOLLOW_block_in_statement795);
    			   	    rhs = block(vars);
    			   	    	state.followingStackPointer--;
    			   	    if (state.failed) return expr;
    			   	    if ( state.backtracking == 0 )
    			   	    {
    			   	      expr = rhs;
    			   	    }

    			   	    }
    			   	    break;
    			   	case 2 :
    			   	    // CSPWalker.g:333:4: ifExpression
    			   	    {
    			   	    PushFollow(FOLLOW_ifExpression_in_statement811);
    			   	    rhs = ifExpression(vars);
    			   	    	state.followingStackPointer--;
    			   	    if (state.failed) return expr;
    			   	    if ( state.backtracking == 0 )
    			   	    {
    			   	      expr = rhs;
    			   	    }

    			   	    }
    			   	    break;
    			   	case 3 :
    			   	    // CSPWalker.g:334:4: whileExpression
    			   	    {
    			   	    PushFollow(FOLLOW_whileExpression_in_statement827);
    			   	    rhs = whileExpression(vars);
    			   	    	state.followingStackPointer--;
    			   	    if (state.failed) return expr;
    			   	    if ( state.backtracking == 0 )
    			   	    {
    			   	      expr = rhs;
    			   	    }

    			   	    }
    			   	    break;
    			   	case 4 :
    			   	    // CSPWalker.g:335:4: expression
    			   	    {
    			   	    PushFollow(FOLLOW_expression_in_statement843);
    			   	    // Statements always call expression with check set to true, and expression
    			   	    // passes the flag on to conditionalOrExpression.
    			   	    rhs = expression(vars,true);
    			   	    	state.followingStackPointer--;
    			   	    if (state.failed) return expr;
    			   	    if ( state.backtracking == 0 )
    			   	    {
    			   	      expr = rhs;
    			   	    }

    			   	    }
    			   	    break;

    			}
    		}
    		catch (RecognitionException re) 
    		{
    		    // A recognition error clears Spec's database and is rethrown as ParsingException
    		    // with the formatted message and the offending token. Callers of this rule
    		    // therefore get a ParsingException, never a RecognitionException.
    		    Spec.ClearDatabase();
    		    String msg = GetErrorMessage(re, tokenNames);
    		    
    		    throw new OBLAVIK.Common.ParsingException(msg, re.Token);
    		}
    		finally 
    		{
    			// Memoizing in finally records the outcome at the start index on every exit path,
    			// but only during backtracking.
    			if ( state.backtracking > 0 ) 
    			{
    				Memoize(input, 11, statement_StartIndex); 
    			}
            }
            return expr;
        }
        // $ANTLR end "statement"

    	public OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression expression(List<string> vars, Boolean check) // throws RecognitionException [1]
    	{   
    		// Walks an expression subtree. It is either a conditionalOrExpression or an
    		// ASSIGNMENT_NODE whose first child is the target and whose second child is the value.
    		// The value is walked by this same rule, so if it is itself an ASSIGNMENT_NODE the
    		// result nests, for example Assignment(a, Assignment(b, c)).
    		OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression expr = null;
    	    	
    		int expression_StartIndex = input.Index();
    		CommonTree node = null;
    		OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression lhs = null;
    		OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression rhs = null;

    		// A context label is pushed onto paraphrases. It is popped below only when the rule
    		// finishes outside backtracking.
    		paraphrases.Push("in expression");
    		try 
    		{
    			if ( (state.backtracking > 0) && AlreadyParsedRule(input, 12) ) 
    			{
    				return expr; 
    			}
    			// CSPWalker.g:342:2: ( conditionalOrExpression | ASSIGNMENT_NODE )
    			int alt14 = 2;
    			int LA14_0 = input.LA(1);

    			// These node types match the non-assignment set in statement, and ASSIGNMENT_NODE
    			// alone selects the assignment alternative.
    			if ( ((LA14_0 >= 8 && LA14_0 <= 9) || LA14_0 == UNARY_NODE || LA14_0 == 37 || LA14_0 == 51 || (LA14_0 >= T__53 && LA14_0 <= T__54) || (LA14_0 >= T__62 && LA14_0 <= T__64) || (LA14_0 >= T__75 && LA14_0 <= T__84) || LA14_0 == T__101) ) 
    			{
    				alt14 = 1;
    			}
    			else if ( (LA14_0 == ASSIGNMENT_NODE) ) 
    			{
    				alt14 = 2;
    			}
    			else 
    			{
    				if ( state.backtracking > 0 ) {state.failed = true; return expr;}
    				NoViableAltException nvae = 
    					new NoViableAltException("", 15, 0, input);

    				throw nvae;
    			}
    			switch (alt14) 
    			{
    			   	case 1 :
    			   	    // CSPWalker.g:342:4: conditionalOrExpression
    			   	    {
    			   	    PushFollow(FOLLOW_conditionalOrExpression_in_expression886);
    			   	    lhs = conditionalOrExpression(vars,check);
    			   	    	state.followingStackPointer--;
    			   	    if (state.failed) return expr;
    			   	    if ( state.backtracking == 0 )
    			   	    {
    			   	      expr = lhs;
    			   	    }

    			   	    }
    			   	    break;
    			   	case 2 :
    			   	    // CSPWalker.g:343:4: ASSIGNMENT_NODE
    			   	    {
    			   	    	// The assignment node is matched first. DOWN then enters its children,
    			   	    	// and UP after both children returns to the parent level. The node is
    			   	    	// kept so that error messages can point to its source tokens.
    			   	    	node=(CommonTree)Match(input,ASSIGNMENT_NODE,FOLLOW_ASSIGNMENT_NODE_in_expression895); if (state.failed) return expr;

    			   	    	Match(input, Token.DOWN, null); if (state.failed) return expr;
    			   	    	PushFollow(FOLLOW_conditionalOrExpression_in_expression899);
    			   	    	lhs = conditionalOrExpression(vars,check);
    			   	    	state.followingStackPointer--;
    			   	    	if (state.failed) return expr;
    			   	    	PushFollow(FOLLOW_expression_in_expression904);
    			   	    	rhs = expression(vars,check);
    			   	    	state.followingStackPointer--;
    			   	    	if (state.failed) return expr;

    			   	    	Match(input, Token.UP, null); if (state.failed) return expr;
    			   	    	if ( state.backtracking == 0 )
    			   	    	{

    			   	    	  	  	//handle simple assignment
    			   				if( lhs is OBLAVIK.ModelChecking.Expressions.ExpressionClass.Variable ) {
    			   				    // A plain variable target becomes an Assignment. A name listed
    			   				    // in vars is rejected, and the error points at the first child
    			   				    // of the node's first child. For example, with vars = ["i"],
    			   				    // assigning to i throws "Can not assign value to local
    			   				    // variable i!".
    			   				    string LHSString = ((OBLAVIK.ModelChecking.Expressions.ExpressionClass.Variable)lhs).VarName;
    			   				    
    			   				    if (vars.Contains(LHSString)) {
    			   				    	throw new OBLAVIK.Common.ParsingException("Can not assign value to local variable " + LHSString + "!", ((node.Children[0] as CommonTree).Children[0] as CommonTree).Token);
    			   				    }
    			   				    expr = new OBLAVIK.ModelChecking.Expressions.ExpressionClass.Assignment(LHSString, rhs);
    			   				}
    			   				//handle property assign
    			   				else if(lhs is OBLAVIK.ModelChecking.Expressions.ExpressionClass.PrimitiveApplication && ((OBLAVIK.ModelChecking.Expressions.ExpressionClass.PrimitiveApplication)lhs).Operator.Equals(".")) {
    			   					// A target built with the "." operator becomes
    			   					// PropertyAssignment(Argument1, Argument2, value). Argument1
    			   					// is cast to Variable to get the object name, which is checked
    			   					// against vars in the same way.
    			   					string obj = ((OBLAVIK.ModelChecking.Expressions.ExpressionClass.Variable)(((OBLAVIK.ModelChecking.Expressions.ExpressionClass.PrimitiveApplication)lhs).Argument1)).VarName;
    			   															    
    			   				    if (vars.Contains(obj)) {
    			   				    	throw new OBLAVIK.Common.ParsingException("Can not assign value to local variable " + obj + "!", ((node.Children[0] as CommonTree).Children[0] as CommonTree).Token);
    			   				    }
    			   					expr = new OBLAVIK.ModelChecking.Expressions.ExpressionClass.PropertyAssignment(((OBLAVIK.ModelChecking.Expressions.ExpressionClass.PrimitiveApplication)lhs).Argument1, ((OBLAVIK.ModelChecking.Expressions.ExpressionClass.PrimitiveApplication)lhs).Argument2, rhs);
    			   				}
    			   				else {
    			   					// Any other target shape is rejected, and the error points at
    			   					// the assignment node's own token.
    			   					throw new OBLAVIK.Common.ParsingException("Can not assign value to this expression!", node.Token);
    			   				}
    			   	    	}

    			   	    }
    			   	    break;

    			}
    			// The pop happens only when not backtracking.
    			if ( state.backtracking == 0 )
    			{
    			   paraphrases.Pop(); 
    			}
    		}
    		catch (RecognitionException re) 
    		{
    		    // This catch handles errors the same way as in statement: Spec's database is
    		    // cleared and the error is rethrown as ParsingException.
    		    Spec.ClearDatabase();
    		    String msg = GetErrorMessage(re, tokenNames);
    		    
    		    throw new OBLAVIK.Common.ParsingException(msg, re.Token);
    		}
    		finally 
    		{
    			if ( state.backtracking > 0 ) 
    			{
    				// Memoizes this rule under index 12 at its start position, only during
    				// backtracking.
    				Memoize(input, 12, expression_StartIndex); 
    			}
            }
            return expr;
        }
        // $ANTLR end "expression"
    }
}
