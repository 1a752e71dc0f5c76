/*
 * Fills, once, the shared lookup tables that the CSPTreeWalker tree parser reads while walking a
 * CSP syntax tree: the token-name table, the packed state tables of two prediction DFAs, and one
 * follow bit set for each element matched inside a rule. The work happens in a static constructor,
 * so every walker instance shares the same tables and none are rebuilt per parse. For each DFA,
 * the transition strings are assigned first and then unpacked, together with its min, max, accept
 * and special tables, through the Antlr DFA helpers. In the ANTLR runtime, follow sets like these
 * are what a parser passes when it matches a token or enters a rule, for error reporting and
 * recovery. The sets are grouped by rule, from specification down through assertions, definitions,
 * expressions and process expressions to events.
 */
namespace  OBLAVIK.ModelChecking.CSP 
{
	using System;
	using Antlr.Runtime;
	using IList 		= System.Collections.IList;
	using ArrayList 	= System.Collections.ArrayList;
	using Stack 		= Antlr.Runtime.Collections.StackList;

	using IDictionary	= System.Collections.IDictionary;
	using Hashtable 	= System.Collections.Hashtable;
	using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions.ExpressionInterface;
using OBLAVIK.Common.Classes.Expressions.ExpressionReal;
using OBLAVIK.Common.Classes.CSharpInterface;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.Expressions.CSP;
using OBLAVIK.Common.Classes.SemanticModel;

	using Antlr.Runtime.Tree;
	using ITree = Antlr.Runtime.Tree.ITree;

	using Array = System.Array;
	public partial class CSPTreeWalker : TreeParser
	{
		/// <summary>
		/// Runs once, before the first instance is created or any static member is used. The order
		/// of steps inside matters: each *_transitionS array is filled before
		/// UnpackEncodedStringArray reads it, because before that assignment the field would still
		/// be null. The *_minS, *_maxS, *_acceptS and *_specialS fields must already hold their
		/// packed strings when this body runs. If they are set by field initializers, C# runs those
		/// initializers before the static constructor body.
		/// </summary>
		static CSPTreeWalker()
		{
			// The array index is the token type. Index 42 is ID and 44 is INT, while quoted
			// entries are literal keywords and operators; for example, 48 is 'channel' and 113 is
			// 'empty'. Indices 0 to 3 are the runtime's reserved invalid, end-of-rule, DOWN and UP
			// entries, which a tree parser uses to walk a tree as a flat node stream. Inserting or
			// reordering entries would shift every later type and make the numbered FOLLOW names
			// below point at the wrong tokens.
			tokenNames = new string[] {
				"<invalid>", "<EOR>", "<DOWN>", "<UP>", "CHANNEL_NODE", "DEFINITION_REF_NODE", "BLOCK_NODE", "LET_NODE", "VAR_NODE", "CALL_NODE", "LET_ARRAY_NODE", "APPLICATION_NODE", "RECORD_NODE", "DEFINITION_NODE", "IF_PROCESS_NODE", "CASE_PROCESS_NODE", "CASE_PROCESS_CONDITION_NODE", "INTERLEAVE_NODE", "PARALLEL_NODE", "INTERNAL_CHOICE_NODE", "EXTERNAL_CHOICE_NODE", "EVENT_NAME_NODE", "EVENT_WL_NODE", "EVENT_SL_NODE", "EVENT_WF_NODE", "EVENT_SF_NODE", "EVENT_PLAIN_NODE", "CHANNEL_IN_NODE", "CHANNEL_OUT_NODE", "GUARD_NODE", "PARADEF_NODE", "PARADEF1_NODE", "PARADEF2_NODE", "EVENT_NODE", "ATOM_NODE", "ASSIGNMENT_NODE", "DEFINE_NODE", "DEFINE_CONSTANT_NODE", "HIDING_ALPHA_NODE", "SELECTING_NODE", "UNARY_NODE", "ALPHABET_NOTE", "ID", "STRING", "INT", "WS", "COMMENT", "LINE_COMMENT", "'channel'", "';'", "'#'", "'assert'", "'|='", "'('", "')'", "'[]'", "'<>'", "'!'", "'&&'", "'||'", "'->'", "'<->'", "'/\\'", "'\\/'", "'.'", "'deadlockfree'", "'reaches'", "'refines'", "'<F>'", "'<FD>'", "'equals'", "','", "'alphabet'", "'{'", "'}'", "'define'", "'-'", "'true'", "'false'", "'='", "'=='", "'!='", "'<'", "'>'", "'<='", "'>='", "'+'", "'*'", "'/'", "'%'", "'['", "']'", "'call'", "'var'", "'if'", "'else'", "'while'", "'|||'", "'@'", "':'", "'..'", "'|>'", "'\\'", "'wl'", "'sl'", "'sf'", "'wf'", "'?'", "'case'", "'default'", "'Skip'", "'Stop'", "'/\\\\'", "'empty'"
			};

			// Packed transition rows for prediction decision 5, one string per DFA state; an empty
			// string gives a state with no outgoing edges. In the ANTLR DFA, the row of a state is
			// indexed by the current input symbol minus that state's min value.
			DFA5_transitionS = new string[] {
				"\x08\x03\x01\uFFFF\x0D\x03\x01\x04\x01\uFFFF\x01\x02\x01\uFFFF"+
				"\x01\x01",
				"\x01\x05\x01\x06\x18\uFFFF\x01\x07",
				"\x01\x05\x01\x06\x15\uFFFF\x01\x03\x0E\x09",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				""
			};
			// The end-of-token and end-of-file tables are unpacked from inline literals, while the
			// four tables below read packed string fields of this class.
			DFA5_eot = DFA.UnpackEncodedString("\x0C\uFFFF");
			DFA5_eof = DFA.UnpackEncodedString("\x0C\uFFFF");
			// Min and max are unpacked to characters rather than shorts, because prediction checks
			// whether the current symbol lies in a state's min..max range before it indexes that
			// state's transition row.
			DFA5_min = DFA.UnpackEncodedStringToUnsignedChars(DFA5_minS);
			DFA5_max = DFA.UnpackEncodedStringToUnsignedChars(DFA5_maxS);
			DFA5_accept = DFA.UnpackEncodedString(DFA5_acceptS);
			DFA5_special = DFA.UnpackEncodedString(DFA5_specialS);
			// Unpacks each row on its own, so the number of states in the result follows the
			// number of strings in DFA5_transitionS.
			DFA5_transition = DFA.UnpackEncodedStringArray(DFA5_transitionS);

			// Same layout for decision 37, with more states. Several rows here are identical
			// strings, so those states unpack to identical transition rows, and empty strings
			// again mark states without edges.
			DFA37_transitionS = new string[] {
				"\x08\x0B\x01\uFFFF\x0D\x0B\x01\uFFFF\x01\x08\x01\uFFFF\x01"+
				"\x0A\x01\x0C\x01\uFFFF\x01\x09",
				"\x01\x0D\x01\x0E\x01\x0F\x01\x10\x01\x11\x01\x12\x01\x13\x01"+
				"\x14\x01\x16\x01\x17\x01\x18\x13\uFFFF\x01\x0D\x01\x0E\x01\x0F"+
				"\x01\x10\x01\x11\x01\x12\x01\x13\x01\x14\x01\x16\x01\x17\x01\x18",
				"\x01\x0D\x01\x0E\x01\x0F\x01\x10\x01\x11\x01\x12\x01\x13\x01"+
				"\x14\x01\x16\x01\x17\x01\x18\x13\uFFFF\x01\x0D\x01\x0E\x01\x0F"+
				"\x01\x10\x01\x11\x01\x12\x01\x13\x01\x14\x01\x16\x01\x17\x01\x18",
				"\x01\x16",
				"\x01\x0D\x01\x0E\x01\x0F\x01\x10\x01\x11\x01\x12\x01\x13\x01"+
				"\x14\x01\x16\x01\x17\x01\x18\x13\uFFFF\x01\x0D\x01\x0E\x01\x0F"+
				"\x01\x10\x01\x11\x01\x12\x01\x13\x01\x14\x01\x16\x01\x17\x01\x18",
				"\x01\x0D\x01\x0E\x01\x0F\x01\x10\x01\x11\x01\x12\x01\x13\x01"+
				"\x14\x01\x16\x01\x17\x01\x18\x13\uFFFF\x01\x0D\x01\x0E\x01\x0F"+
				"\x01\x10\x01\x11\x01\x12\x01\x13\x01\x14\x01\x16\x01\x17\x01\x18",
				"\x01\x0D\x01\x0E\x01\x0F\x01\x10\x01\x11\x01\x12\x01\x13\x01"+
				"\x14\x01\x16\x01\x17\x01\x18\x13\uFFFF\x01\x0D\x01\x0E\x01\x0F"+
				"\x01\x10\x01\x11\x01\x12\x01\x13\x01\x14\x01\x16\x01\x17\x01\x18",
				"\x01\x0D\x01\x0E\x01\x0F\x01\x10\x01\x11\x01\x12\x01\x13\x01"+
				"\x14\x01\x16\x01\x17\x01\x18\x13\uFFFF\x01\x0D\x01\x0E\x01\x0F"+
				"\x01\x10\x01\x11\x01\x12\x01\x13\x01\x14\x01\x16\x01\x17\x01\x18",
				"\x01\x0D\x01\x0E\x01\x0F\x01\x10\x01\x11\x01\x12\x01\x13\x01"+
				"\x14\x01\x16\x01\x17\x01\x18\x13\uFFFF\x01\x0D\x01\x0E\x01\x0F"+
				"\x01\x10\x01\x11\x01\x12\x01\x13\x01\x14\x01\x16\x01\x17\x01\x18",
				"",
				"",
				"",
				"\x08\x05\x01\uFFFF\x0D\x05\x01\uFFFF\x01\x05\x01\uFFFF\x01"+
				"\x05\x01\x06\x01\uFFFF\x01\x05\x01\x03\x01\x05\x01\x04",
				"",
				"",
				"\x08\x07\x01\uFFFF\x0A\x07\x0C\uFFFF\x01\x07\x01\x0C\x01\x07"+
				"\x01\uFFFF\x01\x07\x01\x0F\x01\uFFFF\x01\x07\x01\uFFFF\x01\x07"+
				"\x01\x15\x01\uFFFF\x01\x07",
				"\x08\x06\x01\uFFFF\x0D\x06\x01\uFFFF\x01\x05\x01\uFFFF\x01"+
				"\x06\x01\x06\x01\uFFFF\x01\x06\x01\x01\x01\x06\x01\x02",
				"\x08\x07\x01\uFFFF\x0D\x07\x01\uFFFF\x01\x05\x01\uFFFF\x01"+
				"\x07\x01\x0A\x01\uFFFF\x01\x07\x01\x08\x01\x07\x01\x09",
				"\x08\x07\x01\uFFFF\x0D\x07\x01\uFFFF\x01\x05\x01\uFFFF\x01"+
				"\x07\x01\x0B\x01\uFFFF\x01\x07\x01\x11\x01\x07\x01\x14",
				"\x08\x07\x01\uFFFF\x0D\x07\x01\uFFFF\x01\x05\x01\uFFFF\x01"+
				"\x07\x01\x0B\x01\uFFFF\x01\x07\x01\x12\x01\x07\x01\x15",
				"\x08\x07\x01\uFFFF\x0D\x07\x01\uFFFF\x01\x05\x01\uFFFF\x01"+
				"\x07\x01\x0B\x01\uFFFF\x01\x07\x01\x0D\x01\x07\x01\x10",
				"\x08\x07\x01\uFFFF\x0D\x07\x01\uFFFF\x01\x05\x01\uFFFF\x01"+
				"\x07\x01\x0B\x01\uFFFF\x01\x07\x01\x0E\x01\x07\x01\x11",
				"\x08\x07\x01\uFFFF\x0D\x07\x01\uFFFF\x01\x05",
				"\x08\x07\x01\uFFFF\x0D\x07\x01\uFFFF\x01\x05\x01\uFFFF\x01"+
				"\x07\x01\x0B\x01\x16",
				"\x08\x07\x01\uFFFF\x0D\x07\x01\uFFFF\x01\x05"
			};
			// The same seven tables are unpacked for decision 37 in the same order. Each table
			// must come from its own DFA37 field, so that state numbers line up across the tables.
			DFA37_eot = DFA.UnpackEncodedString("\x19\uFFFF");
			DFA37_eof = DFA.UnpackEncodedString("\x19\uFFFF");
			// As for DFA5, min and max stay character ranges per state, and the other tables are
			// unpacked as short arrays.
			DFA37_min = DFA.UnpackEncodedStringToUnsignedChars(DFA37_minS);
			DFA37_max = DFA.UnpackEncodedStringToUnsignedChars(DFA37_maxS);
			DFA37_accept = DFA.UnpackEncodedString(DFA37_acceptS);
			DFA37_special = DFA.UnpackEncodedString(DFA37_specialS);
			// Must follow the filling of DFA37_transitionS above; done earlier, the field would
			// still be null.
			DFA37_transition = DFA.UnpackEncodedStringArray(DFA37_transitionS);

			#region Follow sets
			// Each BitSet is built from ulong words, where bit n marks token type n. The first
			// word covers types 0 to 63 and the optional second word covers 64 to 127, so type 70
			// ('equals') would be bit 6 of the second word. Names read
			// FOLLOW_<element>_in_<rule><n>, where the element is a rule, a token name, a literal
			// token type from tokenNames, or 'set'. Each set lists what may come right after that
			// element inside that rule.
			FOLLOW_specBody_in_specification93 = new BitSet(new ulong[]{0x0009023000002482UL});
			// The six specBody alternatives (letDefintion, definition, assertion, alphabet,
			// define, channel) share one set value.
			FOLLOW_letDefintion_in_specBody107 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_definition_in_specBody112 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_assertion_in_specBody118 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_alphabet_in_specBody124 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_define_in_specBody129 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_channel_in_specBody134 = new BitSet(new ulong[]{0x0000000000000002UL});
			// alphabet is an ALPHABET_NOTE root whose children are an ID followed by eventName
			// elements, and each position has its own entry.
			FOLLOW_ALPHABET_NOTE_in_alphabet158 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_alphabet160 = new BitSet(new ulong[]{0x0000000000200000UL});
			FOLLOW_eventName_in_alphabet165 = new BitSet(new ulong[]{0x0000000000200008UL});
			// 48 is 'channel': the rule matches that token, then an ID, then an expression, in
			// this order.
			FOLLOW_48_in_channel201 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_channel203 = new BitSet(new ulong[]{0x0E00110800000300UL,0x0002000003FF7000UL});
			FOLLOW_expression_in_channel207 = new BitSet(new ulong[]{0x0000000000000008UL});
			// 51 is 'assert' and 52 is '|='. After the first definitionRef, the later literal
			// types mark the assertion forms: 65 'deadlockfree', 66 'reaches' followed by an ID,
			// 70 'equals' and 67 'refines', where 68 '<F>' or 69 '<FD>' may come before the second
			// definitionRef.
			FOLLOW_51_in_assertion237 = new BitSet(new ulong[]{0x0000000000000020UL});
			FOLLOW_definitionRef_in_assertion243 = new BitSet(new ulong[]{0x0010000000000000UL,0x000000000000004EUL});
			FOLLOW_52_in_assertion256 = new BitSet(new ulong[]{0xBFE01C0000000000UL,0x0001000000000001UL});
			// 'set' marks a token-set match: one token out of several accepted at that position,
			// instead of a single type.
			FOLLOW_set_in_assertion264 = new BitSet(new ulong[]{0xBFE01C0000000002UL,0x0001000000000001UL});
			FOLLOW_65_in_assertion379 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_66_in_assertion405 = new BitSet(new ulong[]{0x0000040000000000UL});
			FOLLOW_ID_in_assertion410 = new BitSet(new ulong[]{0x0000000000000002UL});
			// 'equals' and 'refines' each appear in three forms (plain, with '<F>', with '<FD>').
			// Each form gets its own entry per element even where the values repeat, since the
			// numeric suffix ties an entry to one position in the rule.
			FOLLOW_70_in_assertion435 = new BitSet(new ulong[]{0x0000000000000020UL});
			FOLLOW_definitionRef_in_assertion440 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_70_in_assertion461 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000010UL});
			FOLLOW_68_in_assertion463 = new BitSet(new ulong[]{0x0000000000000020UL});
			FOLLOW_definitionRef_in_assertion468 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_70_in_assertion490 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000020UL});
			FOLLOW_69_in_assertion492 = new BitSet(new ulong[]{0x0000000000000020UL});
			FOLLOW_definitionRef_in_assertion497 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_67_in_assertion519 = new BitSet(new ulong[]{0x0000000000000020UL});
			FOLLOW_definitionRef_in_assertion524 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_67_in_assertion546 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000010UL});
			FOLLOW_68_in_assertion548 = new BitSet(new ulong[]{0x0000000000000020UL});
			FOLLOW_definitionRef_in_assertion553 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_67_in_assertion575 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000020UL});
			FOLLOW_69_in_assertion577 = new BitSet(new ulong[]{0x0000000000000020UL});
			FOLLOW_definitionRef_in_assertion582 = new BitSet(new ulong[]{0x0000000000000002UL});
			// definitionRef is a DEFINITION_REF_NODE root with an ID and then expression elements.
			// The same set value appears after the ID and after each expression, which fits a
			// repeated argument list.
			FOLLOW_DEFINITION_REF_NODE_in_definitionRef640 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_definitionRef642 = new BitSet(new ulong[]{0x0E00110800000308UL,0x0002000003FF7000UL});
			FOLLOW_expression_in_definitionRef650 = new BitSet(new ulong[]{0x0E00110800000308UL,0x0002000003FF7000UL});
			// define has three shapes. The first is a DEFINE_CONSTANT_NODE with an ID, an INT and
			// then a 76 ('-') element. The second is a DEFINE_CONSTANT_NODE with an ID and a token
			// set. The third is a DEFINE_NODE with an ID and a conditionalOrExpression.
			FOLLOW_DEFINE_CONSTANT_NODE_in_define695 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_define697 = new BitSet(new ulong[]{0x0000100000000000UL});
			FOLLOW_INT_in_define699 = new BitSet(new ulong[]{0x0000000000000008UL,0x0000000000001000UL});
			FOLLOW_76_in_define704 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_DEFINE_CONSTANT_NODE_in_define716 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_define720 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000006000UL});
			FOLLOW_set_in_define724 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_DEFINE_NODE_in_define740 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_define742 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_define746 = new BitSet(new ulong[]{0x0000000000000008UL});
			// A BLOCK_NODE holds statement children, and statement picks block, ifExpression,
			// whileExpression or expression. Because block and statement refer to each other,
			// blocks can nest to any depth.
			FOLLOW_BLOCK_NODE_in_block775 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_statement_in_block780 = new BitSet(new ulong[]{0x0E00110800000348UL,0x0002000143FF7000UL});
			FOLLOW_block_in_statement814 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_ifExpression_in_statement854 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_whileExpression_in_statement870 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_expression_in_statement887 = new BitSet(new ulong[]{0x0000000000000002UL});
			// expression is either a plain conditionalOrExpression or an ASSIGNMENT_NODE holding a
			// conditionalOrExpression and a nested expression. Since the right child is itself an
			// expression, chained assignments nest to the right.
			FOLLOW_conditionalOrExpression_in_expression930 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_ASSIGNMENT_NODE_in_expression939 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_expression943 = new BitSet(new ulong[]{0x0E00110800000300UL,0x0002000003FF7000UL});
			FOLLOW_expression_in_expression948 = new BitSet(new ulong[]{0x0000000000000008UL});
			// Each binary operator is a root token with two conditionalOrExpression children: 59
			// '||', 58 '&&', 80 '==', 81 '!=', 82 '<', 83 '>', 84 '<=', 85 '>=', 86 '+', 76 '-',
			// 87 '*', 88 '/' and 89 '%'. All left operands share one set value and all right
			// operands share another, so a new operator would take a pair with those same values.
			FOLLOW_59_in_conditionalOrExpression981 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression985 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression990 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_58_in_conditionalOrExpression1000 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1004 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1009 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_80_in_conditionalOrExpression1019 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1023 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1028 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_81_in_conditionalOrExpression1039 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1043 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1048 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_82_in_conditionalOrExpression1061 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1065 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1070 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_83_in_conditionalOrExpression1084 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1088 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1093 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_84_in_conditionalOrExpression1108 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1112 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1117 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_85_in_conditionalOrExpression1131 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1135 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1140 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_86_in_conditionalOrExpression1156 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1160 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1165 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_76_in_conditionalOrExpression1179 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1183 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1188 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_87_in_conditionalOrExpression1204 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1208 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1213 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_88_in_conditionalOrExpression1227 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1231 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1236 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_89_in_conditionalOrExpression1253 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1257 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1262 = new BitSet(new ulong[]{0x0000000000000008UL});
			// The one-child forms are UNARY_NODE, 57 '!' and 113 'empty'; each is followed by a
			// single conditionalOrExpression.
			FOLLOW_UNARY_NODE_in_conditionalOrExpression1280 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1284 = new BitSet(new ulong[]{0x0000000000000008UL});
			// VAR_NODE holds an ID and then a conditionalOrExpression, and each of the two
			// positions has its own entry.
			FOLLOW_VAR_NODE_in_conditionalOrExpression1294 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_conditionalOrExpression1296 = new BitSet(new ulong[]{0x0E00110000000308UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1300 = new BitSet(new ulong[]{0x0000000000000008UL});
			// The leaf literals INT, 77 'true' and 78 'false' have no children, and their three
			// sets share one value.
			FOLLOW_INT_in_conditionalOrExpression1311 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_77_in_conditionalOrExpression1319 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_78_in_conditionalOrExpression1327 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_57_in_conditionalOrExpression1336 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1340 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_113_in_conditionalOrExpression1350 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1354 = new BitSet(new ulong[]{0x0000000000000008UL});
			// CALL_NODE carries an ID and then conditionalOrExpression arguments. The first
			// argument and the ones after it have separate entries with different values.
			FOLLOW_CALL_NODE_in_conditionalOrExpression1364 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_conditionalOrExpression1366 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1370 = new BitSet(new ulong[]{0x0E00110000000308UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_conditionalOrExpression1376 = new BitSet(new ulong[]{0x0000000000000008UL});
			// LET_NODE holds an ID and then either an expression or a recordExpression.
			// LET_ARRAY_NODE holds an ID and an expression.
			FOLLOW_LET_NODE_in_letDefintion1406 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_letDefintion1408 = new BitSet(new ulong[]{0x0E00110800001308UL,0x0002000003FF7000UL});
			FOLLOW_expression_in_letDefintion1413 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_recordExpression_in_letDefintion1420 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_LET_ARRAY_NODE_in_letDefintion1435 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_letDefintion1437 = new BitSet(new ulong[]{0x0E00110800000300UL,0x0002000003FF7000UL});
			FOLLOW_expression_in_letDefintion1441 = new BitSet(new ulong[]{0x0000000000000008UL});
			// 94 is 'if': a condition expression, then a statement, then a second statement
			// position.
			FOLLOW_94_in_ifExpression1490 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_expression_in_ifExpression1494 = new BitSet(new ulong[]{0x0E00110800000348UL,0x0002000143FF7000UL});
			FOLLOW_statement_in_ifExpression1500 = new BitSet(new ulong[]{0x0E00110800000348UL,0x0002000143FF7000UL});
			FOLLOW_statement_in_ifExpression1505 = new BitSet(new ulong[]{0x0000000000000008UL});
			// 96 is 'while': a condition expression and one statement body.
			FOLLOW_96_in_whileExpression1542 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_expression_in_whileExpression1546 = new BitSet(new ulong[]{0x0E00110800000348UL,0x0002000143FF7000UL});
			FOLLOW_statement_in_whileExpression1551 = new BitSet(new ulong[]{0x0000000000000008UL});
			// RECORD_NODE takes expression children, and one set covers each of them.
			FOLLOW_RECORD_NODE_in_recordExpression1604 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_expression_in_recordExpression1609 = new BitSet(new ulong[]{0x0E00110800000308UL,0x0002000003FF7000UL});
			// DEFINITION_NODE has an ID, further ID elements and a processExpr body, and both ID
			// positions share one set value.
			FOLLOW_DEFINITION_NODE_in_definition1647 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_definition1651 = new BitSet(new ulong[]{0x098204C6381EC000UL,0x0000C02200000000UL});
			FOLLOW_ID_in_definition1656 = new BitSet(new ulong[]{0x098204C6381EC000UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_definition1663 = new BitSet(new ulong[]{0x0000000000000008UL});
			// processExpr alternatives are root tokens with their operands. CASE_PROCESS_NODE
			// takes caseExprCondition children and then a processExpr.
			FOLLOW_CASE_PROCESS_NODE_in_processExpr1698 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_caseExprCondition_in_processExpr1701 = new BitSet(new ulong[]{0x098204C6381FC008UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_processExpr1708 = new BitSet(new ulong[]{0x0000000000000008UL});
			// 97 '|||' takes a list of processExpr children. INTERLEAVE_NODE comes in two forms:
			// paralDef elements then a processExpr, or paralDef2 then a processExpr.
			FOLLOW_97_in_processExpr1720 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_processExpr_in_processExpr1725 = new BitSet(new ulong[]{0x098204C6381EC008UL,0x0000C02200000000UL});
			FOLLOW_INTERLEAVE_NODE_in_processExpr1742 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_paralDef_in_processExpr1747 = new BitSet(new ulong[]{0x098204C6F81EC000UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_processExpr1758 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_INTERLEAVE_NODE_in_processExpr1769 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_paralDef2_in_processExpr1773 = new BitSet(new ulong[]{0x098204C6381EC000UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_processExpr1778 = new BitSet(new ulong[]{0x0000000000000008UL});
			// 59 '||' reuses the '|||' list layout, with the same operand set value.
			FOLLOW_59_in_processExpr1790 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_processExpr_in_processExpr1795 = new BitSet(new ulong[]{0x098204C6381EC008UL,0x0000C02200000000UL});
			// PARALLEL_NODE, INTERNAL_CHOICE_NODE and EXTERNAL_CHOICE_NODE pair paralDef elements
			// with a processExpr. 56 '<>' and 55 '[]' take processExpr lists the same way as
			// '|||'.
			FOLLOW_PARALLEL_NODE_in_processExpr1816 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_paralDef_in_processExpr1821 = new BitSet(new ulong[]{0x098204C6F81EC000UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_processExpr1832 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_56_in_processExpr1845 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_processExpr_in_processExpr1850 = new BitSet(new ulong[]{0x098204C6381EC008UL,0x0000C02200000000UL});
			FOLLOW_INTERNAL_CHOICE_NODE_in_processExpr1868 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_paralDef_in_processExpr1873 = new BitSet(new ulong[]{0x098204C6F81EC000UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_processExpr1884 = new BitSet(new ulong[]{0x0000000000000008UL});
			// IF_PROCESS_NODE takes a conditionalOrExpression condition and then up to three
			// processExpr positions, each with its own entry.
			FOLLOW_IF_PROCESS_NODE_in_processExpr1897 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_processExpr1901 = new BitSet(new ulong[]{0x098204C6381EC000UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_processExpr1906 = new BitSet(new ulong[]{0x098204C6381EC008UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_processExpr1913 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_55_in_processExpr1929 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_processExpr_in_processExpr1934 = new BitSet(new ulong[]{0x098204C6381EC008UL,0x0000C02200000000UL});
			FOLLOW_EXTERNAL_CHOICE_NODE_in_processExpr1952 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_paralDef_in_processExpr1957 = new BitSet(new ulong[]{0x098204C6F81EC000UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_processExpr1968 = new BitSet(new ulong[]{0x0000000000000008UL});
			// 101 '|>' and 49 ';' each take two processExpr elements, and the two positions have
			// separate entries.
			FOLLOW_101_in_processExpr1978 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_processExpr_in_processExpr1982 = new BitSet(new ulong[]{0x098204C6381EC000UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_processExpr1988 = new BitSet(new ulong[]{0x0000000000000008UL});
			// HIDING_ALPHA_NODE and SELECTING_NODE both take a processExpr followed by eventName
			// elements.
			FOLLOW_HIDING_ALPHA_NODE_in_processExpr1998 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_processExpr_in_processExpr2002 = new BitSet(new ulong[]{0x0000000000200000UL});
			FOLLOW_eventName_in_processExpr2008 = new BitSet(new ulong[]{0x0000000000200008UL});
			FOLLOW_SELECTING_NODE_in_processExpr2022 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_processExpr_in_processExpr2026 = new BitSet(new ulong[]{0x0000000000200000UL});
			FOLLOW_eventName_in_processExpr2032 = new BitSet(new ulong[]{0x0000000000200008UL});
			FOLLOW_49_in_processExpr2046 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_processExpr_in_processExpr2050 = new BitSet(new ulong[]{0x098204C6381EC000UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_processExpr2056 = new BitSet(new ulong[]{0x0000000000000008UL});
			// GUARD_NODE takes a conditionalOrExpression guard and then a guarded processExpr.
			FOLLOW_GUARD_NODE_in_processExpr2066 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_processExpr2070 = new BitSet(new ulong[]{0x098204C6381EC000UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_processExpr2075 = new BitSet(new ulong[]{0x0000000000000008UL});
			// CHANNEL_OUT_NODE matches an ID, an expression and a processExpr, and then has a
			// trailing ID position.
			FOLLOW_CHANNEL_OUT_NODE_in_processExpr2087 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_processExpr2091 = new BitSet(new ulong[]{0x0E00110800000300UL,0x0002000003FF7000UL});
			FOLLOW_expression_in_processExpr2095 = new BitSet(new ulong[]{0x098204C6381EC000UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_processExpr2100 = new BitSet(new ulong[]{0x0000040000000008UL});
			FOLLOW_ID_in_processExpr2105 = new BitSet(new ulong[]{0x0000000000000008UL});
			// CHANNEL_IN_NODE matches two IDs and a processExpr, and then has a trailing ID
			// position.
			FOLLOW_CHANNEL_IN_NODE_in_processExpr2116 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_processExpr2120 = new BitSet(new ulong[]{0x0000040000000000UL});
			FOLLOW_ID_in_processExpr2125 = new BitSet(new ulong[]{0x098204C6381EC000UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_processExpr2137 = new BitSet(new ulong[]{0x0000040000000008UL});
			FOLLOW_ID_in_processExpr2150 = new BitSet(new ulong[]{0x0000000000000008UL});
			// EVENT_NODE matches an eventM and a processExpr, and then has a block position.
			FOLLOW_EVENT_NODE_in_processExpr2167 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_eventM_in_processExpr2171 = new BitSet(new ulong[]{0x098204C6381EC000UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_processExpr2176 = new BitSet(new ulong[]{0x0000000000000048UL});
			FOLLOW_block_in_processExpr2181 = new BitSet(new ulong[]{0x0000000000000008UL});
			// ATOM_NODE holds an ID and expression arguments. 110 'Skip' and 111 'Stop' are leaf
			// processes with no children.
			FOLLOW_ATOM_NODE_in_processExpr2195 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_processExpr2197 = new BitSet(new ulong[]{0x0E00110800000308UL,0x0002000003FF7000UL});
			FOLLOW_expression_in_processExpr2212 = new BitSet(new ulong[]{0x0E00110800000308UL,0x0002000003FF7000UL});
			FOLLOW_110_in_processExpr2237 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_111_in_processExpr2246 = new BitSet(new ulong[]{0x0000000000000002UL});
			// caseExprCondition pairs a conditionalOrExpression with the processExpr it selects.
			FOLLOW_CASE_PROCESS_CONDITION_NODE_in_caseExprCondition2266 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_caseExprCondition2270 = new BitSet(new ulong[]{0x098204C6381EC000UL,0x0000C02200000000UL});
			FOLLOW_processExpr_in_caseExprCondition2275 = new BitSet(new ulong[]{0x0000000000000008UL});
			// PARADEF_NODE holds an ID and then conditionalOrExpression elements. PARADEF1_NODE
			// holds an ID and exactly two conditionalOrExpression positions.
			FOLLOW_PARADEF_NODE_in_paralDef2316 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_paralDef2323 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_paralDef2352 = new BitSet(new ulong[]{0x0E00110000000308UL,0x0002000003FF7000UL});
			FOLLOW_PARADEF1_NODE_in_paralDef2387 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_paralDef2391 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_paralDef2396 = new BitSet(new ulong[]{0x0E00110000000300UL,0x0002000003FF7000UL});
			FOLLOW_conditionalOrExpression_in_paralDef2401 = new BitSet(new ulong[]{0x0000000000000008UL});
			// paralDef2 is a separate rule holding one conditionalOrExpression. The 2 after the
			// rule name in this field name belongs to the rule name, and the position number
			// follows it.
			FOLLOW_PARADEF2_NODE_in_paralDef22436 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_conditionalOrExpression_in_paralDef22440 = new BitSet(new ulong[]{0x0000000000000008UL});
			// eventM is either a bare eventName or one of EVENT_WL_NODE, EVENT_SL_NODE,
			// EVENT_WF_NODE or EVENT_SF_NODE wrapping a single eventName.
			FOLLOW_eventName_in_eventM2468 = new BitSet(new ulong[]{0x0000000000000002UL});
			FOLLOW_EVENT_WL_NODE_in_eventM2480 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_eventName_in_eventM2484 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_EVENT_SL_NODE_in_eventM2495 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_eventName_in_eventM2499 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_EVENT_WF_NODE_in_eventM2511 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_eventName_in_eventM2515 = new BitSet(new ulong[]{0x0000000000000008UL});
			FOLLOW_EVENT_SF_NODE_in_eventM2526 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_eventName_in_eventM2530 = new BitSet(new ulong[]{0x0000000000000008UL});
			// EVENT_NAME_NODE holds an ID and expression children. Its ID and expression sets
			// share one value, the same value used in definitionRef.
			FOLLOW_EVENT_NAME_NODE_in_eventName2558 = new BitSet(new ulong[]{0x0000000000000004UL});
			FOLLOW_ID_in_eventName2560 = new BitSet(new ulong[]{0x0E00110800000308UL,0x0002000003FF7000UL});
			// This is the last assignment. Each FOLLOW field must be declared as a static field of
			// the class, and one that is never assigned here stays null.
			FOLLOW_expression_in_eventName2573 = new BitSet(new ulong[]{0x0E00110800000308UL,0x0002000003FF7000UL});
			#endregion
		}
	}
}
