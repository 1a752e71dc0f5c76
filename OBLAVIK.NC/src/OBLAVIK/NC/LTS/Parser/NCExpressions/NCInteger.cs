/*
 * Represents an integer constant in NC expressions. It stores an int, tags itself as an Integer
 * expression with Int value type, and reports that number through both the NCExpression overrides
 * and the ExpressionValue interface. It reads as true only when positive and converts to the
 * common library's IntConstant, both as a value and as an expression.
 */
namespace OBLAVIK.NC.LTS.Parser.NCExpressions
{
	using System;
	using System.Collections.Generic;
	using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

	public class NCInteger : NCExpression, ExpressionValue
	{
		public int Value;

		public DataEnum.ValueType ValueType;

		public NCInteger()
			:base()
		{
			this.NCExpressionType = DataEnum.ExpressionType.Integer;
			this.ValueType = DataEnum.ValueType.Int;
		}

		public NCInteger(string intv)
			:base()
		{
			this.NCExpressionType = DataEnum.ExpressionType.Integer;
			this.ValueType = DataEnum.ValueType.Int;
			// The string is parsed as a decimal and then cast, which truncates toward zero: "3.7"
			// gives 3. A null string gives 0. Text out of int range throws OverflowException on
			// the cast.
			Value = (int)Convert.ToDecimal(intv);
		}

		public NCInteger(int value)
			: base()
		{
			this.Value = value;
			this.NCExpressionType = DataEnum.ExpressionType.Integer;
			this.ValueType = DataEnum.ValueType.Int;
		}

		public int GetValue()
		{
			return this.Value;
		}

		public override List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable> GetVars()
		{
			// A constant has no variables, so this returns an empty list.
			return new List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable>();
		}

		
		public override int GetIntValue()
		{
			return this.Value;
		}
		

		public override bool GetBoolValue()
		{
            // Only positive values are true: 0 and negatives such as -1 give false.
            if (this.Value > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
        }

		public override string toString()
		{
			return this.Value.ToString();
		}

		public DataEnum.ValueType GetValueType()
		{
			return this.ValueType;
		}

		public string ValueOf()
		{
			return this.Value.ToString();
		}

		public OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue ToRTSExpressionValue()
		{
			return new IntConstant(Value);
		}


		/// <summary>
		/// compName is not used, because a constant converts the same way in any component.
		/// </summary>
		public override OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression ToRTSExpression(string compName)
		{
			return new IntConstant(Value);
		}
	}
}
