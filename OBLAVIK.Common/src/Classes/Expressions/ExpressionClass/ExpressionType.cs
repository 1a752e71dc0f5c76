/*
 * Tag set by expression constructors; EvaluatorDenotational dispatches on it, and ExpressionValue
 * sets Constant.
 */
namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    public enum ExpressionType
    {
        Variable,
        Constant,
        Record,
        PrimitiveApplication,
        Assignment,
        PropertyAssignment,
        If,
        Sequence,
        While,
        LetDefinition,
        StaticMethodCall,
        ClassMethodCall,
    }
}
