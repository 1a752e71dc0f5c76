/*
 * Errors raised while a model is evaluated, all derived from RuntimeException so that one catch
 * covers them. RecordValue.Access throws the two index errors, and StaticMethodCall reports
 * lookup, argument and call failures as EvaluatingException.
 */
using System;

namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// An error while a model runs (evaluating an expression, taking a step).
    /// </summary>
    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// RecordValue.Access throws this for an index equal to or past the array length.
    /// </summary>
    public class IndexOutOfBoundsException : RuntimeException
    {
        public IndexOutOfBoundsException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// RecordValue.Access throws this for a negative index as well as for negative sizes.
    /// </summary>
    public class NegativeArraySizeException : RuntimeException
    {
        public NegativeArraySizeException(string message) : base(message)
        {
        }
    }

    public class ArithmeticException : RuntimeException
    {
        public ArithmeticException(string message) : base(message)
        {
        }
    }

    public class VariableValueOutOfRangeException : RuntimeException
    {
        public VariableValueOutOfRangeException(string message) : base(message)
        {
        }
    }

    public class EvaluatingException : RuntimeException
    {
        public EvaluatingException(string message) : base(message)
        {
        }
    }
}
