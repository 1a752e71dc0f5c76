/*
 * Turns one expression subtree of the Promela tree grammar into an Expression: either a plain
 * conditional-or expression, or an assignment read from an ASSIGNMENT_NODE whose children are the
 * target and the value. The assignment's target is checked against local and parameter variable
 * names, and a dotted target becomes a PropertyAssignment. The method follows ANTLR backtracking
 * rules: semantic actions run only when the backtracking depth is zero, and while backtracking the
 * outcome is memoized under rule index 14 at the start position.
 */
using OBLAVIK.Common;

using System;
using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.Common.Classes.SemanticModel;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.CommonData;
using OBLAVIK.Common.Classes.Expressions.ArrayExpression;
using OBLAVIK.CSP.ModelChecking;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Ultility;



namespace OBLAVIK.CSP.LTS {
public partial class PromelaTreeWalker : TreeParser {

    #region activeExpression
    /// <summary>
    /// The vars, check, sourceVars and defID arguments are passed unchanged to every sub-rule call,
    /// and vars also lists the local names that may not be assigned.
    /// </summary>
    public OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression activeExpression(List<string> vars, bool check, List<string> sourceVars, string defID) {
        OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression result = null;
        int activeExpression_StartIndex = input.Index();
        CommonTree emitNode_2 = null;
        OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression p = default(OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression);
        OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression post = default(OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression);
        // Pushed so parse errors can say where they occurred; it is popped near the end only when
        // not backtracking.
        paraphrases.Push("in expression");
        try {
            // If a backtracking attempt already parsed this rule at this input position, the
            // memoized outcome is reused and null is returned.
            if (state.backtracking > 0 && AlreadyParsedRule(input, 14)) {
                return result;
            }
            int alt2 = 2;
            int LA2_0 = input.LA(1);

            // A single lookahead token decides the alternative: any token that can start a
            // conditional-or expression selects alternative 1, and ASSIGNMENT_NODE selects
            // alternative 2.
            if ((((UNARY_NODE <= LA2_0 && LA2_0 <= VAR_NODE) || LA2_0 == 45 || LA2_0 == 51 || (66 <= LA2_0 && LA2_0 <= 68) || (85 <= LA2_0 && LA2_0 <= 97) || LA2_0 == 127))) {
                alt2 = 1;
            }
            else if ((LA2_0 == ASSIGNMENT_NODE)) {
                alt2 = 2;
            }
            else {
                // While backtracking, failure is signalled through the flag instead of an
                // exception, so the caller can try another alternative.
                if (state.backtracking > 0) {state.failed = true; return result;}
                NoViableAltException nvae_d2s0 =
                    new NoViableAltException("", 50, 0, input);

                throw nvae_d2s0;
            }
            switch (alt2) {
            case 1 :
                {
                PushFollow(FOLLOW_activeConditionalOrExpression_in_activeExpression2305);
                p = activeConditionalOrExpression(vars, check, sourceVars, defID);
                state.followingStackPointer--;
                if (state.failed) return result;
                if (state.backtracking == 0) {result = (p);}
                }
                break;
            case 2 :
                {
                emitNode_2 = (CommonTree)Match(input,ASSIGNMENT_NODE,FOLLOW_ASSIGNMENT_NODE_in_activeExpression2315); if (state.failed) return result;

                // The assignment tree has the shape DOWN, target expression, value expression, UP.
                Match(input, Token.DOWN, null); if (state.failed) return result;
                PushFollow(FOLLOW_activeConditionalOrExpression_in_activeExpression2319);
                p = activeConditionalOrExpression(vars, check, sourceVars, defID);
                state.followingStackPointer--;
                if (state.failed) return result;
                PushFollow(FOLLOW_activeExpression_in_activeExpression2324);
                // The value is parsed by this rule again, so it may itself be an assignment, which
                // gives right-nested chains such as x = y = 1.
                post = activeExpression(vars, check, sourceVars, defID);
                state.followingStackPointer--;
                if (state.failed) return result;

                Match(input, Token.UP, null); if (state.failed) return result;
                if (state.backtracking == 0) {
                    if(p is Variable){
                      // The target is suffixed with "[pid]", so x becomes "x[pid]" in the
                      // Assignment, while the checks use the plain name.
                      string left = ((Variable)p).VarName + "[pid]";
                      string plainName = ((Variable)p).VarName;
                      // For target x with "x" in vars, parsing stops with an error naming x rather
                      // than building "x[pid]".
                      if (vars.Contains(plainName)){
                          // The error is reported at the token of the first grandchild of the
                          // assignment node, which is the start of the target.
                          throw new ParsingException("Can not assign value to local variable " + plainName + "!", (((CommonTree)(((CommonTree)emitNode_2.Children[0]).Children[0])).Token));
                      }
                      if (Spec.ParameterVariables.ContainsKey(plainName)){
                          throw new ParsingException("Can not assign value to parameter variable " + plainName + "!", (((CommonTree)(((CommonTree)emitNode_2.Children[0]).Children[0])).Token));
                      }
                      result = new Assignment(left, post);
                    }
                    else if(p is PrimitiveApplication && ((PrimitiveApplication) p).Operator.Equals(".")){
                      string left = ((Variable)((PrimitiveApplication) p).Argument1).VarName;
                      if (vars.Contains(left)){
                          throw new ParsingException("Can not assign value to local variable " + left + "!", (((CommonTree)(((CommonTree)emitNode_2.Children[0]).Children[0])).Token));
                      }
                      result = new PropertyAssignment(((PrimitiveApplication) p).Argument1, ((PrimitiveApplication) p).Argument2, post);
                    }
                    else
                    {
                          // Any other target shape, such as a literal or an operator expression,
                          // cannot be assigned to.
                          throw new ParsingException("Invalid assignment:" + p + "=" + post + "!", (((CommonTree)(((CommonTree)emitNode_2.Children[0]).Children[0])).Token));
                    }
                }
                }
                break;

            }
            if (state.backtracking == 0) {
            	paraphrases.Pop();
            }
        	
        }
        catch (RecognitionException ex) {
        	// Recognition errors clear the Spec database before being rethrown as a
        	// ParsingException with the offending token.
        	Spec.ClearDatabase();
        	string err = GetErrorMessage(ex, tokenNames);
            throw new ParsingException(err, ex.Token);
        }
        finally {
            if (state.backtracking > 0) {
                // Records this attempt, successful or failed, so a later backtracking pass at the
                // same index can skip it.
                Memoize(input, 14, activeExpression_StartIndex);
            }
        }
        return result;
    }
    #endregion activeExpression

}}
