public partial class NCCompTreeParser : Antlr.Runtime.Parser {
    /// <summary>
    /// Token display names indexed by token type, so entry t names type t. The field names below
    /// agree with this: FOLLOW_61_in_expr279 follows 'module', which sits at index 61. Entries 0 to
    /// 3 are the runtime's reserved types (invalid, end of rule, tree down, tree up). The node
    /// names from COMPONENT_NODE to FOR_PRE_ASSIGN_LIST_NODE take 4 to 53 and have no literal text.
    /// VAR to LINE_COMMENT take 54 to 60, and the quoted keywords and punctuation take 61 to 106.
    /// Inserting or reordering an entry shifts every later index and breaks the match with every
    /// BitSet below.
    /// </summary>
    public static readonly string[] tokenNames = new string[]{
            "<invalid>", 
            "<EOR>", 
            "<DOWN>", 
            "<UP>", 
            "COMPONENT_NODE", 
            "GENERIC_COMPONENT_NODE", 
            "COMPONENT_NAME_NODE", 
            "INTERFACE_NODE", 
            "PROV_INTERFACE_NODE", 
            "USE_INTERFACE_NODE", 
            "INTF_ARG_NODE", 
            "COMPONENT_BLOCK_NODE", 
            "VAR_DECLAR_NODE", 
            "VAR_DECLAR_ELEMENT_NODE", 
            "VAR_ASSIGN_NODE", 
            "COMMAND_NODE", 
            "COMMAND_ASYNC_NODE", 
            "EVENT_NODE", 
            "EVENT_ASYNC_NODE", 
            "TASK_NODE", 
            "TASK_DECLAR_NODE", 
            "FUNC_BLOCK_NODE", 
            "COMMAND_CALL_NODE", 
            "EVENT_SIGNAL_NODE", 
            "TASK_POST_NODE", 
            "ARGUMENT_LIST_NODE", 
            "ARGUMENT_NODE", 
            "VALUE_LIST_NODE", 
            "MATH_EXPR_NODE", 
            "MULTIVE_EXPR_NODE", 
            "UNARY_EXPR_NODE", 
            "DATATYPE_NODE", 
            "DATATYPE_NONPOINTER_NODE", 
            "VOID_NODE", 
            "U8_NODE", 
            "U16_NODE", 
            "U32_NODE", 
            "ERRORT_NODE", 
            "TYPEDEF_NODE", 
            "MSG_NODE", 
            "BOOL_NODE", 
            "PROVIDE_LIST_NODE", 
            "USE_LIST_NODE", 
            "IF_EXPR_SHORT_NODE", 
            "IF_EXPR_LONG_NODE", 
            "ELSE_EXPR_SHORT_NODE", 
            "ELSE_EXPR_LONG_NODE", 
            "WHILE_EXPR_SHORT_NODE", 
            "WHILE_EXPR_LONG_NODE", 
            "FOR_EXPR_SHORT_NODE", 
            "FOR_EXPR_LONG_NODE", 
            "FOR_POST_LIST_NODE", 
            "FOR_POST_NODE", 
            "FOR_PRE_ASSIGN_LIST_NODE", 
            "VAR", 
            "INT", 
            "BOOL", 
            "POINTER", 
            "WS", 
            "COMMENT", 
            "LINE_COMMENT", 
            "'module'", 
            "'('", 
            "')'", 
            "'{'", 
            "'}'", 
            "'implementation'", 
            "'generic'", 
            "'provides'", 
            "'uses'", 
            "'interface'", 
            "'<'", 
            "','", 
            "'>'", 
            "'as'", 
            "';'", 
            "'='", 
            "'command'", 
            "'.'", 
            "'async'", 
            "'event'", 
            "'task'", 
            "'void'", 
            "'call'", 
            "'signal'", 
            "'post'", 
            "'if'", 
            "'else'", 
            "'while'", 
            "'for'", 
            "'||'", 
            "'&&'", 
            "'=='", 
            "'!='", 
            "'<='", 
            "'>='", 
            "'+'", 
            "'-'", 
            "'/'", 
            "'%'", 
            "'uint8_t'", 
            "'uint16_t'", 
            "'uint32_t'", 
            "'error_t'", 
            "'typedef'", 
            "'message_t'", 
            "'bool'"
    };
    
    /// <summary>
    /// A single static stack shared by every instance of the parser class. The readonly modifier
    /// fixes only the reference: pushes and pops by any instance change the contents that all other
    /// instances see. A new instance does not get an empty stack.
    /// </summary>
    public static readonly System.Collections.Generic.Stack<string> paraphrases = new System.Collections.Generic.Stack<string>();
    
    /// <summary>
    /// Transition rows for decision DFA 20, one packed string per state, fourteen in all. Each row
    /// is expanded into DFA20_transition further down. These strings must stay declared above that
    /// field: static initializers within one class declaration run in textual order, and a later
    /// declaration would still be null when the unpack call reads it. Most rows are empty strings,
    /// and those unpack to empty arrays.
    /// </summary>
    static readonly string[] DFA20_transitionS = {
            "", 
            "", 
            "", 
            "", 
            "", 
            "", 
            "\u0001\u0008", 
            "", 
            "\u0001\t", 
            "\u0001\n", 
            "\u0001\u000b", 
            "", 
            "", 
            ""
    };
    
    /// <summary>
    /// End-of-token transition table for DFA 20. It is unpacked once at type initialization from a
    /// packed literal into one short per state. The unpacked length must match the number of rows
    /// in DFA20_transitionS, or lookups by state index go out of range.
    /// </summary>
    static readonly short[] DFA20_eot = Antlr.Runtime.DFA.UnpackEncodedString("\u000E\uFFFF");
    
    /// <summary>
    /// End-of-file transition table for DFA 20, one entry per state. It is unpacked from its own
    /// literal in the same way as DFA20_eot, and like it stays fixed after type initialization.
    /// </summary>
    static readonly short[] DFA20_eof = Antlr.Runtime.DFA.UnpackEncodedString("\u000E\uFFFF");
    
    /// <summary>
    /// Lowest token type per state that has an entry in that state's transition row. The run-time
    /// prediction uses it with DFA20_max to bound the incoming token type before indexing the row.
    /// The unpacked length must again equal the state count.
    /// </summary>
    static readonly char[] DFA20_min = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars(DFA20_minS);
    
    /// <summary>
    /// Highest token type per state for DFA 20, the upper bound paired with DFA20_min for each
    /// state's row.
    /// </summary>
    static readonly char[] DFA20_max = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars(DFA20_maxS);
    
    /// <summary>
    /// Per-state accept table for DFA 20. It records which alternative a state predicts when the
    /// prediction walk stops there.
    /// </summary>
    static readonly short[] DFA20_accept = Antlr.Runtime.DFA.UnpackEncodedString(DFA20_acceptS);
    
    /// <summary>
    /// Per-state marker for DFA 20 states that need computed handling instead of a plain table
    /// lookup. Like the other tables it is unpacked once and shared by all parser instances.
    /// </summary>
    static readonly short[] DFA20_special = Antlr.Runtime.DFA.UnpackEncodedString(DFA20_specialS);
    
    /// <summary>
    /// Jagged transition table for DFA 20, built from DFA20_transitionS. Row s holds the next-state
    /// entries for state s, offset by DFA20_min[s]. A row from an empty string unpacks to an empty
    /// array.
    /// </summary>
    static readonly short[][] DFA20_transition = Antlr.Runtime.DFA.UnpackEncodedStringArray(DFA20_transitionS);
    
    /// <summary>
    /// Transition rows for decision DFA 34, eleven states. Every row here is an empty string, so
    /// each unpacks to an empty array and this table holds no per-token edges for this decision. As
    /// with DFA 20, this field must stay textually above DFA34_transition.
    /// </summary>
    static readonly string[] DFA34_transitionS = {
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
    
    /// <summary>
    /// End-of-token table for DFA 34, unpacked from an inline literal into one entry per state. Its
    /// length must agree with the eleven transition rows.
    /// </summary>
    static readonly short[] DFA34_eot = Antlr.Runtime.DFA.UnpackEncodedString("\u000B\uFFFF");
    
    /// <summary>
    /// End-of-file table for DFA 34, unpacked once at type initialization and read by state index
    /// during prediction.
    /// </summary>
    static readonly short[] DFA34_eof = Antlr.Runtime.DFA.UnpackEncodedString("\u000B\uFFFF");
    
    /// <summary>
    /// Lower token-type bound per state for DFA 34, read together with DFA34_max before any row
    /// lookup.
    /// </summary>
    static readonly char[] DFA34_min = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars(DFA34_minS);
    
    /// <summary>
    /// Upper token-type bound per state for DFA 34.
    /// </summary>
    static readonly char[] DFA34_max = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars(DFA34_maxS);
    
    /// <summary>
    /// Accept table for DFA 34, giving the alternative predicted by each state where prediction
    /// stops.
    /// </summary>
    static readonly short[] DFA34_accept = Antlr.Runtime.DFA.UnpackEncodedString(DFA34_acceptS);
    
    /// <summary>
    /// Marks the DFA 34 states handled by computed logic rather than by the transition table.
    /// </summary>
    static readonly short[] DFA34_special = Antlr.Runtime.DFA.UnpackEncodedString(DFA34_specialS);
    
    /// <summary>
    /// Expanded transition rows for DFA 34. All of them are empty because every source string is
    /// empty.
    /// </summary>
    static readonly short[][] DFA34_transition = Antlr.Runtime.DFA.UnpackEncodedStringArray(DFA34_transitionS);
    
    /// <summary>
    /// Transition rows for decision DFA 39, twenty states, all empty strings. Unlike DFA 20, 34 and
    /// 42, the eot and eof tables of this DFA are unpacked from named string fields rather than
    /// inline literals.
    /// </summary>
    static readonly string[] DFA39_transitionS = {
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
    
    /// <summary>
    /// End-of-token table for DFA 39, unpacked from the string field DFA39_eotS. That field must
    /// already be initialized when this initializer runs.
    /// </summary>
    static readonly short[] DFA39_eot = Antlr.Runtime.DFA.UnpackEncodedString(DFA39_eotS);
    
    /// <summary>
    /// End-of-file table for DFA 39, unpacked from DFA39_eofS.
    /// </summary>
    static readonly short[] DFA39_eof = Antlr.Runtime.DFA.UnpackEncodedString(DFA39_eofS);
    
    /// <summary>
    /// Lower token-type bound per state for DFA 39.
    /// </summary>
    static readonly char[] DFA39_min = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars(DFA39_minS);
    
    /// <summary>
    /// Upper token-type bound per state for DFA 39.
    /// </summary>
    static readonly char[] DFA39_max = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars(DFA39_maxS);
    
    /// <summary>
    /// Accept table for DFA 39.
    /// </summary>
    static readonly short[] DFA39_accept = Antlr.Runtime.DFA.UnpackEncodedString(DFA39_acceptS);
    
    /// <summary>
    /// Computed-state markers for DFA 39.
    /// </summary>
    static readonly short[] DFA39_special = Antlr.Runtime.DFA.UnpackEncodedString(DFA39_specialS);
    
    /// <summary>
    /// Expanded transition rows for DFA 39, one empty array per state.
    /// </summary>
    static readonly short[][] DFA39_transition = Antlr.Runtime.DFA.UnpackEncodedStringArray(DFA39_transitionS);
    
    /// <summary>
    /// Transition rows for decision DFA 42, nineteen states. Only the first row carries a packed
    /// entry; the rest unpack to empty arrays.
    /// </summary>
    static readonly string[] DFA42_transitionS = {
            "\u0001\u0001", 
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
    
    /// <summary>
    /// End-of-token table for DFA 42, unpacked from an inline literal. It must have one entry for
    /// each of the nineteen rows.
    /// </summary>
    static readonly short[] DFA42_eot = Antlr.Runtime.DFA.UnpackEncodedString("\u0013\uFFFF");
    
    /// <summary>
    /// End-of-file table for DFA 42.
    /// </summary>
    static readonly short[] DFA42_eof = Antlr.Runtime.DFA.UnpackEncodedString("\u0013\uFFFF");
    
    /// <summary>
    /// Lower token-type bound per state for DFA 42.
    /// </summary>
    static readonly char[] DFA42_min = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars(DFA42_minS);
    
    /// <summary>
    /// Upper token-type bound per state for DFA 42.
    /// </summary>
    static readonly char[] DFA42_max = Antlr.Runtime.DFA.UnpackEncodedStringToUnsignedChars(DFA42_maxS);
    
    /// <summary>
    /// Accept table for DFA 42.
    /// </summary>
    static readonly short[] DFA42_accept = Antlr.Runtime.DFA.UnpackEncodedString(DFA42_acceptS);
    
    /// <summary>
    /// Computed-state markers for DFA 42.
    /// </summary>
    static readonly short[] DFA42_special = Antlr.Runtime.DFA.UnpackEncodedString(DFA42_specialS);
    
    /// <summary>
    /// Expanded transition rows for DFA 42. Only row 0 has content.
    /// </summary>
    static readonly short[][] DFA42_transition = Antlr.Runtime.DFA.UnpackEncodedStringArray(DFA42_transitionS);
    
    /// <summary>
    /// Follow sets start here. Each BitSet holds the token types allowed right after one grammar
    /// element, used by the runtime for matching and error recovery. Token type t is bit t%64 of
    /// word t/64. Here 18014398509481984 is 2^54, type 54, VAR, so after 'module' only a name token
    /// is expected. Bit 1, the end-of-rule type, means the rule may end at that point.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_61_in_expr279 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    /// <summary>
    /// After the component name comes either '(' or '{'. Word 0 is 2^62, type 62, '('; word 1 is 1,
    /// bit 0 of word 1, type 64, '{'. The non-generic form may therefore skip the parentheses.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_compNameExpr_in_expr283 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul, 1ul});
    
    /// <summary>
    /// After '(' only ')' may follow (2^63, type 63). The non-generic header takes no arguments
    /// inside its parentheses.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_expr286 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    /// <summary>
    /// After ')' the header must open with '{', type 64 (word 1, bit 0).
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_expr287 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    /// <summary>
    /// Word 1 value 50 is 32+16+2: bits 5, 4 and 1, that is types 69 'uses', 68 'provides' and 65
    /// '}'. The interface section may be empty or may list any number of provides and uses entries
    /// before '}'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_expr291 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 50ul});
    
    /// <summary>
    /// Same set as after '{'. After each interface entry the loop either takes another 'provides'
    /// or 'uses' or closes with '}'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_interfaceExpr_in_expr297 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 50ul});
    
    /// <summary>
    /// After the interface block closes, only 'implementation' (type 66, word 1 value 4) may
    /// follow.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_expr301 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 4ul});
    
    /// <summary>
    /// After 'implementation' the body must open with '{'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_66_in_expr303 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    /// <summary>
    /// Start set of the implementation body. Word 0 is VAR. Word 1, 8727374045186, breaks into '}'
    /// (65), 'command' (77), 'async' (79), 'event' (80), 'task' (81), 'void' (82) and the type
    /// keywords 100 to 106. The body may be empty ('}' is included) or may begin with a
    /// declaration, assignment, command, event or task.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_expr305 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727374045186ul});
    
    /// <summary>
    /// The body loop uses the same set after each block element: another element or the closing
    /// '}'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_compBlockExpr_in_expr311 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727374045186ul});
    
    /// <summary>
    /// The value 2 is bit 1 only, the end-of-rule type. Nothing is required after the closing '}',
    /// so recovery at this point has to use the follow set of whatever called this rule.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_expr315 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// Generic alternative: 'generic' must be followed by 'module' (2^61, type 61).
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_67_in_expr336 = new Antlr.Runtime.BitSet(new ulong[]{2305843009213693952ul});
    
    /// <summary>
    /// As in the first alternative, 'module' is followed by the name token VAR.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_61_in_expr338 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    /// <summary>
    /// In the generic form the name may only be followed by '('; unlike the plain form, '{' is not
    /// allowed here, so the parentheses are mandatory.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_compNameExpr_in_expr342 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    /// <summary>
    /// After '(' come ')' and VAR in word 0 (2^63 plus 2^54). Word 1, 8727373807616, is 'void' (82)
    /// plus types 100 to 106. So the generic parameter list starts with a data type or is empty.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_expr345 = new Antlr.Runtime.BitSet(new ulong[]{9241386435364257792ul, 8727373807616ul});
    
    /// <summary>
    /// After the parameter list only ')' may follow. The separating commas are handled inside
    /// argumentListExpr.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_argumentListExpr_in_expr348 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    /// <summary>
    /// From ')' onward the generic form repeats the same token sequence and sets as the plain form:
    /// '{', interface entries, '}', 'implementation', '{', body, '}'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_expr350 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_expr353 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 50ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_interfaceExpr_in_expr359 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 50ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_expr363 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 4ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_66_in_expr365 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_expr367 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727374045186ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_compBlockExpr_in_expr373 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727374045186ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_expr377 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// The name rule consumes a single VAR and then ends, so its follow set holds only the
    /// end-of-rule bit.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_compNameExpr411 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// Each of the four interfaceExpr alternatives (single provides, single uses, provides list,
    /// uses list) finishes the rule once its sub-rule returns.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_provideExpr_in_interfaceExpr431 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_usesExpr_in_interfaceExpr433 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_provideListExpr_in_interfaceExpr435 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_useListExpr_in_interfaceExpr437 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// A provides list is 'provides', then '{', then 'interface' (word 1 value 64, bit 6, type 70).
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_68_in_provideListExpr449 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_provideListExpr451 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 64ul});
    
    /// <summary>
    /// Word 1 value 66 is bits 6 and 1: 'interface' or '}'. Definitions repeat inside the list
    /// until the closing brace.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_interfaceDefExpr_in_provideListExpr457 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 66ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_provideListExpr461 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// The uses list has the same shape as the provides list, starting with 'uses' (type 69).
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_69_in_useListExpr482 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_useListExpr484 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 64ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_interfaceDefExpr_in_useListExpr490 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 66ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_useListExpr494 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// An interface definition starts with 'interface' followed by its name VAR.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_70_in_interfaceDefExpr515 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    /// <summary>
    /// Word 1 value 3200 is 2048+1024+128: ';' (75), 'as' (74) and '&lt;' (71). After the name come
    /// optional type arguments, then an optional alias, then the terminating ';'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_interfaceDefExpr519 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 3200ul});
    
    /// <summary>
    /// After '&lt;' comes a data type: VAR, 'void' or one of the type keywords, the same start set
    /// decoded for the generic parameter list.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_interfaceDefExpr522 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727373807616ul});
    
    /// <summary>
    /// Word 1 value 768 is bits 9 and 8: '&gt;' (73) or ',' (72). Type arguments are
    /// comma-separated and end with '&gt;'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_interfaceArgExpr_in_interfaceDefExpr525 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 768ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_interfaceDefExpr528 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727373807616ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_interfaceArgExpr_in_interfaceDefExpr532 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 768ul});
    
    /// <summary>
    /// After '&gt;' only 'as' or ';' may follow (3072 = 2048+1024).
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_interfaceDefExpr536 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 3072ul});
    
    /// <summary>
    /// 'as' must be followed by an alias VAR, and the alias by ';' (2048, type 75).
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_interfaceDefExpr541 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_interfaceDefExpr545 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_interfaceDefExpr549 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// provideExpr repeats the interface-definition sequence with a leading 'provides' that is
    /// followed directly by 'interface' (64, type 70), with no braces.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_68_in_provideExpr585 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 64ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_70_in_provideExpr587 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_provideExpr591 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 3200ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_provideExpr594 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727373807616ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_interfaceArgExpr_in_provideExpr597 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 768ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_provideExpr600 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727373807616ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_interfaceArgExpr_in_provideExpr604 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 768ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_provideExpr608 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 3072ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_provideExpr613 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_provideExpr617 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_provideExpr621 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// usesExpr is the same sequence as provideExpr, beginning with 'uses' instead of 'provides'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_69_in_usesExpr659 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 64ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_70_in_usesExpr661 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_usesExpr665 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 3200ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_usesExpr668 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727373807616ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_interfaceArgExpr_in_usesExpr671 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 768ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_usesExpr674 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727373807616ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_interfaceArgExpr_in_usesExpr678 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 768ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_usesExpr682 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 3072ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_74_in_usesExpr687 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_usesExpr691 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_usesExpr695 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// An interface type argument is exactly one data type, after which the rule ends.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_dataType_in_interfaceArgExpr735 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// In the component body, declarations, assignments and task declarations each need a trailing
    /// ';' (2048, type 75). Command, event and task blocks end the alternative at once because they
    /// close with their own '}'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_varDeclarationExpr_in_compBlockExpr765 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_compBlockExpr767 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_varAssignExpr_in_compBlockExpr772 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_compBlockExpr774 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_commandBlockExpr_in_compBlockExpr779 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_eventBlockExpr_in_compBlockExpr784 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_taskBlockExpr_in_compBlockExpr789 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_taskDeclarationExpr_in_compBlockExpr794 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_compBlockExpr796 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// A variable declaration starts with one data type followed by the first element name VAR.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_dataType_in_varDeclarationExpr851 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    /// <summary>
    /// After each element the set is end-of-rule or ',' (word 1 value 256, type 72). One type can
    /// declare several comma-separated names, for example a type followed by a, b.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_varDeclarationElementExpr_in_varDeclarationExpr855 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 256ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_varDeclarationExpr858 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_varDeclarationElementExpr_in_varDeclarationExpr862 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 256ul});
    
    /// <summary>
    /// After an element name, '=' (4096, type 76) is optional. The end-of-rule bit lets the bare
    /// name stand alone.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_varDeclarationElementExpr896 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 4096ul});
    
    /// <summary>
    /// Start set of an expression: 4737786807993761792 is 2^62+2^56+2^55+2^54, which is '(', BOOL,
    /// INT and VAR. Any initializer must start with one of these four.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_76_in_varDeclarationElementExpr899 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_varDeclarationElementExpr903 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// An assignment requires '=' after the VAR. Here the end-of-rule bit is absent, so a bare name
    /// is not an assignment.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_varAssignExpr942 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 4096ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_76_in_varAssignExpr944 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_varAssignExpr948 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// A command block is 'command', a return data type, an interface VAR, '.', a command VAR, then
    /// the parameter list in parentheses.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_77_in_commandBlockExpr984 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727373807616ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_dataType_in_commandBlockExpr988 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    /// <summary>
    /// After the first VAR only '.' may follow (16384, type 78). The command name is always
    /// qualified.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_commandBlockExpr992 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 16384ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_78_in_commandBlockExpr993 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_commandBlockExpr996 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_commandBlockExpr998 = new Antlr.Runtime.BitSet(new ulong[]{9241386435364257792ul, 8727373807616ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_argumentListExpr_in_commandBlockExpr1001 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_commandBlockExpr1003 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    /// <summary>
    /// Body start set after '{'. Word 1, 8727432005634, breaks into '}' (65), ';' (75), 'call'
    /// (83), 'signal' (84), 'post' (85), 'if' (86), 'while' (88), 'for' (89), 'void' and the type
    /// keywords; word 0 adds VAR. Because '}' is present, a command body may be empty.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_commandBlockExpr1004 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_commandBlockExpr1011 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_commandBlockExpr1016 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// The async form requires 'command' (8192, type 77) right after 'async'. The rest of the
    /// sequence matches the plain command block.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_79_in_commandBlockExpr1046 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 8192ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_77_in_commandBlockExpr1048 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727373807616ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_dataType_in_commandBlockExpr1052 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_commandBlockExpr1056 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 16384ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_78_in_commandBlockExpr1057 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_commandBlockExpr1060 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_commandBlockExpr1062 = new Antlr.Runtime.BitSet(new ulong[]{9241386435364257792ul, 8727373807616ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_argumentListExpr_in_commandBlockExpr1065 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_commandBlockExpr1067 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_commandBlockExpr1068 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_commandBlockExpr1075 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_commandBlockExpr1080 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// An event block has the same structure as a command block, introduced by 'event' (type 80).
    /// Its body uses the same statement start set.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_80_in_eventBlockExpr1129 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727373807616ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_dataType_in_eventBlockExpr1133 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_eventBlockExpr1137 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 16384ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_78_in_eventBlockExpr1138 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_eventBlockExpr1141 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_eventBlockExpr1143 = new Antlr.Runtime.BitSet(new ulong[]{9241386435364257792ul, 8727373807616ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_argumentListExpr_in_eventBlockExpr1146 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_eventBlockExpr1148 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_eventBlockExpr1149 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_eventBlockExpr1156 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_eventBlockExpr1161 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// The async event form requires 'event' (65536, type 80) right after 'async'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_79_in_eventBlockExpr1191 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 65536ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_80_in_eventBlockExpr1193 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727373807616ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_dataType_in_eventBlockExpr1197 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_eventBlockExpr1201 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 16384ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_78_in_eventBlockExpr1202 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_eventBlockExpr1205 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_eventBlockExpr1207 = new Antlr.Runtime.BitSet(new ulong[]{9241386435364257792ul, 8727373807616ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_argumentListExpr_in_eventBlockExpr1210 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_eventBlockExpr1212 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_eventBlockExpr1213 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_eventBlockExpr1220 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_eventBlockExpr1225 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// A task block is 'task', then 'void' (262144, type 82), a VAR, an empty '(' ')' pair, and a
    /// braced body that may be empty.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_81_in_taskBlockExpr1270 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 262144ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_82_in_taskBlockExpr1272 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_taskBlockExpr1276 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_taskBlockExpr1278 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_taskBlockExpr1279 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_taskBlockExpr1280 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_taskBlockExpr1287 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_taskBlockExpr1292 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// A task declaration shares the prefix of a task block but must end with ';' right after ')'
    /// (2048). The ';' versus '{' after the parentheses is what separates a declaration from a
    /// block.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_81_in_taskDeclarationExpr1327 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 262144ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_82_in_taskDeclarationExpr1329 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_taskDeclarationExpr1333 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_taskDeclarationExpr1335 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_taskDeclarationExpr1337 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_taskDeclarationExpr1338 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// Statements in a function body: declarations, assignments, calls, signals and posts all
    /// require a trailing ';'. The if, while and for forms end without one, and a lone ';' is an
    /// empty statement.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_varDeclarationExpr_in_funcBlockExpr1363 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_funcBlockExpr1365 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_varAssignExpr_in_funcBlockExpr1371 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_funcBlockExpr1373 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_commandCallExpr_in_funcBlockExpr1379 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_funcBlockExpr1381 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_eventSignalExpr_in_funcBlockExpr1387 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_funcBlockExpr1389 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_taskPostExpr_in_funcBlockExpr1395 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_funcBlockExpr1397 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_ifExpr_in_funcBlockExpr1403 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_whileExpr_in_funcBlockExpr1409 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_forExpr_in_funcBlockExpr1415 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_funcBlockExpr1419 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// A call is 'call', VAR, '.', VAR, then '(' (2^62).
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_83_in_commandCallExpr1480 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_commandCallExpr1484 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 16384ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_78_in_commandCallExpr1485 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_commandCallExpr1488 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    /// <summary>
    /// After '(' comes ')' (2^63) or an expression start. The 13961158844848537600 here is 2^63
    /// plus the four-token expression set, so the value list may be empty.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_commandCallExpr1490 = new Antlr.Runtime.BitSet(new ulong[]{13961158844848537600ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_valueListExpr_in_commandCallExpr1494 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_commandCallExpr1497 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// A signal has the same token sequence and sets as a call, starting with 'signal' (type 84).
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_84_in_eventSignalExpr1535 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_eventSignalExpr1539 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 16384ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_78_in_eventSignalExpr1540 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_eventSignalExpr1543 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_eventSignalExpr1545 = new Antlr.Runtime.BitSet(new ulong[]{13961158844848537600ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_valueListExpr_in_eventSignalExpr1549 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_eventSignalExpr1552 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// A post is 'post', VAR, '(' and ')' with nothing in between; after '(' only ')' is allowed.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_85_in_taskPostExpr1590 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_taskPostExpr1594 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_taskPostExpr1596 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_taskPostExpr1597 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// Short if: 'if' '(' condition ')' followed directly by a single body statement without
    /// braces. The set after ')' is the body start set with '}' removed (8727432005632).
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_86_in_ifExpr1658 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_ifExpr1660 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_ifExpr1664 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_ifExpr1666 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    /// <summary>
    /// After the single statement the set is end-of-rule or 'else' (2^23 in word 1, type 87), so
    /// the else part is optional.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_ifExpr1670 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 8388608ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_elseExpr_in_ifExpr1674 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_86_in_ifExpr1735 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_ifExpr1737 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_ifExpr1741 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_ifExpr1743 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    /// <summary>
    /// In the braced if, the set right after '{' leaves out '}' (8727432005632), so at least one
    /// statement is required. By contrast the command body after '{' (8727432005634) includes '}'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_ifExpr1745 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    /// <summary>
    /// Inside the braced if, statements repeat until '}'. After '}' an optional 'else' may follow,
    /// with end-of-rule as the other choice.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_ifExpr1750 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_ifExpr1754 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 8388608ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_elseExpr_in_ifExpr1758 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// The short else takes one unbraced statement and ends. The braced else at 641 needs '{', at
    /// least one statement, then '}'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_87_in_elseExpr1811 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_elseExpr1815 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_87_in_elseExpr1876 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_elseExpr1878 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_elseExpr1883 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_elseExpr1887 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// Short and braced while forms follow the same pattern as if, without an else. The braced body
    /// again needs at least one statement before '}'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_88_in_whileExpr1979 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_whileExpr1981 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_whileExpr1985 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_whileExpr1987 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_whileExpr1991 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_88_in_whileExpr2041 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_whileExpr2043 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_whileExpr2047 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_whileExpr2049 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_whileExpr2051 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_whileExpr2056 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_whileExpr2060 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// A for header is 'for' '(' init ';' condition ';' post ')'. After '(' the set is VAR, the
    /// type keywords and ';' (8727373809664 is the data-type set plus 2048), so the init part may
    /// be empty.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_89_in_forExpr2136 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_forExpr2138 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727373809664ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_forPreListExpr_in_forExpr2142 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    /// <summary>
    /// After the first ';' come ';' or an expression start, so the condition is optional.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_forExpr2145 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_forExpr2149 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    /// <summary>
    /// After the second ';' come ')' and VAR in word 0, plus 3670016 = 2^21+2^20+2^19, which is
    /// 'call', 'signal' and 'post'. The post list is optional.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_forExpr2152 = new Antlr.Runtime.BitSet(new ulong[]{9241386435364257792ul, 3670016ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_forPostListExpr_in_forExpr2156 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_forExpr2159 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_forExpr2163 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// The braced for form repeats the header sets. After ')' it needs '{', at least one statement,
    /// and '}'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_89_in_forExpr2241 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_forExpr2243 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727373809664ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_forPreListExpr_in_forExpr2247 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_forExpr2250 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_forExpr2254 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_forExpr2257 = new Antlr.Runtime.BitSet(new ulong[]{9241386435364257792ul, 3670016ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_forPostListExpr_in_forExpr2261 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_forExpr2264 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_forExpr2266 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_forExpr2271 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_forExpr2275 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// A for init is either a typed declaration or a list of plain assignments; both alternatives
    /// end the rule directly.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_varDeclarationExpr_in_forPreListExpr2315 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_forPreAssignExpr_in_forPreListExpr2320 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// Init assignments are comma-separated: end-of-rule or ',' after each one, and ',' must be
    /// followed by VAR.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_varAssignExpr_in_forPreAssignExpr2333 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 256ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_forPreAssignExpr2336 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_varAssignExpr_in_forPreAssignExpr2340 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 256ul});
    
    /// <summary>
    /// Post items are comma-separated; after ',' comes VAR, 'call', 'signal' or 'post'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_forPostExpr_in_forPostListExpr2369 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 256ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_forPostListExpr2372 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 3670016ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_forPostExpr_in_forPostListExpr2376 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 256ul});
    
    /// <summary>
    /// Each post item is one assignment, call, signal or post, with no trailing ';'.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_varAssignExpr_in_forPostExpr2405 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_commandCallExpr_in_forPostExpr2412 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_eventSignalExpr_in_forPostExpr2418 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_taskPostExpr_in_forPostExpr2424 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// Parameters are comma-separated, and after ',' a data type must start.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_argumentExpr_in_argumentListExpr2470 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 256ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_argumentListExpr2473 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727373807616ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_argumentExpr_in_argumentListExpr2477 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 256ul});
    
    /// <summary>
    /// Each parameter is a data type followed by exactly one VAR name.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_dataType_in_argumentExpr2509 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_argumentExpr2513 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// Values are comma-separated expressions; after ',' the expression start set applies.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_valueListExpr2549 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 256ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_72_in_valueListExpr2552 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_valueListExpr2556 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 256ul});
    
    /// <summary>
    /// Expressions descend by precedence: '||' (90), then '&amp;&amp;' (91), '==' and '!=', the
    /// comparisons, '+' and '-', then POINTER, '/' and '%', then the unary forms. Each level's
    /// follow set is end-of-rule plus its own operators; here 67108864 is 2^26, type 90.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalAndExpr_in_mathExpr2600 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 67108864ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_90_in_mathExpr2604 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_conditionalAndExpr_in_mathExpr2607 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 67108864ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_equalityExpr_in_conditionalAndExpr2638 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 134217728ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_91_in_conditionalAndExpr2642 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_equalityExpr_in_conditionalAndExpr2645 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 134217728ul});
    
    /// <summary>
    /// 805306368 is 2^28+2^29, types 92 '==' and 93 '!='.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_relationalExpr_in_equalityExpr2674 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 805306368ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_92_in_equalityExpr2679 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_93_in_equalityExpr2682 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_relationalExpr_in_equalityExpr2686 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 805306368ul});
    
    /// <summary>
    /// 3221226112 is 2^31+2^30+2^9+2^7, which is '&gt;=' (95), '&lt;=' (94), '&gt;' (73) and '&lt;'
    /// (71). The same '&lt;' and '&gt;' tokens also delimit interface type arguments.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpr_in_relationalExpr2716 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 3221226112ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_71_in_relationalExpr2721 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_73_in_relationalExpr2726 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_94_in_relationalExpr2731 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_95_in_relationalExpr2736 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_additiveExpr_in_relationalExpr2740 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 3221226112ul});
    
    /// <summary>
    /// 12884901888 is 2^33+2^32, '-' (97) and '+' (96).
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_multiveExpr_in_additiveExpr2765 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 12884901888ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_96_in_additiveExpr2769 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_97_in_additiveExpr2772 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_multiveExpr_in_additiveExpr2776 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 12884901888ul});
    
    /// <summary>
    /// Word 0, 144115188075855874, is 2^57+2: POINTER and end-of-rule. Word 1, 51539607552, is
    /// 2^35+2^34: '%' and '/'. The POINTER token therefore serves as a multiplicative operator here
    /// as well as a pointer marker in dataType.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_unaryExpr_in_multiveExpr2798 = new Antlr.Runtime.BitSet(new ulong[]{144115188075855874ul, 51539607552ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_POINTER_in_multiveExpr2802 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_98_in_multiveExpr2805 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_99_in_multiveExpr2808 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_unaryExpr_in_multiveExpr2812 = new Antlr.Runtime.BitSet(new ulong[]{144115188075855874ul, 51539607552ul});
    
    /// <summary>
    /// A unary item is one INT, BOOL or VAR, or a parenthesized expression. Each form ends the
    /// rule, and the parenthesized one first requires ')' (2^63).
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_INT_in_unaryExpr2842 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_BOOL_in_unaryExpr2867 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_unaryExpr2891 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_unaryExpr2908 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_unaryExpr2912 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_unaryExpr2914 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// A data type is a base type followed by any number of POINTER tokens: the set after the base,
    /// and after each POINTER, is POINTER or end-of-rule.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_dataTypeNonPointer_in_dataType2936 = new Antlr.Runtime.BitSet(new ulong[]{144115188075855874ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_POINTER_in_dataType2941 = new Antlr.Runtime.BitSet(new ulong[]{144115188075855874ul});
    
    /// <summary>
    /// A base type is either one of the keyword types or a VAR type name.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_defaultTypeExpr_in_dataTypeNonPointer2969 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_dataTypeNonPointer2975 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// Each keyword type ('void', 'uint8_t', 'uint16_t', 'uint32_t', 'error_t', 'typedef',
    /// 'message_t', 'bool') is a single token that ends the rule.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_82_in_defaultTypeExpr3003 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_100_in_defaultTypeExpr3017 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_101_in_defaultTypeExpr3031 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_102_in_defaultTypeExpr3044 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_103_in_defaultTypeExpr3057 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_104_in_defaultTypeExpr3070 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_105_in_defaultTypeExpr3083 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_106_in_defaultTypeExpr3096 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// Sets for syntactic predicate 1. They match the short if sequence set for set, so speculative
    /// matching of that form checks the same tokens as the real rule.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_86_in_synpred1_NCCompTree1631 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_synpred1_NCCompTree1633 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_synpred1_NCCompTree1637 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_synpred1_NCCompTree1639 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_synpred1_NCCompTree1643 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 8388608ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_elseExpr_in_synpred1_NCCompTree1647 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// Sets for predicate 2, matching the braced if sequence, including the body that needs at
    /// least one statement and the optional else.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_86_in_synpred2_NCCompTree1702 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_synpred2_NCCompTree1704 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_synpred2_NCCompTree1708 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_synpred2_NCCompTree1710 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_synpred2_NCCompTree1712 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_synpred2_NCCompTree1717 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_synpred2_NCCompTree1721 = new Antlr.Runtime.BitSet(new ulong[]{2ul, 8388608ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_elseExpr_in_synpred2_NCCompTree1725 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// Predicates 3 and 4 cover the short and braced else forms, with the same sets as the else
    /// rule.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_87_in_synpred3_NCCompTree1802 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_synpred3_NCCompTree1806 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_87_in_synpred4_NCCompTree1860 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_synpred4_NCCompTree1862 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_synpred4_NCCompTree1867 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_synpred4_NCCompTree1871 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// Predicates 5 and 6 cover the short and braced while forms.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_88_in_synpred5_NCCompTree1958 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_synpred5_NCCompTree1960 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_synpred5_NCCompTree1964 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_synpred5_NCCompTree1966 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_synpred5_NCCompTree1970 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_88_in_synpred6_NCCompTree2013 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_synpred6_NCCompTree2015 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_synpred6_NCCompTree2019 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_synpred6_NCCompTree2021 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_synpred6_NCCompTree2023 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_synpred6_NCCompTree2028 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_synpred6_NCCompTree2032 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// Predicates 7 and 8 cover the short and braced for forms, including the optional init,
    /// condition and post parts.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_89_in_synpred7_NCCompTree2099 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_synpred7_NCCompTree2101 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727373809664ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_forPreListExpr_in_synpred7_NCCompTree2105 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_synpred7_NCCompTree2108 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_synpred7_NCCompTree2112 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_synpred7_NCCompTree2115 = new Antlr.Runtime.BitSet(new ulong[]{9241386435364257792ul, 3670016ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_forPostListExpr_in_synpred7_NCCompTree2119 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_synpred7_NCCompTree2122 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_synpred7_NCCompTree2126 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_89_in_synpred8_NCCompTree2197 = new Antlr.Runtime.BitSet(new ulong[]{4611686018427387904ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_62_in_synpred8_NCCompTree2199 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727373809664ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_forPreListExpr_in_synpred8_NCCompTree2203 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_synpred8_NCCompTree2206 = new Antlr.Runtime.BitSet(new ulong[]{4737786807993761792ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_mathExpr_in_synpred8_NCCompTree2210 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 2048ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_75_in_synpred8_NCCompTree2213 = new Antlr.Runtime.BitSet(new ulong[]{9241386435364257792ul, 3670016ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_forPostListExpr_in_synpred8_NCCompTree2217 = new Antlr.Runtime.BitSet(new ulong[]{9223372036854775808ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_63_in_synpred8_NCCompTree2220 = new Antlr.Runtime.BitSet(new ulong[]{0ul, 1ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_64_in_synpred8_NCCompTree2222 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005632ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_funcBlockExpr_in_synpred8_NCCompTree2227 = new Antlr.Runtime.BitSet(new ulong[]{18014398509481984ul, 8727432005634ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_65_in_synpred8_NCCompTree2231 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// Predicates 9 to 11 each match a single INT, BOOL or VAR and then end, mirroring the first
    /// three unary alternatives.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_INT_in_synpred9_NCCompTree2837 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    public static readonly Antlr.Runtime.BitSet FOLLOW_BOOL_in_synpred10_NCCompTree2860 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
    
    /// <summary>
    /// The last predicate set, for a single VAR. Its lone end-of-rule bit means the predicate
    /// succeeds as soon as the token matches.
    /// </summary>
    public static readonly Antlr.Runtime.BitSet FOLLOW_VAR_in_synpred11_NCCompTree2885 = new Antlr.Runtime.BitSet(new ulong[]{2ul});
}
