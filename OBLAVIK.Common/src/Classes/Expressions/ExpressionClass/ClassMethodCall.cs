using System;
using System.Collections.Generic;
using System.Reflection;

namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// x.m(e1, ...): the method m of the value of the variable x, a value of a type of a library
    /// the model imports; a method that changes the value changes it in the valuation it is
    /// evaluated in.
    /// </summary>
    public sealed class ClassMethodCall : Expression
    {
        public string Variable;
        public string MethodName;
        public Expression[] Arguments;

        public ClassMethodCall(string variable, string methodName, Expression[] arguments)
        {
            Variable = variable;
            MethodName = methodName;
            Arguments = arguments;
            ExpressionType = ExpressionType.ClassMethodCall;
        }

        public override void BuildVars()
        {
            Vars = UnionVars(Arguments);
            if (!Vars.Contains(Variable))
            {
                Vars.Add(Variable);
            }
        }

        public override Expression ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new ClassMethodCall(Variable, MethodName, Array.ConvertAll(Arguments, a => a.ClearConstant(constMapping)));
        }

        public ExpressionValue Evaluate(Valuation env)
        {
            ExpressionValue target = EvaluatorDenotational.Evaluate(new Variable(Variable), env);
            MethodInfo method = target.GetType().GetMethod(MethodName);
            if (method == null)
            {
                throw new EvaluatingException(Variable + " (" + target.GetType().Name + ") has no method " + MethodName + ".");
            }
            return StaticMethodCall.Invoke(method, target, Arguments, env);
        }

        public override string ToString()
        {
            return Variable + "." + MethodName + "(" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList(Arguments) + ")";
        }
    }
}
