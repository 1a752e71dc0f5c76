/*
 * Holds the static tables of an ANTLR 3 tree parser that walks an already-built CSP syntax tree:
 * integer token types, their display names, packed prediction tables for two decision points, and
 * the follow sets used when matching nodes and recovering from errors. Every table is static, so
 * all walker instances read the same copies, and the static constructor fills the two transition
 * tables once before any instance is made or any static member is used. The instance constructor
 * only supplies a fresh recognizer state, so each walk keeps its own follow stack and error flags.
 * Beside the tables sit the fields the walk fills: symbol-name token lists, a channel map, a
 * constant map and the resulting Spec. The two static lists are shared by every walker in the
 * process, while the rest belong to one instance.
 */
using System.Collections.Generic;
using OBLAVIK.ModelChecking.ModelChecking;
using OBLAVIK.Common.Classes.CompleteLTSBuilder;
using OBLAVIK.Common.Classes.SemanticModels;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Expressions.ExpressionOperator.Unary;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass.Variables;
using OBLAVIK.ModelChecking.Expressions.ExpressionOperator.Binary;
using OBLAVIK.ModelChecking.Expressions.ExpressionOperator.Multiary;
using OBLAVIK.ModelChecking.Expressions.ExpressionOperator.Special;
using OBLAVIK.ModelChecking.Expressions.QoSClass;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass.Constants;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass.Events;
using System.Windows.Forms;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.ModelChecking.AbstractMachineNotation.AMNBuilder;
using OBLAVIK.ModelChecking.CSP.ModuleSemantics;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.CSP.UI;
using OBLAVIK.Common.Classes.SuppliedModel;
using OBLAVIK.ModelChecking.CSP.DistributedSemantics;
using Microsoft.Msagl.Drawing;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression;
using OBLAVIK.Common.Classes.Expressions.ExpressionOperator.Unary;
using OBLAVIK.Common.Classes.Expressions.ExpressionOperator.Binary;
using OBLAVIK.Common.Classes.Expressions.ExpressionOperator.Multiary;
using OBLAVIK.Common.Classes.Expressions.ExpressionOperator.Special;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variables;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass.Constants;
using OBLAVIK.Common.Ultility;

namespace OBLAVIK.ModelChecking.CSP
{
public partial class CSPTreeWalker : Antlr.Runtime.Tree.TreeParser
{
    /// <summary>
    /// Token type numbers for this walker's input nodes. The imaginary node types (the *_NODE
    /// names) are roots that the tree-building parser inserts; the tree walker matches a node by
    /// comparing its type to these values. They must stay equal to the numbers the producing parser
    /// used, or nodes would be matched against the wrong rules.
    /// </summary>
    public const int EXTERNAL_CHOICE_NODE = 20;
    public const int CALL_NODE = 9;
    public const int DEFINITION_NODE = 13;
    /// <summary>
    /// ANTLR's end-of-stream type; it is negative so it can never clash with a real token type.
    /// </summary>
    public const int EOF = -1;
    public const int DEFINITION_REF_NODE = 5;
    /// <summary>
    /// The spelling of this name is the one the walker's rules use, including the FOLLOW set field
    /// further down; renaming it means renaming every use.
    /// </summary>
    public const int ALPHABET_NOTE = 41;
    /// <summary>
    /// T__NN constants are the types of literal tokens (keywords and operator strings) from the
    /// grammar; the number after the two underscores is the type value itself. The
    /// FOLLOW_NN_in_rule sets below use the same numbers, so a set named with 59 follows a match of
    /// T__59.
    /// </summary>
    public const int T__93 = 93;
    public const int T__94 = 94;
    public const int T__91 = 91;
    public const int T__92 = 92;
    public const int T__90 = 90;
    public const int CHANNEL_NODE = 4;
    public const int EVENT_WL_NODE = 22;
    /// <summary>
    /// Comment and whitespace types keep their numbers even though the walker's rules match no node
    /// of these types; removing them would not renumber the others, but their numbers must stay
    /// free.
    /// </summary>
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
    public const int EVENT_SL_NODE = 23;
    public const int PARADEF_NODE = 30;
    public const int APPLICATION_NODE = 11;
    public const int RECORD_NODE = 12;
    public const int PARADEF1_NODE = 31;
    /// <summary>
    /// INT, ID and STRING are leaf tokens; their nodes carry the source text, which rule code reads
    /// to build constants, names and references.
    /// </summary>
    public const int INT = 44;
    public const int T__85 = 85;
    public const int T__84 = 84;
    public const int EVENT_SF_NODE = 25;
    public const int CASE_PROCESS_NODE = 15;
    public const int T__87 = 87;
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
    /// <summary>
    /// The numbers are listed out of order and mixed with literal types; only the value of each
    /// constant matters, not where it sits in this list.
    /// </summary>
    public const int BLOCK_NODE = 6;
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
    public const int T__110 = 110;
    public const int EVENT_NODE = 33;
    public const int T__113 = 113;
    public const int T__112 = 112;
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

    #region ===========  Customised Code into CSHARP ================================
   

    /// <summary>
    /// Static, so every walker instance and every walk in one process adds to and reads from the
    /// same list rather than a per-walk copy.
    /// </summary>
    public static System.Collections.Generic.List<DefinitionRef> dlist;
    /// <summary>
    /// Static like dlist, so entries recorded by one walker stay visible to any later walker until
    /// something clears the list.
    /// </summary>
    public static System.Collections.Generic.List<IToken> dtokens;   
    /// <summary>
    /// Maps a channel's declaring token to its Channel object; the key is the token, not the name
    /// string, so a lookup must use a token that compares equal to the stored one.
    /// </summary>
    private System.Collections.Generic.Dictionary<IToken, Channel> channelList;
    /// <summary>
    /// Per-instance token lists; each walker starts with its own fields, unlike the two static
    /// lists above.
    /// </summary>
    private System.Collections.Generic.List<IToken> eventsTokens;
    private System.Collections.Generic.List<IToken> alphaTokens;
    private System.Collections.Generic.List<IToken> declareTokens;
    private System.Collections.Generic.List<IToken> ltlTokens;
    /// <summary>
    /// Maps a constant's name to its expression. The key is a string with the default comparer, so
    /// lookups are ordinal and case-sensitive. The value type is written in full because the file
    /// imports several parallel Expressions namespaces, and the full name pins this map to the
    /// ModelChecking expression type.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression> ConstantDatabase;

    /// <summary>
    /// The specification the walk builds; it is public so the caller can read the result after the
    /// top rule returns.
    /// </summary>
    public OBLAVIK.ModelChecking.ModelChecking.Specification Spec;
    /// <summary>
    /// Public name lists exposed to the caller, one per kind of declared symbol, each holding the
    /// declaring tokens rather than plain strings so source positions travel with the names.
    /// </summary>
    public System.Collections.Generic.List<IToken> GlobalVarNames;
    public System.Collections.Generic.List<IToken> GlobalConstNames;
    public System.Collections.Generic.List<IToken> GlobalRecordNames;
    public System.Collections.Generic.List<IToken> LTLStatePropertyNames;
    public System.Collections.Generic.List<IToken> ChannelNames;
    public System.Collections.Generic.List<IToken> DefinitionNames;
    /// <summary>
    /// Private and set only inside this class; nothing in this part of the class assigns it.
    /// </summary>
    private string options;
    /// <summary>
    /// Public flag the caller may read after the walk; this part of the class never sets it, so it
    /// stays false unless another member of the class assigns it.
    /// </summary>
    public bool IsParameterized;
    #endregion
    /// <summary>
    /// Display names for token types, used when the recognizer reports a token in an error message.
    /// The first four entries are ANTLR's reserved types: invalid, end-of-rule, and the DOWN and UP
    /// markers that bracket a node's children in the flattened tree stream. Literal tokens are
    /// named by their quoted source text, while imaginary node types use their bare names.
    /// </summary>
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
        "PARADEF2_NODE", 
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
        "'#'", 
        "'assert'", 
        "'='", 
        "'refinement'", 
        "'('", 
        "','", 
        "')'", 
        "':'", 
        "'reference'", 
        "'<>'", 
        "'<'", 
        "'>'", 
        "'-'", 
        "'!'", 
        "'*'", 
        "'?'", 
        "'/'", 
        "'%'", 
        "'+'", 
        "'absmax'", 
        "'absmin'", 
        "'&'", 
        "'||'", 
        "'|'", 
        "':='", 
        "'=='", 
        "'!='", 
        "'<='", 
        "'>='", 
        "'if'", 
        "'min'", 
        "'max'", 
        "'&&'", 
        "'while'", 
        "'.'", 
        "';'", 
        "'else'", 
        "'[]'", 
        "'->'", 
        "'[='", 
        "'=['", 
        "'\\\\'", 
        "'/\\\\'", 
        "'\\\\/'", 
        "'#define'", 
        "'#assert'", 
        "'channel'", 
        "'var'", 
        "'declare'", 
        "'module'", 
        "'|||'", 
        "'''", 
        "'_'", 
        "'HidingAlphabetOperator'", 
        "'SelectingAlphabetOperator'", 
        "'E'", 
        "'A'", 
        "'U'", 
        "'F'", 
        "'X'", 
        "'G'", 
        "'['"
    };

    #region DFA
    /// <summary>
    /// Prediction helpers for two rule decisions that need more than one token of lookahead; they
    /// are built from the static tables below.
    /// </summary>
    protected DFA5 dfa5;
    protected DFA37 dfa37;

    /// <summary>
    /// Run-length packed strings in ANTLR's format, expanded once into arrays by the static
    /// initializers below; the packed form is kept because long arrays are much shorter as strings
    /// in source.
    /// </summary>
    private const string DFA5_eotS =
        "\u000C\uFFFF";
    private const string DFA5_eofS =
        "\u000C\uFFFF";
    private const string DFA5_minS =
        "";
    private const string DFA5_maxS =
        "";



    /// <summary>
    /// The accept and special tables are packed the same way as the end-of-token and end-of-file
    /// tables above.
    /// </summary>
    private const string DFA5_acceptS =
        "";



    /// <summary>
    /// Unlike the min and max strings, the special string is not empty, so its unpacked array holds
    /// entries.
    /// </summary>
    private const string DFA5_specialS =
        "\u000C\uFFFF}>";

    /// <summary>
    /// One packed string per DFA state; the row index of each transition array is the state number,
    /// so the order of these strings is significant.
    /// </summary>
    private static readonly string[] DFA5_transitionS = {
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
        };

    /// <summary>
    /// Static field initializers run in textual order before the static constructor body, so these
    /// arrays and the transition strings are ready by the time the constructor reads them.
    /// </summary>
    private static readonly short[] DFA5_eot = DFA.UnpackEncodedString(DFA5_eotS);
    private static readonly short[] DFA5_eof = DFA.UnpackEncodedString(DFA5_eofS);
    /// <summary>
    /// Min and max bounds unpack to chars instead of shorts because they are compared directly
    /// against lookahead token types.
    /// </summary>
    private static readonly char[] DFA5_min = DFA.UnpackEncodedStringToUnsignedChars(DFA5_minS);
    private static readonly char[] DFA5_max = DFA.UnpackEncodedStringToUnsignedChars(DFA5_maxS);
    private static readonly short[] DFA5_accept = DFA.UnpackEncodedString(DFA5_acceptS);
    private static readonly short[] DFA5_special = DFA.UnpackEncodedString(DFA5_specialS);
    /// <summary>
    /// Left without an initializer because a jagged array needs a loop to fill; as a static
    /// readonly field it can still be assigned inside the static constructor.
    /// </summary>
    private static readonly short[][] DFA5_transition;

    /// <summary>
    /// The second DFA's tables follow the same layout as the first; only the state count and
    /// contents differ.
    /// </summary>
    private const string DFA37_eotS =
        "\u0019\uFFFF";
    private const string DFA37_eofS =
        "\u0019\uFFFF";
    private const string DFA37_minS =
        "";
    private const string DFA37_maxS =
        "";



    private const string DFA37_acceptS =
        "";



    /// <summary>
    /// As with the first DFA, the special string is the only one among min, max, accept and special
    /// that is not empty.
    /// </summary>
    private const string DFA37_specialS =
        "\u0019\uFFFF}>";

    /// <summary>
    /// Has 26 packed rows, so the unpacked transition table for this DFA will have 26 states,
    /// against 12 for the first.
    /// </summary>
    private static readonly string[] DFA37_transitionS = {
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
            "",
            "",
            "",
            "",
            "",
            "",
        };

    private static readonly short[] DFA37_eot = DFA.UnpackEncodedString(DFA37_eotS);
    private static readonly short[] DFA37_eof = DFA.UnpackEncodedString(DFA37_eofS);
    private static readonly char[] DFA37_min = DFA.UnpackEncodedStringToUnsignedChars(DFA37_minS);
    private static readonly char[] DFA37_max = DFA.UnpackEncodedStringToUnsignedChars(DFA37_maxS);
    private static readonly short[] DFA37_accept = DFA.UnpackEncodedString(DFA37_acceptS);
    private static readonly short[] DFA37_special = DFA.UnpackEncodedString(DFA37_specialS);
    private static readonly short[][] DFA37_transition;

    /// <summary>
    /// Runs once per process, before the first instance or static member access, so every walker
    /// sees the filled transition tables without building them itself. A failure here would make
    /// the whole type unusable for the rest of the process, since the runtime does not retry a
    /// static constructor.
    /// </summary>
    static CSPTreeWalker()
    {
        // The row count comes from the number of packed strings: 12 strings give a 12-row table,
        // so adding a state means adding a string.
        int numStates = DFA5_transitionS.Length;
        DFA5_transition = new short[numStates][];
        for (int i = 0; i < numStates; i++)
        {
            // Each row is unpacked on its own because rows can differ in length; a jagged array
            // lets each state keep only its own transitions.
            DFA5_transition[i] = DFA.UnpackEncodedString(DFA5_transitionS[i]);
        }

        // numStates is reused for the second table; it must be reassigned here, or the loop would
        // size the second table from the first one's 12 rows instead of its own 26.
        numStates = DFA37_transitionS.Length;
        DFA37_transition = new short[numStates][];
        for (int i = 0; i < numStates; i++)
        {
            DFA37_transition[i] = DFA.UnpackEncodedString(DFA37_transitionS[i]);
        }
    }

    #endregion

    /// <summary>
    /// Supplies a new RecognizerSharedState so this walker does not share its follow stack,
    /// error-recovery flags or backtracking level with any other recognizer. Callers that need to
    /// share state must use the two-argument constructor directly.
    /// </summary>
    public CSPTreeWalker(ITreeNodeStream input)
        : this(input, new RecognizerSharedState())
    {

    }

    /// <summary>
    /// Follow sets: for each match of a token or call of a subrule, the token types allowed to come
    /// next at that point. Before a call, the recognizer pushes the set so that on a mismatch it
    /// can skip input until it reaches a type in the set and resume. Each set is built from 64-bit
    /// words: the first word covers types 0 to 63, the second 64 to 127, and a set with one word
    /// holds no type above 63. The name reads as the element matched, the rule it sits in, and a
    /// number that keeps names unique.
    /// </summary>
    public static readonly BitSet FOLLOW_specBody_in_specification93 = new BitSet(new ulong[] { 0x82302002A0000000UL, 0x0000EC01FEFECD3BUL });
    public static readonly BitSet FOLLOW_letDefintion_in_specBody107 = new BitSet(new ulong[] { 0x0000000000000002UL, 0x0000000000000020UL });
    public static readonly BitSet FOLLOW_definition_in_specBody112 = new BitSet(new ulong[] { 0x82302002A0000000UL, 0x0000EC01FEFECD3BUL });
    public static readonly BitSet FOLLOW_assertion_in_specBody118 = new BitSet(new ulong[] { 0x82302002A0000000UL, 0x0000EC01FEFECD3BUL });
    public static readonly BitSet FOLLOW_alphabet_in_specBody124 = new BitSet(new ulong[] { 0x82302002A0000000UL, 0x0000C001FEE80C3BUL });
    public static readonly BitSet FOLLOW_define_in_specBody129 = new BitSet(new ulong[] { 0x82302002A0000000UL, 0x0000C001FEE80C3BUL });
    public static readonly BitSet FOLLOW_channel_in_specBody134 = new BitSet(new ulong[] { 0x82302002A0000000UL, 0x0000C001FEE80C3BUL });
    /// <summary>
    /// The alphabet rule matches its root node, then an ID, then event names as children; the three
    /// sets here are used in that order.
    /// </summary>
    public static readonly BitSet FOLLOW_ALPHABET_NOTE_in_alphabet158 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_ID_in_alphabet160 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000800000000000UL });
    public static readonly BitSet FOLLOW_eventName_in_alphabet165 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000800000000000UL });
    public static readonly BitSet FOLLOW_48_in_channel201 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_ID_in_channel203 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000800000000000UL });
    public static readonly BitSet FOLLOW_expression_in_channel207 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000800000000000UL });
    /// <summary>
    /// Sets named with a number after FOLLOW_ follow a literal token of that type; several
    /// assertion sets share one element and differ only in the suffix because the same element
    /// occurs at different points in the rule.
    /// </summary>
    public static readonly BitSet FOLLOW_51_in_assertion237 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_definitionRef_in_assertion243 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_52_in_assertion256 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_set_in_assertion264 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_65_in_assertion379 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000400100000000UL });
    public static readonly BitSet FOLLOW_66_in_assertion405 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000400100000000UL });
    public static readonly BitSet FOLLOW_ID_in_assertion410 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_70_in_assertion435 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_definitionRef_in_assertion440 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000000000000080UL });
    public static readonly BitSet FOLLOW_70_in_assertion461 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_68_in_assertion463 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_definitionRef_in_assertion468 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000000000000080UL });
    public static readonly BitSet FOLLOW_70_in_assertion490 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_69_in_assertion492 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_definitionRef_in_assertion497 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000000000000080UL });
    public static readonly BitSet FOLLOW_67_in_assertion519 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_definitionRef_in_assertion524 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000000000000080UL });
    public static readonly BitSet FOLLOW_67_in_assertion546 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_68_in_assertion548 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_definitionRef_in_assertion553 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000000000000080UL });
    public static readonly BitSet FOLLOW_67_in_assertion575 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_69_in_assertion577 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_definitionRef_in_assertion582 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000000000000080UL });
    /// <summary>
    /// A definition reference is a root node, an ID, and then a run of argument expressions, so the
    /// set after the expression includes the expression start types again to allow the next
    /// argument.
    /// </summary>
    public static readonly BitSet FOLLOW_DEFINITION_REF_NODE_in_definitionRef640 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_ID_in_definitionRef642 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_expression_in_definitionRef650 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x0000000000000080UL });
    /// <summary>
    /// The define rule has three shapes, each opening with its own root node, so each shape has its
    /// own sets for the root, the ID and what follows.
    /// </summary>
    public static readonly BitSet FOLLOW_DEFINE_CONSTANT_NODE_in_define695 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_ID_in_define697 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000100000000000UL });
    public static readonly BitSet FOLLOW_INT_in_define699 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000000000000080UL });
    public static readonly BitSet FOLLOW_76_in_define704 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_DEFINE_CONSTANT_NODE_in_define716 = new BitSet(new ulong[] { 0x0000100000000000UL });
    public static readonly BitSet FOLLOW_ID_in_define720 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000400100000000UL });
    public static readonly BitSet FOLLOW_set_in_define724 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000000000000080UL });
    public static readonly BitSet FOLLOW_DEFINE_NODE_in_define740 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000E00000000000UL });
    public static readonly BitSet FOLLOW_ID_in_define742 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_define746 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000000000000080UL });
    /// <summary>
    /// After the block root the next type may be the start of a statement or the end-of-children
    /// marker, since a block may have no statements; the set after a statement allows another
    /// statement or the end.
    /// </summary>
    public static readonly BitSet FOLLOW_BLOCK_NODE_in_block775 = new BitSet(new ulong[] { 0x0011E00000000004UL, 0x0002808007400080UL });
    public static readonly BitSet FOLLOW_statement_in_block780 = new BitSet(new ulong[] { 0x0011E00000000008UL, 0x0002808007400080UL });
    public static readonly BitSet FOLLOW_block_in_statement814 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_ifExpression_in_statement854 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_whileExpression_in_statement870 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_expression_in_statement887 = new BitSet(new ulong[] { 0x0000000000000002UL });
    /// <summary>
    /// The expression rule either matches a single conditional-or expression or an assignment node
    /// with a target and a nested expression, so both paths get their own sets.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_expression930 = new BitSet(new ulong[] { 0x0011E00000000002UL, 0x0002808007400080UL });
    public static readonly BitSet FOLLOW_ASSIGNMENT_NODE_in_expression939 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_expression943 = new BitSet(new ulong[] { 0x0011E00000000000UL, 0x0002808007400080UL });
    public static readonly BitSet FOLLOW_expression_in_expression948 = new BitSet(new ulong[] { 0x0000000000000008UL });
    /// <summary>
    /// Each binary operator in conditionalOrExpression is a root with two operand children: the
    /// first set follows the operator, the second follows the left operand and expects another
    /// operand, and the third follows the right operand and expects the end of the node.
    /// </summary>
    public static readonly BitSet FOLLOW_59_in_conditionalOrExpression981 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression985 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression990 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_58_in_conditionalOrExpression1000 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1004 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1009 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_80_in_conditionalOrExpression1019 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1023 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1028 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_81_in_conditionalOrExpression1039 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1043 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1048 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_82_in_conditionalOrExpression1061 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1065 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1070 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_83_in_conditionalOrExpression1084 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1088 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1093 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_84_in_conditionalOrExpression1108 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1112 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1117 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_85_in_conditionalOrExpression1131 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1135 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1140 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_86_in_conditionalOrExpression1156 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1160 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1165 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_76_in_conditionalOrExpression1179 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1183 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1188 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_87_in_conditionalOrExpression1204 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1208 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1213 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_88_in_conditionalOrExpression1227 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1231 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1236 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_89_in_conditionalOrExpression1253 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1257 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1262 = new BitSet(new ulong[] { 0x0000000000000008UL });
    /// <summary>
    /// Unary, variable, call and similar nodes take one subtree child, so their last set expects
    /// only the end of the node.
    /// </summary>
    public static readonly BitSet FOLLOW_UNARY_NODE_in_conditionalOrExpression1280 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1284 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_VAR_NODE_in_conditionalOrExpression1294 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000100000000000UL });
    public static readonly BitSet FOLLOW_ID_in_conditionalOrExpression1296 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1300 = new BitSet(new ulong[] { 0x0000000000000008UL });
    /// <summary>
    /// INT and the two literal tokens matched here are leaf alternatives; the set after each
    /// expects the end of the enclosing node.
    /// </summary>
    public static readonly BitSet FOLLOW_INT_in_conditionalOrExpression1311 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_77_in_conditionalOrExpression1319 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_78_in_conditionalOrExpression1327 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_57_in_conditionalOrExpression1336 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1340 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_113_in_conditionalOrExpression1350 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1354 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_CALL_NODE_in_conditionalOrExpression1364 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000100000000000UL });
    public static readonly BitSet FOLLOW_ID_in_conditionalOrExpression1366 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1370 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1376 = new BitSet(new ulong[] { 0x0000000000000002UL });
    /// <summary>
    /// The rule name is spelled letDefintion throughout, and the set names carry that spelling; a
    /// let is a root, an ID and either an expression or a record expression, so both branch sets
    /// appear here.
    /// </summary>
    public static readonly BitSet FOLLOW_LET_NODE_in_letDefintion1406 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000100000000000UL });
    public static readonly BitSet FOLLOW_ID_in_letDefintion1408 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x0002808007400080UL });
    public static readonly BitSet FOLLOW_expression_in_letDefintion1413 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_recordExpression_in_letDefintion1420 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_LET_ARRAY_NODE_in_letDefintion1435 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000100000000000UL });
    public static readonly BitSet FOLLOW_ID_in_letDefintion1437 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_expression_in_letDefintion1441 = new BitSet(new ulong[] { 0x0000000000000008UL });
    /// <summary>
    /// If and while expressions take a condition and then statements; the set after the first
    /// statement of an if allows an optional else statement or the end of the node.
    /// </summary>
    public static readonly BitSet FOLLOW_94_in_ifExpression1490 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_expression_in_ifExpression1494 = new BitSet(new ulong[] { 0x0011E00000000000UL, 0x0002808007400080UL });
    public static readonly BitSet FOLLOW_statement_in_ifExpression1500 = new BitSet(new ulong[] { 0x0000000000000002UL, 0x0000000000000040UL });
    public static readonly BitSet FOLLOW_statement_in_ifExpression1505 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_96_in_whileExpression1542 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_expression_in_whileExpression1546 = new BitSet(new ulong[] { 0x0011E00000000000UL, 0x0002808007400080UL });
    public static readonly BitSet FOLLOW_statement_in_whileExpression1551 = new BitSet(new ulong[] { 0x0000000000000002UL });
    /// <summary>
    /// A record is a root followed by one or more expressions, so the set after each expression
    /// admits another expression or the end of the record node.
    /// </summary>
    public static readonly BitSet FOLLOW_RECORD_NODE_in_recordExpression1604 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x0002808007400080UL });
    public static readonly BitSet FOLLOW_expression_in_recordExpression1609 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x0002808007400088UL });
    /// <summary>
    /// A definition node is followed by an ID for its name, then possibly more IDs, and finally the
    /// body process expression.
    /// </summary>
    public static readonly BitSet FOLLOW_DEFINITION_NODE_in_definition1647 = new BitSet(new ulong[] { 0x0000020000000000UL, 0x0000100000000000UL });
    public static readonly BitSet FOLLOW_ID_in_definition1651 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000100000000000UL });
    public static readonly BitSet FOLLOW_ID_in_definition1656 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_definition1663 = new BitSet(new ulong[] { 0x0000000000000008UL });
    /// <summary>
    /// processExpr has one group of sets per process form; in each group the set after the operator
    /// or root lists every type a process expression can start with, because the operand is itself
    /// a process expression.
    /// </summary>
    public static readonly BitSet FOLLOW_CASE_PROCESS_NODE_in_processExpr1698 = new BitSet(new ulong[] { 0x0000020000000000UL });
    public static readonly BitSet FOLLOW_caseExprCondition_in_processExpr1701 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1708 = new BitSet(new ulong[] { 0x0000000000000008UL, 0x0000000000100000UL });
    public static readonly BitSet FOLLOW_97_in_processExpr1720 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1725 = new BitSet(new ulong[] { 0x0000000000000008UL });
    /// <summary>
    /// Interleave appears twice, once with a paralDef child and once with a paralDef2 child, so the
    /// two groups differ only in the type expected right after the root.
    /// </summary>
    public static readonly BitSet FOLLOW_INTERLEAVE_NODE_in_processExpr1742 = new BitSet(new ulong[] { 0x0000004000000000UL });
    public static readonly BitSet FOLLOW_paralDef_in_processExpr1747 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1758 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_INTERLEAVE_NODE_in_processExpr1769 = new BitSet(new ulong[] { 0x0000108000000000UL });
    public static readonly BitSet FOLLOW_paralDef2_in_processExpr1773 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1778 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_59_in_processExpr1790 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1795 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_PARALLEL_NODE_in_processExpr1816 = new BitSet(new ulong[] { 0x0000004000000000UL });
    public static readonly BitSet FOLLOW_paralDef_in_processExpr1821 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1832 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_56_in_processExpr1845 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1850 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_INTERNAL_CHOICE_NODE_in_processExpr1868 = new BitSet(new ulong[] { 0x0000004000000000UL });
    public static readonly BitSet FOLLOW_paralDef_in_processExpr1873 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1884 = new BitSet(new ulong[] { 0x0000000000000008UL });
    /// <summary>
    /// An if-process takes a condition, a then process, and an optional else process, so the set
    /// after the then branch allows either another process or the end of the node.
    /// </summary>
    public static readonly BitSet FOLLOW_IF_PROCESS_NODE_in_processExpr1897 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_processExpr1901 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1906 = new BitSet(new ulong[] { 0x0000000000000008UL, 0x0000000000100040UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1913 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_55_in_processExpr1929 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1934 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_EXTERNAL_CHOICE_NODE_in_processExpr1952 = new BitSet(new ulong[] { 0x0000004000000000UL });
    public static readonly BitSet FOLLOW_paralDef_in_processExpr1957 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1968 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_101_in_processExpr1978 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1982 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1988 = new BitSet(new ulong[] { 0x0000000000000002UL });
    /// <summary>
    /// Hiding and selecting take a process and then a list of event names, so the set after the
    /// process lists event name starts.
    /// </summary>
    public static readonly BitSet FOLLOW_HIDING_ALPHA_NODE_in_processExpr1998 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr2002 = new BitSet(new ulong[] { 0x0000008000000000UL, 0x0003809880000100UL });
    public static readonly BitSet FOLLOW_eventName_in_processExpr2008 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_SELECTING_NODE_in_processExpr2022 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr2026 = new BitSet(new ulong[] { 0x0000008000000000UL, 0x0003809880000100UL });
    public static readonly BitSet FOLLOW_eventName_in_processExpr2032 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_49_in_processExpr2046 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr2050 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr2056 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_GUARD_NODE_in_processExpr2066 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_processExpr2070 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr2075 = new BitSet(new ulong[] { 0x0000000000000008UL });
    /// <summary>
    /// Channel output is a root, the channel ID, an expression and either a following process or an
    /// ID leaf, giving two alternatives after the expression.
    /// </summary>
    public static readonly BitSet FOLLOW_CHANNEL_OUT_NODE_in_processExpr2087 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000100000000000UL });
    public static readonly BitSet FOLLOW_ID_in_processExpr2091 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_expression_in_processExpr2095 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr2100 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_ID_in_processExpr2105 = new BitSet(new ulong[] { 0x0000000000000008UL });
    /// <summary>
    /// Channel input is a root, the channel ID, a variable ID and then either a following process
    /// or an ID leaf.
    /// </summary>
    public static readonly BitSet FOLLOW_CHANNEL_IN_NODE_in_processExpr2116 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000100000000000UL });
    public static readonly BitSet FOLLOW_ID_in_processExpr2120 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000120000000000UL });
    public static readonly BitSet FOLLOW_ID_in_processExpr2125 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr2137 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_ID_in_processExpr2150 = new BitSet(new ulong[] { 0x0000000000000008UL });
    /// <summary>
    /// An event node is followed by an event with marks and then either a process or a block, so
    /// the sets cover both forms after the event.
    /// </summary>
    public static readonly BitSet FOLLOW_EVENT_NODE_in_processExpr2167 = new BitSet(new ulong[] { 0x0000008000000000UL, 0x0003809880000100UL });
    public static readonly BitSet FOLLOW_eventM_in_processExpr2171 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_processExpr2176 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_block_in_processExpr2181 = new BitSet(new ulong[] { 0x0000000000000008UL });
    /// <summary>
    /// An atom node carries an ID and a run of expressions ending at the end of the node.
    /// </summary>
    public static readonly BitSet FOLLOW_ATOM_NODE_in_processExpr2195 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000100000000000UL });
    public static readonly BitSet FOLLOW_ID_in_processExpr2197 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_expression_in_processExpr2212 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_110_in_processExpr2237 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_111_in_processExpr2246 = new BitSet(new ulong[] { 0x0000000000000002UL });
    /// <summary>
    /// Each case condition pairs a guard expression with the process chosen when it holds.
    /// </summary>
    public static readonly BitSet FOLLOW_CASE_PROCESS_CONDITION_NODE_in_caseExprCondition2266 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_caseExprCondition2270 = new BitSet(new ulong[] { 0x0011E00300000000UL, 0x200006F801980004UL });
    public static readonly BitSet FOLLOW_processExpr_in_caseExprCondition2275 = new BitSet(new ulong[] { 0x0000000000000008UL });
    /// <summary>
    /// paralDef is a root and an ID, then zero or more conditional-or expressions; PARADEF1 takes
    /// one or two such expressions after the ID.
    /// </summary>
    public static readonly BitSet FOLLOW_PARADEF_NODE_in_paralDef2316 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000100000000000UL });
    public static readonly BitSet FOLLOW_ID_in_paralDef2323 = new BitSet(new ulong[] { 0x0011E00000000008UL, 0x0002808007400080UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_paralDef2352 = new BitSet(new ulong[] { 0x0000000000000008UL });
    public static readonly BitSet FOLLOW_PARADEF1_NODE_in_paralDef2387 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000100000000000UL });
    public static readonly BitSet FOLLOW_ID_in_paralDef2391 = new BitSet(new ulong[] { 0x0011E00000000000UL, 0x0002808007400080UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_paralDef2396 = new BitSet(new ulong[] { 0x0011E00000000008UL, 0x0002808007400080UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_paralDef2401 = new BitSet(new ulong[] { 0x0000000000000008UL });
    /// <summary>
    /// The name joins the rule paralDef2 with the number that keeps the set name unique; its root
    /// takes a single conditional-or expression before the end of the node.
    /// </summary>
    public static readonly BitSet FOLLOW_PARADEF2_NODE_in_paralDef22436 = new BitSet(new ulong[] { 0x0011E00000000000UL, 0x0002808007400080UL });
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_paralDef22440 = new BitSet(new ulong[] { 0x0000000000000008UL });
    /// <summary>
    /// An event with marks is either a plain event name or one of four mark roots each wrapping an
    /// event name; the set after each wrapped name expects the literal token that closes that mark.
    /// </summary>
    public static readonly BitSet FOLLOW_eventName_in_eventM2468 = new BitSet(new ulong[] { 0x0000000000000002UL });
    public static readonly BitSet FOLLOW_EVENT_WL_NODE_in_eventM2480 = new BitSet(new ulong[] { 0x0000008000000000UL });
    public static readonly BitSet FOLLOW_eventName_in_eventM2484 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000000000040000UL });
    public static readonly BitSet FOLLOW_EVENT_SL_NODE_in_eventM2495 = new BitSet(new ulong[] { 0x0000008000000000UL });
    public static readonly BitSet FOLLOW_eventName_in_eventM2499 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000000000800000UL });
    public static readonly BitSet FOLLOW_EVENT_WF_NODE_in_eventM2511 = new BitSet(new ulong[] { 0x0000008000000000UL });
    public static readonly BitSet FOLLOW_eventName_in_eventM2515 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000000000100000UL });
    public static readonly BitSet FOLLOW_EVENT_SF_NODE_in_eventM2526 = new BitSet(new ulong[] { 0x0000008000000000UL });
    public static readonly BitSet FOLLOW_eventName_in_eventM2530 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000000000400000UL });
    /// <summary>
    /// An event name is a root, an ID and then expressions for its arguments, ending at the end of
    /// the node.
    /// </summary>
    public static readonly BitSet FOLLOW_EVENT_NAME_NODE_in_eventName2558 = new BitSet(new ulong[] { 0x0000000000000000UL, 0x0000100000000000UL });
    public static readonly BitSet FOLLOW_ID_in_eventName2560 = new BitSet(new ulong[] { 0x0011E00300000000UL });
    public static readonly BitSet FOLLOW_expression_in_eventName2573 = new BitSet(new ulong[] { 0x0000000000000008UL });
}
}
