/*
 * Interprets expression trees by recursion. A value is returned as it is, a variable is looked up
 * in the valuation, and every other node is dispatched on its ExpressionType, with
 * EvaluatePrimitive and Arithmetic handling operators. EvaluateBool and EvaluateInt wrap Evaluate
 * and throw EvaluatingException when the result has the wrong type, so type errors appear where
 * the value is used. Statements write into the passed valuation in place, and records and
 * operators evaluate their parts left to right, so later parts see the effects of earlier ones.
 * Method calls are handed to the Evaluate methods of the call nodes.
 */
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.Common.Classes.Expressions
{
    /// <summary>
    /// The meaning of expressions: each expression evaluates to a value (IntConstant, BoolConstant
    /// or RecordValue, or a value of an imported library's type) in a valuation. Statements (assignments, if, while, sequences) change the
    /// valuation they are evaluated in, so callers pass a clone when the old state must stay.
    /// </summary>
    public static class EvaluatorDenotational
    {
        /// <summary>
        /// A value is its own result and needs no lookup, so a constant expression evaluates even
        /// when env is null.
        /// </summary>
        public static ExpressionValue Evaluate(Expression exp, Valuation env)
        {
            if (exp is ExpressionValue)
            {
                return (ExpressionValue)exp;
            }

            switch (exp.ExpressionType)
            {
                case ExpressionType.Variable:
                    {
                        string name = ((Variable)exp).VarName;
                        // A null valuation, a null variable table and an unknown name all give the
                        // same EvaluatingException.
                        if (env == null || env.Variables == null || !env.Variables.ContainsKey(name))
                        {
                            throw new EvaluatingException("Variable " + name + " has no value.");
                        }
                        return env.Variables[name];
                    }
                case ExpressionType.Record:
                    {
                        Expression[] associations = ((Record)exp).Associations;
                        ExpressionValue[] values = new ExpressionValue[associations.Length];
                        for (int i = 0; i < associations.Length; i++)
                        {
                            values[i] = Evaluate(associations[i], env);
                        }
                        return new RecordValue(values);
                    }
                case ExpressionType.PrimitiveApplication:
                    return EvaluatePrimitive((PrimitiveApplication)exp, env);
                case ExpressionType.Assignment:
                    {
                        Assignment assign = (Assignment)exp;
                        // The right-hand side is evaluated before the target is checked, so its
                        // side effects have already happened if the name is undeclared. What gets
                        // stored is whatever GetClone returns, not the evaluated object.
                        ExpressionValue value = (ExpressionValue)Evaluate(assign.RightHandSide, env).GetClone();
                        // Assignment only overwrites a variable that already exists. A new name
                        // can only be introduced through LetDefinition.
                        if (env == null || env.Variables == null || !env.Variables.ContainsKey(assign.LeftHandSide))
                        {
                            throw new EvaluatingException("Variable " + assign.LeftHandSide + " is not a global variable.");
                        }
                        env.Variables[assign.LeftHandSide] = value;
                        return value;
                    }
                case ExpressionType.LetDefinition:
                    {
                        LetDefinition let = (LetDefinition)exp;
                        ExpressionValue value = (ExpressionValue)Evaluate(let.RightHandExpression, env).GetClone();
                        // Unlike Assignment, there is no existence check; the let variable goes
                        // straight into env.
                        env.ExtendDestructive(let.Variable, value);
                        return value;
                    }
                case ExpressionType.PropertyAssignment:
                    {
                        PropertyAssignment assign = (PropertyAssignment)exp;
                        // The parts are evaluated in order: the record, then the index, then the
                        // right-hand side.
                        RecordValue record = Evaluate(assign.RecordExpression, env) as RecordValue;
                        if (record == null)
                        {
                            throw new EvaluatingException(assign.RecordExpression + " is not an array.");
                        }
                        int index = EvaluateInt(assign.PropertyExpression, env);
                        ExpressionValue value = (ExpressionValue)Evaluate(assign.RightHandExpression, env).GetClone();
                        record.Access(index);
                        record.Associations[index] = value;
                        return value;
                    }
                case ExpressionType.If:
                    {
                        If ifExp = (If)exp;
                        if (EvaluateBool(ifExp.Condition, env))
                        {
                            return Evaluate(ifExp.ThenPart, env);
                        }
                        if (ifExp.ElsePart != null)
                        {
                            return Evaluate(ifExp.ElsePart, env);
                        }
                        // A false condition with no else branch yields true, the same placeholder
                        // result that While returns.
                        return new BoolConstant(true);
                    }
                case ExpressionType.While:
                    {
                        While whileExp = (While)exp;
                        // The test is evaluated again against the changed env after each run of
                        // the body. A test that never becomes false keeps looping.
                        while (EvaluateBool(whileExp.Test, env))
                        {
                            Evaluate(whileExp.Body, env);
                        }
                        return new BoolConstant(true);
                    }
                case ExpressionType.Sequence:
                    {
                        Sequence sequence = (Sequence)exp;
                        // The first part runs only for its effect on env, and its value is
                        // discarded.
                        Evaluate(sequence.FirstPart, env);
                        return Evaluate(sequence.SecondPart, env);
                    }
                case ExpressionType.StaticMethodCall:
                    return ((StaticMethodCall)exp).Evaluate(env);
                case ExpressionType.ClassMethodCall:
                    return ((ClassMethodCall)exp).Evaluate(env);
            }

            throw new EvaluatingException("Expression " + exp + " can not be evaluated.");
        }

        private static ExpressionValue EvaluatePrimitive(PrimitiveApplication exp, Valuation env)
        {
            switch (exp.Operator)
            {
                case "&&":
                    // C# && and || short-circuit. So when Argument1 settles the result, Argument2
                    // is not evaluated, and any assignment inside it does not happen.
                    return new BoolConstant(EvaluateBool(exp.Argument1, env) && EvaluateBool(exp.Argument2, env));
                case "||":
                    return new BoolConstant(EvaluateBool(exp.Argument1, env) || EvaluateBool(exp.Argument2, env));
                case "!":
                    return new BoolConstant(!EvaluateBool(exp.Argument1, env));
                case "~":
                    return new IntConstant(-EvaluateInt(exp.Argument1, env));
                case "==":
                    // Equality works on any pair of values through ValueEquals.
                    return new BoolConstant(ValueEquals(Evaluate(exp.Argument1, env), Evaluate(exp.Argument2, env)));
                case "!=":
                    return new BoolConstant(!ValueEquals(Evaluate(exp.Argument1, env), Evaluate(exp.Argument2, env)));
                case ".":
                    {
                        RecordValue record = Evaluate(exp.Argument1, env) as RecordValue;
                        if (record == null)
                        {
                            throw new EvaluatingException(exp.Argument1 + " is not an array.");
                        }
                        return record.Access(EvaluateInt(exp.Argument2, env));
                    }
                case "empty":
                    {
                        // The channel is named by the text of Argument1, not by its value, and it
                        // must be a key of env.Channels. The result is true when that buffer has
                        // no items.
                        string channel = exp.Argument1.ToString();
                        if (env == null || env.Channels == null || !env.Channels.ContainsKey(channel))
                        {
                            throw new EvaluatingException("Channel " + channel + " is not an asynchronous channel.");
                        }
                        return new BoolConstant(env.Channels[channel].Count == 0);
                    }
            }

            // Comparisons and arithmetic need both arguments. A listed operator with a null
            // Argument2, or an operator that is not listed, falls through to the exception below.
            if (exp.Argument2 != null)
            {
                switch (exp.Operator)
                {
                    case "<":
                    case ">":
                    case "<=":
                    case ">=":
                    case "+":
                    case "-":
                    case "*":
                    case "/":
                    case "mod":
                    case "non_negative_mode":
                        return Arithmetic(exp.Operator, EvaluateInt(exp.Argument1, env), EvaluateInt(exp.Argument2, env));
                }
            }

            throw new EvaluatingException("Invalid Primitive Operation: " + exp + "!");
        }

        /// <summary>
        /// Comparisons yield BoolConstant and the other operators yield IntConstant. The first
        /// switch returns for every operator that cannot divide.
        /// </summary>
        private static ExpressionValue Arithmetic(string op, int x, int y)
        {
            switch (op)
            {
                case "<": return new BoolConstant(x < y);
                case ">": return new BoolConstant(x > y);
                case "<=": return new BoolConstant(x <= y);
                case ">=": return new BoolConstant(x >= y);
                case "+": return new IntConstant(x + y);
                case "-": return new IntConstant(x - y);
                case "*": return new IntConstant(x * y);
            }

            // Only /, mod and non_negative_mode reach this point, so the zero check covers both
            // division and remainder.
            if (y == 0)
            {
                throw new ArithmeticException("Divide by zero: " + x + " " + op + " " + y);
            }
            if (op == "/")
            {
                return new IntConstant(x / y);
            }
            // C# % keeps the sign of x. non_negative_mode adds |y| to a negative remainder. For
            // example, -7 and 3 give r = -1, which becomes 2, while plain mod leaves -1.
            int r = x % y;
            if (op == "non_negative_mode" && r < 0)
            {
                r += System.Math.Abs(y);
            }
            return new IntConstant(r);
        }

        private static bool ValueEquals(ExpressionValue x, ExpressionValue y)
        {
            // Two values are equal only if they have the same runtime type and the same
            // ExpressionID. An int and a bool therefore never compare equal, while two
            // BoolConstant(true) do, since both give "true".
            return x.GetType() == y.GetType() && x.ExpressionID == y.ExpressionID;
        }

        private static bool EvaluateBool(Expression exp, Valuation env)
        {
            // A result that is not a BoolConstant is reported as a type error, and that includes a
            // value of an imported library type.
            BoolConstant value = Evaluate(exp, env) as BoolConstant;
            if (value == null)
            {
                throw new EvaluatingException("The expression " + exp + " must be a boolean expression.");
            }
            return value.Value;
        }

        private static int EvaluateInt(Expression exp, Valuation env)
        {
            IntConstant value = Evaluate(exp, env) as IntConstant;
            if (value == null)
            {
                throw new EvaluatingException("The expression " + exp + " must be an integer expression.");
            }
            return value.Value;
        }
    }
}
