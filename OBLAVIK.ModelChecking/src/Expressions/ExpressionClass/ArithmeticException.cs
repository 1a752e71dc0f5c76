/*
 * Defines an exception hierarchy rooted at RuntimeException, and each of its four subclasses
 * passes a fixed or prefixed message to the base, so one catch of RuntimeException covers all of
 * them.
 */
using System;

namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    public class RuntimeException : Exception
    {
        public RuntimeException(string msg)
            : base(msg)
        {

        }
    }

    public sealed class IndexOutOfBoundsException : RuntimeException
    {
        public IndexOutOfBoundsException()
            : base("IndexOutOfBoundsException")
        {

        }
    }

    public sealed class NegativeArraySizeException : RuntimeException
    {
        public NegativeArraySizeException()
            : base("NegativeArraySizeException")
        {

        }
    }

    public sealed class ArithmeticException : RuntimeException
    {
        /// <summary>
        /// The caller's text follows a fixed prefix, so new ArithmeticException("x") carries the
        /// message "ArithmeticException: x".
        /// </summary>
        public ArithmeticException(String msg)
            : base("ArithmeticException: " + msg)
        {

        }
    }

    public sealed class EvaluatingException : RuntimeException
    {
        public EvaluatingException(string message)
            :  base("EvaluatingException: "+message)
        {
        }
    }
}
