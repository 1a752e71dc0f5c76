/*
 * Holds the fixed lookup tables a tree walker uses while matching an ANTLR node tree built from a
 * specification with keywords such as 'proctype', 'chan' and 'mtype'. tokenNames maps each token
 * type to a display name. Four groups of packed DFA tables serve prediction decisions. The FOLLOW
 * bit sets record, for each element of each rule, which token types may come next. All three kinds
 * share one numbering: token type n is entry n of tokenNames and bit n of every BitSet. All
 * members are static and readonly and are built once when the type initializes, so the walker
 * keeps no per-instance state here.
 */
namespace  OBLAVIK.CSP.LTS 
{
using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions.ExpressionInterface;
using OBLAVIK.Common.Classes.CSP.CSPClass;
using OBLAVIK.Common.Classes.CSP.CSPInterface;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Ultility;


public partial class PromelaTreeWalker : Antlr.Runtime.Tree.TreeParser
{
    /// <summary>
    /// The array index is the token type. Entries 0 to 3 are ANTLR's reserved types: invalid, end
    /// of rule, and the DOWN and UP markers that bracket a node's children in a tree stream. The
    /// upper-case names are imaginary node types and lexer types, and the quoted entries are
    /// literal keywords and operators. The BitSets below store token types as bit positions, so
    /// inserting or reordering an entry shifts every later type and makes every set below wrong.
    /// readonly fixes only the array reference; its elements can still be reassigned.
    /// </summary>
    public static readonly string[] tokenNames = new string[] {
        "<invalid>", 
		"<EOR>", 
		"<DOWN>", 
		"<UP>", 
		"DEFINE_CONSTANT_NODE", 
		"LET_NODE", 
		"LET_ARRAY_NODE", 
		"DEFINE_NODE", 
		"USER_TYPE_NODE", 
		"MY_TYPE_NODE", 
		"DEFINITION_NODE", 
		"INIT_PROC", 
		"NEVER_SEQ", 
		"TRACE_SEQ", 
		"NOTRACE_SEQ", 
		"UNLESS_COND", 
		"GO_TO_NODE", 
		"GUARD_NODE", 
		"CHAN_SORTED_SEND_NODE", 
		"CHAN_SEND_NODE", 
		"CHAN_SORTED_RCV_NODE", 
		"CHAN_RCV_NODE", 
		"CHAN_RCV_EFF_NODE", 
		"CHAN_SORTED_RCV_EFF_NODE", 
		"CHAN_SORTED_RCV_NEFF_NODE", 
		"CHAN_RCV_NEFF_NODE", 
		"REPITITION_NODE", 
		"SELECTION_NODE", 
		"ASSIGNMENT_NODE", 
		"EXPRESSION_ASSIGNMENT_NODE", 
		"UNARY_NODE", 
		"VAR_NODE", 
		"INTERLEAVE_NODE", 
		"BLOCK_NODE", 
		"CHANNEL_NODE", 
		"LET_MYTYPE_NODE", 
		"UNLESS_NODE", 
		"SKIP_NODE", 
		"EVENT_NAME_NODE", 
		"CASE_PROCESS_NODE", 
		"DO_NODE", 
		"LABEL_NODE", 
		"BREAK_NODE", 
		"SIZE_NODE", 
		"LOCAL_DEC_NODE", 
		"PID_NODE", 
		"CONDITION_NODE", 
		"LOCAL_CHAN_SEND", 
		"PARA_NODE", 
		"ACTIVE_DEFINITION_NODE", 
		"ID", 
		"INT", 
		"WS", 
		"COMMENT", 
		"LINE_COMMENT", 
		"';'", 
		"'active'", 
		"'proctype'", 
		"'('", 
		"')'", 
		"'{'", 
		"'}'", 
		"'['", 
		"']'", 
		"'#'", 
		"'define'", 
		"'-'", 
		"'true'", 
		"'false'", 
		"'init'", 
		"'never'", 
		"'trace'", 
		"'}   '", 
		"'notrace'", 
		"'typedef'", 
		"'mtype'", 
		"'='", 
		"','", 
		"'chan'", 
		"'bit'", 
		"'bool'", 
		"'byte'", 
		"'pid'", 
		"'short'", 
		"'int'", 
		"'||'", 
		"'&&'", 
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
		"'!'", 
		"'++'", 
		"'--'", 
		"'_pid'", 
		"'of'", 
		"'mtpe'", 
		"'priority'", 
		"'provided'", 
		"'hidden'", 
		"'show'", 
		"':'", 
		"'unless'", 
		"'!!'", 
		"'?'", 
		"'??'", 
		"'eval'", 
		"'break'", 
		"'atomic'", 
		"'d_step'", 
		"'goto'", 
		"'assert'", 
		"'skip'", 
		"'if'", 
		"'::'", 
		"'fi'", 
		"'else'", 
		"'->'", 
		"'do'", 
		"'od'", 
		"'full'", 
		"'empty'", 
		"'nfull'", 
		"'nempty'", 
		"'|||'", 
		"'<>'", 
		"'[*]'"
    };

    /// <summary>
    /// Each DFA group holds parallel per-state tables (eot, eof, min, max, accept, special,
    /// transition) that ANTLR's DFA class indexes by state number. This string array has one entry
    /// per state, 26 in all, and only two of them are non-empty.
    /// </summary>
    static readonly string[] DFA15_transitionS = new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "\u0001\u0016", "", "", "", "", "", "\u0001\u0017", "", "", "" };
    /// <summary>
    /// eot and eof are unpacked from the same encoded literal, so they hold equal values.
    /// </summary>
    static readonly short[] DFA15_eot = Antlr.Runtime.DFA.UnpackEncodedString("\u001A\uFFFF");
    static readonly short[] DFA15_eof = Antlr.Runtime.DFA.UnpackEncodedString("\u001A\uFFFF");
    static readonly char[] DFA15_min = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars("");
    static readonly char[] DFA15_max = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars("");
    static readonly short[] DFA15_accept = Antlr.Runtime.DFA.UnpackEncodedString("");
    /// <summary>
    /// The special table marks states whose transitions need code instead of a table lookup; it is
    /// unpacked like the others, and its literal is not spelled out here.
    /// </summary>
    static readonly short[] DFA15_special = Antlr.Runtime.DFA.UnpackEncodedString("\u001A\uFFFF}>");
    /// <summary>
    /// This must stay below DFA15_transitionS: static field initializers in one file run in textual
    /// order, so moving this line above the string array would pass it null.
    /// </summary>
    static readonly short[][] DFA15_transition = Antlr.Runtime.DFA.UnpackEncodedStringArray(DFA15_transitionS);

    /// <summary>
    /// This group's encoded literals are the same, entry for entry, as the DFA49 group below. The
    /// 26-entry string array has a single non-empty row.
    /// </summary>
    static readonly string[] DFA34_transitionS = new string[] { "", "", "", "", "", "", "", "", "", "\u0001\u0016", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
    static readonly short[] DFA34_eot = Antlr.Runtime.DFA.UnpackEncodedString("\u001A\uFFFF");
    static readonly short[] DFA34_eof = Antlr.Runtime.DFA.UnpackEncodedString("\u001A\uFFFF");
    static readonly char[] DFA34_min = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars("");
    static readonly char[] DFA34_max = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars("");
    static readonly short[] DFA34_accept = Antlr.Runtime.DFA.UnpackEncodedString("");
    static readonly short[] DFA34_special = Antlr.Runtime.DFA.UnpackEncodedString("\u001A\uFFFF}>");
    /// <summary>
    /// Depends on DFA34_transitionS being initialized first, which its position above guarantees.
    /// </summary>
    static readonly short[][] DFA34_transition = Antlr.Runtime.DFA.UnpackEncodedStringArray(DFA34_transitionS);

    /// <summary>
    /// A copy of the DFA34 literals under separate fields, so the two decisions have equal but
    /// independent tables.
    /// </summary>
    static readonly string[] DFA49_transitionS = new string[] { "", "", "", "", "", "", "", "", "", "\u0001\u0016", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
    static readonly short[] DFA49_eot = Antlr.Runtime.DFA.UnpackEncodedString("\u001A\uFFFF");
    static readonly short[] DFA49_eof = Antlr.Runtime.DFA.UnpackEncodedString("\u001A\uFFFF");
    static readonly char[] DFA49_min = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars("");
    static readonly char[] DFA49_max = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars("");
    static readonly short[] DFA49_accept = Antlr.Runtime.DFA.UnpackEncodedString("");
    static readonly short[] DFA49_special = Antlr.Runtime.DFA.UnpackEncodedString("\u001A\uFFFF}>");
    /// <summary>
    /// As with the other groups, this unpack needs DFA49_transitionS declared above it.
    /// </summary>
    static readonly short[][] DFA49_transition = Antlr.Runtime.DFA.UnpackEncodedStringArray(DFA49_transitionS);

    /// <summary>
    /// The literals here match the DFA15 group exactly, including the two non-empty rows.
    /// </summary>
    static readonly string[] DFA52_transitionS = new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "\u0001\u0016", "", "", "", "", "", "\u0001\u0017", "", "", "" };
    static readonly short[] DFA52_eot = Antlr.Runtime.DFA.UnpackEncodedString("\u001A\uFFFF");
    static readonly short[] DFA52_eof = Antlr.Runtime.DFA.UnpackEncodedString("\u001A\uFFFF");
    static readonly char[] DFA52_min = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars("");
    static readonly char[] DFA52_max = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars("");
    static readonly short[] DFA52_accept = Antlr.Runtime.DFA.UnpackEncodedString("");
    static readonly short[] DFA52_special = Antlr.Runtime.DFA.UnpackEncodedString("\u001A\uFFFF}>");
    /// <summary>
    /// Same textual-order requirement: the string array above must be initialized before this
    /// unpack reads it.
    /// </summary>
    static readonly short[][] DFA52_transition = Antlr.Runtime.DFA.UnpackEncodedStringArray(DFA52_transitionS);

    /// <summary>
    /// A BitSet word at index w covers token types 64w to 64w+63, one bit per type. ANTLR's
    /// recognizer consults such a follow set after a mismatch to decide which tokens it may
    /// resynchronise on. For example, 562967133294130 = 2^49 + 2^34 + 2^11 + 2^10 + 2^9 + 2^5 + 2^4
    /// + 2^1. That gives ACTIVE_DEFINITION_NODE, CHANNEL_NODE, INIT_PROC, DEFINITION_NODE,
    /// MY_TYPE_NODE, LET_NODE, DEFINE_CONSTANT_NODE and "&lt;EOR&gt;". So another module of any
    /// kind, or the end of the rule, may follow a module.
    /// </summary>
    public static readonly BitSet FOLLOW_module_in_specification93 = new BitSet(new ulong[]{562967133294130UL});
    /// <summary>
    /// 2UL sets only bit 1, "&lt;EOR&gt;": after this alternative, nothing but the end of the rule
    /// may come. The same holds for the other four module alternatives that follow.
    /// </summary>
    public static readonly BitSet FOLLOW_define_in_module128 = new BitSet(new ulong[]{2UL});
    public static readonly BitSet FOLLOW_mtype_in_module133 = new BitSet(new ulong[]{2UL});
    public static readonly BitSet FOLLOW_decl_lst_in_module138 = new BitSet(new ulong[]{2UL});
    public static readonly BitSet FOLLOW_proctype_in_module144 = new BitSet(new ulong[]{2UL});
    public static readonly BitSet FOLLOW_init_in_module149 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// 4UL sets only bit 2, "&lt;DOWN&gt;": after matching a root node, the walker must step down
    /// into its children. The many root-node sets below that equal 4UL mean the same.
    /// </summary>
    public static readonly BitSet FOLLOW_DEFINE_CONSTANT_NODE_in_define175 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// 2251799813685248 is 2^51, the single type INT, so in this form a number must follow the
    /// name.
    /// </summary>
    public static readonly BitSet FOLLOW_ID_in_define177 = new BitSet(new ulong[]{2251799813685248UL});
    /// <summary>
    /// Word 0 holds 8 (bit 3, "&lt;UP&gt;") and word 1 holds 4 (bit 2 of the second word, type 66,
    /// "'-'"). So after the number, either the tree closes or a '-' token follows.
    /// </summary>
    public static readonly BitSet FOLLOW_INT_in_define179 = new BitSet(new ulong[]{8UL,4UL});
    /// <summary>
    /// 8UL sets only bit 3, "&lt;UP&gt;": this is the last child, and the walker must climb back to
    /// the parent.
    /// </summary>
    public static readonly BitSet FOLLOW_66_in_define184 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_DEFINE_CONSTANT_NODE_in_define196 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// Word 0 is empty, so "&lt;UP&gt;" cannot come yet. Word 1 holds 24 = bits 3 and 4, types 67
    /// and 68, "'true'" and "'false'". These are the two tokens the next set match accepts.
    /// </summary>
    public static readonly BitSet FOLLOW_ID_in_define200 = new BitSet(new ulong[]{0UL,24UL});
    public static readonly BitSet FOLLOW_set_in_define204 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_MY_TYPE_NODE_in_mtype237 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// 1125899906842632 = 2^50 + 8, that is ID or "&lt;UP&gt;". Names repeat until the tree closes.
    /// </summary>
    public static readonly BitSet FOLLOW_ID_in_mtype244 = new BitSet(new ulong[]{1125899906842632UL});
    public static readonly BitSet FOLLOW_CHANNEL_NODE_in_decl_lst282 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// 2260595906707464 = 2^51 + 2^43 + 8, that is INT, SIZE_NODE or "&lt;UP&gt;". The channel's
    /// number, its size subtree and further children are all optional.
    /// </summary>
    public static readonly BitSet FOLLOW_ID_in_decl_lst284 = new BitSet(new ulong[]{2260595906707464UL});
    /// <summary>
    /// 8796093022216 = 2^43 + 8: after the number, a SIZE_NODE subtree may still come, or the tree
    /// ends.
    /// </summary>
    public static readonly BitSet FOLLOW_INT_in_decl_lst288 = new BitSet(new ulong[]{8796093022216UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_decl_lst293 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_INT_in_decl_lst297 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_LET_NODE_in_decl_lst312 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// Word 0, 2295783768457224, is the expression start set below plus 2^43 and 8. So the variable
    /// may take an initial expression, a SIZE_NODE, or nothing. Word 1 is needed because operator
    /// types above 63 can start an expression.
    /// </summary>
    public static readonly BitSet FOLLOW_ID_in_decl_lst314 = new BitSet(new ulong[]{2295783768457224UL,9223372054032547868UL});
    /// <summary>
    /// The same SIZE_NODE-or-"&lt;UP&gt;" set: an initializer may be followed by a size but by no
    /// second expression.
    /// </summary>
    public static readonly BitSet FOLLOW_expression_in_decl_lst319 = new BitSet(new ulong[]{8796093022216UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_decl_lst325 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_INT_in_decl_lst329 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_BLOCK_NODE_in_block364 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// 2286996265369608 exceeds the expression start 2286987675435008 by 8589934600 = 2^33 + 8.
    /// That adds BLOCK_NODE and "&lt;UP&gt;", so statements repeat, may be nested blocks, and the
    /// list ends when the tree closes.
    /// </summary>
    public static readonly BitSet FOLLOW_statement_in_block369 = new BitSet(new ulong[]{2286996265369608UL,9223372054032547868UL});
    /// <summary>
    /// Both statement alternatives end the rule, hence the lone "&lt;EOR&gt;" bit.
    /// </summary>
    public static readonly BitSet FOLLOW_block_in_statement403 = new BitSet(new ulong[]{2UL});
    public static readonly BitSet FOLLOW_expression_in_statement437 = new BitSet(new ulong[]{2UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_expression477 = new BitSet(new ulong[]{2UL});
    public static readonly BitSet FOLLOW_ASSIGNMENT_NODE_in_expression487 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// 2286987675435008 is the operand start set 2286987406999552 plus 2^28, ASSIGNMENT_NODE. So
    /// the right side of an assignment may itself be an assignment.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_expression491 = new BitSet(new ulong[]{2286987675435008UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_expression_in_expression496 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_85_in_conditionalOrExpression536 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// 2286987406999552 = 2^51 + 2^45 + 2^31 + 2^30, that is INT, PID_NODE, VAR_NODE and
    /// UNARY_NODE. Word 1, 9223372054032547868, has bit 63 (type 127), bits 2–4 (types 66–68) and
    /// bits 21–33 (types 85–97). This pair is the full operand start set and is reused for every
    /// operand slot below.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression540 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    /// <summary>
    /// Each binary operator uses three sets in this order: 4UL after its root, the operand start
    /// set after the left operand, and 8UL after the right. So it always has exactly two children.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression545 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_86_in_conditionalOrExpression555 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression559 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression564 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_87_in_conditionalOrExpression574 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression578 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression583 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_88_in_conditionalOrExpression594 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// Same root, left, right shape as the first operator. The left operand's set has no
    /// "&lt;UP&gt;" bit, so a second operand is required.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression598 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression603 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_89_in_conditionalOrExpression616 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression620 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression625 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_90_in_conditionalOrExpression639 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression643 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression648 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_91_in_conditionalOrExpression663 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression667 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    /// <summary>
    /// The right operand closes the operator tree; a third child would not match this set.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression672 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_92_in_conditionalOrExpression686 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression690 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression695 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_93_in_conditionalOrExpression711 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression715 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression720 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_66_in_conditionalOrExpression734 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression738 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    /// <summary>
    /// The same three-set pattern applies to this operator, whose token type is shared with the
    /// earlier constant definition.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression743 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_94_in_conditionalOrExpression759 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression763 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression768 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_95_in_conditionalOrExpression782 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression786 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression791 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_96_in_conditionalOrExpression808 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression812 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    /// <summary>
    /// The last binary operator in this rule; the entries after it are unary forms and leaves.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression817 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_UNARY_NODE_in_conditionalOrExpression835 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// A UNARY_NODE tree holds exactly one operand, so only "&lt;UP&gt;" may follow it.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression839 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_PID_NODE_in_conditionalOrExpression849 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// The PID_NODE tree contains just this one token before it closes.
    /// </summary>
    public static readonly BitSet FOLLOW_100_in_conditionalOrExpression851 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_VAR_NODE_in_conditionalOrExpression861 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// In the plain variable form, the name is the only child.
    /// </summary>
    public static readonly BitSet FOLLOW_ID_in_conditionalOrExpression863 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_VAR_NODE_in_conditionalOrExpression873 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// In the indexed form, the set after the name lacks the "&lt;UP&gt;" bit, so at least one
    /// operand must follow it.
    /// </summary>
    public static readonly BitSet FOLLOW_ID_in_conditionalOrExpression876 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    /// <summary>
    /// Adding 8 to the start set (2286987406999560) lets operands repeat until "&lt;UP&gt;", so the
    /// form takes one or more.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression887 = new BitSet(new ulong[]{2286987406999560UL,9223372054032547868UL});
    /// <summary>
    /// A bare number is a leaf and ends the rule, as do the two literal tokens that follow.
    /// </summary>
    public static readonly BitSet FOLLOW_INT_in_conditionalOrExpression912 = new BitSet(new ulong[]{2UL});
    public static readonly BitSet FOLLOW_67_in_conditionalOrExpression920 = new BitSet(new ulong[]{2UL});
    public static readonly BitSet FOLLOW_68_in_conditionalOrExpression928 = new BitSet(new ulong[]{2UL});
    public static readonly BitSet FOLLOW_97_in_conditionalOrExpression937 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// This prefix operator takes a single operand, then the tree closes.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression941 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_127_in_conditionalOrExpression951 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// Also a single-operand tree, like the UNARY_NODE form.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression955 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_INIT_PROC_in_init992 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// The INIT_PROC tree wraps exactly one process body.
    /// </summary>
    public static readonly BitSet FOLLOW_processExpr_in_init1001 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_DEFINITION_NODE_in_proctype1036 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// Process bodies can start with types up to 132, and tokenNames has 133 entries. That needs
    /// three words, since word 2 covers types 128 to 191. Word 2, 28, sets bits 2–4, types 130–132,
    /// in tokenNames' last entries.
    /// </summary>
    public static readonly BitSet FOLLOW_ID_in_proctype1040 = new BitSet(new ulong[]{36107618530033696UL,82190693201608704UL,28UL});
    /// <summary>
    /// 17179869224 = 2^34 + 2^5 + 8, that is CHANNEL_NODE, LET_NODE or "&lt;UP&gt;". Declarations
    /// may follow the body, or the definition may end.
    /// </summary>
    public static readonly BitSet FOLLOW_processExpr_in_proctype1052 = new BitSet(new ulong[]{17179869224UL});
    /// <summary>
    /// Only "&lt;UP&gt;" may follow the declaration list, so one list closes the definition.
    /// </summary>
    public static readonly BitSet FOLLOW_decl_lst_in_proctype1065 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_ACTIVE_DEFINITION_NODE_in_proctype1077 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_ID_in_proctype1081 = new BitSet(new ulong[]{36107618530033696UL,82190693201608704UL,28UL});
    /// <summary>
    /// 2251816993554472 = 2^51 + 17179869224. The active form allows an optional INT count before
    /// the same declaration choices.
    /// </summary>
    public static readonly BitSet FOLLOW_activeProcessExpr_in_proctype1093 = new BitSet(new ulong[]{2251816993554472UL});
    /// <summary>
    /// After the count, the choices match the plain definition's body follow set exactly.
    /// </summary>
    public static readonly BitSet FOLLOW_INT_in_proctype1099 = new BitSet(new ulong[]{17179869224UL});
    public static readonly BitSet FOLLOW_decl_lst_in_proctype1110 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_SKIP_NODE_in_processExpr1144 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// The SKIP_NODE tree holds one keyword token and nothing else.
    /// </summary>
    public static readonly BitSet FOLLOW_118_in_processExpr1146 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_CHAN_SEND_NODE_in_processExpr1156 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// 2295783768457216 is the expression start plus 2^43, SIZE_NODE. It has no "&lt;UP&gt;" bit,
    /// so after the channel name something must follow.
    /// </summary>
    public static readonly BitSet FOLLOW_ID_in_processExpr1160 = new BitSet(new ulong[]{2295783768457216UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_processExpr1164 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_INT_in_processExpr1168 = new BitSet(new ulong[]{8UL});
    /// <summary>
    /// The expression start plus 8: send arguments repeat until the tree closes.
    /// </summary>
    public static readonly BitSet FOLLOW_expression_in_processExpr1175 = new BitSet(new ulong[]{2286987675435016UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_CHAN_RCV_NODE_in_processExpr1190 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1194 = new BitSet(new ulong[]{2295783768457216UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_processExpr1198 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_INT_in_processExpr1202 = new BitSet(new ulong[]{8UL});
    /// <summary>
    /// The receive form repeats its arguments the same way the send form does.
    /// </summary>
    public static readonly BitSet FOLLOW_expression_in_processExpr1219 = new BitSet(new ulong[]{2286987675435016UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_CONDITION_NODE_in_processExpr1255 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// CONDITION_NODE wraps exactly one condition.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_processExpr1259 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_117_in_processExpr1271 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// This keyword tree holds a single expression.
    /// </summary>
    public static readonly BitSet FOLLOW_expression_in_processExpr1275 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_GO_TO_NODE_in_processExpr1286 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// A jump carries only its target name.
    /// </summary>
    public static readonly BitSet FOLLOW_ID_in_processExpr1288 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_LABEL_NODE_in_processExpr1297 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// After a label's name, the process start set applies without "&lt;UP&gt;", so a labelled body
    /// is required.
    /// </summary>
    public static readonly BitSet FOLLOW_ID_in_processExpr1299 = new BitSet(new ulong[]{36107618530033696UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1303 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_DO_NODE_in_processExpr1313 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// The loop keyword must be followed by a body; the set lacks "&lt;UP&gt;".
    /// </summary>
    public static readonly BitSet FOLLOW_124_in_processExpr1317 = new BitSet(new ulong[]{36107618530033696UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1330 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_55_in_processExpr1342 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// After the first part comes another process, and after the second (8UL) the tree closes:
    /// exactly two parts.
    /// </summary>
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1347 = new BitSet(new ulong[]{36107618530033696UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1353 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_55_in_processExpr1364 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// Here the first child is itself a LOCAL_DEC_NODE subtree, hence the DOWN set.
    /// </summary>
    public static readonly BitSet FOLLOW_LOCAL_DEC_NODE_in_processExpr1367 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1371 = new BitSet(new ulong[]{8UL});
    /// <summary>
    /// After the nested declaration, one more process completes the outer tree.
    /// </summary>
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1378 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_55_in_processExpr1388 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_LOCAL_CHAN_SEND_in_processExpr1390 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1394 = new BitSet(new ulong[]{8UL});
    /// <summary>
    /// The local-send variant closes the same way, with one trailing process.
    /// </summary>
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1401 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_BREAK_NODE_in_processExpr1412 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// A BREAK_NODE tree holds only its keyword.
    /// </summary>
    public static readonly BitSet FOLLOW_113_in_processExpr1414 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_UNLESS_NODE_in_processExpr1424 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// 36107618530033704 is the process start set plus 8, so the second operand is optional.
    /// </summary>
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1428 = new BitSet(new ulong[]{36107618530033704UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1435 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_GUARD_NODE_in_processExpr1449 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// The condition after a guarded process is optional: the set is the operand start plus
    /// "&lt;UP&gt;".
    /// </summary>
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1454 = new BitSet(new ulong[]{2286987406999560UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_processExpr1460 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_CASE_PROCESS_NODE_in_processExpr1473 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// Branches repeat until "&lt;UP&gt;"; each branch is one process.
    /// </summary>
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1477 = new BitSet(new ulong[]{36107618530033704UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1482 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_120_in_processExpr1494 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// The same open-ended repetition of process children.
    /// </summary>
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1499 = new BitSet(new ulong[]{36107618530033704UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_114_in_processExpr1516 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// This wrapper takes exactly one process.
    /// </summary>
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1520 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_130_in_processExpr1535 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1540 = new BitSet(new ulong[]{36107618530033704UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_85_in_processExpr1561 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// As with the other choice-style roots, children repeat until the tree closes.
    /// </summary>
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1566 = new BitSet(new ulong[]{36107618530033704UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_131_in_processExpr1588 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1593 = new BitSet(new ulong[]{36107618530033704UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_132_in_processExpr1614 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// Same repeating shape for the last process operator in this rule.
    /// </summary>
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1619 = new BitSet(new ulong[]{36107618530033704UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_ASSIGNMENT_NODE_in_processExpr1636 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// The assignment target is followed by the expression start set (with ASSIGNMENT_NODE), so the
    /// value may chain further assignments.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_processExpr1640 = new BitSet(new ulong[]{2286987675435008UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_expression_in_processExpr1645 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_LET_NODE_in_processExpr1672 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// Optional initializer, optional SIZE_NODE, or an immediate close: the set has all three.
    /// </summary>
    public static readonly BitSet FOLLOW_ID_in_processExpr1674 = new BitSet(new ulong[]{2295783768457224UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_expression_in_processExpr1679 = new BitSet(new ulong[]{8796093022216UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_processExpr1685 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// The size value ends the declaration.
    /// </summary>
    public static readonly BitSet FOLLOW_INT_in_processExpr1689 = new BitSet(new ulong[]{8UL});
    /// <summary>
    /// This rule mirrors the process rule entry for entry and uses active variants of the
    /// expression rules. Most sets are identical; where they differ, the gap is traced below.
    /// </summary>
    public static readonly BitSet FOLLOW_SKIP_NODE_in_activeProcessExpr1722 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_118_in_activeProcessExpr1724 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_CHAN_SEND_NODE_in_activeProcessExpr1734 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_ID_in_activeProcessExpr1738 = new BitSet(new ulong[]{2295783768457216UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_activeProcessExpr1742 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_INT_in_activeProcessExpr1746 = new BitSet(new ulong[]{8UL});
    /// <summary>
    /// 2295783768457224 exceeds the non-active 2286987675435016 by 8796093022208 = 2^43, so
    /// SIZE_NODE may also follow an argument here.
    /// </summary>
    public static readonly BitSet FOLLOW_activeExpression_in_activeProcessExpr1753 = new BitSet(new ulong[]{2295783768457224UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_CHAN_RCV_NODE_in_activeProcessExpr1768 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_ID_in_activeProcessExpr1772 = new BitSet(new ulong[]{2295783768457216UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_activeProcessExpr1776 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_INT_in_activeProcessExpr1780 = new BitSet(new ulong[]{8UL});
    /// <summary>
    /// The receive arguments carry the same extra SIZE_NODE bit.
    /// </summary>
    public static readonly BitSet FOLLOW_activeExpression_in_activeProcessExpr1797 = new BitSet(new ulong[]{2295783768457224UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_CONDITION_NODE_in_activeProcessExpr1833 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// Condition trees use the active operand rule but still take exactly one child.
    /// </summary>
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeProcessExpr1837 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_117_in_activeProcessExpr1849 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeExpression_in_activeProcessExpr1853 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_GO_TO_NODE_in_activeProcessExpr1864 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_ID_in_activeProcessExpr1866 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_LABEL_NODE_in_activeProcessExpr1875 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_ID_in_activeProcessExpr1877 = new BitSet(new ulong[]{36107618530033696UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1881 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_DO_NODE_in_activeProcessExpr1891 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_124_in_activeProcessExpr1895 = new BitSet(new ulong[]{36107618530033696UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1908 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_55_in_activeProcessExpr1920 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1925 = new BitSet(new ulong[]{36107618530033696UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1931 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_55_in_activeProcessExpr1942 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_LOCAL_DEC_NODE_in_activeProcessExpr1945 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1949 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1956 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_55_in_activeProcessExpr1966 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_LOCAL_CHAN_SEND_in_activeProcessExpr1968 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1972 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1979 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_BREAK_NODE_in_activeProcessExpr1990 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_113_in_activeProcessExpr1992 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_UNLESS_NODE_in_activeProcessExpr2002 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2006 = new BitSet(new ulong[]{36107618530033704UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2013 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_GUARD_NODE_in_activeProcessExpr2027 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// The optional condition after a guarded process uses the same operand start set as the
    /// non-active rule.
    /// </summary>
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2032 = new BitSet(new ulong[]{2286987406999560UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeProcessExpr2038 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_CASE_PROCESS_NODE_in_activeProcessExpr2051 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2055 = new BitSet(new ulong[]{36107618530033704UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2060 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_120_in_activeProcessExpr2072 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2077 = new BitSet(new ulong[]{36107618530033704UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_114_in_activeProcessExpr2094 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2098 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_130_in_activeProcessExpr2113 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2118 = new BitSet(new ulong[]{36107618530033704UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_85_in_activeProcessExpr2139 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// Children repeat until "&lt;UP&gt;", as in the non-active rule.
    /// </summary>
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2144 = new BitSet(new ulong[]{36107618530033704UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_131_in_activeProcessExpr2166 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2171 = new BitSet(new ulong[]{36107618530033704UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_132_in_activeProcessExpr2192 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2197 = new BitSet(new ulong[]{36107618530033704UL,82190693201608704UL,28UL});
    public static readonly BitSet FOLLOW_ASSIGNMENT_NODE_in_activeProcessExpr2214 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// 2295783768457216 exceeds the non-active 2286987675435008 by 2^43, the SIZE_NODE bit.
    /// </summary>
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeProcessExpr2218 = new BitSet(new ulong[]{2295783768457216UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_activeExpression_in_activeProcessExpr2223 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_LET_NODE_in_activeProcessExpr2250 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_ID_in_activeProcessExpr2252 = new BitSet(new ulong[]{2295783768457224UL,9223372054032547868UL});
    /// <summary>
    /// An initializer may be followed by SIZE_NODE or the close, matching the non-active
    /// declaration.
    /// </summary>
    public static readonly BitSet FOLLOW_activeExpression_in_activeProcessExpr2257 = new BitSet(new ulong[]{8796093022216UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_activeProcessExpr2263 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_INT_in_activeProcessExpr2267 = new BitSet(new ulong[]{8UL});
    /// <summary>
    /// Both active expression forms end the rule, hence the lone "&lt;EOR&gt;" bit.
    /// </summary>
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeExpression2305 = new BitSet(new ulong[]{2UL});
    public static readonly BitSet FOLLOW_ASSIGNMENT_NODE_in_activeExpression2315 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// The start set here also includes SIZE_NODE, unlike the assignment set in the non-active
    /// expression rule.
    /// </summary>
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeExpression2319 = new BitSet(new ulong[]{2295783768457216UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_activeExpression_in_activeExpression2324 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_85_in_activeConditionalOrExpression2364 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// From here on, the sets equal those of the non-active operand rule: the same start set
    /// 2286987406999552 and the same three-set operator pattern.
    /// </summary>
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2368 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2373 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_86_in_activeConditionalOrExpression2383 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2387 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2392 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_87_in_activeConditionalOrExpression2402 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2406 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2411 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_88_in_activeConditionalOrExpression2422 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2426 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2431 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_89_in_activeConditionalOrExpression2444 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2448 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2453 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_90_in_activeConditionalOrExpression2467 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2471 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    /// <summary>
    /// Again 8UL after the right operand: each operator tree has exactly two children.
    /// </summary>
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2476 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_91_in_activeConditionalOrExpression2491 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2495 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2500 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_92_in_activeConditionalOrExpression2514 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2518 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2523 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_93_in_activeConditionalOrExpression2539 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2543 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2548 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_66_in_activeConditionalOrExpression2562 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2566 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2571 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_94_in_activeConditionalOrExpression2587 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2591 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2596 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_95_in_activeConditionalOrExpression2610 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2614 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2619 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_96_in_activeConditionalOrExpression2636 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2640 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    /// <summary>
    /// The last binary operator in this rule; unary forms and leaves follow.
    /// </summary>
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2645 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_UNARY_NODE_in_activeConditionalOrExpression2663 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// UNARY_NODE holds one operand, as in the non-active rule.
    /// </summary>
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2667 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_PID_NODE_in_activeConditionalOrExpression2677 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_100_in_activeConditionalOrExpression2679 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_VAR_NODE_in_activeConditionalOrExpression2689 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_ID_in_activeConditionalOrExpression2691 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_VAR_NODE_in_activeConditionalOrExpression2701 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// As before, the indexed variable form requires at least one operand after the name.
    /// </summary>
    public static readonly BitSet FOLLOW_ID_in_activeConditionalOrExpression2704 = new BitSet(new ulong[]{2286987406999552UL,9223372054032547868UL});
    /// <summary>
    /// The added 8 allows any number of further operands before "&lt;UP&gt;".
    /// </summary>
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2715 = new BitSet(new ulong[]{2286987406999560UL,9223372054032547868UL});
    /// <summary>
    /// Number and literal leaves end the rule with "&lt;EOR&gt;".
    /// </summary>
    public static readonly BitSet FOLLOW_INT_in_activeConditionalOrExpression2740 = new BitSet(new ulong[]{2UL});
    public static readonly BitSet FOLLOW_67_in_activeConditionalOrExpression2748 = new BitSet(new ulong[]{2UL});
    public static readonly BitSet FOLLOW_68_in_activeConditionalOrExpression2756 = new BitSet(new ulong[]{2UL});
    public static readonly BitSet FOLLOW_97_in_activeConditionalOrExpression2765 = new BitSet(new ulong[]{4UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2769 = new BitSet(new ulong[]{8UL});
    public static readonly BitSet FOLLOW_127_in_activeConditionalOrExpression2779 = new BitSet(new ulong[]{4UL});
    /// <summary>
    /// The final single-operand tree closes right after its operand.
    /// </summary>
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2783 = new BitSet(new ulong[]{8UL});
}
}
