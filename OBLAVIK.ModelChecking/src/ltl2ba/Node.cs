/*
 * Represents an LTL formula as a binary tree and renders it as text that also serves as its
 * identity. ToString builds a parenthesized string once and caches it, Wrap decides which
 * subformulas need parentheses, and IsLiteral recognizes a proposition or its direct negation.
 */
using System;
using System.Text;

namespace ltl2ba
{
    /// <summary>
    /// Node of an LTL formula tree. ntyp holds an Operator value; a PREDICATE node carries its
    /// proposition name in sym, unary operators use lft only.
    /// </summary>
    public class Node
    {
        public Operator ntyp;
        public string sym;
        public Node lft;
        public Node rgt;

        /// <summary>
        /// Cache for ToString. It is null until the first call; after that the stored text is
        /// returned even if ntyp, sym, lft or rgt have changed since.
        /// </summary>
        private string key;

        internal Node(Operator type, Node left, Node right)
        {
            ntyp = type;
            lft = left;
            rgt = right;
        }

        internal Node(string predicate)
        {
            ntyp = Operator.PREDICATE;
            sym = predicate;
        }

        /// <summary>
        /// Canonical text of the formula; two nodes with the same text stand for the same formula.
        /// </summary>
        public override string ToString()
        {
            // For example, AND(p, OR(q, r)) gives "p && (q || r)", and NOT over AND(p, q) gives
            // "!(p && q)". A type not listed in the switch leaves key null, so null is returned.
            if (key == null)
            {
                switch (ntyp)
                {
                    case Operator.TRUE: key = "true"; break;
                    case Operator.FALSE: key = "false"; break;
                    case Operator.PREDICATE: key = sym; break;
                    case Operator.NOT: key = "!" + Wrap(lft); break;
                    case Operator.NEXT: key = "X " + Wrap(lft); break;
                    case Operator.ALWAYS: key = "[] " + Wrap(lft); break;
                    case Operator.EVENTUALLY: key = "<> " + Wrap(lft); break;
                    case Operator.AND: key = Wrap(lft) + " && " + Wrap(rgt); break;
                    case Operator.OR: key = Wrap(lft) + " || " + Wrap(rgt); break;
                    case Operator.IMPLIES: key = Wrap(lft) + " -> " + Wrap(rgt); break;
                    case Operator.EQUIV: key = Wrap(lft) + " <-> " + Wrap(rgt); break;
                    case Operator.U_OPER: key = Wrap(lft) + " U " + Wrap(rgt); break;
                    case Operator.V_OPER: key = Wrap(lft) + " V " + Wrap(rgt); break;
                }
            }
            return key;
        }

        /// <summary>
        /// Constants, propositions and negations are printed bare, and any other operand gets
        /// parentheses. So "!!p" stays unbracketed while "X (p U q)" does not.
        /// </summary>
        private static string Wrap(Node n)
        {
            switch (n.ntyp)
            {
                case Operator.TRUE:
                case Operator.FALSE:
                case Operator.PREDICATE:
                case Operator.NOT:
                    return n.ToString();
                default:
                    return "(" + n + ")";
            }
        }

        internal bool IsLiteral
        {
            get { return ntyp == Operator.PREDICATE || (ntyp == Operator.NOT && lft.ntyp == Operator.PREDICATE); }
        }
    }
}
