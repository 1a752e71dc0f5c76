/*
 * Turns one expression subtree of the Promela AST into an ExpressionClass expression tree, calling
 * itself for every operand. The DFA looks at the node under the cursor and picks one of 22
 * alternatives. Binary operator roots become two-operand PrimitiveApplication nodes and unary
 * roots become one-operand nodes. Variable names are renamed by global or per-definition scope,
 * and multi-index array accesses are flattened into one row-major offset. The method shares the
 * tree parser's input cursor and state (failed flag, backtracking level, follow stack) with the
 * other rules of the partial class. While backtracking it builds nothing and memoizes its outcome
 * under rule number 24. Recognition errors clear Spec's database and are rethrown as
 * ParsingException.
 */
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using System.Collections.Generic;
using OBLAVIK.Common.Ultility;



using ParsingException = OBLAVIK.Common.ParsingException;
using ExpressionClass = OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.CSP.LTS {
/// <summary>
/// Tree grammar for converting a given AST tree to CSP representation
/// </summary>
public partial class PromelaTreeWalker : TreeParser
{
    /// <summary>
    /// Every recursive call passes vars, check, sourceVars and defID through unchanged, so one
    /// scope (defID) and one checking mode (check) apply to a whole expression subtree. Each
    /// result-building action runs only at backtracking level zero. The method therefore returns
    /// null while speculating, and also when a step fails before any action has run.
    /// </summary>
    public ExpressionClass.Expression activeConditionalOrExpression(System.Collections.Generic.List<string> vars, bool check, System.Collections.Generic.List<string> sourceVars, string defID) {
        ExpressionClass.Expression result = null;

        // Records the input position where this rule began, so the finally block can memoize the
        // outcome for this exact position.
        int activeConditionalOrExpression_StartIndex = input.Index();
        // ID2, ID4 and INT12 hold the matched leaf nodes of alternatives 16, 17 and 18. Their
        // Token and Text supply names, literal values and error positions.
        CommonTree ID2 = null;
        CommonTree ID4 = null;
        CommonTree INT12 = null;
        // e1 and e2 hold the left and right operands of the binary forms. Alternative 17 reuses e2
        // for each array index in turn, and reuses e for the flattened offset; unary forms keep
        // their single operand in e.
        ExpressionClass.Expression e1 =null;
        ExpressionClass.Expression e2 =null;
        ExpressionClass.Expression e =null;
        // dimList holds the declared size of each array dimension when a mapping exists. If it
        // stays null, the dimension-count checks in alternative 17 are skipped.
        List<int> dimList = null;
        // indices collects the index expressions of one array access in source order, first index
        // first.
        List<ExpressionClass.Expression> indices = null;

        try 
    	{
    	    // While speculating, a rule already tried at this position is not walked again. The
    	    // memo either moves the input past the earlier match or marks the attempt as failed,
    	    // and the null result returns either way.
    	    if ( state.backtracking > 0 && AlreadyParsedRule(input, 24) ) 
    	    {
    	    	return result; 
    	    }
            // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:0:
            int alt52 = 22;
            // The prediction overwrites the starting value of 22. Alternatives 16 and 17 both
            // start with a VAR_NODE root, so the DFA has to look past the root and its ID to tell
            // a plain variable from an indexed access.
            alt52 = dfa52.Predict(input);
            switch (alt52) 
            {
                case 1 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:836:4: '||' '(' e1= activeConditionalOrExpression[vars, check, sourceVars, defID] ',' e2= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	// Matches the operator node. DOWN then enters its children, and the UP
                    	// after the second operand leaves them, so exactly two child expressions
                    	// are accepted under this root.
                    	Match(input,85,FOLLOW_85_in_activeConditionalOrExpression2364); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	// Each recursive call sits between PushFollow and a decrement of
                    	// followingStackPointer. This keeps the follow stack used for error
                    	// recovery balanced; without the decrement, stale follow sets would build
                    	// up across calls.
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2368);
                    	e1 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	// Under backtracking, failure is signalled through state.failed instead of
                    	// an exception. Every step therefore checks the flag and unwinds at once
                    	// with the current result.
                    	if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2373);
                    	e2 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	// Nothing is built while speculating, so no expression objects are made
                    	// for paths that may be dropped. In that mode e1 and e2 are null anyway,
                    	// because the recursive calls skip their actions too.
                    	if ( (state.backtracking==0) )
                    	{
                    	   // Operands keep source order. For example, a '||' root over x and y
                    	   // yields PrimitiveApplication("||", x, y), with x as the first
                    	   // argument.
                    	   result =  new ExpressionClass.PrimitiveApplication("||", e1, e2);
                    	}

                    }
                    break;
                case 2 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:837:4: '&&' '(' e1= activeConditionalOrExpression[vars, check, sourceVars, defID] ',' e2= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	// Same two-child shape as alternative 1. Only the operator token and the
                    	// operator string differ.
                    	Match(input,86,FOLLOW_86_in_activeConditionalOrExpression2383); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2387);
                    	e1 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2392);
                    	e2 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   result =  new ExpressionClass.PrimitiveApplication("&&", e1, e2);
                    	}

                    }
                    break;
                case 3 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:838:4: '==' '(' e1= activeConditionalOrExpression[vars, check, sourceVars, defID] ',' e2= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	// Alternatives 3 to 8 are the comparison operators. Each passes its source
                    	// symbol unchanged as the operator string, so "==" stays "==" and "<="
                    	// stays "<=".
                    	Match(input,87,FOLLOW_87_in_activeConditionalOrExpression2402); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2406);
                    	e1 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2411);
                    	e2 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   result =  new ExpressionClass.PrimitiveApplication("==", e1, e2);
                    	}

                    }
                    break;
                case 4 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:839:4: '!=' '(' e1= activeConditionalOrExpression[vars, check, sourceVars, defID] ',' e2= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	Match(input,88,FOLLOW_88_in_activeConditionalOrExpression2422); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2426);
                    	e1 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2431);
                    	e2 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   result =  new ExpressionClass.PrimitiveApplication("!=", e1, e2);
                    	}

                    }
                    break;
                case 5 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:840:4: '<' '(' e1= activeConditionalOrExpression[vars, check, sourceVars, defID] ',' e2= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	// For '<' the first child is the left side. A tree for a < b gives
                    	// PrimitiveApplication("<", a, b), and swapping the children would reverse
                    	// the comparison.
                    	Match(input,89,FOLLOW_89_in_activeConditionalOrExpression2444); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2448);
                    	e1 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2453);
                    	e2 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   result =  new ExpressionClass.PrimitiveApplication("<", e1, e2);
                    	}

                    }
                    break;
                case 6 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:841:4: '>' '(' e1= activeConditionalOrExpression[vars, check, sourceVars, defID] ',' e2= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	Match(input,90,FOLLOW_90_in_activeConditionalOrExpression2467); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2471);
                    	e1 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2476);
                    	e2 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   result =  new ExpressionClass.PrimitiveApplication(">", e1, e2);
                    	}

                    }
                    break;
                case 7 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:842:4: '<=' '(' e1= activeConditionalOrExpression[vars, check, sourceVars, defID] ',' e2= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	Match(input,91,FOLLOW_91_in_activeConditionalOrExpression2491); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2495);
                    	e1 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2500);
                    	e2 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   result =  new ExpressionClass.PrimitiveApplication("<=", e1, e2);
                    	}

                    }
                    break;
                case 8 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:843:4: '>=' '(' e1= activeConditionalOrExpression[vars, check, sourceVars, defID] ',' e2= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	Match(input,92,FOLLOW_92_in_activeConditionalOrExpression2514); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2518);
                    	e1 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2523);
                    	e2 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   result =  new ExpressionClass.PrimitiveApplication(">=", e1, e2);
                    	}

                    }
                    break;
                case 9 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:845:4: '+' '(' e1= activeConditionalOrExpression[vars, check, sourceVars, defID] ',' e2= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	// Alternatives 9 to 13 are the arithmetic operators. They also feed the
                    	// nested array-index calculation below, which builds its own "+" and "*"
                    	// nodes in the same two-operand form.
                    	Match(input,93,FOLLOW_93_in_activeConditionalOrExpression2539); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2543);
                    	e1 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2548);
                    	e2 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   result =  new ExpressionClass.PrimitiveApplication("+", e1, e2);
                    	}

                    }
                    break;
                case 10 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:846:4: '-' '(' e1= activeConditionalOrExpression[vars, check, sourceVars, defID] ',' e2= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	// '-' is matched here only as a binary operator with two children. A
                    	// single-operand form arrives as UNARY_NODE in alternative 14.
                    	Match(input,66,FOLLOW_66_in_activeConditionalOrExpression2562); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2566);
                    	e1 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2571);
                    	e2 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   result =  new ExpressionClass.PrimitiveApplication("-", e1, e2);
                    	}

                    }
                    break;
                case 11 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:847:4: '*' '(' e1= activeConditionalOrExpression[vars, check, sourceVars, defID] ',' e2= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	Match(input,94,FOLLOW_94_in_activeConditionalOrExpression2587); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2591);
                    	e1 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2596);
                    	e2 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   result =  new ExpressionClass.PrimitiveApplication("*", e1, e2);
                    	}

                    }
                    break;
                case 12 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:848:4: '/' '(' e1= activeConditionalOrExpression[vars, check, sourceVars, defID] ',' e2= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	Match(input,95,FOLLOW_95_in_activeConditionalOrExpression2610); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2614);
                    	e1 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2619);
                    	e2 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   result =  new ExpressionClass.PrimitiveApplication("/", e1, e2);
                    	}

                    }
                    break;
                case 13 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:849:4: 'mod' '(' e1= activeConditionalOrExpression[vars, check, sourceVars, defID] ',' e2= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	// The operator string is the word "mod", not a symbol, so anything reading
                    	// these trees must recognise that name.
                    	Match(input,96,FOLLOW_96_in_activeConditionalOrExpression2636); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2640);
                    	e1 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2645);
                    	e2 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   result =  new ExpressionClass.PrimitiveApplication("mod", e1, e2);
                    	}

                    }
                    break;
                case 14 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:851:4: 'UNARY_NODE' '(' e= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	// A UNARY_NODE root with exactly one child expression becomes a
                    	// one-operand "~" application. This is separate from the "!" node built in
                    	// alternative 21.
                    	Match(input,UNARY_NODE,FOLLOW_UNARY_NODE_in_activeConditionalOrExpression2663); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2667);
                    	e = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   result =  new ExpressionClass.PrimitiveApplication("~", e);
                    	}

                    }
                    break;
                case 15 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:855:4: 'PID_NODE' '(' 'pid' ')'
                    {
                    	Match(input,PID_NODE,FOLLOW_PID_NODE_in_activeConditionalOrExpression2677); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	// The only child accepted under PID_NODE is the fixed pid token; any other
                    	// child makes the match fail.
                    	Match(input,100,FOLLOW_100_in_activeConditionalOrExpression2679); if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   // The pid reference is tied to the current definition. For example,
                    	   // defID "P" gives the variable "PID_P[pid]".
                    	   result =  new ExpressionClass.Variable("PID_" + defID + "[pid]");
                    	}

                    }
                    break;
                case 16 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:859:4: 'VAR_NODE' '(' ID ')'
                    {
                    	Match(input,VAR_NODE,FOLLOW_VAR_NODE_in_activeConditionalOrExpression2689); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	// The matched ID node is kept so that both its Text (the name) and its
                    	// Token (for error positions) are available to the action.
                    	ID2=(CommonTree)Match(input,ID,FOLLOW_ID_in_activeConditionalOrExpression2691); if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   
                    	      	// When check is true, a non-null value from
                    	      	// CheckVariableNotDeclared becomes the result as it is, and the
                    	      	// renaming below is skipped. When check is false, result is set to
                    	      	// null so the renaming always runs.
                    	      	result = check?CheckVariableNotDeclared(vars, ID2.Token, defID):null;
                    	   	if(result == null)
                    	   	{
                        		    	/*program defintions*/
                        			   if(GlobalDecVar.Contains(ID2.Text) || GlobalConst.Contains(ID2!=null?ID2.Text:null)){
                        				// Names in the global variable or global constant sets
                        				// keep their plain name. Any other name is treated as
                        				// local to the definition: for example, x inside
                        				// definition P becomes "x_P[pid]".
                        				result = new ExpressionClass.Variable(ID2.Text);
                        			   }
                        			   /*local defintions*/
                        			   else
                        				result = new ExpressionClass.Variable(ID2.Text + "_" + defID + "[pid]");
                    	   	}
                    	}

                    }
                    break;
                case 17 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:872:4: 'VAR_NODE' '(' ID ( INT )+ ')'
                    {
                    	Match(input,VAR_NODE,FOLLOW_VAR_NODE_in_activeConditionalOrExpression2701); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	// Only the array name is matched here; the index expressions that follow
                    	// are read by the loop below.
                    	ID4=(CommonTree)Match(input,ID,FOLLOW_ID_in_activeConditionalOrExpression2704); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   
                    	      // Runs for every indexed access, whatever the check flag says, and
                    	      // its return value is not used.
                    	      CheckRecordNotDeclared(vars, ID4.Token);
                    	       
                    	      // The global name is looked up first, then the definition-scoped
                    	      // name "name_defID". If neither is mapped, dimList stays null and
                    	      // the access is treated as one-dimensional.
                    	      if(ArrayID2DimentionMapping.ContainsKey(ID4.Text))
                    	      	dimList = ArrayID2DimentionMapping[ID4.Text];
                    	      else if(ArrayID2DimentionMapping.ContainsKey(ID4.Text + "_" + defID))
                    	      	dimList = ArrayID2DimentionMapping[ID4.Text + "_" + defID];
                    	      // A fresh list for each access, so indices from an outer or earlier
                    	      // access never mix into this one.
                    	      indices = new List<ExpressionClass.Expression>();
                    	   
                    	}
                    	// C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:881:4: ( e2= activeConditionalOrExpression[vars, check, sourceVars, defID] )+
                    	int cnt54 = 0;
                    	// cnt54 counts the index expressions read so far. loop54 is cleared once
                    	// the next node cannot start an expression.
                    	bool loop54 = true;
                    	do 
                    	{
                    	    int alt54 = 2;
                    	    // LA(1) is the token type of the next node, read without consuming it.
                    	    int LA54_0 = input.LA(1);
                    	    
                    	    // The set lists the token types that can start one of this rule's
                    	    // alternatives. Any other token, normally the UP that closes the
                    	    // VAR_NODE, ends the index loop.
                    	    if ( ((LA54_0 >= UNARY_NODE && LA54_0 <= VAR_NODE) || LA54_0 == 45 || LA54_0 == 51 || (LA54_0 >= 66 && LA54_0 <= 68) || (LA54_0 >= 85 && LA54_0 <= 97) || LA54_0 == 127) )
                    	    {
                    	        // alt54 = 1 means another index follows; the default of 2 leads to
                    	        // the exit-or-error branch.
                    	        alt54 = 1;
                    	    }
                    	    
                    	
                    	    switch (alt54) 
                    		{
                    		    case 1 :
                    		        // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:881:5: e2= activeConditionalOrExpression[vars, check, sourceVars, defID]
                    		        {
                    		        	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2715);
                    		        	e2 = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    		        	state.followingStackPointer--;
                    		        	if (state.failed) return result;
                    		        	if ( (state.backtracking==0) )
                    		        	{
                    		        	   
                    		        	      // Each index must be an integer expression, judged
                    		        	      // against Spec's valuation and the constant
                    		        	      // database. The error is reported at the array
                    		        	      // name's token.
                    		        	      ParsingUltility.TestIsIntExpression(e2, ID4.Token, "in array access", Spec.SpecValuation, ConstantDatabase);
                    		        	      
                    		        	      // Indices are stored in source order. The row-major
                    		        	      // calculation after the loop depends on that order,
                    		        	      // with index 0 as the outermost dimension.
                    		        	      indices.Add(e2);            
                    		        	         
                    		        	      // Checked as each index arrives, so a list that is
                    		        	      // too long fails at the first extra index. For
                    		        	      // example, dimensions [3,4] with a third index
                    		        	      // report "has only dimmention 2".
                    		        	      if(dimList != null && indices.Count > dimList.Count)
                    		        	      	throw new ParsingException("Array "+ID4.Text+" has only dimmention "+ dimList.Count + "!", ID4.Token);
                    		        	}

                    		        }
                    		        break;
                    		
                    		    default:
                    		    	// At least one index is required. After one or more indices
                    		    	// the loop ends normally here.
                    		    	if ( cnt54 >= 1 ) { loop54 = false; break; }
                    		    	// While speculating, a missing index only marks the attempt as
                    		    	// failed and returns, so another alternative can be tried.
                    		    	if (state.backtracking > 0) {state.failed = true; return result;}
                    		            // EarlyExitException is a RecognitionException, so the
                    		            // catch below handles it: it clears Spec's database and
                    		            // rethrows it as a ParsingException.
                    		            EarlyExitException eee54 =
                    		                new EarlyExitException(54, input);
                    		            throw eee54;
                    		    }
                    		// This increment also runs after the exit branch breaks out of the
                    		// switch; by then loop54 is false, so it has no effect.
                    		cnt54++;
                    	} while (loop54);

                    	// Leaves the VAR_NODE only after all indices have been consumed.
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   
                    	    	// Too few indices are rejected as well. For example, dimensions
                    	    	// [3,4] with one index report "has dimmention 2"; together with
                    	    	// the earlier check, the count must match exactly.
                    	    	if(dimList != null && indices.Count != dimList.Count)
                    	      		throw new ParsingException("Array " + ID4.Text + " has dimmention "+ dimList.Count + "!", ID4.Token);
                    	    //Row-major index calculation
                    	    	e =  indices[indices.Count - 1];
                    	    	// Without known dimensions the single index is used directly as
                    	    	// the offset, and more than one index is rejected just below. With
                    	    	// known dimensions, the last index starts the sum and each earlier
                    	    	// index is multiplied by the product of the sizes after it.
                    	    	if(dimList != null)
                    	    	{
                    	    		// After the check above, indices.Count equals dimList.Count,
                    	    		// so d starts as the size of the last dimension. That size is
                    	    		// the stride of the second-to-last index.
                    	    		int d = dimList[indices.Count - 1];
                    	    		// Walks from the second-to-last dimension back to the first.
                    	    		// Example with dimensions [2,3,4] and indices a,b,c: e = c, d
                    	    		// = 4; at i=1, e = c + 4*b and d = 12; at i=0, e = c + 4*b +
                    	    		// 12*a.
                    	    		for(int i = dimList.Count - 2; i >= 0; i--)
                    	    		{
                    	    			// The new term is wrapped around the sum built so far, so
                    	    			// the outermost "+" node holds the most significant index.
                    	    			e = new ExpressionClass.PrimitiveApplication("+", e, 
                    	    				new ExpressionClass.PrimitiveApplication("*", new ExpressionClass.IntConstant(d), indices[i]));
                    	    			// d grows to the product of all sizes after dimension i-1,
                    	    			// ready for the next iteration.
                    	    			d *= dimList[i];
                    	    		}
                    	    	}
                    	    	else if(indices.Count > 1)
                    	    		throw new ParsingException("Array "+ID4.Text + " can have only one dimmention here. OBLAVIK does not support multi-dimensional array in input channel variables or process parameters! But you can still use access the multi-dimentional array by treating it as 1 dimensional array and manually calculating the index.", ID4.Token);
                    	      // The array variable keeps its plain ID text, without the defID
                    	      // suffix used for scalar locals in alternative 16. For example,
                    	      // a[1][2] with dimensions [3,4] becomes "." over variable a and the
                    	      // offset 2 + 4*1 = 6.
                    	      result =  new ExpressionClass.PrimitiveApplication(".",  new ExpressionClass.Variable(ID4.Text) , e);
                    	}

                    }
                    break;
                case 18 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:909:4: i= INT
                    {
                    	// A bare INT leaf has no children, so no DOWN or UP is matched.
                    	INT12=(CommonTree)Match(input,INT,FOLLOW_INT_in_activeConditionalOrExpression2740); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   // int.Parse throws for text outside the int range, for example
                    	   // 3000000000. That exception is not a RecognitionException, so the
                    	   // catch below does not handle it and Spec's database is left as it is.
                    	   result =  new ExpressionClass.IntConstant(int.Parse(INT12.Text));
                    	}

                    }
                    break;
                case 19 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:911:4: 'true'
                    {
                    	// Boolean literals are childless leaves, matched as single tokens like
                    	// INT.
                    	Match(input,67,FOLLOW_67_in_activeConditionalOrExpression2748); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   result =  new ExpressionClass.BoolConstant(true);
                    	}

                    }
                    break;
                case 20 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:913:4: 'false'
                    {
                    	Match(input,68,FOLLOW_68_in_activeConditionalOrExpression2756); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   result =  new ExpressionClass.BoolConstant(false);
                    	}

                    }
                    break;
                case 21 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:915:4: '!' '(' e= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	// Logical negation takes exactly one child between DOWN and UP.
                    	Match(input,97,FOLLOW_97_in_activeConditionalOrExpression2765); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2769);
                    	e = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   // Builds a one-operand "!" node. It is kept separate from the "~" node
                    	   // made for UNARY_NODE.
                    	   result =  new ExpressionClass.PrimitiveApplication("!", e);
                    	}

                    }
                    break;
                case 22 :
                    // C:\\code\\OBLAVIK3\\MultiThread\\src\\OBLAVIK.CSP\\LTS\\PromelaTreeWalker.g:918:4: 'empty' '(' e= activeConditionalOrExpression[vars, check, sourceVars, defID] ')'
                    {
                    	// 'empty' takes one child expression of any kind; the shape of the operand
                    	// is not checked here.
                    	Match(input,127,FOLLOW_127_in_activeConditionalOrExpression2779); if (state.failed) return result;
                    	Match(input, Token.DOWN, null); if (state.failed) return result;
                    	PushFollow(FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2783);
                    	e = activeConditionalOrExpression(vars, check, sourceVars, defID);
                    	state.followingStackPointer--;
                    	if (state.failed) return result;
                    	Match(input, Token.UP, null); if (state.failed) return result;
                    	if ( (state.backtracking==0) )
                    	{
                    	   // The operand is wrapped as it is into a one-operand "empty"
                    	   // application.
                    	   result =  new ExpressionClass.PrimitiveApplication("empty", e);
                    	}

                    }
                    break;

            }
        }
    	catch (RecognitionException recognitionException)
    	{
            // Only RecognitionException is handled here. Spec's database is cleared before the
            // error leaves this rule.
            Spec.ClearDatabase();
    	    string errorStr=GetErrorMessage(recognitionException, tokenNames);
    	    // The message is built from tokenNames, and the offending token is passed on so the
    	    // ParsingException can carry a source position.
    	    throw new ParsingException(errorStr, recognitionException.Token);
    	}
        finally 
    	{
            // Memoizing happens in finally, so failed speculative attempts are recorded as well as
            // successful ones. It happens only while backtracking, because normal parsing never
            // consults the memo.
            if ( state.backtracking > 0 ) 
            {
            	// Stores the outcome for rule 24 at the saved start index. This is what
            	// AlreadyParsedRule reads at the top of this method on a later attempt at the same
            	// position.
            	Memoize(input, 24, activeConditionalOrExpression_StartIndex); 
            }
        }
        // Null whenever the rule failed or ran in speculative mode; otherwise the expression built
        // by the chosen alternative.
        return result;
    }

}
}
