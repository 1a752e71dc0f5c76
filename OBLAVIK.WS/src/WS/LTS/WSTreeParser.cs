namespace OBLAVIK.WS.LTS {
using Antlr.Runtime;

public partial class WSTreeParser : Parser {
    public const int EXTERNAL_CHOICE_NODE = 18;
	public const int CALL_NODE = 8;
	public const int DEFINITION_NODE = 13;
	public const int EOF = -1;
	public const int DEFINITION_REF_NODE = 5;
	public const int T__93 = 93;
	public const int T__94 = 94;
	public const int T__91 = 91;
	public const int T__92 = 92;
	public const int T__90 = 90;
	public const int CHANNEL_NODE = 4;
	public const int RECORD_ELEMENT_RANGE_NODE = 38;
	public const int SERVICE_INVOCATION_NODE = 32;
	public const int COMMENT = 48;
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
	public const int LINE_COMMENT = 49;
	public const int PARADEF_NODE = 24;
	public const int APPLICATION_NODE = 11;
	public const int RECORD_NODE = 12;
	public const int PARADEF1_NODE = 25;
	public const int INT = 46;
	public const int T__85 = 85;
	public const int T__84 = 84;
	public const int T__87 = 87;
	public const int CASE_PROCESS_NODE = 15;
	public const int T__86 = 86;
	public const int T__89 = 89;
	public const int T__88 = 88;
	public const int WS = 47;
	public const int T__71 = 71;
	public const int USING_NODE = 43;
	public const int T__72 = 72;
	public const int CHANNEL_OUT_NODE = 21;
	public const int T__70 = 70;
	public const int RECORD_ELEMENT_NODE = 37;
	public const int IF_PROCESS_NODE = 14;
	public const int LOCAL_VAR_NODE = 40;
	public const int T__76 = 76;
	public const int T__75 = 75;
	public const int T__74 = 74;
	public const int T__73 = 73;
	public const int T__79 = 79;
	public const int T__78 = 78;
	public const int T__77 = 77;
	public const int T__68 = 68;
	public const int DEFINE_NODE = 30;
	public const int T__69 = 69;
	public const int T__66 = 66;
	public const int CHANNEL_COMMUNICATE_NODE = 22;
	public const int DEFINE_CONSTANT_NODE = 31;
	public const int T__67 = 67;
	public const int T__64 = 64;
	public const int T__65 = 65;
	public const int T__62 = 62;
	public const int T__63 = 63;
	public const int BLOCK_NODE = 6;
	public const int ID = 45;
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
	public const int T__107 = 107;
	public const int ASSIGNMENT_EXP_NODE = 29;
	public const int PARADEF2_NODE = 39;
	public const int T__108 = 108;
	public const int UNARY_NODE = 33;
	public const int T__109 = 109;
	public const int T__59 = 59;
	public const int T__103 = 103;
	public const int T__104 = 104;
	public const int T__105 = 105;
	public const int T__106 = 106;
	public const int T__111 = 111;
	public const int T__110 = 110;
	public const int EVENT_NODE = 26;
	public const int T__50 = 50;
	public const int SERVICE_INVOKING_NODE = 34;
	public const int INTERLEAVE_NODE = 17;
	public const int T__102 = 102;
	public const int VARIABLE_RANGE_NODE = 36;
	public const int T__101 = 101;
	public const int T__100 = 100;
	public const int CHANNEL_ELEMENT_NODE = 41;
	public const int GUARD_NODE = 23;
	public const int CHANNEL_IN_NODE = 20;
	public const int ROLE_RANGE_NOTE = 42;
	public const int VAR_NODE = 9;
	public const int LET_NODE = 7;
	public const int ATOM_NODE = 27;
	public const int STRING = 44;

    public OBLAVIK.WS.ModelChecking.Specification Spec;



    private string CurrentRoleName;    //currentRoleName

    public bool IsParameterized;

	protected DFA13 dfa13;
	protected DFA16 dfa16;
	protected DFA33 dfa33;
	protected DFA38 dfa38;
	protected DFA65 dfa65;
	protected DFA86 dfa86;

	public static readonly string[] tokenNames = new string[] {
		"<invalid>", 
		"<EOR>", 
		"<DOWN>", 
		"<UP>", 
		"CHANNEL_NODE", 
		"DEFINITION_REF_NODE", 
		"BLOCK_NODE", 
		"LET_NODE", 
		"CALL_NODE", 
		"VAR_NODE", 
		"LET_ARRAY_NODE", 
		"APPLICATION_NODE", 
		"RECORD_NODE", 
		"DEFINITION_NODE", 
		"IF_PROCESS_NODE", 
		"CASE_PROCESS_NODE", 
		"CASE_PROCESS_CONDITION_NODE", 
		"INTERLEAVE_NODE", 
		"EXTERNAL_CHOICE_NODE", 
		"EVENT_NAME_NODE", 
		"CHANNEL_IN_NODE", 
		"CHANNEL_OUT_NODE", 
		"CHANNEL_COMMUNICATE_NODE", 
		"GUARD_NODE", 
		"PARADEF_NODE", 
		"PARADEF1_NODE", 
		"EVENT_NODE", 
		"ATOM_NODE", 
		"ASSIGNMENT_NODE", 
		"ASSIGNMENT_EXP_NODE", 
		"DEFINE_NODE", 
		"DEFINE_CONSTANT_NODE", 
		"SERVICE_INVOCATION_NODE", 
		"UNARY_NODE", 
		"SERVICE_INVOKING_NODE", 
		"SERVICE_INVOKED_NODE", 
		"VARIABLE_RANGE_NODE", 
		"RECORD_ELEMENT_NODE", 
		"RECORD_ELEMENT_RANGE_NODE", 
		"PARADEF2_NODE", 
		"LOCAL_VAR_NODE", 
		"CHANNEL_ELEMENT_NODE", 
		"ROLE_RANGE_NOTE", 
		"USING_NODE", 
		"STRING", 
		"ID", 
		"INT", 
		"WS", 
		"COMMENT", 
		"LINE_COMMENT", 
		"'#'", 
		"'import'", 
		"';'", 
		"'channel'", 
		"'Chor'", 
		"'{'", 
		"'}'", 
		"'Orch'", 
		"'Role'", 
		"'['", 
		"']'", 
		"'*'", 
		"'define'", 
		"'-'", 
		"'true'", 
		"'false'", 
		"'enum'", 
		"','", 
		"'assert'", 
		"'|='", 
		"'('", 
		"')'", 
		"'[]'", 
		"'<>'", 
		"'!'", 
		"'?'", 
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
		"'equals'", 
		"'var'", 
		"'='", 
		"'=='", 
		"'!='", 
		"'<'", 
		"'>'", 
		"'<='", 
		"'>='", 
		"'+'", 
		"'/'", 
		"'%'", 
		"'++'", 
		"'--'", 
		"'call'", 
		"':'", 
		"'..'", 
		"'if'", 
		"'else'", 
		"'while'", 
		"'|||'", 
		"'@'", 
		"'case'", 
		"'default'", 
		"'Skip'", 
		"'Stop'"
    };

    const string DFA13_eotS =
        "\u000F\uFFFF";
    const string DFA13_eofS =
        "\u000F\uFFFF";
    const string DFA13_minS =
        "";
    const string DFA13_maxS =
        "";
    const string DFA13_acceptS =
        "";
    const string DFA13_specialS =
        "";

    const string DFA16_eotS =
        "\u0010\uFFFF";
    const string DFA16_eofS =
        "\u0010\uFFFF";
    const string DFA16_minS =
        "";
    const string DFA16_maxS =
        "";
    const string DFA16_acceptS =
        "";
    const string DFA16_specialS =
        "";

    const string DFA33_eotS =
        "\u000C\uFFFF";
    const string DFA33_eofS =
        "\u000C\uFFFF";
    const string DFA33_minS =
        "";
    const string DFA33_maxS =
        "";
    const string DFA33_acceptS =
        "";
    const string DFA33_specialS =
        "";

    const string DFA38_eotS =
        "\u000B\uFFFF";
    const string DFA38_eofS =
        "";
    const string DFA38_minS =
        "";
    const string DFA38_maxS =
        "";
    const string DFA38_acceptS =
        "";
    const string DFA38_specialS =
        "\n\uFFFF\u0001\0\u007D\uFFFF\u0001\uFFFF\u0001\uFFFF\u0003\uFFFF\u0001"+
        "\uFFFF\u002E\uFFFF\u0001\uFFFF\u0002\uFFFF\u0002\uFFFF\u0001\uFFFF\u002B"+
        "\uFFFF\u0001\uFFFF\u0002\uFFFF\u0001\uFFFF\u001D\uFFFF\u0001\uFFFF\u0001\uFFFF"+
        "\u0004\uFFFF\u0001\uFFFF\u003A\uFFFF\u0001\uFFFF\u0002\uFFFF\u0005\uFFFF"+
        "\u0001\uFFFF\u0034\uFFFF\u0001\uFFFF\u0001\uFFFF\u0002\uFFFF\u0001\uFFFF\u0012"+
        "\uFFFF\u0001\uFFFF\u0001\uFFFF\u0001\uFFFF\u0001\uFFFF\u0001\uFFFF\u002A\uFFFF"+
        "\u0001\uFFFF\u0001\uFFFF\u0001\uFFFF\u0001\uFFFF";

    const string DFA65_eotS =
        "\u0010\uFFFF";
    const string DFA65_eofS =
        "";
    const string DFA65_minS =
        "";
    const string DFA65_maxS =
        "";
    const string DFA65_acceptS =
        "";
    const string DFA65_specialS =
        "\u0010\uFFFF\u007D\uFFFF\u0001\uFFFF\u0001\uFFFF\u0003\uFFFF\u0001\uFFFF"+
        "\u002E\uFFFF\u0001\uFFFF\u0002\uFFFF\u0001\uFFFF\u0001\u007D\u0001\uFFFF\u0027"+
        "\uFFFF\u0001\uFFFF\u0002\uFFFF\u0001\uFFFF\u001D\uFFFF\u0001\uFFFF\u0001\uFFFF"+
        "\u0004\uFFFF\u0001\uFFFF\u003A\uFFFF\u0001\uFFFF\u0002\uFFFF\u0004\uFFFF\u0001"+
        "\uFFFF\u0001\u007D\u0033\uFFFF\u0001\uFFFF\u0001\uFFFF\u0002\uFFFF\u0001\uFFFF"+
        "\u0012\uFFFF\u0001\uFFFF\u0001\uFFFF\u0001\uFFFF\u0001\uFFFF\u0001\uFFFF\u0005\uFFFF"+
        "\u0001\u007D\u0024\uFFFF\u0001\uFFFF\u0001\uFFFF\u0001\uFFFF\u0001\uFFFF";

    const string DFA86_eotS =
        "\u0012\uFFFF";
    const string DFA86_eofS =
        "";
    const string DFA86_minS =
        "";
    const string DFA86_maxS =
        "";
    const string DFA86_acceptS =
        "";
    const string DFA86_specialS =
        "";


	static readonly string[] DFA13_transitionS = {
			"\u0002\u0008\u0001\uFFFF\u0001\u0008\u0002\uFFFF\u0001\u0008"+
            "\u0007\uFFFF\u0004\u0002\u0001\u0006\u0001\u0003\u0002\uFFFF"+
            "\u0001\u0004\u0002\uFFFF\u0001\u0001\u0004\u0005\u0001\uFFFF"+
            "\u0002\u0008\u0003\uFFFF\u0002\u0007\u0042\uFFFF\u0017\u0008",
			"",
			""
	};

	static readonly short[] DFA13_eot = DFA.UnpackEncodedString(DFA13_eotS);
	static readonly short[] DFA13_eof = DFA.UnpackEncodedString(DFA13_eofS);
	static readonly char[] DFA13_min = DFA.UnpackEncodedStringToUnsignedChars(DFA13_minS);
	static readonly char[] DFA13_max = DFA.UnpackEncodedStringToUnsignedChars(DFA13_maxS);
	static readonly short[] DFA13_accept = DFA.UnpackEncodedString(DFA13_acceptS);
	static readonly short[] DFA13_special = DFA.UnpackEncodedString(DFA13_specialS);
	static readonly short[][] DFA13_transition = DFA.UnpackEncodedStringArray(DFA13_transitionS);


	static readonly string[] DFA16_transitionS = {
			"\u0003\u0008\u0015\uFFFF\u0001\u0008\u0001\uFFFF\u0001\u0008"+
            "\u0015\uFFFF\u0001\u0008\u0007\uFFFF\u0004\u000E\u0001\u0004"+
            "\u0001\u0002\u0001\u000B\u0001\u0001\u0003\u0009\u0001\u0003"+
            "\u0001\uFFFF\u0004\u0008\u0001\uFFFF\u0004\u0008\u0001\uFFFF"+
            "\u0002\u0008\u0001\uFFFF\u0002\u0008\u0001\u0006\u0001\u0005"+
            "\u0001\a\u0001\b\u0004\u0008\u0003\uFFFF\u0002\u000C\u0003"+
            "\uFFFF\u0001\u000F\u0003\uFFFF\u0003\u0008\u0004\uFFFF\u0001"+
            "\u0008\u0004\uFFFF\u0001\u0008\u0004\uFFFF\u0001\u0008\u0004"+
            "\uFFFF\u0001\u0008\u0002\uFFFF\u0001\u0008\u0002\uFFFF\u0001"+
            "\u0008\u0002\uFFFF\u0001\u0008\u0002\uFFFF\u0001\u0008\u0002"+
            "\uFFFF\u0001\u0008\u0002\uFFFF\u0001\u0008\u0002\uFFFF\u0001"+
            "\u0008\u0002\uFFFF\u0001\u0008\u0002\uFFFF\u0001\u0008\u0002"+
            "\uFFFF\u0001\u0008\u0002\uFFFF\u0001\u0008\u0002\uFFFF\u0001"+
            "\u0008\u0002\uFFFF\u0001\u0008\u0002\uFFFF\u0001\u0008\u0002"+
            "\uFFFF\u0001\u0008\u0002\uFFFF\u0001\u0008\u0002\uFFFF\u0001"+
            "\u0008\u0002\uFFFF\u0001\u0008\u0002\uFFFF\u0001\u0008\u0002"+
            "\uFFFF\u0001\u0008\u0002\uFFFF\u0001\u0008\u0004\uFFFF\u0001"+
            "\u0008\u0001\uFFFF\u0003\u0008\u0004\uFFFF\u0001\u0008\u0004"+
            "\uFFFF\u0002\u0008\u0002\uFFFF\u0004\u0008\u0004\uFFFF\u0004"+
            "\u0008\u0004\uFFFF\u0001\u0008\u0001\uFFFF\u0002\u0008\u0004"+
            "\uFFFF\u0001\u0008\u0001\uFFFF\u0002\u0008\u0004\uFFFF\u0002"+
            "\u0008\u0002\uFFFF\u0002\u0008\u0002\uFFFF\u0002\u0008\u0002"+
            "\uFFFF\u0002\u0008\u0002\uFFFF",
			"",
			"",
			""
	};

	static readonly short[] DFA16_eot = DFA.UnpackEncodedString(DFA16_eotS);
	static readonly short[] DFA16_eof = DFA.UnpackEncodedString(DFA16_eofS);
	static readonly char[] DFA16_min = DFA.UnpackEncodedStringToUnsignedChars(DFA16_minS);
	static readonly char[] DFA16_max = DFA.UnpackEncodedStringToUnsignedChars(DFA16_maxS);
	static readonly short[] DFA16_accept = DFA.UnpackEncodedString(DFA16_acceptS);
	static readonly short[] DFA16_special = DFA.UnpackEncodedString(DFA16_specialS);
	static readonly short[][] DFA16_transition = DFA.UnpackEncodedStringArray(DFA16_transitionS);


	static readonly string[] DFA33_transitionS = {
			"\u0001\u0001\u0008\uFFFF\u0001\u000B\u0022\uFFFF\u0001\u0003"+
            "\u000B\uFFFF\u0001\u0004\u0003\uFFFF\u0001\u0005\u0001\uFFFF"+
            "\u0001\u0006\u0005\uFFFF\u0001\u0007\u0001\u0008\u0001\u0009"+
            "\u0001\n\u0004\uFFFF\u0001\u0002",
			"",
			""
	};

	static readonly short[] DFA33_eot = DFA.UnpackEncodedString(DFA33_eotS);
	static readonly short[] DFA33_eof = DFA.UnpackEncodedString(DFA33_eofS);
	static readonly char[] DFA33_min = DFA.UnpackEncodedStringToUnsignedChars(DFA33_minS);
	static readonly char[] DFA33_max = DFA.UnpackEncodedStringToUnsignedChars(DFA33_maxS);
	static readonly short[] DFA33_accept = DFA.UnpackEncodedString(DFA33_acceptS);
	static readonly short[] DFA33_special = DFA.UnpackEncodedString(DFA33_specialS);
	static readonly short[][] DFA33_transition = DFA.UnpackEncodedStringArray(DFA33_transitionS);


	static readonly string[] DFA38_transitionS = {
			"\u0001\u0003\u000E\uFFFF\u0001\u0006\u0047\uFFFF\u0001\u0004"+
            "\u002D\uFFFF\u0001\u0002\u0008\uFFFF\u0001\u0002\u000D\uFFFF"+
            "\u0001\u0002\u000B\uFFFF\u0001\u0002\u0002\uFFFF\u0001\u0005"+
            "\u0003\uFFFF\u0001\u0002\u0015\uFFFF\u0001\u0002\u0003\uFFFF"+
            "\u0001\uFFFF\u0001\u0002\u000F\uFFFF\u0001\u0002\u0008\uFFFF"+
            "\u0001\u0002\u0011\uFFFF\u0001\u0002\u0009\uFFFF\u0001\u0002"+
            "\n\uFFFF\u0001\u0001\u0009\uFFFF\u0001\u0002",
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

	static readonly short[] DFA38_eot = DFA.UnpackEncodedString(DFA38_eotS);
	static readonly short[] DFA38_eof = DFA.UnpackEncodedString(DFA38_eofS);
	static readonly char[] DFA38_min = DFA.UnpackEncodedStringToUnsignedChars(DFA38_minS);
	static readonly char[] DFA38_max = DFA.UnpackEncodedStringToUnsignedChars(DFA38_maxS);
	static readonly short[] DFA38_accept = DFA.UnpackEncodedString(DFA38_acceptS);
	static readonly short[] DFA38_special = DFA.UnpackEncodedString(DFA38_specialS);
	static readonly short[][] DFA38_transition = DFA.UnpackEncodedStringArray(DFA38_transitionS);


	static readonly string[] DFA65_transitionS = {
			"\u0001\u0005\u0015\uFFFF\u0001\uFFFF\u0001\uFFFF\u0029\uFFFF"+
            "\u0001\u0004\u0001\uFFFF\u0001\uFFFF\u0005\uFFFF\u0001\u000F"+
            "\u0005\uFFFF\u0001\uFFFF\u0001\u0006\u0001\u0001\u0001\u0002"+
            "\u0001\u0003\u0004\uFFFF\u0001\u0007\u0034\uFFFF\u0004\u0008"+
            "\u0001\uFFFF\u00AE\uFFFF\u0001\u000D\u003C\uFFFF\u0007\u000D"+
            "\u0009\uFFFF\u0001\u000E\u0002\uFFFF\u0001\u000C\u0002\uFFFF"+
            "\u0001\u000B\u0012\uFFFF\u0001\n\u0008\uFFFF\u0001\u0009",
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

	static readonly short[] DFA65_eot = DFA.UnpackEncodedString(DFA65_eotS);
	static readonly short[] DFA65_eof = DFA.UnpackEncodedString(DFA65_eofS);
	static readonly char[] DFA65_min = DFA.UnpackEncodedStringToUnsignedChars(DFA65_minS);
	static readonly char[] DFA65_max = DFA.UnpackEncodedStringToUnsignedChars(DFA65_maxS);
	static readonly short[] DFA65_accept = DFA.UnpackEncodedString(DFA65_acceptS);
	static readonly short[] DFA65_special = DFA.UnpackEncodedString(DFA65_specialS);
	static readonly short[][] DFA65_transition = DFA.UnpackEncodedStringArray(DFA65_transitionS);


	static readonly string[] DFA86_transitionS = {
			"\u0001\uFFFF\u0001\u0003\u0015\uFFFF\u0001\uFFFF\u0001\uFFFF"+
            "\u0029\uFFFF\u0001\uFFFF\u0001\uFFFF\u0002\uFFFF\u0001\uFFFF"+
            "\u0001\uFFFF\u0001\u0001\u0005\uFFFF\u0001\u0010\u0001\uFFFF"+
            "\u0002\uFFFF\u0004\uFFFF\u0001\uFFFF\u0004\uFFFF\u0001\uFFFF"+
            "\u0007\uFFFF\u0002\uFFFF\u0001\uFFFF\u0001\u0004\u0001\u0005"+
            "\u0005\uFFFF\u0001\u0002\u0002\uFFFF\u0001\u000F\u0002\uFFFF"+
            "\u0001\u000E\u0001\u000D\u0002\uFFFF\u0001\u000B\u0001\uFFFF"+
            "\u0001\u000C\u0003\uFFFF\u0001\n\u0008\uFFFF\u0001\u0007\u0005"+
            "\uFFFF\u0001\u0006\u0001\uFFFF\u0001\u0009\u0002\uFFFF\u0001"+
            "\u0008",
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

	static readonly short[] DFA86_eot = DFA.UnpackEncodedString(DFA86_eotS);
	static readonly short[] DFA86_eof = DFA.UnpackEncodedString(DFA86_eofS);
	static readonly char[] DFA86_min = DFA.UnpackEncodedStringToUnsignedChars(DFA86_minS);
	static readonly char[] DFA86_max = DFA.UnpackEncodedStringToUnsignedChars(DFA86_maxS);
	static readonly short[] DFA86_accept = DFA.UnpackEncodedString(DFA86_acceptS);
	static readonly short[] DFA86_special = DFA.UnpackEncodedString(DFA86_specialS);
	static readonly short[][] DFA86_transition = DFA.UnpackEncodedStringArray(DFA86_transitionS);

	#region Follow Sets
	public static readonly BitSet FOLLOW_specBody_in_specification253 = new BitSet(new ulong[]{0x0008000000000000UL});
	public static readonly BitSet FOLLOW_library_in_specBody271 = new BitSet(new ulong[]{0x0040000000000000UL});
	public static readonly BitSet FOLLOW_channel_in_specBody276 = new BitSet(new ulong[]{0x0080000000000000UL});
	public static readonly BitSet FOLLOW_choreography_in_specBody284 = new BitSet(new ulong[]{0x0200000000000000UL});
	public static readonly BitSet FOLLOW_orchstration_in_specBody289 = new BitSet(new ulong[]{0x0200000000000002UL});
	public static readonly BitSet FOLLOW_assertion_in_specBody294 = new BitSet(new ulong[]{0x0010000000000002UL});
	public static readonly BitSet FOLLOW_define_in_specBody299 = new BitSet(new ulong[]{0x0004000000000002UL});
	public static readonly BitSet FOLLOW_50_in_library321 = new BitSet(new ulong[]{0x0008000000000000UL});
	public static readonly BitSet FOLLOW_51_in_library323 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_STRING_in_library325 = new BitSet(new ulong[]{0x0010000000000002UL});
	public static readonly BitSet FOLLOW_52_in_library329 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_53_in_channel360 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_channel362 = new BitSet(new ulong[]{0x40C1A0000FC00010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_additiveExpression_in_channel366 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_channel369 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_54_in_choreography393 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_choreography395 = new BitSet(new ulong[]{0x0081000000000000UL});
	public static readonly BitSet FOLLOW_55_in_choreography402 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_definition_in_choreography404 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_choreography407 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_57_in_orchstration432 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_orchstration434 = new BitSet(new ulong[]{0x0081000000000000UL});
	public static readonly BitSet FOLLOW_55_in_orchstration438 = new BitSet(new ulong[]{0x0400000000000000UL});
	public static readonly BitSet FOLLOW_role_in_orchstration440 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_orchstration443 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_58_in_role465 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_role467 = new BitSet(new ulong[]{0x0880000000000000UL});
	public static readonly BitSet FOLLOW_59_in_role470 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_roleRange_in_role472 = new BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly BitSet FOLLOW_60_in_role474 = new BitSet(new ulong[]{0x0081000000000000UL});
	public static readonly BitSet FOLLOW_55_in_role482 = new BitSet(new ulong[]{0x0400204C00000000UL});
	public static readonly BitSet FOLLOW_roleBody_in_role484 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_role487 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_INT_in_roleRange513 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_61_in_roleRange521 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_letDefintion_in_roleBody540 = new BitSet(new ulong[]{0x0081210080080012UL});
	public static readonly BitSet FOLLOW_definition_in_roleBody545 = new BitSet(new ulong[]{0x0081010080080012UL});
	public static readonly BitSet FOLLOW_50_in_define569 = new BitSet(new ulong[]{0x4000000000000000UL});
	public static readonly BitSet FOLLOW_62_in_define571 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_define573 = new BitSet(new ulong[]{0x8000000000000000UL});
	public static readonly BitSet FOLLOW_63_in_define577 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_INT_in_define580 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_define582 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_50_in_define600 = new BitSet(new ulong[]{0x4000000000000000UL});
	public static readonly BitSet FOLLOW_62_in_define602 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_define604 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000100UL});
	public static readonly BitSet FOLLOW_64_in_define611 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000200UL});
	public static readonly BitSet FOLLOW_65_in_define615 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_define618 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_66_in_define634 = new BitSet(new ulong[]{0x0081000000000000UL});
	public static readonly BitSet FOLLOW_55_in_define636 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_define640 = new BitSet(new ulong[]{0x0808000000000000UL});
	public static readonly BitSet FOLLOW_67_in_define645 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_define649 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_define655 = new BitSet(new ulong[]{0x0010000000000002UL});
	public static readonly BitSet FOLLOW_52_in_define658 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_50_in_define672 = new BitSet(new ulong[]{0x4000000000000000UL});
	public static readonly BitSet FOLLOW_62_in_define674 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_define676 = new BitSet(new ulong[]{0x8808001000000000UL,0x0000000000007860UL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_define680 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_define682 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_50_in_assertion719 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000010UL});
	public static readonly BitSet FOLLOW_68_in_assertion722 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_assertion724 = new BitSet(new ulong[]{0x0000000000000000UL,0x00000000003E0000UL});
	public static readonly BitSet FOLLOW_69_in_assertion734 = new BitSet(new ulong[]{0x40E1A00408C00000UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_set_in_assertion736 = new BitSet(new ulong[]{0x0010000000000000UL,0x0000000000000020UL});
	public static readonly BitSet FOLLOW_83_in_assertion811 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_84_in_assertion821 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_assertion823 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000200000UL});
	public static readonly BitSet FOLLOW_85_in_assertion832 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_assertion834 = new BitSet(new ulong[]{0x0010000000000000UL,0x0000000000000400UL});
	public static readonly BitSet FOLLOW_86_in_assertion842 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_assertion844 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_assertion850 = new BitSet(new ulong[]{0x40E1A00408C00010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_55_in_block865 = new BitSet(new ulong[]{0x40CB01000000E010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_statement_in_block870 = new BitSet(new ulong[]{0x40CB01000000E010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_expression_in_block879 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_block886 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_block_in_statement916 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_localVariableDeclaration_in_statement926 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ifExpression_in_statement935 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_whileExpression_in_statement944 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_expression_in_statement953 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_statement955 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_52_in_statement967 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_87_in_localVariableDeclaration985 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_localVariableDeclaration987 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000001000000UL});
	public static readonly BitSet FOLLOW_88_in_localVariableDeclaration990 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_expression_in_localVariableDeclaration992 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_localVariableDeclaration996 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_87_in_localVariableDeclaration1013 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_localVariableDeclaration1015 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000001000000UL});
	public static readonly BitSet FOLLOW_88_in_localVariableDeclaration1017 = new BitSet(new ulong[]{0x0800000000000000UL});
	public static readonly BitSet FOLLOW_recordExpression_in_localVariableDeclaration1019 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_localVariableDeclaration1021 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_expression1063 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000001000000UL});
	public static readonly BitSet FOLLOW_88_in_expression1073 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_expression_in_expression1075 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_conditionalAndExpression_in_conditionalOrExpression1128 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000000002000UL});
	public static readonly BitSet FOLLOW_77_in_conditionalOrExpression1132 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalAndExpression_in_conditionalOrExpression1135 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000000002000UL});
	public static readonly BitSet FOLLOW_equalityExpression_in_conditionalAndExpression1166 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000000001000UL});
	public static readonly BitSet FOLLOW_76_in_conditionalAndExpression1170 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_equalityExpression_in_conditionalAndExpression1173 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000000001000UL});
	public static readonly BitSet FOLLOW_relationalExpression_in_equalityExpression1202 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000003000000UL});
	public static readonly BitSet FOLLOW_89_in_equalityExpression1207 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_90_in_equalityExpression1210 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_relationalExpression_in_equalityExpression1214 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000003000000UL});
	public static readonly BitSet FOLLOW_additiveExpression_in_relationalExpression1244 = new BitSet(new ulong[]{0x0000000000000002UL,0x000000003C000000UL});
	public static readonly BitSet FOLLOW_91_in_relationalExpression1249 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_92_in_relationalExpression1254 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_93_in_relationalExpression1259 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_94_in_relationalExpression1264 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_additiveExpression_in_relationalExpression1268 = new BitSet(new ulong[]{0x0000000000000002UL,0x000000003C000000UL});
	public static readonly BitSet FOLLOW_multiplicativeExpression_in_additiveExpression1297 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000080800000UL});
	public static readonly BitSet FOLLOW_95_in_additiveExpression1302 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_63_in_additiveExpression1307 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_multiplicativeExpression_in_additiveExpression1311 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000080800000UL});
	public static readonly BitSet FOLLOW_unaryExpression_in_multiplicativeExpression1338 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000760000000UL});
	public static readonly BitSet FOLLOW_61_in_multiplicativeExpression1343 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_96_in_multiplicativeExpression1348 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_97_in_multiplicativeExpression1353 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_unaryExpression_in_multiplicativeExpression1358 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000760000000UL});
	public static readonly BitSet FOLLOW_95_in_unaryExpression1388 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_unaryExpression_in_unaryExpression1390 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_63_in_unaryExpression1404 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_unaryExpression_in_unaryExpression1406 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_74_in_unaryExpression1422 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_unaryExpressionNotPlusMinus_in_unaryExpression1425 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_unaryExpressionNotPlusMinus_in_unaryExpression1436 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000006000000UL});
	public static readonly BitSet FOLLOW_98_in_unaryExpression1449 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_99_in_unaryExpression1480 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_unaryExpressionNotPlusMinus_in_unaryExpression1521 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_unaryExpressionNotPlusMinus1547 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000000020000UL});
	public static readonly BitSet FOLLOW_82_in_unaryExpressionNotPlusMinus1550 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_unaryExpressionNotPlusMinus1552 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_unaryExpressionNotPlusMinus1571 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000020000UL});
	public static readonly BitSet FOLLOW_82_in_unaryExpressionNotPlusMinus1574 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_unaryExpressionNotPlusMinus1576 = new BitSet(new ulong[]{0x0800000000000000UL});
	public static readonly BitSet FOLLOW_59_in_unaryExpressionNotPlusMinus1581 = new BitSet(new ulong[]{0x40C9C1000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1583 = new BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly BitSet FOLLOW_60_in_unaryExpressionNotPlusMinus1585 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_INT_in_unaryExpressionNotPlusMinus1607 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_64_in_unaryExpressionNotPlusMinus1613 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_65_in_unaryExpressionNotPlusMinus1619 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_70_in_unaryExpressionNotPlusMinus1625 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1627 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_71_in_unaryExpressionNotPlusMinus1629 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_100_in_unaryExpressionNotPlusMinus1639 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_70_in_unaryExpressionNotPlusMinus1641 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_unaryExpressionNotPlusMinus1643 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_unaryExpressionNotPlusMinus1646 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1648 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_71_in_unaryExpressionNotPlusMinus1652 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_87_in_letDefintion1675 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_letDefintion1677 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000200000000000UL});
	public static readonly BitSet FOLLOW_varaibleRange_in_letDefintion1679 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000001000000UL});
	public static readonly BitSet FOLLOW_88_in_letDefintion1683 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_expression_in_letDefintion1685 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_letDefintion1689 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_87_in_letDefintion1711 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_letDefintion1713 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000200000000000UL});
	public static readonly BitSet FOLLOW_varaibleRange_in_letDefintion1715 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000001000000UL});
	public static readonly BitSet FOLLOW_88_in_letDefintion1718 = new BitSet(new ulong[]{0x0800000000000000UL});
	public static readonly BitSet FOLLOW_recordExpression_in_letDefintion1720 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_letDefintion1722 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_87_in_letDefintion1743 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_letDefintion1745 = new BitSet(new ulong[]{0x0800000000000000UL});
	public static readonly BitSet FOLLOW_59_in_letDefintion1748 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_expression_in_letDefintion1750 = new BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly BitSet FOLLOW_60_in_letDefintion1752 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000200000000000UL});
	public static readonly BitSet FOLLOW_varaibleRange_in_letDefintion1756 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000001000000UL});
	public static readonly BitSet FOLLOW_88_in_letDefintion1760 = new BitSet(new ulong[]{0x0800000000000000UL});
	public static readonly BitSet FOLLOW_recordExpression_in_letDefintion1762 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_letDefintion1766 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_101_in_varaibleRange1797 = new BitSet(new ulong[]{0x0080000000000000UL});
	public static readonly BitSet FOLLOW_55_in_varaibleRange1799 = new BitSet(new ulong[]{0x40C1A0000FC00010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_additiveExpression_in_varaibleRange1804 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000800000UL});
	public static readonly BitSet FOLLOW_102_in_varaibleRange1808 = new BitSet(new ulong[]{0x40C1A0000FC00010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_additiveExpression_in_varaibleRange1813 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_varaibleRange1817 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_103_in_ifExpression1859 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_70_in_ifExpression1861 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_expression_in_ifExpression1863 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_71_in_ifExpression1865 = new BitSet(new ulong[]{0x40CB01000000E010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_statement_in_ifExpression1869 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000002000000UL});
	public static readonly BitSet FOLLOW_104_in_ifExpression1872 = new BitSet(new ulong[]{0x40CB01000000E010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_statement_in_ifExpression1876 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_105_in_whileExpression1918 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_70_in_whileExpression1920 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_expression_in_whileExpression1922 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_71_in_whileExpression1924 = new BitSet(new ulong[]{0x40CB01000000E010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_statement_in_whileExpression1926 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_59_in_recordExpression1966 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_recordElement_in_recordExpression1968 = new BitSet(new ulong[]{0x1000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_recordExpression1971 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_recordElement_in_recordExpression1973 = new BitSet(new ulong[]{0x1000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_60_in_recordExpression1977 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_expression_in_recordElement2000 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_70_in_recordElement2011 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_expression_in_recordElement2015 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_71_in_recordElement2017 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_102_in_recordElement2038 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_expression_in_recordElement2042 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_definition2100 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_70_in_definition2103 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_definition2106 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_definition2109 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_definition2111 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_71_in_definition2118 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000001000000UL});
	public static readonly BitSet FOLLOW_88_in_definition2122 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_interleaveExpr_in_definition2124 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_definition2126 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_externalChoiceExpr_in_interleaveExpr2169 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000000000040UL});
	public static readonly BitSet FOLLOW_106_in_interleaveExpr2181 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_externalChoiceExpr_in_interleaveExpr2183 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000040UL});
	public static readonly BitSet FOLLOW_106_in_interleaveExpr2221 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_paralDef_in_interleaveExpr2224 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_interleaveExpr2227 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_paralDef_in_interleaveExpr2229 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000040UL});
	public static readonly BitSet FOLLOW_107_in_interleaveExpr2235 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_interleaveExpr_in_interleaveExpr2237 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_106_in_interleaveExpr2253 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_paralDef2_in_interleaveExpr2255 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000040UL});
	public static readonly BitSet FOLLOW_107_in_interleaveExpr2257 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_interleaveExpr_in_interleaveExpr2259 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_paralDef2298 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000200000000000UL});
	public static readonly BitSet FOLLOW_101_in_paralDef2300 = new BitSet(new ulong[]{0x0080000000000000UL});
	public static readonly BitSet FOLLOW_55_in_paralDef2302 = new BitSet(new ulong[]{0x40C1A0000FC00010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_additiveExpression_in_paralDef2304 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_paralDef2307 = new BitSet(new ulong[]{0x40C1A0000FC00010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_additiveExpression_in_paralDef2309 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_paralDef2314 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_paralDef2331 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000200000000000UL});
	public static readonly BitSet FOLLOW_101_in_paralDef2333 = new BitSet(new ulong[]{0x0080000000000000UL});
	public static readonly BitSet FOLLOW_55_in_paralDef2335 = new BitSet(new ulong[]{0x40C1A0000FC00010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_additiveExpression_in_paralDef2339 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000800000UL});
	public static readonly BitSet FOLLOW_102_in_paralDef2341 = new BitSet(new ulong[]{0x40C1A0000FC00010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_additiveExpression_in_paralDef2345 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_paralDef2348 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_55_in_paralDef22380 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000800000UL});
	public static readonly BitSet FOLLOW_102_in_paralDef22382 = new BitSet(new ulong[]{0x0080000000000000UL});
	public static readonly BitSet FOLLOW_56_in_paralDef22384 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_55_in_paralDef22398 = new BitSet(new ulong[]{0x40C1A0000FC00010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_additiveExpression_in_paralDef22402 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_paralDef22404 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_sequentialExpr_in_externalChoiceExpr2451 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000000000100UL});
	public static readonly BitSet FOLLOW_72_in_externalChoiceExpr2463 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_sequentialExpr_in_externalChoiceExpr2465 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000100UL});
	public static readonly BitSet FOLLOW_72_in_externalChoiceExpr2502 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_paralDef_in_externalChoiceExpr2505 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_externalChoiceExpr2508 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_paralDef_in_externalChoiceExpr2510 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000040UL});
	public static readonly BitSet FOLLOW_107_in_externalChoiceExpr2516 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_interleaveExpr_in_externalChoiceExpr2518 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_guardExpr_in_sequentialExpr2556 = new BitSet(new ulong[]{0x0090018080080012UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_52_in_sequentialExpr2559 = new BitSet(new ulong[]{0x0090018080080012UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_guardExpr_in_sequentialExpr2562 = new BitSet(new ulong[]{0x0090018080080012UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_59_in_guardExpr2587 = new BitSet(new ulong[]{0x40C9C1000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_guardExpr2589 = new BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly BitSet FOLLOW_60_in_guardExpr2591 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000020EUL});
	public static readonly BitSet FOLLOW_assignmentExpr_in_guardExpr2593 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_assignmentExpr_in_guardExpr2608 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_block_in_assignmentExpr2630 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000000004000UL});
	public static readonly BitSet FOLLOW_78_in_assignmentExpr2632 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000020EUL});
	public static readonly BitSet FOLLOW_assignmentExpr_in_assignmentExpr2634 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_channelCommunicationExpr_in_assignmentExpr2650 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_channelCommunicationExpr2696 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_70_in_channelCommunicationExpr2698 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_channelCommunicationExpr2702 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_channelCommunicationExpr2704 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_channelCommunicationExpr2708 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_channelCommunicationExpr2710 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_channelCommunicationExpr2714 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000020000UL});
	public static readonly BitSet FOLLOW_82_in_channelCommunicationExpr2720 = new BitSet(new ulong[]{0x40C9C1000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_channelCommunicationExpr2724 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_71_in_channelCommunicationExpr2733 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000004000UL});
	public static readonly BitSet FOLLOW_78_in_channelCommunicationExpr2735 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000020EUL});
	public static readonly BitSet FOLLOW_assignmentExpr_in_channelCommunicationExpr2737 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_serviceInvocationExpr_in_channelCommunicationExpr2765 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_serviceInvocationExpr2789 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_70_in_serviceInvocationExpr2791 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_serviceInvocationExpr2795 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_serviceInvocationExpr2797 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_serviceInvocationExpr2801 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_serviceInvocationExpr2803 = new BitSet(new ulong[]{0x0080000000000000UL});
	public static readonly BitSet FOLLOW_55_in_serviceInvocationExpr2805 = new BitSet(new ulong[]{0x40C9C1000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_serviceInvocationExpr2809 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_serviceInvocationExpr2814 = new BitSet(new ulong[]{0x40C9C1000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_serviceInvocationExpr2818 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_serviceInvocationExpr2825 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_71_in_serviceInvocationExpr2827 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000004000UL});
	public static readonly BitSet FOLLOW_78_in_serviceInvocationExpr2830 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000020EUL});
	public static readonly BitSet FOLLOW_assignmentExpr_in_serviceInvocationExpr2832 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_channelExpr_in_serviceInvocationExpr2857 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_channelExpr2882 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000400UL});
	public static readonly BitSet FOLLOW_74_in_channelExpr2884 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_channelExpr2888 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000020000UL});
	public static readonly BitSet FOLLOW_82_in_channelExpr2892 = new BitSet(new ulong[]{0x40C9C1000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_channelExpr2894 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000004000UL});
	public static readonly BitSet FOLLOW_78_in_channelExpr2899 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000020EUL});
	public static readonly BitSet FOLLOW_assignmentExpr_in_channelExpr2901 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_channelExpr2925 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000800UL});
	public static readonly BitSet FOLLOW_75_in_channelExpr2927 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_channelExpr2931 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000020000UL});
	public static readonly BitSet FOLLOW_82_in_channelExpr2935 = new BitSet(new ulong[]{0x40C9C1000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_channelExpr2937 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000004000UL});
	public static readonly BitSet FOLLOW_78_in_channelExpr2942 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000020EUL});
	public static readonly BitSet FOLLOW_assignmentExpr_in_channelExpr2944 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_serviceInvokingExpr_in_channelExpr2966 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_serviceInvokingExpr2989 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000400UL});
	public static readonly BitSet FOLLOW_74_in_serviceInvokingExpr2991 = new BitSet(new ulong[]{0x0080000000000000UL});
	public static readonly BitSet FOLLOW_55_in_serviceInvokingExpr2993 = new BitSet(new ulong[]{0x0081000001008010UL,0x000000000000080EUL});
	public static readonly BitSet FOLLOW_channelElement_in_serviceInvokingExpr2996 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_serviceInvokingExpr2999 = new BitSet(new ulong[]{0x0081000001008010UL,0x000000000000080EUL});
	public static readonly BitSet FOLLOW_channelElement_in_serviceInvokingExpr3001 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_serviceInvokingExpr3006 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000004000UL});
	public static readonly BitSet FOLLOW_78_in_serviceInvokingExpr3008 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000020EUL});
	public static readonly BitSet FOLLOW_assignmentExpr_in_serviceInvokingExpr3010 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_serviceInvokingExpr3028 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000800UL});
	public static readonly BitSet FOLLOW_75_in_serviceInvokingExpr3030 = new BitSet(new ulong[]{0x0080000000000000UL});
	public static readonly BitSet FOLLOW_55_in_serviceInvokingExpr3032 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_serviceInvokingExpr3037 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_serviceInvokingExpr3042 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_serviceInvokingExpr3046 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_serviceInvokingExpr3054 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000004000UL});
	public static readonly BitSet FOLLOW_78_in_serviceInvokingExpr3056 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000020EUL});
	public static readonly BitSet FOLLOW_assignmentExpr_in_serviceInvokingExpr3058 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_caseExpr_in_serviceInvokingExpr3077 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_channelElement3089 = new BitSet(new ulong[]{0x0000000000000002UL,0x0000000000000800UL});
	public static readonly BitSet FOLLOW_59_in_channelElement3094 = new BitSet(new ulong[]{0x40C9C1000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_channelElement3096 = new BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly BitSet FOLLOW_60_in_channelElement3098 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_108_in_caseExpr3134 = new BitSet(new ulong[]{0x0080000000000000UL});
	public static readonly BitSet FOLLOW_55_in_caseExpr3145 = new BitSet(new ulong[]{0x40CA010000008010UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_caseCondition_in_caseExpr3150 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000008UL});
	public static readonly BitSet FOLLOW_109_in_caseExpr3156 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000002000UL});
	public static readonly BitSet FOLLOW_101_in_caseExpr3158 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_interleaveExpr_in_caseExpr3162 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_caseExpr3170 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ifExpr_in_caseExpr3200 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_caseCondition3213 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000002000UL});
	public static readonly BitSet FOLLOW_101_in_caseCondition3215 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_interleaveExpr_in_caseCondition3217 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_atom_in_ifExpr3250 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000010UL});
	public static readonly BitSet FOLLOW_103_in_ifExpr3257 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_70_in_ifExpr3259 = new BitSet(new ulong[]{0x40C9C1000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_ifExpr3261 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_71_in_ifExpr3263 = new BitSet(new ulong[]{0x0080000000000000UL});
	public static readonly BitSet FOLLOW_55_in_ifExpr3265 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_interleaveExpr_in_ifExpr3269 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_ifExpr3272 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000002000000UL});
	public static readonly BitSet FOLLOW_104_in_ifExpr3275 = new BitSet(new ulong[]{0x0080000000000000UL});
	public static readonly BitSet FOLLOW_55_in_ifExpr3277 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_interleaveExpr_in_ifExpr3281 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_ifExpr3283 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_atom3316 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_70_in_atom3320 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_expression_in_atom3323 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_atom3326 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_expression_in_atom3328 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_71_in_atom3336 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_110_in_atom3355 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_70_in_atom3358 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_71_in_atom3361 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_111_in_atom3370 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_70_in_atom3373 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_71_in_atom3376 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_70_in_atom3385 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_interleaveExpr_in_atom3387 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_71_in_atom3389 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_50_in_synpred15_WSTree569 = new BitSet(new ulong[]{0x4000000000000000UL});
	public static readonly BitSet FOLLOW_62_in_synpred15_WSTree571 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_synpred15_WSTree573 = new BitSet(new ulong[]{0x8000000000000000UL});
	public static readonly BitSet FOLLOW_63_in_synpred15_WSTree577 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_INT_in_synpred15_WSTree580 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_synpred15_WSTree582 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_50_in_synpred17_WSTree600 = new BitSet(new ulong[]{0x4000000000000000UL});
	public static readonly BitSet FOLLOW_62_in_synpred17_WSTree602 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_synpred17_WSTree604 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000380UL});
	public static readonly BitSet FOLLOW_set_in_synpred17_WSTree610 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_synpred17_WSTree618 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_statement_in_synpred40_WSTree870 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_unaryExpressionNotPlusMinus_in_synpred67_WSTree1436 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_98_in_synpred67_WSTree1449 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_99_in_synpred67_WSTree1480 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_82_in_synpred68_WSTree1550 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_synpred68_WSTree1552 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_synpred69_WSTree1547 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000020000UL});
	public static readonly BitSet FOLLOW_82_in_synpred69_WSTree1550 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_synpred69_WSTree1552 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_synpred72_WSTree1571 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000020000UL});
	public static readonly BitSet FOLLOW_82_in_synpred72_WSTree1574 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_synpred72_WSTree1576 = new BitSet(new ulong[]{0x0800000000000000UL});
	public static readonly BitSet FOLLOW_59_in_synpred72_WSTree1581 = new BitSet(new ulong[]{0x40C9C1000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_synpred72_WSTree1583 = new BitSet(new ulong[]{0x1000000000000000UL});
	public static readonly BitSet FOLLOW_60_in_synpred72_WSTree1585 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_87_in_synpred80_WSTree1675 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_synpred80_WSTree1677 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000200000000000UL});
	public static readonly BitSet FOLLOW_varaibleRange_in_synpred80_WSTree1679 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000001000000UL});
	public static readonly BitSet FOLLOW_88_in_synpred80_WSTree1683 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_expression_in_synpred80_WSTree1685 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_synpred80_WSTree1689 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_87_in_synpred82_WSTree1711 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_synpred82_WSTree1713 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000200000000000UL});
	public static readonly BitSet FOLLOW_varaibleRange_in_synpred82_WSTree1715 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000001000000UL});
	public static readonly BitSet FOLLOW_88_in_synpred82_WSTree1718 = new BitSet(new ulong[]{0x0800000000000000UL});
	public static readonly BitSet FOLLOW_recordExpression_in_synpred82_WSTree1720 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_synpred82_WSTree1722 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_104_in_synpred88_WSTree1872 = new BitSet(new ulong[]{0x40CB01000000E010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_statement_in_synpred88_WSTree1876 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_106_in_synpred95_WSTree2181 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_externalChoiceExpr_in_synpred95_WSTree2183 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_106_in_synpred96_WSTree2181 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000000EUL});
	public static readonly BitSet FOLLOW_externalChoiceExpr_in_synpred96_WSTree2183 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_synpred101_WSTree2298 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000200000000000UL});
	public static readonly BitSet FOLLOW_101_in_synpred101_WSTree2300 = new BitSet(new ulong[]{0x0080000000000000UL});
	public static readonly BitSet FOLLOW_55_in_synpred101_WSTree2302 = new BitSet(new ulong[]{0x40C1A0000FC00010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_additiveExpression_in_synpred101_WSTree2304 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_synpred101_WSTree2307 = new BitSet(new ulong[]{0x40C1A0000FC00010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_additiveExpression_in_synpred101_WSTree2309 = new BitSet(new ulong[]{0x0100000000000000UL});
	public static readonly BitSet FOLLOW_56_in_synpred101_WSTree2314 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_synpred111_WSTree2696 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_70_in_synpred111_WSTree2698 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_synpred111_WSTree2702 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_synpred111_WSTree2704 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_synpred111_WSTree2708 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_synpred111_WSTree2710 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_synpred111_WSTree2714 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000020000UL});
	public static readonly BitSet FOLLOW_82_in_synpred111_WSTree2720 = new BitSet(new ulong[]{0x40C9C1000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_synpred111_WSTree2724 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_71_in_synpred111_WSTree2733 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000004000UL});
	public static readonly BitSet FOLLOW_78_in_synpred111_WSTree2735 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000020EUL});
	public static readonly BitSet FOLLOW_assignmentExpr_in_synpred111_WSTree2737 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_synpred115_WSTree2882 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000400UL});
	public static readonly BitSet FOLLOW_74_in_synpred115_WSTree2884 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_synpred115_WSTree2888 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000020000UL});
	public static readonly BitSet FOLLOW_82_in_synpred115_WSTree2892 = new BitSet(new ulong[]{0x40C9C1000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_synpred115_WSTree2894 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000004000UL});
	public static readonly BitSet FOLLOW_78_in_synpred115_WSTree2899 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000020EUL});
	public static readonly BitSet FOLLOW_assignmentExpr_in_synpred115_WSTree2901 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_ID_in_synpred117_WSTree2925 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000800UL});
	public static readonly BitSet FOLLOW_75_in_synpred117_WSTree2927 = new BitSet(new ulong[]{0x0000200000000000UL});
	public static readonly BitSet FOLLOW_ID_in_synpred117_WSTree2931 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000020000UL});
	public static readonly BitSet FOLLOW_82_in_synpred117_WSTree2935 = new BitSet(new ulong[]{0x40C9C1000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_conditionalOrExpression_in_synpred117_WSTree2937 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000004000UL});
	public static readonly BitSet FOLLOW_78_in_synpred117_WSTree2942 = new BitSet(new ulong[]{0x0081008080080010UL,0x000000000000020EUL});
	public static readonly BitSet FOLLOW_assignmentExpr_in_synpred117_WSTree2944 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_70_in_synpred130_WSTree3320 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_expression_in_synpred130_WSTree3323 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000080000UL});
	public static readonly BitSet FOLLOW_67_in_synpred130_WSTree3326 = new BitSet(new ulong[]{0x40CA01000000A010UL,0x000000000000200FUL});
	public static readonly BitSet FOLLOW_expression_in_synpred130_WSTree3328 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000400000UL});
	public static readonly BitSet FOLLOW_71_in_synpred130_WSTree3336 = new BitSet(new ulong[]{0x0000000000000002UL});
	#endregion Follow Sets
}

}
