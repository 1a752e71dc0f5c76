/*
 * An expression node holding an ordered array of expressions. It prints as a bracketed comma list,
 * clones element by element, and is read by position with explicit bounds checks.
 */
using System.Linq;
using System.Text;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    public sealed class RecordValue : Expression
    {
        public Expression[] Associations;

        public RecordValue(Expression[] ass)
        {
            // The array is stored as passed, not copied, so later changes the caller makes to it
            // show through here.
            this.Associations = ass;

        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder("[");
            // Every element but the last gets a trailing comma, and the last one closes the
            // bracket, so elements x and y print as "[x,y]".
            for (int i = 0; i < this.Associations.Length - 1; i++)
            {
                str.Append(this.Associations[i].ToString() + ",");
            }

            str.Append(this.Associations[this.Associations.Length - 1].ToString() + "]");

            return str.ToString();
        }

        public override Expression GetClone()
        {
            Expression[] assClone = new Expression[this.Associations.Length];

            for (int i = 0; i < this.Associations.Length; i++)
            {
                // Each element is copied through its own GetClone, so the new record does not
                // share this array.
                assClone[i] = this.Associations[i].GetClone();
            }

            RecordValue a = new RecordValue(assClone);
            return a;
        }

        public Expression Access(int index)
        {
            // A negative index raises NegativeArraySizeException and an index at or past the
            // length raises IndexOutOfBoundsException, both checked before the array is read.
            if (index < 0)
            {
                throw new NegativeArraySizeException();
            }

            if (index >= this.Associations.Length)
            {
                throw new IndexOutOfBoundsException();
            }

            return this.Associations[index];
        }

    }
}
