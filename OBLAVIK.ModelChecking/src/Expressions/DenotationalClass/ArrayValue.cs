/*
 * Holds a runtime array value as a list of rows, each row an array of values, with bounds-checked
 * access, a copy that duplicates the row arrays while sharing the elements, and a flat text form.
 */
using System.Collections.Generic;

using OBLAVIK.ModelChecking.CSP;
using System.Text;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using Value = OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression;

namespace OBLAVIK.ModelChecking.Expressions.DenotationalClass
{
    public sealed class ArrayValue : Value
    {
        public List<Value[]> Matrix;
		
        public bool Empty
        {
            get
            {
                return Matrix.Count == 0;
            }
        }

        public ArrayValue(List<Value[]> matrix)
        {
            Matrix = matrix;
        }

        /// <summary>
        /// Negatives are checked first, so index1 = -1 raises NegativeArraySizeException before any
        /// upper bound test; index2 is checked against the length of the chosen row, so rows may
        /// differ in length.
        /// </summary>
        public Value Access(int index1, int index2)
        {
            if (index1 < 0 || index2 < 0)
                throw new NegativeArraySizeException();
            if (index1 >= Matrix.Count || index2 >= Matrix[index1].Length)
                throw new IndexOutOfBoundsException();

            return Matrix[index1][index2];
        }

        /// <summary>
        /// New row arrays are built, so changing a slot in the clone leaves this matrix alone, but
        /// the element objects themselves are shared.
        /// </summary>
        public Value GetClone()
        {
            List<Value[]> newMatrix = new List<Value[]>();

            foreach (Value[] oldRow in Matrix)
            {
                Value[] newRow = new Value[oldRow.Length];

                for (int j = 0; j < oldRow.Length; j++)
                    newRow[j] = oldRow[j];

                newMatrix.Add(newRow);
            }

            return new ArrayValue(newMatrix);
        }

        /// <summary>
        /// Rows are joined with no separator between them, so rows [1, 2] and [3] print as "1, 23".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            foreach (Value[] row in Matrix)
            {
                for (int j = 0; j < row.Length - 1; j++)
                {
                    Value v = row[j];
                    sb.Append(v + ", ");
                }
                sb.Append(row[row.Length - 1].ToString());
            }
            return sb.ToString();
        }

	}
}
