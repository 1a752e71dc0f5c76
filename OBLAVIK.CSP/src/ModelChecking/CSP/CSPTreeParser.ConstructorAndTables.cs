/*
 * Builds, once, the static lookup tables that this parser for a CSP-style specification language
 * reads while it parses. The static constructor first fills tokenNames, where each name's position
 * is its token type. It then unpacks six lookahead DFAs (numbered 4, 11, 12, 61, 65 and 75) from
 * compact encoded strings into short and char arrays, using the ANTLR DFA helpers. Last, it builds
 * one FOLLOW BitSet for each grammar position, plus copies for the synpred trials. Every result is
 * a static field shared by all parser instances. Each DFA's encoded strings must be assigned
 * before they are unpacked, and each transition array is sized from that DFA's own row count.
 */
using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;
using DFA = Antlr.Runtime.DFA;

namespace OBLAVIK.ModelChecking.CSP
{
	public partial class CSPTreeParser : Parser
	{
	    /// <summary>
	    /// C# runs this once per type, before the first instance is made or any static member is
	    /// used, and after all static field initializers, so the DFA*_minS, *_maxS, *_acceptS and
	    /// *_specialS fields read below already hold their strings. If any step throws, type
	    /// initialization fails and every later use of CSPTreeParser throws
	    /// TypeInitializationException.
	    /// </summary>
	    static CSPTreeParser()
		{
			// The index of each name is the token type it names, so the order is fixed. Indexes 0
			// to 3 are the runtime's reserved types (invalid, end of rule, tree down and tree up).
			// CHANNEL_NODE (4) through ALPHABET_NOTE (41) label tree nodes, ID (42) through
			// LINE_COMMENT (47) are lexer tokens, and the quoted literals run from 'channel' (48)
			// to 'Stop' (111). For example, the 49 in FOLLOW_49_in_channel323 is ';'. Inserting a
			// name shifts every later type and breaks the bit positions used in the FOLLOW sets
			// below.
			tokenNames = new string[] {
				"<invalid>", "<EOR>", "<DOWN>", "<UP>", "CHANNEL_NODE", "DEFINITION_REF_NODE", "BLOCK_NODE", "LET_NODE", "VAR_NODE", "CALL_NODE", "LET_ARRAY_NODE", "APPLICATION_NODE", "RECORD_NODE", "DEFINITION_NODE", "IF_PROCESS_NODE", "CASE_PROCESS_NODE", "CASE_PROCESS_CONDITION_NODE", "INTERLEAVE_NODE", "PARALLEL_NODE", "INTERNAL_CHOICE_NODE", "EXTERNAL_CHOICE_NODE", "EVENT_NAME_NODE", "EVENT_WL_NODE", "EVENT_SL_NODE", "EVENT_WF_NODE", "EVENT_SF_NODE", "EVENT_PLAIN_NODE", "CHANNEL_IN_NODE", "CHANNEL_OUT_NODE", "GUARD_NODE", "PARADEF_NODE", "PARADEF1_NODE", "PARADEF2_NODE", "EVENT_NODE", "ATOM_NODE", "ASSIGNMENT_NODE", "DEFINE_NODE", "DEFINE_CONSTANT_NODE", "HIDING_ALPHA_NODE", "SELECTING_NODE", "UNARY_NODE", "ALPHABET_NOTE", "ID", "STRING", "INT", "WS", "COMMENT", "LINE_COMMENT", "'channel'", "';'", "'#'", "'assert'", "'|='", "'('", "')'", "'[]'", "'<>'", "'!'", "'&&'", "'||'", "'->'", "'<->'", "'/\\\\'", "'\\\\/'", "'.'", "'deadlockfree'", "'reaches'", "'refines'", "'<F>'", "'<FD>'", "'equals'", "','", "'alphabet'", "'{'", "'}'", "'define'", "'-'", "'true'", "'false'", "'='", "'=='", "'!='", "'<'", "'>'", "'<='", "'>='", "'+'", "'*'", "'/'", "'%'", "'['", "']'", "'call'", "'var'", "'if'", "'else'", "'while'", "'|||'", "'@'", "':'", "'..'", "'|>'", "'\\\\'", "'wl'", "'sl'", "'sf'", "'wf'", "'?'", "'case'", "'default'", "'Skip'", "'Stop'"
			};
			// There is one encoded transition row per DFA state, 12 rows here. Their count becomes
			// numStates below, so it must agree with the number of states the other DFA4 tables
			// describe.
			DFA4_transitionS = new string[] {
				"",
				"",
				"",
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

			// DFA4 gives eot and eof as inline literals, as DFA11, DFA12 and DFA65 also do, while
			// DFA61 and DFA75 read *_eotS fields. They hold, for each state, the target state on
			// an end-of-token and an end-of-input transition.
			DFA4_eot = DFA.UnpackEncodedString("\xC\xFFFF");
			DFA4_eof = DFA.UnpackEncodedString("\xC\xFFFF");
			// min and max give, for each state, the lowest and highest input symbol with an
			// explicit transition. They are unpacked as char[], so a symbol outside that range has
			// no table transition from that state.
			DFA4_min = DFA.UnpackEncodedStringToUnsignedChars(DFA4_minS);
			DFA4_max = DFA.UnpackEncodedStringToUnsignedChars(DFA4_maxS);
			// accept holds the alternative predicted when a state is accepting. special marks the
			// states whose next step needs evaluated code rather than a table lookup.
			DFA4_accept = DFA.UnpackEncodedString(DFA4_acceptS);
			DFA4_special = DFA.UnpackEncodedString(DFA4_specialS);
			// numStates is taken from the row array, so here it is 12. The same variable is
			// reassigned, not redeclared, for each later DFA.
			int numStates = DFA4_transitionS.Length;
			// A jagged array is used because each state's unpacked row may have its own length.
			DFA4_transition = new short[numStates][];
			for ( int i=0; i < numStates; i++ )
			{
				// Row i is unpacked on its own and stored at index i, so DFA4_transition[i] always
				// describes state i.
				DFA4_transition[i] = DFA.UnpackEncodedString(DFA4_transitionS[i]);
			}

			// DFA11 has 14 encoded rows, so it has 14 states.
			DFA11_transitionS = new string[] {
				"\x1\x1",
				"\x1\x2",
				"\x1\x3",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"\x1\xFFFF",
				"\x1\xFFFF",
				"",
				""
			};

			// These are inline literals again, following the same eot, eof, min, max, accept,
			// special order as DFA4.
			DFA11_eot = DFA.UnpackEncodedString("\xE\xFFFF");
			DFA11_eof = DFA.UnpackEncodedString("\xE\xFFFF");
			DFA11_min = DFA.UnpackEncodedStringToUnsignedChars(DFA11_minS);
			DFA11_max = DFA.UnpackEncodedStringToUnsignedChars(DFA11_maxS);
			DFA11_accept = DFA.UnpackEncodedString(DFA11_acceptS);
			DFA11_special = DFA.UnpackEncodedString(DFA11_specialS);
			// The count is 14 here, taken from DFA11_transitionS, which must therefore be assigned
			// first, as it is just above.
			numStates = DFA11_transitionS.Length;
			DFA11_transition = new short[numStates][];
			for ( int i=0; i < numStates; i++ )
			{
				DFA11_transition[i] = DFA.UnpackEncodedString(DFA11_transitionS[i]);
			}

			// DFA12 has 15 encoded rows.
			DFA12_transitionS = new string[] {
				"",
				"\x1\xFFFF",
				"\x1\xFFFF",
				"\x1\xFFFF",
				"\x1\xFFFF",
				"\x1\xFFFF",
				"\x1\xFFFF",
				"\x1\xFFFF",
				"\x1\xFFFF",
				"\x1\xFFFF",
				"",
				"",
				"",
				"",
				""
			};

			// DFA12 also uses inline eot and eof literals.
			DFA12_eot = DFA.UnpackEncodedString("\xF\xFFFF");
			DFA12_eof = DFA.UnpackEncodedString("\xF\xFFFF");
			DFA12_min = DFA.UnpackEncodedStringToUnsignedChars(DFA12_minS);
			DFA12_max = DFA.UnpackEncodedStringToUnsignedChars(DFA12_maxS);
			DFA12_accept = DFA.UnpackEncodedString(DFA12_acceptS);
			DFA12_special = DFA.UnpackEncodedString(DFA12_specialS);
			// The count is 15 here, so DFA12_transition gets 15 rows.
			numStates = DFA12_transitionS.Length;
			DFA12_transition = new short[numStates][];
			for ( int i=0; i < numStates; i++ )
			{
				DFA12_transition[i] = DFA.UnpackEncodedString(DFA12_transitionS[i]);
			}

			// DFA61 has 11 encoded rows, the fewest of the six DFAs.
			DFA61_transitionS = new string[] {
				"",
				"",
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

			// Unlike DFA4, DFA11 and DFA12, this reads the DFA61_eotS and DFA61_eofS fields, so
			// those fields must already hold their strings when this line runs.
			DFA61_eot = DFA.UnpackEncodedString(DFA61_eotS);
			DFA61_eof = DFA.UnpackEncodedString(DFA61_eofS);
			DFA61_min = DFA.UnpackEncodedStringToUnsignedChars(DFA61_minS);
			DFA61_max = DFA.UnpackEncodedStringToUnsignedChars(DFA61_maxS);
			DFA61_accept = DFA.UnpackEncodedString(DFA61_acceptS);
			DFA61_special = DFA.UnpackEncodedString(DFA61_specialS);
			// The count is 11 here, from DFA61_transitionS.
			numStates = DFA61_transitionS.Length;
			DFA61_transition = new short[numStates][];
			for ( int i=0; i < numStates; i++ )
			{
				DFA61_transition[i] = DFA.UnpackEncodedString(DFA61_transitionS[i]);
			}

			// DFA65 has 15 encoded rows.
			DFA65_transitionS = new string[] {
				"",
				"\x1\xFFFF",
				"\x1\xFFFF",
				"\x1\xFFFF",
				"\x1\xFFFF",
				"\x1\xFFFF",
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

			// DFA65 uses inline eot and eof literals, like DFA12.
			DFA65_eot = DFA.UnpackEncodedString("\xF\xFFFF");
			DFA65_eof = DFA.UnpackEncodedString("\xF\xFFFF");
			DFA65_min = DFA.UnpackEncodedStringToUnsignedChars(DFA65_minS);
			DFA65_max = DFA.UnpackEncodedStringToUnsignedChars(DFA65_maxS);
			DFA65_accept = DFA.UnpackEncodedString(DFA65_acceptS);
			DFA65_special = DFA.UnpackEncodedString(DFA65_specialS);
			numStates = DFA65_transitionS.Length;
			DFA65_transition = new short[numStates][];
			for ( int i=0; i < numStates; i++ )
			{
				DFA65_transition[i] = DFA.UnpackEncodedString(DFA65_transitionS[i]);
			}

			// DFA75 has 23 encoded rows, the most of the six DFAs.
			DFA75_transitionS = new string[] {
				"",
				"\x1\xFFFF",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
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

			// Like DFA61, this reads DFA75_eotS and DFA75_eofS fields instead of inline literals.
			DFA75_eot = DFA.UnpackEncodedString(DFA75_eotS);
			DFA75_eof = DFA.UnpackEncodedString(DFA75_eofS);
			DFA75_min = DFA.UnpackEncodedStringToUnsignedChars(DFA75_minS);
			DFA75_max = DFA.UnpackEncodedStringToUnsignedChars(DFA75_maxS);
			DFA75_accept = DFA.UnpackEncodedString(DFA75_acceptS);
			DFA75_special = DFA.UnpackEncodedString(DFA75_specialS);
			// The count is 23 here, so DFA75_transition gets 23 rows.
			numStates = DFA75_transitionS.Length;
			DFA75_transition = new short[numStates][];
			for ( int i=0; i < numStates; i++ )
			{
				DFA75_transition[i] = DFA.UnpackEncodedString(DFA75_transitionS[i]);
			}

			// Each FOLLOW set is a BitSet built from ulong words. Word k covers token types 64k to
			// 64k+63, and bit n set means type n may come next. Names read
			// FOLLOW_<element>_in_<rule><position>. Worked example: the first word here is 2^50 +
			// 2^48 + 2^42 + 2, which gives '#', 'channel', ID and bit 1 (<EOR>). The second word
			// is 2^29, which is 64+29 = 93, 'var'. So after a specBody comes another specBody
			// start or the end of the rule.
			FOLLOW_specBody_in_specification245 = new BitSet(new ulong[]{1411772930064386UL, 536870912UL});
			// 2UL has only bit 1 set, the <EOR> position, so nothing inside the rule follows this
			// element. The same value marks the last element of every alternative below.
			FOLLOW_letDefintion_in_specBody263 = new BitSet(new ulong[]{2UL});
			FOLLOW_definition_in_specBody271 = new BitSet(new ulong[]{2UL});
			FOLLOW_assertion_in_specBody277 = new BitSet(new ulong[]{2UL});
			FOLLOW_alphabet_in_specBody283 = new BitSet(new ulong[]{2UL});
			FOLLOW_define_in_specBody288 = new BitSet(new ulong[]{2UL});
			FOLLOW_channel_in_specBody293 = new BitSet(new ulong[]{2UL});
			// After 'channel' (type 48), only 2^42, ID, may follow.
			FOLLOW_48_in_channel315 = new BitSet(new ulong[]{4398046511104UL});
			// This pair of words recurs wherever an expression starts. The first word is 2^57 +
			// 2^53 + 2^44 + 2^42 ('!', '(', INT, ID). The second is 2^28 + 2^22 + 2^14 + 2^13 +
			// 2^12 ('call', '+', 'false', 'true', '-').
			FOLLOW_ID_in_channel317 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			// The channel size expression must be followed by 2^49, ';'.
			FOLLOW_additiveExpression_in_channel321 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_49_in_channel323 = new BitSet(new ulong[]{2UL});
			// '#' is followed only by 2^51, 'assert'. The same '#' also starts alphabet and
			// define, each with its own FOLLOW set below.
			FOLLOW_50_in_assertion360 = new BitSet(new ulong[]{2251799813685248UL});
			FOLLOW_51_in_assertion363 = new BitSet(new ulong[]{4398046511104UL});
			// After the asserted process comes '|=' (2^52) or, in the second word, bits 1, 2, 3
			// and 6 (78 = 2+4+8+64), which are 'deadlockfree', 'reaches', 'refines' and 'equals'.
			FOLLOW_definitionRef_in_assertion365 = new BitSet(new ulong[]{4503599627370496UL, 78UL});
			FOLLOW_52_in_assertion375 = new BitSet(new ulong[]{18437767660780388352UL, 1UL});
			// A set_in element matches any single token from a set at that position rather than
			// one fixed type.
			FOLLOW_set_in_assertion377 = new BitSet(new ulong[]{18438330610733809664UL, 1UL});
			// 'deadlockfree' needs no operand, so only ';' may follow it.
			FOLLOW_65_in_assertion448 = new BitSet(new ulong[]{562949953421312UL});
			// 'reaches' is followed by ID, and that ID by ';'.
			FOLLOW_66_in_assertion458 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_ID_in_assertion460 = new BitSet(new ulong[]{562949953421312UL});
			// The three 'refines' positions differ only in what follows. At 469 the operand is an
			// ID directly, at 480 second-word bit 4 (68, '<F>') comes first, and at 493 bit 5 (69,
			// '<FD>') comes first.
			FOLLOW_67_in_assertion469 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_definitionRef_in_assertion471 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_67_in_assertion480 = new BitSet(new ulong[]{0UL, 16UL});
			FOLLOW_68_in_assertion482 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_definitionRef_in_assertion484 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_67_in_assertion493 = new BitSet(new ulong[]{0UL, 32UL});
			FOLLOW_69_in_assertion495 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_definitionRef_in_assertion497 = new BitSet(new ulong[]{562949953421312UL});
			// The 'equals' assertions repeat the same three shapes as 'refines': plain, with
			// '<F>', and with '<FD>'.
			FOLLOW_70_in_assertion509 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_definitionRef_in_assertion511 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_70_in_assertion526 = new BitSet(new ulong[]{0UL, 16UL});
			FOLLOW_68_in_assertion528 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_definitionRef_in_assertion530 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_70_in_assertion539 = new BitSet(new ulong[]{0UL, 32UL});
			FOLLOW_69_in_assertion541 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_definitionRef_in_assertion543 = new BitSet(new ulong[]{562949953421312UL});
			// The closing ';' ends every assertion form.
			FOLLOW_49_in_assertion556 = new BitSet(new ulong[]{2UL});
			// 9007199254740994 is 2^53 + 2, so a referenced name may take a '(' argument list or
			// end the reference.
			FOLLOW_ID_in_definitionRef568 = new BitSet(new ulong[]{9007199254740994UL});
			// This is the expression-start set plus 2^54, ')', so an argument list may be empty.
			FOLLOW_53_in_definitionRef571 = new BitSet(new ulong[]{171158776072634368UL, 272658432UL});
			// Each argument is followed by ')' (2^54) or ',' (second word 128 = 2^7, type 71).
			FOLLOW_expression_in_definitionRef574 = new BitSet(new ulong[]{18014398509481984UL, 128UL});
			FOLLOW_71_in_definitionRef577 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_expression_in_definitionRef579 = new BitSet(new ulong[]{18014398509481984UL, 128UL});
			FOLLOW_54_in_definitionRef587 = new BitSet(new ulong[]{2UL});
			// After '#', 'alphabet' (second word 256, type 72) is required, then ID, then '{'
			// (512, type 73).
			FOLLOW_50_in_alphabet626 = new BitSet(new ulong[]{0UL, 256UL});
			FOLLOW_72_in_alphabet628 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_ID_in_alphabet630 = new BitSet(new ulong[]{0UL, 512UL});
			FOLLOW_73_in_alphabet633 = new BitSet(new ulong[]{4398046511104UL});
			// Event names in the braces are separated by ',' and closed by '}' (1152 = 128 + 1024,
			// types 71 and 74).
			FOLLOW_eventName_in_alphabet635 = new BitSet(new ulong[]{0UL, 1152UL});
			FOLLOW_71_in_alphabet639 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_eventName_in_alphabet641 = new BitSet(new ulong[]{0UL, 1152UL});
			FOLLOW_74_in_alphabet646 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_49_in_alphabet648 = new BitSet(new ulong[]{2UL});
			// The three define forms share the prefix '#', 'define', ID and split only on what
			// follows the ID, at 687, 718 and 752.
			FOLLOW_50_in_define683 = new BitSet(new ulong[]{0UL, 2048UL});
			FOLLOW_75_in_define685 = new BitSet(new ulong[]{4398046511104UL});
			// The numeric form takes INT (2^44) or '-' (second word 4096, type 76) for a negative
			// constant. After '-' only INT may follow.
			FOLLOW_ID_in_define687 = new BitSet(new ulong[]{17592186044416UL, 4096UL});
			FOLLOW_76_in_define691 = new BitSet(new ulong[]{17592186044416UL});
			FOLLOW_INT_in_define694 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_49_in_define696 = new BitSet(new ulong[]{2UL});
			FOLLOW_50_in_define714 = new BitSet(new ulong[]{0UL, 2048UL});
			FOLLOW_75_in_define716 = new BitSet(new ulong[]{4398046511104UL});
			// The boolean form takes 'true' or 'false' (24576 = 8192 + 16384, types 77 and 78).
			// Each of them is then followed by ';'.
			FOLLOW_ID_in_define718 = new BitSet(new ulong[]{0UL, 24576UL});
			FOLLOW_77_in_define725 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_78_in_define729 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_49_in_define732 = new BitSet(new ulong[]{2UL});
			FOLLOW_50_in_define748 = new BitSet(new ulong[]{0UL, 2048UL});
			FOLLOW_75_in_define750 = new BitSet(new ulong[]{4398046511104UL});
			// The expression form starts with the expression-start set and ends with ';'.
			FOLLOW_ID_in_define752 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_conditionalOrExpression_in_define756 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_49_in_define758 = new BitSet(new ulong[]{2UL});
			// After '{' comes the expression-start set plus ';' (first word), or 'if', 'while',
			// '{' or '}' (second word 2^30, 2^32, 512 and 1024). So a block may be empty or begin
			// with any statement.
			FOLLOW_73_in_block782 = new BitSet(new ulong[]{153707327516573696UL, 5641369088UL});
			// The set after a statement equals the one after '{', so statements repeat until '}'
			// or a final expression.
			FOLLOW_statement_in_block786 = new BitSet(new ulong[]{153707327516573696UL, 5641369088UL});
			// The trailing expression of a block may only be followed by '}'.
			FOLLOW_expression_in_block791 = new BitSet(new ulong[]{0UL, 1024UL});
			FOLLOW_74_in_block794 = new BitSet(new ulong[]{2UL});
			FOLLOW_block_in_statement824 = new BitSet(new ulong[]{2UL});
			FOLLOW_ifExpression_in_statement856 = new BitSet(new ulong[]{2UL});
			FOLLOW_whileExpression_in_statement865 = new BitSet(new ulong[]{2UL});
			// An expression used as a statement must end with ';' (2^49).
			FOLLOW_expression_in_statement874 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_49_in_statement876 = new BitSet(new ulong[]{2UL});
			// A lone ';' is its own statement form and ends the rule.
			FOLLOW_49_in_statement888 = new BitSet(new ulong[]{2UL});
			// Second word 32768 is 2^15, type 79 '=', so the expression may continue as an
			// assignment or end there.
			FOLLOW_conditionalOrExpression_in_expression920 = new BitSet(new ulong[]{2UL, 32768UL});
			FOLLOW_79_in_expression930 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_expression_in_expression932 = new BitSet(new ulong[]{2UL});
			// 2^59 + 2 means '||' or end, which lets conditionalAndExpression repeat joined by
			// '||'.
			FOLLOW_conditionalAndExpression_in_conditionalOrExpression973 = new BitSet(new ulong[]{576460752303423490UL});
			FOLLOW_59_in_conditionalOrExpression977 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_conditionalAndExpression_in_conditionalOrExpression980 = new BitSet(new ulong[]{576460752303423490UL});
			// 2^58 + 2 means '&&' or end, giving the same repeat pattern one precedence level
			// lower.
			FOLLOW_equalityExpression_in_conditionalAndExpression1000 = new BitSet(new ulong[]{288230376151711746UL});
			FOLLOW_58_in_conditionalAndExpression1004 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_equalityExpression_in_conditionalAndExpression1007 = new BitSet(new ulong[]{288230376151711746UL});
			// Second word 196608 is 2^16 + 2^17 ('==' and '!='), after which a
			// relationalExpression follows.
			FOLLOW_relationalExpression_in_equalityExpression1025 = new BitSet(new ulong[]{2UL, 196608UL});
			FOLLOW_80_in_equalityExpression1030 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_81_in_equalityExpression1033 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_relationalExpression_in_equalityExpression1037 = new BitSet(new ulong[]{2UL, 196608UL});
			// Second word 3932160 sets bits 18 to 21, types 82 to 85: '<', '>', '<=' and '>='.
			FOLLOW_additiveExpression_in_relationalExpression1056 = new BitSet(new ulong[]{2UL, 3932160UL});
			FOLLOW_82_in_relationalExpression1061 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_83_in_relationalExpression1066 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_84_in_relationalExpression1071 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_85_in_relationalExpression1076 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_additiveExpression_in_relationalExpression1080 = new BitSet(new ulong[]{2UL, 3932160UL});
			// Second word 4198400 is 2^22 + 2^12, '+' and '-', so additive terms chain with either
			// sign.
			FOLLOW_multiplicativeExpression_in_additiveExpression1103 = new BitSet(new ulong[]{2UL, 4198400UL});
			FOLLOW_86_in_additiveExpression1108 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_76_in_additiveExpression1113 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_multiplicativeExpression_in_additiveExpression1117 = new BitSet(new ulong[]{2UL, 4198400UL});
			// Second word 58720256 is 2^23 + 2^24 + 2^25, giving '*', '/' and '%'.
			FOLLOW_unaryExpression_in_multiplicativeExpression1133 = new BitSet(new ulong[]{2UL, 58720256UL});
			FOLLOW_87_in_multiplicativeExpression1138 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_88_in_multiplicativeExpression1143 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_89_in_multiplicativeExpression1148 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_unaryExpression_in_multiplicativeExpression1153 = new BitSet(new ulong[]{2UL, 58720256UL});
			// A prefix '+' or '-' is followed by another unaryExpression, so signs may stack, for
			// example '- - x'.
			FOLLOW_86_in_unaryExpression1172 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_unaryExpression_in_unaryExpression1174 = new BitSet(new ulong[]{2UL});
			FOLLOW_76_in_unaryExpression1188 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_unaryExpression_in_unaryExpression1190 = new BitSet(new ulong[]{2UL});
			// '!' leads into unaryExpressionNotPlusMinus rather than unaryExpression.
			FOLLOW_57_in_unaryExpression1206 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_unaryExpressionNotPlusMinus_in_unaryExpression1209 = new BitSet(new ulong[]{2UL});
			FOLLOW_unaryExpressionNotPlusMinus_in_unaryExpression1220 = new BitSet(new ulong[]{2UL});
			// Second word 67108864 is 2^26, type 90 '[', so an ID may be indexed or stand alone.
			FOLLOW_ID_in_unaryExpressionNotPlusMinus1235 = new BitSet(new ulong[]{2UL, 67108864UL});
			FOLLOW_90_in_unaryExpressionNotPlusMinus1238 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			// The index expression must be closed by ']' (2^27, type 91).
			FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1240 = new BitSet(new ulong[]{0UL, 134217728UL});
			FOLLOW_91_in_unaryExpressionNotPlusMinus1242 = new BitSet(new ulong[]{2UL});
			FOLLOW_INT_in_unaryExpressionNotPlusMinus1261 = new BitSet(new ulong[]{2UL});
			FOLLOW_77_in_unaryExpressionNotPlusMinus1267 = new BitSet(new ulong[]{2UL});
			FOLLOW_78_in_unaryExpressionNotPlusMinus1273 = new BitSet(new ulong[]{2UL});
			// A parenthesised conditionalOrExpression must close with ')' only.
			FOLLOW_53_in_unaryExpressionNotPlusMinus1279 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1281 = new BitSet(new ulong[]{18014398509481984UL});
			FOLLOW_54_in_unaryExpressionNotPlusMinus1283 = new BitSet(new ulong[]{2UL});
			// 'call' (type 92) requires '(', then an ID, then ',' before the first argument.
			FOLLOW_92_in_unaryExpressionNotPlusMinus1295 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_53_in_unaryExpressionNotPlusMinus1297 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_ID_in_unaryExpressionNotPlusMinus1299 = new BitSet(new ulong[]{0UL, 128UL});
			FOLLOW_71_in_unaryExpressionNotPlusMinus1301 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			// After each call argument comes ',' for another argument or ')' to close.
			FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1305 = new BitSet(new ulong[]{18014398509481984UL, 128UL});
			FOLLOW_71_in_unaryExpressionNotPlusMinus1308 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1312 = new BitSet(new ulong[]{18014398509481984UL});
			FOLLOW_54_in_unaryExpressionNotPlusMinus1316 = new BitSet(new ulong[]{2UL});
			// The three letDefintion forms all start 'var' ID and split on what follows the ID.
			FOLLOW_93_in_letDefintion1345 = new BitSet(new ulong[]{4398046511104UL});
			// After 'var' ID comes ';' for a bare declaration or '=' (2^15) for an initializer.
			FOLLOW_ID_in_letDefintion1347 = new BitSet(new ulong[]{562949953421312UL, 32768UL});
			FOLLOW_79_in_letDefintion1350 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_expression_in_letDefintion1352 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_49_in_letDefintion1356 = new BitSet(new ulong[]{2UL});
			FOLLOW_93_in_letDefintion1375 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_ID_in_letDefintion1377 = new BitSet(new ulong[]{0UL, 32768UL});
			// In the record form, '=' must be followed by '[' (2^26), which starts
			// recordExpression.
			FOLLOW_79_in_letDefintion1379 = new BitSet(new ulong[]{0UL, 67108864UL});
			FOLLOW_recordExpression_in_letDefintion1381 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_49_in_letDefintion1383 = new BitSet(new ulong[]{2UL});
			FOLLOW_93_in_letDefintion1401 = new BitSet(new ulong[]{4398046511104UL});
			// In the array form, '[' follows the ID directly, then a size expression, then ']' and
			// ';'.
			FOLLOW_ID_in_letDefintion1403 = new BitSet(new ulong[]{0UL, 67108864UL});
			FOLLOW_90_in_letDefintion1404 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_expression_in_letDefintion1406 = new BitSet(new ulong[]{0UL, 134217728UL});
			FOLLOW_91_in_letDefintion1408 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_49_in_letDefintion1410 = new BitSet(new ulong[]{2UL});
			// After the statement-level 'if' comes '(', an expression and then ')'.
			FOLLOW_94_in_ifExpression1454 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_53_in_ifExpression1456 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_expression_in_ifExpression1458 = new BitSet(new ulong[]{18014398509481984UL});
			// This is the block-start set without '}' (second word 1024 lower), so a branch must
			// hold a statement.
			FOLLOW_54_in_ifExpression1460 = new BitSet(new ulong[]{153707327516573696UL, 5641368064UL});
			// Second word 2147483648 is 2^31, type 95 'else', so the else branch is optional.
			FOLLOW_statement_in_ifExpression1464 = new BitSet(new ulong[]{2UL, 2147483648UL});
			FOLLOW_95_in_ifExpression1467 = new BitSet(new ulong[]{153707327516573696UL, 5641368064UL});
			FOLLOW_statement_in_ifExpression1471 = new BitSet(new ulong[]{2UL});
			// 'while' takes '(' expression ')' and then a single statement.
			FOLLOW_96_in_whileExpression1513 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_53_in_whileExpression1515 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_expression_in_whileExpression1517 = new BitSet(new ulong[]{18014398509481984UL});
			FOLLOW_54_in_whileExpression1519 = new BitSet(new ulong[]{153707327516573696UL, 5641368064UL});
			FOLLOW_statement_in_whileExpression1521 = new BitSet(new ulong[]{2UL});
			// Record elements are separated by ',' and closed by ']' (134217856 = 2^27 + 2^7).
			FOLLOW_90_in_recordExpression1561 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_expression_in_recordExpression1563 = new BitSet(new ulong[]{0UL, 134217856UL});
			FOLLOW_71_in_recordExpression1566 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_expression_in_recordExpression1568 = new BitSet(new ulong[]{0UL, 134217856UL});
			FOLLOW_91_in_recordExpression1572 = new BitSet(new ulong[]{2UL});
			// A process definition name takes '(' for parameters or '=' (2^15) straight away.
			FOLLOW_ID_in_definition1605 = new BitSet(new ulong[]{9007199254740992UL, 32768UL});
			// 2^54 + 2^42 means ')' or ID, so the parameter list may be empty.
			FOLLOW_53_in_definition1608 = new BitSet(new ulong[]{18018796555993088UL});
			FOLLOW_ID_in_definition1611 = new BitSet(new ulong[]{18014398509481984UL, 128UL});
			FOLLOW_71_in_definition1614 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_ID_in_definition1616 = new BitSet(new ulong[]{18014398509481984UL, 128UL});
			FOLLOW_54_in_definition1623 = new BitSet(new ulong[]{0UL, 32768UL});
			// This is the process-expression start set. The first word is ID, '(', '[]', '<>' and
			// '||' (2^42, 2^53, 2^55, 2^56, 2^59). The second adds 'if', '[', '|||', 'wl', 'sl',
			// 'sf', 'wf', 'case', 'Skip' and 'Stop'.
			FOLLOW_79_in_definition1627 = new BitSet(new ulong[]{693558740661567488UL, 236954486571008UL});
			FOLLOW_interleaveExpr_in_definition1629 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_49_in_definition1631 = new BitSet(new ulong[]{2UL});
			// Second word 2^33 is type 97 '|||', so parallelExprs chain with '|||' or end.
			FOLLOW_parallelExpr_in_interleaveExpr1674 = new BitSet(new ulong[]{2UL, 8589934592UL});
			FOLLOW_97_in_interleaveExpr1686 = new BitSet(new ulong[]{693558740661567488UL, 236945896636416UL});
			FOLLOW_parallelExpr_in_interleaveExpr1688 = new BitSet(new ulong[]{2UL, 8589934592UL});
			// The indexed interleave form is '|||', one or more paralDef separated by ';' (2^49),
			// then '@' (2^34, type 98) and a nested interleaveExpr.
			FOLLOW_97_in_interleaveExpr1726 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_paralDef_in_interleaveExpr1729 = new BitSet(new ulong[]{562949953421312UL, 17179869184UL});
			FOLLOW_49_in_interleaveExpr1732 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_paralDef_in_interleaveExpr1734 = new BitSet(new ulong[]{562949953421312UL, 17179869184UL});
			FOLLOW_98_in_interleaveExpr1740 = new BitSet(new ulong[]{693558740661567488UL, 236954486571008UL});
			FOLLOW_interleaveExpr_in_interleaveExpr1742 = new BitSet(new ulong[]{2UL});
			// The other indexed form is '|||' followed directly by '{' (512), the start of
			// paralDef2, then '@'.
			FOLLOW_97_in_interleaveExpr1758 = new BitSet(new ulong[]{0UL, 512UL});
			FOLLOW_paralDef2_in_interleaveExpr1760 = new BitSet(new ulong[]{0UL, 17179869184UL});
			FOLLOW_98_in_interleaveExpr1762 = new BitSet(new ulong[]{693558740661567488UL, 236954486571008UL});
			FOLLOW_interleaveExpr_in_interleaveExpr1764 = new BitSet(new ulong[]{2UL});
			// 2^59 + 2 means '||' or end.
			FOLLOW_internalChoiceExpr_in_parallelExpr1810 = new BitSet(new ulong[]{576460752303423490UL});
			// After a binary '||' the start set drops '|||' and '||', so an operand cannot begin
			// with another interleave or parallel prefix.
			FOLLOW_59_in_parallelExpr1819 = new BitSet(new ulong[]{117097988358144000UL, 236945896636416UL});
			FOLLOW_internalChoiceExpr_in_parallelExpr1821 = new BitSet(new ulong[]{576460752303423490UL});
			// The indexed parallel form mirrors the indexed interleave form: '||' paralDef (';'
			// paralDef)* '@' interleaveExpr.
			FOLLOW_59_in_parallelExpr1850 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_paralDef_in_parallelExpr1853 = new BitSet(new ulong[]{562949953421312UL, 17179869184UL});
			FOLLOW_49_in_parallelExpr1856 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_paralDef_in_parallelExpr1858 = new BitSet(new ulong[]{562949953421312UL, 17179869184UL});
			FOLLOW_98_in_parallelExpr1864 = new BitSet(new ulong[]{693558740661567488UL, 236954486571008UL});
			FOLLOW_interleaveExpr_in_parallelExpr1866 = new BitSet(new ulong[]{2UL});
			// A paralDef is ID ':' (2^35, type 99) '{' followed by a comma-separated list of
			// additive expressions, closed by '}'.
			FOLLOW_ID_in_paralDef1899 = new BitSet(new ulong[]{0UL, 34359738368UL});
			FOLLOW_99_in_paralDef1901 = new BitSet(new ulong[]{0UL, 512UL});
			FOLLOW_73_in_paralDef1903 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_additiveExpression_in_paralDef1905 = new BitSet(new ulong[]{0UL, 1152UL});
			FOLLOW_71_in_paralDef1908 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_additiveExpression_in_paralDef1910 = new BitSet(new ulong[]{0UL, 1152UL});
			FOLLOW_74_in_paralDef1915 = new BitSet(new ulong[]{2UL});
			// The second paralDef shape is ID ':' '{' expression '..' (2^36, type 100) expression
			// '}', a range.
			FOLLOW_ID_in_paralDef1932 = new BitSet(new ulong[]{0UL, 34359738368UL});
			FOLLOW_99_in_paralDef1934 = new BitSet(new ulong[]{0UL, 512UL});
			FOLLOW_73_in_paralDef1936 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_additiveExpression_in_paralDef1940 = new BitSet(new ulong[]{0UL, 68719476736UL});
			FOLLOW_100_in_paralDef1942 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_additiveExpression_in_paralDef1946 = new BitSet(new ulong[]{0UL, 1024UL});
			FOLLOW_74_in_paralDef1949 = new BitSet(new ulong[]{2UL});
			// paralDef2 is either '{' '..' '}' with no bounds or '{' expression '}'.
			FOLLOW_73_in_paralDef21977 = new BitSet(new ulong[]{0UL, 68719476736UL});
			FOLLOW_100_in_paralDef21979 = new BitSet(new ulong[]{0UL, 1024UL});
			FOLLOW_74_in_paralDef21981 = new BitSet(new ulong[]{2UL});
			FOLLOW_73_in_paralDef21995 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_additiveExpression_in_paralDef21999 = new BitSet(new ulong[]{0UL, 1024UL});
			FOLLOW_74_in_paralDef22001 = new BitSet(new ulong[]{2UL});
			// 2^56 + 2 means '<>' (type 56) or end.
			FOLLOW_externalChoiceExpr_in_internalChoiceExpr2050 = new BitSet(new ulong[]{72057594037927938UL});
			// After '<>', the first word allows only ID, '(' and '[]', and no longer the
			// higher-level prefixes '<>' and '||'.
			FOLLOW_56_in_internalChoiceExpr2062 = new BitSet(new ulong[]{45040394320216064UL, 236945896636416UL});
			FOLLOW_externalChoiceExpr_in_internalChoiceExpr2064 = new BitSet(new ulong[]{72057594037927938UL});
			// The indexed internal choice form uses the same paralDef-list and '@' pattern as
			// parallel and interleave.
			FOLLOW_56_in_internalChoiceExpr2102 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_paralDef_in_internalChoiceExpr2105 = new BitSet(new ulong[]{562949953421312UL, 17179869184UL});
			FOLLOW_49_in_internalChoiceExpr2108 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_paralDef_in_internalChoiceExpr2110 = new BitSet(new ulong[]{562949953421312UL, 17179869184UL});
			FOLLOW_98_in_internalChoiceExpr2116 = new BitSet(new ulong[]{693558740661567488UL, 236954486571008UL});
			FOLLOW_interleaveExpr_in_internalChoiceExpr2118 = new BitSet(new ulong[]{2UL});
			// 2^55 + 2 means '[]' or end.
			FOLLOW_interruptExpr_in_externalChoiceExpr2163 = new BitSet(new ulong[]{36028797018963970UL});
			// After '[]', the first word allows only ID and '('. The second word is the
			// channel-start set plus '['.
			FOLLOW_55_in_externalChoiceExpr2175 = new BitSet(new ulong[]{9011597301252096UL, 236945896636416UL});
			FOLLOW_interruptExpr_in_externalChoiceExpr2177 = new BitSet(new ulong[]{36028797018963970UL});
			// The indexed external choice form follows the same '[]' paralDef (';' paralDef)* '@'
			// interleaveExpr pattern.
			FOLLOW_55_in_externalChoiceExpr2215 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_paralDef_in_externalChoiceExpr2218 = new BitSet(new ulong[]{562949953421312UL, 17179869184UL});
			FOLLOW_49_in_externalChoiceExpr2221 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_paralDef_in_externalChoiceExpr2223 = new BitSet(new ulong[]{562949953421312UL, 17179869184UL});
			FOLLOW_98_in_externalChoiceExpr2229 = new BitSet(new ulong[]{693558740661567488UL, 236954486571008UL});
			FOLLOW_interleaveExpr_in_externalChoiceExpr2231 = new BitSet(new ulong[]{2UL});
			// Second word 2^37 is type 101 '|>', so hidingExprs chain with '|>' or end.
			FOLLOW_hidingExpr_in_interruptExpr2269 = new BitSet(new ulong[]{2UL, 137438953472UL});
			FOLLOW_101_in_interruptExpr2272 = new BitSet(new ulong[]{9011597301252096UL, 236945896636416UL});
			FOLLOW_hidingExpr_in_interruptExpr2275 = new BitSet(new ulong[]{2UL, 137438953472UL});
			// Second word 2^38 is type 102, the backslash operator, which must be followed by '{',
			// an event list and '}'.
			FOLLOW_selectingExpr_in_hidingExpr2304 = new BitSet(new ulong[]{2UL, 274877906944UL});
			FOLLOW_102_in_hidingExpr2316 = new BitSet(new ulong[]{0UL, 512UL});
			FOLLOW_73_in_hidingExpr2318 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_eventName_in_hidingExpr2320 = new BitSet(new ulong[]{0UL, 1152UL});
			FOLLOW_71_in_hidingExpr2324 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_eventName_in_hidingExpr2326 = new BitSet(new ulong[]{0UL, 1152UL});
			FOLLOW_74_in_hidingExpr2331 = new BitSet(new ulong[]{2UL});
			// Second word 2^24 is type 88 '/', after which comes '{' and a brace-enclosed event
			// list, as in hiding.
			FOLLOW_sequentialExpr_in_selectingExpr2383 = new BitSet(new ulong[]{2UL, 16777216UL});
			FOLLOW_88_in_selectingExpr2394 = new BitSet(new ulong[]{0UL, 512UL});
			FOLLOW_73_in_selectingExpr2396 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_eventName_in_selectingExpr2398 = new BitSet(new ulong[]{0UL, 1152UL});
			FOLLOW_71_in_selectingExpr2402 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_eventName_in_selectingExpr2404 = new BitSet(new ulong[]{0UL, 1152UL});
			FOLLOW_74_in_selectingExpr2409 = new BitSet(new ulong[]{2UL});
			// 562949953421314 is 2^49 + 2, so guardExprs chain with ';' or end.
			FOLLOW_guardExpr_in_sequentialExpr2458 = new BitSet(new ulong[]{562949953421314UL});
			FOLLOW_49_in_sequentialExpr2461 = new BitSet(new ulong[]{9011597301252096UL, 236945896636416UL});
			FOLLOW_guardExpr_in_sequentialExpr2464 = new BitSet(new ulong[]{562949953421314UL});
			FOLLOW_channelExpr_in_guardExpr2489 = new BitSet(new ulong[]{2UL});
			// A guard opens with '[' (2^26) and an expression-start token.
			FOLLOW_90_in_guardExpr2494 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_conditionalOrExpression_in_guardExpr2496 = new BitSet(new ulong[]{0UL, 134217728UL});
			// After ']' comes the channel-start set. Its second word is 2^30 ('if'), 2^39 to 2^42
			// ('wl', 'sl', 'sf', 'wf'), 2^44 ('case'), 2^46 ('Skip') and 2^47 ('Stop'), and its
			// first word adds ID and '('.
			FOLLOW_91_in_guardExpr2498 = new BitSet(new ulong[]{9011597301252096UL, 236945829527552UL});
			FOLLOW_channelExpr_in_guardExpr2500 = new BitSet(new ulong[]{2UL});
			// Each of 'wl', 'sl', 'sf' and 'wf' (103 to 106) must be followed by '('.
			FOLLOW_103_in_channelExpr2535 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_104_in_channelExpr2539 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_105_in_channelExpr2543 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_106_in_channelExpr2547 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_53_in_channelExpr2550 = new BitSet(new ulong[]{4398046511104UL});
			// In this wrapped output form the channel ID is followed by '!' (2^57). After the
			// expression comes ')' and then '->' (2^60).
			FOLLOW_ID_in_channelExpr2554 = new BitSet(new ulong[]{144115188075855872UL});
			FOLLOW_57_in_channelExpr2556 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_expression_in_channelExpr2560 = new BitSet(new ulong[]{18014398509481984UL});
			FOLLOW_54_in_channelExpr2562 = new BitSet(new ulong[]{1152921504606846976UL});
			FOLLOW_60_in_channelExpr2564 = new BitSet(new ulong[]{9011597301252096UL, 236945829527552UL});
			FOLLOW_channelExpr_in_channelExpr2566 = new BitSet(new ulong[]{2UL});
			FOLLOW_103_in_channelExpr2590 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_104_in_channelExpr2594 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_105_in_channelExpr2598 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_106_in_channelExpr2602 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_53_in_channelExpr2605 = new BitSet(new ulong[]{4398046511104UL});
			// The wrapped input form uses '?' (second word 2^43, type 107) and then a second ID.
			FOLLOW_ID_in_channelExpr2609 = new BitSet(new ulong[]{0UL, 8796093022208UL});
			FOLLOW_107_in_channelExpr2611 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_ID_in_channelExpr2615 = new BitSet(new ulong[]{18014398509481984UL});
			FOLLOW_54_in_channelExpr2617 = new BitSet(new ulong[]{1152921504606846976UL});
			FOLLOW_60_in_channelExpr2619 = new BitSet(new ulong[]{9011597301252096UL, 236945829527552UL});
			FOLLOW_channelExpr_in_channelExpr2621 = new BitSet(new ulong[]{2UL});
			// These are the same output and input shapes without a wl/sl/sf/wf wrapper, going from
			// ID straight to '!' or '?' and then to '->'.
			FOLLOW_ID_in_channelExpr2645 = new BitSet(new ulong[]{144115188075855872UL});
			FOLLOW_57_in_channelExpr2647 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_expression_in_channelExpr2649 = new BitSet(new ulong[]{1152921504606846976UL});
			FOLLOW_60_in_channelExpr2651 = new BitSet(new ulong[]{9011597301252096UL, 236945829527552UL});
			FOLLOW_channelExpr_in_channelExpr2653 = new BitSet(new ulong[]{2UL});
			FOLLOW_ID_in_channelExpr2673 = new BitSet(new ulong[]{0UL, 8796093022208UL});
			FOLLOW_107_in_channelExpr2675 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_ID_in_channelExpr2679 = new BitSet(new ulong[]{1152921504606846976UL});
			FOLLOW_60_in_channelExpr2681 = new BitSet(new ulong[]{9011597301252096UL, 236945829527552UL});
			FOLLOW_channelExpr_in_channelExpr2683 = new BitSet(new ulong[]{2UL});
			// eventExpr is the fallback alternative of channelExpr and ends the rule.
			FOLLOW_eventExpr_in_channelExpr2703 = new BitSet(new ulong[]{2UL});
			// After an event comes '->' (2^60) or '{' (512), so a block may sit between the event
			// and '->'.
			FOLLOW_eventM_in_eventExpr2725 = new BitSet(new ulong[]{1152921504606846976UL, 512UL});
			FOLLOW_block_in_eventExpr2728 = new BitSet(new ulong[]{1152921504606846976UL});
			FOLLOW_60_in_eventExpr2732 = new BitSet(new ulong[]{9011597301252096UL, 236945829527552UL});
			FOLLOW_channelExpr_in_eventExpr2734 = new BitSet(new ulong[]{2UL});
			FOLLOW_caseExpr_in_eventExpr2752 = new BitSet(new ulong[]{2UL});
			// 'case' must be followed by '{'.
			FOLLOW_108_in_caseExpr2774 = new BitSet(new ulong[]{0UL, 512UL});
			FOLLOW_73_in_caseExpr2784 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			// After a caseCondition comes another condition (the expression-start set) or, in the
			// second word, 'default' (2^45, type 109) or '}'.
			FOLLOW_caseCondition_in_caseExpr2789 = new BitSet(new ulong[]{153144377563152384UL, 35184644748288UL});
			// 'default' is followed by ':' and then a process expression.
			FOLLOW_109_in_caseExpr2795 = new BitSet(new ulong[]{0UL, 34359738368UL});
			FOLLOW_99_in_caseExpr2797 = new BitSet(new ulong[]{693558740661567488UL, 236954486571008UL});
			FOLLOW_interleaveExpr_in_caseExpr2801 = new BitSet(new ulong[]{0UL, 1024UL});
			FOLLOW_74_in_caseExpr2809 = new BitSet(new ulong[]{2UL});
			FOLLOW_ifExpr_in_caseExpr2839 = new BitSet(new ulong[]{2UL});
			// A case condition is an expression, then ':', then the process for that branch.
			FOLLOW_conditionalOrExpression_in_caseCondition2852 = new BitSet(new ulong[]{0UL, 34359738368UL});
			FOLLOW_99_in_caseCondition2854 = new BitSet(new ulong[]{693558740661567488UL, 236954486571008UL});
			FOLLOW_interleaveExpr_in_caseCondition2856 = new BitSet(new ulong[]{2UL});
			// ifExpr falls back to a plain atom when no 'if' is present.
			FOLLOW_atom_in_ifExpr2889 = new BitSet(new ulong[]{2UL});
			FOLLOW_94_in_ifExpr2896 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_53_in_ifExpr2898 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_conditionalOrExpression_in_ifExpr2900 = new BitSet(new ulong[]{18014398509481984UL});
			FOLLOW_54_in_ifExpr2902 = new BitSet(new ulong[]{0UL, 512UL});
			FOLLOW_73_in_ifExpr2904 = new BitSet(new ulong[]{693558740661567488UL, 236954486571008UL});
			FOLLOW_interleaveExpr_in_ifExpr2908 = new BitSet(new ulong[]{0UL, 1024UL});
			// After the closing '}' comes 'else' (2^31) or the end of the rule.
			FOLLOW_74_in_ifExpr2911 = new BitSet(new ulong[]{2UL, 2147483648UL});
			FOLLOW_95_in_ifExpr2914 = new BitSet(new ulong[]{0UL, 512UL});
			FOLLOW_73_in_ifExpr2916 = new BitSet(new ulong[]{693558740661567488UL, 236954486571008UL});
			FOLLOW_interleaveExpr_in_ifExpr2920 = new BitSet(new ulong[]{0UL, 1024UL});
			FOLLOW_74_in_ifExpr2922 = new BitSet(new ulong[]{2UL});
			// 2^53 + 2 means '(' for arguments or end, the same set as in definitionRef.
			FOLLOW_ID_in_atom2955 = new BitSet(new ulong[]{9007199254740994UL});
			FOLLOW_53_in_atom2959 = new BitSet(new ulong[]{171158776072634368UL, 272658432UL});
			FOLLOW_expression_in_atom2962 = new BitSet(new ulong[]{18014398509481984UL, 128UL});
			FOLLOW_71_in_atom2965 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_expression_in_atom2967 = new BitSet(new ulong[]{18014398509481984UL, 128UL});
			FOLLOW_54_in_atom2975 = new BitSet(new ulong[]{2UL});
			// 'Skip' and 'Stop' may be followed by an empty '()' pair or stand alone.
			FOLLOW_110_in_atom2995 = new BitSet(new ulong[]{9007199254740994UL});
			FOLLOW_53_in_atom2998 = new BitSet(new ulong[]{18014398509481984UL});
			FOLLOW_54_in_atom3001 = new BitSet(new ulong[]{2UL});
			FOLLOW_111_in_atom3010 = new BitSet(new ulong[]{9007199254740994UL});
			FOLLOW_53_in_atom3013 = new BitSet(new ulong[]{18014398509481984UL});
			FOLLOW_54_in_atom3016 = new BitSet(new ulong[]{2UL});
			// A parenthesised process opens with the full process-start set and must close with
			// ')'.
			FOLLOW_53_in_atom3025 = new BitSet(new ulong[]{693558740661567488UL, 236954486571008UL});
			FOLLOW_interleaveExpr_in_atom3027 = new BitSet(new ulong[]{18014398509481984UL});
			FOLLOW_54_in_atom3029 = new BitSet(new ulong[]{2UL});
			// The plain eventM form is just an eventName.
			FOLLOW_eventName_in_eventM3050 = new BitSet(new ulong[]{2UL});
			// The wrapped forms are listed here in the order 'wl', 'sl', 'wf', 'sf'. Each takes
			// '(' eventName ')'.
			FOLLOW_103_in_eventM3056 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_53_in_eventM3058 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_eventName_in_eventM3060 = new BitSet(new ulong[]{18014398509481984UL});
			FOLLOW_54_in_eventM3062 = new BitSet(new ulong[]{2UL});
			FOLLOW_104_in_eventM3075 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_53_in_eventM3077 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_eventName_in_eventM3079 = new BitSet(new ulong[]{18014398509481984UL});
			FOLLOW_54_in_eventM3081 = new BitSet(new ulong[]{2UL});
			FOLLOW_106_in_eventM3094 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_53_in_eventM3096 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_eventName_in_eventM3098 = new BitSet(new ulong[]{18014398509481984UL});
			FOLLOW_54_in_eventM3100 = new BitSet(new ulong[]{2UL});
			FOLLOW_105_in_eventM3113 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_53_in_eventM3115 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_eventName_in_eventM3117 = new BitSet(new ulong[]{18014398509481984UL});
			FOLLOW_54_in_eventM3119 = new BitSet(new ulong[]{2UL});
			// Second word 1 is 2^0, type 64 '.', so an event name can be extended with '.'
			// followed by an additive expression.
			FOLLOW_ID_in_eventName3142 = new BitSet(new ulong[]{2UL, 1UL});
			FOLLOW_64_in_eventName3146 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			// After each '.' part another '.' may follow, so an event name can hold several dotted
			// parts.
			FOLLOW_additiveExpression_in_eventName3150 = new BitSet(new ulong[]{2UL, 1UL});
			// The synpred35 sets hold the same words as FOLLOW_50_in_define683 through
			// FOLLOW_49_in_define696, so the trial and the real parse of the numeric define agree.
			// A change to one needs the same change to the other.
			FOLLOW_50_in_synpred35_CSPTree683 = new BitSet(new ulong[]{0UL, 2048UL});
			FOLLOW_75_in_synpred35_CSPTree685 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_ID_in_synpred35_CSPTree687 = new BitSet(new ulong[]{17592186044416UL, 4096UL});
			FOLLOW_76_in_synpred35_CSPTree691 = new BitSet(new ulong[]{17592186044416UL});
			FOLLOW_INT_in_synpred35_CSPTree694 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_49_in_synpred35_CSPTree696 = new BitSet(new ulong[]{2UL});
			FOLLOW_50_in_synpred37_CSPTree714 = new BitSet(new ulong[]{0UL, 2048UL});
			FOLLOW_75_in_synpred37_CSPTree716 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_ID_in_synpred37_CSPTree718 = new BitSet(new ulong[]{0UL, 24576UL});
			// Where the real define form has separate 'true' and 'false' positions (725 and 729),
			// the trial matches them as one set. Both are then followed by ';'.
			FOLLOW_set_in_synpred37_CSPTree724 = new BitSet(new ulong[]{562949953421312UL});
			FOLLOW_49_in_synpred37_CSPTree732 = new BitSet(new ulong[]{2UL});
			// In the trial the statement is followed only by end of rule, whereas
			// FOLLOW_statement_in_block786 lists the block-continuation tokens.
			FOLLOW_statement_in_synpred38_CSPTree786 = new BitSet(new ulong[]{2UL});
			// These equal FOLLOW_95_in_ifExpression1467 and FOLLOW_statement_in_ifExpression1471,
			// covering just the else branch.
			FOLLOW_95_in_synpred71_CSPTree1467 = new BitSet(new ulong[]{153707327516573696UL, 5641368064UL});
			FOLLOW_statement_in_synpred71_CSPTree1471 = new BitSet(new ulong[]{2UL});
			// synpred76 ends after parallelExpr with only <EOR>, while synpred77 keeps '|||'
			// (2^33) as the real rule does at 1688.
			FOLLOW_97_in_synpred76_CSPTree1686 = new BitSet(new ulong[]{693558740661567488UL, 236945896636416UL});
			FOLLOW_parallelExpr_in_synpred76_CSPTree1688 = new BitSet(new ulong[]{2UL});
			FOLLOW_97_in_synpred77_CSPTree1686 = new BitSet(new ulong[]{693558740661567488UL, 236945896636416UL});
			FOLLOW_parallelExpr_in_synpred77_CSPTree1688 = new BitSet(new ulong[]{2UL, 8589934592UL});
			// synpred81 and synpred82 differ the same way: only synpred82 lets '||' follow the
			// internalChoiceExpr.
			FOLLOW_59_in_synpred81_CSPTree1819 = new BitSet(new ulong[]{117097988358144000UL, 236945896636416UL});
			FOLLOW_internalChoiceExpr_in_synpred81_CSPTree1821 = new BitSet(new ulong[]{2UL});
			FOLLOW_59_in_synpred82_CSPTree1819 = new BitSet(new ulong[]{117097988358144000UL, 236945896636416UL});
			FOLLOW_internalChoiceExpr_in_synpred82_CSPTree1821 = new BitSet(new ulong[]{576460752303423490UL});
			// These copy the list-form paralDef sets at 1899 to 1915, and not the range form.
			FOLLOW_ID_in_synpred86_CSPTree1899 = new BitSet(new ulong[]{0UL, 34359738368UL});
			FOLLOW_99_in_synpred86_CSPTree1901 = new BitSet(new ulong[]{0UL, 512UL});
			FOLLOW_73_in_synpred86_CSPTree1903 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_additiveExpression_in_synpred86_CSPTree1905 = new BitSet(new ulong[]{0UL, 1152UL});
			FOLLOW_71_in_synpred86_CSPTree1908 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_additiveExpression_in_synpred86_CSPTree1910 = new BitSet(new ulong[]{0UL, 1152UL});
			FOLLOW_74_in_synpred86_CSPTree1915 = new BitSet(new ulong[]{2UL});
			// synpred89 keeps '<>' after the externalChoiceExpr and synpred88 does not, matching
			// the 76/77 and 81/82 pairs.
			FOLLOW_56_in_synpred88_CSPTree2062 = new BitSet(new ulong[]{45040394320216064UL, 236945896636416UL});
			FOLLOW_externalChoiceExpr_in_synpred88_CSPTree2064 = new BitSet(new ulong[]{2UL});
			FOLLOW_56_in_synpred89_CSPTree2062 = new BitSet(new ulong[]{45040394320216064UL, 236945896636416UL});
			FOLLOW_externalChoiceExpr_in_synpred89_CSPTree2064 = new BitSet(new ulong[]{72057594037927938UL});
			// One set position stands for the four separate 'wl', 'sl', 'sf' and 'wf' positions of
			// the real output form. The rest equals channelExpr2550 to 2566.
			FOLLOW_set_in_synpred106_CSPTree2534 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_53_in_synpred106_CSPTree2550 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_ID_in_synpred106_CSPTree2554 = new BitSet(new ulong[]{144115188075855872UL});
			FOLLOW_57_in_synpred106_CSPTree2556 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_expression_in_synpred106_CSPTree2560 = new BitSet(new ulong[]{18014398509481984UL});
			FOLLOW_54_in_synpred106_CSPTree2562 = new BitSet(new ulong[]{1152921504606846976UL});
			FOLLOW_60_in_synpred106_CSPTree2564 = new BitSet(new ulong[]{9011597301252096UL, 236945829527552UL});
			FOLLOW_channelExpr_in_synpred106_CSPTree2566 = new BitSet(new ulong[]{2UL});
			// This is the input-form trial with the same set-for-wrappers shape, matching
			// channelExpr2605 to 2621.
			FOLLOW_set_in_synpred110_CSPTree2589 = new BitSet(new ulong[]{9007199254740992UL});
			FOLLOW_53_in_synpred110_CSPTree2605 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_ID_in_synpred110_CSPTree2609 = new BitSet(new ulong[]{0UL, 8796093022208UL});
			FOLLOW_107_in_synpred110_CSPTree2611 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_ID_in_synpred110_CSPTree2615 = new BitSet(new ulong[]{18014398509481984UL});
			FOLLOW_54_in_synpred110_CSPTree2617 = new BitSet(new ulong[]{1152921504606846976UL});
			FOLLOW_60_in_synpred110_CSPTree2619 = new BitSet(new ulong[]{9011597301252096UL, 236945829527552UL});
			FOLLOW_channelExpr_in_synpred110_CSPTree2621 = new BitSet(new ulong[]{2UL});
			// These copy the unwrapped output form at channelExpr2645 to 2653.
			FOLLOW_ID_in_synpred111_CSPTree2645 = new BitSet(new ulong[]{144115188075855872UL});
			FOLLOW_57_in_synpred111_CSPTree2647 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_expression_in_synpred111_CSPTree2649 = new BitSet(new ulong[]{1152921504606846976UL});
			FOLLOW_60_in_synpred111_CSPTree2651 = new BitSet(new ulong[]{9011597301252096UL, 236945829527552UL});
			FOLLOW_channelExpr_in_synpred111_CSPTree2653 = new BitSet(new ulong[]{2UL});
			// These copy the unwrapped input form at channelExpr2673 to 2683.
			FOLLOW_ID_in_synpred112_CSPTree2673 = new BitSet(new ulong[]{0UL, 8796093022208UL});
			FOLLOW_107_in_synpred112_CSPTree2675 = new BitSet(new ulong[]{4398046511104UL});
			FOLLOW_ID_in_synpred112_CSPTree2679 = new BitSet(new ulong[]{1152921504606846976UL});
			FOLLOW_60_in_synpred112_CSPTree2681 = new BitSet(new ulong[]{9011597301252096UL, 236945829527552UL});
			FOLLOW_channelExpr_in_synpred112_CSPTree2683 = new BitSet(new ulong[]{2UL});
			// These copy the argument-list part of atom, 2959 to 2975, starting at '(' after the
			// ID.
			FOLLOW_53_in_synpred122_CSPTree2959 = new BitSet(new ulong[]{171158776072634368UL, 272658432UL});
			FOLLOW_expression_in_synpred122_CSPTree2962 = new BitSet(new ulong[]{18014398509481984UL, 128UL});
			FOLLOW_71_in_synpred122_CSPTree2965 = new BitSet(new ulong[]{153144377563152384UL, 272658432UL});
			FOLLOW_expression_in_synpred122_CSPTree2967 = new BitSet(new ulong[]{18014398509481984UL, 128UL});
			FOLLOW_54_in_synpred122_CSPTree2975 = new BitSet(new ulong[]{2UL});
		}
	}
}
