/*
 * Walks a parsed specification tree with the ANTLR 3 tree parser runtime, using Spec and the list
 * fields declared here as state shared across one run. program is the entry point: it rejects an
 * empty choreography or orchestration name, gives the per-run lists fresh instances, calls
 * specification, and then checks each LTL proposition and reachability token against
 * Spec.DeclarationDatabase and the event tokens. The token-type constants, tokenNames and the
 * FOLLOW bit sets describe the node and token kinds of the tree for matching and recovery, and
 * DFA18 is the prediction table for decision 18. GetErrorMessage shapes recognition error text and
 * appends the top entry of the paraphrase stack.
 */
namespace  OBLAVIK.ModelChecking.CSP 
{
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;

public partial class WSTreeWalker : TreeParser
{
    /// <summary>
    /// Indexed by token type, so slot 36 is "ID" and slot 38 is "STRING", matching the ID and
    /// STRING constants below. Slots 0 to 3 are the runtime's invalid, end-of-rule, down and up
    /// markers. TokenNames returns this same array, so the base recognizer names tokens from it
    /// when it builds messages.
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
		"ID", 
		"INT", 
		"STRING", 
		"WS", 
		"COMMENT", 
		"LINE_COMMENT", 
		"'system_define'", 
		"';'", 
		"'Choreography'", 
		"'web_service_preservation'", 
		"'Orchestrations'", 
		"'Role'", 
		"'invariant'", 
		"'assert'", 
		"'=>'", 
		"'['", 
		"']'", 
		"'\\Sigma '", 
		"'initialized'", 
		"'if'", 
		"'while'", 
		"'='", 
		"'!='", 
		"'||'", 
		"'&&'", 
		"'.='", 
		"'.|='", 
		"'.&='", 
		"'^='", 
		"'<='", 
		"'>='", 
		"'->'", 
		"'('", 
		"')'", 
		"'!'", 
		"'?'", 
		"'>'", 
		"'<'", 
		"'.'", 
		"','", 
		"'{'", 
		"'}'", 
		"'|'", 
		"'|||'", 
		"'||?'", 
		"'PARA'", 
		"'USERINPUT'", 
		"'USEROUTPUT'", 
		"'THIS'", 
		"'CALL'", 
		"'IF'", 
		"'THEN'", 
		"'ELSE'", 
		"'ENDIF'", 
		"'invoke'", 
		"'invoking'", 
		"'invoked'", 
		"'case'", 
		"'when'", 
		"'endcase'", 
		"'+'", 
		"'-'", 
		"'*'", 
		"'%'", 
		"'-='", 
		"'++'", 
		"'--'"
    };
    /// <summary>
    /// Token-type numbers for the node kinds and tokens the walker matches. They must agree with
    /// the numbering of the tree passed in, because the runtime matches a node by comparing its
    /// type with these values.
    /// </summary>
    public const int EXTERNAL_CHOICE_NODE = 18;
    public const int CALL_NODE = 8;
    public const int DEFINITION_NODE = 13;
    /// <summary>
    /// EOF is -1, below every real token type, so it never coincides with a slot of tokenNames.
    /// </summary>
    public const int EOF = -1;
    public const int DEFINITION_REF_NODE = 5;
    /// <summary>
    /// The T__ constants name literal tokens only by number. The FOLLOW set names further down,
    /// such as FOLLOW_51_in_define160, use the same numbers.
    /// </summary>
    public const int T__93 = 93;
    public const int T__94 = 94;
    public const int T__91 = 91;
    public const int T__92 = 92;
    public const int T__90 = 90;
    public const int CHANNEL_NODE = 4;
    public const int SERVICE_INVOCATION_NODE = 32;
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
    public const int PARADEF1_NODE = 25;
    public const int RECORD_NODE = 12;
    public const int INT = 37;
    public const int T__85 = 85;
    public const int T__84 = 84;
    public const int CASE_PROCESS_NODE = 15;
    public const int T__87 = 87;
    public const int T__86 = 86;
    public const int T__89 = 89;
    public const int T__88 = 88;
    public const int T__71 = 71;
    public const int WS = 39;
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
    /// <summary>
    /// T__101 is the largest type here. With 64 bits per ulong in a BitSet, 101 / 64 = 1 with
    /// remainder 37, so type 101 is bit 37 of the second word. This is why the FOLLOW sets that
    /// allow high types pass two ulongs.
    /// </summary>
    public const int T__101 = 101;
    public const int T__100 = 100;
    public const int GUARD_NODE = 23;
    public const int CHANNEL_IN_NODE = 20;
    public const int VAR_NODE = 9;
    public const int LET_NODE = 7;
    public const int ATOM_NODE = 27;
    public const int STRING = 38;

    /// <summary>
    /// Starts from a fresh RecognizerSharedState, so no error count, backtracking level or memo
    /// data comes over from another recognizer.
    /// </summary>
    public WSTreeWalker(ITreeNodeStream input)
    	: this(input, new RecognizerSharedState()) {
    }
    /// <summary>
    /// Stack of extra context strings for error messages. GetErrorMessage reads only the top entry,
    /// so the most recently pushed string wins. Each walker instance has its own stack.
    /// </summary>
    private Antlr.Runtime.Collections.StackList paraphrases = new Antlr.Runtime.Collections.StackList();
    /// <summary>
    /// Takes a caller's state object, which lets several recognizers share one
    /// RecognizerSharedState. The one-argument constructor chains here, so both ways of
    /// constructing a walker run the setup below.
    /// </summary>
    public WSTreeWalker(ITreeNodeStream input, RecognizerSharedState state)
    	: base(input, state) {
        // Runs in the constructor, before any rule can be invoked, so whatever prediction state it
        // prepares is ready for the first walk.
        InitializeCyclicDFAs();
        // Replaces the shared state's memo array with a new array of 123 slots, each of which
        // starts null. A state passed in that already held memo tables loses them here.
        this.state.ruleMemo = new System.Collections.Hashtable[123];
    }

    /// <summary>
    /// Returns the static array rather than a copy, so a caller that writes into it changes the
    /// names used by every walker.
    /// </summary>
    public override string[] TokenNames { get { return tokenNames; } }
    /// <summary>
    /// A fixed string reported as the grammar name; it does not depend on the input being walked.
    /// </summary>
    public override string GrammarFileName { get { return @"D:\study\research\Tool Development\OBLAVIK 2.0\OBLAVIK.Module.WS\CSP\WSTreeWalker.g"; } }


	/// <summary>
	/// dlist and dtokens are static, so every WSTreeWalker instance shares them. Each call to
	/// program assigns new lists to both, for all instances at once.
	/// </summary>
	public static System.Collections.Generic.List<DefinitionRef> dlist;
    /// <summary>
    /// Cleared at the end of a successful program run. dlist is not cleared, so its contents stay
    /// until the next program call replaces it.
    /// </summary>
    public static System.Collections.Generic.List<IToken> dtokens;
    /// <summary>
    /// Event name tokens. program looks up LTL propositions in this list by a linear scan of Text,
    /// so duplicates do no harm but lengthen the search.
    /// </summary>
    private System.Collections.Generic.List<IToken> eventsTokens;
    /// <summary>
    /// Given a new list at the start of program and cleared at its end.
    /// </summary>
    private System.Collections.Generic.List<IToken> alphaTokens;
    /// <summary>
    /// Each token's Text must be a key of Spec.DeclarationDatabase once the walk is done. The first
    /// one that is not stops program with an error at that token.
    /// </summary>
    private System.Collections.Generic.List<IToken> declareTokens;
    /// <summary>
    /// LTL proposition tokens. After the walk each must be a declaration key, the Text of some
    /// event token, or exactly "init".
    /// </summary>
    private System.Collections.Generic.List<IToken> ltlTokens;
    /// <summary>
    /// Created anew with initial capacity 8 on each program call. The capacity is only a starting
    /// size and the dictionary grows past it. It is not cleared when program ends, so it keeps the
    /// last run's entries until the next call.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression> ConstantDatabase;
    /// <summary>
    /// Must be set before program runs, because the checks after the walk read
    /// Spec.DeclarationDatabase. A null Spec throws NullReferenceException there as soon as one LTL
    /// or reachability token exists; with both lists empty it is never touched.
    /// </summary>
    public OBLAVIK.ModelChecking.ModelChecking.Specification Spec;
    /// <summary>
    /// These public collections are neither created nor reset by program, so the caller decides
    /// when they are built and how long their contents last.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IToken>> GlobalVarNames;
    public System.Collections.Generic.List<IToken> GlobalConstNames;
    public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IToken>> GlobalRecordNames;
    public System.Collections.Generic.List<IToken> LTLStatePropertyNames;
    public System.Collections.Generic.List<IToken> ChannelNames;
    public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IToken>> DefinitionNames;
    /// <summary>
    /// Holds the opt argument of the latest program call.
    /// </summary>
    private string options;
    /// <summary>
    /// program throws if OrchName or ChorName equals the empty string, so both must be set to real
    /// names before the call.
    /// </summary>
    public string OrchName;
    public string ChorName;
    public string CurrentRoleName;
    public bool checkVarInChor;
    public System.Collections.Generic.Dictionary<string,string> VarRoleMapping; //<VariableName, RoleName>
    public int ThreadNumber;

    /// <summary>
    /// Runs one walk. It checks the two required names, gives the shared lists new instances, calls
    /// specification, and then checks what was collected. Each failure is an
    /// OBLAVIK.Common.ParsingException. When one is thrown the lists keep their contents, because
    /// the clearing at the end runs only after every check passes.
    /// </summary>
    public void program(string opt) {
        // The choreography check comes first, so when both names are empty the choreography
        // message is the one reported. String == compares contents, so null does not equal "" and
        // a null name is not rejected by these two lines.
        if (this.ChorName == "") { throw new OBLAVIK.Common.ParsingException("Please enter at least one choreography definition.", 0, 0, ""); }
        if (this.OrchName == "") { throw new OBLAVIK.Common.ParsingException("Please enter at least one orchestration definition.", 0, 0, ""); }

        // Saved before specification runs, so the value is in place for the whole walk.
        options = opt;
        // New lists for this run replace the previous ones. For the static dlist and dtokens this
        // happens for every instance, not just this one.
        dlist = new System.Collections.Generic.List<DefinitionRef>();
        dtokens = new System.Collections.Generic.List<IToken>();
        eventsTokens = new System.Collections.Generic.List<IToken>();
        alphaTokens = new System.Collections.Generic.List<IToken>();
        declareTokens = new System.Collections.Generic.List<IToken>();
        ltlTokens = new System.Collections.Generic.List<IToken>();
        ConstantDatabase = new System.Collections.Generic.Dictionary<string, OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression>(8);
        // Walks the tree from the top rule. The checks that follow see only what the walk leaves
        // in ltlTokens, eventsTokens, declareTokens and Spec.DeclarationDatabase.
        specification();
        // Reset for each proposition before its event search.
        bool found;
        // Example: with declarations {x}, events {a, b} and LTL tokens x, b, init, q. x is a
        // declaration key and is skipped. b matches an event. init passes by name. q matches
        // nothing, so the exception names q and is built from its token.
        foreach (IToken t in ltlTokens) {
            if (!Spec.DeclarationDatabase.ContainsKey(t.Text)) {
                found = false;
                // Linear scan that stops at the first equal Text. String == is ordinal and
                // case-sensitive, so "A" does not match "a".
                foreach (IToken eventName in eventsTokens) {
                    if (eventName.Text == t.Text) {
                        found = true;
                        break;
                    }
                }
                // The "init" exemption is tested only after the event search fails, and only for
                // names that are not declarations.
                if (!found && t.Text != "init") { throw new OBLAVIK.Common.ParsingException("LTL proposition: " + t.Text + " is not a valid event name or declaration.", t); }
            }
        }
        // Unlike LTL propositions, reachability tokens have no event or "init" fallback; only a
        // declaration key is accepted. The first failing token ends the loop with an exception.
        foreach (IToken t in declareTokens) {
            if (!Spec.DeclarationDatabase.ContainsKey(t.Text)) { throw new OBLAVIK.Common.ParsingException("Reachable assertion: " + t.Text + " is not a valid declaration.", t); }
        }
        // Reached only when all checks pass. dlist, ConstantDatabase and the public collections
        // are left as they are.
        eventsTokens.Clear();
        dtokens.Clear();
        alphaTokens.Clear();
        declareTokens.Clear();
        ltlTokens.Clear();
    }

    /// <summary>
    /// Overrides the runtime's message builder. A NoViableAltException gets a short "Invalid
    /// Symbol" text built from the offending token's Text, and any other exception gets the base
    /// message. In both cases the top of paraphrases, if there is one, is added after a space.
    /// </summary>
    public override string GetErrorMessage(RecognitionException e, string[] tokenNames) {
        string msg = null;
        if (e is NoViableAltException) {
            msg = "Invalid Symbol: '" + e.Token.Text + "'";
        } else {
            msg = base.GetErrorMessage(e, tokenNames);
        }
        // Peek reads without popping, so repeated errors in the same context all get the same
        // suffix and the stack is unchanged.
        if (this.paraphrases.Count > 0) {
            string paraphrase = (string)this.paraphrases.Peek();
            msg += " " + paraphrase;
        }
        return msg;
    }

    #region DFA

    /// <summary>
    /// Holds this walker's DFA18 instance for decision 18.
    /// </summary>
    protected DFA18 dfa18;


    /// <summary>
    /// Encoded tables for DFA18. DFA.UnpackEncodedString expands each string into the short arrays
    /// below, which the base DFA class reads when it predicts.
    /// </summary>
    private const string DFA18_eotS =
        "\u001A\uFFFF";
    private const string DFA18_eofS =
        "\u001A\uFFFF";
    private const string DFA18_minS =
        "";
    private const string DFA18_maxS =
        "";
    private const string DFA18_acceptS =
        "";
    /// <summary>
    /// Unpacked into DFA18_special, which the base DFA consults when deciding whether a state needs
    /// special handling.
    /// </summary>
    private const string DFA18_specialS =
        "\u001A\uFFFF}>";
    /// <summary>
    /// One encoded string per DFA state describing its outgoing edges. UnpackEncodedStringArray
    /// expands each string into one row of DFA18_transition.
    /// </summary>
    private static readonly string[] DFA18_transitionS = {
            ""
    };

    /// <summary>
    /// Static readonly, so each table is unpacked once, when the type is first used, and the same
    /// arrays are shared by every DFA18 instance.
    /// </summary>
    private static readonly short[] DFA18_eot = DFA.UnpackEncodedString(DFA18_eotS);
    private static readonly short[] DFA18_eof = DFA.UnpackEncodedString(DFA18_eofS);
    /// <summary>
    /// min and max go through the unsigned-char unpacker instead of the short one, because that is
    /// the element type the base DFA class declares for these two tables.
    /// </summary>
    private static readonly char[] DFA18_min = DFA.UnpackEncodedStringToUnsignedChars(DFA18_minS);
    private static readonly char[] DFA18_max = DFA.UnpackEncodedStringToUnsignedChars(DFA18_maxS);
    private static readonly short[] DFA18_accept = DFA.UnpackEncodedString(DFA18_acceptS);
    private static readonly short[] DFA18_special = DFA.UnpackEncodedString(DFA18_specialS);
    private static readonly short[][] DFA18_transition = DFA.UnpackEncodedStringArray(DFA18_transitionS);

    /// <summary>
    /// Connects the shared static tables to one recognizer. The base DFA prediction code reads the
    /// fields set in this constructor, so all of them must be assigned before the first prediction.
    /// </summary>
    protected class DFA18 : DFA
    {
        /// <summary>
        /// Keeps the recognizer so prediction can read its input and report errors through it.
        /// </summary>
        public DFA18(BaseRecognizer recognizer) {
            this.recognizer = recognizer;
            this.decisionNumber = 18;
            this.eot = DFA18_eot;
            this.eof = DFA18_eof;
            this.min = DFA18_min;
            this.max = DFA18_max;
            this.accept = DFA18_accept;
            this.special = DFA18_special;
            this.transition = DFA18_transition;

        }
    
        /// <summary>
        /// Text the runtime uses to describe this decision, for example in a NoViableAltException.
        /// It names a loop that repeats definition zero or more times.
        /// </summary>
        override public string Description {
            get { return "()* loopback of 3573:2: ( definition )*"; }
        }
    }
    

    #endregion DFA


	/// <summary>
	/// Each FOLLOW set is a BitSet of token types allowed after one element of a rule, passed to
	/// matching so the runtime can resynchronize after a mismatch. A type t sits at bit t % 64 of
	/// word t / 64, so ID = 36 is in the first ulong and T__101 is bit 37 of the second.
	/// </summary>
	public static readonly BitSet FOLLOW_specBody_in_specification93 = new BitSet(new ulong[]{0x06FFF8F2001C49E0UL, 0x0000000000000038UL});
    /// <summary>
    /// The define, channel, choreography and orchestration sets of specBody hold the same single
    /// word. The assertion set that follows holds a different one.
    /// </summary>
    public static readonly BitSet FOLLOW_define_in_specBody107 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_channel_in_specBody112 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_choreography_in_specBody117 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_orchstration_in_specBody123 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_assertion_in_specBody128 = new BitSet(new ulong[]{0x0000000700000002UL});
    /// <summary>
    /// The two DEFINE_CONSTANT_NODE sets of define have equal values but stay separate objects, one
    /// for each place they are matched.
    /// </summary>
    public static readonly BitSet FOLLOW_DEFINE_CONSTANT_NODE_in_define151 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_define153 = new BitSet(new ulong[]{0x00000000000000C0UL});
    /// <summary>
    /// The sets after the INT and after the literal-token set in define are equal, so the same
    /// tokens may follow either element.
    /// </summary>
    public static readonly BitSet FOLLOW_INT_in_define155 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_51_in_define160 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_DEFINE_CONSTANT_NODE_in_define172 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_define176 = new BitSet(new ulong[]{0x0000034000000000UL});
    public static readonly BitSet FOLLOW_set_in_define180 = new BitSet(new ulong[]{0x0008000000000008UL});
    /// <summary>
    /// After the DEFINE_NODE's ID the set has words in both ulongs, unlike the sets after the two
    /// DEFINE_CONSTANT_NODE IDs, which use only the first.
    /// </summary>
    public static readonly BitSet FOLLOW_DEFINE_NODE_in_define196 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_define198 = new BitSet(new ulong[]{0x0AE0500000000080UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_define202 = new BitSet(new ulong[]{0x0008000000000008UL});
    /// <summary>
    /// The channel sets run in the order of the node, then its ID, then the expression, each one
    /// used right after the element it is named for.
    /// </summary>
    public static readonly BitSet FOLLOW_55_in_channel232 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_channel234 = new BitSet(new ulong[]{0x0AE0500000000040UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_expression_in_channel238 = new BitSet(new ulong[]{0x0000000000000008UL});
    /// <summary>
    /// choreography sets: the one after the ID spans both words, while the one after definition
    /// holds a single word.
    /// </summary>
    public static readonly BitSet FOLLOW_42_in_choreography271 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_choreography276 = new BitSet(new ulong[]{0x06FFF8F2001C49D0UL, 0x0000000000000008UL});
    public static readonly BitSet FOLLOW_definition_in_choreography294 = new BitSet(new ulong[]{0x0000000000000008UL});
    /// <summary>
    /// orchstration and role sets follow the same pattern: a set after the keyword, one after the
    /// ID, then one after the nested body.
    /// </summary>
    public static readonly BitSet FOLLOW_45_in_orchstration341 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_orchstration347 = new BitSet(new ulong[]{0x0000400000000000UL});
    public static readonly BitSet FOLLOW_role_in_orchstration358 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_46_in_role394 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_role396 = new BitSet(new ulong[]{0x00000000000000C0UL});
    public static readonly BitSet FOLLOW_INT_in_role398 = new BitSet(new ulong[]{0x06FFF8F2001C49C0UL, 0x0000000000000008UL});
    public static readonly BitSet FOLLOW_roleBody_in_role409 = new BitSet(new ulong[]{0x0000000000000008UL});
    /// <summary>
    /// The letDefintion and definition sets of roleBody have equal values, so the same tokens may
    /// follow either element.
    /// </summary>
    public static readonly BitSet FOLLOW_letDefintion_in_roleBody435 = new BitSet(new ulong[]{0x06FFF8F2001C49E2UL, 0x0000000000000008UL});
    public static readonly BitSet FOLLOW_definition_in_roleBody443 = new BitSet(new ulong[]{0x06FFF8F2001C49E2UL, 0x0000000000000008UL});
    /// <summary>
    /// assertion sets form a chain, one for each point in the assertion node where the runtime
    /// matches a token or a sub-rule.
    /// </summary>
    public static readonly BitSet FOLLOW_56_in_assertion474 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_assertion478 = new BitSet(new ulong[]{0x00E8000000000000UL});
    public static readonly BitSet FOLLOW_57_in_assertion495 = new BitSet(new ulong[]{0x0AE0500000000040UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_set_in_assertion503 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_70_in_assertion617 = new BitSet(new ulong[]{0x0AE0400000000040UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_71_in_assertion643 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_assertion648 = new BitSet(new ulong[]{0x0008000000000000UL});
    public static readonly BitSet FOLLOW_73_in_assertion673 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_assertion678 = new BitSet(new ulong[]{0x0000031000000000UL});
    public static readonly BitSet FOLLOW_72_in_assertion700 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_assertion706 = new BitSet(new ulong[]{0x0008000000000008UL});
    /// <summary>
    /// The set after BLOCK_NODE and the set after each statement of block are equal.
    /// </summary>
    public static readonly BitSet FOLLOW_BLOCK_NODE_in_block757 = new BitSet(new ulong[]{0x0002000000000008UL, 0x00000000000091A0UL});
    public static readonly BitSet FOLLOW_statement_in_block762 = new BitSet(new ulong[]{0x0002000000000008UL, 0x00000000000091A0UL});
    /// <summary>
    /// The four statement sets are equal single words, so any of block, ifExpression,
    /// whileExpression or expression is followed by the same set.
    /// </summary>
    public static readonly BitSet FOLLOW_block_in_statement795 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_ifExpression_in_statement811 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_whileExpression_in_statement827 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_expression_in_statement843 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// In expression, the sets after ASSIGNMENT_NODE and after its conditionalOrExpression are
    /// equal, while the set after the nested expression is a single word.
    /// </summary>
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_expression886 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_ASSIGNMENT_NODE_in_expression895 = new BitSet(new ulong[]{0x0AE0400000000080UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_expression899 = new BitSet(new ulong[]{0x0AE0400000000080UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_expression_in_expression904 = new BitSet(new ulong[]{0x0000000000000008UL});
    /// <summary>
    /// These groups of three repeat one pattern for each operator: the set after the operator and
    /// the set after its first operand are equal, and the set after the second operand is a single
    /// word different from both.
    /// </summary>
    public static readonly BitSet FOLLOW_64_in_conditionalOrExpression937 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression941 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression946 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_63_in_conditionalOrExpression956 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression960 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression965 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_75_in_conditionalOrExpression975 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression979 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression984 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_76_in_conditionalOrExpression995 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression999 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1004 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_77_in_conditionalOrExpression1017 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1021 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1026 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_78_in_conditionalOrExpression1040 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1044 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1049 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_79_in_conditionalOrExpression1064 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1068 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1073 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_80_in_conditionalOrExpression1087 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1091 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1096 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_81_in_conditionalOrExpression1112 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1116 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1121 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_51_in_conditionalOrExpression1135 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1139 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1144 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_82_in_conditionalOrExpression1160 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1164 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1169 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_83_in_conditionalOrExpression1183 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1187 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1192 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_84_in_conditionalOrExpression1209 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1213 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1218 = new BitSet(new ulong[]{0x0000000000000008UL});
    /// <summary>
    /// The sets after the unary operand and after the VAR_NODE expression carry bits in the second
    /// word that the operator sets above do not.
    /// </summary>
    public static readonly BitSet FOLLOW_UNARY_NODE_in_conditionalOrExpression1236 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1240 = new BitSet(new ulong[]{0x0000000000000008UL, 0x00000F0000000000UL});
    public static readonly BitSet FOLLOW_VAR_NODE_in_conditionalOrExpression1250 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_conditionalOrExpression1252 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1256 = new BitSet(new ulong[]{0x0000000000000008UL, 0x00000F0000000000UL});
    /// <summary>
    /// This second VAR_NODE group has two ID sets in a row and then a single-word set.
    /// </summary>
    public static readonly BitSet FOLLOW_VAR_NODE_in_conditionalOrExpression1268 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_conditionalOrExpression1272 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_conditionalOrExpression1276 = new BitSet(new ulong[]{0x0000000000000008UL});
    /// <summary>
    /// The INT and the two literal sets here each take one single-word set, as the leaf elements of
    /// conditionalOrExpression.
    /// </summary>
    public static readonly BitSet FOLLOW_INT_in_conditionalOrExpression1284 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_53_in_conditionalOrExpression1292 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_54_in_conditionalOrExpression1300 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_62_in_conditionalOrExpression1309 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1313 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_101_in_conditionalOrExpression1323 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1327 = new BitSet(new ulong[]{0x0000000000000008UL});
    /// <summary>
    /// CALL_NODE sets: the one after the ID has words in both ulongs, and the two
    /// conditionalOrExpression sets after it differ from each other.
    /// </summary>
    public static readonly BitSet FOLLOW_CALL_NODE_in_conditionalOrExpression1337 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_conditionalOrExpression1339 = new BitSet(new ulong[]{0x0AE0500000000248UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1343 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1349 = new BitSet(new ulong[]{0x0AE0400000000080UL, 0x0000000000000018UL});
    /// <summary>
    /// letDefintion sets cover LET_NODE with its ID, expression and recordExpression, and
    /// LET_ARRAY_NODE with its ID and expression.
    /// </summary>
    public static readonly BitSet FOLLOW_LET_NODE_in_letDefintion1380 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_letDefintion1382 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_expression_in_letDefintion1387 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_recordExpression_in_letDefintion1394 = new BitSet(new ulong[]{0x0400000000000000UL});
    public static readonly BitSet FOLLOW_LET_ARRAY_NODE_in_letDefintion1409 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_letDefintion1411 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_expression_in_letDefintion1415 = new BitSet(new ulong[]{0x0008000000000008UL});
    /// <summary>
    /// ifExpression has two statement sets with different values, and whileExpression has one; each
    /// set after the condition expression is equal in both rules.
    /// </summary>
    public static readonly BitSet FOLLOW_88_in_ifExpression1454 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_expression_in_ifExpression1458 = new BitSet(new ulong[]{0x0002000000000000UL, 0x00000000000091A0UL});
    public static readonly BitSet FOLLOW_statement_in_ifExpression1464 = new BitSet(new ulong[]{0x0002000000000002UL, 0x00000000000091A0UL});
    public static readonly BitSet FOLLOW_statement_in_ifExpression1469 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_90_in_whileExpression1506 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_expression_in_whileExpression1510 = new BitSet(new ulong[]{0x0002000000000000UL, 0x00000000000091A0UL});
    public static readonly BitSet FOLLOW_statement_in_whileExpression1515 = new BitSet(new ulong[]{0x0000000000000008UL});
    /// <summary>
    /// recordExpression sets: one after RECORD_NODE and one after each expression inside it.
    /// </summary>
    public static readonly BitSet FOLLOW_RECORD_NODE_in_recordExpression1568 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_expression_in_recordExpression1573 = new BitSet(new ulong[]{0x0000000000000008UL, 0x0000000000008000UL});
    /// <summary>
    /// definition sets: one after DEFINITION_NODE, one for each of its two IDs, and one after
    /// processExpr.
    /// </summary>
    public static readonly BitSet FOLLOW_DEFINITION_NODE_in_definition1612 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_definition1616 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_definition1621 = new BitSet(new ulong[]{0x06FFF072001C4C00UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_definition1628 = new BitSet(new ulong[]{0x0000000000000008UL});
    /// <summary>
    /// processExpr sets come in groups, one group for each node kind, each ending with the set used
    /// after the nested processExpr.
    /// </summary>
    public static readonly BitSet FOLLOW_CASE_PROCESS_NODE_in_processExpr1664 = new BitSet(new ulong[]{0x0000000000000000UL, 0x0000000000010000UL});
    public static readonly BitSet FOLLOW_caseExprCondition_in_processExpr1667 = new BitSet(new ulong[]{0x06FFF072001C4C00UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1674 = new BitSet(new ulong[]{0x0000000000000000UL, 0x00000000003C0000UL});
    public static readonly BitSet FOLLOW_91_in_processExpr1686 = new BitSet(new ulong[]{0x06FFF072001C4C00UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1691 = new BitSet(new ulong[]{0x0008000000000008UL});
    /// <summary>
    /// INTERLEAVE_NODE and EXTERNAL_CHOICE_NODE groups have equal values element by element: the
    /// node, then paralDef, then processExpr.
    /// </summary>
    public static readonly BitSet FOLLOW_INTERLEAVE_NODE_in_processExpr1708 = new BitSet(new ulong[]{0x0000080000000000UL});
    public static readonly BitSet FOLLOW_paralDef_in_processExpr1713 = new BitSet(new ulong[]{0x06FFF072001C4C00UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1724 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_IF_PROCESS_NODE_in_processExpr1735 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_processExpr1739 = new BitSet(new ulong[]{0x06FFF072001C4C00UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1744 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1751 = new BitSet(new ulong[]{0x1000000000000000UL});
    public static readonly BitSet FOLLOW_60_in_processExpr1767 = new BitSet(new ulong[]{0x06FFF072001C4C00UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1772 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_EXTERNAL_CHOICE_NODE_in_processExpr1790 = new BitSet(new ulong[]{0x0000080000000000UL});
    public static readonly BitSet FOLLOW_paralDef_in_processExpr1795 = new BitSet(new ulong[]{0x06FFF072001C4C00UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1806 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_52_in_processExpr1821 = new BitSet(new ulong[]{0x06FFF072001C4C00UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1825 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1831 = new BitSet(new ulong[]{0x0008000000000002UL});
    /// <summary>
    /// CHANNEL_OUT_NODE, CHANNEL_IN_NODE and CHANNEL_COMMUNICATE_NODE groups have one ID set for
    /// each ID they match, so their lengths differ.
    /// </summary>
    public static readonly BitSet FOLLOW_CHANNEL_OUT_NODE_in_processExpr1841 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1845 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1849 = new BitSet(new ulong[]{0x06FFF072001C64C0UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_expression_in_processExpr1853 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1859 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_CHANNEL_IN_NODE_in_processExpr1870 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1874 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1879 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1883 = new BitSet(new ulong[]{0x06FFF072001C6500UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1888 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_ASSIGNMENT_EXP_NODE_in_processExpr1899 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_expression_in_processExpr1903 = new BitSet(new ulong[]{0x06FFF072001C6500UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1908 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_CHANNEL_COMMUNICATE_NODE_in_processExpr1919 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1923 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1927 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1931 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1935 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1939 = new BitSet(new ulong[]{0x06FFF022000C7500UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1944 = new BitSet(new ulong[]{0x0008000000000008UL});
    /// <summary>
    /// SERVICE_INVOCATION_NODE has three ID sets followed by a conditionalOrExpression set whose
    /// value equals that of the last ID set.
    /// </summary>
    public static readonly BitSet FOLLOW_SERVICE_INVOCATION_NODE_in_processExpr1955 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1959 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1963 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr1967 = new BitSet(new ulong[]{0x06FFF022000C7500UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_processExpr1972 = new BitSet(new ulong[]{0x06FFF022000C7500UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr1981 = new BitSet(new ulong[]{0x0008000000000008UL});
    /// <summary>
    /// The GUARD_NODE group matches a condition and then a processExpr, like IF_PROCESS_NODE.
    /// </summary>
    public static readonly BitSet FOLLOW_GUARD_NODE_in_processExpr1992 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_processExpr1996 = new BitSet(new ulong[]{0x06FFF072001C4C00UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr2001 = new BitSet(new ulong[]{0x0008000000000008UL});
    /// <summary>
    /// SERVICE_INVOKING_NODE and SERVICE_INVOKED_NODE groups both take two ID sets, but the sets
    /// after their second IDs differ.
    /// </summary>
    public static readonly BitSet FOLLOW_SERVICE_INVOKING_NODE_in_processExpr2015 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr2019 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr2024 = new BitSet(new ulong[]{0x06FFF072001C9D00UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr2033 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_SERVICE_INVOKED_NODE_in_processExpr2045 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr2049 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr2054 = new BitSet(new ulong[]{0x06FFF072001C4C00UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_processExpr2062 = new BitSet(new ulong[]{0x0008000000000008UL});
    /// <summary>
    /// The ATOM_NODE group sets a set after the ID and after an expression, followed by sets for
    /// two literal tokens.
    /// </summary>
    public static readonly BitSet FOLLOW_ATOM_NODE_in_processExpr2075 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_processExpr2077 = new BitSet(new ulong[]{0x06FFF072001CCC00UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_expression_in_processExpr2092 = new BitSet(new ulong[]{0x06FFF072001C4C00UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_98_in_processExpr2117 = new BitSet(new ulong[]{0x06FFF072001C4C00UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_99_in_processExpr2129 = new BitSet(new ulong[]{0x06FFF072001C4C00UL, 0x0000000000000018UL});
    /// <summary>
    /// caseExprCondition sets follow CASE_PROCESS_CONDITION_NODE, its condition and the nested
    /// processExpr.
    /// </summary>
    public static readonly BitSet FOLLOW_CASE_PROCESS_CONDITION_NODE_in_caseExprCondition2149 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_caseExprCondition2153 = new BitSet(new ulong[]{0x06FFF072001C4C00UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_processExpr_in_caseExprCondition2158 = new BitSet(new ulong[]{0x0008000000000008UL});
    /// <summary>
    /// After the PARADEF1_NODE entries come two conditionalOrExpression sets, where PARADEF_NODE
    /// has one; in both, the last set is the single word that ends the group.
    /// </summary>
    public static readonly BitSet FOLLOW_PARADEF_NODE_in_paralDef2199 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_paralDef2206 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_paralDef2235 = new BitSet(new ulong[]{0x0008000000000008UL});
    public static readonly BitSet FOLLOW_PARADEF1_NODE_in_paralDef2270 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_ID_in_paralDef2274 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_paralDef2279 = new BitSet(new ulong[]{0x0AE0500000000240UL, 0x0000000000000018UL});
    public static readonly BitSet FOLLOW_conditionalOrExpression_in_paralDef2284 = new BitSet(new ulong[]{0x0008000000000008UL});
}
} // namespace 
