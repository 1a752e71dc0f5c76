/*
 * A function closure value made of the captured environment, the formal parameter names and the
 * body expression; cloning builds a new wrapper around the same three references.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using Value = OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression;




namespace OBLAVIK.ModelChecking.Expressions.DenotationalClass
{
    public sealed class FunValue : Value
    {
        public Environment Environment;
        public List<String> Formals;
        public Expression Body;

        public FunValue(Environment e, List<String> xs, Expression b)
        {
            Environment = e;
            Formals = xs;
            Body = b;
        }


        #region Clone a Value

        public Value GetClone()
        {
            return new FunValue(Environment, Formals, Body);
        }

        #endregion Clone a Value





        /// <summary>
        /// Each formal is preceded by a space, so formals x and y give "fun {...}  x y -&gt; "
        /// followed by the body.
        /// </summary>
        public override string ToString()
        {
            string formal = "";
            foreach (string v in Formals)
            {
                formal = formal + " " + v;
            }
            return "fun {...} " + formal + " -> " + Body.ToString();
        }
    }
}
