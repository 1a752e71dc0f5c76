/*
 * Defines part of an ANTLR tree walker: a set of integer constants naming the token types of the
 * tree's nodes, plus public fields that hold the command, event or task and the if, else, while
 * and for statements in hand at a given moment. Every one of these fields starts as null, so
 * whatever reads them must first check that a value has been assigned. The class is partial and
 * derives from TreeParser, which supplies the tree-walking machinery these constants and fields
 * are used with.
 */
using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.NC.LTS.Parser;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser
{
public partial class NCCompTreeWalker : TreeParser {

	/// <summary>
	/// Static and readonly, so it can only be given its value by a static initializer or static
	/// constructor of this class.
	/// </summary>
	public static readonly string[] tokenNames;
	/// <summary>
	/// Each constant is a node or token type; its value has to agree with the type codes in the
	/// tree being walked, or one node kind would be matched as another.
	/// </summary>
	public const int COMMAND_ASYNC_NODE = 16;
	public const int ELSE_EXPR_SHORT_NODE = 45;
	public const int POINTER = 57;
	public const int WHILE_EXPR_SHORT_NODE = 47;
	public const int TASK_POST_NODE = 24;
	/// <summary>
	/// Minus one is the type ANTLR uses for end of input, which keeps it apart from every positive
	/// type below.
	/// </summary>
	public const int EOF = -1;
	public const int MATH_EXPR_NODE = 28;
	public const int VOID_NODE = 33;
	public const int ELSE_EXPR_LONG_NODE = 46;
	/// <summary>
	/// Each T__ constant equals its own suffix, so T__93 is 93; together they fill 61 to 106, above
	/// the named types, which run from 4 to 60.
	/// </summary>
	public const int T__93 = 93;
	public const int T__94 = 94;
	public const int VAR_ASSIGN_NODE = 14;
	public const int T__91 = 91;
	public const int T__92 = 92;
	public const int COMPONENT_BLOCK_NODE = 11;
	public const int T__90 = 90;
	public const int COMMAND_CALL_NODE = 22;
	public const int VAR = 54;
	public const int ARGUMENT_NODE = 26;
	public const int COMMENT = 59;
	public const int T__99 = 99;
	public const int T__98 = 98;
	public const int T__97 = 97;
	public const int T__96 = 96;
	public const int T__95 = 95;
	public const int T__80 = 80;
	public const int T__81 = 81;
	public const int PROVIDE_LIST_NODE = 41;
	public const int T__82 = 82;
	public const int T__83 = 83;
	public const int PROV_INTERFACE_NODE = 8;
	public const int LINE_COMMENT = 60;
	public const int UNARY_EXPR_NODE = 30;
	public const int BOOL = 56;
	public const int U32_NODE = 36;
	public const int INT = 55;
	public const int ERRORT_NODE = 37;
	public const int T__85 = 85;
	public const int T__84 = 84;
	public const int TASK_DECLAR_NODE = 20;
	public const int T__87 = 87;
	public const int T__86 = 86;
	public const int T__89 = 89;
	public const int T__88 = 88;
	public const int DATATYPE_NONPOINTER_NODE = 32;
	public const int WS = 58;
	public const int T__71 = 71;
	public const int T__72 = 72;
	public const int T__70 = 70;
	public const int COMMAND_NODE = 15;
	public const int TASK_NODE = 19;
	public const int U8_NODE = 34;
	public const int T__76 = 76;
	public const int T__75 = 75;
	public const int T__74 = 74;
	public const int T__73 = 73;
	public const int EVENT_ASYNC_NODE = 18;
	public const int T__79 = 79;
	public const int T__78 = 78;
	public const int T__77 = 77;
	public const int T__68 = 68;
	public const int IF_EXPR_LONG_NODE = 44;
	public const int FOR_EXPR_SHORT_NODE = 49;
	public const int T__69 = 69;
	public const int T__66 = 66;
	public const int T__67 = 67;
	public const int VALUE_LIST_NODE = 27;
	public const int T__64 = 64;
	public const int T__65 = 65;
	public const int T__62 = 62;
	public const int ARGUMENT_LIST_NODE = 25;
	public const int T__63 = 63;
	public const int COMPONENT_NAME_NODE = 6;
	public const int USE_INTERFACE_NODE = 9;
	public const int T__61 = 61;
	public const int EVENT_SIGNAL_NODE = 23;
	public const int BOOL_NODE = 40;
	public const int U16_NODE = 35;
	public const int USE_LIST_NODE = 42;
	public const int MULTIVE_EXPR_NODE = 29;
	public const int COMPONENT_NODE = 4;
	public const int IF_EXPR_SHORT_NODE = 43;
	public const int T__103 = 103;
	public const int T__104 = 104;
	public const int T__105 = 105;
	public const int T__106 = 106;
	public const int EVENT_NODE = 17;
	public const int FOR_POST_LIST_NODE = 51;
	public const int FOR_EXPR_LONG_NODE = 50;
	public const int VAR_DECLAR_NODE = 12;
	public const int INTERFACE_NODE = 7;
	public const int GENERIC_COMPONENT_NODE = 5;
	public const int VAR_DECLAR_ELEMENT_NODE = 13;
	public const int T__102 = 102;
	public const int T__101 = 101;
	public const int T__100 = 100;
	public const int MSG_NODE = 39;
	public const int TYPEDEF_NODE = 38;
	public const int FOR_POST_NODE = 52;
	public const int WHILE_EXPR_LONG_NODE = 48;
	public const int FOR_PRE_ASSIGN_LIST_NODE = 53;
	public const int FUNC_BLOCK_NODE = 21;
	public const int INTF_ARG_NODE = 10;
	public const int DATATYPE_NODE = 31;


	    /// <summary>
	    /// All three start null, and each holds at most one instance at a time.
	    /// </summary>
	    public CommandImpl CurrentC = null;
	    public EventImpl CurrentE = null;
	    public TaskImpl CurrentT = null;

	    //Control Statements
	    public IfStatement CurrentIf = null;
	    public ElseStatement CurrentElse = null;
	    public WhileStatement CurrentWhile = null;
	    public ForStatement CurrentFor = null;
	    /// <summary>
	    /// Both lists are null until assigned, so a list has to be created before any statement can
	    /// be added to it.
	    /// </summary>
	    public List<Statement> CurrentPreFor = null;
	    public List<Statement> CurrentPostFor = null;


	/// <summary>
	/// Protected and null until assigned; its type is nested inside this class.
	/// </summary>
	protected NCCompTreeWalker.DFA30 dfa30;


}
}
