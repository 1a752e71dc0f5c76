/*
 * An array expression whose cells are integer constants, stored as a list of rows that may differ
 * in length. It is built either from given rows, which also gathers their variables, or from a
 * list of row lengths with every cell set to zero. ClearConstant rewrites each cell either in
 * place or into a new Array, and ToString prints a nested bracket form.
 */
using System;
using System.Collections.Generic;

using OBLAVIK.ModelChecking.CSP;
using System.Text;

namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    public sealed class Array : Expression
    {
        public List<IntConstant[]> Matrix;

        public Array(List<IntConstant[]> matrix)
        {
            Matrix = matrix;
            BuildVars();
        }

        /// <summary>
        /// Each entry of dimentions is one row's length; for example [2, 3] gives a two-cell row
        /// and a three-cell row, all zero.
        /// </summary>
        public Array(List<int> dimentions)
        {
            Matrix = new List<IntConstant[]>();
            for (int i = 0; i < dimentions.Count; i++)
            {
                int elementsInRow = dimentions[i];

                IntConstant[] row = new IntConstant[elementsInRow];
                for (int j = 0; j < elementsInRow; j++)
                {
                    //Default value is 0
                    row[j] = new IntConstant(0);
                }

                //add it to matrix
                Matrix.Add(row);
            }
        }

        /// <summary>
        /// Each row gets its own brackets with no separator between rows, so rows [1, 2] and [3]
        /// print as [[1, 2][3]].
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("[");
            foreach (IntConstant[] row in Matrix)
            {
                sb.Append("[");
                for (int j = 0; j < row.Length - 1; j++)
                {
                    IntConstant v = row[j];
                    sb.Append(v + ", ");
                }
                sb.Append(row[row.Length - 1].ToString());
                sb.Append("]");
            }
            sb.Append("]");

            return sb.ToString();
        }

        /// <summary>
        /// Vars starts fresh on each call and collects the union of every cell's Vars, rebuilding
        /// each cell's list first.
        /// </summary>
        public override void BuildVars()
        {
            Vars = new List<string>(16);
            foreach (IntConstant[] row in Matrix)
            {
                foreach (IntConstant element in row)
                {
                    element.BuildVars();

                    Ultility.Ultility.Union(Vars, element.Vars);
                }
            }
            return;
        }

        /// <summary>
        /// With needClone false the cells are replaced inside the existing rows and this same
        /// object is returned; with true a new matrix and a new Array are built, leaving this one
        /// as it was.
        /// </summary>
        public override Expression ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (!needClone)
            {
                for (int i = 0; i < Matrix.Count; i++)
                {
                    IntConstant[] row = Matrix[i];
                    for (int j = 0; j < row.Length; j++)
                    {
                        row[j] = row[j].ClearConstant(avoidsVars, constMapping, needClone) as IntConstant;
                    }

                    Matrix[i] = row;
                }

                return this;
            }
            else
            {
                List<IntConstant[]> newMatrix = new List<IntConstant[]>(Matrix.Count);
                for (int i = 0; i < Matrix.Count; i++)
                {
                    IntConstant[] oldRow = Matrix[i];
                    IntConstant[] newRow = new IntConstant[oldRow.Length];

                    for (int j = 0; j < oldRow.Length; j++)
                    {
                        newRow[j] = oldRow[j].ClearConstant(avoidsVars, constMapping, needClone) as IntConstant;
                    }

                    newMatrix.Add(newRow);
                }

                return new Array(newMatrix);
            }
        }
    }
}
