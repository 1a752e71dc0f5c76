/*
 * Parses an LTL formula string into a Node tree by recursive descent. The constructor splits the
 * text into tokens, and Parse walks them from Implication down through Disjunction, Conjunction
 * and Until to Unary, one method per binding level, all advancing a shared position index. Parse
 * must consume every token, so trailing text is an error. Every failure goes through Error, which
 * throws a ParsingException carrying the formula and the token given at construction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Antlr.Runtime;
using OBLAVIK.ModelChecking.CSP;

namespace ltl2ba
{
    /// <summary>
    /// Reads an LTL formula in the syntax the tree walker produces ("[]", "&lt;&gt;", "X", "U", "V",
    /// "!", "&amp;&amp;", "||", "/\", "\/", "-&gt;", "&lt;-&gt;", "true", "false", parentheses and
    /// proposition names made of letters, digits, '_' and '.') into a Node tree.
    /// Binding from loosest to tightest: "-&gt;" and "&lt;-&gt;" (right associative), "||", "&amp;&amp;",
    /// "U" and "V" (right associative), then the unary operators.
    /// A malformed formula raises a ParsingException at the given token.
    /// </summary>
    internal sealed class Parser
    {
        private readonly string formula;
        private readonly IToken token;
        /// <summary>
        /// Holds the tokens produced once by Tokenize. position indexes the next unread token and
        /// only moves forward.
        /// </summary>
        private readonly List<string> tokens = new List<string>();
        private int position;

        internal Parser(string formula, IToken token)
        {
            this.formula = formula;
            this.token = token;
            // Because tokenizing happens in the constructor, a bad character is reported when the
            // Parser is created, before Parse is called.
            Tokenize();
        }

        internal Node Parse()
        {
            if (tokens.Count == 0)
            {
                Error("the formula is empty");
            }
            Node result = Implication();
            if (position < tokens.Count)
            {
                Error("unexpected '" + tokens[position] + "'");
            }
            return result;
        }

        private void Tokenize()
        {
            int i = 0;
            while (i < formula.Length)
            {
                char c = formula[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                // Letters, digits, '_' and '.' form one word token, so keywords need surrounding
                // space: "Xp" is a single proposition, while "X p" is NEXT over p.
                if (char.IsLetterOrDigit(c) || c == '_' || c == '.')
                {
                    int start = i;
                    while (i < formula.Length && (char.IsLetterOrDigit(formula[i]) || formula[i] == '_' || formula[i] == '.'))
                    {
                        i++;
                    }
                    tokens.Add(formula.Substring(start, i - start));
                    continue;
                }
                string symbol = null;
                foreach (string s in new string[] { "<->", "[]", "<>", "&&", "||", "/\\", "\\/", "->", "(", ")", "!" })
                {
                    if (string.CompareOrdinal(formula, i, s, 0, s.Length) == 0)
                    {
                        symbol = s;
                        break;
                    }
                }
                // Error always throws, so a null symbol never reaches the lines below.
                if (symbol == null)
                {
                    Error("unexpected character '" + c + "'");
                }
                tokens.Add(symbol);
                i += symbol.Length;
            }
        }

        private string Peek
        {
            get { return position < tokens.Count ? tokens[position] : null; }
        }

        private Node Implication()
        {
            Node left = Disjunction();
            // Recursing on the right makes the chain right associative: "a -> b <-> c" becomes a
            // -> (b <-> c).
            if (Peek == "->" || Peek == "<->")
            {
                Operator op = tokens[position++] == "->" ? Operator.IMPLIES : Operator.EQUIV;
                return new Node(op, left, Implication());
            }
            return left;
        }

        private Node Disjunction()
        {
            Node left = Conjunction();
            // The loop folds to the left: "a || b || c" becomes (a || b) || c.
            while (Peek == "||" || Peek == "\\/")
            {
                position++;
                left = new Node(Operator.OR, left, Conjunction());
            }
            return left;
        }

        private Node Conjunction()
        {
            Node left = Until();
            while (Peek == "&&" || Peek == "/\\")
            {
                position++;
                left = new Node(Operator.AND, left, Until());
            }
            return left;
        }

        private Node Until()
        {
            Node left = Unary();
            // This is right associative like Implication: "a U b V c" becomes a U (b V c).
            if (Peek == "U" || Peek == "V")
            {
                Operator op = tokens[position++] == "U" ? Operator.U_OPER : Operator.V_OPER;
                return new Node(op, left, Until());
            }
            return left;
        }

        private Node Unary()
        {
            string t = Peek;
            if (t == null)
            {
                Error("the formula ends too early");
            }
            // The token is consumed before the switch, so each unary case parses its operand from
            // the following token; "! X p" nests NOT over NEXT over p.
            position++;
            switch (t)
            {
                case "!": return new Node(Operator.NOT, Unary(), null);
                case "X": return new Node(Operator.NEXT, Unary(), null);
                case "[]": return new Node(Operator.ALWAYS, Unary(), null);
                case "<>": return new Node(Operator.EVENTUALLY, Unary(), null);
                case "true": return new Node(Operator.TRUE, null, null);
                case "false": return new Node(Operator.FALSE, null, null);
                // Parentheses leave no node of their own. The inner tree is returned and the
                // closing ')' is consumed.
                case "(":
                    Node inner = Implication();
                    if (Peek != ")")
                    {
                        Error("')' expected");
                    }
                    position++;
                    return inner;
            }
            // Only a word token can be a proposition. Symbols such as ')' or '&&', and a bare U or
            // V in operand position, are rejected, as in "U p".
            if (t == "U" || t == "V" || !(char.IsLetterOrDigit(t[0]) || t[0] == '_' || t[0] == '.'))
            {
                Error("unexpected '" + t + "'");
            }
            return new Node(t);
        }

        private void Error(string reason)
        {
            throw new ParsingException("Invalid LTL formula \"" + formula.Trim() + "\": " + reason + ".", token);
        }
    }
}
