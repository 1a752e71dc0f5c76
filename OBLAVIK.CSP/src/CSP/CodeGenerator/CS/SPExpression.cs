/*
 * Turns a parsed expression tree into C# source text for generated classes. An SPExpression holds
 * either an expression, which may be negated, or a bare name string. Its output methods hand the
 * expression to the static walkExpr dispatcher, which switches on ExpressionType and recurses
 * through the walk helpers. Names are resolved to Glo.x, paras["x"], locs["x"] or a bare local by
 * checking the global dictionaries on SPWalker.spglo and the lists on the SPClass passed in.
 * Statement forms (assignment, let, while, if) come out as tab-indented lines ending in
 * semicolons.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.SourceRef;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    public class SPExpression
    {
        /// <summary>
        /// Null means single-name mode, with the text held in svar; every output method checks this
        /// first.
        /// </summary>
        private Expression expr = null;
        /// <summary>
        /// Wraps expression output as "(!...)" when true; the single-name constructor never sets
        /// it, and the null check on expr runs before it is read.
        /// </summary>
        private bool neg = false;
        private string svar = null;

        public Expression Expr
        {
            get { return expr; }
        }

        public bool Neg
        {
            get { return neg; }
        }

        public SPExpression(Expression expr)
        {
            this.expr = expr;
        }
        public SPExpression(Expression expr, bool IsNeg)
        {
            this.expr = expr;
            this.neg = IsNeg;
        }
        /// <summary>
        /// Single-name form: expr stays null, so each output method takes its svar branch.
        /// </summary>
        public SPExpression(string singleVar)
        {
            this.expr = null;
            this.svar = singleVar;
        }

        /// <summary>
        /// Uses the expression's own ToString rather than generated C#; a negated expression E
        /// yields "(!" + E.ToString() + ")".
        /// </summary>
        public string OriToString()
        {
            if (null == expr) return svar;
            else if (neg)
            {
                return "(!" + expr.ToString() + ")";
            }
            else
            {
                return expr.ToString();
            }
        }

        /// <summary>
        /// Static, so shared by all instances; it holds a name-to-integer binding only for the span
        /// of one AbstractArguSourceCodeStr call. walkVariableExpr checks it after globals,
        /// parameters, locals and let names, so those win over a binding of the same name.
        /// </summary>
        static Dictionary<string, int> abstVarDic = new Dictionary<string, int>();
        /// <summary>
        /// Works like ArguSourceCodeStr but binds var to val during the walk. With var "i", val 3
        /// and an expression i + 1 where i is not otherwise known, the result is "(3 + 1)".
        /// </summary>
        public string AbstractArguSourceCodeStr(SPClass spcls, string var, int val)
        {
            if (null == expr)
            {
                // A leading digit marks a numeric literal, which is emitted as it stands; any
                // other name becomes a lookup in the generated paras dictionary. svar must be
                // non-empty, since its first character is read.
                if (char.IsDigit(svar[0])) return svar;

                return "paras[\"" + svar + "\"]";
            }
            else
            {
                // The indexer overwrites an existing binding for the same name instead of
                // throwing.
                abstVarDic[var] = val;
                string ret;
                if (neg)
                {
                    ret = "(!" + walkExpr(expr, spcls) + ")";
                }
                else
                {
                    ret = walkExpr(expr, spcls);
                }
                // Removing the binding after the walk keeps it out of later translations that
                // share the static dictionary.
                abstVarDic.Remove(var);
                return ret;
            }
        }

        /// <summary>
        /// Argument form: a single name follows the literal-or-paras rule above, and an expression
        /// is translated by walkExpr, negated if requested.
        /// </summary>
        public string ArguSourceCodeStr(SPClass spcls)
        {
            if (null == expr)
            {
                if (char.IsDigit(svar[0])) return svar;

                return "paras[\"" + svar + "\"]";
            }
            else if (neg)
            {
                return "(!" + walkExpr(expr, spcls) + ")";
            }
            else
            {
                return walkExpr(expr, spcls);
            }
        }

        /// <summary>
        /// Unlike the argument methods, a single name is returned unchanged. With IsStatements the
        /// trimmed text gets a ";" plus a line break if it lacks one, so "x = 1" becomes "x = 1;"
        /// and a new line, while "x = 1;" only gains the line break. The negated branch returns
        /// earlier, so it never gets this handling.
        /// </summary>
        public string SourceCodeStr(SPClass spcls, bool IsStatements = false)
        {
            if (null == expr) return svar;
            else if (neg)
            {
                return "(!" + walkExpr(expr, spcls) + ")";
            }
            else
            {
                string tmp = walkExpr(expr, spcls).Trim();
                if (!IsStatements)
                {
                    return tmp;
                }
                else
                {
                    //Deal with Statements cases
                    StringBuilder sb = new StringBuilder(tmp);
                    if (!tmp.EndsWith(";"))
                        sb.AppendLine(";");
                    else
                        sb.AppendLine();
                    return sb.ToString();
                }
            }
        }

        #region Transformation from Express into C#
        /// <summary>
        /// A null Argument2 means a unary operator: "~" becomes minus, so ~x gives "(-x)", and
        /// other operators are prefixed as written. For binary operators, "." becomes indexing
        /// a[i], "mod" becomes %, and any other operator is copied between spaces, so a + b gives
        /// "(a + b)". Wrapping every result in parentheses keeps the tree's grouping whatever C#'s
        /// precedence is.
        /// </summary>
        internal static string walkPrimitiveApplicationExpr(PrimitiveApplication e, SPClass spcls)
        {
            if (e.Argument2 == null)
            {
                if (e.Operator == "~") return "(-" + walkExpr(e.Argument1, spcls) + ")";
                return "(" + e.Operator + walkExpr(e.Argument1, spcls) + ")";
            }
            else
            {
                if (e.Operator == ".")
                {
                    return walkExpr(e.Argument1, spcls) + "[" + walkExpr(e.Argument2, spcls) + "]";
                }
                else
                {
                    if (e.Operator.Equals("mod"))
                        return "(" + walkExpr(e.Argument1, spcls) + " % " + walkExpr(e.Argument2, spcls) + ")";
                    else
                        return "(" + walkExpr(e.Argument1, spcls) + " " + e.Operator + " " + walkExpr(e.Argument2, spcls) + ")";
                }
            }
        }



        /// <summary>
        /// The order of checks decides which name wins: a name that is both a global and a local is
        /// written as Glo.name. Parameters are not checked here. An unknown name is logged and
        /// "(err)" is written into the output, so generation goes on.
        /// </summary>
        internal static string walkAssignmentLeft(string lvar, SPClass spcls)
        {
            if (SPWalker.spglo.VariableDic.ContainsKey(lvar))
            {
                return "Glo." + lvar;
            }
            else if (spcls.loclist.Contains(lvar))
            {
                return "locs[\"" + lvar + "\"]";
            }
            else if (spcls.IsTPCl && spcls.parentCls.loclist.Contains(lvar))
            {
                return "locs[\"" + lvar + "\"]";
            }
            else if (spcls.vtplist.Contains(lvar))
            {
                return lvar;
            }
            else
            {
                SUtil.LogErr("unrecognized var: " + lvar + " in " + spcls.Name);
                return "(err)";
            }
        }

        /// <summary>
        /// Lookup order: global variables or constants, parameters, locals, parent locals for
        /// IsTPCl classes, let names, then abstVarDic bindings. A null ExpressionID falls back to
        /// the variable's ToString.
        /// </summary>
        internal static string walkVariableExpr(OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable e, SPClass spcls)
        {
            if (null == e.ExpressionID)
            {
                return e.ToString();
            }
            if (SPWalker.spglo.VariableDic.ContainsKey(e.ExpressionID) ||
                SPWalker.spglo.ConstantDic.ContainsKey(e.ExpressionID))
            {
                return "Glo." + e.ExpressionID;
            }
            else if (spcls.paralist.Contains(e.ExpressionID))
            {
                return "paras[\"" + e.ExpressionID + "\"]";
            }
            else if (spcls.loclist.Contains(e.ExpressionID))
            {
                return "locs[\"" + e.ExpressionID + "\"]";
            }
            else if (spcls.IsTPCl && spcls.parentCls.loclist.Contains(e.ExpressionID))
            {
                return "locs[\"" + e.ExpressionID + "\"]";
            }
            else if (spcls.vtplist.Contains(e.ExpressionID))
            {
                return e.ExpressionID;
            }
            else if (abstVarDic.ContainsKey(e.ExpressionID))
            {
                // Joining with "" turns the bound integer into its decimal text.
                return "" + abstVarDic[e.ExpressionID];
            }
            else
            {
                SUtil.LogErr("unrecognized var: " + e.ExpressionID + " in " + spcls.Name);
                return "(err)";
            }
        }

        /// <summary>
        /// Accepts T/true and F/false after trimming; anything else is logged, and the error text
        /// itself is put in the output.
        /// </summary>
        private static string processBoolConstant(BoolConstant e)
        {
            var str = e.ToString().Trim();
            if (str == "T" || str == "true")
            {
                return "true";
            }
            else if (str == "F" || str == "false")
            {
                return "false";
            }
            else
            {
                SUtil.LogErr("BoolConstant error " + (e.ToString()));
                return "BoolConstant error " + (e.ToString());
            }
        }

        /// <summary>
        /// NullConstant, and any Bool or Int constant whose Const is null, is emitted as a literal:
        /// booleans through processBoolConstant, the rest through ToString. Any other constant must
        /// name a global constant and becomes Glo.name; otherwise "(err)" is returned without
        /// logging.
        /// </summary>
        internal static string walkConstantExpr(Expression e, SPClass spcls)
        {
            if (e is NullConstant || (e is BoolConstant && ((e as BoolConstant).Const) == null) || (e is IntConstant && ((e as IntConstant).Const) == null))
            {
                if (e is BoolConstant)
                {
                    return processBoolConstant(e as BoolConstant);
                }
                return e.ToString();
            }

            if (SPWalker.spglo.ConstantDic.ContainsKey(e.ToString()))
            {
                return "Glo." + e.ToString();
            }

            return "(err)";
        }

        /// <summary>
        /// Emits the first part, ends it with a semicolon if it has none, starts a new line, then
        /// indents the second part with two tabs. Nested sequences in SecondPart recurse, so each
        /// statement lands on its own line.
        /// </summary>
        internal static string walkSequenceExpr(Sequence e, SPClass spcls)
        {
            StringBuilder sb = new StringBuilder();
            var fp = walkExpr(e.FirstPart, spcls);
            sb.Append(fp);
            if (!fp.EndsWith(";"))
            {
                sb.AppendLine(";");
            }
            else
            {
                sb.AppendLine();
            }
            sb.Append("\t\t" + walkExpr(e.SecondPart, spcls));
            return sb.ToString();
        }

        /// <summary>
        /// Each argument gets a leading space and a trailing comma, and the last comma is removed.
        /// f(a, b) gives "f( a, b);" and a call with no arguments gives "f();". A semicolon is
        /// always added here.
        /// </summary>
        internal static string walkStaticMethodCallExpr(StaticMethodCall e, SPClass spcls)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(e.MethodName + "(");

            foreach (Expression argu in e.Arguments)
            {
                sb.Append(" " + walkExpr(argu, spcls) + ",");
            }

            if (e.Arguments.Length > 0) sb.Remove(sb.Length - 1, 1);
            sb.Append(");");

            return sb.ToString();
        }

        /// <summary>
        /// The target is always reached through Glo. and no semicolon is added, so the call can sit
        /// inside a larger expression.
        /// </summary>
        internal static string walkClassMethodCallExpr(ClassMethodCall e, SPClass spcls)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Glo." + e.Variable + "." + e.MethodName + "(");

            foreach (Expression argu in e.Arguments)
            {
                sb.Append(" " + walkExpr(argu, spcls) + ",");
            }

            if (e.Arguments.Length > 0) sb.Remove(sb.Length - 1, 1);
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// A let name is declared as a C# int and recorded in spcls.vtplist, so later lookups
        /// resolve it to the bare name. The Contains check keeps a repeated let from adding the
        /// name twice. A let on a global variable name is logged and yields "(err)".
        /// </summary>
        internal static string walkLetDefinitionExpr(LetDefinition e, SPClass spcls)
        {
            if (SPWalker.spglo.VariableDic.ContainsKey(e.Variable))
            {
                SUtil.LogErr("shall not be processed by here");
                return "(err)";
            }
            else
            {
                if (!spcls.vtplist.Contains(e.Variable))
                {
                    spcls.vtplist.Add(e.Variable);
                }
                return "\t\tint " + e.Variable + " = " + walkExpr(e.RightHandExpression, spcls) + ";";
            }
        }

        /// <summary>
        /// The body is placed between braces and brings its own indentation and semicolons.
        /// </summary>
        internal static string walkWhileExpr(While e, SPClass spcls)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("\t\twhile (" + walkExpr(e.Test, spcls) + ") {");
            sb.AppendLine(walkExpr(e.Body, spcls));
            sb.AppendLine("\t\t}");

            return sb.ToString();
        }

        internal static string walkIfExpr(If e, SPClass spcls)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("\t\tif (" + walkExpr(e.Condition, spcls) + ") {");
            sb.AppendLine(walkExpr(e.ThenPart, spcls));
            if (null == e.ElsePart)
            {
                sb.AppendLine("\t\t}");
            }
            else
            {
                sb.AppendLine("\t\t} else {");
                sb.AppendLine(walkExpr(e.ElsePart, spcls));
                sb.AppendLine("\t\t}");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Every translation goes through this dispatcher, which casts e to the matching class for
        /// its helper. e must not be null, since its ExpressionType is read. An unhandled type
        /// yields "DF:" plus the type name instead of throwing.
        /// </summary>
        internal static string walkExpr(Expression e, SPClass spcls)
        {
            switch (e.ExpressionType)
            {
                //statements
                case ExpressionType.Assignment:
                    {
                        var se = e as Assignment;
                        return walkAssignmentLeft(se.LeftHandSide, spcls) + " = " + walkExpr(se.RightHandSide, spcls) + ";";
                    }
                case ExpressionType.PrimitiveApplication:
                    return walkPrimitiveApplicationExpr(e as PrimitiveApplication, spcls);

                case ExpressionType.Variable:
                    return walkVariableExpr(e as OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable, spcls);

                case ExpressionType.Constant:
                    return walkConstantExpr(e, spcls);

                case ExpressionType.Sequence:
                    return walkSequenceExpr(e as Sequence, spcls);

                case ExpressionType.StaticMethodCall:
                    return walkStaticMethodCallExpr(e as StaticMethodCall, spcls);

                case ExpressionType.ClassMethodCall:
                    return walkClassMethodCallExpr(e as ClassMethodCall, spcls);

                case ExpressionType.PropertyAssignment:
                    // Record, property and value are each translated on their own, so a record a,
                    // property i and value 0 that resolve to themselves give "a[i] = 0;".
                    var pae = (e as PropertyAssignment);
                    return walkExpr(pae.RecordExpression, spcls) + "[" +
                        walkExpr(pae.PropertyExpression, spcls) + "] = " + walkExpr(pae.RightHandExpression, spcls) + ";";

                case ExpressionType.LetDefinition:
                    return walkLetDefinitionExpr(e as LetDefinition, spcls);

                case ExpressionType.While:
                    return walkWhileExpr(e as While, spcls);

                case ExpressionType.If:
                    return walkIfExpr(e as If, spcls);

                default:
                    return "DF:" + e.ExpressionType;
            }
        }
        #endregion
    }
}
