/*
 * Calls a library method by name through reflection. Evaluate looks the name up in
 * Ultility.CSharpMethods and hands off to Invoke. Invoke evaluates each argument, converts it to
 * the parameter's CLR type with ToObject, calls the method, and turns the result back into an
 * expression value with ToValue. Invoke is public and takes a target, so other callers can pass an
 * instance and reuse the same conversions.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// call(f, e1, ...): the static method f of a library the model imports (one of
    /// Ultility.CSharpMethods), called with the values of the arguments.
    /// </summary>
    public sealed class StaticMethodCall : Expression
    {
        public string MethodName;
        public Expression[] Arguments;

        public StaticMethodCall(string methodName, Expression[] arguments)
        {
            MethodName = methodName;
            Arguments = arguments;
            ExpressionType = ExpressionType.StaticMethodCall;
        }

        public override void BuildVars()
        {
            Vars = UnionVars(Arguments);
        }

        public override Expression ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new StaticMethodCall(MethodName, Array.ConvertAll(Arguments, a => a.ClearConstant(constMapping)));
        }

        public ExpressionValue Evaluate(Valuation env)
        {
            MethodInfo method;
            if (!OBLAVIK.Common.Classes.Ultility.Ultility.CSharpMethods.TryGetValue(MethodName, out method))
            {
                throw new EvaluatingException("The method " + MethodName + " is not in a library the model imports.");
            }
            // The target is null because the methods looked up here are static.
            return Invoke(method, null, Arguments, env);
        }

        /// <summary>
        /// Calls the method with the values of the arguments, as the types of its parameters take
        /// them: an integer, a boolean, an array of integers (or of arrays of them) or a value of
        /// the library's own type; its result becomes a value again (true for a void method).
        /// </summary>
        public static ExpressionValue Invoke(MethodInfo method, object target, Expression[] arguments, Valuation env)
        {
            ParameterInfo[] parameters = method.GetParameters();
            // The count is checked before any argument is evaluated, so a wrong count throws
            // without evaluating anything.
            if (parameters.Length != arguments.Length)
            {
                throw new EvaluatingException("The method " + method.Name + " takes " + parameters.Length + " argument(s), not " + arguments.Length + ".");
            }
            object[] values = new object[arguments.Length];
            for (int i = 0; i < arguments.Length; i++)
            {
                // Arguments are evaluated in env from left to right and converted at once, so a
                // conversion failure stops before the method is called.
                values[i] = ToObject(EvaluatorDenotational.Evaluate(arguments[i], env), parameters[i].ParameterType);
            }
            object result;
            try
            {
                result = method.Invoke(target, values);
            }
            catch (TargetInvocationException ex)
            {
                // Reflection wraps the method's own exception; its message is kept, but the
                // exception becomes an EvaluatingException.
                throw new EvaluatingException("The method " + method.Name + " failed: " + ex.InnerException.Message);
            }
            return ToValue(result);
        }

        private static object ToObject(ExpressionValue value, Type type)
        {
            if (type == typeof(int) && value is IntConstant)
            {
                return ((IntConstant)value).Value;
            }
            if (type == typeof(bool) && value is BoolConstant)
            {
                return ((BoolConstant)value).Value;
            }
            // Arrays are converted element by element with the element type, so an int[][]
            // parameter takes nested records: [[1,2],[3]] becomes a jagged array of two int[].
            if (type.IsArray && value is RecordValue)
            {
                ExpressionValue[] elements = ((RecordValue)value).Associations;
                Array array = Array.CreateInstance(type.GetElementType(), elements.Length);
                for (int i = 0; i < elements.Length; i++)
                {
                    array.SetValue(ToObject(elements[i], type.GetElementType()), i);
                }
                return array;
            }
            // Lets a parameter typed as an expression value class, such as a library's own
            // ExpressionValue subclass, receive the value itself unchanged.
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            throw new EvaluatingException("The value " + value + " can not be passed as a " + type.Name + ".");
        }

        private static ExpressionValue ToValue(object result)
        {
            // A void method makes Invoke return null, and a method that returns null reads the
            // same way, so both give true.
            if (result == null)
            {
                return new BoolConstant(true);
            }
            if (result is int)
            {
                return new IntConstant((int)result);
            }
            if (result is bool)
            {
                return new BoolConstant((bool)result);
            }
            // An array result comes back as a RecordValue, built recursively so that nested arrays
            // become nested records.
            if (result is Array)
            {
                List<ExpressionValue> elements = new List<ExpressionValue>();
                foreach (object element in (Array)result)
                {
                    elements.Add(ToValue(element));
                }
                return new RecordValue(elements.ToArray());
            }
            // Any other result is cast directly, so it must already be an ExpressionValue.
            return (ExpressionValue)result;
        }

        public override string ToString()
        {
            // Prints call(f) when there are no arguments and call(f, a, b) otherwise; the comma is
            // added only when the list is non-empty.
            return "call(" + MethodName + (Arguments.Length > 0 ? ", " : "") + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList(Arguments) + ")";
        }
    }
}
