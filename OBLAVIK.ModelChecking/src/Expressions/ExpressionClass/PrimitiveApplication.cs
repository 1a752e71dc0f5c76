/*
 * Represents a unary or binary operator applied to expressions. ToString renders it in source-like
 * text, with special forms for negation, indexing and modulo. BuildVars and the cloning path of
 * ClearConstant derive the variable list the same way: for "." only the indexed expression's text,
 * and otherwise the union of the arguments' variables.
 */
using System;
using System.Collections.Generic;

namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    /// <summary>
    /// This represents the application of a primitive operator and arguments
    /// </summary>
    /// <example>
    /// A predefined operator + is applied to arguments x and 1.
    /// <code>
    /// x + 1
    /// </code>
    /// This can be represented as a Primitive Application Operator(+), Argument1(x), Argument2(1)
    /// </example> 
    public sealed class PrimitiveApplication : Expression
    {
        /// <summary>
        /// Argument2 stays null for unary applications, and every method branches on that null.
        /// </summary>
        public String Operator = null;
        public Expression Argument1 = null;
        public Expression Argument2 = null;

        public PrimitiveApplication(String op, Expression a1)
        {
            this.ExpressionType = ExpressionType.PrimitiveApplication;
            this.Operator = op;
            this.Argument1 = a1;
        }

        public PrimitiveApplication(String op, Expression a1, Expression a2)
        {
            this.ExpressionType = ExpressionType.PrimitiveApplication;
            this.Operator = op;
            this.Argument1 = a1;
            this.Argument2 = a2;
        }
       
 
        /// <summary>
        /// Example: "+" with x and 1 gives "(x + 1)". "~" with x gives "-(x)". "." with a and i
        /// gives "a[i]". "mod" gives "(a % b)".
        /// </summary>
        public override String ToString()
        {
            if (Argument2 == null)
            {
                if (this.Operator == "~") //this is for '-' sign
                {
                    return "-(" + Argument1 + ")";
                }
                else
                {
                return Operator + "(" + Argument1 + ")";
                }
            }

            if (this.Operator == ".")
                return Argument1 + "[" + Argument2 + "]";

            if (this.Operator == "mod")
                return "(" + Argument1 + " % " + Argument2 + ")";            

            return "(" + Argument1 + " " + Operator + " " + Argument2 + ")";

        }
        
        public override void BuildVars()
        {
            // For indexing, only the text of Argument1 is recorded. Example: a[i] yields ["a"], so
            // variables used in the index are not listed.
            if (Operator == ".")
            {
                Vars = new List<string>(16);
                Vars.Add(this.Argument1.ToString());
                return;
            }


            // Children build their own variable lists first, and this list starts as a copy of
            // Argument1's.
            Argument1.BuildVars();
            Vars = new List<string>(Argument1.Vars);


            if (Argument2 != null)
            {
                Argument2.BuildVars();
                Ultility.Ultility.Union(Vars, Argument2.Vars);
            }
        }

        /// <summary>
        /// Without cloning, the arguments are replaced in place and Vars is not rebuilt. With
        /// cloning, Vars is copied from the cleared arguments, which must already carry their Vars.
        /// </summary>
        public override Expression ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (!needClone)
            {
                Argument1 = Argument1.ClearConstant(avoidsVars, constMapping, needClone);
                if (this.Argument2 != null)
                {
                    Argument2 = Argument2.ClearConstant(avoidsVars, constMapping, needClone);
                }

                return this;
            }
            else
            {
                if (Argument2 != null)
                {

                    PrimitiveApplication result = new PrimitiveApplication(this.Operator, this.Argument1.ClearConstant(avoidsVars, constMapping, needClone)
                        , this.Argument2.ClearConstant(avoidsVars, constMapping, needClone));

                    // Follows the same rule as BuildVars: indexing records only the text of
                    // Argument1.
                    if (result.Operator == ".")
                    {
                        result.Vars = new List<string>(1);
                        result.Vars.Add(result.Argument1.ToString());
                    }
                    else
                    {
                        result.Vars = new List<string>(result.Argument1.Vars);
                        Ultility.Ultility.Union(result.Vars, result.Argument2.Vars);
                    }

                    return result;
                }
                else
                {
                    PrimitiveApplication result = new PrimitiveApplication(Operator, this.Argument1.ClearConstant(avoidsVars, constMapping, needClone));

                    if (Operator == ".")
                    {
                        result.Vars = new List<string>(1);
                        result.Vars.Add(result.Argument1.ToString());
                    }
                    else
                    {
                        result.Vars = new List<string>(result.Argument1.Vars);
                    }

                    return result;
                }
            }
        }
    }
}
