/*
 * Joins two statements into one node that runs them in order. BuildVars builds both parts' Vars
 * before merging them into a new list for this node. ClearConstant passes its arguments to both
 * parts. It either replaces the parts in place and returns this, or builds a new Sequence whose
 * Vars is rebuilt.
 */
using System.Collections.Generic;

namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    /// <summary>
    /// Two statements run one after the other, as in "{x = 1; y = x;}"; the value is the second's.
    /// </summary>
    public sealed class Sequence : Expression
    {
        public Expression FirstPart;
        public Expression SecondPart;

        public Sequence(Expression first, Expression second)
        {
            FirstPart = first;
            SecondPart = second;
            ExpressionType = ExpressionType.Sequence;
        }

        public override string ToString()
        {
            // The two parts' text is joined with nothing between them, so any separator has to
            // come from the parts' own ToString.
            return FirstPart.ToString() + SecondPart;
        }

        public override void BuildVars()
        {
            FirstPart.BuildVars();
            SecondPart.BuildVars();
            Vars = new List<string>(FirstPart.Vars);
            Ultility.Ultility.Union(Vars, SecondPart.Vars);
        }

        public override Expression ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (!needClone)
            {
                FirstPart = FirstPart.ClearConstant(avoidsVars, constMapping, needClone);
                SecondPart = SecondPart.ClearConstant(avoidsVars, constMapping, needClone);
                return this;
            }

            // FirstPart is cleared before SecondPart, because C# evaluates arguments left to
            // right.
            Sequence result = new Sequence(FirstPart.ClearConstant(avoidsVars, constMapping, needClone), SecondPart.ClearConstant(avoidsVars, constMapping, needClone));
            result.BuildVars();
            return result;
        }
    }
}
