/*
 * An array literal, kept as a syntax node built either from given element expressions or as size
 * zeros. It prints as [e1, e2], gathers the variables of its elements, and copies itself element
 * by element with constants substituted.
 */
using System.Collections.Generic;
using System.Text;

namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// An array literal [e1, e2, ...]; it evaluates to a RecordValue.
    /// </summary>
    public sealed class Record : Expression
    {
        public Expression[] Associations;

        public Record(Expression[] ass)
        {
            Associations = ass;
            ExpressionType = ExpressionType.Record;
        }

        /// <summary>
        /// An array of size elements, all 0.
        /// </summary>
        public Record(int size)
        {
            // Each slot gets its own IntConstant, so Record(3) holds three separate 0 constants
            // and prints as [0, 0, 0]. A size of 0 prints as [], and a negative size throws when
            // the array is allocated.
            Associations = new Expression[size];
            for (int a = 0; a < size; a++)
            {
                Associations[a] = new IntConstant(0);
            }
            ExpressionType = ExpressionType.Record;
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder("[");
            for (int i = 0; i < Associations.Length; i++)
            {
                if (i > 0)
                {
                    str.Append(", ");
                }
                str.Append(Associations[i]);
            }
            str.Append("]");
            return str.ToString();
        }

        public override void BuildVars()
        {
            Vars = UnionVars(Associations);
        }

        public override Expression ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // Builds a new array of newly cleared elements, so the copy shares no slots with this
            // record.
            Expression[] newAssociations = new Expression[Associations.Length];
            for (int i = 0; i < Associations.Length; i++)
            {
                newAssociations[i] = Associations[i].ClearConstant(constMapping);
            }
            return new Record(newAssociations);
        }
    }
}
