using System.Text;

namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// An array value. Its elements are values; GetClone copies them, so writing an element of the
    /// copy leaves the original unchanged.
    /// </summary>
    public sealed class RecordValue : ExpressionValue
    {
        public ExpressionValue[] Associations;

        public RecordValue(ExpressionValue[] ass)
        {
            Associations = ass;
        }

        public override string ExpressionID
        {
            get
            {
                StringBuilder str = new StringBuilder("[");
                for (int i = 0; i < Associations.Length; i++)
                {
                    if (i > 0)
                    {
                        str.Append(",");
                    }
                    str.Append(Associations[i].ExpressionID);
                }
                str.Append("]");
                return str.ToString();
            }
        }

        public override Expression GetClone()
        {
            ExpressionValue[] assClone = new ExpressionValue[Associations.Length];
            for (int i = 0; i < Associations.Length; i++)
            {
                assClone[i] = (ExpressionValue)Associations[i].GetClone();
            }
            return new RecordValue(assClone);
        }

        /// <summary>
        /// The element at index; a negative index or one past the end throws.
        /// </summary>
        public ExpressionValue Access(int index)
        {
            if (index < 0)
            {
                throw new NegativeArraySizeException("Access array with negative index " + index + " in " + ExpressionID);
            }
            if (index >= Associations.Length)
            {
                throw new IndexOutOfBoundsException("Index " + index + " is out of bounds for array " + ExpressionID);
            }
            return Associations[index];
        }
    }
}
