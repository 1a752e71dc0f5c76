/*
 * Defines the enumerations that NC expression parsing uses to tag data types, statement kinds,
 * logical and mathematical operators, expression kinds and value kinds. It also declares
 * ExpressionValue, the contract NC values meet so that they can report their kind, print
 * themselves and convert to the common library's value type.
 */
using System;

namespace OBLAVIK.NC.LTS.Parser.NCExpressions
{
    public static class DataEnum
    {
        public enum DataType : byte
        {
            /// <summary>
            /// Every member gets an explicit number, so adding a member elsewhere does not shift
            /// existing values.
            /// </summary>
            Void = 0,


// NC type
            Uint8_t = 1,								   /**< 8-bit unsigned integer ISO C99 */
            Uint16_t = 2,								   /**< 16-bit unsigned integer ISO C99 */
	        Uint32_t = 3,								   /**< 32-bit unsigned integer ISO C99 */
			Error_t = 4,
			Typedef = 5,


//TinyOS type
			Message_t = 6,

			Bool = 7
        };

		public enum StatementType
		{
			Assign = 0,
			Call = 1,
			Signal = 2,
			Post = 3,
			If = 4,
			Else = 5,
			While = 6,
			For = 7
		}

		public enum LogicalExpressionType : byte
		{
			Or = 0,
			And = 1,
			Equal = 2,
			Compare = 3
		}

	    public enum MathExpressionType : byte
		{
			Constant = 0,
			Variable = 1,
			Assignment = 2,
			Plus = 3,
			Minus = 4,
			Multiply = 5,
			Divide = 6,
			Unary = 7,
			Mod = 8
		}

		public enum Operator
		{
			Arrow = 0,
			Equality = 1
		}

		public enum ExpressionType : byte
		{
			Mathematical = 0,
			Logical = 1,
			Variable = 2,
			Integer = 3,
			Boolean = 4
		}

		public enum UnaryType : byte
		{
			Constant = 0,
			INT = 1,
			BOOL = 2,
			Variable = 3
		}

		public enum ValueType : byte
		{
			Int = 0,
			Bool = 1
		}


    }

	public interface ExpressionValue
	{
		OBLAVIK.NC.LTS.Parser.NCExpressions.DataEnum.ValueType GetValueType();

		string ValueOf();

		/// <summary>
		/// The return type is the common library's ExpressionValue, a different type from this
		/// interface of the same name, hence the full qualification.
		/// </summary>
		OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue ToRTSExpressionValue();
	}



}
