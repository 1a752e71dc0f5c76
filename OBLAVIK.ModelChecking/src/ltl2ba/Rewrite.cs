using System;

namespace ltl2ba
{
    /// <summary>
    /// Brings a formula to negation normal form over TRUE, FALSE, literals, AND, OR, NEXT, U_OPER
    /// and V_OPER ([] f = false V f, &lt;&gt; f = true U f, a -&gt; b = !a || b,
    /// a &lt;-&gt; b = (a &amp;&amp; b) || (!a &amp;&amp; !b)), and applies language-preserving
    /// simplifications unless they are switched off. Results are kept in a Cache list keyed by
    /// the formula text (with a leading NOT for a negated one).
    /// </summary>
    internal sealed class Rewrite
    {
        private readonly bool simplify;
        private Cache stored;

        internal Rewrite(bool simplify)
        {
            this.simplify = simplify;
        }

        internal Node Normalize(Node n)
        {
            return Push(n, false);
        }

        private Node Push(Node n, bool negated)
        {
            Node before = negated ? new Node(Operator.NOT, n, null) : n;
            for (Cache c = stored; c != null; c = c.nxt)
            {
                if (c.before.ToString() == before.ToString())
                {
                    return c.after;
                }
            }

            Node result;
            switch (n.ntyp)
            {
                case Operator.TRUE:
                case Operator.FALSE:
                    result = new Node(negated == (n.ntyp == Operator.TRUE) ? Operator.FALSE : Operator.TRUE, null, null);
                    break;
                case Operator.PREDICATE:
                    result = negated ? new Node(Operator.NOT, n, null) : n;
                    break;
                case Operator.NOT:
                    result = Push(n.lft, !negated);
                    break;
                case Operator.NEXT:
                    result = Make(Operator.NEXT, Push(n.lft, negated), null);
                    break;
                case Operator.ALWAYS:
                    result = Make(negated ? Operator.U_OPER : Operator.V_OPER, new Node(negated ? Operator.TRUE : Operator.FALSE, null, null), Push(n.lft, negated));
                    break;
                case Operator.EVENTUALLY:
                    result = Make(negated ? Operator.V_OPER : Operator.U_OPER, new Node(negated ? Operator.FALSE : Operator.TRUE, null, null), Push(n.lft, negated));
                    break;
                case Operator.AND:
                case Operator.OR:
                    result = Make((n.ntyp == Operator.AND) != negated ? Operator.AND : Operator.OR, Push(n.lft, negated), Push(n.rgt, negated));
                    break;
                case Operator.U_OPER:
                case Operator.V_OPER:
                    result = Make((n.ntyp == Operator.U_OPER) != negated ? Operator.U_OPER : Operator.V_OPER, Push(n.lft, negated), Push(n.rgt, negated));
                    break;
                case Operator.IMPLIES:
                    // a -> b is !a || b, and its negation a && !b.
                    result = Make(negated ? Operator.AND : Operator.OR, Push(n.lft, !negated), Push(n.rgt, negated));
                    break;
                default:
                    // a <-> b is (a && b) || (!a && !b); its negation is (a && !b) || (!a && b).
                    result = Make(Operator.OR,
                        Make(Operator.AND, Push(n.lft, false), Push(n.rgt, negated)),
                        Make(Operator.AND, Push(n.lft, true), Push(n.rgt, !negated)));
                    break;
            }

            Cache entry = new Cache();
            entry.before = before;
            entry.after = result;
            entry.nxt = stored;
            stored = entry;
            return result;
        }

        /// <summary>
        /// Builds one node of the normal form. With simplification on, operands of AND and OR are
        /// put in text order and the identities below are applied.
        /// </summary>
        private Node Make(Operator op, Node l, Node r)
        {
            if (!simplify)
            {
                return new Node(op, l, r);
            }

            switch (op)
            {
                case Operator.NEXT:
                    // X true = true, X false = false
                    if (l.ntyp == Operator.TRUE || l.ntyp == Operator.FALSE)
                        return l;
                    break;
                case Operator.AND:
                case Operator.OR:
                    Operator unit = op == Operator.AND ? Operator.TRUE : Operator.FALSE;
                    Operator zero = op == Operator.AND ? Operator.FALSE : Operator.TRUE;
                    if (l.ntyp == zero || r.ntyp == unit || l.ToString() == r.ToString())
                        return l;
                    if (r.ntyp == zero || l.ntyp == unit)
                        return r;
                    // p && !p = false, p || !p = true
                    if (l.IsLiteral && r.IsLiteral && (l.ntyp == Operator.NOT ? l.lft : l).ToString() == (r.ntyp == Operator.NOT ? r.lft : r).ToString())
                        return new Node(zero, null, null);
                    if (string.CompareOrdinal(l.ToString(), r.ToString()) > 0)
                        return new Node(op, r, l);
                    break;
                case Operator.U_OPER:
                    // f U true = true, f U false = false, false U g = g, f U f = f
                    if (r.ntyp == Operator.TRUE || r.ntyp == Operator.FALSE || l.ntyp == Operator.FALSE || l.ToString() == r.ToString())
                        return r;
                    // <> <> f = <> f;  f U (f U g) = f U g
                    if (r.ntyp == Operator.U_OPER && r.lft.ToString() == l.ToString())
                        return r;
                    break;
                case Operator.V_OPER:
                    // f V false = false, f V true = true, true V g = g, f V f = f
                    if (r.ntyp == Operator.TRUE || r.ntyp == Operator.FALSE || l.ntyp == Operator.TRUE || l.ToString() == r.ToString())
                        return r;
                    // [] [] f = [] f;  f V (f V g) = f V g
                    if (r.ntyp == Operator.V_OPER && r.lft.ToString() == l.ToString())
                        return r;
                    break;
            }
            return new Node(op, l, r);
        }
    }
}
