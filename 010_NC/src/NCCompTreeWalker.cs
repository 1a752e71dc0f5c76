using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.NC.LTS.Parser;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.CSP;
using OBLAVIK.Common.Classes.Expressions.MathClass;
using OBLAVIK.Common.Classes.DataType;

public partial class NCCompTreeWalker : TreeParser {

	public static readonly string[] tokenNames = new string[] {
		"<invalid>", "<EOR>", "<DOWN>", "<UP>", "COMPONENT_NODE", "GENERIC_COMPONENT_NODE", 
		"COMPONENT_NAME_NODE", "INTERFACE_NODE", "PROV_INTERFACE_NODE", "USE_INTERFACE_NODE", 
		"INTF_ARG_NODE", "COMPONENT_BLOCK_NODE", "VAR_DECLAR_NODE", "VAR_DECLAR_ELEMENT_NODE", 
		"VAR_ASSIGN_NODE", "COMMAND_NODE", "COMMAND_ASYNC_NODE", "EVENT_NODE", 
		"EVENT_ASYNC_NODE", "TASK_NODE", "TASK_DECLAR_NODE", "FUNC_BLOCK_NODE", 
		"COMMAND_CALL_NODE", "EVENT_SIGNAL_NODE", "TASK_POST_NODE", "ARGUMENT_LIST_NODE", 
		"ARGUMENT_NODE", "VALUE_LIST_NODE", "MATH_EXPR_NODE", "MULTIVE_EXPR_NODE", 
		"UNARY_EXPR_NODE", "DATATYPE_NODE", "DATATYPE_NONPOINTER_NODE", "VOID_NODE", 
		"U8_NODE", "U16_NODE", "U32_NODE", "ERRORT_NODE", "TYPEDEF_NODE", "MSG_NODE", 
		"BOOL_NODE", "PROVIDE_LIST_NODE", "USE_LIST_NODE", "IF_EXPR_SHORT_NODE", 
		"IF_EXPR_LONG_NODE", "ELSE_EXPR_SHORT_NODE", "ELSE_EXPR_LONG_NODE", "WHILE_EXPR_SHORT_NODE", 
		"WHILE_EXPR_LONG_NODE", "FOR_EXPR_SHORT_NODE", "FOR_EXPR_LONG_NODE", "FOR_POST_LIST_NODE", 
		"FOR_POST_NODE", "FOR_PRE_ASSIGN_LIST_NODE", "VAR", "INT", "BOOL", "POINTER", 
		"WS", "COMMENT", "LINE_COMMENT", "'>'", "'<'", "'>='", "'<='", "'%'", 
		"'/'", "'*'", "'-'", "'+'", "'||'", "'&&'", "'!='", "'=='", "';'", "'}'", 
		"'variable'", "'{'", "')'", "'('", "'='", "','", "'void'", "'x32_t'", 
		"'x16_t'", "'x32_t'", "'x64_t'", "'error_t'", "'typedef'", "'msg_t'", 
		"'bool'", "'defaultCommand'", "'eventHandler'", "'else'", "'task'", "'if'", 
		"'post'", "'while'", "'component'", "'provides'", "'call'", "'uses'", 
		"'command'", "'event'", "'signal'", "'async'", "'['", "']'", "'for'"
	};
	public const int COMMAND_ASYNC_NODE = 16;
	public const int ELSE_EXPR_SHORT_NODE = 45;
	public const int POINTER = 57;
	public const int WHILE_EXPR_SHORT_NODE = 47;
	public const int TASK_POST_NODE = 24;
	public const int EOF = -1;
	public const int MATH_EXPR_NODE = 28;
	public const int VOID_NODE = 33;
	public const int ELSE_EXPR_LONG_NODE = 46;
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


	    public CommandImpl CurrentC = null;
	    public EventImpl CurrentE = null;
	    public TaskImpl CurrentT = null;
	    public static Stack<string> statementPhrases = new Stack<string>(); //Track the phrases of statements

	    //Control Statements
	    public IfStatement CurrentIf = null;
	    public ElseStatement CurrentElse = null;
	    public WhileStatement CurrentWhile = null;
	    public ForStatement CurrentFor = null;
	    public List<Statement> CurrentPreFor = null;
	    public List<Statement> CurrentPostFor = null;

	    public static Stack<string> paraphrases = new Stack<string>();

	public NCCompTreeWalker(ITreeNodeStream input)
		: this(input, new RecognizerSharedState()) {
	}

	public NCCompTreeWalker(ITreeNodeStream input, RecognizerSharedState state)
		: base(input, state) {
		this.dfa30 = new NCCompTreeWalker.DFA30(this);
	}
		

	public override string[] TokenNames {
		get { return NCCompTreeWalker.tokenNames; }
	}

	public override string GrammarFileName {
		get { return "CSPNC/Parser/NCCompTreeWalker.g"; }
	}

	partial void Enter_expr();
	partial void Leave_expr();

	protected NCCompTreeWalker.DFA30 dfa30;

	private const string DFA30_eotS =
		"\u000B\uFFFF";
	private const string DFA30_eofS =
		"\u000B\uFFFF";
	private const string DFA30_minS =
		"";
	private const string DFA30_maxS =
		"";
	private const string DFA30_acceptS =
		"";
	private const string DFA30_specialS =
		"\u000B\uFFFF}>";
	private static readonly string[] DFA30_transitionS = {
	};

	private static readonly short[] DFA30_eot = DFA.UnpackEncodedString(DFA30_eotS);
	private static readonly short[] DFA30_eof = DFA.UnpackEncodedString(DFA30_eofS);
	private static readonly char[] DFA30_min = DFA.UnpackEncodedStringToUnsignedChars(DFA30_minS);
	private static readonly char[] DFA30_max = DFA.UnpackEncodedStringToUnsignedChars(DFA30_maxS);
	private static readonly short[] DFA30_accept = DFA.UnpackEncodedString(DFA30_acceptS);
	private static readonly short[] DFA30_special = DFA.UnpackEncodedString(DFA30_specialS);
	private static readonly short[][] DFA30_transition = DFA.UnpackEncodedStringArray(DFA30_transitionS);

	protected class DFA30 : DFA {
		public DFA30(BaseRecognizer recognizer) {
			this.recognizer = recognizer;
			this.decisionNumber = 30;
			this.eot = DFA30_eot;
			this.eof = DFA30_eof;
			this.min = DFA30_min;
			this.max = DFA30_max;
			this.accept = DFA30_accept;
			this.special = DFA30_special;
			this.transition = DFA30_transition;
		}

		public override string Description { get { return "178:1: expr : ( ^( COMPONENT_NODE compNameExpr ( interfaceExpr | compBlockExpr )* )| ^( GENERIC_COMPONENT_NODE compNameExpr argumentListExpr ( interfaceExpr | compBlockExpr )* ) );"; } }
	}

	public static readonly BitSet FOLLOW_COMPONENT_NODE_in_expr92 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_compNameExpr_in_expr97 = new BitSet(new ulong[]{0x1800UL,0x2000UL});
	public static readonly BitSet FOLLOW_interfaceExpr_in_expr104 = new BitSet(new ulong[]{0x1808UL,0x2000UL});
	public static readonly BitSet FOLLOW_compBlockExpr_in_expr111 = new BitSet(new ulong[]{0x1808UL,0x2000UL});
	public static readonly BitSet FOLLOW_GENERIC_COMPONENT_NODE_in_expr126 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_compNameExpr_in_expr131 = new BitSet(new ulong[]{0x2000000UL});
	public static readonly BitSet FOLLOW_argumentListExpr_in_expr142 = new BitSet(new ulong[]{0x1800UL,0x2000UL});
	public static readonly BitSet FOLLOW_interfaceExpr_in_expr152 = new BitSet(new ulong[]{0x1808UL,0x2000UL});
	public static readonly BitSet FOLLOW_compBlockExpr_in_expr161 = new BitSet(new ulong[]{0x1808UL,0x2000UL});
	public static readonly BitSet FOLLOW_COMPONENT_NAME_NODE_in_compNameExpr182 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_compNameExpr186 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_provideExpr_in_interfaceExpr205 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_usesExpr_in_interfaceExpr215 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_provideListExpr_in_interfaceExpr223 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_useListExpr_in_interfaceExpr229 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_PROVIDE_LIST_NODE_in_provideListExpr256 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_interfaceDefExpr_in_provideListExpr261 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_USE_LIST_NODE_in_useListExpr288 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_interfaceDefExpr_in_useListExpr293 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_INTERFACE_NODE_in_interfaceDefExpr315 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_interfaceDefExpr320 = new BitSet(new ulong[]{0x400UL});
	public static readonly BitSet FOLLOW_interfaceArgExpr_in_interfaceDefExpr327 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_VAR_in_interfaceDefExpr335 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_PROV_INTERFACE_NODE_in_provideExpr357 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_provideExpr362 = new BitSet(new ulong[]{0x400UL});
	public static readonly BitSet FOLLOW_interfaceArgExpr_in_provideExpr369 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_VAR_in_provideExpr377 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_USE_INTERFACE_NODE_in_usesExpr398 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_usesExpr403 = new BitSet(new ulong[]{0x400UL});
	public static readonly BitSet FOLLOW_interfaceArgExpr_in_usesExpr410 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_VAR_in_usesExpr418 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_INTF_ARG_NODE_in_interfaceArgExpr437 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_dataType_in_interfaceArgExpr441 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr454 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_varDeclarationExpr_in_compBlockExpr459 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr468 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_varAssignExpr_in_compBlockExpr470 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr478 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_commandBlockExpr_in_compBlockExpr483 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr490 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_eventBlockExpr_in_compBlockExpr495 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr503 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_taskBlockExpr_in_compBlockExpr508 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_COMPONENT_BLOCK_NODE_in_compBlockExpr516 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_taskDeclarationExpr_in_compBlockExpr521 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_VAR_DECLAR_NODE_in_varDeclarationExpr539 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_dataType_in_varDeclarationExpr543 = new BitSet(new ulong[]{0x400UL});
	public static readonly BitSet FOLLOW_varDeclarationElementExpr_in_varDeclarationExpr548 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_VAR_DECLAR_ELEMENT_NODE_in_varDeclarationElementExpr573 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_varDeclarationElementExpr577 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_mathExpr_in_varDeclarationElementExpr591 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_VAR_ASSIGN_NODE_in_varAssignExpr611 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_varAssignExpr615 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_mathExpr_in_varAssignExpr619 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_COMMAND_NODE_in_commandBlockExpr650 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_dataType_in_commandBlockExpr654 = new BitSet(new ulong[]{0x400UL});
	public static readonly BitSet FOLLOW_VAR_in_commandBlockExpr659 = new BitSet(new ulong[]{0x400UL});
	public static readonly BitSet FOLLOW_VAR_in_commandBlockExpr666 = new BitSet(new ulong[]{0x2000000UL});
	public static readonly BitSet FOLLOW_argumentListExpr_in_commandBlockExpr673 = new BitSet(new ulong[]{0x4000000UL});
	public static readonly BitSet FOLLOW_funcBlockExpr_in_commandBlockExpr680 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_COMMAND_ASYNC_NODE_in_commandBlockExpr692 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_dataType_in_commandBlockExpr696 = new BitSet(new ulong[]{0x400UL});
	public static readonly BitSet FOLLOW_VAR_in_commandBlockExpr701 = new BitSet(new ulong[]{0x400UL});
	public static readonly BitSet FOLLOW_VAR_in_commandBlockExpr708 = new BitSet(new ulong[]{0x2000000UL});
	public static readonly BitSet FOLLOW_argumentListExpr_in_commandBlockExpr715 = new BitSet(new ulong[]{0x4000000UL});
	public static readonly BitSet FOLLOW_funcBlockExpr_in_commandBlockExpr722 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_EVENT_NODE_in_eventBlockExpr753 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_dataType_in_eventBlockExpr757 = new BitSet(new ulong[]{0x400UL});
	public static readonly BitSet FOLLOW_VAR_in_eventBlockExpr762 = new BitSet(new ulong[]{0x400UL});
	public static readonly BitSet FOLLOW_VAR_in_eventBlockExpr769 = new BitSet(new ulong[]{0x2000000UL});
	public static readonly BitSet FOLLOW_argumentListExpr_in_eventBlockExpr776 = new BitSet(new ulong[]{0x4000000UL});
	public static readonly BitSet FOLLOW_funcBlockExpr_in_eventBlockExpr781 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_EVENT_ASYNC_NODE_in_eventBlockExpr792 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_dataType_in_eventBlockExpr796 = new BitSet(new ulong[]{0x400UL});
	public static readonly BitSet FOLLOW_VAR_in_eventBlockExpr801 = new BitSet(new ulong[]{0x400UL});
	public static readonly BitSet FOLLOW_VAR_in_eventBlockExpr808 = new BitSet(new ulong[]{0x2000000UL});
	public static readonly BitSet FOLLOW_argumentListExpr_in_eventBlockExpr815 = new BitSet(new ulong[]{0x4000000UL});
	public static readonly BitSet FOLLOW_funcBlockExpr_in_eventBlockExpr820 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_TASK_NODE_in_taskBlockExpr847 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_taskBlockExpr852 = new BitSet(new ulong[]{0x4000000UL});
	public static readonly BitSet FOLLOW_funcBlockExpr_in_taskBlockExpr858 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_TASK_DECLAR_NODE_in_taskDeclarationExpr878 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_taskDeclarationExpr883 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr900 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_varDeclarationExpr_in_funcBlockExpr904 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr911 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_varAssignExpr_in_funcBlockExpr915 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr922 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_commandCallExpr_in_funcBlockExpr926 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr933 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_eventSignalExpr_in_funcBlockExpr937 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr944 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_taskPostExpr_in_funcBlockExpr948 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr956 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_ifExpr_in_funcBlockExpr960 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr968 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_whileExpr_in_funcBlockExpr972 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr980 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_forExpr_in_funcBlockExpr984 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_COMMAND_CALL_NODE_in_commandCallExpr1011 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_commandCallExpr1015 = new BitSet(new ulong[]{0x0UL,0x40000UL});
	public static readonly BitSet FOLLOW_VAR_in_commandCallExpr1019 = new BitSet(new ulong[]{0x8000000UL});
	public static readonly BitSet FOLLOW_valueListExpr_in_commandCallExpr1024 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_EVENT_SIGNAL_NODE_in_eventSignalExpr1050 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_eventSignalExpr1054 = new BitSet(new ulong[]{0x0UL,0x40000UL});
	public static readonly BitSet FOLLOW_VAR_in_eventSignalExpr1058 = new BitSet(new ulong[]{0x8000000UL});
	public static readonly BitSet FOLLOW_valueListExpr_in_eventSignalExpr1063 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_TASK_POST_NODE_in_taskPostExpr1085 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_taskPostExpr1089 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_IF_EXPR_SHORT_NODE_in_ifExpr1118 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_mathExpr_in_ifExpr1123 = new BitSet(new ulong[]{0x4000000UL,0x10000UL});
	public static readonly BitSet FOLLOW_funcBlockExpr_in_ifExpr1137 = new BitSet(new ulong[]{0x8UL,0x10000UL});
	public static readonly BitSet FOLLOW_elseExpr_in_ifExpr1152 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_IF_EXPR_LONG_NODE_in_ifExpr1163 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_mathExpr_in_ifExpr1168 = new BitSet(new ulong[]{0x4000000UL});
	public static readonly BitSet FOLLOW_funcBlockExpr_in_ifExpr1179 = new BitSet(new ulong[]{0x4000008UL});
	public static readonly BitSet FOLLOW_elseExpr_in_ifExpr1192 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_ELSE_EXPR_SHORT_NODE_in_elseExpr1220 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_funcBlockExpr_in_elseExpr1223 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_ELSE_EXPR_LONG_NODE_in_elseExpr1231 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_funcBlockExpr_in_elseExpr1234 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_WHILE_EXPR_SHORT_NODE_in_whileExpr1262 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_mathExpr_in_whileExpr1267 = new BitSet(new ulong[]{0x4000000UL});
	public static readonly BitSet FOLLOW_funcBlockExpr_in_whileExpr1271 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_WHILE_EXPR_LONG_NODE_in_whileExpr1279 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_mathExpr_in_whileExpr1285 = new BitSet(new ulong[]{0x4000000UL});
	public static readonly BitSet FOLLOW_funcBlockExpr_in_whileExpr1290 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FOR_EXPR_SHORT_NODE_in_forExpr1318 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_forPreListExpr_in_forExpr1321 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_mathExpr_in_forExpr1337 = new BitSet(new ulong[]{0x100000UL,0x4000000UL});
	public static readonly BitSet FOLLOW_forPostListExpr_in_forExpr1354 = new BitSet(new ulong[]{0x4000000UL});
	public static readonly BitSet FOLLOW_funcBlockExpr_in_forExpr1368 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FOR_EXPR_LONG_NODE_in_forExpr1376 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_forPreListExpr_in_forExpr1379 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_mathExpr_in_forExpr1392 = new BitSet(new ulong[]{0x100000UL,0x4000000UL});
	public static readonly BitSet FOLLOW_forPostListExpr_in_forExpr1406 = new BitSet(new ulong[]{0x4000000UL});
	public static readonly BitSet FOLLOW_funcBlockExpr_in_forExpr1417 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_varDeclarationExpr_in_forPreListExpr1435 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_forPreAssignExpr_in_forPreListExpr1441 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FOR_PRE_ASSIGN_LIST_NODE_in_forPreAssignExpr1463 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_varAssignExpr_in_forPreAssignExpr1466 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FOR_POST_LIST_NODE_in_forPostListExpr1495 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_forPostExpr_in_forPostListExpr1500 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FOR_POST_NODE_in_forPostExpr1528 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_varAssignExpr_in_forPostExpr1530 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FOR_POST_NODE_in_forPostExpr1537 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_commandCallExpr_in_forPostExpr1541 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FOR_POST_NODE_in_forPostExpr1549 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_eventSignalExpr_in_forPostExpr1553 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_FOR_POST_NODE_in_forPostExpr1561 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_taskPostExpr_in_forPostExpr1565 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_ARGUMENT_LIST_NODE_in_argumentListExpr1583 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_argumentExpr_in_argumentListExpr1588 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_ARGUMENT_NODE_in_argumentExpr1609 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_dataType_in_argumentExpr1613 = new BitSet(new ulong[]{0x400UL});
	public static readonly BitSet FOLLOW_VAR_in_argumentExpr1617 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_VALUE_LIST_NODE_in_valueListExpr1643 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_mathExpr_in_valueListExpr1648 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_conditionalAndExpr_in_mathExpr1685 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_90_in_mathExpr1696 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_mathExpr_in_mathExpr1700 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_conditionalAndExpr_in_mathExpr1704 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_equalityExpr_in_conditionalAndExpr1738 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_91_in_conditionalAndExpr1749 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_conditionalAndExpr_in_conditionalAndExpr1753 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_equalityExpr_in_conditionalAndExpr1757 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_relationalExpr_in_equalityExpr1790 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_92_in_equalityExpr1801 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_equalityExpr_in_equalityExpr1805 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_relationalExpr_in_equalityExpr1809 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_93_in_equalityExpr1820 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_equalityExpr_in_equalityExpr1824 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_relationalExpr_in_equalityExpr1828 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_additiveExpr_in_relationalExpr1863 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_71_in_relationalExpr1874 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_relationalExpr_in_relationalExpr1879 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_additiveExpr_in_relationalExpr1883 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_73_in_relationalExpr1894 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_relationalExpr_in_relationalExpr1899 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_additiveExpr_in_relationalExpr1903 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_94_in_relationalExpr1914 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_relationalExpr_in_relationalExpr1918 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_additiveExpr_in_relationalExpr1922 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_95_in_relationalExpr1933 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_relationalExpr_in_relationalExpr1937 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_additiveExpr_in_relationalExpr1941 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_multiveExpr_in_additiveExpr1968 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_96_in_additiveExpr1975 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_additiveExpr_in_additiveExpr1979 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_multiveExpr_in_additiveExpr1983 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_97_in_additiveExpr1990 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_additiveExpr_in_additiveExpr1994 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_multiveExpr_in_additiveExpr1998 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_unaryExpr_in_multiveExpr2020 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_POINTER_in_multiveExpr2028 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_multiveExpr_in_multiveExpr2032 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_unaryExpr_in_multiveExpr2036 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_98_in_multiveExpr2043 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_multiveExpr_in_multiveExpr2047 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_unaryExpr_in_multiveExpr2051 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_99_in_multiveExpr2058 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_multiveExpr_in_multiveExpr2062 = new BitSet(new ulong[]{0x0UL,0x70000UL});
	public static readonly BitSet FOLLOW_unaryExpr_in_multiveExpr2066 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_UNARY_EXPR_NODE_in_unaryExpr2085 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_INT_in_unaryExpr2089 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_UNARY_EXPR_NODE_in_unaryExpr2096 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_BOOL_in_unaryExpr2100 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_UNARY_EXPR_NODE_in_unaryExpr2107 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_unaryExpr2111 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_MATH_EXPR_NODE_in_unaryExpr2118 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_mathExpr_in_unaryExpr2122 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_DATATYPE_NODE_in_dataType2138 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_dataTypeNonPointer_in_dataType2143 = new BitSet(new ulong[]{0x0UL,0x40000000000000UL});
	public static readonly BitSet FOLLOW_POINTER_in_dataType2148 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_DATATYPE_NONPOINTER_NODE_in_dataTypeNonPointer2166 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_defaultTypeExpr_in_dataTypeNonPointer2171 = new BitSet(new ulong[]{0x400UL});
	public static readonly BitSet FOLLOW_VAR_in_dataTypeNonPointer2179 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_VOID_NODE_in_defaultTypeExpr2197 = new BitSet(new ulong[]{0x2UL,0x40000UL});
	public static readonly BitSet FOLLOW_82_in_defaultTypeExpr2201 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_U8_NODE_in_defaultTypeExpr2207 = new BitSet(new ulong[]{0x2UL,0x1000000000000000UL});
	public static readonly BitSet FOLLOW_100_in_defaultTypeExpr2211 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_U16_NODE_in_defaultTypeExpr2217 = new BitSet(new ulong[]{0x2UL,0x2000000000000000UL});
	public static readonly BitSet FOLLOW_101_in_defaultTypeExpr2221 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_U32_NODE_in_defaultTypeExpr2227 = new BitSet(new ulong[]{0x2UL,0x4000000000000000UL});
	public static readonly BitSet FOLLOW_102_in_defaultTypeExpr2231 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_ERRORT_NODE_in_defaultTypeExpr2237 = new BitSet(new ulong[]{0x2UL,0x8000000000000000UL});
	public static readonly BitSet FOLLOW_103_in_defaultTypeExpr2241 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_TYPEDEF_NODE_in_defaultTypeExpr2247 = new BitSet(new ulong[]{0x2UL,0x10000000000000UL});
	public static readonly BitSet FOLLOW_104_in_defaultTypeExpr2251 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_MSG_NODE_in_defaultTypeExpr2257 = new BitSet(new ulong[]{0x0UL,0x20000000000000UL});
	public static readonly BitSet FOLLOW_105_in_defaultTypeExpr2261 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_BOOL_NODE_in_defaultTypeExpr2267 = new BitSet(new ulong[]{0x0UL,0x40000000000000UL});
	public static readonly BitSet FOLLOW_106_in_defaultTypeExpr2271 = new BitSet(new ulong[]{0x8UL});

}
