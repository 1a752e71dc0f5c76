/*
 * Defines logic operator codes as short values, numbered one apart from 257 to 269.
 */
namespace ltl2ba
{
    /// <summary>
    /// Enum of operations
    /// </summary>
    public enum Operator : short
    {
		ALWAYS = 257,
		AND = 258,
		EQUIV = 259,
		EVENTUALLY = 260,
		FALSE = 261,
		IMPLIES = 262,
		NOT = 263,
		OR = 264,
		PREDICATE = 265,
		TRUE = 266,
		U_OPER = 267,
		V_OPER = 268,
		NEXT = 269,
    }
}
