/*
 * Sets up the symbolic vocabulary that AutomataBDD works in: one decision-diagram manager, a
 * current and next 32-bit integer pair for each named variable, and one integer for the event
 * number. The initial valuation's variables are added on construction and also decide which names
 * count as booleans. Int and Bool turn expressions into bitvectors and predicates over the current
 * copies, with booleans held as 0 and 1. Run walks a statement tree and leaves in env the new
 * value of each assigned variable, while Initial pins the current copies to their starting values.
 */
using System;
using System.Collections.Generic;
using DecisionDiagrams;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.Common.Classes.SemanticModels.LTS.BDD
{
    /// <summary>
    /// The variables of the symbolic (BDD) encoding of an LTS model, on the DecisionDiagrams
    /// package: each global variable and the state of each graph instance is a 32-bit integer with
    /// a current and a next copy (interleaved), and one integer numbers the events. It translates
    /// integer and boolean expressions over the current copies, and runs programs of assignments,
    /// sequences and ifs symbolically. Arrays, while loops, division and remainders are not encoded.
    /// </summary>
    public sealed class BDDEncoder
    {
        /// <summary>
        /// The one manager that creates every variable and diagram of this encoding; AutomataBDD
        /// builds its relations with it too.
        /// </summary>
        public readonly DDManager<BDDNode> Manager = new DDManager<BDDNode>();

        /// <summary>
        /// Current [0] and next [1] copy of each variable, in the order they were added.
        /// </summary>
        public readonly Dictionary<string, VarInt32<BDDNode>[]> Variables = new Dictionary<string, VarInt32<BDDNode>[]>();
        /// <summary>
        /// Names in the order AddVariable first saw them; TransitionRelation walks this list to
        /// keep each name unchanged in moves that do not write it.
        /// </summary>
        public readonly List<string> VariableOrder = new List<string>();
        /// <summary>
        /// An event text's position in this list is its number, the value the Event variable takes.
        /// </summary>
        public readonly List<string> Events = new List<string>();
        public readonly VarInt32<BDDNode> Event;
        public readonly Valuation InitialValuation;

        public BDDEncoder(Valuation initialValuation)
        {
            Event = Manager.CreateInt32();
            InitialValuation = initialValuation;
            // With no valuation, or one without a variable map, the encoder starts with no
            // variables and Initial is simply true.
            if (initialValuation != null && initialValuation.Variables != null)
            {
                foreach (string name in initialValuation.Variables.Keys)
                {
                    AddVariable(name);
                }
            }
        }

        /// <summary>
        /// Adds a name once, and a second call returns the existing pair; the two copies are
        /// interleaved bit by bit.
        /// </summary>
        public VarInt32<BDDNode>[] AddVariable(string name)
        {
            VarInt32<BDDNode>[] pair;
            if (!Variables.TryGetValue(name, out pair))
            {
                pair = Manager.CreateInterleavedInt32(2);
                Variables.Add(name, pair);
                VariableOrder.Add(name);
            }
            return pair;
        }

        /// <summary>
        /// Numbers events by first use with a linear search: asking for a, b, a gives 0, 1, 0.
        /// </summary>
        public int EventIndex(string evt)
        {
            int index = Events.IndexOf(evt);
            if (index < 0)
            {
                index = Events.Count;
                Events.Add(evt);
            }
            return index;
        }

        public BitVector<BDDNode> Constant(int value)
        {
            return Manager.CreateBitvector(value);
        }

        public BitVector<BDDNode> Current(string name)
        {
            return Manager.CreateBitvector(Variables[name][0]);
        }

        public BitVector<BDDNode> Next(string name)
        {
            return Manager.CreateBitvector(Variables[name][1]);
        }

        /// <summary>
        /// The global variables at their initial values (booleans as 0 and 1).
        /// </summary>
        public DD Initial()
        {
            // One equality per initial variable, joined by And; for x = 3 and b = true it is x ==
            // 3 and b == 1 on the current copies.
            DD initial = Manager.True();
            if (InitialValuation != null && InitialValuation.Variables != null)
            {
                foreach (string name in InitialValuation.Variables.Keys)
                {
                    initial = Manager.And(initial, Manager.Eq(Current(name), Constant(IntValue(InitialValuation.Variables[name], name))));
                }
            }
            return initial;
        }

        /// <summary>
        /// Integer constants stand as they are and booleans become 1 or 0; any other value, such as
        /// an array, throws.
        /// </summary>
        private static int IntValue(ExpressionValue value, string name)
        {
            if (value is IntConstant)
            {
                return ((IntConstant)value).Value;
            }
            if (value is BoolConstant)
            {
                return ((BoolConstant)value).Value ? 1 : 0;
            }
            throw new NotSupportedException("The BDD encoding does not encode the array " + name + ".");
        }

        /// <summary>
        /// Decides whether Int should wrap an expression as 0 or 1. A variable counts as boolean
        /// only when the initial valuation holds a BoolConstant for it, so a name missing there is
        /// read as an integer.
        /// </summary>
        private bool IsBool(Expression e)
        {
            if (e is BoolConstant)
            {
                return true;
            }
            if (e is Variable)
            {
                string name = ((Variable)e).VarName;
                return InitialValuation != null && InitialValuation.Variables != null && InitialValuation.Variables.ContainsKey(name) && InitialValuation.Variables[name] is BoolConstant;
            }
            PrimitiveApplication p = e as PrimitiveApplication;
            return p != null && Array.IndexOf(new[] { "&&", "||", "!", "==", "!=", "<", ">", "<=", ">=" }, p.Operator) >= 0;
        }

        /// <summary>
        /// An integer expression; env gives the values that a program has assigned so far.
        /// </summary>
        public BitVector<BDDNode> Int(Expression e, Dictionary<string, BitVector<BDDNode>> env)
        {
            // Boolean expressions become 1 where they hold and 0 elsewhere, so they can be
            // assigned and compared like integers.
            if (IsBool(e))
            {
                return Manager.Ite(Bool(e, env), Constant(1), Constant(0));
            }
            if (e is IntConstant)
            {
                return Constant(((IntConstant)e).Value);
            }
            if (e is Variable)
            {
                string name = ((Variable)e).VarName;
                // A value assigned earlier in the running program wins over the current copy, so
                // in x = 1; y = x + 1 the second statement sees 1.
                return env != null && env.ContainsKey(name) ? env[name] : Current(name);
            }
            PrimitiveApplication p = e as PrimitiveApplication;
            if (p != null)
            {
                switch (p.Operator)
                {
                    case "+":
                        return Manager.Add(Int(p.Argument1, env), Int(p.Argument2, env));
                    case "-":
                        return Manager.Subtract(Int(p.Argument1, env), Int(p.Argument2, env));
                    case "~":
                        return Manager.Subtract(Constant(0), Int(p.Argument1, env));
                    case "*":
                        // Only a product with a constant side is encoded, through Times; anything
                        // else breaks out to the exception below.
                        if (p.Argument2 is IntConstant || p.Argument1 is IntConstant)
                        {
                            bool second = p.Argument2 is IntConstant;
                            return Times(Int(second ? p.Argument1 : p.Argument2, env), ((IntConstant)(second ? p.Argument2 : p.Argument1)).Value);
                        }
                        break;
                }
            }
            throw new NotSupportedException("The BDD encoding does not encode " + e + ".");
        }

        /// <summary>
        /// x * k by shifts and additions.
        /// </summary>
        private BitVector<BDDNode> Times(BitVector<BDDNode> x, int k)
        {
            // Adds x shifted left by the position of each set bit of |k|, then negates for
            // negative k: for k = -5 (101 in binary) the result is 0 - (x + (x << 2)), and k = 0
            // leaves 0.
            bool negative = k < 0;
            k = Math.Abs(k);
            BitVector<BDDNode> result = Constant(0);
            for (int bit = 0; k > 0; bit++, k >>= 1)
            {
                if ((k & 1) == 1)
                {
                    result = Manager.Add(result, Manager.ShiftLeft(x, bit));
                }
            }
            return negative ? Manager.Subtract(Constant(0), result) : result;
        }

        public DD Bool(Expression e, Dictionary<string, BitVector<BDDNode>> env)
        {
            if (e is BoolConstant)
            {
                return ((BoolConstant)e).Value ? Manager.True() : Manager.False();
            }
            if (e is Variable)
            {
                return Manager.Not(Manager.Eq(Int(e, env), Constant(0)));
            }
            PrimitiveApplication p = e as PrimitiveApplication;
            switch (p.Operator)
            {
                case "&&":
                    return Manager.And(Bool(p.Argument1, env), Bool(p.Argument2, env));
                case "||":
                    return Manager.Or(Bool(p.Argument1, env), Bool(p.Argument2, env));
                case "!":
                    return Manager.Not(Bool(p.Argument1, env));
                case "==":
                    return Manager.Eq(Int(p.Argument1, env), Int(p.Argument2, env));
                case "!=":
                    return Manager.Not(Manager.Eq(Int(p.Argument1, env), Int(p.Argument2, env)));
                // Comparisons are signed, so -1 < 0 holds on the 32-bit values.
                case "<=":
                    return Manager.LessOrEqualSigned(Int(p.Argument1, env), Int(p.Argument2, env));
                case ">=":
                    return Manager.GreaterOrEqualSigned(Int(p.Argument1, env), Int(p.Argument2, env));
                case "<":
                    // < is the negation of >=; every other operator reaches default and is read as
                    // >, the negation of <=.
                    return Manager.Not(Manager.GreaterOrEqualSigned(Int(p.Argument1, env), Int(p.Argument2, env)));
                default:
                    return Manager.Not(Manager.LessOrEqualSigned(Int(p.Argument1, env), Int(p.Argument2, env)));
            }
        }

        /// <summary>
        /// Runs the program symbolically: env maps each variable it assigns to its new value.
        /// </summary>
        public void Run(Expression program, Dictionary<string, BitVector<BDDNode>> env)
        {
            if (program == null || program is BoolConstant)
            {
                return;
            }
            if (program is Assignment)
            {
                Assignment assignment = (Assignment)program;
                // The new value goes into env, not into a variable, so later statements and the
                // caller find it there.
                env[assignment.LeftHandSide] = Int(assignment.RightHandSide, env);
            }
            else if (program is Sequence)
            {
                Run(((Sequence)program).FirstPart, env);
                Run(((Sequence)program).SecondPart, env);
            }
            else if (program is If)
            {
                If choice = (If)program;
                DD condition = Bool(choice.Condition, env);
                // Each branch runs on its own copy of env, so neither sees the other's
                // assignments; the condition above was read before either ran.
                Dictionary<string, BitVector<BDDNode>> then = new Dictionary<string, BitVector<BDDNode>>(env);
                Dictionary<string, BitVector<BDDNode>> otherwise = new Dictionary<string, BitVector<BDDNode>>(env);
                Run(choice.ThenPart, then);
                Run(choice.ElsePart, otherwise);
                HashSet<string> assigned = new HashSet<string>(then.Keys);
                assigned.UnionWith(otherwise.Keys);
                // Every name assigned in either branch gets Ite(condition, then value, else
                // value). A branch that never assigned it, and had no earlier value, contributes
                // the current copy, so if (c) y = 2 gives y = Ite(c, 2, y).
                foreach (string name in assigned)
                {
                    env[name] = Manager.Ite(condition, then.ContainsKey(name) ? then[name] : Current(name), otherwise.ContainsKey(name) ? otherwise[name] : Current(name));
                }
            }
            else
            {
                // Any other statement type stops the encoding with NotSupportedException.
                throw new NotSupportedException("The BDD encoding does not encode the statement " + program + ".");
            }
        }
    }
}
