using System;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser
{
	/// <summary>
	/// Highest level class for representing an AIL object.
	/// </summary>
	public class PostStatement : Statement
	{
		//==========================================================
        public string TaskName;
		/// <summary>
		/// Initialise a new instance of a function statement.
		/// </summary>
        public PostStatement()
		{
            // The statement kind is fixed here, so code that switches on TypeOf can treat this as
            // a post.
            TypeOf = OBLAVIK.NC.LTS.Parser.NCExpressions.DataEnum.StatementType.Post;
        }
		/// <summary>
		/// Convert the statement to string.
		/// </summary>
		/// <returns>A string.</returns>
		public override string toString()
		{
            // Only the task name is kept, so the text always has an empty argument list.
            return "post " + TaskName+ "()";
		}
		//==========================================================
	}

}
