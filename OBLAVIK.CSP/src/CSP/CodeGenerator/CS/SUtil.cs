/*
 * Static helpers for the C# code generator. They cover console logging, rewriting names and
 * expressions into identifier-friendly strings, naming channel ends, and wrapping expression
 * arrays as SExpression lists.
 */
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using System.Collections.Generic;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    class SUtil
    {
        internal static void LogMes(string str)
        {
            System.Console.WriteLine(str);
        }

        internal static void LogErr(string str)
        {
            System.Console.WriteLine(str);
        }

        internal static void Err(string str)
        {
            System.Console.WriteLine(str);
        }

        internal static string SNormalize(string str)
        {
            // Dots become underscores. SRevertNormalize is not an exact inverse, since underscores
            // already present also turn into dots: "a_b.c" normalizes to "a_b_c" and reverts to
            // "a.b.c".
            return str.Replace('.', '_');
        }

        internal static string SRevertNormalize(string str)
        {
            return str.Replace('_', '.');
        }

        internal static string SConvertExpr(string str)
        {
            // Spaces are removed and operators and parentheses are mapped to letters. For example,
            // "x + (y*2)" becomes "xpLym2J".
            return str.Replace(" ", string.Empty).Replace('+', 'p').Replace('-', 's').
                Replace('*', 'm').Replace('/', 'd').Replace('(', 'L').Replace(')', 'J').
                Replace('%', 'M');
        }

        internal static string SChEndName(string chName, string pSuffix, bool pIsIn)
        {
            // For example, channel "c" with suffix "1" gives "c1_in" for the input end or "c1_out"
            // otherwise.
            if (pIsIn) return chName + pSuffix + "_in";
            return chName + pSuffix + "_out";
        }

        internal static List<SExpression> Convert2ListSExpr(Expression[] expAr)
        {
            // Null input yields null rather than an empty list.
            if (null == expAr) return null;

            List<SExpression> res = new List<SExpression>();
            foreach (Expression exp in expAr)
                res.Add(new SExpression(exp));
            return res;
        }
    }
}
