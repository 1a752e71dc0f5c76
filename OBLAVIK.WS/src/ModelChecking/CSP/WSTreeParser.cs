/*
 * Holds the fixed tables that an ANTLR 3 parser for a CSP-style web-service specification language
 * works from. Integer token-type codes name the end of input, the tree node kinds, the lexical
 * tokens and the anonymous literal tokens. Packed DFA tables are unpacked once per process into
 * shared arrays that prediction objects read when a rule must choose among alternatives. FOLLOW
 * bitsets list, for each element of each rule, which token types may come next, so matching and
 * error recovery know where a rule may stop. One instance field carries a role name, and five DFA
 * fields belong to each parser object.
 */
namespace  OBLAVIK.ModelChecking.CSP 
{

	using Antlr.Runtime;
	using IList 		= System.Collections.IList;
	using ArrayList 	= System.Collections.ArrayList;
	using Stack 		= Antlr.Runtime.Collections.StackList;

	using IDictionary	= System.Collections.IDictionary;
	using Hashtable 	= System.Collections.Hashtable;


	using System.Collections.Generic;
	using WebserviceModelCheckingSystem.Utilities;
	using OBLAVIK.Common.Classes.Ultility;

	
	public partial class WSTreeParser : Parser 
	{
		/// <summary>
		/// Display names indexed by token-type code, so the code 36 maps to the name at index 36.
		/// The runtime uses them when it reports errors, so their order must stay in step with the
		/// constants below.
		/// </summary>
		public static readonly string[] tokenNames;
		/// <summary>
		/// Codes 4 to 35 are tree node kinds, such as this one and CHANNEL_NODE at 4 up to
		/// SERVICE_INVOKED_NODE at 35. Codes 0 to 3 are left to the runtime's reserved types. A new
		/// node kind needs a code that clashes with none of these, with ID at 36 or with any
		/// literal token.
		/// </summary>
		public const int EXTERNAL_CHOICE_NODE = 18;
		public const int CALL_NODE = 8;
		public const int DEFINITION_NODE = 13;
		/// <summary>
		/// Matches the runtime's end-of-input type. It is the only negative code, so it never
		/// collides with a bit in any FOLLOW set below.
		/// </summary>
		public const int EOF = -1;
		public const int DEFINITION_REF_NODE = 5;
		/// <summary>
		/// T__42 to T__99 are anonymous literal tokens, numbered in the order the grammar first
		/// used them. The FOLLOW names show where each is used: FOLLOW_93_in_paralDef1694 and
		/// FOLLOW_93_in_caseExpr2442, for example, place T__93 in paralDef and in caseExpr.
		/// </summary>
		public const int T__93 = 93;
		public const int T__94 = 94;
		public const int T__91 = 91;
		public const int T__92 = 92;
		public const int T__90 = 90;
		public const int CHANNEL_NODE = 4;
		public const int SERVICE_INVOCATION_NODE = 32;
		/// <summary>
		/// WS, COMMENT and LINE_COMMENT take codes 39 to 41, between the value tokens and the
		/// literals. No FOLLOW set below names them, so no rule in these tables expects them as
		/// input.
		/// </summary>
		public const int COMMENT = 40;
		public const int T__99 = 99;
		public const int T__98 = 98;
		public const int T__97 = 97;
		public const int T__96 = 96;
		public const int T__95 = 95;
		public const int EVENT_NAME_NODE = 19;
		public const int CASE_PROCESS_CONDITION_NODE = 16;
		public const int T__80 = 80;
		public const int T__81 = 81;
		public const int T__82 = 82;
		public const int T__83 = 83;
		public const int LINE_COMMENT = 41;
		public const int PARADEF_NODE = 24;
		public const int APPLICATION_NODE = 11;
		public const int RECORD_NODE = 12;
		public const int PARADEF1_NODE = 25;
		/// <summary>
		/// INT appears in role, in the first define alternative and in unaryExpressionNotPlusMinus,
		/// according to the FOLLOW set names. STRING at 38 is named in none of them.
		/// </summary>
		public const int INT = 37;
		public const int T__85 = 85;
		public const int T__84 = 84;
		public const int T__87 = 87;
		public const int CASE_PROCESS_NODE = 15;
		public const int T__86 = 86;
		public const int T__89 = 89;
		public const int T__88 = 88;
		public const int WS = 39;
		public const int T__71 = 71;
		public const int T__72 = 72;
		public const int CHANNEL_OUT_NODE = 21;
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
		public const int T__69 = 69;
		public const int DEFINE_NODE = 30;
		public const int T__66 = 66;
		public const int CHANNEL_COMMUNICATE_NODE = 22;
		public const int T__67 = 67;
		public const int DEFINE_CONSTANT_NODE = 31;
		public const int T__64 = 64;
		public const int T__65 = 65;
		public const int T__62 = 62;
		public const int T__63 = 63;
		public const int BLOCK_NODE = 6;
		/// <summary>
		/// ID is the most widely matched token. It heads definition, paralDef,
		/// channelCommunicationExpr, serviceInvocationExpr, channelExpr, serviceInvokingExpr and
		/// atom, so these alternatives start with the same token and need prediction beyond one
		/// token.
		/// </summary>
		public const int ID = 36;
		public const int T__61 = 61;
		public const int T__60 = 60;
		public const int LET_ARRAY_NODE = 10;
		public const int ASSIGNMENT_NODE = 28;
		public const int T__55 = 55;
		public const int SERVICE_INVOKED_NODE = 35;
		public const int T__56 = 56;
		public const int T__57 = 57;
		public const int T__58 = 58;
		public const int T__51 = 51;
		public const int T__52 = 52;
		public const int T__53 = 53;
		public const int T__54 = 54;
		public const int ASSIGNMENT_EXP_NODE = 29;
		public const int UNARY_NODE = 33;
		public const int T__59 = 59;
		public const int EVENT_NODE = 26;
		public const int T__50 = 50;
		public const int T__42 = 42;
		public const int T__43 = 43;
		public const int SERVICE_INVOKING_NODE = 34;
		public const int INTERLEAVE_NODE = 17;
		public const int T__46 = 46;
		public const int T__47 = 47;
		public const int T__44 = 44;
		public const int T__45 = 45;
		public const int T__48 = 48;
		public const int T__49 = 49;
		public const int GUARD_NODE = 23;
		public const int CHANNEL_IN_NODE = 20;
		public const int VAR_NODE = 9;
		public const int LET_NODE = 7;
		public const int ATOM_NODE = 27;
		public const int STRING = 38;

		/// <summary>
		/// Per-instance state rather than static, so two parser objects never share a role name. A
		/// string field with no initializer holds null until code assigns it, so any reader must
		/// expect null before a role has been seen.
		/// </summary>
		string CurrentRoleName;

		/// <summary>
		/// Prediction objects for decisions 10, 16, 48, 52 and 69, each read from the matching
		/// static tables below. Each field is per instance and null until assigned, so the decision
		/// it serves can only run after it has been built.
		/// </summary>
		protected WSTreeParser.DFA10 dfa10;
		protected WSTreeParser.DFA16 dfa16;
		protected WSTreeParser.DFA48 dfa48;
		protected WSTreeParser.DFA52 dfa52;
		protected WSTreeParser.DFA69 dfa69;

		#region DFA

		#region DFA10

		/// <summary>
		/// DFA10's tables in packed run-length form, one string per aspect. The aspects are eot for
		/// end-of-token edges, eof for the end of input, min and max for the range of input symbols
		/// per state, accept for the alternative predicted in an accepting state, and special for
		/// states that run code instead of a table lookup.
		/// </summary>
		private const string DFA10_eotS =
			"\x0E\uFFFF";
		private const string DFA10_eofS =
			"\x0E\uFFFF";
		private const string DFA10_minS =
			"";
		private const string DFA10_maxS =
			"";
		private const string DFA10_acceptS =
			"";
		private const string DFA10_specialS =
			"";
		/// <summary>
		/// One packed string per DFA state. Each string unpacks to that state's outgoing edges,
		/// indexed by the input symbol minus that state's min value.
		/// </summary>
		private static readonly string[] DFA10_transitionS = {
			};

		/// <summary>
		/// These static initializers run once, in declaration order, when the class is first used.
		/// The const strings they read exist at compile time, so order among them cannot fail. The
		/// resulting arrays are shared by every parser instance, so writing to them would change
		/// prediction for all parsers at once.
		/// </summary>
		private static readonly short[] DFA10_eot = DFA.UnpackEncodedString(DFA10_eotS);
		private static readonly short[] DFA10_eof = DFA.UnpackEncodedString(DFA10_eofS);
		/// <summary>
		/// Min and max unpack to chars because they hold symbol bounds rather than state numbers.
		/// Prediction compares the next token type against them before indexing a transition row,
		/// and an input outside the range takes no edge from that state.
		/// </summary>
		private static readonly char[] DFA10_min = DFA.UnpackEncodedStringToUnsignedChars(DFA10_minS);
		private static readonly char[] DFA10_max = DFA.UnpackEncodedStringToUnsignedChars(DFA10_maxS);
		/// <summary>
		/// Accept maps a state to the alternative it predicts. Special maps a state to the index
		/// handled by code at prediction time. Both are read per state, so their length has to
		/// match the number of states in eot.
		/// </summary>
		private static readonly short[] DFA10_accept = DFA.UnpackEncodedString(DFA10_acceptS);
		private static readonly short[] DFA10_special = DFA.UnpackEncodedString(DFA10_specialS);
		/// <summary>
		/// A jagged array with one row per state. A state whose row is empty has no table edges and
		/// is resolved only through accept or special.
		/// </summary>
		private static readonly short[][] DFA10_transition = DFA.UnpackEncodedStringArray(DFA10_transitionS);

		#endregion


		#region DFA16

		/// <summary>
		/// DFA16 uses the same seven-part layout as DFA10. Its arrays feed the dfa16 field in the
		/// same way, so the comments on DFA10 apply here too.
		/// </summary>
		private const string DFA16_eotS =
			"\x0C\uFFFF";
		private const string DFA16_eofS =
			"\x0C\uFFFF";
		private const string DFA16_minS =
			"";
		private const string DFA16_maxS =
			"";
		private const string DFA16_acceptS =
			"";
		private const string DFA16_specialS =
			"";
		private static readonly string[] DFA16_transitionS = {
			};

		/// <summary>
		/// Unpacked once and shared, like DFA10's arrays. Only the dfa16 object should read them.
		/// </summary>
		private static readonly short[] DFA16_eot = DFA.UnpackEncodedString(DFA16_eotS);
		private static readonly short[] DFA16_eof = DFA.UnpackEncodedString(DFA16_eofS);
		private static readonly char[] DFA16_min = DFA.UnpackEncodedStringToUnsignedChars(DFA16_minS);
		private static readonly char[] DFA16_max = DFA.UnpackEncodedStringToUnsignedChars(DFA16_maxS);
		private static readonly short[] DFA16_accept = DFA.UnpackEncodedString(DFA16_acceptS);
		private static readonly short[] DFA16_special = DFA.UnpackEncodedString(DFA16_specialS);
		private static readonly short[][] DFA16_transition = DFA.UnpackEncodedStringArray(DFA16_transitionS);

		#endregion


		#region DFA48

		/// <summary>
		/// DFA48 follows the same layout. Its eof and special strings are packed independently of
		/// eot, so a change to one table must keep its state count consistent with the others.
		/// </summary>
		private const string DFA48_eotS =
			"\x10\uFFFF";
		private const string DFA48_eofS =
			"";
		private const string DFA48_minS =
			"";
		private const string DFA48_maxS =
			"";
		private const string DFA48_acceptS =
			"";
		private const string DFA48_specialS =
			"\x10\uFFFF}>";
		private static readonly string[] DFA48_transitionS = {
			};

		/// <summary>
		/// Shared arrays read by dfa48. The special array routes some states to code evaluated at
		/// prediction time, and that code must agree with these tables.
		/// </summary>
		private static readonly short[] DFA48_eot = DFA.UnpackEncodedString(DFA48_eotS);
		private static readonly short[] DFA48_eof = DFA.UnpackEncodedString(DFA48_eofS);
		private static readonly char[] DFA48_min = DFA.UnpackEncodedStringToUnsignedChars(DFA48_minS);
		private static readonly char[] DFA48_max = DFA.UnpackEncodedStringToUnsignedChars(DFA48_maxS);
		private static readonly short[] DFA48_accept = DFA.UnpackEncodedString(DFA48_acceptS);
		private static readonly short[] DFA48_special = DFA.UnpackEncodedString(DFA48_specialS);
		private static readonly short[][] DFA48_transition = DFA.UnpackEncodedStringArray(DFA48_transitionS);

		#endregion


		#region DFA52

		/// <summary>
		/// DFA52 has the same layout as DFA48, including its own special string, and is read only
		/// by dfa52.
		/// </summary>
		private const string DFA52_eotS =
			"\x0D\uFFFF";
		private const string DFA52_eofS =
			"";
		private const string DFA52_minS =
			"";
		private const string DFA52_maxS =
			"";
		private const string DFA52_acceptS =
			"";
		private const string DFA52_specialS =
			"\x0D\uFFFF}>";
		private static readonly string[] DFA52_transitionS = {
			};

		/// <summary>
		/// Unpacked at type initialization and shared by all instances through the dfa52 field.
		/// </summary>
		private static readonly short[] DFA52_eot = DFA.UnpackEncodedString(DFA52_eotS);
		private static readonly short[] DFA52_eof = DFA.UnpackEncodedString(DFA52_eofS);
		private static readonly char[] DFA52_min = DFA.UnpackEncodedStringToUnsignedChars(DFA52_minS);
		private static readonly char[] DFA52_max = DFA.UnpackEncodedStringToUnsignedChars(DFA52_maxS);
		private static readonly short[] DFA52_accept = DFA.UnpackEncodedString(DFA52_acceptS);
		private static readonly short[] DFA52_special = DFA.UnpackEncodedString(DFA52_specialS);
		private static readonly short[][] DFA52_transition = DFA.UnpackEncodedStringArray(DFA52_transitionS);

		#endregion


		#region DFA69

		/// <summary>
		/// DFA69 has the same seven-part layout. It backs the dfa69 field, the highest-numbered
		/// decision that keeps a table here.
		/// </summary>
		private const string DFA69_eotS =
			"\x12\uFFFF";
		private const string DFA69_eofS =
			"";
		private const string DFA69_minS =
			"";
		private const string DFA69_maxS =
			"";
		private const string DFA69_acceptS =
			"";
		private const string DFA69_specialS =
			"";
		private static readonly string[] DFA69_transitionS = {
			};

		/// <summary>
		/// Shared arrays for dfa69. Like the others they must not be modified after unpacking.
		/// </summary>
		private static readonly short[] DFA69_eot = DFA.UnpackEncodedString(DFA69_eotS);
		private static readonly short[] DFA69_eof = DFA.UnpackEncodedString(DFA69_eofS);
		private static readonly char[] DFA69_min = DFA.UnpackEncodedStringToUnsignedChars(DFA69_minS);
		private static readonly char[] DFA69_max = DFA.UnpackEncodedStringToUnsignedChars(DFA69_maxS);
		private static readonly short[] DFA69_accept = DFA.UnpackEncodedString(DFA69_acceptS);
		private static readonly short[] DFA69_special = DFA.UnpackEncodedString(DFA69_specialS);
		private static readonly short[][] DFA69_transition = DFA.UnpackEncodedStringArray(DFA69_transitionS);

		#endregion

		#endregion

		#region Follow sets
		/// <summary>
		/// Each FOLLOW set names the token types that may come right after one element of one rule,
		/// and the name reads as element, rule, then a grammar offset. Word 0 of a BitSet covers
		/// types 0 to 63, so 0x2UL sets only bit 1, the runtime's end-of-rule type. Each specBody
		/// alternative can therefore end the rule with no further required token.
		/// </summary>
		public static readonly BitSet FOLLOW_specBody_in_specification221;
		public static readonly BitSet FOLLOW_define_in_specBody239 = new BitSet(new ulong[]{0x2UL});
		public static readonly BitSet FOLLOW_channel_in_specBody244 = new BitSet(new ulong[]{0x2UL});
		public static readonly BitSet FOLLOW_choreography_in_specBody252 = new BitSet(new ulong[]{0x2UL});
		public static readonly BitSet FOLLOW_orchstration_in_specBody257 = new BitSet(new ulong[]{0x2UL});
		public static readonly BitSet FOLLOW_assertion_in_specBody262 = new BitSet(new ulong[]{0x2UL});
		/// <summary>
		/// Choreography matches T__42, an ID, then T__43, definitions and T__44. T__43 and T__44
		/// bracket bodies in the same way in orchstration, role, block, paralDef,
		/// serviceInvocationExpr, serviceInvokingExpr, caseExpr and ifExpr.
		/// </summary>
		public static readonly BitSet FOLLOW_42_in_choreography274;
		public static readonly BitSet FOLLOW_ID_in_choreography276;
		public static readonly BitSet FOLLOW_43_in_choreography283;
		public static readonly BitSet FOLLOW_definition_in_choreography285;
		public static readonly BitSet FOLLOW_44_in_choreography288;
		/// <summary>
		/// The rule name orchstration is kept as spelled, because the set names must match the rule
		/// that uses them.
		/// </summary>
		public static readonly BitSet FOLLOW_45_in_orchstration313;
		public static readonly BitSet FOLLOW_ID_in_orchstration315;
		public static readonly BitSet FOLLOW_43_in_orchstration319;
		public static readonly BitSet FOLLOW_role_in_orchstration321;
		public static readonly BitSet FOLLOW_44_in_orchstration324;
		/// <summary>
		/// Role matches T__46 and an ID, then T__47 INT T__48, then a body bracketed by T__43 and
		/// T__44. RoleBody at offsets 395 and 400 takes letDefintion and definition entries.
		/// </summary>
		public static readonly BitSet FOLLOW_46_in_role346;
		public static readonly BitSet FOLLOW_ID_in_role348;
		public static readonly BitSet FOLLOW_47_in_role352;
		public static readonly BitSet FOLLOW_INT_in_role353;
		public static readonly BitSet FOLLOW_48_in_role355;
		public static readonly BitSet FOLLOW_43_in_role363;
		public static readonly BitSet FOLLOW_roleBody_in_role365;
		public static readonly BitSet FOLLOW_44_in_role368;
		public static readonly BitSet FOLLOW_letDefintion_in_roleBody395;
		public static readonly BitSet FOLLOW_definition_in_roleBody400;
		/// <summary>
		/// Define has three alternatives, at offsets 424, 455 and 489, and all three begin T__49
		/// T__50 ID. The synpred12 and synpred14 sets at the end repeat the first two offsets
		/// exactly. Those alternatives are tried as trial parses before the parser commits, and the
		/// third, ending in conditionalOrExpression, is taken otherwise.
		/// </summary>
		public static readonly BitSet FOLLOW_49_in_define424;
		public static readonly BitSet FOLLOW_50_in_define426;
		public static readonly BitSet FOLLOW_ID_in_define428;
		public static readonly BitSet FOLLOW_51_in_define432;
		public static readonly BitSet FOLLOW_INT_in_define435;
		public static readonly BitSet FOLLOW_52_in_define437;
		public static readonly BitSet FOLLOW_49_in_define455;
		public static readonly BitSet FOLLOW_50_in_define457;
		public static readonly BitSet FOLLOW_ID_in_define459;
		public static readonly BitSet FOLLOW_53_in_define466;
		public static readonly BitSet FOLLOW_54_in_define470;
		public static readonly BitSet FOLLOW_52_in_define473;
		public static readonly BitSet FOLLOW_49_in_define489;
		public static readonly BitSet FOLLOW_50_in_define491;
		public static readonly BitSet FOLLOW_ID_in_define493;
		public static readonly BitSet FOLLOW_conditionalOrExpression_in_define497;
		public static readonly BitSet FOLLOW_52_in_define499;
		/// <summary>
		/// Channel matches T__55, an ID and an additiveExpression, then T__52, which ends
		/// statements across many rules.
		/// </summary>
		public static readonly BitSet FOLLOW_55_in_channel533;
		public static readonly BitSet FOLLOW_ID_in_channel535;
		public static readonly BitSet FOLLOW_additiveExpression_in_channel539;
		public static readonly BitSet FOLLOW_52_in_channel542;
		/// <summary>
		/// Assertion opens with T__49 and T__56 like define opens with T__49 T__50. The shared
		/// first token is why define and assertion are told apart by their second token.
		/// </summary>
		public static readonly BitSet FOLLOW_49_in_assertion577;
		public static readonly BitSet FOLLOW_56_in_assertion580;
		public static readonly BitSet FOLLOW_ID_in_assertion582;
		public static readonly BitSet FOLLOW_57_in_assertion592;
		public static readonly BitSet FOLLOW_set_in_assertion594;
		public static readonly BitSet FOLLOW_70_in_assertion665;
		public static readonly BitSet FOLLOW_71_in_assertion675;
		public static readonly BitSet FOLLOW_ID_in_assertion677;
		public static readonly BitSet FOLLOW_72_in_assertion686;
		public static readonly BitSet FOLLOW_ID_in_assertion688;
		public static readonly BitSet FOLLOW_73_in_assertion696;
		public static readonly BitSet FOLLOW_ID_in_assertion698;
		public static readonly BitSet FOLLOW_52_in_assertion704;
		/// <summary>
		/// A block is T__43, statements, then T__44. Statement accepts a nested block, if, while,
		/// an expression ended by T__52, or a lone T__52.
		/// </summary>
		public static readonly BitSet FOLLOW_43_in_block719;
		public static readonly BitSet FOLLOW_statement_in_block721;
		public static readonly BitSet FOLLOW_44_in_block724;
		public static readonly BitSet FOLLOW_block_in_statement749;
		public static readonly BitSet FOLLOW_ifExpression_in_statement759;
		public static readonly BitSet FOLLOW_whileExpression_in_statement768;
		public static readonly BitSet FOLLOW_expression_in_statement777;
		public static readonly BitSet FOLLOW_52_in_statement779;
		public static readonly BitSet FOLLOW_52_in_statement791;
		/// <summary>
		/// Expression chooses between conditionalOrExpression and assignment. Assignment itself
		/// starts with conditionalOrExpression, so synpred40 at the same offset, 823, is tried
		/// first to decide which one applies.
		/// </summary>
		public static readonly BitSet FOLLOW_conditionalOrExpression_in_expression823;
		public static readonly BitSet FOLLOW_assignment_in_expression829;
		public static readonly BitSet FOLLOW_conditionalOrExpression_in_assignment841;
		public static readonly BitSet FOLLOW_74_in_assignment843;
		public static readonly BitSet FOLLOW_expression_in_assignment845;
		/// <summary>
		/// From here down the sets follow the precedence chain, loosest first: or (T__64), and
		/// (T__63), equality (T__75, T__76), relational (T__77 to T__80), additive (T__81, T__51)
		/// and multiplicative (T__82 to T__84). Each rule calls the next tighter one on both sides
		/// of its operator.
		/// </summary>
		public static readonly BitSet FOLLOW_conditionalAndExpression_in_conditionalOrExpression874;
		public static readonly BitSet FOLLOW_64_in_conditionalOrExpression878;
		public static readonly BitSet FOLLOW_conditionalAndExpression_in_conditionalOrExpression881;
		public static readonly BitSet FOLLOW_equalityExpression_in_conditionalAndExpression901;
		public static readonly BitSet FOLLOW_63_in_conditionalAndExpression905;
		public static readonly BitSet FOLLOW_equalityExpression_in_conditionalAndExpression908;
		public static readonly BitSet FOLLOW_relationalExpression_in_equalityExpression926;
		public static readonly BitSet FOLLOW_75_in_equalityExpression931;
		public static readonly BitSet FOLLOW_76_in_equalityExpression934;
		public static readonly BitSet FOLLOW_relationalExpression_in_equalityExpression938;
		public static readonly BitSet FOLLOW_additiveExpression_in_relationalExpression957;
		public static readonly BitSet FOLLOW_77_in_relationalExpression962;
		public static readonly BitSet FOLLOW_78_in_relationalExpression967;
		public static readonly BitSet FOLLOW_79_in_relationalExpression972;
		public static readonly BitSet FOLLOW_80_in_relationalExpression977;
		public static readonly BitSet FOLLOW_additiveExpression_in_relationalExpression981;
		public static readonly BitSet FOLLOW_multiplicativeExpression_in_additiveExpression999;
		public static readonly BitSet FOLLOW_81_in_additiveExpression1004;
		public static readonly BitSet FOLLOW_51_in_additiveExpression1009;
		public static readonly BitSet FOLLOW_multiplicativeExpression_in_additiveExpression1013;
		public static readonly BitSet FOLLOW_unaryExpression_in_multiplicativeExpression1029;
		public static readonly BitSet FOLLOW_82_in_multiplicativeExpression1034;
		public static readonly BitSet FOLLOW_83_in_multiplicativeExpression1039;
		public static readonly BitSet FOLLOW_84_in_multiplicativeExpression1044;
		public static readonly BitSet FOLLOW_unaryExpression_in_multiplicativeExpression1049;
		/// <summary>
		/// T__81 and T__51 also appear here as prefix operators. The same tokens are binary in
		/// additiveExpression, and the rule's position decides which reading applies. T__62 leads
		/// the third prefix form, and everything else falls through to unaryExpressionNotPlusMinus.
		/// </summary>
		public static readonly BitSet FOLLOW_81_in_unaryExpression1068;
		public static readonly BitSet FOLLOW_unaryExpression_in_unaryExpression1070;
		public static readonly BitSet FOLLOW_51_in_unaryExpression1084;
		public static readonly BitSet FOLLOW_unaryExpression_in_unaryExpression1086;
		public static readonly BitSet FOLLOW_62_in_unaryExpression1102;
		public static readonly BitSet FOLLOW_unaryExpressionNotPlusMinus_in_unaryExpression1105;
		public static readonly BitSet FOLLOW_unaryExpressionNotPlusMinus_in_unaryExpression1116;
		/// <summary>
		/// Primary forms start at offset 1131: ID with T__47 expression T__48, ID T__69 ID, INT,
		/// T__53, T__54, a parenthesized expression in T__58 and T__59, and T__85 with three
		/// comma-separated parts. The token T__86 separates list items throughout these tables.
		/// </summary>
		public static readonly BitSet FOLLOW_ID_in_unaryExpressionNotPlusMinus1131;
		public static readonly BitSet FOLLOW_47_in_unaryExpressionNotPlusMinus1134;
		public static readonly BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1136;
		public static readonly BitSet FOLLOW_48_in_unaryExpressionNotPlusMinus1138;
		public static readonly BitSet FOLLOW_ID_in_unaryExpressionNotPlusMinus1157;
		public static readonly BitSet FOLLOW_69_in_unaryExpressionNotPlusMinus1159;
		public static readonly BitSet FOLLOW_ID_in_unaryExpressionNotPlusMinus1161;
		public static readonly BitSet FOLLOW_INT_in_unaryExpressionNotPlusMinus1176;
		public static readonly BitSet FOLLOW_53_in_unaryExpressionNotPlusMinus1182;
		public static readonly BitSet FOLLOW_54_in_unaryExpressionNotPlusMinus1188;
		public static readonly BitSet FOLLOW_58_in_unaryExpressionNotPlusMinus1194;
		public static readonly BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1196;
		public static readonly BitSet FOLLOW_59_in_unaryExpressionNotPlusMinus1198;
		public static readonly BitSet FOLLOW_85_in_unaryExpressionNotPlusMinus1210;
		public static readonly BitSet FOLLOW_58_in_unaryExpressionNotPlusMinus1212;
		public static readonly BitSet FOLLOW_ID_in_unaryExpressionNotPlusMinus1214;
		public static readonly BitSet FOLLOW_86_in_unaryExpressionNotPlusMinus1216;
		public static readonly BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1220;
		public static readonly BitSet FOLLOW_86_in_unaryExpressionNotPlusMinus1223;
		public static readonly BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1227;
		public static readonly BitSet FOLLOW_59_in_unaryExpressionNotPlusMinus1231;
		/// <summary>
		/// LetDefintion has three alternatives, each beginning T__87 ID. After that they differ:
		/// T__74 with an expression, T__74 with a recordExpression, or T__47 expression T__48, so
		/// the choice needs lookahead past the ID.
		/// </summary>
		public static readonly BitSet FOLLOW_87_in_letDefintion1260;
		public static readonly BitSet FOLLOW_ID_in_letDefintion1262;
		public static readonly BitSet FOLLOW_74_in_letDefintion1265;
		public static readonly BitSet FOLLOW_expression_in_letDefintion1267;
		public static readonly BitSet FOLLOW_52_in_letDefintion1271;
		public static readonly BitSet FOLLOW_87_in_letDefintion1290;
		public static readonly BitSet FOLLOW_ID_in_letDefintion1292;
		public static readonly BitSet FOLLOW_74_in_letDefintion1294;
		public static readonly BitSet FOLLOW_recordExpression_in_letDefintion1296;
		public static readonly BitSet FOLLOW_52_in_letDefintion1298;
		public static readonly BitSet FOLLOW_87_in_letDefintion1316;
		public static readonly BitSet FOLLOW_ID_in_letDefintion1318;
		public static readonly BitSet FOLLOW_47_in_letDefintion1319;
		public static readonly BitSet FOLLOW_expression_in_letDefintion1321;
		public static readonly BitSet FOLLOW_48_in_letDefintion1323;
		public static readonly BitSet FOLLOW_52_in_letDefintion1325;
		/// <summary>
		/// IfExpression takes an optional T__89 statement branch. Synpred68 repeats offsets 1376
		/// and 1380, so that branch is taken only when a trial parse of it succeeds, and a trailing
		/// T__89 binds to the nearest if.
		/// </summary>
		public static readonly BitSet FOLLOW_88_in_ifExpression1363;
		public static readonly BitSet FOLLOW_58_in_ifExpression1365;
		public static readonly BitSet FOLLOW_expression_in_ifExpression1367;
		public static readonly BitSet FOLLOW_59_in_ifExpression1369;
		public static readonly BitSet FOLLOW_statement_in_ifExpression1373;
		public static readonly BitSet FOLLOW_89_in_ifExpression1376;
		public static readonly BitSet FOLLOW_statement_in_ifExpression1380;
		/// <summary>
		/// WhileExpression matches T__90, T__58, an expression, then T__44 before its statement,
		/// per offset 1428.
		/// </summary>
		public static readonly BitSet FOLLOW_90_in_whileExpression1422;
		public static readonly BitSet FOLLOW_58_in_whileExpression1424;
		public static readonly BitSet FOLLOW_expression_in_whileExpression1426;
		public static readonly BitSet FOLLOW_44_in_whileExpression1428;
		public static readonly BitSet FOLLOW_statement_in_whileExpression1430;
		/// <summary>
		/// A record is T__47, expressions separated by T__86, then T__48.
		/// </summary>
		public static readonly BitSet FOLLOW_47_in_recordExpression1470;
		public static readonly BitSet FOLLOW_expression_in_recordExpression1472;
		public static readonly BitSet FOLLOW_86_in_recordExpression1475;
		public static readonly BitSet FOLLOW_expression_in_recordExpression1477;
		public static readonly BitSet FOLLOW_48_in_recordExpression1481;
		/// <summary>
		/// Definition matches an ID, an optional T__58 ID list T__59 of parameters, then T__74, an
		/// interleaveExpr and a closing T__52.
		/// </summary>
		public static readonly BitSet FOLLOW_ID_in_definition1516;
		public static readonly BitSet FOLLOW_58_in_definition1519;
		public static readonly BitSet FOLLOW_ID_in_definition1522;
		public static readonly BitSet FOLLOW_86_in_definition1525;
		public static readonly BitSet FOLLOW_ID_in_definition1527;
		public static readonly BitSet FOLLOW_59_in_definition1534;
		public static readonly BitSet FOLLOW_74_in_definition1538;
		public static readonly BitSet FOLLOW_interleaveExpr_in_definition1540;
		public static readonly BitSet FOLLOW_52_in_definition1542;
		/// <summary>
		/// InterleaveExpr chains externalChoiceExpr operands with T__91. Synpred73 and synpred74
		/// both reuse offsets 1597 and 1599, so the same repetition step is checked by trial parse
		/// at two decision points. A second form at 1637 takes T__91, paralDef items, T__92 and a
		/// nested interleaveExpr.
		/// </summary>
		public static readonly BitSet FOLLOW_externalChoiceExpr_in_interleaveExpr1585;
		public static readonly BitSet FOLLOW_91_in_interleaveExpr1597;
		public static readonly BitSet FOLLOW_externalChoiceExpr_in_interleaveExpr1599;
		public static readonly BitSet FOLLOW_91_in_interleaveExpr1637;
		public static readonly BitSet FOLLOW_paralDef_in_interleaveExpr1640;
		public static readonly BitSet FOLLOW_52_in_interleaveExpr1643;
		public static readonly BitSet FOLLOW_paralDef_in_interleaveExpr1645;
		public static readonly BitSet FOLLOW_92_in_interleaveExpr1651;
		public static readonly BitSet FOLLOW_interleaveExpr_in_interleaveExpr1653;
		/// <summary>
		/// PariDef-style ranges: paralDef has two forms, ID T__93 T__43 then two
		/// additiveExpressions. They are separated by T__86 at 1701 or by T__94 at 1735. Synpred78
		/// mirrors the T__86 form, so that form is tried first.
		/// </summary>
		public static readonly BitSet FOLLOW_ID_in_paralDef1692;
		public static readonly BitSet FOLLOW_93_in_paralDef1694;
		public static readonly BitSet FOLLOW_43_in_paralDef1696;
		public static readonly BitSet FOLLOW_additiveExpression_in_paralDef1698;
		public static readonly BitSet FOLLOW_86_in_paralDef1701;
		public static readonly BitSet FOLLOW_additiveExpression_in_paralDef1703;
		public static readonly BitSet FOLLOW_44_in_paralDef1708;
		public static readonly BitSet FOLLOW_ID_in_paralDef1725;
		public static readonly BitSet FOLLOW_93_in_paralDef1727;
		public static readonly BitSet FOLLOW_43_in_paralDef1729;
		public static readonly BitSet FOLLOW_additiveExpression_in_paralDef1733;
		public static readonly BitSet FOLLOW_94_in_paralDef1735;
		public static readonly BitSet FOLLOW_additiveExpression_in_paralDef1739;
		public static readonly BitSet FOLLOW_44_in_paralDef1742;
		/// <summary>
		/// ExternalChoiceExpr has the same structure as interleaveExpr, with T__60 as the operator.
		/// Its T__92 form recurses into interleaveExpr, so the two rules nest inside each other.
		/// </summary>
		public static readonly BitSet FOLLOW_sequentialExpr_in_externalChoiceExpr1796;
		public static readonly BitSet FOLLOW_60_in_externalChoiceExpr1808;
		public static readonly BitSet FOLLOW_sequentialExpr_in_externalChoiceExpr1810;
		public static readonly BitSet FOLLOW_60_in_externalChoiceExpr1847;
		public static readonly BitSet FOLLOW_paralDef_in_externalChoiceExpr1850;
		public static readonly BitSet FOLLOW_52_in_externalChoiceExpr1853;
		public static readonly BitSet FOLLOW_paralDef_in_externalChoiceExpr1855;
		public static readonly BitSet FOLLOW_92_in_externalChoiceExpr1861;
		public static readonly BitSet FOLLOW_interleaveExpr_in_externalChoiceExpr1863;
		/// <summary>
		/// SequentialExpr joins guardExpr items with T__52. GuardExpr is either a condition in
		/// T__47 and T__48 followed by assignmentExpr, or a bare assignmentExpr.
		/// </summary>
		public static readonly BitSet FOLLOW_guardExpr_in_sequentialExpr1901;
		public static readonly BitSet FOLLOW_52_in_sequentialExpr1904;
		public static readonly BitSet FOLLOW_guardExpr_in_sequentialExpr1907;
		public static readonly BitSet FOLLOW_47_in_guardExpr1932;
		public static readonly BitSet FOLLOW_conditionalOrExpression_in_guardExpr1934;
		public static readonly BitSet FOLLOW_48_in_guardExpr1936;
		public static readonly BitSet FOLLOW_assignmentExpr_in_guardExpr1938;
		public static readonly BitSet FOLLOW_assignmentExpr_in_guardExpr1953;
		/// <summary>
		/// AssignmentExpr's first form is T__58 assignment T__59 T__65 assignmentExpr, and
		/// synpred85 repeats offsets 1975 to 1983 to test it. T__65 followed by assignmentExpr
		/// recurs in every process rule below, so each event form continues into the next process.
		/// </summary>
		public static readonly BitSet FOLLOW_58_in_assignmentExpr1975;
		public static readonly BitSet FOLLOW_assignment_in_assignmentExpr1977;
		public static readonly BitSet FOLLOW_59_in_assignmentExpr1979;
		public static readonly BitSet FOLLOW_65_in_assignmentExpr1981;
		public static readonly BitSet FOLLOW_assignmentExpr_in_assignmentExpr1983;
		/// <summary>
		/// Each process rule's last set names the next rule as its fallback. The chain runs
		/// assignmentExpr, channelCommunicationExpr, serviceInvocationExpr, channelExpr,
		/// serviceInvokingExpr, caseExpr, ifExpr, then atom, so an input no earlier rule accepts
		/// reaches atom.
		/// </summary>
		public static readonly BitSet FOLLOW_channelCommunicationExpr_in_assignmentExpr1999;
		/// <summary>
		/// ChannelCommunicationExpr is ID T__58, three IDs separated by T__86, T__69 ID, T__59,
		/// then T__65 and assignmentExpr.
		/// </summary>
		public static readonly BitSet FOLLOW_ID_in_channelCommunicationExpr2023;
		public static readonly BitSet FOLLOW_58_in_channelCommunicationExpr2025;
		public static readonly BitSet FOLLOW_ID_in_channelCommunicationExpr2029;
		public static readonly BitSet FOLLOW_86_in_channelCommunicationExpr2031;
		public static readonly BitSet FOLLOW_ID_in_channelCommunicationExpr2035;
		public static readonly BitSet FOLLOW_86_in_channelCommunicationExpr2037;
		public static readonly BitSet FOLLOW_ID_in_channelCommunicationExpr2041;
		public static readonly BitSet FOLLOW_69_in_channelCommunicationExpr2045;
		public static readonly BitSet FOLLOW_ID_in_channelCommunicationExpr2049;
		public static readonly BitSet FOLLOW_59_in_channelCommunicationExpr2054;
		public static readonly BitSet FOLLOW_65_in_channelCommunicationExpr2056;
		public static readonly BitSet FOLLOW_assignmentExpr_in_channelCommunicationExpr2058;
		public static readonly BitSet FOLLOW_serviceInvocationExpr_in_channelCommunicationExpr2092;
		/// <summary>
		/// ServiceInvocationExpr is ID T__58 ID T__86 ID T__86, then T__43 expressions T__44, T__59
		/// and the T__65 continuation.
		/// </summary>
		public static readonly BitSet FOLLOW_ID_in_serviceInvocationExpr2116;
		public static readonly BitSet FOLLOW_58_in_serviceInvocationExpr2118;
		public static readonly BitSet FOLLOW_ID_in_serviceInvocationExpr2122;
		public static readonly BitSet FOLLOW_86_in_serviceInvocationExpr2124;
		public static readonly BitSet FOLLOW_ID_in_serviceInvocationExpr2128;
		public static readonly BitSet FOLLOW_86_in_serviceInvocationExpr2130;
		public static readonly BitSet FOLLOW_43_in_serviceInvocationExpr2132;
		public static readonly BitSet FOLLOW_conditionalOrExpression_in_serviceInvocationExpr2135;
		public static readonly BitSet FOLLOW_86_in_serviceInvocationExpr2138;
		public static readonly BitSet FOLLOW_conditionalOrExpression_in_serviceInvocationExpr2140;
		public static readonly BitSet FOLLOW_44_in_serviceInvocationExpr2147;
		public static readonly BitSet FOLLOW_59_in_serviceInvocationExpr2149;
		public static readonly BitSet FOLLOW_65_in_serviceInvocationExpr2152;
		public static readonly BitSet FOLLOW_assignmentExpr_in_serviceInvocationExpr2154;
		public static readonly BitSet FOLLOW_channelExpr_in_serviceInvocationExpr2179;
		/// <summary>
		/// ChannelExpr has two forms, ID T__62 ID T__69 expression and ID T__95 ID T__69 ID, each
		/// followed by T__65. Synpred92 and synpred94 repeat each form's offsets, and the two forms
		/// differ only at their second token.
		/// </summary>
		public static readonly BitSet FOLLOW_ID_in_channelExpr2204;
		public static readonly BitSet FOLLOW_62_in_channelExpr2206;
		public static readonly BitSet FOLLOW_ID_in_channelExpr2210;
		public static readonly BitSet FOLLOW_69_in_channelExpr2214;
		public static readonly BitSet FOLLOW_conditionalOrExpression_in_channelExpr2216;
		public static readonly BitSet FOLLOW_65_in_channelExpr2221;
		public static readonly BitSet FOLLOW_assignmentExpr_in_channelExpr2223;
		public static readonly BitSet FOLLOW_ID_in_channelExpr2247;
		public static readonly BitSet FOLLOW_95_in_channelExpr2249;
		public static readonly BitSet FOLLOW_ID_in_channelExpr2253;
		public static readonly BitSet FOLLOW_69_in_channelExpr2257;
		public static readonly BitSet FOLLOW_ID_in_channelExpr2261;
		public static readonly BitSet FOLLOW_65_in_channelExpr2265;
		public static readonly BitSet FOLLOW_assignmentExpr_in_channelExpr2267;
		public static readonly BitSet FOLLOW_serviceInvokingExpr_in_channelExpr2291;
		/// <summary>
		/// ServiceInvokingExpr likewise splits on T__62 at 2316 or T__95 at 2356, each followed by
		/// an ID list in T__43 and T__44 and then the T__65 continuation.
		/// </summary>
		public static readonly BitSet FOLLOW_ID_in_serviceInvokingExpr2314;
		public static readonly BitSet FOLLOW_62_in_serviceInvokingExpr2316;
		public static readonly BitSet FOLLOW_43_in_serviceInvokingExpr2318;
		public static readonly BitSet FOLLOW_ID_in_serviceInvokingExpr2321;
		public static readonly BitSet FOLLOW_86_in_serviceInvokingExpr2324;
		public static readonly BitSet FOLLOW_ID_in_serviceInvokingExpr2326;
		public static readonly BitSet FOLLOW_44_in_serviceInvokingExpr2331;
		public static readonly BitSet FOLLOW_65_in_serviceInvokingExpr2333;
		public static readonly BitSet FOLLOW_assignmentExpr_in_serviceInvokingExpr2335;
		public static readonly BitSet FOLLOW_ID_in_serviceInvokingExpr2354;
		public static readonly BitSet FOLLOW_95_in_serviceInvokingExpr2356;
		public static readonly BitSet FOLLOW_43_in_serviceInvokingExpr2358;
		public static readonly BitSet FOLLOW_ID_in_serviceInvokingExpr2361;
		public static readonly BitSet FOLLOW_86_in_serviceInvokingExpr2364;
		public static readonly BitSet FOLLOW_ID_in_serviceInvokingExpr2366;
		public static readonly BitSet FOLLOW_44_in_serviceInvokingExpr2371;
		public static readonly BitSet FOLLOW_65_in_serviceInvokingExpr2373;
		public static readonly BitSet FOLLOW_assignmentExpr_in_serviceInvokingExpr2375;
		public static readonly BitSet FOLLOW_caseExpr_in_serviceInvokingExpr2394;
		/// <summary>
		/// CaseExpr is T__96 and T__43, then caseCondition entries, each a condition, T__93 and an
		/// interleaveExpr, then T__97 T__93 with an interleaveExpr as the default, and T__44.
		/// </summary>
		public static readonly BitSet FOLLOW_96_in_caseExpr2418;
		public static readonly BitSet FOLLOW_43_in_caseExpr2429;
		public static readonly BitSet FOLLOW_caseCondition_in_caseExpr2434;
		public static readonly BitSet FOLLOW_97_in_caseExpr2440;
		public static readonly BitSet FOLLOW_93_in_caseExpr2442;
		public static readonly BitSet FOLLOW_interleaveExpr_in_caseExpr2446;
		public static readonly BitSet FOLLOW_44_in_caseExpr2454;
		public static readonly BitSet FOLLOW_ifExpr_in_caseExpr2484;
		public static readonly BitSet FOLLOW_conditionalOrExpression_in_caseCondition2497;
		public static readonly BitSet FOLLOW_93_in_caseCondition2499;
		public static readonly BitSet FOLLOW_interleaveExpr_in_caseCondition2501;
		/// <summary>
		/// IfExpr falls back to atom. Otherwise it is T__88 with a parenthesized condition and a
		/// braced interleaveExpr, plus an optional T__89 braced branch.
		/// </summary>
		public static readonly BitSet FOLLOW_atom_in_ifExpr2534;
		public static readonly BitSet FOLLOW_88_in_ifExpr2541;
		public static readonly BitSet FOLLOW_58_in_ifExpr2543;
		public static readonly BitSet FOLLOW_conditionalOrExpression_in_ifExpr2545;
		public static readonly BitSet FOLLOW_59_in_ifExpr2547;
		public static readonly BitSet FOLLOW_43_in_ifExpr2549;
		public static readonly BitSet FOLLOW_interleaveExpr_in_ifExpr2553;
		public static readonly BitSet FOLLOW_44_in_ifExpr2556;
		public static readonly BitSet FOLLOW_89_in_ifExpr2559;
		public static readonly BitSet FOLLOW_43_in_ifExpr2561;
		public static readonly BitSet FOLLOW_interleaveExpr_in_ifExpr2565;
		public static readonly BitSet FOLLOW_44_in_ifExpr2567;
		/// <summary>
		/// Atom is ID with an optional T__58 expression list T__59, T__98 T__58 T__59, T__99 T__58
		/// T__59, or a parenthesized interleaveExpr. Synpred106 at offsets 2604 to 2620 tests the
		/// argument list before it is consumed.
		/// </summary>
		public static readonly BitSet FOLLOW_ID_in_atom2600;
		public static readonly BitSet FOLLOW_58_in_atom2604;
		public static readonly BitSet FOLLOW_expression_in_atom2607;
		public static readonly BitSet FOLLOW_86_in_atom2610;
		public static readonly BitSet FOLLOW_expression_in_atom2612;
		public static readonly BitSet FOLLOW_59_in_atom2620;
		public static readonly BitSet FOLLOW_98_in_atom2640;
		public static readonly BitSet FOLLOW_58_in_atom2643;
		public static readonly BitSet FOLLOW_59_in_atom2646;
		public static readonly BitSet FOLLOW_99_in_atom2655;
		public static readonly BitSet FOLLOW_58_in_atom2658;
		public static readonly BitSet FOLLOW_59_in_atom2661;
		public static readonly BitSet FOLLOW_58_in_atom2670;
		public static readonly BitSet FOLLOW_interleaveExpr_in_atom2672;
		public static readonly BitSet FOLLOW_59_in_atom2674;
		/// <summary>
		/// Trial-parse sets repeat the offsets of the rule alternative they test. When a synpredN
		/// set changes, the matching rule set must change with it, or the trial and the real parse
		/// will accept different inputs.
		/// </summary>
		public static readonly BitSet FOLLOW_49_in_synpred12_WSTree424;
		public static readonly BitSet FOLLOW_50_in_synpred12_WSTree426;
		public static readonly BitSet FOLLOW_ID_in_synpred12_WSTree428;
		public static readonly BitSet FOLLOW_51_in_synpred12_WSTree432;
		public static readonly BitSet FOLLOW_INT_in_synpred12_WSTree435;
		public static readonly BitSet FOLLOW_52_in_synpred12_WSTree437;
		public static readonly BitSet FOLLOW_49_in_synpred14_WSTree455;
		public static readonly BitSet FOLLOW_50_in_synpred14_WSTree457;
		public static readonly BitSet FOLLOW_ID_in_synpred14_WSTree459;
		public static readonly BitSet FOLLOW_set_in_synpred14_WSTree465;
		public static readonly BitSet FOLLOW_52_in_synpred14_WSTree473;
		/// <summary>
		/// Synpred40 needs only one set, because it tests whether a full conditionalOrExpression
		/// stands alone as expression.
		/// </summary>
		public static readonly BitSet FOLLOW_conditionalOrExpression_in_synpred40_WSTree823;
		public static readonly BitSet FOLLOW_89_in_synpred68_WSTree1376;
		public static readonly BitSet FOLLOW_statement_in_synpred68_WSTree1380;
		public static readonly BitSet FOLLOW_91_in_synpred73_WSTree1597;
		public static readonly BitSet FOLLOW_externalChoiceExpr_in_synpred73_WSTree1599;
		public static readonly BitSet FOLLOW_91_in_synpred74_WSTree1597;
		public static readonly BitSet FOLLOW_externalChoiceExpr_in_synpred74_WSTree1599;
		/// <summary>
		/// Synpred78 carries the whole T__86 form of paralDef, from ID at 1692 to T__44 at 1708.
		/// </summary>
		public static readonly BitSet FOLLOW_ID_in_synpred78_WSTree1692;
		public static readonly BitSet FOLLOW_93_in_synpred78_WSTree1694;
		public static readonly BitSet FOLLOW_43_in_synpred78_WSTree1696;
		public static readonly BitSet FOLLOW_additiveExpression_in_synpred78_WSTree1698;
		public static readonly BitSet FOLLOW_86_in_synpred78_WSTree1701;
		public static readonly BitSet FOLLOW_additiveExpression_in_synpred78_WSTree1703;
		public static readonly BitSet FOLLOW_44_in_synpred78_WSTree1708;
		public static readonly BitSet FOLLOW_58_in_synpred85_WSTree1975;
		public static readonly BitSet FOLLOW_assignment_in_synpred85_WSTree1977;
		public static readonly BitSet FOLLOW_59_in_synpred85_WSTree1979;
		public static readonly BitSet FOLLOW_65_in_synpred85_WSTree1981;
		public static readonly BitSet FOLLOW_assignmentExpr_in_synpred85_WSTree1983;
		public static readonly BitSet FOLLOW_ID_in_synpred92_WSTree2204;
		public static readonly BitSet FOLLOW_62_in_synpred92_WSTree2206;
		public static readonly BitSet FOLLOW_ID_in_synpred92_WSTree2210;
		public static readonly BitSet FOLLOW_69_in_synpred92_WSTree2214;
		public static readonly BitSet FOLLOW_conditionalOrExpression_in_synpred92_WSTree2216;
		public static readonly BitSet FOLLOW_65_in_synpred92_WSTree2221;
		public static readonly BitSet FOLLOW_assignmentExpr_in_synpred92_WSTree2223;
		public static readonly BitSet FOLLOW_ID_in_synpred94_WSTree2247;
		public static readonly BitSet FOLLOW_95_in_synpred94_WSTree2249;
		public static readonly BitSet FOLLOW_ID_in_synpred94_WSTree2253;
		public static readonly BitSet FOLLOW_69_in_synpred94_WSTree2257;
		public static readonly BitSet FOLLOW_ID_in_synpred94_WSTree2261;
		public static readonly BitSet FOLLOW_65_in_synpred94_WSTree2265;
		public static readonly BitSet FOLLOW_assignmentExpr_in_synpred94_WSTree2267;
		/// <summary>
		/// Synpred106 is the last trial parse and covers atom's argument list, from T__58 at 2604
		/// to T__59 at 2620.
		/// </summary>
		public static readonly BitSet FOLLOW_58_in_synpred106_WSTree2604;
		public static readonly BitSet FOLLOW_expression_in_synpred106_WSTree2607;
		public static readonly BitSet FOLLOW_86_in_synpred106_WSTree2610;
		public static readonly BitSet FOLLOW_expression_in_synpred106_WSTree2612;
		public static readonly BitSet FOLLOW_59_in_synpred106_WSTree2620;
		#endregion
	}
	
	 
	 
}
