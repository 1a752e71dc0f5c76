/*
 * Sets up the tables and shared state for an ANTLR 3 TreeParser that walks trees of a Promela-like
 * modelling language, as literal keywords in tokenNames such as 'proctype', 'mtype', 'atomic' and
 * 'd_step' show. The integer constants give each node and token kind its type number, and
 * tokenNames gives the display text used in parser messages. The DFA strings are encoded
 * prediction tables that DFA.UnpackEncodedString turns into the static arrays the runtime uses to
 * choose between rule alternatives. The FOLLOW_* bit sets record, for each element of each walker
 * rule, which token types may come next, and the runtime consults them to resynchronise after a
 * mismatch. Beside these the class holds state for the walk: two static lists shared by every
 * instance, per-instance token lists, and public tables for constants, global names, channels and
 * definitions.
 */
namespace  OBLAVIK.CSP.LTS 
{
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using Operator = OBLAVIK.Common.GUI.Operator;
using BinaryOperator = OBLAVIK.Common.Classes.Expressions.ExpressionClass.BinaryOperator;
using Queue = System.Collections.Generic.Queue<object>;


using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;
using Stack = Antlr.Runtime.Collections.StackList;

using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;

using Antlr.Runtime.Tree;

public partial class PromelaTreeWalker : TreeParser 
{
    /// <summary>
    /// Type numbers of the tree node kinds and tokens the walker compares against. A node matches a
    /// rule element only when its Type equals the constant, so these values must agree with the
    /// numbering used when the trees were built. The declarations are not in numeric order, so read
    /// them by value, not by position.
    /// </summary>
    public const int CONDITION_NODE = 46;
    public const int SKIP_NODE = 37;
    public const int DEFINITION_NODE = 10;
    /// <summary>
    /// ANTLR uses -1 as the type of the end-of-input token, so it cannot collide with a real type.
    /// The real types here start at 4, because the runtime reserves 0 to 3, which tokenNames lists
    /// as invalid, EOR, DOWN and UP.
    /// </summary>
    public const int EOF = -1;
    public const int CHAN_SORTED_RCV_NODE = 20;
    /// <summary>
    /// T__ constants name anonymous literal tokens by number only. Their quoted text is kept in
    /// tokenNames, and the follow sets below refer to them the same way, as in
    /// FOLLOW_85_in_conditionalOrExpression536.
    /// </summary>
    public const int T__93 = 93;
    public const int T__94 = 94;
    public const int T__91 = 91;
    public const int T__92 = 92;
    public const int T__90 = 90;
    public const int SELECTION_NODE = 27;
    public const int CHANNEL_NODE = 34;
    public const int COMMENT = 53;
    public const int T__99 = 99;
    public const int T__98 = 98;
    public const int T__97 = 97;
    public const int T__96 = 96;
    public const int T__95 = 95;
    public const int EVENT_NAME_NODE = 38;
    public const int T__80 = 80;
    public const int T__81 = 81;
    public const int T__82 = 82;
    public const int T__83 = 83;
    public const int LINE_COMMENT = 54;
    public const int INT = 51;
    public const int LOCAL_CHAN_SEND = 47;
    public const int T__85 = 85;
    public const int T__84 = 84;
    public const int T__87 = 87;
    public const int CASE_PROCESS_NODE = 39;
    public const int T__86 = 86;
    public const int T__89 = 89;
    public const int T__88 = 88;
    public const int T__126 = 126;
    public const int T__125 = 125;
    public const int T__128 = 128;
    public const int T__127 = 127;
    public const int T__71 = 71;
    public const int WS = 52;
    public const int T__129 = 129;
    public const int T__72 = 72;
    public const int T__70 = 70;
    public const int NEVER_SEQ = 12;
    public const int MY_TYPE_NODE = 9;
    public const int T__76 = 76;
    public const int T__75 = 75;
    public const int T__130 = 130;
    public const int T__74 = 74;
    public const int T__131 = 131;
    public const int T__73 = 73;
    public const int T__132 = 132;
    public const int CHAN_SORTED_RCV_NEFF_NODE = 24;
    public const int T__79 = 79;
    public const int T__78 = 78;
    public const int T__77 = 77;
    public const int T__68 = 68;
    public const int T__69 = 69;
    public const int DEFINE_NODE = 7;
    public const int CHAN_RCV_NODE = 21;
    public const int T__66 = 66;
    public const int T__67 = 67;
    public const int DEFINE_CONSTANT_NODE = 4;
    public const int T__64 = 64;
    public const int T__65 = 65;
    public const int T__62 = 62;
    public const int T__63 = 63;
    public const int LET_MYTYPE_NODE = 35;
    public const int T__118 = 118;
    public const int T__119 = 119;
    public const int T__116 = 116;
    public const int TRACE_SEQ = 13;
    public const int T__117 = 117;
    public const int LABEL_NODE = 41;
    public const int EXPRESSION_ASSIGNMENT_NODE = 29;
    public const int T__114 = 114;
    public const int T__115 = 115;
    public const int T__124 = 124;
    public const int T__123 = 123;
    public const int T__122 = 122;
    public const int T__121 = 121;
    public const int T__120 = 120;
    public const int BLOCK_NODE = 33;
    public const int GO_TO_NODE = 16;
    /// <summary>
    /// ID and INT are the leaf kinds for names and numbers. In a follow set, ID is bit 50 of the
    /// first ulong word (0x0004000000000000UL) and INT is bit 51 (0x0008000000000000UL).
    /// </summary>
    public const int ID = 50;
    public const int T__61 = 61;
    public const int T__60 = 60;
    public const int USER_TYPE_NODE = 8;
    public const int ASSIGNMENT_NODE = 28;
    public const int LET_ARRAY_NODE = 6;
    public const int T__55 = 55;
    public const int T__56 = 56;
    public const int T__57 = 57;
    public const int T__58 = 58;
    public const int UNLESS_COND = 15;
    public const int T__107 = 107;
    public const int T__108 = 108;
    public const int T__109 = 109;
    public const int UNARY_NODE = 30;
    public const int ACTIVE_DEFINITION_NODE = 49;
    public const int T__103 = 103;
    public const int T__59 = 59;
    public const int T__104 = 104;
    public const int T__105 = 105;
    public const int T__106 = 106;
    public const int T__111 = 111;
    public const int DO_NODE = 40;
    public const int T__110 = 110;
    public const int T__113 = 113;
    public const int T__112 = 112;
    public const int CHAN_RCV_NEFF_NODE = 25;
    public const int CHAN_SORTED_RCV_EFF_NODE = 23;
    public const int INTERLEAVE_NODE = 32;
    public const int CHAN_SORTED_SEND_NODE = 18;
    public const int INIT_PROC = 11;
    public const int SIZE_NODE = 43;
    public const int T__102 = 102;
    public const int CHAN_SEND_NODE = 19;
    public const int LOCAL_DEC_NODE = 44;
    public const int T__101 = 101;
    public const int T__100 = 100;
    public const int BREAK_NODE = 42;
    public const int CHAN_RCV_EFF_NODE = 22;
    public const int PARA_NODE = 48;
    public const int GUARD_NODE = 17;
    public const int REPITITION_NODE = 26;
    public const int UNLESS_NODE = 36;
    public const int VAR_NODE = 31;
    public const int LET_NODE = 5;
    public const int PID_NODE = 45;
    public const int NOTRACE_SEQ = 14;

    /// <summary>
    /// Encoded tables for prediction decision 15. When the type is initialised,
    /// DFA.UnpackEncodedString and DFA.UnpackEncodedStringToUnsignedChars expand these strings into
    /// the DFA15_* arrays further down, so editing a string changes the state machine used for that
    /// decision. The eot, eof, min, max, accept and special parts describe the same states and have
    /// to stay consistent with each other and with the transition rows.
    /// </summary>
    private const string DFA15_eotS =
        "\u001A\uFFFF";
    private const string DFA15_eofS =
        "\u001A\uFFFF";
    private const string DFA15_minS =
        "";
    private const string DFA15_maxS =
        "";
    private const string DFA15_acceptS =
        "";
    /// <summary>
    /// The special part marks states whose next move cannot come from a plain table lookup and is
    /// worked out by code at prediction time.
    /// </summary>
    private const string DFA15_specialS =
        "\u001A\uFFFF}>";

    /// <summary>
    /// Encoded tables for decision 34, in the same six parts and the same encoding as decision 15.
    /// </summary>
    private const string DFA34_eotS =
        "\u001A\uFFFF";
    private const string DFA34_eofS =
        "\u001A\uFFFF";
    private const string DFA34_minS =
        "";
    private const string DFA34_maxS =
        "";
    private const string DFA34_acceptS =
        "";
    private const string DFA34_specialS =
        "\u001A\uFFFF}>";

    /// <summary>
    /// Encoded tables for decision 49, again in the eot, eof, min, max, accept and special layout.
    /// </summary>
    private const string DFA49_eotS =
        "\u001A\uFFFF";
    private const string DFA49_eofS =
        "\u001A\uFFFF";
    private const string DFA49_minS =
        "";
    private const string DFA49_maxS =
        "";
    private const string DFA49_acceptS =
        "";
    private const string DFA49_specialS =
        "\u001A\uFFFF}>";

    /// <summary>
    /// Encoded tables for decision 52, the last of the four prediction decisions that have table
    /// strings here.
    /// </summary>
    private const string DFA52_eotS =
        "\u001A\uFFFF";
    private const string DFA52_eofS =
        "\u001A\uFFFF";
    private const string DFA52_minS =
        "";
    private const string DFA52_maxS =
        "";
    private const string DFA52_acceptS =
        "";
    private const string DFA52_specialS =
        "\u001A\uFFFF}>";

	/// <summary>
	/// Display names for token types, used when the ANTLR runtime builds error messages. A token
	/// type serves directly as the index, so a name only shows up for a type if it sits at that
	/// type's position, as DEFINE_CONSTANT_NODE does at 4 and ID at 50. Inserting or removing an
	/// entry shifts every later name onto a different type. Quoted entries are the literal tokens.
	/// </summary>
	public static readonly string[] tokenNames = new string[] {
		"<invalid>", "<EOR>", "<DOWN>", "<UP>", "DEFINE_CONSTANT_NODE", "LET_NODE", "LET_ARRAY_NODE", "DEFINE_NODE", "USER_TYPE_NODE", "MY_TYPE_NODE", "DEFINITION_NODE", "INIT_PROC", "NEVER_SEQ", "TRACE_SEQ", "NOTRACE_SEQ", "UNLESS_COND", "GO_TO_NODE", "GUARD_NODE", "CHAN_SORTED_SEND_NODE", "CHAN_SEND_NODE", "CHAN_SORTED_RCV_NODE", "CHAN_RCV_NODE", "CHAN_RCV_EFF_NODE", "CHAN_SORTED_RCV_EFF_NODE", "CHAN_SORTED_RCV_NEFF_NODE", "CHAN_RCV_NEFF_NODE", "SELECTION_NODE", "REPITITION_NODE", "EXPRESSION_ASSIGNMENT_NODE", "ASSIGNMENT_NODE", "UNARY_NODE", "VAR_NODE", "INTERLEAVE_NODE", "BLOCK_NODE", "CHANNEL_NODE", "LET_MYTYPE_NODE", "UNLESS_NODE", "SKIP_NODE", "EVENT_NAME_NODE", "CASE_PROCESS_NODE", "DO_NODE", "LABEL_NODE", "BREAK_NODE", "SIZE_NODE", "LOCAL_DEC_NODE", "PID_NODE", "CONDITION_NODE", "LOCAL_CHAN_SEND", "PARA_NODE", "ACTIVE_DEFINITION_NODE", "ID", "INT", "WS", "COMMENT", "LINE_COMMENT", "','", "'proctype'", "'channel'", "'then'", "'fi'", "'(eval(pid)=='", "')'", "'&&'", "'never'", "'int'", "'mtype'", "'bool'", "'if'", "'('", "'.'", "'!'", "'?'", "'->'", "'}'", "'//'", "'/*'", "'trace'", "'bit'", "'null'", "'*/'", "'identifier'", "'float'", "'notrace'", "'goto'", "'['", "']'", "'byte'", "'unless'", "'atomic'", "'d_step'", "'skip'", "'true'", "'false'", "'=='", "'!='", "'<'", "'break'", "'inline'", "'do'", "'::'", "'||'", "'%'", "'!='", "'else'", "':'", "'<='", "'>='", "'>'", "'!='", "'?'", "'/'", "'*'", "'+'", "'-'", "'has_terminated('", "'timeout'", "'active'", "'run'"
	};

    /// <summary>
    /// Static, so a single list is shared by every PromelaTreeWalker and keeps its DefinitionRef
    /// entries for the life of the process, not just for one walk. It starts empty only once, when
    /// the type is first initialised.
    /// </summary>
    public static List<DefinitionRef> dlist = new List<DefinitionRef>();
    /// <summary>
    /// Static token list with the same lifetime as dlist. Whatever one walker adds is still there
    /// for every later walker in the same process.
    /// </summary>
    public static List<IToken> dtokens = new List<IToken>();
    /// <summary>
    /// Per-instance token lists, each created empty when a walker is constructed. Unlike dlist and
    /// dtokens, they never carry entries over from another walker.
    /// </summary>
    private List<IToken> eventsTokens = new List<IToken>();
    private List<IToken> alphaTokens = new List<IToken>();
    private List<IToken> declareTokens = new List<IToken>();
    private List<IToken> ltlTokens = new List<IToken>();

    /// <summary>
    /// Public and not initialised here, so it is null until a dictionary is assigned, and any
    /// lookup before that throws NullReferenceException. Keys are strings and values are Expression
    /// trees from the imported expression namespace.
    /// </summary>
    public Dictionary<string, Expression> ConstantDatabase;
    /// <summary>
    /// Keyed by string, with a list of ints for each key. It has no initialiser, so it is null
    /// until assigned.
    /// </summary>
    Dictionary<string, List<int>> ArrayID2DimentionMapping;
    /// <summary>
    /// Plain string names rather than tokens; null until assigned.
    /// </summary>
    List<string> LocalVariables;
    /// <summary>
    /// Specification object from the model-checking namespace, exposed as a public field that stays
    /// null until set.
    /// </summary>
    public OBLAVIK.CSP.ModelChecking.Specification Spec;
    /// <summary>
    /// Public lists that keep whole tokens rather than strings, so each entry carries its source
    /// line and column as well as its text. GlobalDecVar below holds plain strings. None of these
    /// has an initialiser, so each is null until assigned.
    /// </summary>
    public List<IToken> GlobalVarNames;
    public List<string> GlobalDecVar;

    /// <summary>
    /// More public token lists, one for each kind of name given in the field name. Like
    /// GlobalVarNames, they keep position information and are null until assigned.
    /// </summary>
    public List<IToken> GlobalConstNames;
    public List<IToken> GlobalRecordNames;
    public List<IToken> LTLStatePropertyNames;
    public List<IToken> ChannelNames;
    public List<IToken> DefinitionNames;

    /// <summary>
    /// Private text field with no initialiser, so it is null until set.
    /// </summary>
    string options;

    /// <summary>
    /// Public flag that starts as false, the default for bool, until something sets it.
    /// </summary>
    public bool IsParameterized;

    /// <summary>
    /// Starts as false. The explicit initialiser gives the same value a bool field would get
    /// anyway.
    /// </summary>
    bool initDeclared = false;

    /// <summary>
    /// Objects of the DFA15, DFA34, DFA49 and DFA52 types, one per prediction decision, numbered
    /// like the table fields. They are protected, so subclasses can reach them, and they are null
    /// until created.
    /// </summary>
    protected DFA15 dfa15;
    protected DFA34 dfa34;
    protected DFA49 dfa49;
    protected DFA52 dfa52;

    #region Generated Code

    #region DFA Tables

    /// <summary>
    /// Encoded transition rows for decision 15. DFA15_transition below is unpacked from this array,
    /// so this field must stay declared above it. Static field initialisers run in textual order,
    /// and moving this field below would make the unpack read null.
    /// </summary>
    static readonly string[] DFA15_transitionS = {
	};

    /// <summary>
    /// Unpacked once at type initialisation from the string constants above. Those are compile-time
    /// constants, so they are available whatever their position. eot, eof, accept and special
    /// become short arrays; min and max become char arrays holding each state's lowest and highest
    /// token type.
    /// </summary>
    static readonly short[] DFA15_eot = DFA.UnpackEncodedString(DFA15_eotS);
    static readonly short[] DFA15_eof = DFA.UnpackEncodedString(DFA15_eofS);
    static readonly char[] DFA15_min = DFA.UnpackEncodedStringToUnsignedChars(DFA15_minS);
    static readonly char[] DFA15_max = DFA.UnpackEncodedStringToUnsignedChars(DFA15_maxS);
    static readonly short[] DFA15_accept = DFA.UnpackEncodedString(DFA15_acceptS);
    static readonly short[] DFA15_special = DFA.UnpackEncodedString(DFA15_specialS);
    /// <summary>
    /// Unpacks one short array per encoded string, so DFA15_transition[s] is the transition row for
    /// state s.
    /// </summary>
    static readonly short[][] DFA15_transition = DFA.UnpackEncodedStringArray(DFA15_transitionS);

    /// <summary>
    /// Arrays for decision 34, with the same shapes as the DFA15 set: shorts for eot, eof, accept
    /// and special, chars for min and max, and one short row per state for transitions.
    /// </summary>
    static readonly string[] DFA34_transitionS;
    static readonly short[] DFA34_eot;
    static readonly short[] DFA34_eof;
    static readonly char[] DFA34_min;
    static readonly char[] DFA34_max;
    static readonly short[] DFA34_accept;
    static readonly short[] DFA34_special;
    static readonly short[][] DFA34_transition;

    /// <summary>
    /// Decision 49 counterparts of the same arrays, with the same element types and shapes.
    /// </summary>
    static readonly string[] DFA49_transitionS;
    static readonly short[] DFA49_eot;
    static readonly short[] DFA49_eof;
    static readonly char[] DFA49_min;
    static readonly char[] DFA49_max;
    static readonly short[] DFA49_accept;
    static readonly short[] DFA49_special;
    static readonly short[][] DFA49_transition;

    /// <summary>
    /// Decision 52 counterparts, which complete the four table sets matching the dfa15, dfa34,
    /// dfa49 and dfa52 fields.
    /// </summary>
    static readonly string[] DFA52_transitionS;
    static readonly short[] DFA52_eot;
    static readonly short[] DFA52_eof;
    static readonly char[] DFA52_min;
    static readonly char[] DFA52_max;
    static readonly short[] DFA52_accept;
    static readonly short[] DFA52_special;
    static readonly short[][] DFA52_transition;

    #endregion


    #region Follow Sets

    /// <summary>
    /// Follow sets, one for each element of each walker rule, named
    /// FOLLOW_&lt;element&gt;_in_&lt;rule&gt;&lt;n&gt;. The trailing number keeps names unique when
    /// an element appears more than once in a rule. Each BitSet is built from ulong words, with bit
    /// t standing for token type t: word 0 covers 0 to 63, word 1 covers 64 to 127, and word 2
    /// covers 128 and up. Here word 0 is 0x2, bit 1 only, the runtime's end-of-rule marker. That
    /// bit tells recovery to also use the calling rule's follow set.
    /// </summary>
    public static readonly BitSet FOLLOW_module_in_specification93 = new BitSet(new ulong[]{0x0000000000000002UL,0x0008008000100000UL});
    /// <summary>
    /// The module sets get smaller as elements are consumed. After define, the word still has bits
    /// set besides bit 1. After init, only 0x2 is left, so nothing but the end of the rule may
    /// follow.
    /// </summary>
    public static readonly BitSet FOLLOW_define_in_module128 = new BitSet(new ulong[]{0x0008008000100002UL});
    public static readonly BitSet FOLLOW_mtype_in_module133 = new BitSet(new ulong[]{0x0000008000100002UL});
    public static readonly BitSet FOLLOW_decl_lst_in_module138 = new BitSet(new ulong[]{0x0008000000100002UL});
    public static readonly BitSet FOLLOW_proctype_in_module144 = new BitSet(new ulong[]{0x0000000000100002UL});
    public static readonly BitSet FOLLOW_init_in_module149 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// Worked example: 0x0004000000000000UL is 2 to the power 50, so only bit 50, ID, is set, and
    /// an ID is what may follow DEFINE_CONSTANT_NODE. The next set, 0x0008000000000000UL, is bit
    /// 51, INT. After that INT the set is 0x2, the end of the rule.
    /// </summary>
    public static readonly BitSet FOLLOW_DEFINE_CONSTANT_NODE_in_define175 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_define177 = new BitSet(new ulong[]{0x0008000000000000UL});
    public static readonly BitSet FOLLOW_INT_in_define179 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// define has two DEFINE_CONSTANT_NODE paths. One, define175 to define184, has ID, INT and
    /// literal T__66 elements. The other, define196 to define204, ends in a token matched from a
    /// set of alternatives rather than a single type.
    /// </summary>
    public static readonly BitSet FOLLOW_66_in_define184 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_DEFINE_CONSTANT_NODE_in_define196 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_define200 = new BitSet(new ulong[]{0x0008000000000000UL});
    public static readonly BitSet FOLLOW_set_in_define204 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// mtype consists of MY_TYPE_NODE and an ID, and the ID's set is end-of-rule only.
    /// </summary>
    public static readonly BitSet FOLLOW_MY_TYPE_NODE_in_mtype237 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_ID_in_mtype244 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// decl_lst has a CHANNEL_NODE branch, with ID, INT, SIZE_NODE and INT elements, and a LET_NODE
    /// branch, with ID, expression, SIZE_NODE and INT elements. Within a branch, an element's set
    /// lists what the walker may meet before the next element.
    /// </summary>
    public static readonly BitSet FOLLOW_CHANNEL_NODE_in_decl_lst282 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_decl_lst284 = new BitSet(new ulong[]{0x0000000000000000UL,0x0804000008100000UL});
    public static readonly BitSet FOLLOW_INT_in_decl_lst288 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_decl_lst293 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_INT_in_decl_lst297 = new BitSet(new ulong[]{0x0000000000000000UL,0x0804000008100000UL});
    public static readonly BitSet FOLLOW_LET_NODE_in_decl_lst312 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_decl_lst314 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0804000008100000UL});
    public static readonly BitSet FOLLOW_expression_in_decl_lst319 = new BitSet(new ulong[]{0x0000000000000000UL,0x0804000008100000UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_decl_lst325 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_INT_in_decl_lst329 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// block matches BLOCK_NODE and then statements. FOLLOW_statement_in_block369 has bit 3, 0x8,
    /// set in its first word. Bit 3 is the runtime's UP marker, so after a statement, the close of
    /// BLOCK_NODE's children is among the things that may come next.
    /// </summary>
    public static readonly BitSet FOLLOW_BLOCK_NODE_in_block364 = new BitSet(new ulong[]{0x0004800000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_statement_in_block369 = new BitSet(new ulong[]{0x0004000000000008UL,0x0800000008100000UL});
    /// <summary>
    /// statement has two forms, a nested block or an expression. Both sets are 0x2, bit 1 only, so
    /// either form ends the statement rule.
    /// </summary>
    public static readonly BitSet FOLLOW_block_in_statement403 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_expression_in_statement437 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// expression is made of a conditionalOrExpression, then an ASSIGNMENT_NODE with a
    /// conditionalOrExpression and a nested expression. The nested expression's set is end-of-rule
    /// only.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_expression477 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_ASSIGNMENT_NODE_in_expression487 = new BitSet(new ulong[]{0x0004000000000F30UL,0x0000000000000FFFUL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_expression491 = new BitSet(new ulong[]{0xFFFFC00000000F32UL,0x0000000000000FFFUL,0x0804000008100000UL});
    public static readonly BitSet FOLLOW_expression_in_expression496 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// The binary forms of conditionalOrExpression share one pattern: a literal operator token
    /// (T__85 to T__96, plus T__66) followed by two conditionalOrExpression elements. In the third
    /// word, the operator's set has 0x0008000000000000UL and the first operand's set has
    /// 0x0008020000000000UL. After the second operand the set is just 0x42, with bits 1 and 6, so
    /// recovery there leans mostly on the caller's follow set.
    /// </summary>
    public static readonly BitSet FOLLOW_85_in_conditionalOrExpression536 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression540 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008020000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression545 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_86_in_conditionalOrExpression555 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression559 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008020000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression564 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_87_in_conditionalOrExpression574 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression578 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008020000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression583 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_88_in_conditionalOrExpression594 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression598 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008020000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression603 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_89_in_conditionalOrExpression616 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression620 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008020000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression625 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_90_in_conditionalOrExpression639 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression643 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008020000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression648 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_91_in_conditionalOrExpression663 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression667 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008020000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression672 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_92_in_conditionalOrExpression686 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression690 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008020000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression695 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_93_in_conditionalOrExpression711 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression715 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008020000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression720 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_66_in_conditionalOrExpression734 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression738 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008020000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression743 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_94_in_conditionalOrExpression759 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression763 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008020000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression768 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_95_in_conditionalOrExpression782 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression786 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008020000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression791 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_96_in_conditionalOrExpression808 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression812 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008020000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression817 = new BitSet(new ulong[]{0x0000000000000042UL});
    /// <summary>
    /// Prefix and leaf forms of conditionalOrExpression. UNARY_NODE takes one nested operand.
    /// PID_NODE is followed by literal T__100. VAR_NODE takes either an ID alone or an ID plus a
    /// further conditionalOrExpression.
    /// </summary>
    public static readonly BitSet FOLLOW_UNARY_NODE_in_conditionalOrExpression835 = new BitSet(new ulong[]{0xFFFFC00000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression839 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_PID_NODE_in_conditionalOrExpression849 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000010000000UL});
    public static readonly BitSet FOLLOW_100_in_conditionalOrExpression851 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_VAR_NODE_in_conditionalOrExpression861 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_conditionalOrExpression863 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_VAR_NODE_in_conditionalOrExpression873 = new BitSet(new ulong[]{0x0004000000000000UL});
    /// <summary>
    /// Compare the two VAR_NODE forms. FOLLOW_ID_in_conditionalOrExpression863 is 0x2 only, so the
    /// ID ends the rule. This set has many more bits, because in this form a
    /// conditionalOrExpression still comes after the ID.
    /// </summary>
    public static readonly BitSet FOLLOW_ID_in_conditionalOrExpression876 = new BitSet(new ulong[]{0xFFFFC00000000F32UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression887 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// An INT, or the literal T__67 or T__68 on its own, is a whole conditionalOrExpression; each
    /// set is end-of-rule only.
    /// </summary>
    public static readonly BitSet FOLLOW_INT_in_conditionalOrExpression912 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_67_in_conditionalOrExpression920 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_68_in_conditionalOrExpression928 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// Literals T__97 and T__127 each take one conditionalOrExpression, and that operand's set is
    /// end-of-rule only, so each form ends the rule.
    /// </summary>
    public static readonly BitSet FOLLOW_97_in_conditionalOrExpression937 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression941 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_127_in_conditionalOrExpression951 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression955 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// init matches INIT_PROC and one processExpr. That processExpr's set is 0x8, bit 3 only, the
    /// runtime's UP marker, so after it the walker expects INIT_PROC's child list to close.
    /// </summary>
    public static readonly BitSet FOLLOW_INIT_PROC_in_init992 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_init1001 = new BitSet(new ulong[]{0x0000000000000008UL});
    /// <summary>
    /// Named process definitions use DEFINITION_NODE with an ID, a processExpr and a trailing
    /// decl_lst. The ACTIVE_DEFINITION_NODE form below has the same shape but uses
    /// activeProcessExpr and adds an INT element before its decl_lst.
    /// </summary>
    public static readonly BitSet FOLLOW_DEFINITION_NODE_in_proctype1036 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_proctype1040 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_proctype1052 = new BitSet(new ulong[]{0x0808000000000008UL});
    public static readonly BitSet FOLLOW_decl_lst_in_proctype1065 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_ACTIVE_DEFINITION_NODE_in_proctype1077 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_proctype1081 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_proctype1093 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_INT_in_proctype1099 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_decl_lst_in_proctype1110 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// processExpr alternatives start here. First comes SKIP_NODE with literal T__118. Then come
    /// CHAN_SEND_NODE and CHAN_RCV_NODE, each naming a channel by ID, with SIZE_NODE, INT and
    /// expression elements.
    /// </summary>
    public static readonly BitSet FOLLOW_SKIP_NODE_in_processExpr1144 = new BitSet(new ulong[]{0x0000000000000000UL,0x8000000008100000UL});
    public static readonly BitSet FOLLOW_118_in_processExpr1146 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_CHAN_SEND_NODE_in_processExpr1156 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1160 = new BitSet(new ulong[]{0x0000000000000000UL,0x0804000008100000UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_processExpr1164 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_INT_in_processExpr1168 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_expression_in_processExpr1175 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_CHAN_RCV_NODE_in_processExpr1190 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1194 = new BitSet(new ulong[]{0x0000000000000000UL,0x0804000008100000UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_processExpr1198 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_INT_in_processExpr1202 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_expression_in_processExpr1219 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// CONDITION_NODE takes a conditionalOrExpression, then literal T__117 and an expression. Its
    /// first set is not the same as the one for the plain expression rule, because the element
    /// after it differs.
    /// </summary>
    public static readonly BitSet FOLLOW_CONDITION_NODE_in_processExpr1255 = new BitSet(new ulong[]{0x0000000000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_processExpr1259 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000001UL});
    public static readonly BitSet FOLLOW_117_in_processExpr1271 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_expression_in_processExpr1275 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000001UL});
    /// <summary>
    /// GO_TO_NODE carries only an ID, so the ID's set is end-of-rule only. LABEL_NODE carries an ID
    /// and then wraps a nested processExpr.
    /// </summary>
    public static readonly BitSet FOLLOW_GO_TO_NODE_in_processExpr1286 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1288 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_LABEL_NODE_in_processExpr1297 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1299 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1303 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// DO_NODE is matched together with literal T__124 and then processExpr elements; the last of
    /// these has the UP marker, 0x8, as its only bit.
    /// </summary>
    public static readonly BitSet FOLLOW_DO_NODE_in_processExpr1313 = new BitSet(new ulong[]{0x0000000000000008UL,0x0000000000000100UL});
    public static readonly BitSet FOLLOW_124_in_processExpr1317 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1330 = new BitSet(new ulong[]{0x0000000000000008UL});
    /// <summary>
    /// There are three T__55 forms. T__55 joins two processExpr elements directly, after a
    /// LOCAL_DEC_NODE, or after a LOCAL_CHAN_SEND. Each form keeps separate sets for its first and
    /// second processExpr, because only the second may be followed by the closing literal.
    /// </summary>
    public static readonly BitSet FOLLOW_55_in_processExpr1342 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1347 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1353 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000100UL});
    public static readonly BitSet FOLLOW_55_in_processExpr1364 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000080000000000UL});
    public static readonly BitSet FOLLOW_LOCAL_DEC_NODE_in_processExpr1367 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1371 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1378 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000100UL});
    public static readonly BitSet FOLLOW_55_in_processExpr1388 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000200000UL});
    public static readonly BitSet FOLLOW_LOCAL_CHAN_SEND_in_processExpr1390 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1394 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1401 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000100UL});
    /// <summary>
    /// BREAK_NODE is followed by literal T__113, and that literal ends the rule.
    /// </summary>
    public static readonly BitSet FOLLOW_BREAK_NODE_in_processExpr1412 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000200UL});
    public static readonly BitSet FOLLOW_113_in_processExpr1414 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// UNLESS_NODE holds two processExpr elements, with a separate follow set for each position.
    /// </summary>
    public static readonly BitSet FOLLOW_UNLESS_NODE_in_processExpr1424 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1428 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1435 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000100UL});
    /// <summary>
    /// GUARD_NODE pairs a processExpr with a conditionalOrExpression, and the guard's last element
    /// ends the rule. CASE_PROCESS_NODE takes processExpr elements, and a T__120 literal adds one
    /// more processExpr before the list closes.
    /// </summary>
    public static readonly BitSet FOLLOW_GUARD_NODE_in_processExpr1449 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000400UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1454 = new BitSet(new ulong[]{0x0000000000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_processExpr1460 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_CASE_PROCESS_NODE_in_processExpr1473 = new BitSet(new ulong[]{0x0020000000000000UL,0x0000000000000100UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1477 = new BitSet(new ulong[]{0x0000000000000008UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1482 = new BitSet(new ulong[]{0x00000000000C0008UL});
    public static readonly BitSet FOLLOW_120_in_processExpr1494 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1499 = new BitSet(new ulong[]{0x0000000000000008UL});
    /// <summary>
    /// Literals T__114 and T__130 each come before exactly one processExpr, whose set is 0x2, end
    /// of rule.
    /// </summary>
    public static readonly BitSet FOLLOW_114_in_processExpr1516 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1520 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_130_in_processExpr1535 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1540 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// T__85, T__131 and T__132 each come before a processExpr. For the first two, the operand's
    /// set has a single bit in the first word instead of the end-of-rule bit, while the T__132
    /// operand ends the rule.
    /// </summary>
    public static readonly BitSet FOLLOW_85_in_processExpr1561 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1566 = new BitSet(new ulong[]{0x0000000080000000UL});
    public static readonly BitSet FOLLOW_131_in_processExpr1588 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1593 = new BitSet(new ulong[]{0x0000000100000000UL});
    public static readonly BitSet FOLLOW_132_in_processExpr1614 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1619 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// Inside processExpr, ASSIGNMENT_NODE takes a conditionalOrExpression and then an expression.
    /// LET_NODE takes an ID, an expression, and then SIZE_NODE with INT, where the final INT ends
    /// the rule.
    /// </summary>
    public static readonly BitSet FOLLOW_ASSIGNMENT_NODE_in_processExpr1636 = new BitSet(new ulong[]{0x0000000000000F30UL,0x0000000000000FFFUL,0x0008000000000000UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_processExpr1640 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000008100000UL});
    public static readonly BitSet FOLLOW_expression_in_processExpr1645 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_LET_NODE_in_processExpr1672 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1674 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_expression_in_processExpr1679 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000008100000UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_processExpr1685 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_INT_in_processExpr1689 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// activeProcessExpr repeats the processExpr alternatives element for element, using
    /// activeExpression and activeConditionalOrExpression where the plain rule uses expression and
    /// conditionalOrExpression. The two groups of sets therefore run in parallel, and the element
    /// order within each alternative is the same.
    /// </summary>
    public static readonly BitSet FOLLOW_SKIP_NODE_in_activeProcessExpr1722 = new BitSet(new ulong[]{0x0000000000000000UL,0x8000000008100000UL});
    public static readonly BitSet FOLLOW_118_in_activeProcessExpr1724 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_CHAN_SEND_NODE_in_activeProcessExpr1734 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_activeProcessExpr1738 = new BitSet(new ulong[]{0x0000000000000000UL,0x0804000008100000UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_activeProcessExpr1742 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_INT_in_activeProcessExpr1746 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeExpression_in_activeProcessExpr1753 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_CHAN_RCV_NODE_in_activeProcessExpr1768 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_activeProcessExpr1772 = new BitSet(new ulong[]{0x0000000000000000UL,0x0804000008100000UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_activeProcessExpr1776 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_INT_in_activeProcessExpr1780 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeExpression_in_activeProcessExpr1797 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// The active CONDITION_NODE set differs from the plain one because its next element is
    /// activeConditionalOrExpression. Its activeExpression set admits the same continuations as the
    /// condition itself.
    /// </summary>
    public static readonly BitSet FOLLOW_CONDITION_NODE_in_activeProcessExpr1833 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100FF8UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeProcessExpr1837 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_117_in_activeProcessExpr1849 = new BitSet(new ulong[]{0x0000000000000000UL,0x0800000008100000UL});
    public static readonly BitSet FOLLOW_activeExpression_in_activeProcessExpr1853 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_GO_TO_NODE_in_activeProcessExpr1864 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_activeProcessExpr1866 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// GO_TO_NODE and LABEL_NODE as in the plain rule, except that the labelled body here is an
    /// activeProcessExpr.
    /// </summary>
    public static readonly BitSet FOLLOW_LABEL_NODE_in_activeProcessExpr1875 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_activeProcessExpr1877 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1881 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// The DO_NODE and T__55 forms mirror the plain ones: two activeProcessExpr elements joined
    /// directly, after LOCAL_DEC_NODE, or after LOCAL_CHAN_SEND.
    /// </summary>
    public static readonly BitSet FOLLOW_DO_NODE_in_activeProcessExpr1891 = new BitSet(new ulong[]{0x0000000000000008UL,0x0000000000000100UL});
    public static readonly BitSet FOLLOW_124_in_activeProcessExpr1895 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1908 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_55_in_activeProcessExpr1920 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1925 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1931 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000100UL});
    public static readonly BitSet FOLLOW_55_in_activeProcessExpr1942 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000080000000000UL});
    public static readonly BitSet FOLLOW_LOCAL_DEC_NODE_in_activeProcessExpr1945 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1949 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1956 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000100UL});
    public static readonly BitSet FOLLOW_55_in_activeProcessExpr1966 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000200000UL});
    public static readonly BitSet FOLLOW_LOCAL_CHAN_SEND_in_activeProcessExpr1968 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1972 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr1979 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000100UL});
    /// <summary>
    /// BREAK_NODE with T__113, and UNLESS_NODE with two activeProcessExpr elements, same shapes as
    /// in processExpr.
    /// </summary>
    public static readonly BitSet FOLLOW_BREAK_NODE_in_activeProcessExpr1990 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000200UL});
    public static readonly BitSet FOLLOW_113_in_activeProcessExpr1992 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_UNLESS_NODE_in_activeProcessExpr2002 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2006 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2013 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000100UL});
    /// <summary>
    /// GUARD_NODE closes with an activeConditionalOrExpression. CASE_PROCESS_NODE takes
    /// activeProcessExpr elements, with T__120 adding one more.
    /// </summary>
    public static readonly BitSet FOLLOW_GUARD_NODE_in_activeProcessExpr2027 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000400UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2032 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100FF8UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeProcessExpr2038 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_CASE_PROCESS_NODE_in_activeProcessExpr2051 = new BitSet(new ulong[]{0x0020000000000000UL,0x0000000000000100UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2055 = new BitSet(new ulong[]{0x0000000000000008UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2060 = new BitSet(new ulong[]{0x00000000000C0008UL});
    public static readonly BitSet FOLLOW_120_in_activeProcessExpr2072 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2077 = new BitSet(new ulong[]{0x0000000000000008UL});
    /// <summary>
    /// The single-operand literal forms T__114, T__130, T__85, T__131 and T__132 each take one
    /// activeProcessExpr, mirroring the plain group.
    /// </summary>
    public static readonly BitSet FOLLOW_114_in_activeProcessExpr2094 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2098 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_130_in_activeProcessExpr2113 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2118 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_85_in_activeProcessExpr2139 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2144 = new BitSet(new ulong[]{0x0000000080000000UL});
    public static readonly BitSet FOLLOW_131_in_activeProcessExpr2166 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2171 = new BitSet(new ulong[]{0x0000000100000000UL});
    public static readonly BitSet FOLLOW_132_in_activeProcessExpr2192 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeProcessExpr_in_activeProcessExpr2197 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// ASSIGNMENT_NODE takes an activeConditionalOrExpression and then an activeExpression.
    /// LET_NODE takes an ID, an activeExpression, then SIZE_NODE and INT.
    /// </summary>
    public static readonly BitSet FOLLOW_ASSIGNMENT_NODE_in_activeProcessExpr2214 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100FF8UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeProcessExpr2218 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeExpression_in_activeProcessExpr2223 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_LET_NODE_in_activeProcessExpr2250 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_activeProcessExpr2252 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_activeExpression_in_activeProcessExpr2257 = new BitSet(new ulong[]{0x0000000000000000UL,0x0A00000008100000UL});
    public static readonly BitSet FOLLOW_SIZE_NODE_in_activeProcessExpr2263 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_INT_in_activeProcessExpr2267 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// activeExpression mirrors expression: an activeConditionalOrExpression, then ASSIGNMENT_NODE
    /// with an activeConditionalOrExpression and a nested activeExpression whose set is end-of-rule
    /// only.
    /// </summary>
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeExpression2305 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_ASSIGNMENT_NODE_in_activeExpression2315 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100FF8UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeExpression2319 = new BitSet(new ulong[]{0x0000000000000840UL,0x002000F330000000UL,0x0000000000100FF8UL});
    public static readonly BitSet FOLLOW_activeExpression_in_activeExpression2324 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// The binary forms of activeConditionalOrExpression use the same literal operators as
    /// conditionalOrExpression. Unlike in the plain rule, the operator's set and the first
    /// operand's set are identical here. The second operand's set is again 0x42.
    /// </summary>
    public static readonly BitSet FOLLOW_85_in_activeConditionalOrExpression2364 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2368 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2373 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_86_in_activeConditionalOrExpression2383 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2387 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2392 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_87_in_activeConditionalOrExpression2402 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2406 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2411 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_88_in_activeConditionalOrExpression2422 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2426 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2431 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_89_in_activeConditionalOrExpression2444 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2448 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2453 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_90_in_activeConditionalOrExpression2467 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2471 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2476 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_91_in_activeConditionalOrExpression2491 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2495 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2500 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_92_in_activeConditionalOrExpression2514 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2518 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2523 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_93_in_activeConditionalOrExpression2539 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2543 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2548 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_66_in_activeConditionalOrExpression2562 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2566 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2571 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_94_in_activeConditionalOrExpression2587 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2591 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2596 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_95_in_activeConditionalOrExpression2610 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2614 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2619 = new BitSet(new ulong[]{0x0000000000000042UL});
    public static readonly BitSet FOLLOW_96_in_activeConditionalOrExpression2636 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2640 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2645 = new BitSet(new ulong[]{0x0000000000000042UL});
    /// <summary>
    /// UNARY_NODE with one nested operand, PID_NODE with literal T__100, and VAR_NODE with either
    /// an ID alone or an ID plus a further activeConditionalOrExpression.
    /// </summary>
    public static readonly BitSet FOLLOW_UNARY_NODE_in_activeConditionalOrExpression2663 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2667 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_PID_NODE_in_activeConditionalOrExpression2677 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000010000000UL});
    public static readonly BitSet FOLLOW_100_in_activeConditionalOrExpression2679 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_VAR_NODE_in_activeConditionalOrExpression2689 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_activeConditionalOrExpression2691 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_VAR_NODE_in_activeConditionalOrExpression2701 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_ID_in_activeConditionalOrExpression2704 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2715 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// An INT or the literal T__67 or T__68 alone forms a whole activeConditionalOrExpression, and
    /// each ends the rule.
    /// </summary>
    public static readonly BitSet FOLLOW_INT_in_activeConditionalOrExpression2740 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_67_in_activeConditionalOrExpression2748 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_68_in_activeConditionalOrExpression2756 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// Literals T__97 and T__127 each take one activeConditionalOrExpression operand. The operand's
    /// set is 0x2, so reaching it ends the rule and recovery falls back on the caller's follow set.
    /// </summary>
    public static readonly BitSet FOLLOW_97_in_activeConditionalOrExpression2765 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2769 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_127_in_activeConditionalOrExpression2779 = new BitSet(new ulong[]{0x0000000000000000UL,0x002000F330000000UL,0x0000000000100000UL});
    public static readonly BitSet FOLLOW_activeConditionalOrExpression_in_activeConditionalOrExpression2783 = new BitSet(new ulong[]{0x0000000000000002UL});

    #endregion

    #endregion
}
}
