namespace  OBLAVIK.ModelChecking.CSP 
{
using System.Collections;
using Antlr.Runtime;




using System.CodeDom;
using Microsoft.CSharp;
using System.Windows.Forms;
using System.Collections.Generic;
using Node=Microsoft.Msagl.Drawing.Node;

using ArrayList = System.Collections.ArrayList;
using Stack = Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.BaseAST;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.ModelStructure;
using OBLAVIK.Common.Classes.ModelStructure.ModuleState;
using OBLAVIK.Common.Classes.Expressions.ExpressionInterface;
using OBLAVIK.Common.Classes.Expressions.ExpressionDataStructure;
using OBLAVIK.Common.Classes.ProcessInterface;
using OBLAVIK.Common.Classes.ModelStructure.AssertionAndMethod;
using OBLAVIK.Common.Classes.ModuleInterface.TreeParserUtilities;
using OBLAVIK.Common.Classes.ModelStructure.AssertionAndMethod.AssertionStatement;


using OBLAVIK.Common.Classes.Ultility;

using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

using OBLAVIK.Common.Classes.CommonData;


using OBLAVIK.Common;
using OBLAVIK.Common.ModelChecking;







public partial class CSPTreeParser : Parser
{
	public static readonly string[] tokenNames = new string[] {
		"<invalid>", 
		"<EOR>", 
		"<DOWN>", 
		"<UP>", 
		"CHANNEL_NODE", 
		"DEFINITION_REF_NODE", 
		"BLOCK_NODE", 
		"LET_NODE", 
		"VAR_NODE", 
		"CALL_NODE", 
		"LET_ARRAY_NODE", 
		"APPLICATION_NODE", 
		"RECORD_NODE", 
		"DEFINITION_NODE", 
		"IF_PROCESS_NODE", 
		"CASE_PROCESS_NODE", 
		"CASE_PROCESS_CONDITION_NODE", 
		"INTERLEAVE_NODE", 
		"PARALLEL_NODE", 
		"INTERNAL_CHOICE_NODE", 
		"EXTERNAL_CHOICE_NODE", 
		"EVENT_NAME_NODE", 
		"EVENT_WL_NODE", 
		"EVENT_SL_NODE", 
		"EVENT_WF_NODE", 
		"EVENT_SF_NODE", 
		"EVENT_PLAIN_NODE", 
		"CHANNEL_IN_NODE", 
		"CHANNEL_OUT_NODE", 
		"GUARD_NODE", 
		"PARADEF_NODE", 
		"PARADEF1_NODE", 
		"EVENT_NODE", 
		"ATOM_NODE", 
		"ASSIGNMENT_NODE", 
		"DEFINE_NODE", 
		"DEFINE_CONSTANT_NODE", 
		"HIDING_ALPHA_NODE", 
		"SELECTING_NODE", 
		"UNARY_NODE", 
		"ALPHABET_NOTE", 
		"ID", 
		"STRING", 
		"INT", 
		"WS", 
		"COMMENT", 
		"LINE_COMMENT", 
		"'channel'", 
		"';'", 
		"'#'", 
		"'assert'", 
		"'|='", 
		"'('", 
		"')'", 
		"'[]'", 
		"'<>'", 
		"'!'", 
		"'&&'", 
		"'||'", 
		"'->'", 
		"'<->'", 
		"'/\\\\'", 
		"'\\\\/'", 
		"'.'", 
		"'deadlockfree'", 
		"'reaches'", 
		"'refines'", 
		"'<F>'", 
		"'<FD>'", 
		"'srefines'", 
		"'equals'", 
		"'sequals'", 
		"','", 
		"'alphabet'", 
		"'{'", 
		"'}'", 
		"'define'", 
		"'-'", 
		"'true'", 
		"'false'", 
		"'='", 
		"'=='", 
		"'!='", 
		"'<'", 
		"'>'", 
		"'<='", 
		"'>='", 
		"'+'", 
		"'*'", 
		"'/'", 
		"'%'", 
		"'['", 
		"']'", 
		"'call'", 
		"'var'", 
		"'if'", 
		"'else'", 
		"'while'", 
		"'|||'", 
		"'@'", 
		"':'", 
		"'..'", 
		"'|>'", 
		"'\\\\'", 
		"'wl'", 
		"'sl'", 
		"'sf'", 
		"'wf'", 
		"'?'", 
		"'case'", 
		"'default'", 
		"'Skip'", 
		"'Stop'"
	};
    public const int EXTERNAL_CHOICE_NODE = 20;
    public const int CALL_NODE = 9;
    public const int DEFINITION_NODE = 13;
    public const int EOF = -1;
    public const int DEFINITION_REF_NODE = 5;
    public const int ALPHABET_NOTE = 40;
    public const int T__93 = 93;
    public const int T__94 = 94;
    public const int T__91 = 91;
    public const int T__92 = 92;
    public const int T__90 = 90;
    public const int CHANNEL_NODE = 4;
    public const int EVENT_WL_NODE = 22;
    public const int COMMENT = 45;
    public const int T__99 = 99;
    public const int T__98 = 98;
    public const int T__97 = 97;
    public const int T__96 = 96;
    public const int T__95 = 95;
    public const int EVENT_NAME_NODE = 21;
    public const int CASE_PROCESS_CONDITION_NODE = 16;
    public const int T__80 = 80;
    public const int T__81 = 81;
    public const int T__82 = 82;
    public const int T__83 = 83;
    public const int LINE_COMMENT = 46;
    public const int PARADEF_NODE = 30;
    public const int EVENT_SL_NODE = 23;
    public const int APPLICATION_NODE = 11;
    public const int PARADEF1_NODE = 31;
    public const int RECORD_NODE = 12;
    public const int INT = 43;
    public const int T__85 = 85;
    public const int T__84 = 84;
    public const int T__87 = 87;
    public const int CASE_PROCESS_NODE = 15;
    public const int EVENT_SF_NODE = 25;
    public const int T__86 = 86;
    public const int T__89 = 89;
    public const int T__88 = 88;
    public const int WS = 44;
    public const int T__71 = 71;
    public const int T__72 = 72;
    public const int CHANNEL_OUT_NODE = 28;
    public const int T__70 = 70;
    public const int IF_PROCESS_NODE = 14;
    public const int T__76 = 76;
    public const int T__75 = 75;
    public const int T__74 = 74;
    public const int T__73 = 73;
    public const int T__79 = 79;
    public const int T__78 = 78;
    public const int T__77 = 77;
    public const int T__68 = 68;
    public const int DEFINE_NODE = 35;
    public const int T__69 = 69;
    public const int T__66 = 66;
    public const int DEFINE_CONSTANT_NODE = 36;
    public const int T__67 = 67;
    public const int T__64 = 64;
    public const int T__65 = 65;
    public const int T__62 = 62;
    public const int T__63 = 63;
    public const int BLOCK_NODE = 6;
    public const int ID = 41;
    public const int T__61 = 61;
    public const int T__60 = 60;
    public const int ASSIGNMENT_NODE = 34;
    public const int LET_ARRAY_NODE = 10;
    public const int EVENT_PLAIN_NODE = 26;
    public const int T__55 = 55;
    public const int T__56 = 56;
    public const int T__57 = 57;
    public const int T__58 = 58;
    public const int T__51 = 51;
    public const int T__52 = 52;
    public const int T__53 = 53;
    public const int T__54 = 54;
    public const int T__107 = 107;
    public const int T__108 = 108;
    public const int UNARY_NODE = 39;
    public const int T__109 = 109;
    public const int T__59 = 59;
    public const int T__103 = 103;
    public const int EVENT_WF_NODE = 24;
    public const int T__104 = 104;
    public const int T__105 = 105;
    public const int T__106 = 106;
    public const int T__111 = 111;
    public const int EVENT_NODE = 32;
    public const int T__110 = 110;
    public const int T__112 = 112;
    public const int T__50 = 50;
    public const int INTERNAL_CHOICE_NODE = 19;
    public const int PARALLEL_NODE = 18;
    public const int INTERLEAVE_NODE = 17;
    public const int T__47 = 47;
    public const int T__48 = 48;
    public const int T__49 = 49;
    public const int T__102 = 102;
    public const int T__101 = 101;
    public const int T__100 = 100;
    public const int SELECTING_NODE = 38;
    public const int HIDING_ALPHA_NODE = 37;
    public const int GUARD_NODE = 29;
    public const int CHANNEL_IN_NODE = 27;
    public const int VAR_NODE = 8;
    public const int LET_NODE = 7;
    public const int ATOM_NODE = 33;
    public const int STRING = 42;


protected DFA4 dfa4;
protected DFA11 dfa11;
protected DFA12 dfa12;
protected DFA60 dfa60;
protected DFA64 dfa64;
protected DFA74 dfa74;
	private const string DFA4_eotS =
		"\x14\uFFFF";
	private const string DFA4_eofS =
		"\x14\uFFFF";
	private const string DFA4_minS =
		"";
	private const string DFA4_maxS =
		"";
	private const string DFA4_acceptS =
		"";
	private const string DFA4_specialS =
		"\x14\uFFFF}>";
	private static readonly string[] DFA4_transitionS = {
	};

	private static readonly short[] DFA4_eot = DFA.UnpackEncodedString(DFA4_eotS);
	private static readonly short[] DFA4_eof = DFA.UnpackEncodedString(DFA4_eofS);
	private static readonly char[] DFA4_min = DFA.UnpackEncodedStringToUnsignedChars(DFA4_minS);
	private static readonly char[] DFA4_max = DFA.UnpackEncodedStringToUnsignedChars(DFA4_maxS);
	private static readonly short[] DFA4_accept = DFA.UnpackEncodedString(DFA4_acceptS);
	private static readonly short[] DFA4_special = DFA.UnpackEncodedString(DFA4_specialS);
	private static readonly short[][] DFA4_transition = DFA.UnpackEncodedStringArray(DFA4_transitionS);

	protected class DFA4 : DFA
	{
		public DFA4(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			this.decisionNumber = 4;
			this.eot = DFA4_eot;
			this.eof = DFA4_eof;
			this.min = DFA4_min;
			this.max = DFA4_max;
			this.accept = DFA4_accept;
			this.special = DFA4_special;
			this.transition = DFA4_transition;
		}

		public override string Description { get { return "85:3: ( block | eventExpr | skipOrStop | ifExpression | whileExpression | assignmentExpression )"; } }
	}

	private const string DFA11_eotS =
		"\x0E\uFFFF";
	private const string DFA11_eofS =
		"\x0E\uFFFF";
	private const string DFA11_minS =
		"";
	private const string DFA11_maxS =
		"";
	private const string DFA11_acceptS =
		"";
	private const string DFA11_specialS =
		"";
	private static readonly string[] DFA11_transitionS = {
	};

	private static readonly short[] DFA11_eot = DFA.UnpackEncodedString(DFA11_eotS);
	private static readonly short[] DFA11_eof = DFA.UnpackEncodedString(DFA11_eofS);
	private static readonly char[] DFA11_min = DFA.UnpackEncodedStringToUnsignedChars(DFA11_minS);
	private static readonly char[] DFA11_max = DFA.UnpackEncodedStringToUnsignedChars(DFA11_maxS);
	private static readonly short[] DFA11_accept = DFA.UnpackEncodedString(DFA11_acceptS);
	private static readonly short[] DFA11_special = DFA.UnpackEncodedString(DFA11_specialS);
	private static readonly short[][] DFA11_transition = DFA.UnpackEncodedStringArray(DFA11_transitionS);

	protected class DFA11 : DFA
	{
		public DFA11(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			this.decisionNumber = 11;
			this.eot = DFA11_eot;
			this.eof = DFA11_eof;
			this.min = DFA11_min;
			this.max = DFA11_max;
			this.accept = DFA11_accept;
			this.special = DFA11_special;
			this.transition = DFA11_transition;
		}

		public override string Description { get { return "131:1: unaryExpressionNotPlusMinus : ( ID '[' conditionalOrExpression ']' -> ^( ARRAY_ACCESS_NODE ID conditionalOrExpression ) | INT | '{' conditionalOrExpression '}' | '[' conditionalOrExpression ']' | '$' unaryExpressionNotPlusMinus | '(' conditionalOrExpression ',' conditionalOrExpression ')' | '.' ID '(' conditionalOrExpression ')' -> ^( CALL_NODE ID conditionalOrExpression ) | ID );"; } }
	}

	private const string DFA12_eotS =
		"\x0F\uFFFF";
	private const string DFA12_eofS =
		"\x0F\uFFFF";
	private const string DFA12_minS =
		"";
	private const string DFA12_maxS =
		"";
	private const string DFA12_acceptS =
		"";
	private const string DFA12_specialS =
		"";
	private static readonly string[] DFA12_transitionS = {
	};

	private static readonly short[] DFA12_eot = DFA.UnpackEncodedString(DFA12_eotS);
	private static readonly short[] DFA12_eof = DFA.UnpackEncodedString(DFA12_eofS);
	private static readonly char[] DFA12_min = DFA.UnpackEncodedStringToUnsignedChars(DFA12_minS);
	private static readonly char[] DFA12_max = DFA.UnpackEncodedStringToUnsignedChars(DFA12_maxS);
	private static readonly short[] DFA12_accept = DFA.UnpackEncodedString(DFA12_acceptS);
	private static readonly short[] DFA12_special = DFA.UnpackEncodedString(DFA12_specialS);
	private static readonly short[][] DFA12_transition = DFA.UnpackEncodedStringArray(DFA12_transitionS);

	protected class DFA12 : DFA
	{
		public DFA12(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			this.decisionNumber = 12;
			this.eot = DFA12_eot;
			this.eof = DFA12_eof;
			this.min = DFA12_min;
			this.max = DFA12_max;
			this.accept = DFA12_accept;
			this.special = DFA12_special;
			this.transition = DFA12_transition;
		}

		public override string Description { get { return "143:1: unaryExpressionNotPlusMinus : ( ID '[' conditionalOrExpression ']' -> ^( ARRAY_ACCESS_NODE ID conditionalOrExpression ) | INT | '{' conditionalOrExpression '}' | '[' conditionalOrExpression ']' | '$' unaryExpressionNotPlusMinus | '(' conditionalOrExpression ',' conditionalOrExpression ')' | '.' ID '(' conditionalOrExpression ')' -> ^( CALL_NODE ID conditionalOrExpression ) | ID );"; } }
	}

	private const string DFA60_eotS =
		"\x0B\uFFFF";
	private const string DFA60_eofS =
		"";
	private const string DFA60_minS =
		"";
	private const string DFA60_maxS =
		"";
	private const string DFA60_acceptS =
		"";
	private const string DFA60_specialS =
		"\x0B\uFFFF}>";
	private static readonly string[] DFA60_transitionS = {
	};

	private static readonly short[] DFA60_eot = DFA.UnpackEncodedString(DFA60_eotS);
	private static readonly short[] DFA60_eof = DFA.UnpackEncodedString(DFA60_eofS);
	private static readonly char[] DFA60_min = DFA.UnpackEncodedStringToUnsignedChars(DFA60_minS);
	private static readonly char[] DFA60_max = DFA.UnpackEncodedStringToUnsignedChars(DFA60_maxS);
	private static readonly short[] DFA60_accept = DFA.UnpackEncodedString(DFA60_acceptS);
	private static readonly short[] DFA60_special = DFA.UnpackEncodedString(DFA60_specialS);
	private static readonly short[][] DFA60_transition = DFA.UnpackEncodedStringArray(DFA60_transitionS);

	protected class DFA60 : DFA
	{
		public DFA60(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			this.decisionNumber = 60;
			this.eot = DFA60_eot;
			this.eof = DFA60_eof;
			this.min = DFA60_min;
			this.max = DFA60_max;
			this.accept = DFA60_accept;
			this.special = DFA60_special;
			this.transition = DFA60_transition;
		}

		public override string Description { get { return "1128:1: eventM : ( eventName | '[P=]' '(' eventName ')' -> ^( PARADEF_NODE eventName ) | '[T=]' '(' eventName ')' -> ^( PARADEF1_NODE eventName ) | '[F=]' '(' eventName ')' -> ^( FAILURE_EQUAL_NODE eventName ) | '[FD=]' '(' eventName ')' -> ^( FAILURE_DIVERGE_EQUAL_NODE eventName ) );"; } }
	}

	private const string DFA64_eotS =
		"\x0F\uFFFF";
	private const string DFA64_eofS =
		"\x0F\uFFFF";
	private const string DFA64_minS =
		"";
	private const string DFA64_maxS =
		"";
	private const string DFA64_acceptS =
		"";
	private const string DFA64_specialS =
		"";
	private static readonly string[] DFA64_transitionS = {
	};

	private static readonly short[] DFA64_eot = DFA.UnpackEncodedString(DFA64_eotS);
	private static readonly short[] DFA64_eof = DFA.UnpackEncodedString(DFA64_eofS);
	private static readonly char[] DFA64_min = DFA.UnpackEncodedStringToUnsignedChars(DFA64_minS);
	private static readonly char[] DFA64_max = DFA.UnpackEncodedStringToUnsignedChars(DFA64_maxS);
	private static readonly short[] DFA64_accept = DFA.UnpackEncodedString(DFA64_acceptS);
	private static readonly short[] DFA64_special = DFA.UnpackEncodedString(DFA64_specialS);
	private static readonly short[][] DFA64_transition = DFA.UnpackEncodedStringArray(DFA64_transitionS);

	protected class DFA64 : DFA
	{
		public DFA64(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			this.decisionNumber = 64;
			this.eot = DFA64_eot;
			this.eof = DFA64_eof;
			this.min = DFA64_min;
			this.max = DFA64_max;
			this.accept = DFA64_accept;
			this.special = DFA64_special;
			this.transition = DFA64_transition;
		}

		public override string Description { get { return "1179:1: eventName : ( ID '.' )? ID ( '.' additiveExpression )* -> ^( EVENT_NAME_NODE ( ID )* ( additiveExpression )* ) ;"; } }
	}

	private const string DFA74_eotS =
		"\x17\uFFFF";
	private const string DFA74_eofS =
		"";
	private const string DFA74_minS =
		"";
	private const string DFA74_maxS =
		"";
	private const string DFA74_acceptS =
		"";
	private const string DFA74_specialS =
		"";
	private static readonly string[] DFA74_transitionS = {
	};

	private static readonly short[] DFA74_eot = DFA.UnpackEncodedString(DFA74_eotS);
	private static readonly short[] DFA74_eof = DFA.UnpackEncodedString(DFA74_eofS);
	private static readonly char[] DFA74_min = DFA.UnpackEncodedStringToUnsignedChars(DFA74_minS);
	private static readonly char[] DFA74_max = DFA.UnpackEncodedStringToUnsignedChars(DFA74_maxS);
	private static readonly short[] DFA74_accept = DFA.UnpackEncodedString(DFA74_acceptS);
	private static readonly short[] DFA74_special = DFA.UnpackEncodedString(DFA74_specialS);
	private static readonly short[][] DFA74_transition = DFA.UnpackEncodedStringArray(DFA74_transitionS);

	protected class DFA74 : DFA
	{
		public DFA74(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			this.decisionNumber = 74;
			this.eot = DFA74_eot;
			this.eof = DFA74_eof;
			this.min = DFA74_min;
			this.max = DFA74_max;
			this.accept = DFA74_accept;
			this.special = DFA74_special;
			this.transition = DFA74_transition;
		}

		public override string Description { get { return "1225:1: eventSelectionExpr : ( 'in' eventName ( ',' eventName )* -> eventName | \"epsilon\" -> ^( ATOM_NODE \"stop\" ) | \"denotes\" -> ^( ATOM_NODE \"skip\" ) );"; } }
	}


	public static readonly Antlr.Runtime.BitSet FOLLOW_specBody_in_specification241 = new Antlr.Runtime.BitSet(new ulong[]{0xFF140008A110000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_letDefintion_in_specBody259 = new Antlr.Runtime.BitSet(new ulong[]{0xFF140008A110002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_definition_in_specBody267 = new Antlr.Runtime.BitSet(new ulong[]{0xFF140008A110002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_assertion_in_specBody273 = new Antlr.Runtime.BitSet(new ulong[]{0xFF140008A110002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_alphabet_in_specBody279 = new Antlr.Runtime.BitSet(new ulong[]{0xFF140008A110002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_define_in_specBody284 = new Antlr.Runtime.BitSet(new ulong[]{0xFF140008A110002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_channel_in_specBody289 = new Antlr.Runtime.BitSet(new ulong[]{0xFF140008A110002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_47_in_channel311 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_channel313 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_channel317 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_channel319 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_assertion356 = new Antlr.Runtime.BitSet(new ulong[]{0x4000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_50_in_assertion359 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion361 = new Antlr.Runtime.BitSet(new ulong[]{0x8000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_51_in_assertion371 = new Antlr.Runtime.BitSet(new ulong[]{0x3F600UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_set_in_assertion373 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_assertion444 = new Antlr.Runtime.BitSet(new ulong[]{0x400000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_assertion454 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_assertion456 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_66_in_assertion465 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion467 = new Antlr.Runtime.BitSet(new ulong[]{0xC00000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_66_in_assertion476 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_67_in_assertion478 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion480 = new Antlr.Runtime.BitSet(new ulong[]{0xC00000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_66_in_assertion489 = new Antlr.Runtime.BitSet(new ulong[]{0x2000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_68_in_assertion491 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion493 = new Antlr.Runtime.BitSet(new ulong[]{0xC00000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_69_in_assertion502 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion504 = new Antlr.Runtime.BitSet(new ulong[]{0xC00000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_69_in_assertion513 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_67_in_assertion515 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion517 = new Antlr.Runtime.BitSet(new ulong[]{0xC00000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_69_in_assertion526 = new Antlr.Runtime.BitSet(new ulong[]{0x2000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_68_in_assertion528 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion530 = new Antlr.Runtime.BitSet(new ulong[]{0xC00000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_70_in_assertion539 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion541 = new Antlr.Runtime.BitSet(new ulong[]{0xC00000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_70_in_assertion556 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_67_in_assertion558 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion560 = new Antlr.Runtime.BitSet(new ulong[]{0xC00000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_70_in_assertion569 = new Antlr.Runtime.BitSet(new ulong[]{0x2000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_68_in_assertion571 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion573 = new Antlr.Runtime.BitSet(new ulong[]{0xC00000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_assertion582 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion584 = new Antlr.Runtime.BitSet(new ulong[]{0x4000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_assertion599 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_67_in_assertion601 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion603 = new Antlr.Runtime.BitSet(new ulong[]{0x4000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_assertion612 = new Antlr.Runtime.BitSet(new ulong[]{0x2000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_68_in_assertion614 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion616 = new Antlr.Runtime.BitSet(new ulong[]{0x4000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_assertion623 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_definitionRef635 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_definitionRef638 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_definitionRef641 = new Antlr.Runtime.BitSet(new ulong[]{0x100000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_definitionRef644 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_definitionRef646 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_definitionRef654 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_alphabet693 = new Antlr.Runtime.BitSet(new ulong[]{0x200000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_alphabet695 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_alphabet697 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_alphabet700 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_alphabet702 = new Antlr.Runtime.BitSet(new ulong[]{0x180000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_alphabet706 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_alphabet708 = new Antlr.Runtime.BitSet(new ulong[]{0x180000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_alphabet713 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_alphabet715 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_define750 = new Antlr.Runtime.BitSet(new ulong[]{0x400000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_76_in_define752 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_define754 = new Antlr.Runtime.BitSet(new ulong[]{0x2000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_77_in_define758 = new Antlr.Runtime.BitSet(new ulong[]{0x80000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_INT_in_define761 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_define763 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_define781 = new Antlr.Runtime.BitSet(new ulong[]{0x400000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_76_in_define783 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_define785 = new Antlr.Runtime.BitSet(new ulong[]{0x80000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_78_in_define792 = new Antlr.Runtime.BitSet(new ulong[]{0x100000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_79_in_define796 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_define799 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_define815 = new Antlr.Runtime.BitSet(new ulong[]{0x400000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_76_in_define817 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_define819 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_define823 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_define825 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_block849 = new Antlr.Runtime.BitSet(new ulong[]{0x70000FFDEE00000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_statement_in_block853 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_block858 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_block861 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_block_in_statement891 = new Antlr.Runtime.BitSet(new ulong[]{0xB24000000000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ifExpression_in_statement923 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_whileExpression_in_statement932 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_statement941 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_statement943 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_statement955 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_expression987 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_80_in_expression997 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_expression999 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalAndExpression_in_conditionalOrExpression1040 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_58_in_conditionalOrExpression1044 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalAndExpression_in_conditionalOrExpression1047 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_equalityExpression_in_conditionalAndExpression1067 = new Antlr.Runtime.BitSet(new ulong[]{0x200000000000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_57_in_conditionalAndExpression1071 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_equalityExpression_in_conditionalAndExpression1074 = new Antlr.Runtime.BitSet(new ulong[]{0x200000000000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_relationalExpression_in_equalityExpression1092 = new Antlr.Runtime.BitSet(new ulong[]{0x600002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_81_in_equalityExpression1097 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD83F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_82_in_equalityExpression1100 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD83F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_relationalExpression_in_equalityExpression1104 = new Antlr.Runtime.BitSet(new ulong[]{0x600002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_relationalExpression1123 = new Antlr.Runtime.BitSet(new ulong[]{0x7F000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_83_in_relationalExpression1128 = new Antlr.Runtime.BitSet(new ulong[]{0x40000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_84_in_relationalExpression1133 = new Antlr.Runtime.BitSet(new ulong[]{0x80000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_85_in_relationalExpression1138 = new Antlr.Runtime.BitSet(new ulong[]{0x100000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_86_in_relationalExpression1143 = new Antlr.Runtime.BitSet(new ulong[]{0x200000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_relationalExpression1147 = new Antlr.Runtime.BitSet(new ulong[]{0x7F000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_multiplicativeExpression_in_additiveExpression1170 = new Antlr.Runtime.BitSet(new ulong[]{0xC00000180000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_87_in_additiveExpression1175 = new Antlr.Runtime.BitSet(new ulong[]{0x5FB0CD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_77_in_additiveExpression1180 = new Antlr.Runtime.BitSet(new ulong[]{0x5FB4CD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_multiplicativeExpression_in_additiveExpression1184 = new Antlr.Runtime.BitSet(new ulong[]{0xC00000180000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_unaryExpression_in_multiplicativeExpression1200 = new Antlr.Runtime.BitSet(new ulong[]{0x7000000200000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_88_in_multiplicativeExpression1205 = new Antlr.Runtime.BitSet(new ulong[]{0x5FA0CD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_89_in_multiplicativeExpression1210 = new Antlr.Runtime.BitSet(new ulong[]{0x5FA4CD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_90_in_multiplicativeExpression1215 = new Antlr.Runtime.BitSet(new ulong[]{0x5FA8CD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_unaryExpression_in_multiplicativeExpression1220 = new Antlr.Runtime.BitSet(new ulong[]{0x7000000200000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_87_in_unaryExpression1239 = new Antlr.Runtime.BitSet(new ulong[]{0x5FB0CD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_unaryExpression_in_unaryExpression1241 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_77_in_unaryExpression1255 = new Antlr.Runtime.BitSet(new ulong[]{0x5FB4CD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_unaryExpression_in_unaryExpression1257 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_56_in_unaryExpression1273 = new Antlr.Runtime.BitSet(new ulong[]{0x5F80CD13F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_unaryExpressionNotPlusMinus_in_unaryExpression1276 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_unaryExpressionNotPlusMinus_in_unaryExpression1287 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_unaryExpressionNotPlusMinus1302 = new Antlr.Runtime.BitSet(new ulong[]{0x8000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_91_in_unaryExpressionNotPlusMinus1305 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1307 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_92_in_unaryExpressionNotPlusMinus1309 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_INT_in_unaryExpressionNotPlusMinus1328 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_78_in_unaryExpressionNotPlusMinus1334 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_79_in_unaryExpressionNotPlusMinus1340 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_unaryExpressionNotPlusMinus1346 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1348 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_unaryExpressionNotPlusMinus1350 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_93_in_unaryExpressionNotPlusMinus1362 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_unaryExpressionNotPlusMinus1364 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_unaryExpressionNotPlusMinus1366 = new Antlr.Runtime.BitSet(new ulong[]{0x100000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_unaryExpressionNotPlusMinus1368 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1372 = new Antlr.Runtime.BitSet(new ulong[]{0x100000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_unaryExpressionNotPlusMinus1375 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1379 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_unaryExpressionNotPlusMinus1383 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_94_in_letDefintion1412 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_letDefintion1414 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_80_in_letDefintion1417 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_letDefintion1419 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_letDefintion1423 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_94_in_letDefintion1442 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_letDefintion1444 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_80_in_letDefintion1446 = new Antlr.Runtime.BitSet(new ulong[]{0x10008000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_recordExpression_in_letDefintion1448 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_letDefintion1450 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_94_in_letDefintion1468 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_letDefintion1470 = new Antlr.Runtime.BitSet(new ulong[]{0x8000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_91_in_letDefintion1471 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_letDefintion1473 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_92_in_letDefintion1475 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_letDefintion1477 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_95_in_ifExpression1521 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_ifExpression1523 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_ifExpression1525 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_ifExpression1527 = new Antlr.Runtime.BitSet(new ulong[]{0x70000FFDEE00000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_statement_in_ifExpression1531 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_96_in_ifExpression1534 = new Antlr.Runtime.BitSet(new ulong[]{0x70000FFDEE00000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_statement_in_ifExpression1538 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_97_in_whileExpression1580 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_whileExpression1582 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_whileExpression1584 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_whileExpression1586 = new Antlr.Runtime.BitSet(new ulong[]{0x70000FFDEE00000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_statement_in_whileExpression1588 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_91_in_recordExpression1628 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_recordExpression1630 = new Antlr.Runtime.BitSet(new ulong[]{0x100000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_recordExpression1633 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_recordExpression1635 = new Antlr.Runtime.BitSet(new ulong[]{0x8000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_92_in_recordExpression1639 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_definition1672 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_definition1675 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_definition1678 = new Antlr.Runtime.BitSet(new ulong[]{0x100000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_definition1681 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_definition1683 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_definition1690 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_80_in_definition1694 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_definition1696 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_definition1698 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_parallelExpr_in_interleaveExpr1741 = new Antlr.Runtime.BitSet(new ulong[]{0x4000000000000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_98_in_interleaveExpr1753 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_parallelExpr_in_interleaveExpr1755 = new Antlr.Runtime.BitSet(new ulong[]{0x4000000000000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_98_in_interleaveExpr1793 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_interleaveExpr1796 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_interleaveExpr1799 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_interleaveExpr1801 = new Antlr.Runtime.BitSet(new ulong[]{0x8000000000000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_99_in_interleaveExpr1807 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_interleaveExpr1809 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_internalChoiceExpr_in_parallelExpr1854 = new Antlr.Runtime.BitSet(new ulong[]{0x200000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_58_in_parallelExpr1863 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_internalChoiceExpr_in_parallelExpr1865 = new Antlr.Runtime.BitSet(new ulong[]{0x200000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_58_in_parallelExpr1894 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_parallelExpr1897 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_parallelExpr1900 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_parallelExpr1902 = new Antlr.Runtime.BitSet(new ulong[]{0x8000000000000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_99_in_parallelExpr1908 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_parallelExpr1910 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_paralDef1943 = new Antlr.Runtime.BitSet(new ulong[]{0x8000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_100_in_paralDef1945 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_paralDef1947 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_paralDef1949 = new Antlr.Runtime.BitSet(new ulong[]{0x180000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_paralDef1952 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_paralDef1954 = new Antlr.Runtime.BitSet(new ulong[]{0x180000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_paralDef1959 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_paralDef1976 = new Antlr.Runtime.BitSet(new ulong[]{0x8000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_100_in_paralDef1978 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_paralDef1980 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_paralDef1984 = new Antlr.Runtime.BitSet(new ulong[]{0x2000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_101_in_paralDef1986 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_paralDef1990 = new Antlr.Runtime.BitSet(new ulong[]{0x180000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_paralDef1993 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_externalChoiceExpr_in_internalChoiceExpr2045 = new Antlr.Runtime.BitSet(new ulong[]{0x80000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_55_in_internalChoiceExpr2057 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_externalChoiceExpr_in_internalChoiceExpr2059 = new Antlr.Runtime.BitSet(new ulong[]{0x80000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_55_in_internalChoiceExpr2097 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_internalChoiceExpr2100 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_internalChoiceExpr2103 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_internalChoiceExpr2105 = new Antlr.Runtime.BitSet(new ulong[]{0x8000000000000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_99_in_internalChoiceExpr2111 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_internalChoiceExpr2113 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_interruptExpr_in_externalChoiceExpr2158 = new Antlr.Runtime.BitSet(new ulong[]{0x40000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_externalChoiceExpr2170 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_interruptExpr_in_externalChoiceExpr2172 = new Antlr.Runtime.BitSet(new ulong[]{0x40000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_externalChoiceExpr2210 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_externalChoiceExpr2213 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_externalChoiceExpr2216 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_externalChoiceExpr2218 = new Antlr.Runtime.BitSet(new ulong[]{0x8000000000000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_99_in_externalChoiceExpr2224 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_externalChoiceExpr2226 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_hidingExpr_in_interruptExpr2264 = new Antlr.Runtime.BitSet(new ulong[]{0x2000000000000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_102_in_interruptExpr2267 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_hidingExpr_in_interruptExpr2270 = new Antlr.Runtime.BitSet(new ulong[]{0x2000000000000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_selectingExpr_in_hidingExpr2299 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_103_in_hidingExpr2311 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_hidingExpr2313 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_hidingExpr2315 = new Antlr.Runtime.BitSet(new ulong[]{0x180000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_hidingExpr2319 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_hidingExpr2321 = new Antlr.Runtime.BitSet(new ulong[]{0x180000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_hidingExpr2326 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_sequentialExpr_in_selectingExpr2378 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_89_in_selectingExpr2389 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_selectingExpr2391 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_selectingExpr2393 = new Antlr.Runtime.BitSet(new ulong[]{0x180000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_selectingExpr2397 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_selectingExpr2399 = new Antlr.Runtime.BitSet(new ulong[]{0x180000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_selectingExpr2404 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_guardExpr_in_sequentialExpr2453 = new Antlr.Runtime.BitSet(new ulong[]{0x1002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_sequentialExpr2456 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_guardExpr_in_sequentialExpr2459 = new Antlr.Runtime.BitSet(new ulong[]{0x1002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_guardExpr2484 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_91_in_guardExpr2489 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_guardExpr2491 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_92_in_guardExpr2493 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_guardExpr2495 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_104_in_channelExpr2530 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_105_in_channelExpr2534 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_106_in_channelExpr2538 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_107_in_channelExpr2542 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_channelExpr2545 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_channelExpr2549 = new Antlr.Runtime.BitSet(new ulong[]{0x100000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_56_in_channelExpr2551 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_channelExpr2555 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_channelExpr2557 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_59_in_channelExpr2559 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_channelExpr2561 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_104_in_channelExpr2585 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_105_in_channelExpr2589 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_106_in_channelExpr2593 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_107_in_channelExpr2597 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_channelExpr2600 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_channelExpr2604 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_108_in_channelExpr2606 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_channelExpr2610 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_channelExpr2612 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_59_in_channelExpr2614 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_channelExpr2616 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_channelExpr2640 = new Antlr.Runtime.BitSet(new ulong[]{0x100000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_56_in_channelExpr2642 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_channelExpr2644 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_59_in_channelExpr2646 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_channelExpr2648 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_channelExpr2668 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_108_in_channelExpr2670 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_channelExpr2674 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_59_in_channelExpr2676 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_channelExpr2678 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_eventExpr_in_channelExpr2698 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_eventM_in_eventExpr2720 = new Antlr.Runtime.BitSet(new ulong[]{0x70000FFDEE00000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_block_in_eventExpr2723 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_59_in_eventExpr2727 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_eventExpr2729 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_caseExpr_in_eventExpr2747 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_109_in_caseExpr2769 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_caseExpr2779 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD13F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_caseCondition_in_caseExpr2784 = new Antlr.Runtime.BitSet(new ulong[]{0x400000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_110_in_caseExpr2790 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_100_in_caseExpr2792 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_caseExpr2796 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_caseExpr2804 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ifExpr_in_caseExpr2834 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_caseCondition2847 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_100_in_caseCondition2849 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_caseCondition2851 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_atom_in_ifExpr2884 = new Antlr.Runtime.BitSet(new ulong[]{0x80000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_95_in_ifExpr2891 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_ifExpr2893 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_ifExpr2895 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_ifExpr2897 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_ifExpr2899 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_ifExpr2903 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_ifExpr2906 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_96_in_ifExpr2909 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_ifExpr2911 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_ifExpr2915 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_ifExpr2917 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_atom2950 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_atom2954 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_atom2957 = new Antlr.Runtime.BitSet(new ulong[]{0x100000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_atom2960 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_atom2962 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_atom2970 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_111_in_atom2990 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_atom2993 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_atom2996 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_112_in_atom3005 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_atom3008 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_atom3011 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_atom3020 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_atom3022 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_atom3024 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_eventM3045 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_104_in_eventM3051 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_eventM3053 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_eventM3055 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_eventM3057 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_105_in_eventM3070 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_eventM3072 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_eventM3074 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_eventM3076 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_107_in_eventM3089 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_eventM3091 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_eventM3093 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_eventM3095 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_106_in_eventM3108 = new Antlr.Runtime.BitSet(new ulong[]{0x10000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_eventM3110 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_eventM3112 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_eventM3114 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_eventName3137 = new Antlr.Runtime.BitSet(new ulong[]{0x2000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_eventName3141 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_eventName3145 = new Antlr.Runtime.BitSet(new ulong[]{0x4000010000000002UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_synpred41_CSPTree750 = new Antlr.Runtime.BitSet(new ulong[]{0x400000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_76_in_synpred41_CSPTree752 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred41_CSPTree754 = new Antlr.Runtime.BitSet(new ulong[]{0x2000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_77_in_synpred41_CSPTree758 = new Antlr.Runtime.BitSet(new ulong[]{0x80000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_INT_in_synpred41_CSPTree761 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_synpred41_CSPTree763 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_synpred43_CSPTree781 = new Antlr.Runtime.BitSet(new ulong[]{0x400000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_76_in_synpred43_CSPTree783 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred43_CSPTree785 = new Antlr.Runtime.BitSet(new ulong[]{0x200000000000000UL,0x1EUL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_set_in_synpred43_CSPTree791 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_synpred43_CSPTree799 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_statement_in_synpred44_CSPTree853 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_96_in_synpred77_CSPTree1534 = new Antlr.Runtime.BitSet(new ulong[]{0x70000FFDEE00000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_statement_in_synpred77_CSPTree1538 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_98_in_synpred82_CSPTree1753 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_parallelExpr_in_synpred82_CSPTree1755 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_98_in_synpred83_CSPTree1753 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_parallelExpr_in_synpred83_CSPTree1755 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_58_in_synpred86_CSPTree1863 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_internalChoiceExpr_in_synpred86_CSPTree1865 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_58_in_synpred87_CSPTree1863 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_internalChoiceExpr_in_synpred87_CSPTree1865 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred91_CSPTree1943 = new Antlr.Runtime.BitSet(new ulong[]{0x8000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_100_in_synpred91_CSPTree1945 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_synpred91_CSPTree1947 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_synpred91_CSPTree1949 = new Antlr.Runtime.BitSet(new ulong[]{0x180000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_synpred91_CSPTree1952 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_synpred91_CSPTree1954 = new Antlr.Runtime.BitSet(new ulong[]{0x180000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_synpred91_CSPTree1959 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_55_in_synpred92_CSPTree2057 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_externalChoiceExpr_in_synpred92_CSPTree2059 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_55_in_synpred93_CSPTree2057 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_externalChoiceExpr_in_synpred93_CSPTree2059 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_set_in_synpred110_CSPTree2529 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_synpred110_CSPTree2545 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred110_CSPTree2549 = new Antlr.Runtime.BitSet(new ulong[]{0x100000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_56_in_synpred110_CSPTree2551 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_synpred110_CSPTree2555 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_synpred110_CSPTree2557 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_59_in_synpred110_CSPTree2559 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_synpred110_CSPTree2561 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_set_in_synpred114_CSPTree2584 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_synpred114_CSPTree2600 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred114_CSPTree2604 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_108_in_synpred114_CSPTree2606 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred114_CSPTree2610 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_synpred114_CSPTree2612 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_59_in_synpred114_CSPTree2614 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_synpred114_CSPTree2616 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred115_CSPTree2640 = new Antlr.Runtime.BitSet(new ulong[]{0x100000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_56_in_synpred115_CSPTree2642 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_synpred115_CSPTree2644 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_59_in_synpred115_CSPTree2646 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_synpred115_CSPTree2648 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred116_CSPTree2668 = new Antlr.Runtime.BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_108_in_synpred116_CSPTree2670 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred116_CSPTree2674 = new Antlr.Runtime.BitSet(new ulong[]{0x800000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_59_in_synpred116_CSPTree2676 = new Antlr.Runtime.BitSet(new ulong[]{0x70000D9DE200000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_synpred116_CSPTree2678 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_synpred126_CSPTree2954 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_synpred126_CSPTree2957 = new Antlr.Runtime.BitSet(new ulong[]{0x100000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_synpred126_CSPTree2960 = new Antlr.Runtime.BitSet(new ulong[]{0x5FBBCD93F4300UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_synpred126_CSPTree2962 = new Antlr.Runtime.BitSet(new ulong[]{0x20000000000000UL});
	public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_synpred126_CSPTree2970 = new Antlr.Runtime.BitSet(new ulong[]{0x2UL});
}
}
