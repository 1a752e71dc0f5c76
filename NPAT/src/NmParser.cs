/*
 * Builds a Sprache combinator grammar that turns arithmetic text into NmAst element trees.
 * Operands (parenthesised expressions, let definitions, mc and mmc calls, identifiers and integer
 * literals) feed term, which chains *, / and %, and term feeds expr, which chains + and -.
 * Multiplicative operators therefore bind tighter, and both levels associate to the left. Forward
 * references to expr go through Parse.Ref, so static fields can use fields that are initialised
 * later. ParseNm runs the whole grammar and lets only whitespace follow the expression.
 */
using System;
using System.Linq;
using Sprache;

namespace NPAT
{
    public class NmParser
    {
        /// <summary>
        /// Matches the literal operator text and discards it, yielding the given OpType instead.
        /// </summary>
        public static Parser<NmAst.OpType> Operator(string op, NmAst.OpType opType)
        {
            return Parse.String(op).Return(opType);
        }
        /// <summary>
        /// Has no escape syntax, so the content cannot hold a quote; "" yields an empty string.
        /// </summary>
        public static readonly Parser<string> quotedText =
            from open in Parse.Char('"')
            from content in Parse.Text(Parse.CharExcept('"').Many())
            from close in Parse.Char('"')
            select content;

        private static readonly Parser<char> separator = Parse.Char(',');

        /// <summary>
        /// Accepts only unsigned digit runs; long.Parse throws OverflowException for values above
        /// long.MaxValue.
        /// </summary>
        public static readonly Parser<NmAst.Element> constInt =
            from number in Parse.Text(Parse.Digit.AtLeastOnce())
            select new NmAst.ConstInt(long.Parse(number));

        /// <summary>
        /// Skips leading whitespace, then needs a letter followed by letters or digits, so "x1"
        /// matches but "1x" does not.
        /// </summary>
        public static readonly Parser<string> id =
            from leading in Parse.WhiteSpace.Many()
            from first in Parse.Text(Parse.Letter.Once())
            from rest in Parse.Text(Parse.LetterOrDigit.Many())
            select first + rest;

        public static readonly Parser<NmAst.Element> constVar =
            from id in id
            select new NmAst.ConstVar(id);

        public static readonly Parser<NmAst.Binding> binding =
            from pre in Parse.WhiteSpace.Many()
            from id in id
            from leading in Parse.WhiteSpace.Many()
            from equal in Parse.Char('=')
            from trailing in Parse.WhiteSpace.Many()
            from val in Parse.Ref(() => NmParser.expr)
            select new NmAst.Binding(id, val);

        /// <summary>
        /// For "let a = 1, b = 2 in a + b", bindings split on bare commas. Each binding's own
        /// whitespace skip absorbs spaces after a comma, and "in" needs at least one whitespace
        /// character on both sides.
        /// </summary>
        public static readonly Parser<NmAst.Element> definition =
            from lp in Parse.String("let")
            from pre in Parse.WhiteSpace.AtLeastOnce()
            from first in binding
            from rest in (from _ in separator
                          from binding in binding
                          select binding).Many()
            from leading in Parse.WhiteSpace.AtLeastOnce()
            from around in Parse.String("in")
            from trailing in Parse.WhiteSpace.AtLeastOnce()
            from e in Parse.Ref(() => NmParser.expr)
            select new NmAst.Definition(Utils.Cons(first, rest).ToList(), e);

        public static readonly Parser<NmAst.Element> mmcCall =
            from lp in Parse.String("mmc(")
            from pre in Parse.WhiteSpace.Many()
            from name in quotedText
            from leading in Parse.WhiteSpace.AtLeastOnce()
            from around in Parse.String("where")
            from trailing in Parse.WhiteSpace.AtLeastOnce()
            from first in binding
            from rest in (from _ in separator
                          from binding in binding
                          select binding).Many()
            from prerp in Parse.WhiteSpace.Many()
            from rp in Parse.Char(')')
            select new NmAst.MmcCall(name, Utils.Cons(first, rest).ToList());

        public static readonly Parser<NmAst.Element> mcCall =
            from lp in Parse.String("mc(")
            from leading in Parse.WhiteSpace.Many()
            from name in quotedText
            from trailing in Parse.WhiteSpace.Many()
            from rp in Parse.Char(')')
            select new NmAst.McCall(name);

        /// <summary>
        /// The operator parsers skip the whitespace that precedes the symbol, because operands only
        /// skip leading whitespace. This is how "1 + 2" parses.
        /// </summary>
        private static readonly Parser<NmAst.OpType> plus =
            Parse.WhiteSpace.Many().Then(_ => Operator("+", NmAst.OpType.Plus));

        private static readonly Parser<NmAst.OpType> minus =
            Parse.WhiteSpace.Many().Then(_ => Operator("-", NmAst.OpType.Minus));

        private static readonly Parser<NmAst.OpType> multiply =
            Parse.WhiteSpace.Many().Then(_ => Operator("*", NmAst.OpType.Multiply));

        private static readonly Parser<NmAst.OpType> divide =
            Parse.WhiteSpace.Many().Then(_ => Operator("/", NmAst.OpType.Divide));

        private static readonly Parser<NmAst.OpType> modulo =
            Parse.WhiteSpace.Many().Then(_ => Operator("%", NmAst.OpType.Modulo));

        /// <summary>
        /// The order of alternatives matters: Or retries from the same position. "let" and "mc("
        /// are tried before constVar, and "letter" falls back to an identifier once definition
        /// fails for lack of whitespace after "let".
        /// </summary>
        public static readonly Parser<NmAst.Element> operand =
            from leading in Parse.WhiteSpace.Many()
            from operand in
                (from lparen in Parse.Char('(')
                 from expr in Parse.Ref(() => NmParser.expr)
                 from rparen in Parse.Char(')')
                 select expr)
                    .Or(definition)
                    .Or(mcCall)
                    .Or(mmcCall)
                    .Or(constVar)
                    .Or(constInt)
            select operand;

        public static readonly Parser<NmAst.Element> term =
            Parse.ChainOperator(multiply.Or(divide).Or(modulo), operand, NmAst.makeOp);

        public static readonly Parser<NmAst.Element> expr =
            Parse.ChainOperator(plus.Or(minus), term, NmAst.makeOp);

        public static readonly Parser<NmAst.Element> nmExpr =
            from e in expr
            from trailing in Parse.WhiteSpace.Many().End()
            select e;

        /// <summary>
        /// Sprache's Parse throws ParseException when the input does not match.
        /// </summary>
        public static NmAst.Element ParseNm(String input)
        {
            return nmExpr.Parse(input);
        }
    }
}
