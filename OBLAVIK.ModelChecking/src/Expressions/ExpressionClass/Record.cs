/*
 * An expression node holding an ordered array of element expressions. One constructor wraps a
 * given array; the other fills a new array with IntConstant(0). ToString prints the elements in
 * brackets, BuildVars merges the variable names of all elements, and ClearConstant substitutes
 * constants into each element, either in place or into a new Record.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    public sealed class Record : Expression
    {
        /// <summary>
        /// Element expressions in order; the array is shared with whoever passed it in.
        /// </summary>
        public Expression[] Associations;

        public Record(Expression[] ass)
        {
            this.Associations = ass;
            this.ExpressionType = OBLAVIK.ModelChecking.Expressions.ExpressionClass.ExpressionType.Record;
        }

        /// <summary>
        /// Initialize an array with size "size"
        /// </summary>
        /// <param name="size"></param>
        public Record(int size)
        {
            // For example, size 3 yields [0, 0, 0].
            this.Associations = new Expression[size];
            for (int a = 0; a < size; a++)
            {
                this.Associations[a] = new IntConstant(0);
            }
            this.ExpressionType = OBLAVIK.ModelChecking.Expressions.ExpressionClass.ExpressionType.Record;
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder("[");
            // All elements except the last are followed by ", ", and the last is appended without
            // it, so three elements print as "[1, 2, 3]".
            for (int i = 0; i < this.Associations.Length - 1; i++)
            {
                Expression exp = Associations[i];
                str.Append(exp + ", ");
            }
            str.Append(Associations[Associations.Length - 1].ToString());
            str.Append("]");
            return str.ToString();
        }

        public override void BuildVars()
        {
            // Each element rebuilds its own Vars first, and the result is then merged into this
            // list with Union.
            this.Vars = new List<string>(16);
            foreach (Expression e in Associations)
            {
                e.BuildVars();
                Ultility.Ultility.Union(this.Vars, e.Vars);
            }
        }

        public override Expression ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            // In place: each slot is replaced by its cleared expression, and this Record is
            // returned.
            if (needClone == false)
            {
                for (int i = 0; i < this.Associations.Length; i++)
                {
                    Associations[i] = Associations[i].ClearConstant(avoidsVars, constMapping, needClone);
                }
                return this;
            }
            else
            {
                // Clone path: cleared elements go into a fresh array, so this Record is left
                // untouched.
                Expression[] newAssociations = new Expression[Associations.Length];
                for (int i = 0; i < this.Associations.Length; i++)
                {
                    newAssociations[i] = Associations[i].ClearConstant(avoidsVars, constMapping, needClone);
                }

                Record record = new Record(newAssociations);
                // Vars of the new Record are merged from the cleared elements' Vars as they were
                // returned, without calling BuildVars on them.
                record.Vars = new List<string>(16);
                foreach (Expression e in record.Associations)
                {
                    Ultility.Ultility.Union(record.Vars, e.Vars);
                }

                return record;                
            }
        }
    }
}
