/*
 * Holds a named state with flags for being final and initial and an expression Exp that the
 * constructor leaves null; ToString returns just the name.
 */
using System;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.LTL.Class
{
    public sealed class State
    {
        public String Name;
        public Expression Exp;
        public bool isFinal;
        public bool isInitial;

        public State(String name, bool final, bool initial)
        {
            this.Name = name;            
            this.isFinal = final;
            this.isInitial = initial;
            this.Exp = null;
        }


        public override string ToString()
        {
            return Name;
        }
    }
}
