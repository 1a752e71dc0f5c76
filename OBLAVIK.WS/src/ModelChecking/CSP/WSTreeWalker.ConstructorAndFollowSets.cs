/*
 * Builds the static tables that the WSTreeWalker tree parser reads. There are three: the display
 * name of every token type, the unpacked state arrays of the decision automaton DFA18, and one
 * follow set for each element a rule matches. The static constructor fills tokenNames, whose index
 * is the token type, so a type number can be shown as a readable name. It then expands the packed
 * DFA18 strings into arrays indexed by state. The BitSet fields are built by their own
 * initializers, which C# runs before the static constructor body, so every table exists before any
 * instance walks a tree.
 */
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;

using Antlr.Runtime.Tree;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

namespace OBLAVIK.ModelChecking.CSP
{
public 
partial class WSTreeWalker : TreeParser {
    /// <summary>
    /// Runs once, before the type is first used. Its order matters only for DFA18: the packed
    /// source strings it reads are static fields whose initializers C# runs before this body, so
    /// they already hold their values here.
    /// </summary>
    static WSTreeWalker() {
        // The position of each name equals its token type. Entries 0 to 3 are the runtime's
        // reserved types: invalid, end of rule, and DOWN and UP, which mark entering and leaving a
        // node's child list in a tree node stream. The node types run from 4 to 35 and the lexer
        // tokens from 36 to 41, and quoted literals start at 42. Follow-set names refer to
        // literals by number, so FOLLOW_42_in_choreography refers to tokenNames[42], "'Chor'".
        // There are 102 entries, so the highest type is 101, "'empty'". Inserting a name shifts
        // every later type and breaks that match.
        tokenNames = new string[] {
            "<invalid>", "<EOR>", "<DOWN>", "<UP>", "CHANNEL_NODE", "DEFINITION_REF_NODE", 
            "BLOCK_NODE", "LET_NODE", "CALL_NODE", "VAR_NODE", "LET_ARRAY_NODE", 
            "APPLICATION_NODE", "RECORD_NODE", "DEFINITION_NODE", "IF_PROCESS_NODE", 
            "CASE_PROCESS_NODE", "CASE_PROCESS_CONDITION_NODE", "INTERLEAVE_NODE", 
            "EXTERNAL_CHOICE_NODE", "EVENT_NAME_NODE", "CHANNEL_IN_NODE", "CHANNEL_OUT_NODE", 
            "CHANNEL_COMMUNICATE_NODE", "GUARD_NODE", "PARADEF_NODE", "PARADEF1_NODE", 
            "EVENT_NODE", "ATOM_NODE", "ASSIGNMENT_NODE", "ASSIGNMENT_EXP_NODE", 
            "DEFINE_NODE", "DEFINE_CONSTANT_NODE", "SERVICE_INVOCATION_NODE", 
            "UNARY_NODE", "SERVICE_INVOKING_NODE", "SERVICE_INVOKED_NODE", "ID", 
            "INT", "STRING", "WS", "COMMENT", "LINE_COMMENT", "'Chor'", "'{'", 
            "'}'", "'Orch'", "'Role'", "'['", "']'", "'#'", "'define'", "'-'", 
            "';'", "'true'", "'false'", "'channel'", "'assert'", "'|='", "'('", 
            "')'", "'[]'", "'<>'", "'!'", "'&&'", "'||'", "'->'", "'<->'", 
            "'/\\'", "'\\/'", "'.'", "'deadlockfree'", "'reaches'", "'refines'", 
            "'equals'", "'='", "'=='", "'!='", "'<'", "'>'", "'<='", "'>='", 
            "'+'", "'*'", "'/'", "'%'", "'call'", "','", "'var'", "'if'", "'else'", 
            "'while'", "'|||'", "'@'", "':'", "'..'", "'?'", "'case'", "'default'", 
            "'Skip'", "'Stop'", "'/\\\\'", "'empty'"
    };
    // Holds one packed string per DFA18 state, 26 in all, and this count alone sets numStates
    // below. The strings are packed data, not text, and must be kept exactly as written.
    DFA18_transitionS = new string[] {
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
            "\u0001\u0016",
            "",
            "",
            "",
            "",
            "",
            "",
            "\u0001\u0017",
            "",
            "",
            ""
    };

    // Each packed string expands into one array indexed by DFA18 state. The eot, eof, accept and
    // special tables become short arrays. The next two become char arrays through the
    // unsigned-char variant, giving the lowest and highest input symbol each state handles.
    DFA18_eot = DFA.UnpackEncodedString(DFA18_eotS);
    DFA18_eof = DFA.UnpackEncodedString(DFA18_eofS);
    DFA18_min = DFA.UnpackEncodedStringToUnsignedChars(DFA18_minS);
    DFA18_max = DFA.UnpackEncodedStringToUnsignedChars(DFA18_maxS);
    DFA18_accept = DFA.UnpackEncodedString(DFA18_acceptS);
    DFA18_special = DFA.UnpackEncodedString(DFA18_specialS);
    // The row count comes from the transition strings, so the six arrays unpacked above must list
    // the same number of states. With 26 strings the valid state indices are 0 to 25, and a
    // shorter table would make a lookup by state index go out of range.
    int numStates = DFA18_transitionS.Length;
    DFA18_transition = new short[numStates][];
    // Each row is unpacked on its own into a jagged array because the packed rows differ in
    // length, so no single rectangular block could hold them.
    for ( int i=0; i < numStates; i++ ) {
        DFA18_transition[i] = DFA.UnpackEncodedString(DFA18_transitionS[i]);
    }
}

        /// <summary>
        /// Each BitSet holds one bit per token type: type n is bit n%64 of word n/64. Word 0 covers
        /// types 0 to 63 and word 1 covers 64 to 127, so the highest type, 101, needs two words at
        /// most, and a type past 127 would need a third. For example, type 64, "'||'", is bit 0 of
        /// word 1. Names read FOLLOW_&lt;element&gt;_in_&lt;rule&gt;&lt;suffix&gt;, and the suffix
        /// keeps repeated elements apart. In the ANTLR 3 runtime such a set is passed to Match or
        /// pushed before a subrule call, and on a mismatch it decides where recovery
        /// resynchronises.
        /// </summary>
        private static readonly BitSet FOLLOW_specBody_in_specification93 = new BitSet(new ulong[]{0x1802400C0000002UL});
        private static readonly BitSet FOLLOW_define_in_specBody107 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_channel_in_specBody112 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_choreography_in_specBody117 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_orchstration_in_specBody123 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_assertion_in_specBody128 = new BitSet(new ulong[]{0x2UL});
        /// <summary>
        /// By their names, define has three shapes. The first is DEFINE_CONSTANT_NODE with ID, INT
        /// and an optional token 51 ("'-'"). The second is DEFINE_CONSTANT_NODE with ID and a "set"
        /// element, which in ANTLR naming is a match against any one of several tokens. The third
        /// is DEFINE_NODE with ID and a conditionalOrExpression.
        /// </summary>
        private static readonly BitSet FOLLOW_DEFINE_CONSTANT_NODE_in_define151 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_define153 = new BitSet(new ulong[]{0x2000000000UL});
        private static readonly BitSet FOLLOW_INT_in_define155 = new BitSet(new ulong[]{0x8000000000008UL});
        private static readonly BitSet FOLLOW_51_in_define160 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_DEFINE_CONSTANT_NODE_in_define172 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_define176 = new BitSet(new ulong[]{0x60000000000000UL});
        private static readonly BitSet FOLLOW_set_in_define180 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_DEFINE_NODE_in_define196 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_define198 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_define202 = new BitSet(new ulong[]{0x8UL});
        /// <summary>
        /// Token 55 is "'channel'". By name, the channel rule matches it, then an ID, then an
        /// expression.
        /// </summary>
        private static readonly BitSet FOLLOW_55_in_channel232 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_channel234 = new BitSet(new ulong[]{0xC068002210000308UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_expression_in_channel238 = new BitSet(new ulong[]{0x8UL});
        /// <summary>
        /// Token 42 is "'Chor'". The choreography sets cover the keyword, its ID and each
        /// definition that follows.
        /// </summary>
        private static readonly BitSet FOLLOW_42_in_choreography271 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_choreography276 = new BitSet(new ulong[]{0x2000UL});
        private static readonly BitSet FOLLOW_definition_in_choreography294 = new BitSet(new ulong[]{0x2008UL});
        private static readonly BitSet FOLLOW_45_in_orchstration341 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_orchstration347 = new BitSet(new ulong[]{0x400000000000UL});
        private static readonly BitSet FOLLOW_role_in_orchstration358 = new BitSet(new ulong[]{0x400000000008UL});
        private static readonly BitSet FOLLOW_46_in_role394 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_role396 = new BitSet(new ulong[]{0x2000002488UL});
        private static readonly BitSet FOLLOW_INT_in_role398 = new BitSet(new ulong[]{0x2488UL});
        private static readonly BitSet FOLLOW_roleBody_in_role409 = new BitSet(new ulong[]{0x2488UL});
        /// <summary>
        /// By name, roleBody chooses between letDefintion and definition, spelled as the rules
        /// spell them.
        /// </summary>
        private static readonly BitSet FOLLOW_letDefintion_in_roleBody435 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_definition_in_roleBody443 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_56_in_assertion474 = new BitSet(new ulong[]{0x1000000000UL});
        private static readonly BitSet FOLLOW_ID_in_assertion478 = new BitSet(new ulong[]{0x200000000000000UL,0x3C0UL});
        private static readonly BitSet FOLLOW_57_in_assertion495 = new BitSet(new ulong[]{0xFC00007000000000UL,0x1000000037UL});
        private static readonly BitSet FOLLOW_set_in_assertion503 = new BitSet(new ulong[]{0xFC00007000000002UL,0x1000000037UL});
        private static readonly BitSet FOLLOW_70_in_assertion617 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_71_in_assertion643 = new BitSet(new ulong[]{0x1000000000UL});
        private static readonly BitSet FOLLOW_ID_in_assertion648 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_73_in_assertion673 = new BitSet(new ulong[]{0x1000000000UL});
        private static readonly BitSet FOLLOW_ID_in_assertion678 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_72_in_assertion700 = new BitSet(new ulong[]{0x1000000000UL});
        private static readonly BitSet FOLLOW_ID_in_assertion706 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_BLOCK_NODE_in_block757 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_statement_in_block762 = new BitSet(new ulong[]{0xC068002210000348UL,0x20051FF801UL});
        /// <summary>
        /// By name, a statement is a block, an ifExpression, a whileExpression or an expression,
        /// each with its own set.
        /// </summary>
        private static readonly BitSet FOLLOW_block_in_statement795 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_ifExpression_in_statement811 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_whileExpression_in_statement827 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_expression_in_statement843 = new BitSet(new ulong[]{0x2UL});
        /// <summary>
        /// An expression is either a bare conditionalOrExpression or an ASSIGNMENT_NODE whose
        /// children are a conditionalOrExpression and then a nested expression.
        /// </summary>
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_expression886 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_ASSIGNMENT_NODE_in_expression895 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_expression899 = new BitSet(new ulong[]{0xC068002210000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_expression_in_expression904 = new BitSet(new ulong[]{0x8UL});
        /// <summary>
        /// Each binary operator gets three sets: the operator node, its left operand and its right
        /// operand. The operators are types 64, 63, 75 to 84 and 51 ("'||'", "'&amp;&amp;'",
        /// "'=='", "'!='", "'&lt;'", "'&gt;'", "'&lt;='", "'&gt;='", "'+'", "'*'", "'/'", "'%'",
        /// "'-'"). Every left-operand set shares one literal and every right-operand set shares
        /// another.
        /// </summary>
        private static readonly BitSet FOLLOW_64_in_conditionalOrExpression937 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression941 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression946 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_63_in_conditionalOrExpression956 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression960 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression965 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_75_in_conditionalOrExpression975 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression979 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression984 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_76_in_conditionalOrExpression995 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression999 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1004 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_77_in_conditionalOrExpression1017 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1021 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1026 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_78_in_conditionalOrExpression1040 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1044 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1049 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_79_in_conditionalOrExpression1064 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1068 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1073 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_80_in_conditionalOrExpression1087 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1091 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1096 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_81_in_conditionalOrExpression1112 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1116 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1121 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_51_in_conditionalOrExpression1135 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1139 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1144 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_82_in_conditionalOrExpression1160 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1164 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1169 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_83_in_conditionalOrExpression1183 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1187 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1192 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_84_in_conditionalOrExpression1209 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1213 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1218 = new BitSet(new ulong[]{0x8UL});
        /// <summary>
        /// UNARY_NODE takes one operand, so it has a node set and a single operand set rather than
        /// the three used by binary operators.
        /// </summary>
        private static readonly BitSet FOLLOW_UNARY_NODE_in_conditionalOrExpression1236 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1240 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_VAR_NODE_in_conditionalOrExpression1250 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_conditionalOrExpression1252 = new BitSet(new ulong[]{0xC068002200000308UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1256 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_VAR_NODE_in_conditionalOrExpression1268 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_conditionalOrExpression1272 = new BitSet(new ulong[]{0x1000000000UL});
        private static readonly BitSet FOLLOW_ID_in_conditionalOrExpression1276 = new BitSet(new ulong[]{0x8UL});
        /// <summary>
        /// INT and tokens 53 and 54, "'true'" and "'false'", are leaves with no children, so they
        /// have no operand sets.
        /// </summary>
        private static readonly BitSet FOLLOW_INT_in_conditionalOrExpression1284 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_53_in_conditionalOrExpression1292 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_54_in_conditionalOrExpression1300 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_62_in_conditionalOrExpression1309 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1313 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_101_in_conditionalOrExpression1323 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1327 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_CALL_NODE_in_conditionalOrExpression1337 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_conditionalOrExpression1339 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1343 = new BitSet(new ulong[]{0xC068002200000308UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1349 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_LET_NODE_in_letDefintion1380 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_letDefintion1382 = new BitSet(new ulong[]{0xC068002210001308UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_expression_in_letDefintion1387 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_recordExpression_in_letDefintion1394 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_LET_ARRAY_NODE_in_letDefintion1409 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_letDefintion1411 = new BitSet(new ulong[]{0xC068002210000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_expression_in_letDefintion1415 = new BitSet(new ulong[]{0x8UL});
        /// <summary>
        /// Token 88 is "'if'". It is followed by a condition expression and then two statement
        /// positions, and only the first of the two shares the wider statement-follow literal.
        /// </summary>
        private static readonly BitSet FOLLOW_88_in_ifExpression1454 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_expression_in_ifExpression1458 = new BitSet(new ulong[]{0xC068002210000348UL,0x20051FF801UL});
        private static readonly BitSet FOLLOW_statement_in_ifExpression1464 = new BitSet(new ulong[]{0xC068002210000348UL,0x20051FF801UL});
        private static readonly BitSet FOLLOW_statement_in_ifExpression1469 = new BitSet(new ulong[]{0x8UL});
        /// <summary>
        /// Token 90 is "'while'", with a condition expression and a body statement.
        /// </summary>
        private static readonly BitSet FOLLOW_90_in_whileExpression1506 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_expression_in_whileExpression1510 = new BitSet(new ulong[]{0xC068002210000348UL,0x20051FF801UL});
        private static readonly BitSet FOLLOW_statement_in_whileExpression1515 = new BitSet(new ulong[]{0x8UL});
        /// <summary>
        /// A RECORD_NODE holds a run of expressions.
        /// </summary>
        private static readonly BitSet FOLLOW_RECORD_NODE_in_recordExpression1568 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_expression_in_recordExpression1573 = new BitSet(new ulong[]{0xC068002210000308UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_DEFINITION_NODE_in_definition1612 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_definition1616 = new BitSet(new ulong[]{0x1010001D28F6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_ID_in_definition1621 = new BitSet(new ulong[]{0x1010001D28F6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_processExpr_in_definition1628 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_CASE_PROCESS_NODE_in_processExpr1664 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_caseExprCondition_in_processExpr1667 = new BitSet(new ulong[]{0x1010001D28F7C008UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr1674 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_91_in_processExpr1686 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr1691 = new BitSet(new ulong[]{0x1010001D28F6C008UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_INTERLEAVE_NODE_in_processExpr1708 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_paralDef_in_processExpr1713 = new BitSet(new ulong[]{0x1010001D2BF6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr1724 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_IF_PROCESS_NODE_in_processExpr1735 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_processExpr1739 = new BitSet(new ulong[]{0x1010001D28F6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr1744 = new BitSet(new ulong[]{0x1010001D28F6C008UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr1751 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_60_in_processExpr1767 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr1772 = new BitSet(new ulong[]{0x1010001D28F6C008UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_EXTERNAL_CHOICE_NODE_in_processExpr1790 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_paralDef_in_processExpr1795 = new BitSet(new ulong[]{0x1010001D2BF6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr1806 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_52_in_processExpr1821 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr1825 = new BitSet(new ulong[]{0x1010001D28F6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr1831 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_CHANNEL_OUT_NODE_in_processExpr1841 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr1845 = new BitSet(new ulong[]{0x1000000000UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr1849 = new BitSet(new ulong[]{0xD078003F38F6C300UL,0x2C081FF801UL});
        private static readonly BitSet FOLLOW_expression_in_processExpr1853 = new BitSet(new ulong[]{0x1010001D28F6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr1859 = new BitSet(new ulong[]{0x8UL});
        /// <summary>
        /// CHANNEL_IN_NODE takes three IDs and then a processExpr.
        /// </summary>
        private static readonly BitSet FOLLOW_CHANNEL_IN_NODE_in_processExpr1870 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr1874 = new BitSet(new ulong[]{0x1000000000UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr1879 = new BitSet(new ulong[]{0x1010001D28F6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr1883 = new BitSet(new ulong[]{0x1010001D28F6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr1888 = new BitSet(new ulong[]{0x8UL});
        /// <summary>
        /// ASSIGNMENT_EXP_NODE takes an expression and then a processExpr.
        /// </summary>
        private static readonly BitSet FOLLOW_ASSIGNMENT_EXP_NODE_in_processExpr1899 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_expression_in_processExpr1903 = new BitSet(new ulong[]{0x1010001D28F6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr1908 = new BitSet(new ulong[]{0x8UL});
        /// <summary>
        /// CHANNEL_COMMUNICATE_NODE takes five IDs in a row. The first three sets are the same
        /// single-type literal and the last two allow a process to start.
        /// </summary>
        private static readonly BitSet FOLLOW_CHANNEL_COMMUNICATE_NODE_in_processExpr1919 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr1923 = new BitSet(new ulong[]{0x1000000000UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr1927 = new BitSet(new ulong[]{0x1000000000UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr1931 = new BitSet(new ulong[]{0x1000000000UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr1935 = new BitSet(new ulong[]{0x1010001D28F6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr1939 = new BitSet(new ulong[]{0x1010001D28F6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr1944 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_SERVICE_INVOCATION_NODE_in_processExpr1955 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr1959 = new BitSet(new ulong[]{0x1000000000UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr1963 = new BitSet(new ulong[]{0x1000000000UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr1967 = new BitSet(new ulong[]{0xD078003F28F6C300UL,0x2C081FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_processExpr1972 = new BitSet(new ulong[]{0xD078003F28F6C300UL,0x2C081FF801UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr1981 = new BitSet(new ulong[]{0x8UL});
        /// <summary>
        /// GUARD_NODE takes a condition and then a guarded processExpr.
        /// </summary>
        private static readonly BitSet FOLLOW_GUARD_NODE_in_processExpr1992 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_processExpr1996 = new BitSet(new ulong[]{0x1010001D28F6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr2001 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_SERVICE_INVOKING_NODE_in_processExpr2015 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr2019 = new BitSet(new ulong[]{0x1000000000UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr2024 = new BitSet(new ulong[]{0x1010001D28F6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr2033 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_SERVICE_INVOKED_NODE_in_processExpr2045 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr2049 = new BitSet(new ulong[]{0x1000000000UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr2054 = new BitSet(new ulong[]{0x1010001D28F6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_processExpr_in_processExpr2062 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_ATOM_NODE_in_processExpr2075 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_processExpr2077 = new BitSet(new ulong[]{0xC068002210000308UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_expression_in_processExpr2092 = new BitSet(new ulong[]{0xC068002210000308UL,0x20001FF801UL});
        /// <summary>
        /// Tokens 98 and 99 are "'Skip'" and "'Stop'". They are leaf processes with no children.
        /// </summary>
        private static readonly BitSet FOLLOW_98_in_processExpr2117 = new BitSet(new ulong[]{0x2UL});
        private static readonly BitSet FOLLOW_99_in_processExpr2129 = new BitSet(new ulong[]{0x2UL});
        /// <summary>
        /// CASE_PROCESS_CONDITION_NODE pairs a condition with the processExpr chosen when it holds.
        /// </summary>
        private static readonly BitSet FOLLOW_CASE_PROCESS_CONDITION_NODE_in_caseExprCondition2149 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_caseExprCondition2153 = new BitSet(new ulong[]{0x1010001D28F6C000UL,0xC08000000UL});
        private static readonly BitSet FOLLOW_processExpr_in_caseExprCondition2158 = new BitSet(new ulong[]{0x8UL});
        private static readonly BitSet FOLLOW_PARADEF_NODE_in_paralDef2199 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_paralDef2206 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_paralDef2235 = new BitSet(new ulong[]{0xC068002200000308UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_PARADEF1_NODE_in_paralDef2270 = new BitSet(new ulong[]{0x4UL});
        private static readonly BitSet FOLLOW_ID_in_paralDef2274 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_paralDef2279 = new BitSet(new ulong[]{0xC068002200000300UL,0x20001FF801UL});
        private static readonly BitSet FOLLOW_conditionalOrExpression_in_paralDef2284 = new BitSet(new ulong[]{0x8UL});

}
}
