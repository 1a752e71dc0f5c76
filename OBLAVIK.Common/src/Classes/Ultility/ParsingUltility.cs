using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.Common.Ultility
{
    /// <summary>
    /// Checks the parsers run on expressions while building a model: type checks of conditions
    /// and indices, and evaluation of constant expressions.
    /// </summary>
    public static class ParsingUltility
    {
        private enum ValueKind
        {
            Unknown,
            Int,
            Bool,
        }

        /// <summary>
        /// Throws a ParsingException at token when exp (with the constants substituted) can only
        /// be an integer, e.g. a guard "x + 1". Variables get the kind of their value in
        /// valuation.
        /// </summary>
        public static void TestIsBooleanExpression(Expression exp, IToken token, string message, Valuation valuation, Dictionary<string, Expression> constMapping)
        {
            if (KindOf(exp.ClearConstant(constMapping), valuation) == ValueKind.Int)
            {
                throw new ParsingException("Expression " + exp + " " + message + " must be a boolean expression!", token);
            }
        }

        /// <summary>
        /// Throws a ParsingException at token when exp can only be a boolean, e.g. an index
        /// "x &gt; 1".
        /// </summary>
        public static void TestIsIntExpression(Expression exp, IToken token, string message, Valuation valuation, Dictionary<string, Expression> constMapping)
        {
            if (KindOf(exp.ClearConstant(constMapping), valuation) == ValueKind.Bool)
            {
                throw new ParsingException("Expression " + exp + " " + message + " must be an integer expression!", token);
            }
        }

        /// <summary>
        /// The value of exp with the constants substituted, in valuation (null for constant
        /// expressions).
        /// </summary>
        public static ExpressionValue EvaluateExpression(Expression exp, Valuation valuation, Dictionary<string, Expression> constMapping)
        {
            return EvaluatorDenotational.Evaluate(exp.ClearConstant(constMapping), valuation);
        }

        /// <summary>
        /// The token of the first node named name in tree (depth first), or null.
        /// </summary>
        public static IToken GetVariableTokenInTree(CommonTree tree, string name)
        {
            if (tree == null)
            {
                return null;
            }
            if (tree.Text == name)
            {
                return tree.Token;
            }
            for (int i = 0; i < tree.ChildCount; i++)
            {
                IToken token = GetVariableTokenInTree(tree.GetChild(i) as CommonTree, name);
                if (token != null)
                {
                    return token;
                }
            }
            return null;
        }

        /// <summary>
        /// Throws a ParsingException at the first token that the parser left unread, when the
        /// parse that built tree stopped before the end of tokens.
        /// </summary>
        public static void CheckIsParsingComplete(CommonTokenStream tokens, CommonTree tree)
        {
            IToken next = tokens.LT(1);
            if (next != null && next.Type != TokenTypes.EndOfFile)
            {
                throw new ParsingException("Invalid Symbol: '" + next.Text + "'\nLine " + next.Line + ", Column " + next.CharPositionInLine, next);
            }
        }

        private static ValueKind KindOf(Expression exp, Valuation valuation)
        {
            if (exp is BoolConstant)
            {
                return ValueKind.Bool;
            }
            if (exp is IntConstant)
            {
                return ValueKind.Int;
            }
            Variable var = exp as Variable;
            if (var != null)
            {
                if (valuation != null && valuation.Variables != null && valuation.Variables.ContainsKey(var.VarName))
                {
                    return KindOf(valuation.Variables[var.VarName], null);
                }
                return ValueKind.Unknown;
            }
            PrimitiveApplication app = exp as PrimitiveApplication;
            if (app != null)
            {
                switch (app.Operator)
                {
                    case "&&":
                    case "||":
                    case "!":
                    case "==":
                    case "!=":
                    case "<":
                    case ">":
                    case "<=":
                    case ">=":
                    case "empty":
                        return ValueKind.Bool;
                    case "+":
                    case "-":
                    case "*":
                    case "/":
                    case "mod":
                    case "~":
                        return ValueKind.Int;
                }
            }
            return ValueKind.Unknown;
        }
    }
}
