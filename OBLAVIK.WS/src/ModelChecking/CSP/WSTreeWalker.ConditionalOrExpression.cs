/*
 * Walks one subtree of an ANTLR tree-grammar expression and turns it into an Expression object
 * tree. The method reads each node in prefix form: an operator or marker node, a DOWN step into
 * its children, recursive calls for each operand, then an UP step. Each expression object is built
 * only once every child has matched, and only when the walker is not backtracking, so speculative
 * passes allocate nothing and return null. It shares parser state with the rest of WSTreeWalker:
 * the failure and backtracking flags, the follow-set stack, memoization keyed by DEFINITION_NODE,
 * and role data (CurrentRoleName, ChorName, checkVarInChor, VarRoleMapping) used to qualify
 * variable names. Recognition errors clear the Spec database and are rethrown as ParsingException.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.SequentialProcess;
namespace OBLAVIK.ModelChecking.CSP
{
    using System;
    using Antlr.Runtime;
    using Stack = System.Collections.Stack;
    using IList = System.Collections.IList;
    using ArrayList = System.Collections.ArrayList;
    using Antlr.Runtime.Tree;

    using OBLAVIK.Common;
    using OBLAVIK.ModelChecking.SequentialProcess;
    using System.Collections.Generic;
    using OBLAVIK.ModelChecking.Expressions;
    using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

    public partial class WSTreeWalker : Antlr.Runtime.Tree.TreeParser
    {
        /// <summary>
        /// Recursive descent over the condition tree that returns the built expression, or null
        /// when matching fails or the walker is backtracking. The vars list is only handed on
        /// unchanged to the recursive calls. The check flag is read only in the single-ID variable
        /// case, where it turns on the role lookup that checkVarInChor also gates.
        /// </summary>
        public Expression conditionalOrExpression(List<string> vars, bool check)
        {
            // Result slot; it stays null on every early return, during backtracking, and when an
            // alternative's action does not run.
            Expression e = null;

            // Stream position taken before anything is consumed, so the finally block can memoize
            // this rule's outcome against the position where it started.
            int conditionalOrExpression_StartIndex = input.Index();

            // These hold the ID nodes matched in the variable alternatives, so the action code can
            // read their Text and attach the ID token to an error.
            CommonTree tmp1_AST = null;
            CommonTree tmp2_AST = null;
            CommonTree tmp3_AST = null;
            CommonTree tmp4_AST = null;
            CommonTree tmp5_AST = null;
            // Operand results from the recursive calls; e2 stays null in the one-operand forms and
            // when a call has no second argument.
            Expression e1 = null;
            Expression e2 = null;
            Expression e3 = null;

            try
            {
                // On a speculative pass, a rule already memoized at this position is skipped by
                // returning null at once, so the same subtree is not walked twice while
                // alternatives are tried.
                if (state.backtracking > 0 && AlreadyParsedRule(input, DEFINITION_NODE)) 
                {
                	return e; 
                }
                // Conditional.g:36:2: ( 'or' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')' | 'and' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')' | '==' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')' | '!=' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')' | '<' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')' | '>' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')' | '<=' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')' | '>=' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')' | '+' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')' | '-' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')' | '*' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')' | '/' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')' | 'mod' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')' | UNARY_NODE '(' e1= conditionalOrExpression ')' | ^( VAR_NODE ID (e1= conditionalOrExpression )? ) | ^( VAR_NODE ID ID ) | INT | 'true' | 'false' | 'not' '(' e1= conditionalOrExpression ')' | 'empty' '(' e1= conditionalOrExpression ')' | ^( CALL_NODE ID e1= conditionalOrExpression (e2= conditionalOrExpression )? ) )
                int alt18 = 22;
                // The DFA looks ahead in the node stream and chooses one of the 22 alternatives
                // listed in the grammar comment above; the initial value 22 is always overwritten.
                // Cases 15 and 16 both start with VAR_NODE followed by ID, so the prediction must
                // look beyond those two nodes to tell them apart.
                alt18 = dfa18.Predict(input);
                switch (alt18) 
                {
                    case 1 :
                        // Conditional.g:36:4: 'or' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')'
                        {
                        	// Every binary operator alternative, from here through case 13, has
                        	// the same shape: match the operator node, step down, walk the left
                        	// then the right operand, step up, then build a PrimitiveApplication
                        	// named by the operator string. If any step fails while backtracking,
                        	// the method returns null at once instead of throwing.
                        	Match(input,64,FOLLOW_64_in_conditionalOrExpression937); if (state.failed) return e;

                        	// Token type 2 is ANTLR's DOWN navigation node, which marks entry into
                        	// the operator node's child list.
                        	Match(input, 2, null); if (state.failed) return e;
                        	// The follow set is pushed before the recursive call and popped
                        	// afterwards, so the follow stack used for error recovery stays
                        	// balanced across recursion.
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression941);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	// While backtracking, a failed sub-match sets state.failed instead of
                        	// throwing, so each step must be checked before the walk goes on.
                        	if (state.failed) return e;

                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression946);
                        	e2 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	// UP closes the child list; any extra child under the operator makes
                        	// this match fail.
                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	// Actions run only when not backtracking, so speculative attempts
                        	// leave e null and build no objects.
                        	if ( (state.backtracking==0) )
                        	{
                        		 // For example, the tree or(x, true) yields
                        		 // PrimitiveApplication("||", <x>, BoolConstant(true)), with
                        		 // operands kept in tree order.
                        		 e = new PrimitiveApplication("||", e1,e2);
                        	}

                        }
                        break;
                    case 2 :
                        // Conditional.g:37:4: 'and' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')'
                        {
                        	Match(input,63,FOLLOW_63_in_conditionalOrExpression956); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression960);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression965);
                        	e2 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 // Same shape as the "or" case, joined with "&&".
                        		 e = new PrimitiveApplication("&&", e1,e2);
                        	}

                        }
                        break;
                    case 3 :
                        // Conditional.g:38:4: '==' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')'
                        {
                        	Match(input,75,FOLLOW_75_in_conditionalOrExpression975); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression979);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression984);
                        	e2 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 // Comparison nodes keep e1 as the left operand and e2 as the
                        		 // right one, so for "<" and the other ordered comparisons the
                        		 // child order in the tree decides the meaning.
                        		 e = new PrimitiveApplication("==", e1, e2);
                        	}

                        }
                        break;
                    case 4 :
                        // Conditional.g:39:4: '!=' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')'
                        {
                        	Match(input,76,FOLLOW_76_in_conditionalOrExpression995); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression999);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1004);
                        	e2 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 e = new PrimitiveApplication("!=", e1, e2);
                        	}

                        }
                        break;
                    case 5 :
                        // Conditional.g:40:4: '<' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')'
                        {
                        	Match(input,77,FOLLOW_77_in_conditionalOrExpression1017); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1021);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1026);
                        	e2 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 // For example, <(a, 3) becomes PrimitiveApplication("<", <a>,
                        		 // IntConstant(3)), in that order.
                        		 e = new PrimitiveApplication("<", e1, e2);
                        	}

                        }
                        break;
                    case 6 :
                        // Conditional.g:41:4: '>' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')'
                        {
                        	Match(input,78,FOLLOW_78_in_conditionalOrExpression1040); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1044);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1049);
                        	e2 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 e = new PrimitiveApplication(">", e1, e2);
                        	}

                        }
                        break;
                    case 7 :
                        // Conditional.g:42:4: '<=' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')'
                        {
                        	Match(input,79,FOLLOW_79_in_conditionalOrExpression1064); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1068);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1073);
                        	e2 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 e = new PrimitiveApplication("<=", e1, e2);
                        	}

                        }
                        break;
                    case 8 :
                        // Conditional.g:43:4: '>=' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')'
                        {
                        	Match(input,80,FOLLOW_80_in_conditionalOrExpression1087); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1091);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1096);
                        	e2 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 e = new PrimitiveApplication(">=", e1, e2);
                        	}

                        }
                        break;
                    case 9 :
                        // Conditional.g:45:4: '+' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')'
                        {
                        	Match(input,81,FOLLOW_81_in_conditionalOrExpression1112); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1116);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1121);
                        	e2 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 // The arithmetic cases from here through "mod" build a
                        		 // two-operand PrimitiveApplication named by the operator text.
                        		 e = new PrimitiveApplication("+", e1, e2);
                        	}

                        }
                        break;
                    case 10 :
                        // Conditional.g:46:4: '-' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')'
                        {
                        	Match(input,51,FOLLOW_51_in_conditionalOrExpression1135); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1139);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1144);
                        	e2 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 // Order matters for "-": -(a, b) gives e1 = a and e2 = b, so a is
                        		 // the minuend.
                        		 e = new PrimitiveApplication("-", e1, e2);
                        	}

                        }
                        break;
                    case 11 :
                        // Conditional.g:47:4: '*' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')'
                        {
                        	Match(input,82,FOLLOW_82_in_conditionalOrExpression1160); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1164);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1169);
                        	e2 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 e = new PrimitiveApplication("*", e1, e2);
                        	}

                        }
                        break;
                    case 12 :
                        // Conditional.g:48:4: '/' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')'
                        {
                        	Match(input,83,FOLLOW_83_in_conditionalOrExpression1183); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1187);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1192);
                        	e2 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 // For "/", e1 is the dividend and e2 the divisor, taken straight
                        		 // from the child order.
                        		 e = new PrimitiveApplication("/", e1, e2);
                        	}

                        }
                        break;
                    case 13 :
                        // Conditional.g:49:4: 'mod' '(' e1= conditionalOrExpression e2= conditionalOrExpression ')'
                        {
                        	Match(input,84,FOLLOW_84_in_conditionalOrExpression1209); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1213);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1218);
                        	e2 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 	// For "mod", the operands are kept in tree order, as with "/".
                        		 	e = new PrimitiveApplication("mod", e1, e2);
                        	}

                        }
                        break;
                    case 14 :
                        // Conditional.g:51:4: UNARY_NODE '(' e1= conditionalOrExpression ')'
                        {
                        	// The unary node has exactly one child expression, so only e1 is
                        	// walked before UP.
                        	Match(input,UNARY_NODE,FOLLOW_UNARY_NODE_in_conditionalOrExpression1236); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1240);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 // The unary node is always built as the "~" primitive, applied to
                        		 // its single operand.
                        		 e = new PrimitiveApplication("~", e1);
                        	}

                        }
                        break;
                    case 15 :
                        // Conditional.g:53:4: ^( VAR_NODE ID (e1= conditionalOrExpression )? )
                        {
                        	// This variable form has one ID and an optional trailing expression,
                        	// which is used as the right side of a "." application below.
                        	Match(input,9,FOLLOW_VAR_NODE_in_conditionalOrExpression1250); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	// The matched ID node is kept so its Text names the variable and its
                        	// Token can be reported if the role check fails.
                        	tmp1_AST = (CommonTree)Match(input,ID,FOLLOW_ID_in_conditionalOrExpression1252); if (state.failed) return e;
                        	// Conditional.g:53:14: (e1= conditionalOrExpression )?
                        	int alt15 = 2;
                        	// A single node of lookahead decides whether the optional child
                        	// expression is present.
                        	int LA15_0 = input.LA(1);

                        	// The optional operand is walked only when the next node type is one
                        	// that can start this rule. Any other type, such as UP at the end of
                        	// the child list, leaves alt15 at 2 and e1 null.
                        	if ( ((LA15_0 >= 8 && LA15_0 <= 9) || LA15_0 == 33 || LA15_0 == 37 || LA15_0 == 51 || (LA15_0 >= 53 && LA15_0 <= 54) || (LA15_0 >= 62 && LA15_0 <= 64) || (LA15_0 >= 75 && LA15_0 <= 84) || LA15_0 == 101) )
                        	{
                        	    alt15 = 1;
                        	}
                        	switch (alt15) 
                        	{
                        	    case 1 :
                        	        // Conditional.g:53:15: e1= conditionalOrExpression
                        	        {
                        	        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1256);
                        	        	e1 = conditionalOrExpression(vars, check);
                        	        	state.followingStackPointer--;
                        	        	if (state.failed) return e;

                        	        }
                        	        break;

                        	}


                        	// UP is matched whether or not the optional operand was present, which
                        	// closes the VAR_NODE subtree.
                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		// this is a variable or role name.variable expression 
                        		string s = CurrentRoleName == ChorName ? "" : CurrentRoleName + ".";

                        		// With both check and checkVarInChor set, the default role prefix
                        		// is replaced by the string mapped to this variable name, and that
                        		// string is prepended as is, with no dot added here. Without the
                        		// lookup, s is empty when the current role is the choreography
                        		// itself, or otherwise "Role." For example, with CurrentRoleName
                        		// "A", ChorName "C" and ID "x", the result is "A.x".
                        		if (check && checkVarInChor)
                        		{
                        			if (VarRoleMapping.ContainsKey(tmp1_AST.Text))
                        			{
                        				s = VarRoleMapping[tmp1_AST.Text];
                        			}
                        			else
                        			{
                        				// An unmapped name stops the walk at the ID token. This
                        				// only happens outside backtracking, since the whole block
                        				// is guarded by backtracking==0.
                        				throw new ParsingException("Varaible is used without initialization in any channel communication.", tmp1_AST.Token);
                        			}
                        		}

                        		// Without a trailing expression the result is a plain, possibly
                        		// prefixed, Variable.
                        		if (e1 == null)
                        		{
                        			e = new Variable(s + tmp1_AST.Text);
                        		}
                        		else
                        		{
                        			// With a trailing expression, the prefixed variable becomes
                        			// the left side of a "." application and e1 becomes the right
                        			// side.
                        			e = new PrimitiveApplication(".", new Variable(s + tmp1_AST.Text), e1);
                        		}
                        	}

                        }
                        break;
                    case 16 :
                        // Conditional.g:64:4: ^( VAR_NODE tmp2= ID tmp3= ID )
                        {
                        	// This two-ID variable form takes its qualifier from the tree itself.
                        	// It uses neither CurrentRoleName nor VarRoleMapping, and it ignores
                        	// check.
                        	Match(input,9,FOLLOW_VAR_NODE_in_conditionalOrExpression1268); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	// The first ID is the qualifier and the second is the member; both are
                        	// read as plain text.
                        	tmp4_AST = (CommonTree)Match(input,ID,FOLLOW_ID_in_conditionalOrExpression1272); if (state.failed) return e;
                        	tmp5_AST = (CommonTree)Match(input,ID,FOLLOW_ID_in_conditionalOrExpression1276); if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 // For example, IDs "B" and "y" produce Variable("B.y").
                        		 e = new Variable(tmp4_AST.Text + "." + tmp5_AST.Text);
                        	}

                        }
                        break;
                    case 17 :
                        // Conditional.g:66:4: tmp6= INT
                        {
                        	// The INT node is kept so its text can be parsed below.
                        	CommonTree tmp6 = (CommonTree)Match(input,INT,FOLLOW_INT_in_conditionalOrExpression1284); if (state.failed) return e;
                        	if ( (state.backtracking==0) )
                        	{
                        		 // Int32.Parse throws FormatException or OverflowException for
                        		 // text it cannot fit, such as "3000000000". Neither is a
                        		 // RecognitionException, so the catch below does not turn it into
                        		 // a ParsingException.
                        		 e = new IntConstant(Int32.Parse(tmp6.Text));
                        	}

                        }
                        break;
                    case 18 :
                        // Conditional.g:67:4: 'true'
                        {
                        	Match(input,53,FOLLOW_53_in_conditionalOrExpression1292); if (state.failed) return e;
                        	if ( (state.backtracking==0) )
                        	{
                        		 // Boolean literals map directly to BoolConstant with no children.
                        		 e = new BoolConstant(true);
                        	}

                        }
                        break;
                    case 19 :
                        // Conditional.g:68:4: 'false'
                        {
                        	Match(input,54,FOLLOW_54_in_conditionalOrExpression1300); if (state.failed) return e;
                        	if ( (state.backtracking==0) )
                        	{
                        		 e = new BoolConstant(false);
                        	}

                        }
                        break;
                    case 20 :
                        // Conditional.g:69:4: 'not' '(' e1= conditionalOrExpression ')'
                        {
                        	Match(input,62,FOLLOW_62_in_conditionalOrExpression1309); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1313);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 // Logical negation is built as the one-operand "!" primitive.
                        		 e = new PrimitiveApplication("!", e1);
                        	}

                        }
                        break;
                    case 21 :
                        // Conditional.g:71:4: 'empty' '(' e1= conditionalOrExpression ')'
                        {
                        	Match(input,101,FOLLOW_101_in_conditionalOrExpression1323); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1327);
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;

                        	Match(input, Token.UP, null); if (state.failed) return e;

                        	if ( (state.backtracking==0) )
                        	{
                        		 // The "empty" primitive takes a single operand, e1.
                        		 e = new PrimitiveApplication("empty", e1);
                        	}

                        }
                        break;
                    case 22 :
                        // Conditional.g:74:4: ^( CALL_NODE tmp7= ID e1= conditionalOrExpression (e2= conditionalOrExpression )? )
                        {
                        	// A call node holds the function name, one required argument, and an
                        	// optional second argument.
                        	Match(input,8,FOLLOW_CALL_NODE_in_conditionalOrExpression1337); if (state.failed) return e;

                        	Match(input, 2, null); if (state.failed) return e;
                        	// The ID text becomes the operator name of the PrimitiveApplication,
                        	// so calls and built-in operators share one representation.
                        	CommonTree tmp7 = (CommonTree)Match(input,ID,FOLLOW_ID_in_conditionalOrExpression1339); if (state.failed) return e;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1343);
                        	// The first argument is always walked; only the second one is
                        	// optional.
                        	e1 = conditionalOrExpression(vars, check);
                        	state.followingStackPointer--;
                        	if (state.failed) return e;
                        	// Conditional.g:74:55: (e2= conditionalOrExpression )?
                        	int alt16 = 2;
                        	int LA16_0 = input.LA(1);

                        	// As in the VAR_NODE case, the second argument is walked only if the
                        	// next node type can start an expression; otherwise e2 stays null.
                        	if ( ((LA16_0 >= 8 && LA16_0 <= 9) || LA16_0 == 33 || LA16_0 == 37 || LA16_0 == 51 || (LA16_0 >= 53 && LA16_0 <= 54) || (LA16_0 >= 62 && LA16_0 <= 64) || (LA16_0 >= 75 && LA16_0 <= 84) || LA16_0 == 101) )
                        	{
                        	    alt16 = 1;
                        	}
                        	switch (alt16) 
                        	{
                        	    case 1 :
                        	        // Conditional.g:74:56: e2= conditionalOrExpression
                        	        {
                        	        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1349);
                        	        	e2 = conditionalOrExpression(vars, check);
                        	        	state.followingStackPointer--;
                        	        	if (state.failed) return e;

                        	        }
                        	        break;

                        	}


                        	// UP is matched after one or two arguments, which closes the call
                        	// subtree.
                        	Match(input, Token.UP, null); if (state.failed) return e;
                        	if ( (state.backtracking==0) )
                        	{
                        		 // With one argument, e2 is passed as null. For example, f(x)
                        		 // gives PrimitiveApplication("f", <x>, null).
                        		 e = new PrimitiveApplication(tmp7.Text, e1, e2);
                        	}

                        }
                        break;

                }
            }
            catch ( RecognitionException rec)
            {
            	// The Spec database is cleared before the error is rethrown, so a failed walk does
            	// not leave behind what was recorded before the failure.
            	Spec.ClearDatabase();
                // The message is formatted from the recognition error and the walker's token
                // names.
                string errorMessage =GetErrorMessage(rec, tokenNames);
                // The offending token travels with the ParsingException, so the error can point at
                // its position.
                throw new ParsingException(errorMessage, rec.Token);
            }
            finally 
            {
                // Memoization happens only on speculative passes, which matches the lookup at the
                // top of the method.
                if ( state.backtracking > 0 ) 
                {
                	// The outcome is recorded against the start index, so a later speculative
                	// attempt at the same position returns early through AlreadyParsedRule.
                	Memoize(input, DEFINITION_NODE, conditionalOrExpression_StartIndex); 
                }
            }
            // The built expression is returned, or null if the walker was backtracking or no
            // action ran.
            return e;
        }
    }

}
