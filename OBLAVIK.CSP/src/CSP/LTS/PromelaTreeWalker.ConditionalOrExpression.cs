/*
 * Walks one expression subtree of a parsed syntax tree and builds the matching Expression object,
 * recursing into itself for every operand. dfa15 looks ahead at the node types and picks one of 22
 * alternatives: binary operators, unary operators, the process-id node, plain variables, array
 * accesses, integer and boolean literals. Objects are built, and name checks run, only when
 * state.backtracking is 0, so speculative passes just test whether the tree matches. Scalar names
 * get a defID suffix unless they are in GlobalDecVar or GlobalConst, array indexes are folded into
 * one index using ArrayID2DimentionMapping, and recognition errors clear the Spec database before
 * they are rethrown as ParsingException.
 */
using System.Collections.Generic;
using System;
using OBLAVIK.Common;
using OBLAVIK.Common.Ultility;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.CSP.LTS {
public partial class PromelaTreeWalker : TreeParser
{
    #region backtracking
    /// <summary>
    /// vars is handed to CheckVariableNotDeclared and CheckRecordNotDeclared, check turns the
    /// plain-variable check on, and defID is the suffix for local names and the pid variable;
    /// sourceVars is only passed down to the recursive calls. The returned value is null whenever a
    /// step fails while backtracking, because every early exit returns value before any action has
    /// set it.
    /// </summary>
    public Expression conditionalOrExpression(List<string> vars, bool check, List<string> sourceVars, string defID	) // throws RecognitionException [1]
    {   
        Expression value = null;
        // Start position of this subtree in the node stream, kept so the finally block can memoize
        // the outcome of rule 9 at this exact index.
        int conditionalOrExpression_StartIndex = input.Index();
        CommonTree ID25 = null;
        CommonTree p = null;
        CommonTree v = null;
        Expression expr = null;
        Expression rightExpr = null;
        List<Expression> dimention = null;
        List<int> indexes = null;

        try 
    	{
    	    // While backtracking, a subtree already tried by rule 9 at this index is not walked
    	    // again; the memo already holds the outcome, and null is returned because speculative
    	    // passes build nothing.
    	    if ( state.backtracking > 0 && AlreadyParsedRule(input, 9) ) 
    	    {
    	    	return value; 
    	    }
            // The initial 22 is overwritten at once; Predict inspects the upcoming nodes and
            // returns the alternative number, 1 to 22, that the switch dispatches on.
            int alt15 = 22;
            alt15 = dfa15.Predict(input);
            switch (alt15) 
            {
            	// Binary shape shared by cases 1 to 13: match the operator node, step Down into
            	// its children, walk the left operand and then the right one, then step Up. Each
            	// PushFollow is paired with the decrement after the call so the follow stack stays
            	// balanced, and each failed check aborts before the Up match.
            	case 1 :
            	    {
            	    	Match(input,T__85,FOLLOW_85_in_conditionalOrExpression536); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression540);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression545);
            	    	rightExpr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	// The object is built only outside backtracking, so a speculative pass
            	    	// leaves no partial result. For example, an operator node T__85 with
            	    	// children a and b becomes PrimitiveApplication("||", a', b'), where a'
            	    	// and b' are the operands this method returned for a and b.
            	    	if ( state.backtracking==0 ) {
            	    	   value = new PrimitiveApplication("||", expr, rightExpr);
            	    	}

            	    }
            	    break;
            	// Same walk as case 1; only the operator token and the operator string given to
            	// PrimitiveApplication differ, here T__86 mapping to "&&".
            	case 2 :
            	    {
            	    	Match(input,T__86,FOLLOW_86_in_conditionalOrExpression555); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression559);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression564);
            	    	rightExpr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	   value = new PrimitiveApplication("&&", expr, rightExpr);
            	    	}

            	    }
            	    break;
            	case 3 :
            	    {
            	    	Match(input,T__87,FOLLOW_87_in_conditionalOrExpression574); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression578);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression583);
            	    	rightExpr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	   value = new PrimitiveApplication("==", expr, rightExpr);
            	    	}

            	    }
            	    break;
            	case 4 :
            	    {
            	    	Match(input,T__88,FOLLOW_88_in_conditionalOrExpression594); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression598);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression603);
            	    	rightExpr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	   value = new PrimitiveApplication("!=", expr, rightExpr);
            	    	}

            	    }
            	    break;
            	case 5 :
            	    {
            	    	Match(input,T__89,FOLLOW_89_in_conditionalOrExpression616); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression620);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression625);
            	    	rightExpr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	   value = new PrimitiveApplication("<", expr, rightExpr);
            	    	}

            	    }
            	    break;
            	case 6 :
            	    {
            	    	Match(input,T__90,FOLLOW_90_in_conditionalOrExpression639); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression643);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression648);
            	    	rightExpr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	   value = new PrimitiveApplication(">", expr, rightExpr);
            	    	}

            	    }
            	    break;
            	case 7 :
            	    {
            	    	Match(input,T__91,FOLLOW_91_in_conditionalOrExpression663); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression667);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression672);
            	    	rightExpr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	   value = new PrimitiveApplication("<=", expr, rightExpr);
            	    	}

            	    }
            	    break;
            	case 8 :
            	    {
            	    	Match(input,T__92,FOLLOW_92_in_conditionalOrExpression686); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression690);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression695);
            	    	rightExpr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	   value = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.PrimitiveApplication(">=", expr, rightExpr);
            	    	}

            	    }
            	    break;
            	case 9 :
            	    {
            	    	Match(input,T__93,FOLLOW_93_in_conditionalOrExpression711); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression715);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression720);
            	    	rightExpr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	   value = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.PrimitiveApplication("+", expr, rightExpr);
            	    	}

            	    }
            	    break;
            	// The subtraction operator comes from T__66, which lies outside the T__85 to T__96
            	// run used by the other binary operators; the operand lookahead in case 17 lists
            	// both ranges.
            	case 10 :
            	    {
            	    	Match(input,T__66,FOLLOW_66_in_conditionalOrExpression734); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression738);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression743);
            	    	rightExpr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	   value = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.PrimitiveApplication("-", expr, rightExpr);
            	    	}

            	    }
            	    break;
            	case 11 :
            	    {
            	    	Match(input,T__94,FOLLOW_94_in_conditionalOrExpression759); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression763);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression768);
            	    	rightExpr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	   value = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.PrimitiveApplication("*", expr, rightExpr);
            	    	}

            	    }
            	    break;
            	case 12 :
            	    {
            	    	Match(input,T__95,FOLLOW_95_in_conditionalOrExpression782); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression786);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression791);
            	    	rightExpr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	   value = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.PrimitiveApplication("/", expr, rightExpr);
            	    	}

            	    }
            	    break;
            	case 13 :
            	    {
            	    	Match(input,T__96,FOLLOW_96_in_conditionalOrExpression808); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression812);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression817);
            	    	rightExpr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	   // The operator string is "mod" as a word, not a symbol, so anything
            	    	   // that interprets PrimitiveApplication must match on that exact text.
            	    	   value = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.PrimitiveApplication("mod", expr, rightExpr); 
            	    	}

            	    }
            	    break;
            	case 14 :
            	    {
            	    	// Unary node with exactly one child operand, which is wrapped as a
            	    	// one-argument "~" application.
            	    	Match(input,UNARY_NODE,FOLLOW_UNARY_NODE_in_conditionalOrExpression835); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression839);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	  value = new PrimitiveApplication("~", expr);
            	    	}

            	    }
            	    break;
            	case 15 :
            	    {
            	    	// The process-id node must hold a single T__100 child and takes no operand
            	    	// expression.
            	    	Match(input,PID_NODE,FOLLOW_PID_NODE_in_conditionalOrExpression849); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	Match(input,T__100,FOLLOW_100_in_conditionalOrExpression851); if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	  // Each defID gets its own pid variable, for example defID "P1" gives
            	    	  // Variable("PID_P1").
            	    	  value = new Variable("PID_" + defID);
            	    	}

            	    }
            	    break;
            	case 16 :
            	    {
            	    	// Plain variable: VAR_NODE holding only an ID. Case 17 starts the same way
            	    	// but has index expressions after the ID, and the prediction tells the two
            	    	// apart.
            	    	Match(input,VAR_NODE,FOLLOW_VAR_NODE_in_conditionalOrExpression861); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	ID25=(CommonTree)Match(input,ID,FOLLOW_ID_in_conditionalOrExpression863); if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    		// If the check is on and CheckVariableNotDeclared returns a non-null
            	    		// expression, that expression is the result and the naming below is
            	    		// skipped; with check off, value is still null here.
            	    		if (check)
            	    			value = CheckVariableNotDeclared(vars, ID25.Token, defID);
            			
            			    if (value == null)
            			    {
            			    	// Global variables and constants keep their bare name, while every
            			    	// other name gets "_" plus defID. For example, with defID "P1" a
            			    	// local x becomes Variable("x_P1") and a global g stays
            			    	// Variable("g").
            			    	if (GlobalDecVar.Contains(ID25.Text) || GlobalConst.Contains(ID25.Text))
            			    	{
            		    			value = new Variable(ID25.Text);            	
            			    	}
            			    	else
            			        	value = new Variable(ID25.Text + "_" + defID);
            			    }
            	    	}

            	    }
            	    break;
            	case 17 :
            	    {
            	    	// Array access: VAR_NODE holding the array ID followed by one or more
            	    	// index expressions, walked one at a time by the loop below.
            	    	Match(input,VAR_NODE,FOLLOW_VAR_NODE_in_conditionalOrExpression873); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	p=(CommonTree)Match(input,ID,FOLLOW_ID_in_conditionalOrExpression876); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	    // indexes receives the declared size of each dimension when the array
            	    	    // appears in ArrayID2DimentionMapping and stays null otherwise.
            	    	    // dimention is created only outside backtracking, which matches the
            	    	    // later uses, since those are guarded the same way.
            	    	    CheckRecordNotDeclared(vars, p.Token);
            	    		    	
            	    		    	if(ArrayID2DimentionMapping.ContainsKey(p.Text))
            	    		    		indexes = ArrayID2DimentionMapping[p.Text];
            	    		    	dimention = new List<Expression>();
            	    	}
            	    	// cnt16 counts the index expressions matched, so the loop can require at
            	    	// least one.
            	    	int cnt16 = 0;
            	    	while (true) 
            	    	{
            	    	    int alt16 = 2;
            	    	    int LA16_0 = input.LA(1);
            	    	    // Continue only when the next node type is one that can begin an
            	    	    // operand expression; any other node ends the list of indexes.
            	    	    if ( (LA16_0 >= UNARY_NODE && LA16_0 <= VAR_NODE) || LA16_0 == 45 || LA16_0 == 51 || (LA16_0 >= T__66 && LA16_0 <= T__68) || (LA16_0 >= T__85 && LA16_0 <= T__97) || LA16_0 == T__127 ) 
            		    {
            	    	        alt16 = 1;
            		    }

            	    	    if (alt16 == 1) 
            		    {
            	    		    PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression887);
            	    		    expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    		    state.followingStackPointer--;
            	    		    if (state.failed) return value;
            	    		    if ( state.backtracking==0 ) {
            	    		    	  
            	    		    	   			     // Each index must be an integer expression under
            	    		    	   			     // Spec.SpecValuation and ConstantDatabase. Too many
            	    		    	   			     // indexes fail at once, for example a fourth index
            	    		    	   			     // on an array declared with sizes [2,3,4].
            	    		    	   			     OBLAVIK.Common.Ultility.ParsingUltility.TestIsIntExpression(expr, p.Token, "in array access", Spec.SpecValuation, ConstantDatabase);
            	    				    			dimention.Add(expr);
            	    				    			if(indexes != null && dimention.Count > indexes.Count)
            	    				    				throw new ParsingException("Array " + p.Text + " has only dimmention " + indexes.Count + "!", p.Token);  
            	    		    }
            	    	    }
            	    	    else
            	    	    {
            	    		    // With at least one index the loop just ends. With none, a
            	    		    // speculative pass marks failure, and a real pass throws
            	    		    // EarlyExitException, which the catch below turns into a
            	    		    // ParsingException.
            	    		    if (cnt16 >= 1) break;
            	    		    if (state.backtracking > 0) {state.failed = true; return value;}
            	    		    EarlyExitException eee16 =
            	    		        new EarlyExitException(16, input);
            	    		    throw eee16;
            	            }
            	            cnt16++;
            	        }

            	    	// All indexes have been consumed, so the Up match closes the VAR_NODE
            	    	// children before the index arithmetic runs.
            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;
            	    	if ( state.backtracking==0 ) {
            	    	  
            		        // A known array must be given exactly its declared number of indexes;
            		        // too few are rejected here, and too many were already rejected inside
            		        // the loop.
            		        if(indexes != null && dimention.Count != indexes.Count)
            		        	throw new ParsingException("Array " + p.Text + " has dimmention " + indexes.Count + "!", p.Token);  
            		    	//Calculate one dimen index
            	    		Expression index = dimention[dimention.Count - 1];
            	    		// Flattens the indexes in row-major order, starting from the last
            	    		// index and adding each earlier one times the product of the sizes
            	    		// after it. For sizes [3,4] and a[i][j]: index = j, timer = 4, then
            	    		// index = j + 4*i, so a[1][2] gives 2 + 4*1 = 6.
            	    		if(indexes != null)
            	    		{
            	    		    int timer = indexes[dimention.Count - 1];
            	    		    // Each pass multiplies timer by one more size, so for sizes
            	    		    // [2,3,4] the index is built as k, then k + 4*j, then k + 4*j +
            	    		    // 12*i.
            	    		    for(int indexI = indexes.Count - 2; indexI >= 0; indexI--)
            	    		    {
            	    		    	index = new PrimitiveApplication("+", index, new PrimitiveApplication("*", new IntConstant(timer), dimention[indexI]));        			
            	    		    	timer *= indexes[indexI];	
            	    		    }
            	    		}
            	    		else if(dimention.Count > 1)
            	    		{
            	    			// An array with no recorded sizes accepts one index, which is used
            	    			// as it is; more than one cannot be flattened without sizes, so it
            	    			// is rejected.
            	    			throw new ParsingException("Array " + p.Text + " can have only one dimmention here. OBLAVIK does not support multi-dimensional array in input channel variables or process parameters! But you can still use access the multi-dimentional array by treating it as 1 dimensional array and manually calculating the index.", p.Token);
            	    		}	       
            	    		// The array name is used without the defID suffix, unlike scalar
            	    		// names, and is paired with the single flattened index in a "."
            	    		// application.
            	    		value = new PrimitiveApplication(".", new Variable(p.Text), index);              
            	    	}

            	    }
            	    break;
            	case 18 :
            	    {
            	    	// The literal text is converted with int.Parse; text outside the int range
            	    	// raises the parse exception from int.Parse, which the
            	    	// RecognitionException catch below does not handle.
            	    	v=(CommonTree)Match(input,INT,FOLLOW_INT_in_conditionalOrExpression912); if (state.failed) return value;
            	    	if ( state.backtracking==0 ) {
            	    		value = new IntConstant(int.Parse(v.Text));
            	    	}

            	    }
            	    break;
            	case 19 :
            	    {
            	    	// T__67 and T__68 are bare leaf tokens with no children, producing the
            	    	// constants true and false respectively.
            	    	Match(input,T__67,FOLLOW_67_in_conditionalOrExpression920); if (state.failed) return value;
            	    	if ( state.backtracking==0 ) {
            	    		value = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.BoolConstant(true);
            	    	}

            	    }
            	    break;
            	case 20 :
            	    {
            	    	Match(input,T__68,FOLLOW_68_in_conditionalOrExpression928); if (state.failed) return value;
            	    	if ( state.backtracking==0 ) {
            	    		value = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.BoolConstant(false);
            	    	}

            	    }
            	    break;
            	case 21 :
            	    {
            	    	// One-operand node T__97 is wrapped as "!", separate from the "~" built
            	    	// for UNARY_NODE in case 14.
            	    	Match(input,T__97,FOLLOW_97_in_conditionalOrExpression937); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression941);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	  value = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.PrimitiveApplication("!", expr); 
            	    	}

            	    }
            	    break;
            	case 22 :
            	    {
            	    	// One-operand node T__127 becomes a one-argument "empty" application of
            	    	// its operand.
            	    	Match(input,T__127,FOLLOW_127_in_conditionalOrExpression951); if (state.failed) return value;
            	    	Match(input, TokenTypes.Down, null); if (state.failed) return value;
            	    	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression955);
            	    	expr = conditionalOrExpression(vars, check, sourceVars, defID);
            	    	state.followingStackPointer--;
            	    	if (state.failed) return value;

            	    	Match(input, TokenTypes.Up, null); if (state.failed) return value;

            	    	if ( state.backtracking==0 ) {
            	    	  value = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.PrimitiveApplication("empty", expr);           
            	    	}

            	    }
            	    break;

            }
        }
        catch (RecognitionException e1) 
    	{
    	    // Before any recognition error escapes, the Spec database is cleared, and the error is
    	    // rethrown as a ParsingException carrying the formatted message and the offending
    	    // token.
    	    Spec.ClearDatabase();
    		string msg = this.GetErrorMessage(e1, this.tokenNames);
            throw new ParsingException(msg, e1.Token);
        }
        finally 
    	{
            // Only speculative passes record the outcome of rule 9 at the start index, which is
            // what AlreadyParsedRule consults on later attempts at the same position.
            if ( state.backtracking > 0 ) 
            {
                Memoize(input, 9, conditionalOrExpression_StartIndex); 
            }
        }
        // Null when no alternative's action ran, which is always the case during backtracking.
        return value;

    }
    #endregion
}
}
