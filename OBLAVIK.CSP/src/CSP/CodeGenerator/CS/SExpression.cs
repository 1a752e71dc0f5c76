/*
 * Turns a model expression into the C# source text the generator writes, by a recursive walk over
 * the expression kinds. Each name is resolved in a fixed order. A global variable or constant,
 * from GloVal or the generated Glo, becomes a "Glo." field. A name in the static letVars set stays
 * as it is. Any other name is taken as a process parameter and gets the prefix "para". walkExpr
 * adds a name to letVars when it meets a var definition. Negation wraps the whole text in "(!" and
 * ")".
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    /// <summary>
    /// A model expression (a guard, an argument, the program of an event), possibly negated, and
    /// its C# text. In that text a global variable or constant is a field of Glo ("Glo.x"), a
    /// process parameter is the field "parax" of the generated class, and a name bound by var
    /// inside a program stays as it is.
    /// </summary>
    public class SExpression
    {
        /// <summary>
        /// The model's global variables, set by SWalker.walk.
        /// </summary>
        public static Valuation GloVal;

        /// <summary>
        /// Static, so a name declared by var in any program walked so far counts for every
        /// SExpression walked afterward.
        /// </summary>
        private static HashSet<string> letVars = new HashSet<string>();

        private Expression expr;
        /// <summary>
        /// Set only by SetNeg. The two text forms apply it, while OriExpr stays the expression
        /// without the negation.
        /// </summary>
        private bool neg = false;

        public Expression OriExpr
        {
            get { return expr; }
        }

        public SExpression(Expression expr)
        {
            this.expr = expr;
        }

        public void SetNeg()
        {
            neg = true;
        }

        public string OriToString()
        {
            return neg ? "(!" + expr.ToString() + ")" : expr.ToString();
        }

        public string SourceCodeStr()
        {
            return neg ? "(!" + walkExpr(expr) + ")" : walkExpr(expr);
        }

        private static bool IsGlobal(string name)
        {
            // GloVal may still be unset, so it and its Variables are checked before the lookup.
            // The Glo dictionaries are consulted in any case.
            return (null != GloVal && null != GloVal.Variables && GloVal.Variables.ContainsKey(name))
                || SGlobal.Glo.VariableDic.ContainsKey(name)
                || SGlobal.Glo.ConstantDic.ContainsKey(name);
        }

        private static string walkVariable(string name)
        {
            // A global wins over a var-declared name of the same name, and anything unknown is a
            // parameter: x that is neither gives "parax".
            if (IsGlobal(name))
                return "Glo." + name;
            if (letVars.Contains(name))
                return name;
            return "para" + name;
        }

        private static string walkAssignmentLeft(string lvar)
        {
            // Unlike walkVariable, a target that is neither global nor var-declared is not taken
            // as a parameter. It is logged, and "(err)" is written in its place.
            if (IsGlobal(lvar))
                return "Glo." + lvar;
            if (letVars.Contains(lvar))
                return lvar;
            SUtil.LogErr("unrecognized var: " + lvar);
            return "(err)";
        }

        private static string walkPrimitiveApplication(PrimitiveApplication e)
        {
            if (e.Argument2 == null)
            {
                // "~" is the model's unary minus.
                if (e.Operator == "~") return "(-" + walkExpr(e.Argument1) + ")";
                // Other unary operators go before their operand, e.g. "!" on a global b gives
                // "(!Glo.b)".
                return "(" + e.Operator + walkExpr(e.Argument1) + ")";
            }
            // "." indexes an array: a.i is a[i].
            if (e.Operator == ".")
                return walkExpr(e.Argument1) + "[" + walkExpr(e.Argument2) + "]";
            if (e.Operator == "mod")
                return "(" + walkExpr(e.Argument1) + " % " + walkExpr(e.Argument2) + ")";
            // Any other binary operator is copied as written inside parentheses, e.g. x + 1 with x
            // a parameter gives "(parax + 1)".
            return "(" + walkExpr(e.Argument1) + " " + e.Operator + " " + walkExpr(e.Argument2) + ")";
        }

        private static string walkSequence(Sequence e)
        {
            StringBuilder sb = new StringBuilder();
            string fp = walkExpr(e.FirstPart);
            sb.Append(fp);
            // An assignment already ends in ";", so a ";" is added only when the first part lacks
            // one. The second part then starts on a new, indented line.
            if (!fp.EndsWith(";"))
                sb.AppendLine(";");
            else
                sb.AppendLine();
            sb.Append("\t\t" + walkExpr(e.SecondPart));
            return sb.ToString();
        }

        private static string walkWhile(While e)
        {
            StringBuilder sb = new StringBuilder();
            // Loops and conditionals are written as indented blocks, each line ending in a
            // newline.
            sb.AppendLine("\t\twhile (" + walkExpr(e.Test) + ") {");
            sb.AppendLine(walkExpr(e.Body));
            sb.AppendLine("\t\t}");
            return sb.ToString();
        }

        private static string walkIf(If e)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\t\tif (" + walkExpr(e.Condition) + ") {");
            sb.AppendLine(walkExpr(e.ThenPart));
            if (null == e.ElsePart)
            {
                sb.AppendLine("\t\t}");
            }
            else
            {
                sb.AppendLine("\t\t} else {");
                sb.AppendLine(walkExpr(e.ElsePart));
                sb.AppendLine("\t\t}");
            }
            return sb.ToString();
        }

        /// <summary>
        /// call(m, args), a statement: the static method of its library's class, whose assembly
        /// and namespace the generated project takes.
        /// </summary>
        private static string walkStaticMethodCall(StaticMethodCall e)
        {
            System.Reflection.MethodInfo method;
            string name = e.MethodName;
            if (OBLAVIK.Common.Classes.Ultility.Ultility.CSharpMethods.TryGetValue(name, out method))
            {
                // The declaring type is registered with Glo so the generated project refers to its
                // library, and the call is qualified with that type's name. A name not in
                // CSharpMethods is written as it stands.
                SGlobal.Glo.AddExternalType(method.DeclaringType);
                name = method.DeclaringType.Name + "." + name;
            }
            return name + "(" + walkArguments(e.Arguments) + ");";
        }

        /// <summary>
        /// x.m(args): the method of the value of a global.
        /// </summary>
        private static string walkClassMethodCall(ClassMethodCall e)
        {
            // The variable goes through walkVariable, so a global x gives "Glo.x.m(...)".
            return walkVariable(e.Variable) + "." + e.MethodName + "(" + walkArguments(e.Arguments) + ")";
        }

        private static string walkArguments(Expression[] arguments)
        {
            // Arguments are walked in order and joined with ", "; an empty array gives an empty
            // argument list.
            return string.Join(", ", System.Array.ConvertAll(arguments, walkExpr));
        }

        private static string walkExpr(Expression e)
        {
            switch (e.ExpressionType)
            {
                case ExpressionType.Assignment:
                    {
                        Assignment se = e as Assignment;
                        // Assignments carry their own ";", which walkSequence checks before adding
                        // one.
                        return walkAssignmentLeft(se.LeftHandSide) + " = " + walkExpr(se.RightHandSide) + ";";
                    }
                case ExpressionType.PrimitiveApplication:
                    return walkPrimitiveApplication(e as PrimitiveApplication);
                case ExpressionType.Variable:
                    return walkVariable((e as Variable).VarName);
                case ExpressionType.Constant:
                    return e.ExpressionID;
                case ExpressionType.Sequence:
                    return walkSequence(e as Sequence);
                case ExpressionType.PropertyAssignment:
                    {
                        PropertyAssignment pae = e as PropertyAssignment;
                        // An element assignment a.i = v is written a[i] = v;, each part walked on
                        // its own.
                        return walkExpr(pae.RecordExpression) + "[" + walkExpr(pae.PropertyExpression) + "] = "
                            + walkExpr(pae.RightHandExpression) + ";";
                    }
                case ExpressionType.LetDefinition:
                    {
                        LetDefinition le = e as LetDefinition;
                        // The name is added before the right-hand side is walked and is never
                        // removed here, so every later use of it is written without "para". Every
                        // var becomes an int in the generated code.
                        letVars.Add(le.Variable);
                        return "\t\tint " + le.Variable + " = " + walkExpr(le.RightHandExpression) + ";";
                    }
                case ExpressionType.While:
                    return walkWhile(e as While);
                case ExpressionType.If:
                    return walkIf(e as If);
                case ExpressionType.StaticMethodCall:
                    return walkStaticMethodCall(e as StaticMethodCall);
                case ExpressionType.ClassMethodCall:
                    return walkClassMethodCall(e as ClassMethodCall);
                default:
                    // Unhandled kinds leave a "DF:" marker in the generated text.
                    return "DF:" + e.ExpressionType;
            }
        }
    }
}
