/*
 * Supplies the static tables that drive CSPTreeParser, which extends the ANTLR 3 Parser and reads
 * its input from an ITokenStream. tokenNames turns a numeric token type into a printable name, and
 * those same numbers appear in the names of the FOLLOW_ fields. Six private nested DFA classes
 * each wrap one prediction decision by binding its number, its description and its unpacked state
 * arrays. The FOLLOW_ BitSets record, for each grammar position, which tokens may come next; the
 * base recognizer uses them to recover from a syntax error. Every table is static and read-only,
 * so all parser instances share them, and only the RecognizerSharedState differs from one instance
 * to another.
 */
namespace  OBLAVIK.ModelChecking.CSP 
{
using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;


using Antlr.Runtime.Tree;
public partial class CSPTreeParser : Parser
{
    /// <summary>
    /// Indexed by token type: entry n is the display name for type n, so this order must match the
    /// token type numbers, and adding or removing an entry shifts every later name. The first four
    /// entries are the ANTLR 3 reserved types for an invalid token, end-of-rule, DOWN and UP. Next
    /// come the node-type names up to ALPHABET_NOTE, then the lexer tokens ID through LINE_COMMENT,
    /// and last the quoted keywords and punctuation. For example, FOLLOW_47_in_channel311 refers to
    /// type 47, which this array lists as 'channel'.
    /// </summary>
    internal static readonly string[] tokenNames = new string[] {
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
		"LET_ARRAY_NODE", 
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
		"'channel'", 
		"';'", 
		"'#'", 
		"'assert'", 
		"'|='", 
		"'('", 
		"')'", 
		"'[]'", 
		"'<>'", 
		"'!'", 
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
		"'<F>'", 
		"'<FD>'", 
		"'srefines'", 
		"'equals'", 
		"'sequals'", 
		"','", 
		"'alphabet'", 
		"'{'", 
		"'}'", 
		"'define'", 
		"'-'", 
		"'true'", 
		"'false'", 
		"'='", 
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
		"'['", 
		"']'", 
		"'call'", 
		"'var'", 
		"'if'", 
		"'else'", 
		"'while'", 
		"'|||'", 
		"'@'", 
		"':'", 
		"'..'", 
		"'|>'", 
		"'\\\\'", 
		"'wl'", 
		"'sl'", 
		"'sf'", 
		"'wf'", 
		"'?'", 
		"'case'", 
		"'default'", 
		"'Skip'", 
		"'Stop'"
    };

    /// <summary>
    /// Names the grammar source that the rule descriptions in the DFA classes below are quoted
    /// from; the base recognizer can report it in diagnostics.
    /// </summary>
    public override string GrammarFileName { get { return "CSPTree.g"; } }

    #region Constructors

    /// <summary>
    /// Gives the parser its own new RecognizerSharedState. Its follow stack, error-recovery flag
    /// and backtracking depth therefore start empty and belong to this instance alone.
    /// </summary>
    public CSPTreeParser(ITokenStream input) :
        this(input, new RecognizerSharedState())
    {
    }
    /// <summary>
    /// Lets a caller supply the RecognizerSharedState, so that several recognizers can share one
    /// follow stack, error count and backtracking level during a single parse. Nothing else needs
    /// to be set up here, because every table this parser uses is a static field.
    /// </summary>
    public CSPTreeParser(ITokenStream input, RecognizerSharedState state)
        : base(input, state)
    {
    }

	/// <summary>
	/// Holds the encoded transition rows for decision 4, one string per DFA state.
	/// UnpackEncodedStringArray expands each string into a short[] row, and an empty string unpacks
	/// to an empty row. This field must stay above DFA4_transition: static initializers in one file
	/// run in textual order, and that later field reads this one.
	/// </summary>
	private static readonly string[] DFA4_transitionS = new string[] {
	    "", "", "", "", "", "", "", "", "", "",
	    "", "", "", "", "", "", "", "", "", ""
	};
	/// <summary>
	/// Gives, for each state, the target of its end-of-token edge, unpacked from an encoded run of
	/// count/value pairs. Predict indexes this array and its siblings with the same state number,
	/// so all of them must cover the same set of states.
	/// </summary>
	private static readonly short[] DFA4_eot = DFA.UnpackEncodedString("\u0014\uFFFF");
	/// <summary>
	/// Tells Predict what to do when it reaches end of input in a given state. A non-negative entry
	/// names the state whose accept value is returned; any other entry leaves the prediction with
	/// no viable alternative.
	/// </summary>
	private static readonly short[] DFA4_eof = DFA.UnpackEncodedString("\u0014\uFFFF");
	/// <summary>
	/// Smallest token type for which each state has a table edge. Predict subtracts it from the
	/// lookahead type to find the slot in that state's transition row.
	/// </summary>
	private static readonly char[] DFA4_min = DFA.UnpackEncodedStringToUnsignedChars(DFA4_minS);
	/// <summary>
	/// Largest such token type for each state, so min and max together bound the row index. For
	/// example, a state with min 41 and max 43 maps lookahead 43 to slot 2, and a lookahead outside
	/// 41..43 bypasses the row.
	/// </summary>
	private static readonly char[] DFA4_max = DFA.UnpackEncodedStringToUnsignedChars(DFA4_maxS);
	/// <summary>
	/// Predicted alternative for each state. Predict returns accept[s] as soon as it enters a state
	/// whose entry is at least one, and that value is the 1-based alternative of the rule quoted in
	/// Description.
	/// </summary>
	private static readonly short[] DFA4_accept = DFA.UnpackEncodedString(DFA4_acceptS);
	/// <summary>
	/// Marks states whose outgoing edges depend on predicates. For a marked state Predict uses
	/// special-transition handling rather than the table row.
	/// </summary>
	private static readonly short[] DFA4_special = DFA.UnpackEncodedString(DFA4_specialS);
	/// <summary>
	/// Rows are indexed first by state, then by lookahead type minus min[state]. Each cell holds
	/// the next state, or a negative value meaning there is no edge.
	/// </summary>
	private static readonly short[][] DFA4_transition = DFA.UnpackEncodedStringArray(DFA4_transitionS);

	/// <summary>
	/// Prediction automaton for decision 4, which chooses between the two paralDef forms quoted in
	/// Description. Both forms start with the same node, ID and eventExpr and differ only in the
	/// trailing block, so the choice has to be made by looking ahead past that shared prefix.
	/// </summary>
	private class DFA4 : DFA 
	{

	    /// <summary>
	    /// Binds the shared static tables to this instance; the recognizer argument is the parser
	    /// that owns the decision.
	    /// </summary>
	    public DFA4(BaseRecognizer recognizer) 
	    {
	        // Stored on the base DFA so that a failed prediction made while backtracking can set
	        // the recognizer's failed flag instead of throwing.
	        OwnerRecognizer = recognizer;
	        // Identifies this choice point in NoViableAltException reports, so it must stay in
	        // step with the Description text and the table set assigned below.
	        this.decisionNumber = 4;
	        // These assignments copy array references, not array contents. Every DFA4 instance
	        // therefore shares the static arrays, and nothing may write into them while parsing.
	        this.eot = DFA4_eot;
	        this.eof = DFA4_eof;
	        this.min = DFA4_min;
	        this.max = DFA4_max;
	        this.accept = DFA4_accept;
	        this.special = DFA4_special;
	        this.transition = DFA4_transition;
	    }
	    #region DFA
	    /// <summary>
	    /// Supplies the text used as the decision's description when prediction fails, so parse
	    /// error messages quote this grammar fragment.
	    /// </summary>
	    override public string Description
	    {
	        // Alternatives are numbered in the order written. An accept value of 1 selects the
	        // PARADEF_NODE form with a block, and 2 selects the PARADEF1_NODE form without one.
	        get { return "175:1: paralDef : ( ^( PARADEF_NODE operands= ID fea= eventExpr blk= block ) | ^( PARADEF1_NODE operands= ID fea= eventExpr ) );"; }
	    }
	    #endregion
	}

	/// <summary>
	/// Holds one encoded row per state of decision 11, fourteen in all. The row encoding is the
	/// same as in the other transition tables, and this field has to precede DFA11_transition in
	/// the file.
	/// </summary>
	private static readonly string[] DFA11_transitionS = new string[] {
	    "\u0001\u0001", "\u0001\u0002", "\u0001\u0003", "", "", "", "", "", "", "",
	    "\u0001\uFFFF", "\u0001\uFFFF", "", ""
	};
	/// <summary>
	/// Unpacked from an inline literal rather than from a named field. Its length, like that of the
	/// other DFA11 arrays, has to equal the number of entries in DFA11_transitionS so that every
	/// state index is valid in all of them.
	/// </summary>
	private static readonly short[] DFA11_eot = DFA.UnpackEncodedString("\u000E\uFFFF");
	/// <summary>
	/// Consulted only when the lookahead is end of input. A state without a usable entry there ends
	/// in a no-viable-alternative report.
	/// </summary>
	private static readonly short[] DFA11_eof = DFA.UnpackEncodedString("\u000E\uFFFF");
	private static readonly char[] DFA11_min = DFA.UnpackEncodedStringToUnsignedChars(DFA11_minS);
	private static readonly char[] DFA11_max = DFA.UnpackEncodedStringToUnsignedChars(DFA11_maxS);
	private static readonly short[] DFA11_accept = DFA.UnpackEncodedString(DFA11_acceptS);
	private static readonly short[] DFA11_special = DFA.UnpackEncodedString(DFA11_specialS);
	/// <summary>
	/// Expands DFA11_transitionS row by row; a row's slots line up with the token range between
	/// DFA11_min and DFA11_max for that state.
	/// </summary>
	private static readonly short[][] DFA11_transition = DFA.UnpackEncodedStringArray(DFA11_transitionS);

	/// <summary>
	/// Decides among the three alternatives quoted in Description. Each begins with interleaveExpr
	/// and then differs in what follows: a choice node, an interaction channel, or nothing. Because
	/// the shared opening can be any length, the automaton has to scan beyond it before it can
	/// accept.
	/// </summary>
	private class DFA11 : DFA 
	{

	    public DFA11(BaseRecognizer recognizer) 
	    {
	        OwnerRecognizer = recognizer;
	        // Decision 11 is the number NoViableAltException carries when none of the three
	        // alternatives fits the input.
	        this.decisionNumber = 11;
	        this.eot = DFA11_eot;
	        this.eof = DFA11_eof;
	        this.min = DFA11_min;
	        this.max = DFA11_max;
	        this.accept = DFA11_accept;
	        this.special = DFA11_special;
	        this.transition = DFA11_transition;
	    }
	    #region DFA
	    override public string Description
	    {
	        // Alternative 3, a bare interleaveExpr, is the form chosen when nothing after the
	        // first operand matches the other two.
	        get { return "407:2: (im= interleaveExpr ( INTERNAL_CHOICE_NODE | DETERMINED_CHOICE_NODE ) id= parallelExpr |im= interleaveExpr INTERACTION_CHANNEL id= parallelExpr |im= interleaveExpr )"; }
	    }
	    #endregion
	}

	/// <summary>
	/// Holds fifteen encoded rows, one per state of decision 12. DFA12_transition below depends on
	/// this field already being set when its initializer runs.
	/// </summary>
	private static readonly string[] DFA12_transitionS = new string[] {
	    "", "\u0001\uFFFF", "\u0001\uFFFF", "\u0001\uFFFF", "\u0001\uFFFF", "\u0001\uFFFF", "\u0001\uFFFF", "\u0001\uFFFF", "\u0001\uFFFF", "\u0001\uFFFF",
	    "", "", "", "", ""
	};
	/// <summary>
	/// Like the DFA4 and DFA11 arrays, these are unpacked once when the class is initialized and
	/// then shared by every parser instance.
	/// </summary>
	private static readonly short[] DFA12_eot = DFA.UnpackEncodedString("\u000F\uFFFF");
	private static readonly short[] DFA12_eof = DFA.UnpackEncodedString("\u000F\uFFFF");
	private static readonly char[] DFA12_min = DFA.UnpackEncodedStringToUnsignedChars(DFA12_minS);
	private static readonly char[] DFA12_max = DFA.UnpackEncodedStringToUnsignedChars(DFA12_maxS);
	private static readonly short[] DFA12_accept = DFA.UnpackEncodedString(DFA12_acceptS);
	private static readonly short[] DFA12_special = DFA.UnpackEncodedString(DFA12_specialS);
	private static readonly short[][] DFA12_transition = DFA.UnpackEncodedStringArray(DFA12_transitionS);

	/// <summary>
	/// Chooses among the five parallelExpr forms quoted in Description. All of them start with
	/// internalChoiceExpr, and what follows decides the alternative: a choice node, an interaction
	/// channel, a parallel channel with a paralDef, an interleave channel, or nothing.
	/// </summary>
	private class DFA12 : DFA 
	{

	    public DFA12(BaseRecognizer recognizer) 
	    {
	        OwnerRecognizer = recognizer;
	        // Decision 12 is the number reported in NoViableAltException when none of the five
	        // parallelExpr forms fits.
	        this.decisionNumber = 12;
	        this.eot = DFA12_eot;
	        this.eof = DFA12_eof;
	        this.min = DFA12_min;
	        this.max = DFA12_max;
	        this.accept = DFA12_accept;
	        this.special = DFA12_special;
	        this.transition = DFA12_transition;
	    }
	    #region DFA
	    override public string Description
	    {
	        // Alternatives are numbered left to right, so accept value 3 means the
	        // PARALLEL_CHANNEL paralDef form and 5 means a lone internalChoiceExpr.
	        get { return "418:1: parallelExpr : (im= internalChoiceExpr ( INTERNAL_CHOICE_NODE | DETERMINED_CHOICE_NODE ) id= internalChoiceExpr | im= internalChoiceExpr INTERACTION_CHANNEL id= internalChoiceExpr | im= internalChoiceExpr PARALLEL_CHANNEL paralDef id= interleaveExpr | im= internalChoiceExpr INTERLEAVE_CHANNEL id= interleaveExpr | im= internalChoiceExpr );"; }
	    }
	    #endregion
	}

	/// <summary>
	/// Holds eleven encoded rows for decision 60, expanded into DFA60_transition below, which reads
	/// this field.
	/// </summary>
	private static readonly string[] DFA60_transitionS = new string[] {
	    "", "", "", "", "", "", "", "", "", "",
	    ""
	};
	/// <summary>
	/// Decision 60 takes its eot and eof data from named encoded fields, as DFA74 does, whereas
	/// DFA4, DFA11, DFA12 and DFA64 use inline literals; the unpacking is the same either way.
	/// </summary>
	private static readonly short[] DFA60_eot = DFA.UnpackEncodedString(DFA60_eotS);
	private static readonly short[] DFA60_eof = DFA.UnpackEncodedString(DFA60_eofS);
	private static readonly char[] DFA60_min = DFA.UnpackEncodedStringToUnsignedChars(DFA60_minS);
	private static readonly char[] DFA60_max = DFA.UnpackEncodedStringToUnsignedChars(DFA60_maxS);
	private static readonly short[] DFA60_accept = DFA.UnpackEncodedString(DFA60_acceptS);
	private static readonly short[] DFA60_special = DFA.UnpackEncodedString(DFA60_specialS);
	private static readonly short[][] DFA60_transition = DFA.UnpackEncodedStringArray(DFA60_transitionS);

	/// <summary>
	/// Picks one of the five event node kinds quoted in Description: four marked variants and the
	/// plain one. A result of n means the nth node type in that list, so for example 3 selects
	/// EVENT_WF_NODE.
	/// </summary>
	private class DFA60 : DFA 
	{

	    public DFA60(BaseRecognizer recognizer) 
	    {
	        OwnerRecognizer = recognizer;
	        // Decision 60 is the number reported if none of the five event node kinds matches the
	        // lookahead.
	        this.decisionNumber = 60;
	        this.eot = DFA60_eot;
	        this.eof = DFA60_eof;
	        this.min = DFA60_min;
	        this.max = DFA60_max;
	        this.accept = DFA60_accept;
	        this.special = DFA60_special;
	        this.transition = DFA60_transition;
	    }
	    #region DFA
	    override public string Description
	    {
	        // The order of this list fixes the alternative numbers, so reordering it would change
	        // which branch each accept value leads to.
	        get { return "710:2: ( EVENT_WL_NODE | EVENT_SL_NODE | EVENT_WF_NODE | EVENT_SF_NODE | EVENT_PLAIN_NODE )"; }
	    }
	    #endregion
	}

	/// <summary>
	/// Holds fifteen encoded rows for decision 64, one per state. DFA64_transition is initialized
	/// from this field and must come after it.
	/// </summary>
	private static readonly string[] DFA64_transitionS = new string[] {
	    "", "\u0001\uFFFF", "\u0001\uFFFF", "\u0001\uFFFF", "\u0001\uFFFF", "\u0001\uFFFF", "", "", "", "",
	    "", "", "", "", ""
	};
	private static readonly short[] DFA64_eot = DFA.UnpackEncodedString("\u000F\uFFFF");
	private static readonly short[] DFA64_eof = DFA.UnpackEncodedString("\u000F\uFFFF");
	private static readonly char[] DFA64_min = DFA.UnpackEncodedStringToUnsignedChars(DFA64_minS);
	private static readonly char[] DFA64_max = DFA.UnpackEncodedStringToUnsignedChars(DFA64_maxS);
	private static readonly short[] DFA64_accept = DFA.UnpackEncodedString(DFA64_acceptS);
	private static readonly short[] DFA64_special = DFA.UnpackEncodedString(DFA64_specialS);
	private static readonly short[][] DFA64_transition = DFA.UnpackEncodedStringArray(DFA64_transitionS);

	/// <summary>
	/// Selects among the ten atom alternatives quoted in Description, from a definition reference
	/// to a CALL_NODE with an optional block. For example, a prediction of 10 leads into the
	/// CALL_NODE branch.
	/// </summary>
	private class DFA64 : DFA 
	{

	    public DFA64(BaseRecognizer recognizer) 
	    {
	        OwnerRecognizer = recognizer;
	        // Decision 64 is the number reported when no atom alternative matches.
	        this.decisionNumber = 64;
	        this.eot = DFA64_eot;
	        this.eof = DFA64_eof;
	        this.min = DFA64_min;
	        this.max = DFA64_max;
	        this.accept = DFA64_accept;
	        this.special = DFA64_special;
	        this.transition = DFA64_transition;
	    }
	    #region DFA
	    override public string Description
	    {
	        // Several of these alternatives contain repeated parts, such as validalpha expressions
	        // or one or more caseCondition entries, which is why the choice is driven by a state
	        // table rather than a single token test.
	        get { return "745:1: atom : ( ^( DEFINITION_REF_NODE ID ( exp= expression )? ( exp= expression )? ) | CHAOS | ^( SELECTING_NODE ( validalpha= expression )* im= interleaveExpr ) | ^( ALPHABET_NOTE ap= expression im= interleaveExpr ) | ^( HIDING_ALPHA_NODE hidings= interleaveExpr ( validalpha= expression )* im= interleaveExpr ) | ^( HIDING_NODE hidings= interleaveExpr im= interleaveExpr ) | ^( EVENT_NODE eventf= eventM im= interleaveExpr ) | ^( IF_PROCESS_NODE cond= ifExpr ( 'else' im= interleaveExpr )? ) | ^( CASE_PROCESS_NODE ( cond= caseCondition )+ ( defaultP= interleaveExpr )? ) | ^( CALL_NODE ID (ids= block )? ) );"; }
	    }
	    #endregion
	}

	/// <summary>
	/// Holds twenty-three encoded rows, the largest state count among the decisions here, for the
	/// loop in decision 74.
	/// </summary>
	private static readonly string[] DFA74_transitionS = new string[] {
	    "", "\u0001\uFFFF", "", "", "", "", "", "", "", "",
	    "", "", "", "", "", "", "", "", "", "",
	    "", "", ""
	};
	/// <summary>
	/// Read from named encoded fields, like DFA60's; every array must cover the same twenty-three
	/// states.
	/// </summary>
	private static readonly short[] DFA74_eot = DFA.UnpackEncodedString(DFA74_eotS);
	private static readonly short[] DFA74_eof = DFA.UnpackEncodedString(DFA74_eofS);
	private static readonly char[] DFA74_min = DFA.UnpackEncodedStringToUnsignedChars(DFA74_minS);
	private static readonly char[] DFA74_max = DFA.UnpackEncodedStringToUnsignedChars(DFA74_maxS);
	private static readonly short[] DFA74_accept = DFA.UnpackEncodedString(DFA74_acceptS);
	private static readonly short[] DFA74_special = DFA.UnpackEncodedString(DFA74_specialS);
	private static readonly short[][] DFA74_transition = DFA.UnpackEncodedStringArray(DFA74_transitionS);

	/// <summary>
	/// Loop-control decision for the closure quoted in Description. On each pass, prediction either
	/// picks one of the two repeat alternatives, a plain eventName or a '-' eventName, or picks the
	/// exit, which ends the loop.
	/// </summary>
	private class DFA74 : DFA 
	{

	    public DFA74(BaseRecognizer recognizer) 
	    {
	        OwnerRecognizer = recognizer;
	        this.decisionNumber = 74;
	        this.eot = DFA74_eot;
	        this.eof = DFA74_eof;
	        this.min = DFA74_min;
	        this.max = DFA74_max;
	        this.accept = DFA74_accept;
	        this.special = DFA74_special;
	        this.transition = DFA74_transition;
	    }
	    #region DFA
	    override public string Description
	    {
	        // The "loopback" wording shows that this decision is evaluated at the end of each
	        // iteration, not only at the first entry to the loop.
	        get { return "()* loopback of 854:12: (id= eventName | '-' id= eventName )*"; }
	    }
	    #endregion
	}
	#endregion

	#region Follow sets
    /// <summary>
    /// Each field is a set of token types that may legally come next after one element at one point
    /// of a rule, named FOLLOW_&lt;element&gt;_in_&lt;rule&gt;&lt;position&gt;. In ANTLR 3 a rule
    /// pushes the matching set before each sub-rule call, and error recovery skips input until it
    /// reaches a token in the union of the sets on the stack. Each ulong word covers 64 token
    /// types, word i holding types 64i to 64i+63, so type 72 (',') sits in the second word at bit
    /// 8.
    /// </summary>
    private static readonly BitSet FOLLOW_specBody_in_specification241 = new BitSet(new ulong[]{705886465032194UL, 1073741824UL});
    /// <summary>
    /// Six sets, one for each kind of top-level item that specBody can parse: letDefintion,
    /// definition, assertion, alphabet, define and channel. The arrays are identical because each
    /// item ends the rule at the same point.
    /// </summary>
    private static readonly BitSet FOLLOW_letDefintion_in_specBody259 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_definition_in_specBody267 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_assertion_in_specBody273 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_alphabet_in_specBody279 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_define_in_specBody284 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_channel_in_specBody289 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// The channel rule matches 'channel', ID, additiveExpression and ';' in that order; changing
    /// that sequence means replacing all four sets together.
    /// </summary>
    private static readonly BitSet FOLLOW_47_in_channel311 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_channel313 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_additiveExpression_in_channel317 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_48_in_channel319 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// The assertion rule matches '#', 'assert' and a definitionRef, then one of several property
    /// forms: '|=' with a token set, 'deadlockfree', 'reaches' ID, or one of 'refines', 'srefines',
    /// 'equals' and 'sequals', optionally marked '&lt;F&gt;' or '&lt;FD&gt;'. Most of these forms
    /// then take a second definitionRef, and the rule ends with ';'.
    /// </summary>
    private static readonly BitSet FOLLOW_49_in_assertion356 = new BitSet(new ulong[]{1125899906842624UL});
    private static readonly BitSet FOLLOW_50_in_assertion359 = new BitSet(new ulong[]{2199023255552UL});
    /// <summary>
    /// The sibling sets show that '|=' (type 51) and the keywords 'deadlockfree' through 'sequals'
    /// (types 64 to 71) can come next here, so this set needs both words of the BitSet.
    /// </summary>
    private static readonly BitSet FOLLOW_definitionRef_in_assertion361 = new BitSet(new ulong[]{2251799813685248UL, 231UL});
    private static readonly BitSet FOLLOW_51_in_assertion371 = new BitSet(new ulong[]{18442255867244969984UL});
    private static readonly BitSet FOLLOW_set_in_assertion373 = new BitSet(new ulong[]{18442537342221680640UL});
    private static readonly BitSet FOLLOW_64_in_assertion444 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_65_in_assertion454 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_assertion456 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_66_in_assertion465 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_definitionRef_in_assertion467 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_66_in_assertion476 = new BitSet(new ulong[]{0UL, 8UL});
    private static readonly BitSet FOLLOW_67_in_assertion478 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_definitionRef_in_assertion480 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_66_in_assertion489 = new BitSet(new ulong[]{0UL, 16UL});
    private static readonly BitSet FOLLOW_68_in_assertion491 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_definitionRef_in_assertion493 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_69_in_assertion502 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_definitionRef_in_assertion504 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_69_in_assertion513 = new BitSet(new ulong[]{0UL, 8UL});
    private static readonly BitSet FOLLOW_67_in_assertion515 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_definitionRef_in_assertion517 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_69_in_assertion526 = new BitSet(new ulong[]{0UL, 16UL});
    private static readonly BitSet FOLLOW_68_in_assertion528 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_definitionRef_in_assertion530 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_70_in_assertion539 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_definitionRef_in_assertion541 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_70_in_assertion556 = new BitSet(new ulong[]{0UL, 8UL});
    private static readonly BitSet FOLLOW_67_in_assertion558 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_definitionRef_in_assertion560 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_70_in_assertion569 = new BitSet(new ulong[]{0UL, 16UL});
    private static readonly BitSet FOLLOW_68_in_assertion571 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_definitionRef_in_assertion573 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_71_in_assertion582 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_definitionRef_in_assertion584 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_71_in_assertion599 = new BitSet(new ulong[]{0UL, 8UL});
    private static readonly BitSet FOLLOW_67_in_assertion601 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_definitionRef_in_assertion603 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_71_in_assertion612 = new BitSet(new ulong[]{0UL, 16UL});
    private static readonly BitSet FOLLOW_68_in_assertion614 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_definitionRef_in_assertion616 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_48_in_assertion623 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// A definitionRef is an ID followed by a parenthesised, comma-separated list of expressions.
    /// The sets for the first and the repeated expression are identical, because either can be
    /// followed by ',' or ')'.
    /// </summary>
    private static readonly BitSet FOLLOW_ID_in_definitionRef635 = new BitSet(new ulong[]{4503599627370498UL});
    private static readonly BitSet FOLLOW_52_in_definitionRef638 = new BitSet(new ulong[]{85579388036317184UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_definitionRef641 = new BitSet(new ulong[]{9007199254740992UL, 256UL});
    private static readonly BitSet FOLLOW_72_in_definitionRef644 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_definitionRef646 = new BitSet(new ulong[]{9007199254740992UL, 256UL});
    private static readonly BitSet FOLLOW_53_in_definitionRef654 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// The alphabet rule matches '#', 'alphabet', an ID, '{', eventName items separated by ',', '}'
    /// and ';'.
    /// </summary>
    private static readonly BitSet FOLLOW_49_in_alphabet693 = new BitSet(new ulong[]{0UL, 512UL});
    private static readonly BitSet FOLLOW_73_in_alphabet695 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_alphabet697 = new BitSet(new ulong[]{0UL, 1024UL});
    private static readonly BitSet FOLLOW_74_in_alphabet700 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_eventName_in_alphabet702 = new BitSet(new ulong[]{0UL, 2304UL});
    private static readonly BitSet FOLLOW_72_in_alphabet706 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_eventName_in_alphabet708 = new BitSet(new ulong[]{0UL, 2304UL});
    private static readonly BitSet FOLLOW_75_in_alphabet713 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_48_in_alphabet715 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// The define rule has three forms after '#' 'define' ID: an INT with an optional leading '-';
    /// 'true' or 'false'; or a conditionalOrExpression. Each form ends with ';'. The first two
    /// forms have copies under synpred41 and synpred43 further down, used when the parser tries a
    /// form speculatively.
    /// </summary>
    private static readonly BitSet FOLLOW_49_in_define750 = new BitSet(new ulong[]{0UL, 4096UL});
    private static readonly BitSet FOLLOW_76_in_define752 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_define754 = new BitSet(new ulong[]{8796093022208UL, 8192UL});
    private static readonly BitSet FOLLOW_77_in_define758 = new BitSet(new ulong[]{8796093022208UL});
    private static readonly BitSet FOLLOW_INT_in_define761 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_48_in_define763 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_49_in_define781 = new BitSet(new ulong[]{0UL, 4096UL});
    private static readonly BitSet FOLLOW_76_in_define783 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_define785 = new BitSet(new ulong[]{0UL, 49152UL});
    private static readonly BitSet FOLLOW_78_in_define792 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_79_in_define796 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_48_in_define799 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_49_in_define815 = new BitSet(new ulong[]{0UL, 4096UL});
    private static readonly BitSet FOLLOW_76_in_define817 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_define819 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_conditionalOrExpression_in_define823 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_48_in_define825 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// A block matches '{', any number of statement entries, an optional expression and '}'. The
    /// set after '{' repeats after each statement because another statement may follow.
    /// </summary>
    private static readonly BitSet FOLLOW_74_in_block849 = new BitSet(new ulong[]{76853663758286848UL, 11282738176UL});
    private static readonly BitSet FOLLOW_statement_in_block853 = new BitSet(new ulong[]{76853663758286848UL, 11282738176UL});
    private static readonly BitSet FOLLOW_expression_in_block858 = new BitSet(new ulong[]{0UL, 2048UL});
    private static readonly BitSet FOLLOW_75_in_block861 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// A statement is one of: a block, an ifExpression, a whileExpression, an expression followed
    /// by ';', or a lone ';'.
    /// </summary>
    private static readonly BitSet FOLLOW_block_in_statement891 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_ifExpression_in_statement923 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_whileExpression_in_statement932 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_expression_in_statement941 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_48_in_statement943 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_48_in_statement955 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// An expression is a conditionalOrExpression optionally followed by '=' and another
    /// expression. The right operand recurses into expression, so a chain such as a = b = c groups
    /// as a = (b = c).
    /// </summary>
    private static readonly BitSet FOLLOW_conditionalOrExpression_in_expression987 = new BitSet(new ulong[]{2UL, 65536UL});
    private static readonly BitSet FOLLOW_80_in_expression997 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_expression999 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// The operator chain runs from || through &amp;&amp;, == and !=, the relational operators, +
    /// and -, and * / %, down to the unary forms. Each level calls the next tighter one for its
    /// operands, so a || b &amp;&amp; c parses as a || (b &amp;&amp; c): conditionalOrExpression
    /// reads a, sees '||' (type 58) and calls conditionalAndExpression, which takes b &amp;&amp; c
    /// together.
    /// </summary>
    private static readonly BitSet FOLLOW_conditionalAndExpression_in_conditionalOrExpression1040 = new BitSet(new ulong[]{288230376151711746UL});
    private static readonly BitSet FOLLOW_58_in_conditionalOrExpression1044 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_conditionalAndExpression_in_conditionalOrExpression1047 = new BitSet(new ulong[]{288230376151711746UL});
    private static readonly BitSet FOLLOW_equalityExpression_in_conditionalAndExpression1067 = new BitSet(new ulong[]{144115188075855874UL});
    private static readonly BitSet FOLLOW_57_in_conditionalAndExpression1071 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_equalityExpression_in_conditionalAndExpression1074 = new BitSet(new ulong[]{144115188075855874UL});
    private static readonly BitSet FOLLOW_relationalExpression_in_equalityExpression1092 = new BitSet(new ulong[]{2UL, 393216UL});
    private static readonly BitSet FOLLOW_81_in_equalityExpression1097 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_82_in_equalityExpression1100 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_relationalExpression_in_equalityExpression1104 = new BitSet(new ulong[]{2UL, 393216UL});
    /// <summary>
    /// The relational operators are types 83 to 86, namely '&lt;', '&gt;', '&lt;=' and '&gt;='.
    /// Each one is followed by another additiveExpression.
    /// </summary>
    private static readonly BitSet FOLLOW_additiveExpression_in_relationalExpression1123 = new BitSet(new ulong[]{2UL, 7864320UL});
    private static readonly BitSet FOLLOW_83_in_relationalExpression1128 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_84_in_relationalExpression1133 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_85_in_relationalExpression1138 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_86_in_relationalExpression1143 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_additiveExpression_in_relationalExpression1147 = new BitSet(new ulong[]{2UL, 7864320UL});
    /// <summary>
    /// The additive operators are '+' (87) and '-' (77), and each operand is a
    /// multiplicativeExpression.
    /// </summary>
    private static readonly BitSet FOLLOW_multiplicativeExpression_in_additiveExpression1170 = new BitSet(new ulong[]{2UL, 8396800UL});
    private static readonly BitSet FOLLOW_87_in_additiveExpression1175 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_77_in_additiveExpression1180 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_multiplicativeExpression_in_additiveExpression1184 = new BitSet(new ulong[]{2UL, 8396800UL});
    /// <summary>
    /// The multiplicative operators are '*' (88), '/' (89) and '%' (90), and each operand is a
    /// unaryExpression.
    /// </summary>
    private static readonly BitSet FOLLOW_unaryExpression_in_multiplicativeExpression1200 = new BitSet(new ulong[]{2UL, 117440512UL});
    private static readonly BitSet FOLLOW_88_in_multiplicativeExpression1205 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_89_in_multiplicativeExpression1210 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_90_in_multiplicativeExpression1215 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_unaryExpression_in_multiplicativeExpression1220 = new BitSet(new ulong[]{2UL, 117440512UL});
    /// <summary>
    /// A leading '+' or '-' recurses into unaryExpression, so - - x goes through two nested calls
    /// before reaching x. '!' goes straight to unaryExpressionNotPlusMinus, which does not allow a
    /// further sign after it.
    /// </summary>
    private static readonly BitSet FOLLOW_87_in_unaryExpression1239 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_unaryExpression_in_unaryExpression1241 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_77_in_unaryExpression1255 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_unaryExpression_in_unaryExpression1257 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_56_in_unaryExpression1273 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_unaryExpressionNotPlusMinus_in_unaryExpression1276 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_unaryExpressionNotPlusMinus_in_unaryExpression1287 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// The primary forms are: an ID with an optional '[' index ']', an INT, 'true', 'false', a
    /// parenthesised conditionalOrExpression, and 'call' '(' ID ',' followed by one or more
    /// comma-separated arguments and ')'.
    /// </summary>
    private static readonly BitSet FOLLOW_ID_in_unaryExpressionNotPlusMinus1302 = new BitSet(new ulong[]{2UL, 134217728UL});
    private static readonly BitSet FOLLOW_91_in_unaryExpressionNotPlusMinus1305 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1307 = new BitSet(new ulong[]{0UL, 268435456UL});
    private static readonly BitSet FOLLOW_92_in_unaryExpressionNotPlusMinus1309 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_INT_in_unaryExpressionNotPlusMinus1328 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_78_in_unaryExpressionNotPlusMinus1334 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_79_in_unaryExpressionNotPlusMinus1340 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_52_in_unaryExpressionNotPlusMinus1346 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1348 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_unaryExpressionNotPlusMinus1350 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_93_in_unaryExpressionNotPlusMinus1362 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_52_in_unaryExpressionNotPlusMinus1364 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_unaryExpressionNotPlusMinus1366 = new BitSet(new ulong[]{0UL, 256UL});
    private static readonly BitSet FOLLOW_72_in_unaryExpressionNotPlusMinus1368 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1372 = new BitSet(new ulong[]{9007199254740992UL, 256UL});
    private static readonly BitSet FOLLOW_72_in_unaryExpressionNotPlusMinus1375 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_conditionalOrExpression_in_unaryExpressionNotPlusMinus1379 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_unaryExpressionNotPlusMinus1383 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// letDefintion has three forms, each starting with 'var' ID and ending with ';': an optional
    /// '=' expression, an '=' recordExpression, or a '[' expression ']' array size.
    /// </summary>
    private static readonly BitSet FOLLOW_94_in_letDefintion1412 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_letDefintion1414 = new BitSet(new ulong[]{281474976710656UL, 65536UL});
    private static readonly BitSet FOLLOW_80_in_letDefintion1417 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_letDefintion1419 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_48_in_letDefintion1423 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_94_in_letDefintion1442 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_letDefintion1444 = new BitSet(new ulong[]{0UL, 65536UL});
    private static readonly BitSet FOLLOW_80_in_letDefintion1446 = new BitSet(new ulong[]{0UL, 134217728UL});
    private static readonly BitSet FOLLOW_recordExpression_in_letDefintion1448 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_48_in_letDefintion1450 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_94_in_letDefintion1468 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_letDefintion1470 = new BitSet(new ulong[]{0UL, 134217728UL});
    private static readonly BitSet FOLLOW_91_in_letDefintion1471 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_letDefintion1473 = new BitSet(new ulong[]{0UL, 268435456UL});
    private static readonly BitSet FOLLOW_92_in_letDefintion1475 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_48_in_letDefintion1477 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// ifExpression matches 'if', '(', an expression and ')', then a statement, then optionally
    /// 'else' and a second statement. synpred77 lets the parser test that optional else branch
    /// before committing to it.
    /// </summary>
    private static readonly BitSet FOLLOW_95_in_ifExpression1521 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_52_in_ifExpression1523 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_ifExpression1525 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_ifExpression1527 = new BitSet(new ulong[]{76853663758286848UL, 11282736128UL});
    private static readonly BitSet FOLLOW_statement_in_ifExpression1531 = new BitSet(new ulong[]{2UL, 4294967296UL});
    private static readonly BitSet FOLLOW_96_in_ifExpression1534 = new BitSet(new ulong[]{76853663758286848UL, 11282736128UL});
    private static readonly BitSet FOLLOW_statement_in_ifExpression1538 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// whileExpression matches 'while', a parenthesised expression and a single statement body.
    /// </summary>
    private static readonly BitSet FOLLOW_97_in_whileExpression1580 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_52_in_whileExpression1582 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_whileExpression1584 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_whileExpression1586 = new BitSet(new ulong[]{76853663758286848UL, 11282736128UL});
    private static readonly BitSet FOLLOW_statement_in_whileExpression1588 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// recordExpression matches '[' expression entries separated by ',' and a closing ']'.
    /// </summary>
    private static readonly BitSet FOLLOW_91_in_recordExpression1628 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_recordExpression1630 = new BitSet(new ulong[]{0UL, 268435712UL});
    private static readonly BitSet FOLLOW_72_in_recordExpression1633 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_recordExpression1635 = new BitSet(new ulong[]{0UL, 268435712UL});
    private static readonly BitSet FOLLOW_92_in_recordExpression1639 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// A process definition is an ID, optional parameter IDs in parentheses separated by ',', '=',
    /// an interleaveExpr and ';'.
    /// </summary>
    private static readonly BitSet FOLLOW_ID_in_definition1672 = new BitSet(new ulong[]{4503599627370496UL, 65536UL});
    private static readonly BitSet FOLLOW_52_in_definition1675 = new BitSet(new ulong[]{9009398277996544UL});
    private static readonly BitSet FOLLOW_ID_in_definition1678 = new BitSet(new ulong[]{9007199254740992UL, 256UL});
    private static readonly BitSet FOLLOW_72_in_definition1681 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_definition1683 = new BitSet(new ulong[]{9007199254740992UL, 256UL});
    private static readonly BitSet FOLLOW_53_in_definition1690 = new BitSet(new ulong[]{0UL, 65536UL});
    private static readonly BitSet FOLLOW_80_in_definition1694 = new BitSet(new ulong[]{346779370330783744UL, 473908973142016UL});
    private static readonly BitSet FOLLOW_interleaveExpr_in_definition1696 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_48_in_definition1698 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// interleaveExpr accepts parallelExpr operands separated by '|||' (98), or an indexed form:
    /// '|||' then paralDef items separated by ';', then '@' and the body interleaveExpr.
    /// </summary>
    private static readonly BitSet FOLLOW_parallelExpr_in_interleaveExpr1741 = new BitSet(new ulong[]{2UL, 17179869184UL});
    private static readonly BitSet FOLLOW_98_in_interleaveExpr1753 = new BitSet(new ulong[]{346779370330783744UL, 473891793272832UL});
    private static readonly BitSet FOLLOW_parallelExpr_in_interleaveExpr1755 = new BitSet(new ulong[]{2UL, 17179869184UL});
    private static readonly BitSet FOLLOW_98_in_interleaveExpr1793 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_paralDef_in_interleaveExpr1796 = new BitSet(new ulong[]{281474976710656UL, 34359738368UL});
    private static readonly BitSet FOLLOW_48_in_interleaveExpr1799 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_paralDef_in_interleaveExpr1801 = new BitSet(new ulong[]{281474976710656UL, 34359738368UL});
    private static readonly BitSet FOLLOW_99_in_interleaveExpr1807 = new BitSet(new ulong[]{346779370330783744UL, 473908973142016UL});
    private static readonly BitSet FOLLOW_interleaveExpr_in_interleaveExpr1809 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// parallelExpr has the same shape one level down: internalChoiceExpr operands joined by '||'
    /// (58), or '||' with paralDef items, '@' and an interleaveExpr body.
    /// </summary>
    private static readonly BitSet FOLLOW_internalChoiceExpr_in_parallelExpr1854 = new BitSet(new ulong[]{288230376151711746UL});
    private static readonly BitSet FOLLOW_58_in_parallelExpr1863 = new BitSet(new ulong[]{58548994179072000UL, 473891793272832UL});
    private static readonly BitSet FOLLOW_internalChoiceExpr_in_parallelExpr1865 = new BitSet(new ulong[]{288230376151711746UL});
    private static readonly BitSet FOLLOW_58_in_parallelExpr1894 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_paralDef_in_parallelExpr1897 = new BitSet(new ulong[]{281474976710656UL, 34359738368UL});
    private static readonly BitSet FOLLOW_48_in_parallelExpr1900 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_paralDef_in_parallelExpr1902 = new BitSet(new ulong[]{281474976710656UL, 34359738368UL});
    private static readonly BitSet FOLLOW_99_in_parallelExpr1908 = new BitSet(new ulong[]{346779370330783744UL, 473908973142016UL});
    private static readonly BitSet FOLLOW_interleaveExpr_in_parallelExpr1910 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// paralDef has two forms. One is ID ':' '{' followed by a comma-separated list of
    /// additiveExpression values and '}'. The other is ID ':' '{' followed by a range written as
    /// two additiveExpression values around '..' and '}'. synpred91 repeats the list form so the
    /// parser can test it before choosing.
    /// </summary>
    private static readonly BitSet FOLLOW_ID_in_paralDef1943 = new BitSet(new ulong[]{0UL, 68719476736UL});
    private static readonly BitSet FOLLOW_100_in_paralDef1945 = new BitSet(new ulong[]{0UL, 1024UL});
    private static readonly BitSet FOLLOW_74_in_paralDef1947 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_additiveExpression_in_paralDef1949 = new BitSet(new ulong[]{0UL, 2304UL});
    private static readonly BitSet FOLLOW_72_in_paralDef1952 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_additiveExpression_in_paralDef1954 = new BitSet(new ulong[]{0UL, 2304UL});
    private static readonly BitSet FOLLOW_75_in_paralDef1959 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_ID_in_paralDef1976 = new BitSet(new ulong[]{0UL, 68719476736UL});
    private static readonly BitSet FOLLOW_100_in_paralDef1978 = new BitSet(new ulong[]{0UL, 1024UL});
    private static readonly BitSet FOLLOW_74_in_paralDef1980 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_additiveExpression_in_paralDef1984 = new BitSet(new ulong[]{0UL, 137438953472UL});
    private static readonly BitSet FOLLOW_101_in_paralDef1986 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_additiveExpression_in_paralDef1990 = new BitSet(new ulong[]{0UL, 2048UL});
    private static readonly BitSet FOLLOW_75_in_paralDef1993 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// internalChoiceExpr joins externalChoiceExpr operands with '&lt;&gt;' (55), or takes the
    /// indexed '&lt;&gt;' paralDef ... '@' form.
    /// </summary>
    private static readonly BitSet FOLLOW_externalChoiceExpr_in_internalChoiceExpr2045 = new BitSet(new ulong[]{36028797018963970UL});
    private static readonly BitSet FOLLOW_55_in_internalChoiceExpr2057 = new BitSet(new ulong[]{22520197160108032UL, 473891793272832UL});
    private static readonly BitSet FOLLOW_externalChoiceExpr_in_internalChoiceExpr2059 = new BitSet(new ulong[]{36028797018963970UL});
    private static readonly BitSet FOLLOW_55_in_internalChoiceExpr2097 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_paralDef_in_internalChoiceExpr2100 = new BitSet(new ulong[]{281474976710656UL, 34359738368UL});
    private static readonly BitSet FOLLOW_48_in_internalChoiceExpr2103 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_paralDef_in_internalChoiceExpr2105 = new BitSet(new ulong[]{281474976710656UL, 34359738368UL});
    private static readonly BitSet FOLLOW_99_in_internalChoiceExpr2111 = new BitSet(new ulong[]{346779370330783744UL, 473908973142016UL});
    private static readonly BitSet FOLLOW_interleaveExpr_in_internalChoiceExpr2113 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// externalChoiceExpr joins interruptExpr operands with '[]' (54), or takes the indexed '[]'
    /// paralDef ... '@' form.
    /// </summary>
    private static readonly BitSet FOLLOW_interruptExpr_in_externalChoiceExpr2158 = new BitSet(new ulong[]{18014398509481986UL});
    private static readonly BitSet FOLLOW_54_in_externalChoiceExpr2170 = new BitSet(new ulong[]{4505798650626048UL, 473891793272832UL});
    private static readonly BitSet FOLLOW_interruptExpr_in_externalChoiceExpr2172 = new BitSet(new ulong[]{18014398509481986UL});
    private static readonly BitSet FOLLOW_54_in_externalChoiceExpr2210 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_paralDef_in_externalChoiceExpr2213 = new BitSet(new ulong[]{281474976710656UL, 34359738368UL});
    private static readonly BitSet FOLLOW_48_in_externalChoiceExpr2216 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_paralDef_in_externalChoiceExpr2218 = new BitSet(new ulong[]{281474976710656UL, 34359738368UL});
    private static readonly BitSet FOLLOW_99_in_externalChoiceExpr2224 = new BitSet(new ulong[]{346779370330783744UL, 473908973142016UL});
    private static readonly BitSet FOLLOW_interleaveExpr_in_externalChoiceExpr2226 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// interruptExpr joins hidingExpr operands with '|&gt;' (102).
    /// </summary>
    private static readonly BitSet FOLLOW_hidingExpr_in_interruptExpr2264 = new BitSet(new ulong[]{2UL, 274877906944UL});
    private static readonly BitSet FOLLOW_102_in_interruptExpr2267 = new BitSet(new ulong[]{4505798650626048UL, 473891793272832UL});
    private static readonly BitSet FOLLOW_hidingExpr_in_interruptExpr2270 = new BitSet(new ulong[]{2UL, 274877906944UL});
    /// <summary>
    /// hidingExpr is a selectingExpr optionally followed by '\' (103) and a brace-enclosed,
    /// comma-separated list of event names to hide.
    /// </summary>
    private static readonly BitSet FOLLOW_selectingExpr_in_hidingExpr2299 = new BitSet(new ulong[]{2UL, 549755813888UL});
    private static readonly BitSet FOLLOW_103_in_hidingExpr2311 = new BitSet(new ulong[]{0UL, 1024UL});
    private static readonly BitSet FOLLOW_74_in_hidingExpr2313 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_eventName_in_hidingExpr2315 = new BitSet(new ulong[]{0UL, 2304UL});
    private static readonly BitSet FOLLOW_72_in_hidingExpr2319 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_eventName_in_hidingExpr2321 = new BitSet(new ulong[]{0UL, 2304UL});
    private static readonly BitSet FOLLOW_75_in_hidingExpr2326 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// selectingExpr is a sequentialExpr optionally followed by '/' (89) and a brace-enclosed list
    /// of event names.
    /// </summary>
    private static readonly BitSet FOLLOW_sequentialExpr_in_selectingExpr2378 = new BitSet(new ulong[]{2UL, 33554432UL});
    private static readonly BitSet FOLLOW_89_in_selectingExpr2389 = new BitSet(new ulong[]{0UL, 1024UL});
    private static readonly BitSet FOLLOW_74_in_selectingExpr2391 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_eventName_in_selectingExpr2393 = new BitSet(new ulong[]{0UL, 2304UL});
    private static readonly BitSet FOLLOW_72_in_selectingExpr2397 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_eventName_in_selectingExpr2399 = new BitSet(new ulong[]{0UL, 2304UL});
    private static readonly BitSet FOLLOW_75_in_selectingExpr2404 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// sequentialExpr joins guardExpr operands with ';' (48).
    /// </summary>
    private static readonly BitSet FOLLOW_guardExpr_in_sequentialExpr2453 = new BitSet(new ulong[]{281474976710658UL});
    private static readonly BitSet FOLLOW_48_in_sequentialExpr2456 = new BitSet(new ulong[]{4505798650626048UL, 473891793272832UL});
    private static readonly BitSet FOLLOW_guardExpr_in_sequentialExpr2459 = new BitSet(new ulong[]{281474976710658UL});
    /// <summary>
    /// guardExpr is either a channelExpr on its own or a bracketed conditionalOrExpression guard
    /// followed by a channelExpr.
    /// </summary>
    private static readonly BitSet FOLLOW_channelExpr_in_guardExpr2484 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_91_in_guardExpr2489 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_conditionalOrExpression_in_guardExpr2491 = new BitSet(new ulong[]{0UL, 268435456UL});
    private static readonly BitSet FOLLOW_92_in_guardExpr2493 = new BitSet(new ulong[]{4505798650626048UL, 473891659055104UL});
    private static readonly BitSet FOLLOW_channelExpr_in_guardExpr2495 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// channelExpr has several prefixed forms. One is 'wl', 'sl', 'sf' or 'wf' followed by '(' ID
    /// '!' expression ')'; another is the same prefix followed by '(' ID '?' ID ')'. Plain ID '!'
    /// expression and ID '?' ID forms also exist. Each of these continues with '-&gt;' and another
    /// channelExpr. Otherwise the rule falls back to eventExpr. synpred110, 114, 115 and 116 hold
    /// copies used to test the four channel forms speculatively.
    /// </summary>
    private static readonly BitSet FOLLOW_104_in_channelExpr2530 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_105_in_channelExpr2534 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_106_in_channelExpr2538 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_107_in_channelExpr2542 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_52_in_channelExpr2545 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_channelExpr2549 = new BitSet(new ulong[]{72057594037927936UL});
    private static readonly BitSet FOLLOW_56_in_channelExpr2551 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_channelExpr2555 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_channelExpr2557 = new BitSet(new ulong[]{576460752303423488UL});
    private static readonly BitSet FOLLOW_59_in_channelExpr2559 = new BitSet(new ulong[]{4505798650626048UL, 473891659055104UL});
    private static readonly BitSet FOLLOW_channelExpr_in_channelExpr2561 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_104_in_channelExpr2585 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_105_in_channelExpr2589 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_106_in_channelExpr2593 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_107_in_channelExpr2597 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_52_in_channelExpr2600 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_channelExpr2604 = new BitSet(new ulong[]{0UL, 17592186044416UL});
    private static readonly BitSet FOLLOW_108_in_channelExpr2606 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_channelExpr2610 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_channelExpr2612 = new BitSet(new ulong[]{576460752303423488UL});
    private static readonly BitSet FOLLOW_59_in_channelExpr2614 = new BitSet(new ulong[]{4505798650626048UL, 473891659055104UL});
    private static readonly BitSet FOLLOW_channelExpr_in_channelExpr2616 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_ID_in_channelExpr2640 = new BitSet(new ulong[]{72057594037927936UL});
    private static readonly BitSet FOLLOW_56_in_channelExpr2642 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_channelExpr2644 = new BitSet(new ulong[]{576460752303423488UL});
    private static readonly BitSet FOLLOW_59_in_channelExpr2646 = new BitSet(new ulong[]{4505798650626048UL, 473891659055104UL});
    private static readonly BitSet FOLLOW_channelExpr_in_channelExpr2648 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_ID_in_channelExpr2668 = new BitSet(new ulong[]{0UL, 17592186044416UL});
    private static readonly BitSet FOLLOW_108_in_channelExpr2670 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_channelExpr2674 = new BitSet(new ulong[]{576460752303423488UL});
    private static readonly BitSet FOLLOW_59_in_channelExpr2676 = new BitSet(new ulong[]{4505798650626048UL, 473891659055104UL});
    private static readonly BitSet FOLLOW_channelExpr_in_channelExpr2678 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_eventExpr_in_channelExpr2698 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// eventExpr is an eventM with an optional block, then '-&gt;' and a channelExpr; otherwise it
    /// is a caseExpr.
    /// </summary>
    private static readonly BitSet FOLLOW_eventM_in_eventExpr2720 = new BitSet(new ulong[]{576460752303423488UL, 1024UL});
    private static readonly BitSet FOLLOW_block_in_eventExpr2723 = new BitSet(new ulong[]{576460752303423488UL});
    private static readonly BitSet FOLLOW_59_in_eventExpr2727 = new BitSet(new ulong[]{4505798650626048UL, 473891659055104UL});
    private static readonly BitSet FOLLOW_channelExpr_in_eventExpr2729 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_caseExpr_in_eventExpr2747 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// caseExpr matches 'case' '{' with one or more caseCondition entries, an optional 'default'
    /// ':' interleaveExpr and '}'. If it does not start with 'case', the rule goes on to ifExpr.
    /// </summary>
    private static readonly BitSet FOLLOW_109_in_caseExpr2769 = new BitSet(new ulong[]{0UL, 1024UL});
    private static readonly BitSet FOLLOW_74_in_caseExpr2779 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_caseCondition_in_caseExpr2784 = new BitSet(new ulong[]{76572188781576192UL, 70369289496576UL});
    private static readonly BitSet FOLLOW_110_in_caseExpr2790 = new BitSet(new ulong[]{0UL, 68719476736UL});
    private static readonly BitSet FOLLOW_100_in_caseExpr2792 = new BitSet(new ulong[]{346779370330783744UL, 473908973142016UL});
    private static readonly BitSet FOLLOW_interleaveExpr_in_caseExpr2796 = new BitSet(new ulong[]{0UL, 2048UL});
    private static readonly BitSet FOLLOW_75_in_caseExpr2804 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_ifExpr_in_caseExpr2834 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// A caseCondition is a conditionalOrExpression, ':' and the interleaveExpr chosen when that
    /// condition holds.
    /// </summary>
    private static readonly BitSet FOLLOW_conditionalOrExpression_in_caseCondition2847 = new BitSet(new ulong[]{0UL, 68719476736UL});
    private static readonly BitSet FOLLOW_100_in_caseCondition2849 = new BitSet(new ulong[]{346779370330783744UL, 473908973142016UL});
    private static readonly BitSet FOLLOW_interleaveExpr_in_caseCondition2851 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// ifExpr is either an atom or 'if', a parenthesised condition, a braced interleaveExpr, and an
    /// optional 'else' with another braced interleaveExpr.
    /// </summary>
    private static readonly BitSet FOLLOW_atom_in_ifExpr2884 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_95_in_ifExpr2891 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_52_in_ifExpr2893 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_conditionalOrExpression_in_ifExpr2895 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_ifExpr2897 = new BitSet(new ulong[]{0UL, 1024UL});
    private static readonly BitSet FOLLOW_74_in_ifExpr2899 = new BitSet(new ulong[]{346779370330783744UL, 473908973142016UL});
    private static readonly BitSet FOLLOW_interleaveExpr_in_ifExpr2903 = new BitSet(new ulong[]{0UL, 2048UL});
    private static readonly BitSet FOLLOW_75_in_ifExpr2906 = new BitSet(new ulong[]{2UL, 4294967296UL});
    private static readonly BitSet FOLLOW_96_in_ifExpr2909 = new BitSet(new ulong[]{0UL, 1024UL});
    private static readonly BitSet FOLLOW_74_in_ifExpr2911 = new BitSet(new ulong[]{346779370330783744UL, 473908973142016UL});
    private static readonly BitSet FOLLOW_interleaveExpr_in_ifExpr2915 = new BitSet(new ulong[]{0UL, 2048UL});
    private static readonly BitSet FOLLOW_75_in_ifExpr2917 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// atom covers four forms: an ID with an optional parenthesised argument list; 'Skip' or
    /// 'Stop', each optionally followed by empty parentheses; or a parenthesised interleaveExpr.
    /// </summary>
    private static readonly BitSet FOLLOW_ID_in_atom2950 = new BitSet(new ulong[]{4503599627370498UL});
    private static readonly BitSet FOLLOW_52_in_atom2954 = new BitSet(new ulong[]{85579388036317184UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_atom2957 = new BitSet(new ulong[]{9007199254740992UL, 256UL});
    private static readonly BitSet FOLLOW_72_in_atom2960 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_atom2962 = new BitSet(new ulong[]{9007199254740992UL, 256UL});
    private static readonly BitSet FOLLOW_53_in_atom2970 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_111_in_atom2990 = new BitSet(new ulong[]{4503599627370498UL});
    private static readonly BitSet FOLLOW_52_in_atom2993 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_atom2996 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_112_in_atom3005 = new BitSet(new ulong[]{4503599627370498UL});
    private static readonly BitSet FOLLOW_52_in_atom3008 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_atom3011 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_52_in_atom3020 = new BitSet(new ulong[]{346779370330783744UL, 473908973142016UL});
    private static readonly BitSet FOLLOW_interleaveExpr_in_atom3022 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_atom3024 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// eventM is either a plain eventName or one of 'wl', 'sl', 'wf' or 'sf' wrapping an eventName
    /// in parentheses.
    /// </summary>
    private static readonly BitSet FOLLOW_eventName_in_eventM3045 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_104_in_eventM3051 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_52_in_eventM3053 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_eventName_in_eventM3055 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_eventM3057 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_105_in_eventM3070 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_52_in_eventM3072 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_eventName_in_eventM3074 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_eventM3076 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_107_in_eventM3089 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_52_in_eventM3091 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_eventName_in_eventM3093 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_eventM3095 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_106_in_eventM3108 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_52_in_eventM3110 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_eventName_in_eventM3112 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_eventM3114 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// An eventName is an ID followed by any number of '.' additiveExpression parts, so in a.1.2
    /// each dot consumes one additiveExpression and loops back.
    /// </summary>
    private static readonly BitSet FOLLOW_ID_in_eventName3137 = new BitSet(new ulong[]{9223372036854775810UL});
    private static readonly BitSet FOLLOW_63_in_eventName3141 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_additiveExpression_in_eventName3145 = new BitSet(new ulong[]{9223372036854775810UL});
    /// <summary>
    /// Sets named synpredN_CSPTree belong to the syntactic predicate fragments. A fragment repeats
    /// the elements of one alternative so the parser can match them while backtracking, then rewind
    /// and choose. These six repeat the first define form.
    /// </summary>
    private static readonly BitSet FOLLOW_49_in_synpred41_CSPTree750 = new BitSet(new ulong[]{0UL, 4096UL});
    private static readonly BitSet FOLLOW_76_in_synpred41_CSPTree752 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_synpred41_CSPTree754 = new BitSet(new ulong[]{8796093022208UL, 8192UL});
    private static readonly BitSet FOLLOW_77_in_synpred41_CSPTree758 = new BitSet(new ulong[]{8796093022208UL});
    private static readonly BitSet FOLLOW_INT_in_synpred41_CSPTree761 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_48_in_synpred41_CSPTree763 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_49_in_synpred43_CSPTree781 = new BitSet(new ulong[]{0UL, 4096UL});
    private static readonly BitSet FOLLOW_76_in_synpred43_CSPTree783 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_synpred43_CSPTree785 = new BitSet(new ulong[]{0UL, 49152UL});
    private static readonly BitSet FOLLOW_set_in_synpred43_CSPTree791 = new BitSet(new ulong[]{281474976710656UL});
    private static readonly BitSet FOLLOW_48_in_synpred43_CSPTree799 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// synpred44 re-matches a single statement inside a block, letting the parser check whether the
    /// next tokens form another statement before it treats them as the trailing expression.
    /// </summary>
    private static readonly BitSet FOLLOW_statement_in_synpred44_CSPTree853 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_96_in_synpred77_CSPTree1534 = new BitSet(new ulong[]{76853663758286848UL, 11282736128UL});
    private static readonly BitSet FOLLOW_statement_in_synpred77_CSPTree1538 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// synpred82 and synpred83 both test a '|||' parallelExpr step. Their final sets differ, and
    /// synpred83's is the same array as the one after the repeated parallelExpr in interleaveExpr.
    /// </summary>
    private static readonly BitSet FOLLOW_98_in_synpred82_CSPTree1753 = new BitSet(new ulong[]{346779370330783744UL, 473891793272832UL});
    private static readonly BitSet FOLLOW_parallelExpr_in_synpred82_CSPTree1755 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_98_in_synpred83_CSPTree1753 = new BitSet(new ulong[]{346779370330783744UL, 473891793272832UL});
    private static readonly BitSet FOLLOW_parallelExpr_in_synpred83_CSPTree1755 = new BitSet(new ulong[]{2UL, 17179869184UL});
    /// <summary>
    /// synpred86 and synpred87 do the same for the '||' internalChoiceExpr step of parallelExpr,
    /// again differing only in the final set.
    /// </summary>
    private static readonly BitSet FOLLOW_58_in_synpred86_CSPTree1863 = new BitSet(new ulong[]{58548994179072000UL, 473891793272832UL});
    private static readonly BitSet FOLLOW_internalChoiceExpr_in_synpred86_CSPTree1865 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_58_in_synpred87_CSPTree1863 = new BitSet(new ulong[]{58548994179072000UL, 473891793272832UL});
    private static readonly BitSet FOLLOW_internalChoiceExpr_in_synpred87_CSPTree1865 = new BitSet(new ulong[]{288230376151711746UL});
    private static readonly BitSet FOLLOW_ID_in_synpred91_CSPTree1943 = new BitSet(new ulong[]{0UL, 68719476736UL});
    private static readonly BitSet FOLLOW_100_in_synpred91_CSPTree1945 = new BitSet(new ulong[]{0UL, 1024UL});
    private static readonly BitSet FOLLOW_74_in_synpred91_CSPTree1947 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_additiveExpression_in_synpred91_CSPTree1949 = new BitSet(new ulong[]{0UL, 2304UL});
    private static readonly BitSet FOLLOW_72_in_synpred91_CSPTree1952 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_additiveExpression_in_synpred91_CSPTree1954 = new BitSet(new ulong[]{0UL, 2304UL});
    private static readonly BitSet FOLLOW_75_in_synpred91_CSPTree1959 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// synpred92 and synpred93 test the '&lt;&gt;' externalChoiceExpr step of internalChoiceExpr,
    /// in the same paired pattern.
    /// </summary>
    private static readonly BitSet FOLLOW_55_in_synpred92_CSPTree2057 = new BitSet(new ulong[]{22520197160108032UL, 473891793272832UL});
    private static readonly BitSet FOLLOW_externalChoiceExpr_in_synpred92_CSPTree2059 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_55_in_synpred93_CSPTree2057 = new BitSet(new ulong[]{22520197160108032UL, 473891793272832UL});
    private static readonly BitSet FOLLOW_externalChoiceExpr_in_synpred93_CSPTree2059 = new BitSet(new ulong[]{36028797018963970UL});
    /// <summary>
    /// The set element here stands for the choice among the 'wl', 'sl', 'sf' and 'wf' prefixes. The
    /// sets that follow repeat the '!' form of channelExpr up to its trailing channelExpr.
    /// </summary>
    private static readonly BitSet FOLLOW_set_in_synpred110_CSPTree2529 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_52_in_synpred110_CSPTree2545 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_synpred110_CSPTree2549 = new BitSet(new ulong[]{72057594037927936UL});
    private static readonly BitSet FOLLOW_56_in_synpred110_CSPTree2551 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_synpred110_CSPTree2555 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_synpred110_CSPTree2557 = new BitSet(new ulong[]{576460752303423488UL});
    private static readonly BitSet FOLLOW_59_in_synpred110_CSPTree2559 = new BitSet(new ulong[]{4505798650626048UL, 473891659055104UL});
    private static readonly BitSet FOLLOW_channelExpr_in_synpred110_CSPTree2561 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_set_in_synpred114_CSPTree2584 = new BitSet(new ulong[]{4503599627370496UL});
    private static readonly BitSet FOLLOW_52_in_synpred114_CSPTree2600 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_synpred114_CSPTree2604 = new BitSet(new ulong[]{0UL, 17592186044416UL});
    private static readonly BitSet FOLLOW_108_in_synpred114_CSPTree2606 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_synpred114_CSPTree2610 = new BitSet(new ulong[]{9007199254740992UL});
    private static readonly BitSet FOLLOW_53_in_synpred114_CSPTree2612 = new BitSet(new ulong[]{576460752303423488UL});
    private static readonly BitSet FOLLOW_59_in_synpred114_CSPTree2614 = new BitSet(new ulong[]{4505798650626048UL, 473891659055104UL});
    private static readonly BitSet FOLLOW_channelExpr_in_synpred114_CSPTree2616 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// synpred115 and synpred116 repeat the unprefixed ID '!' expression and ID '?' ID channel
    /// forms. This lets the parser tell them apart from a plain eventExpr that also starts with an
    /// ID.
    /// </summary>
    private static readonly BitSet FOLLOW_ID_in_synpred115_CSPTree2640 = new BitSet(new ulong[]{72057594037927936UL});
    private static readonly BitSet FOLLOW_56_in_synpred115_CSPTree2642 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_synpred115_CSPTree2644 = new BitSet(new ulong[]{576460752303423488UL});
    private static readonly BitSet FOLLOW_59_in_synpred115_CSPTree2646 = new BitSet(new ulong[]{4505798650626048UL, 473891659055104UL});
    private static readonly BitSet FOLLOW_channelExpr_in_synpred115_CSPTree2648 = new BitSet(new ulong[]{2UL});
    private static readonly BitSet FOLLOW_ID_in_synpred116_CSPTree2668 = new BitSet(new ulong[]{0UL, 17592186044416UL});
    private static readonly BitSet FOLLOW_108_in_synpred116_CSPTree2670 = new BitSet(new ulong[]{2199023255552UL});
    private static readonly BitSet FOLLOW_ID_in_synpred116_CSPTree2674 = new BitSet(new ulong[]{576460752303423488UL});
    private static readonly BitSet FOLLOW_59_in_synpred116_CSPTree2676 = new BitSet(new ulong[]{4505798650626048UL, 473891659055104UL});
    private static readonly BitSet FOLLOW_channelExpr_in_synpred116_CSPTree2678 = new BitSet(new ulong[]{2UL});
    /// <summary>
    /// synpred126 repeats the parenthesised argument list of atom. It lets the parser decide
    /// whether an '(' after an ID starts arguments or belongs to something else.
    /// </summary>
    private static readonly BitSet FOLLOW_52_in_synpred126_CSPTree2954 = new BitSet(new ulong[]{85579388036317184UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_synpred126_CSPTree2957 = new BitSet(new ulong[]{9007199254740992UL, 256UL});
    private static readonly BitSet FOLLOW_72_in_synpred126_CSPTree2960 = new BitSet(new ulong[]{76572188781576192UL, 545316864UL});
    private static readonly BitSet FOLLOW_expression_in_synpred126_CSPTree2962 = new BitSet(new ulong[]{9007199254740992UL, 256UL});
    private static readonly BitSet FOLLOW_53_in_synpred126_CSPTree2970 = new BitSet(new ulong[]{2UL});

	#endregion


}
}
