#pragma warning disable CS1591, CS0612

namespace OBLAVIK.ModelChecking.CSP
{
    using Antlr.Runtime;

    /// <summary>
    /// CSP# 规范的语法解析器（由 ANTLR 生成）
    /// 
    /// <para><b>处理的语法结构：</b></para>
    /// <list type="bullet">
    ///   <item><description>规范体（specBody）：过程定义、断言、字母表、通道、常量</description></item>
    ///   <item><description>过程表达式：前缀（->）、并发（||）、选择（[]）、隐藏（\）等</description></item>
    ///   <item><description>断言：死锁检查、确定性检查等</description></item>
    ///   <item><description>通道和 case 表达式</description></item>
    /// </list>
    /// </summary>
    public partial class CSPTreeParser : Parser
    {
        /// <summary>
        /// Display names for token types, shared by all instances. Antlr reports errors by indexing
        /// this array with a token type, so an entry's position must line up with the numeric
        /// constants below.
        /// </summary>
        public static readonly string[] tokenNames;

        /// <summary>
        /// Token type numbers that the Antlr runtime compares against each lookahead token. Only
        /// the values matter, not the order of declaration, but every value must be distinct. The
        /// node kinds use 4 through 41 with no gaps, just above the low numbers Antlr reserves. ID,
        /// STRING, INT, WS, COMMENT and LINE_COMMENT take 42 through 47, and the T__ literal tokens
        /// run from 48 through 111. Changing a value here without changing the lexer and tree
        /// consumers to match makes them misread one another's tokens.
        /// </summary>
        public const int EXTERNAL_CHOICE_NODE = 20;
        public const int CALL_NODE = 9;
        public const int DEFINITION_NODE = 13;
        /// <summary>
        /// -1 is the type an Antlr token stream gives at end of input, so a lookahead compared with
        /// EOF tells a rule that there are no tokens left.
        /// </summary>
        public const int EOF = -1;
        public const int DEFINITION_REF_NODE = 5;
        public const int ALPHABET_NOTE = 41;
        /// <summary>
        /// Literal tokens are named only by their number, and the FOLLOW field names below use the
        /// same number. For example, FOLLOW_49_in_channel323 is the set used after a T__49 token is
        /// matched in rule channel.
        /// </summary>
        public const int T__93 = 93;
        public const int T__94 = 94;
        public const int T__91 = 91;
        public const int T__92 = 92;
        public const int T__90 = 90;
        public const int CHANNEL_NODE = 4;
        public const int EVENT_WL_NODE = 22;
        public const int COMMENT = 46;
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
        public const int LINE_COMMENT = 47;
        public const int PARADEF_NODE = 30;
        public const int EVENT_SL_NODE = 23;
        public const int APPLICATION_NODE = 11;
        public const int PARADEF1_NODE = 31;
        public const int RECORD_NODE = 12;
        /// <summary>
        /// INT, ID and STRING are the lexical tokens that carry text. The rest of the grammar
        /// refers to INT and ID directly in its follow-set names.
        /// </summary>
        public const int INT = 44;
        public const int T__85 = 85;
        public const int T__84 = 84;
        public const int T__87 = 87;
        public const int CASE_PROCESS_NODE = 15;
        public const int EVENT_SF_NODE = 25;
        public const int T__86 = 86;
        public const int T__89 = 89;
        public const int T__88 = 88;
        public const int WS = 45;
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
        public const int DEFINE_NODE = 36;
        public const int T__69 = 69;
        public const int T__66 = 66;
        public const int DEFINE_CONSTANT_NODE = 37;
        public const int T__67 = 67;
        public const int T__64 = 64;
        public const int T__65 = 65;
        public const int T__62 = 62;
        public const int T__63 = 63;
        public const int BLOCK_NODE = 6;
        /// <summary>
        /// ID is the token type for an identifier. In the follow-set names it begins definitions,
        /// channel declarations, event names, atoms and several channel-expression forms.
        /// </summary>
        public const int ID = 42;
        public const int T__61 = 61;
        public const int T__60 = 60;
        public const int ASSIGNMENT_NODE = 35;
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
        public const int PARADEF2_NODE = 32;
        public const int T__108 = 108;
        public const int UNARY_NODE = 40;
        public const int T__109 = 109;
        public const int T__59 = 59;
        public const int T__103 = 103;
        public const int EVENT_WF_NODE = 24;
        public const int T__104 = 104;
        public const int T__105 = 105;
        public const int T__106 = 106;
        public const int T__111 = 111;
        public const int EVENT_NODE = 33;
        public const int T__110 = 110;
        public const int T__50 = 50;
        public const int INTERNAL_CHOICE_NODE = 19;
        public const int PARALLEL_NODE = 18;
        public const int INTERLEAVE_NODE = 17;
        public const int T__48 = 48;
        public const int T__49 = 49;
        public const int T__102 = 102;
        public const int T__101 = 101;
        public const int T__100 = 100;
        public const int SELECTING_NODE = 39;
        public const int HIDING_ALPHA_NODE = 38;
        public const int GUARD_NODE = 29;
        public const int CHANNEL_IN_NODE = 27;
        public const int VAR_NODE = 8;
        public const int LET_NODE = 7;
        public const int ATOM_NODE = 34;
        public const int STRING = 43;

        /// <summary>
        /// 标志当前模型是否已参数化
        /// </summary>
        public bool IsParameterized = false;

        /// <summary>
        /// Prediction objects for the six decisions that need more than fixed lookahead. They are
        /// protected instance fields typed by nested classes of this parser. The number in each
        /// name matches one group of table constants and one group of array fields below.
        /// </summary>
        protected CSPTreeParser.DFA4 dfa4;
        protected CSPTreeParser.DFA11 dfa11;
        protected CSPTreeParser.DFA12 dfa12;
        protected CSPTreeParser.DFA61 dfa61;
        protected CSPTreeParser.DFA65 dfa65;
        protected CSPTreeParser.DFA75 dfa75;

        #region DFA4
        /// <summary>
        /// Each decision has six packed string tables: eot, eof, min, max, accept and special. By
        /// Antlr convention these hold the end-of-token transitions, the transitions taken at end
        /// of input, the lowest and highest symbol for each state, the prediction accepted in each
        /// state, and the states that need a predicate evaluated. As private constants they can be
        /// reached only from inside this class.
        /// </summary>
        private const string DFA4_eotS =
            "\u000C\uFFFF";
        private const string DFA4_eofS =
            "\u000C\uFFFF";
        private const string DFA4_minS =
            "";
        private const string DFA4_maxS =
            "";
        /// <summary>
        /// The accept table is what turns a walk through the automaton into a chosen alternative
        /// for the decision.
        /// </summary>
        private const string DFA4_acceptS =
            "";
        /// <summary>
        /// The special table marks states whose next move depends on evaluating a predicate rather
        /// than on the token alone.
        /// </summary>
        private const string DFA4_specialS =
            "\u000C\uFFFF}>";
        #endregion

        #region DFA11
        /// <summary>
        /// Decision 11 uses the same six-table layout as decision 4.
        /// </summary>
        private const string DFA11_eotS =
            "\u000E\uFFFF";
        private const string DFA11_eofS =
            "\u000E\uFFFF";
        private const string DFA11_minS =
            "";
        private const string DFA11_maxS =
            "";
        private const string DFA11_acceptS =
            "";
        private const string DFA11_specialS =
            "";
        #endregion

        #region DFA12
        /// <summary>
        /// Decision 12 uses the same six-table layout, with its own packed contents.
        /// </summary>
        private const string DFA12_eotS =
            "\u000F\uFFFF";
        private const string DFA12_eofS =
            "\u000F\uFFFF";
        private const string DFA12_minS =
            "";
        private const string DFA12_maxS =
            "";
        private const string DFA12_acceptS =
            "";
        private const string DFA12_specialS =
            "";
        #endregion

        #region DFA61
        /// <summary>
        /// Decision 61 has eot and special tables in the same form as decision 4.
        /// </summary>
        private const string DFA61_eotS =
            "\u000B\uFFFF";
        private const string DFA61_eofS =
            "";
        private const string DFA61_minS =
            "";
        private const string DFA61_maxS =
            "";
        private const string DFA61_acceptS =
            "";
        private const string DFA61_specialS =
            "\u000B\uFFFF}>";
        #endregion

        #region DFA65
        /// <summary>
        /// Decision 65 uses the same six-table layout.
        /// </summary>
        private const string DFA65_eotS =
            "\u000F\uFFFF";
        private const string DFA65_eofS =
            "\u000F\uFFFF";
        private const string DFA65_minS =
            "";
        private const string DFA65_maxS =
            "";
        private const string DFA65_acceptS =
            "";
        private const string DFA65_specialS =
            "";
        #endregion

        #region DFA75
        /// <summary>
        /// Decision 75 follows the same layout. Its eot table comes first, as it does for the
        /// others.
        /// </summary>
        private const string DFA75_eotS =
            "\u0017\uFFFF";
        private const string DFA75_eofS =
            "";
        private const string DFA75_minS =
            "";
        private const string DFA75_maxS =
            "";
        private const string DFA75_acceptS =
            "";
        private const string DFA75_specialS =
            "";
        #endregion

        /// <summary>
        /// Each name has the form FOLLOW_&lt;element&gt;_in_&lt;rule&gt;&lt;position&gt;. Antlr
        /// pushes the set before it calls a subrule or matches a token, and on a syntax error it
        /// uses the set to decide where to resume. The trailing position makes names unique. For
        /// example, FOLLOW_67_in_assertion469 and FOLLOW_67_in_assertion480 both follow token 67 in
        /// rule assertion, but at two different places. As static readonly fields, these sets are
        /// shared by every parser instance.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_specBody_in_specification245;
        /// <summary>
        /// Rule specBody has one set per kind of top-level item: letDefintion, definition,
        /// assertion, alphabet, define and channel. An edit that adds a new top-level form needs
        /// its own set here.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_letDefintion_in_specBody263;
        public static readonly Antlr.Runtime.BitSet FOLLOW_definition_in_specBody271;
        public static readonly Antlr.Runtime.BitSet FOLLOW_assertion_in_specBody277;
        public static readonly Antlr.Runtime.BitSet FOLLOW_alphabet_in_specBody283;
        public static readonly Antlr.Runtime.BitSet FOLLOW_define_in_specBody288;
        public static readonly Antlr.Runtime.BitSet FOLLOW_channel_in_specBody293;
        /// <summary>
        /// Rule channel, in order: token 48, ID, additiveExpression, then token 49.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_48_in_channel315;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_channel317;
        public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_channel321;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_channel323;
        /// <summary>
        /// Rule assertion begins with 50 and then branches. Forms with 51 or 52 lead to a
        /// definitionRef or a token set, and forms with 65 or 66 ID lead to further 67 or 70 parts,
        /// each ending in a definitionRef. Every form ends with 49. Some of those parts put 68 or
        /// 69 before their definitionRef.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_50_in_assertion360;
        public static readonly Antlr.Runtime.BitSet FOLLOW_51_in_assertion363;
        public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion365;
        public static readonly Antlr.Runtime.BitSet FOLLOW_52_in_assertion375;
        public static readonly Antlr.Runtime.BitSet FOLLOW_set_in_assertion377;
        public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_assertion448;
        public static readonly Antlr.Runtime.BitSet FOLLOW_66_in_assertion458;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_assertion460;
        public static readonly Antlr.Runtime.BitSet FOLLOW_67_in_assertion469;
        public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion471;
        public static readonly Antlr.Runtime.BitSet FOLLOW_67_in_assertion480;
        public static readonly Antlr.Runtime.BitSet FOLLOW_68_in_assertion482;
        public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion484;
        public static readonly Antlr.Runtime.BitSet FOLLOW_67_in_assertion493;
        public static readonly Antlr.Runtime.BitSet FOLLOW_69_in_assertion495;
        public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion497;
        public static readonly Antlr.Runtime.BitSet FOLLOW_70_in_assertion509;
        public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion511;
        public static readonly Antlr.Runtime.BitSet FOLLOW_70_in_assertion526;
        public static readonly Antlr.Runtime.BitSet FOLLOW_68_in_assertion528;
        public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion530;
        public static readonly Antlr.Runtime.BitSet FOLLOW_70_in_assertion539;
        public static readonly Antlr.Runtime.BitSet FOLLOW_69_in_assertion541;
        public static readonly Antlr.Runtime.BitSet FOLLOW_definitionRef_in_assertion543;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_assertion556;
        /// <summary>
        /// Rule definitionRef, in order: ID, then 53, expression, 71, expression and 54.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_definitionRef568;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_definitionRef571;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_definitionRef574;
        public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_definitionRef577;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_definitionRef579;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_definitionRef587;
        /// <summary>
        /// Rule alphabet, in order: 50, 72, ID, 73, eventName, 71, eventName, 74, then 49.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_50_in_alphabet626;
        public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_alphabet628;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_alphabet630;
        public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_alphabet633;
        public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_alphabet635;
        public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_alphabet639;
        public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_alphabet641;
        public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_alphabet646;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_alphabet648;
        /// <summary>
        /// The first of three define forms: 50, 75, ID, 76, INT, then 49. Its positions match
        /// synpred35, which lets the parser test this form before it commits to it.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_50_in_define683;
        public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_define685;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_define687;
        public static readonly Antlr.Runtime.BitSet FOLLOW_76_in_define691;
        public static readonly Antlr.Runtime.BitSet FOLLOW_INT_in_define694;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_define696;
        /// <summary>
        /// The second define form: 50, 75, ID, then 77 or 78, then 49. Its positions match
        /// synpred37.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_50_in_define714;
        public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_define716;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_define718;
        public static readonly Antlr.Runtime.BitSet FOLLOW_77_in_define725;
        public static readonly Antlr.Runtime.BitSet FOLLOW_78_in_define729;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_define732;
        /// <summary>
        /// The third define form takes a conditionalOrExpression after the ID and ends with 49.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_50_in_define748;
        public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_define750;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_define752;
        public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_define756;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_define758;
        /// <summary>
        /// Rule block, in order: 73, statement, expression, 74. synpred38 replays the statement
        /// position so the parser can tell a statement from the final expression.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_block782;
        public static readonly Antlr.Runtime.BitSet FOLLOW_statement_in_block786;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_block791;
        public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_block794;
        /// <summary>
        /// Rule statement can be a block, an ifExpression, a whileExpression, an expression
        /// followed by 49, or 49 on its own.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_block_in_statement824;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ifExpression_in_statement856;
        public static readonly Antlr.Runtime.BitSet FOLLOW_whileExpression_in_statement865;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_statement874;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_statement876;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_statement888;
        /// <summary>
        /// Rule expression starts the arithmetic chain. It takes a conditionalOrExpression and may
        /// continue with 79 and a nested expression.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_expression920;
        public static readonly Antlr.Runtime.BitSet FOLLOW_79_in_expression930;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_expression932;
        /// <summary>
        /// Each binary level calls the next tighter level on both sides of its operator token.
        /// conditionalOrExpression uses 59 between conditionalAndExpression operands. Token 59 also
        /// joins operands in parallelExpr.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalAndExpression_in_conditionalOrExpression973;
        public static readonly Antlr.Runtime.BitSet FOLLOW_59_in_conditionalOrExpression977;
        public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalAndExpression_in_conditionalOrExpression980;
        /// <summary>
        /// conditionalAndExpression puts token 58 between equalityExpression operands.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_equalityExpression_in_conditionalAndExpression1000;
        public static readonly Antlr.Runtime.BitSet FOLLOW_58_in_conditionalAndExpression1004;
        public static readonly Antlr.Runtime.BitSet FOLLOW_equalityExpression_in_conditionalAndExpression1007;
        /// <summary>
        /// equalityExpression puts token 80 or 81 between relationalExpression operands.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_relationalExpression_in_equalityExpression1025;
        public static readonly Antlr.Runtime.BitSet FOLLOW_80_in_equalityExpression1030;
        public static readonly Antlr.Runtime.BitSet FOLLOW_81_in_equalityExpression1033;
        public static readonly Antlr.Runtime.BitSet FOLLOW_relationalExpression_in_equalityExpression1037;
        /// <summary>
        /// relationalExpression uses one of the tokens 82 to 85 between additiveExpression
        /// operands.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_relationalExpression1056;
        public static readonly Antlr.Runtime.BitSet FOLLOW_82_in_relationalExpression1061;
        public static readonly Antlr.Runtime.BitSet FOLLOW_83_in_relationalExpression1066;
        public static readonly Antlr.Runtime.BitSet FOLLOW_84_in_relationalExpression1071;
        public static readonly Antlr.Runtime.BitSet FOLLOW_85_in_relationalExpression1076;
        public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_relationalExpression1080;
        /// <summary>
        /// additiveExpression puts 86 or 76 between multiplicativeExpression operands. The same two
        /// tokens also appear as prefixes in unaryExpression.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_multiplicativeExpression_in_additiveExpression1103;
        public static readonly Antlr.Runtime.BitSet FOLLOW_86_in_additiveExpression1108;
        public static readonly Antlr.Runtime.BitSet FOLLOW_76_in_additiveExpression1113;
        public static readonly Antlr.Runtime.BitSet FOLLOW_multiplicativeExpression_in_additiveExpression1117;
        /// <summary>
        /// multiplicativeExpression uses 87, 88 or 89 between unaryExpression operands. Token 88
        /// also starts the selecting part of selectingExpr.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_unaryExpression_in_multiplicativeExpression1133;
        public static readonly Antlr.Runtime.BitSet FOLLOW_87_in_multiplicativeExpression1138;
        public static readonly Antlr.Runtime.BitSet FOLLOW_88_in_multiplicativeExpression1143;
        public static readonly Antlr.Runtime.BitSet FOLLOW_89_in_multiplicativeExpression1148;
        public static readonly Antlr.Runtime.BitSet FOLLOW_unaryExpression_in_multiplicativeExpression1153;
        /// <summary>
        /// unaryExpression recurses on itself after a prefix 86 or 76. Otherwise it reads 57 and an
        /// unaryExpressionNotPlusMinus, or an unaryExpressionNotPlusMinus alone.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_86_in_unaryExpression1172;
        public static readonly Antlr.Runtime.BitSet FOLLOW_unaryExpression_in_unaryExpression1174;
        public static readonly Antlr.Runtime.BitSet FOLLOW_76_in_unaryExpression1188;
        public static readonly Antlr.Runtime.BitSet FOLLOW_unaryExpression_in_unaryExpression1190;
        public static readonly Antlr.Runtime.BitSet FOLLOW_57_in_unaryExpression1206;
        public static readonly Antlr.Runtime.BitSet FOLLOW_unaryExpressionNotPlusMinus_in_unaryExpression1209;
        public static readonly Antlr.Runtime.BitSet FOLLOW_unaryExpressionNotPlusMinus_in_unaryExpression1220;
        /// <summary>
        /// unaryExpressionNotPlusMinus is the bottom of the arithmetic chain. It reads ID with an
        /// optional 90 conditionalOrExpression 91 part, or INT, 77 or 78. It can also read a
        /// parenthesized form 53 conditionalOrExpression 54.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_unaryExpressionNotPlusMinus1235;
        public static readonly Antlr.Runtime.BitSet FOLLOW_90_in_unaryExpressionNotPlusMinus1238;
        public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1240;
        public static readonly Antlr.Runtime.BitSet FOLLOW_91_in_unaryExpressionNotPlusMinus1242;
        public static readonly Antlr.Runtime.BitSet FOLLOW_INT_in_unaryExpressionNotPlusMinus1261;
        public static readonly Antlr.Runtime.BitSet FOLLOW_77_in_unaryExpressionNotPlusMinus1267;
        public static readonly Antlr.Runtime.BitSet FOLLOW_78_in_unaryExpressionNotPlusMinus1273;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_unaryExpressionNotPlusMinus1279;
        public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1281;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_unaryExpressionNotPlusMinus1283;
        /// <summary>
        /// The last unaryExpressionNotPlusMinus form: 92, 53, ID, 71, conditionalOrExpression, 71,
        /// conditionalOrExpression, 54.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_92_in_unaryExpressionNotPlusMinus1295;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_unaryExpressionNotPlusMinus1297;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_unaryExpressionNotPlusMinus1299;
        public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_unaryExpressionNotPlusMinus1301;
        public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1305;
        public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_unaryExpressionNotPlusMinus1308;
        public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1312;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_unaryExpressionNotPlusMinus1316;
        /// <summary>
        /// The first letDefintion form: 93, ID, 79, expression, then 49.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_93_in_letDefintion1345;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_letDefintion1347;
        public static readonly Antlr.Runtime.BitSet FOLLOW_79_in_letDefintion1350;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_letDefintion1352;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_letDefintion1356;
        /// <summary>
        /// The second letDefintion form uses a recordExpression in place of the expression.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_93_in_letDefintion1375;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_letDefintion1377;
        public static readonly Antlr.Runtime.BitSet FOLLOW_79_in_letDefintion1379;
        public static readonly Antlr.Runtime.BitSet FOLLOW_recordExpression_in_letDefintion1381;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_letDefintion1383;
        /// <summary>
        /// The third letDefintion form, in order: 93, ID, 90, expression, 91, then 49.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_93_in_letDefintion1401;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_letDefintion1403;
        public static readonly Antlr.Runtime.BitSet FOLLOW_90_in_letDefintion1404;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_letDefintion1406;
        public static readonly Antlr.Runtime.BitSet FOLLOW_91_in_letDefintion1408;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_letDefintion1410;
        /// <summary>
        /// ifExpression reads 94 and a condition between 53 and 54, then a statement.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_94_in_ifExpression1454;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_ifExpression1456;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_ifExpression1458;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_ifExpression1460;
        public static readonly Antlr.Runtime.BitSet FOLLOW_statement_in_ifExpression1464;
        /// <summary>
        /// The optional 95 statement part is guarded by synpred71, which replays these same two
        /// positions, so the choice to take it rests on a successful trial parse.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_95_in_ifExpression1467;
        public static readonly Antlr.Runtime.BitSet FOLLOW_statement_in_ifExpression1471;
        /// <summary>
        /// whileExpression, in order: 96, 53, expression, 54, statement.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_96_in_whileExpression1513;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_whileExpression1515;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_whileExpression1517;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_whileExpression1519;
        public static readonly Antlr.Runtime.BitSet FOLLOW_statement_in_whileExpression1521;
        /// <summary>
        /// recordExpression reads an expression between 90 and 91, with 71 and a further expression
        /// before the closing 91.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_90_in_recordExpression1561;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_recordExpression1563;
        public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_recordExpression1566;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_recordExpression1568;
        public static readonly Antlr.Runtime.BitSet FOLLOW_91_in_recordExpression1572;
        /// <summary>
        /// Rule definition: ID, an optional 53 ID 71 ID 54 parameter part, 79, interleaveExpr, then
        /// 49.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_definition1605;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_definition1608;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_definition1611;
        public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_definition1614;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_definition1616;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_definition1623;
        public static readonly Antlr.Runtime.BitSet FOLLOW_79_in_definition1627;
        public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_definition1629;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_definition1631;
        /// <summary>
        /// interleaveExpr heads the process chain. It calls parallelExpr, then internalChoiceExpr,
        /// externalChoiceExpr, interruptExpr, hidingExpr, selectingExpr, sequentialExpr, guardExpr,
        /// channelExpr, eventExpr, caseExpr, ifExpr and atom. atom calls interleaveExpr again,
        /// which closes the recursion. In the binary form, parallelExpr operands are joined by 97,
        /// and synpred76 and synpred77 replay that pair.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_parallelExpr_in_interleaveExpr1674;
        public static readonly Antlr.Runtime.BitSet FOLLOW_97_in_interleaveExpr1686;
        public static readonly Antlr.Runtime.BitSet FOLLOW_parallelExpr_in_interleaveExpr1688;
        /// <summary>
        /// The indexed form of interleaveExpr: 97, paralDef, 49, paralDef, 98, then a nested
        /// interleaveExpr. A further form uses paralDef2 in place of the paralDef part.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_97_in_interleaveExpr1726;
        public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_interleaveExpr1729;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_interleaveExpr1732;
        public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_interleaveExpr1734;
        public static readonly Antlr.Runtime.BitSet FOLLOW_98_in_interleaveExpr1740;
        public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_interleaveExpr1742;
        public static readonly Antlr.Runtime.BitSet FOLLOW_97_in_interleaveExpr1758;
        public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef2_in_interleaveExpr1760;
        public static readonly Antlr.Runtime.BitSet FOLLOW_98_in_interleaveExpr1762;
        public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_interleaveExpr1764;
        /// <summary>
        /// parallelExpr joins internalChoiceExpr operands with 59, which synpred81 and synpred82
        /// replay. Its indexed form takes the same paralDef, 49, 98, interleaveExpr path as
        /// interleaveExpr.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_internalChoiceExpr_in_parallelExpr1810;
        public static readonly Antlr.Runtime.BitSet FOLLOW_59_in_parallelExpr1819;
        public static readonly Antlr.Runtime.BitSet FOLLOW_internalChoiceExpr_in_parallelExpr1821;
        public static readonly Antlr.Runtime.BitSet FOLLOW_59_in_parallelExpr1850;
        public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_parallelExpr1853;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_parallelExpr1856;
        public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_parallelExpr1858;
        public static readonly Antlr.Runtime.BitSet FOLLOW_98_in_parallelExpr1864;
        public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_parallelExpr1866;
        /// <summary>
        /// The first paralDef form: ID, 99, 73, additiveExpression, 71, additiveExpression, 74.
        /// synpred86 replays exactly these positions, so this form is tried first.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_paralDef1899;
        public static readonly Antlr.Runtime.BitSet FOLLOW_99_in_paralDef1901;
        public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_paralDef1903;
        public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_paralDef1905;
        public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_paralDef1908;
        public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_paralDef1910;
        public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_paralDef1915;
        /// <summary>
        /// The second paralDef form puts 100 between two additiveExpression bounds inside 73 and
        /// 74.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_paralDef1932;
        public static readonly Antlr.Runtime.BitSet FOLLOW_99_in_paralDef1934;
        public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_paralDef1936;
        public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_paralDef1940;
        public static readonly Antlr.Runtime.BitSet FOLLOW_100_in_paralDef1942;
        public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_paralDef1946;
        public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_paralDef1949;
        /// <summary>
        /// paralDef2 is either 73, 100, 74, or 73, additiveExpression, 74.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_paralDef21977;
        public static readonly Antlr.Runtime.BitSet FOLLOW_100_in_paralDef21979;
        public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_paralDef21981;
        public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_paralDef21995;
        public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_paralDef21999;
        public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_paralDef22001;
        /// <summary>
        /// internalChoiceExpr joins externalChoiceExpr operands with 56, which synpred88 and
        /// synpred89 replay. Its indexed form uses paralDef, 49, 98, interleaveExpr.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_externalChoiceExpr_in_internalChoiceExpr2050;
        public static readonly Antlr.Runtime.BitSet FOLLOW_56_in_internalChoiceExpr2062;
        public static readonly Antlr.Runtime.BitSet FOLLOW_externalChoiceExpr_in_internalChoiceExpr2064;
        public static readonly Antlr.Runtime.BitSet FOLLOW_56_in_internalChoiceExpr2102;
        public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_internalChoiceExpr2105;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_internalChoiceExpr2108;
        public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_internalChoiceExpr2110;
        public static readonly Antlr.Runtime.BitSet FOLLOW_98_in_internalChoiceExpr2116;
        public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_internalChoiceExpr2118;
        /// <summary>
        /// externalChoiceExpr joins interruptExpr operands with 55. Its indexed form mirrors the
        /// one in internalChoiceExpr.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_interruptExpr_in_externalChoiceExpr2163;
        public static readonly Antlr.Runtime.BitSet FOLLOW_55_in_externalChoiceExpr2175;
        public static readonly Antlr.Runtime.BitSet FOLLOW_interruptExpr_in_externalChoiceExpr2177;
        public static readonly Antlr.Runtime.BitSet FOLLOW_55_in_externalChoiceExpr2215;
        public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_externalChoiceExpr2218;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_externalChoiceExpr2221;
        public static readonly Antlr.Runtime.BitSet FOLLOW_paralDef_in_externalChoiceExpr2223;
        public static readonly Antlr.Runtime.BitSet FOLLOW_98_in_externalChoiceExpr2229;
        public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_externalChoiceExpr2231;
        /// <summary>
        /// interruptExpr puts 101 between hidingExpr operands.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_hidingExpr_in_interruptExpr2269;
        public static readonly Antlr.Runtime.BitSet FOLLOW_101_in_interruptExpr2272;
        public static readonly Antlr.Runtime.BitSet FOLLOW_hidingExpr_in_interruptExpr2275;
        /// <summary>
        /// hidingExpr adds a 102 suffix to a selectingExpr, followed by eventName entries between
        /// 73 and 74 and separated by 71.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_selectingExpr_in_hidingExpr2304;
        public static readonly Antlr.Runtime.BitSet FOLLOW_102_in_hidingExpr2316;
        public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_hidingExpr2318;
        public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_hidingExpr2320;
        public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_hidingExpr2324;
        public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_hidingExpr2326;
        public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_hidingExpr2331;
        /// <summary>
        /// selectingExpr adds a suffix of 88 and an eventName list in 73 and 74 to a
        /// sequentialExpr.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_sequentialExpr_in_selectingExpr2383;
        public static readonly Antlr.Runtime.BitSet FOLLOW_88_in_selectingExpr2394;
        public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_selectingExpr2396;
        public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_selectingExpr2398;
        public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_selectingExpr2402;
        public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_selectingExpr2404;
        public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_selectingExpr2409;
        /// <summary>
        /// sequentialExpr puts 49 between guardExpr operands. Token 49 also ends statements and
        /// most top-level items.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_guardExpr_in_sequentialExpr2458;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_sequentialExpr2461;
        public static readonly Antlr.Runtime.BitSet FOLLOW_guardExpr_in_sequentialExpr2464;
        /// <summary>
        /// guardExpr may put a conditionalOrExpression between 90 and 91 in front of a channelExpr.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_guardExpr2489;
        public static readonly Antlr.Runtime.BitSet FOLLOW_90_in_guardExpr2494;
        public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_guardExpr2496;
        public static readonly Antlr.Runtime.BitSet FOLLOW_91_in_guardExpr2498;
        public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_guardExpr2500;
        /// <summary>
        /// The first channelExpr form: one of the tokens 103 to 106, then 53, ID, 57, expression,
        /// 54, 60 and a nested channelExpr. synpred106 replays this form.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_103_in_channelExpr2535;
        public static readonly Antlr.Runtime.BitSet FOLLOW_104_in_channelExpr2539;
        public static readonly Antlr.Runtime.BitSet FOLLOW_105_in_channelExpr2543;
        public static readonly Antlr.Runtime.BitSet FOLLOW_106_in_channelExpr2547;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_channelExpr2550;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_channelExpr2554;
        public static readonly Antlr.Runtime.BitSet FOLLOW_57_in_channelExpr2556;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_channelExpr2560;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_channelExpr2562;
        public static readonly Antlr.Runtime.BitSet FOLLOW_60_in_channelExpr2564;
        public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_channelExpr2566;
        /// <summary>
        /// The second channelExpr form has the same prefix tokens but ID 107 ID inside the 53 and
        /// 54. synpred110 replays it.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_103_in_channelExpr2590;
        public static readonly Antlr.Runtime.BitSet FOLLOW_104_in_channelExpr2594;
        public static readonly Antlr.Runtime.BitSet FOLLOW_105_in_channelExpr2598;
        public static readonly Antlr.Runtime.BitSet FOLLOW_106_in_channelExpr2602;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_channelExpr2605;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_channelExpr2609;
        public static readonly Antlr.Runtime.BitSet FOLLOW_107_in_channelExpr2611;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_channelExpr2615;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_channelExpr2617;
        public static readonly Antlr.Runtime.BitSet FOLLOW_60_in_channelExpr2619;
        public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_channelExpr2621;
        /// <summary>
        /// Forms without a prefix: ID 57 expression 60 channelExpr (synpred111), and ID 107 ID 60
        /// channelExpr (synpred112). When none of these forms applies, the parser falls back to
        /// eventExpr.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_channelExpr2645;
        public static readonly Antlr.Runtime.BitSet FOLLOW_57_in_channelExpr2647;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_channelExpr2649;
        public static readonly Antlr.Runtime.BitSet FOLLOW_60_in_channelExpr2651;
        public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_channelExpr2653;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_channelExpr2673;
        public static readonly Antlr.Runtime.BitSet FOLLOW_107_in_channelExpr2675;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_channelExpr2679;
        public static readonly Antlr.Runtime.BitSet FOLLOW_60_in_channelExpr2681;
        public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_channelExpr2683;
        public static readonly Antlr.Runtime.BitSet FOLLOW_eventExpr_in_channelExpr2703;
        /// <summary>
        /// eventExpr reads eventM, an optional block, 60 and a channelExpr, or else a caseExpr.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_eventM_in_eventExpr2725;
        public static readonly Antlr.Runtime.BitSet FOLLOW_block_in_eventExpr2728;
        public static readonly Antlr.Runtime.BitSet FOLLOW_60_in_eventExpr2732;
        public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_eventExpr2734;
        public static readonly Antlr.Runtime.BitSet FOLLOW_caseExpr_in_eventExpr2752;
        /// <summary>
        /// caseExpr: 108, 73, caseCondition entries, 109, 99, interleaveExpr, then 74. When 108 is
        /// absent it falls through to ifExpr.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_108_in_caseExpr2774;
        public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_caseExpr2784;
        public static readonly Antlr.Runtime.BitSet FOLLOW_caseCondition_in_caseExpr2789;
        public static readonly Antlr.Runtime.BitSet FOLLOW_109_in_caseExpr2795;
        public static readonly Antlr.Runtime.BitSet FOLLOW_99_in_caseExpr2797;
        public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_caseExpr2801;
        public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_caseExpr2809;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ifExpr_in_caseExpr2839;
        /// <summary>
        /// caseCondition pairs a conditionalOrExpression with an interleaveExpr, with 99 between
        /// them.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_caseCondition2852;
        public static readonly Antlr.Runtime.BitSet FOLLOW_99_in_caseCondition2854;
        public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_caseCondition2856;
        /// <summary>
        /// ifExpr is either an atom or 94, a condition in 53 and 54, and an interleaveExpr in 73
        /// and 74. An optional 95 part follows with a second braced interleaveExpr.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_atom_in_ifExpr2889;
        public static readonly Antlr.Runtime.BitSet FOLLOW_94_in_ifExpr2896;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_ifExpr2898;
        public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalOrExpression_in_ifExpr2900;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_ifExpr2902;
        public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_ifExpr2904;
        public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_ifExpr2908;
        public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_ifExpr2911;
        public static readonly Antlr.Runtime.BitSet FOLLOW_95_in_ifExpr2914;
        public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_ifExpr2916;
        public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_ifExpr2920;
        public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_ifExpr2922;
        /// <summary>
        /// atom reads ID with an optional 53 expression 71 expression 54 argument part, which
        /// synpred122 replays.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_atom2955;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_atom2959;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_atom2962;
        public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_atom2965;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_atom2967;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_atom2975;
        /// <summary>
        /// Further atom forms: 110 53 54, 111 53 54, or an interleaveExpr between 53 and 54, which
        /// reenters the process chain.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_110_in_atom2995;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_atom2998;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_atom3001;
        public static readonly Antlr.Runtime.BitSet FOLLOW_111_in_atom3010;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_atom3013;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_atom3016;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_atom3025;
        public static readonly Antlr.Runtime.BitSet FOLLOW_interleaveExpr_in_atom3027;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_atom3029;
        /// <summary>
        /// eventM reads either an eventName alone, or one of 103, 104, 106 or 105 followed by an
        /// eventName between 53 and 54.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_eventM3050;
        public static readonly Antlr.Runtime.BitSet FOLLOW_103_in_eventM3056;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_eventM3058;
        public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_eventM3060;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_eventM3062;
        public static readonly Antlr.Runtime.BitSet FOLLOW_104_in_eventM3075;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_eventM3077;
        public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_eventM3079;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_eventM3081;
        public static readonly Antlr.Runtime.BitSet FOLLOW_106_in_eventM3094;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_eventM3096;
        public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_eventM3098;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_eventM3100;
        public static readonly Antlr.Runtime.BitSet FOLLOW_105_in_eventM3113;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_eventM3115;
        public static readonly Antlr.Runtime.BitSet FOLLOW_eventName_in_eventM3117;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_eventM3119;
        /// <summary>
        /// eventName reads ID, then 64 and an additiveExpression.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_eventName3142;
        public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_eventName3146;
        public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_eventName3150;
        /// <summary>
        /// Sets for syntactic predicates. Each synpredN_CSPTree group repeats the positions of one
        /// alternative, so the parser can run that alternative as a trial before committing.
        /// synpred35 covers the first define form.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_50_in_synpred35_CSPTree683;
        public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_synpred35_CSPTree685;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred35_CSPTree687;
        public static readonly Antlr.Runtime.BitSet FOLLOW_76_in_synpred35_CSPTree691;
        public static readonly Antlr.Runtime.BitSet FOLLOW_INT_in_synpred35_CSPTree694;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_synpred35_CSPTree696;
        /// <summary>
        /// synpred37 mirrors the second define form. At position 724 its single set stands for the
        /// choice between 77 and 78.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_50_in_synpred37_CSPTree714;
        public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_synpred37_CSPTree716;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred37_CSPTree718;
        public static readonly Antlr.Runtime.BitSet FOLLOW_set_in_synpred37_CSPTree724;
        public static readonly Antlr.Runtime.BitSet FOLLOW_49_in_synpred37_CSPTree732;
        /// <summary>
        /// synpred38 lets block test whether a statement can start at the current token.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_statement_in_synpred38_CSPTree786;
        /// <summary>
        /// synpred71 decides whether ifExpression takes its optional 95 statement part.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_95_in_synpred71_CSPTree1467;
        public static readonly Antlr.Runtime.BitSet FOLLOW_statement_in_synpred71_CSPTree1471;
        /// <summary>
        /// synpred76 and synpred77 repeat the same 97 parallelExpr positions, and synpred81 and
        /// synpred82 repeat 59 internalChoiceExpr.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_97_in_synpred76_CSPTree1686;
        public static readonly Antlr.Runtime.BitSet FOLLOW_parallelExpr_in_synpred76_CSPTree1688;
        public static readonly Antlr.Runtime.BitSet FOLLOW_97_in_synpred77_CSPTree1686;
        public static readonly Antlr.Runtime.BitSet FOLLOW_parallelExpr_in_synpred77_CSPTree1688;
        public static readonly Antlr.Runtime.BitSet FOLLOW_59_in_synpred81_CSPTree1819;
        public static readonly Antlr.Runtime.BitSet FOLLOW_internalChoiceExpr_in_synpred81_CSPTree1821;
        public static readonly Antlr.Runtime.BitSet FOLLOW_59_in_synpred82_CSPTree1819;
        public static readonly Antlr.Runtime.BitSet FOLLOW_internalChoiceExpr_in_synpred82_CSPTree1821;
        /// <summary>
        /// synpred86 repeats every position of the first paralDef form, from ID to the closing 74.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred86_CSPTree1899;
        public static readonly Antlr.Runtime.BitSet FOLLOW_99_in_synpred86_CSPTree1901;
        public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_synpred86_CSPTree1903;
        public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_synpred86_CSPTree1905;
        public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_synpred86_CSPTree1908;
        public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpression_in_synpred86_CSPTree1910;
        public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_synpred86_CSPTree1915;
        /// <summary>
        /// synpred88 and synpred89 repeat the 56 externalChoiceExpr step of internalChoiceExpr.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_56_in_synpred88_CSPTree2062;
        public static readonly Antlr.Runtime.BitSet FOLLOW_externalChoiceExpr_in_synpred88_CSPTree2064;
        public static readonly Antlr.Runtime.BitSet FOLLOW_56_in_synpred89_CSPTree2062;
        public static readonly Antlr.Runtime.BitSet FOLLOW_externalChoiceExpr_in_synpred89_CSPTree2064;
        /// <summary>
        /// synpred106 starts with a set at 2534 covering the four prefix tokens, then follows the
        /// first channelExpr form.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_set_in_synpred106_CSPTree2534;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_synpred106_CSPTree2550;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred106_CSPTree2554;
        public static readonly Antlr.Runtime.BitSet FOLLOW_57_in_synpred106_CSPTree2556;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_synpred106_CSPTree2560;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_synpred106_CSPTree2562;
        public static readonly Antlr.Runtime.BitSet FOLLOW_60_in_synpred106_CSPTree2564;
        public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_synpred106_CSPTree2566;
        /// <summary>
        /// synpred110 does the same for the prefixed 107 form of channelExpr.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_set_in_synpred110_CSPTree2589;
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_synpred110_CSPTree2605;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred110_CSPTree2609;
        public static readonly Antlr.Runtime.BitSet FOLLOW_107_in_synpred110_CSPTree2611;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred110_CSPTree2615;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_synpred110_CSPTree2617;
        public static readonly Antlr.Runtime.BitSet FOLLOW_60_in_synpred110_CSPTree2619;
        public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_synpred110_CSPTree2621;
        /// <summary>
        /// synpred111 and synpred112 trial-parse the two unprefixed ID forms of channelExpr.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred111_CSPTree2645;
        public static readonly Antlr.Runtime.BitSet FOLLOW_57_in_synpred111_CSPTree2647;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_synpred111_CSPTree2649;
        public static readonly Antlr.Runtime.BitSet FOLLOW_60_in_synpred111_CSPTree2651;
        public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_synpred111_CSPTree2653;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred112_CSPTree2673;
        public static readonly Antlr.Runtime.BitSet FOLLOW_107_in_synpred112_CSPTree2675;
        public static readonly Antlr.Runtime.BitSet FOLLOW_ID_in_synpred112_CSPTree2679;
        public static readonly Antlr.Runtime.BitSet FOLLOW_60_in_synpred112_CSPTree2681;
        public static readonly Antlr.Runtime.BitSet FOLLOW_channelExpr_in_synpred112_CSPTree2683;
        /// <summary>
        /// synpred122 replays the argument list of atom, so an ID followed by 53 becomes a call
        /// only when the whole list parses.
        /// </summary>
        public static readonly Antlr.Runtime.BitSet FOLLOW_53_in_synpred122_CSPTree2959;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_synpred122_CSPTree2962;
        public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_synpred122_CSPTree2965;
        public static readonly Antlr.Runtime.BitSet FOLLOW_expression_in_synpred122_CSPTree2967;
        public static readonly Antlr.Runtime.BitSet FOLLOW_54_in_synpred122_CSPTree2975;

        #region DFA definitions
        /// <summary>
        /// Array form of each decision's tables. The suffixes match the string constants above
        /// without the trailing S. As static readonly fields they are shared by every instance, so
        /// the contents must stay unchanged once set, or all parsers would predict differently. min
        /// and max are char arrays, the others short arrays, and transition is jagged, with one row
        /// per state.
        /// </summary>
        private static readonly string[] DFA4_transitionS;
        private static readonly short[] DFA4_eot;
        private static readonly short[] DFA4_eof;
        private static readonly char[] DFA4_min;
        private static readonly char[] DFA4_max;
        private static readonly short[] DFA4_accept;
        private static readonly short[] DFA4_special;
        private static readonly short[][] DFA4_transition;
        /// <summary>
        /// Decision 11 has the same eight table fields as decision 4.
        /// </summary>
        private static readonly string[] DFA11_transitionS;
        private static readonly short[] DFA11_eot;
        private static readonly short[] DFA11_eof;
        private static readonly char[] DFA11_min;
        private static readonly char[] DFA11_max;
        private static readonly short[] DFA11_accept;
        private static readonly short[] DFA11_special;
        private static readonly short[][] DFA11_transition;
        /// <summary>
        /// Decision 12 tables, same shape.
        /// </summary>
        private static readonly string[] DFA12_transitionS;
        private static readonly short[] DFA12_eot;
        private static readonly short[] DFA12_eof;
        private static readonly char[] DFA12_min;
        private static readonly char[] DFA12_max;
        private static readonly short[] DFA12_accept;
        private static readonly short[] DFA12_special;
        private static readonly short[][] DFA12_transition;
        /// <summary>
        /// Decision 61 tables, same shape.
        /// </summary>
        private static readonly string[] DFA61_transitionS;
        private static readonly short[] DFA61_eot;
        private static readonly short[] DFA61_eof;
        private static readonly char[] DFA61_min;
        private static readonly char[] DFA61_max;
        private static readonly short[] DFA61_accept;
        private static readonly short[] DFA61_special;
        private static readonly short[][] DFA61_transition;
        /// <summary>
        /// Decision 65 tables, same shape.
        /// </summary>
        private static readonly string[] DFA65_transitionS;
        private static readonly short[] DFA65_eot;
        private static readonly short[] DFA65_eof;
        private static readonly char[] DFA65_min;
        private static readonly char[] DFA65_max;
        private static readonly short[] DFA65_accept;
        private static readonly short[] DFA65_special;
        private static readonly short[][] DFA65_transition;
        /// <summary>
        /// Decision 75 tables, the last of the six groups, which match the six DFA instance fields.
        /// </summary>
        private static readonly string[] DFA75_transitionS;
        private static readonly short[] DFA75_eot;
        private static readonly short[] DFA75_eof;
        private static readonly char[] DFA75_min;
        private static readonly char[] DFA75_max;
        private static readonly short[] DFA75_accept;
        private static readonly short[] DFA75_special;
        private static readonly short[][] DFA75_transition;
        #endregion
    }
}
