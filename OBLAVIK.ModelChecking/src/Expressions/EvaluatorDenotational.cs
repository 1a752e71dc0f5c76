/*
 * Gives expressions their values by walking the expression tree. A single Evaluate dispatches on
 * the node type: values come back unchanged, variables are looked up in the environment, and
 * records are evaluated element by element. Operator applications go to EvaluatePrimitive, which
 * handles logic, equality and record access itself. Binary integer operators go to Arithmetic, and
 * any other operator goes to Call, which invokes a loaded math method by reflection. Statements
 * change the environment in place. The two optional lists collect the names of the global
 * variables written and read, with each name added once through Note. Type errors, unknown
 * variables, division by zero and unknown functions are raised as exceptions.
 */
using System.Collections.Generic;
using System.Reflection;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

namespace OBLAVIK.ModelChecking.Expressions
{
    /// <summary>
    /// The meaning of expressions: each expression evaluates to a value (IntConstant, BoolConstant
    /// or RecordValue) in an environment of global variables. Statements (assignments, if, while,
    /// sequences) change the environment they are evaluated in.
    /// </summary>
    public static class EvaluatorDenotational
    {
        /// <summary>
        /// The variable sets are not tracked here, because the null lists make Note do nothing.
        /// </summary>
        public static Expression Evaluate(Expression exp, Environment env)
        {
            return Evaluate(exp, env, null, null);
        }

        /// <summary>
        /// varsWritten and varsRead (when not null) collect the global variables the evaluation
        /// writes and reads.
        /// </summary>
        public static Expression Evaluate(Expression exp, Environment env, List<string> varsWritten, List<string> varsRead)
        {
            // Values and arrays are already final, so the same object is returned, not a copy.
            if (exp is IntConstant || exp is BoolConstant || exp is RecordValue || exp is Array)
            {
                return exp;
            }

            if (exp is Variable)
            {
                string name = ((Variable)exp).VarName;
                // A null environment means no variable can be read, so any variable throws.
                if (env == null || !env.ContainsKey(name))
                {
                    throw new EvaluatingException("Variable " + name + " has no value.");
                }
                Note(varsRead, name);
                // The object stored in the environment is returned itself. Callers that keep it
                // get the same object.
                return env[name];
            }

            if (exp is Record)
            {
                Expression[] associations = ((Record)exp).Associations;
                Expression[] values = new Expression[associations.Length];
                for (int i = 0; i < associations.Length; i++)
                {
                    values[i] = Evaluate(associations[i], env, varsWritten, varsRead);
                }
                return new RecordValue(values);
            }

            if (exp is PrimitiveApplication)
            {
                return EvaluatePrimitive((PrimitiveApplication)exp, env, varsWritten, varsRead);
            }

            if (exp is Assignment)
            {
                Assignment assign = (Assignment)exp;
                // The right-hand side is evaluated and its reads are noted before the target is
                // checked. The environment then stores a clone, not the object the evaluation
                // returned.
                Expression value = Evaluate(assign.RightHandExpression, env, varsWritten, varsRead).GetClone();
                if (env == null || !env.ContainsKey(assign.VariableName))
                {
                    throw new EvaluatingException("Variable " + assign.VariableName + " is not a global variable.");
                }
                env[assign.VariableName] = value;
                Note(varsWritten, assign.VariableName);
                return value;
            }

            if (exp is PropertyAssignment)
            {
                PropertyAssignment assign = (PropertyAssignment)exp;
                // Record properties are set in place on the object found in the environment, so
                // the change is visible through that variable.
                RecordValue record = Evaluate(assign.RecordExpression, env, varsWritten, varsRead) as RecordValue;
                if (record == null)
                {
                    throw new EvaluatingException(assign.RecordExpression + " is not an array.");
                }
                // The index is evaluated before the new value, so reads are noted in that order.
                int index = EvaluateInt(assign.PropertyExpression, env, varsWritten, varsRead);
                Expression value = Evaluate(assign.RightHandExpression, env, varsWritten, varsRead).GetClone();
                record.Access(index);
                record.Associations[index] = value;
                // The written name is the record expression's text, for example "a" for "a[i] =
                // 3".
                Note(varsWritten, assign.RecordExpression.ToString());
                return value;
            }

            if (exp is If)
            {
                If ifExp = (If)exp;
                if (EvaluateBool(ifExp.Condition, env, varsWritten, varsRead))
                {
                    return Evaluate(ifExp.ThenPart, env, varsWritten, varsRead);
                }
                if (ifExp.ElsePart != null)
                {
                    return Evaluate(ifExp.ElsePart, env, varsWritten, varsRead);
                }
                // An if with a false condition and no else branch, like a finished while, yields
                // true as its value.
                return new BoolConstant(true);
            }

            if (exp is While)
            {
                While whileExp = (While)exp;
                while (EvaluateBool(whileExp.Condition, env, varsWritten, varsRead))
                {
                    // The loop stops only when the condition evaluates to false. A condition that
                    // stays true loops forever.
                    Evaluate(whileExp.Body, env, varsWritten, varsRead);
                }
                return new BoolConstant(true);
            }

            if (exp is Sequence)
            {
                Sequence sequence = (Sequence)exp;
                Evaluate(sequence.FirstPart, env, varsWritten, varsRead);
                // A sequence's value is the value of its second part. The first part runs only for
                // its effect on env.
                return Evaluate(sequence.SecondPart, env, varsWritten, varsRead);
            }

            throw new EvaluatingException("Expression " + exp + " can not be evaluated.");
        }

        private static Expression EvaluatePrimitive(PrimitiveApplication exp, Environment env, List<string> varsWritten, List<string> varsRead)
        {
            switch (exp.Operator)
            {
                case "&&":
                    // C# && and || short-circuit, so when the first argument decides the result,
                    // the second is not evaluated and its variable reads are not noted.
                    return new BoolConstant(EvaluateBool(exp.Argument1, env, varsWritten, varsRead) && EvaluateBool(exp.Argument2, env, varsWritten, varsRead));
                case "||":
                    return new BoolConstant(EvaluateBool(exp.Argument1, env, varsWritten, varsRead) || EvaluateBool(exp.Argument2, env, varsWritten, varsRead));
                case "!":
                    return new BoolConstant(!EvaluateBool(exp.Argument1, env, varsWritten, varsRead));
                case "~":
                    return new IntConstant(-EvaluateInt(exp.Argument1, env, varsWritten, varsRead));
                case "==":
                    // The two sides may be of any value type. ValueEquals decides how they are
                    // compared.
                    return new BoolConstant(ValueEquals(Evaluate(exp.Argument1, env, varsWritten, varsRead), Evaluate(exp.Argument2, env, varsWritten, varsRead)));
                case "!=":
                    return new BoolConstant(!ValueEquals(Evaluate(exp.Argument1, env, varsWritten, varsRead), Evaluate(exp.Argument2, env, varsWritten, varsRead)));
                case ".":
                    {
                        RecordValue record = Evaluate(exp.Argument1, env, varsWritten, varsRead) as RecordValue;
                        if (record == null)
                        {
                            throw new EvaluatingException(exp.Argument1 + " is not an array.");
                        }
                        // The index is checked by RecordValue.Access, which also returns the
                        // element.
                        return record.Access(EvaluateInt(exp.Argument2, env, varsWritten, varsRead));
                    }
                case "empty":
                    throw new EvaluatingException("empty(" + exp.Argument1 + ") needs the channel buffers, which an expression can not read.");
            }

            // An operator from this list with no second argument is not handled here and falls
            // through to Call.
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
                        int x = EvaluateInt(exp.Argument1, env, varsWritten, varsRead);
                        int y = EvaluateInt(exp.Argument2, env, varsWritten, varsRead);
                        return Arithmetic(exp.Operator, x, y);
                }
            }

            return Call(exp, env, varsWritten, varsRead);
        }

        private static Expression Arithmetic(string op, int x, int y)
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

            // Only / and mod reach this point. C# integer division truncates toward zero, so -7 /
            // 2 gives -3 and -7 mod 2 gives -1.
            if (y == 0)
            {
                throw new ExpressionClass.ArithmeticException("divide by zero");
            }
            return new IntConstant(op == "/" ? x / y : x % y);
        }

        /// <summary>
        /// Any other operator names a function "call(f, a, b)", looked up by lower-case name and
        /// number of arguments among the loaded math functions (Ultility.MathMethods).
        /// </summary>
        private static Expression Call(PrimitiveApplication exp, Environment env, List<string> varsWritten, List<string> varsRead)
        {
            // A null argument is skipped, so zero, one or two arguments are passed, in order.
            List<object> args = new List<object>(2);
            foreach (Expression arg in new Expression[] { exp.Argument1, exp.Argument2 })
            {
                if (arg == null)
                {
                    continue;
                }
                Expression value = Evaluate(arg, env, varsWritten, varsRead);
                if (value is IntConstant)
                {
                    args.Add(((IntConstant)value).Value);
                }
                else if (value is BoolConstant)
                {
                    args.Add(((BoolConstant)value).Value);
                }
                else
                {
                    throw new EvaluatingException("Function " + exp.Operator + " takes integer or boolean arguments.");
                }
            }

            // The lookup key is the lower-case name followed by the argument count. For example,
            // "Max" with two arguments is looked up as "max2".
            string key = exp.Operator.ToLower() + args.Count;
            if (Ultility.Ultility.MathMethods == null || !Ultility.Ultility.MathMethods.ContainsKey(key))
            {
                throw new EvaluatingException("Function " + exp.Operator + " with " + args.Count + " argument(s) is not loaded.");
            }

            MethodInfo method = Ultility.Ultility.MathMethods[key];
            ParameterInfo[] parameters = method.GetParameters();
            object[] actuals = new object[args.Count];
            for (int i = 0; i < args.Count; i++)
            {
                // Each argument is converted to the declared parameter type of the method, so an
                // int argument can be passed to a double parameter.
                actuals[i] = System.Convert.ChangeType(args[i], parameters[i].ParameterType);
            }

            object result = method.Invoke(null, actuals);
            if (result is bool)
            {
                return new BoolConstant((bool)result);
            }
            // Any result that is not a bool is converted to int with Convert.ToInt32, so a double
            // result of 2.5 becomes 2, because Convert rounds half to even.
            return new IntConstant(System.Convert.ToInt32(result));
        }

        private static bool ValueEquals(Expression x, Expression y)
        {
            if (x is IntConstant && y is IntConstant)
            {
                return ((IntConstant)x).Value == ((IntConstant)y).Value;
            }
            if (x is BoolConstant && y is BoolConstant)
            {
                return ((BoolConstant)x).Value == ((BoolConstant)y).Value;
            }
            // For other values, equality means the same runtime type and the same text from
            // ToString. Two RecordValues are equal when they print alike.
            return x.GetType() == y.GetType() && x.ToString() == y.ToString();
        }

        private static bool EvaluateBool(Expression exp, Environment env, List<string> varsWritten, List<string> varsRead)
        {
            BoolConstant value = Evaluate(exp, env, varsWritten, varsRead) as BoolConstant;
            if (value == null)
            {
                throw new EvaluatingException("The expression " + exp + " must be a boolean expression.");
            }
            return value.Value;
        }

        private static int EvaluateInt(Expression exp, Environment env, List<string> varsWritten, List<string> varsRead)
        {
            IntConstant value = Evaluate(exp, env, varsWritten, varsRead) as IntConstant;
            if (value == null)
            {
                throw new EvaluatingException("The expression " + exp + " must be an integer expression.");
            }
            return value.Value;
        }

        /// <summary>
        /// Duplicates are dropped, so each list holds a variable at most once, in the order it was
        /// first met.
        /// </summary>
        private static void Note(List<string> vars, string name)
        {
            if (vars != null && !vars.Contains(name))
            {
                vars.Add(name);
            }
        }
    }
}
