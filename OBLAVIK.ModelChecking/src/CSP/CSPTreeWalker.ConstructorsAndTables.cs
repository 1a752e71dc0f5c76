/*
 * Supplies the fixed data a CSP tree walker needs before it walks any tree: the table of token
 * display names, the constructors that bind the walker to an ANTLR tree node stream, and one
 * FOLLOW bit set for each position where a rule or token is matched. The constructors hand the
 * stream and shared recognizer state to TreeParser, then try to reach the lexer behind the tree's
 * token stream and keep it in the tokens field. The names and FOLLOW sets are static, so every
 * walker instance reads the same objects.
 */
using Antlr.Runtime;
using Antlr.Runtime.Tree;

namespace  OBLAVIK.ModelChecking.CSP 
{
public partial class CSPTreeWalker : TreeParser
{
    /// <summary>
    /// The index is the token type. ANTLR reserves types 0 to 3 for the invalid marker, end of
    /// rule, and the DOWN and UP navigation nodes of a flattened tree. Imaginary node types start
    /// at 4, followed by lexer tokens such as ID and INT, then literal tokens quoted as written.
    /// The numbers in the FOLLOW names below index this table: FOLLOW_47_in_channel refers to entry
    /// 47, 'channel', and FOLLOW_115 to entry 115, 'empty'. Entries are C# literals, so "'/\\'"
    /// reads as '/\'.
    /// </summary>
    public static readonly string[] tokenNames = new string[] 
	{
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
		"'/\\'", 
		"'\\/'", 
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
		"'\\'", 
		"'wl'", 
		"'sl'", 
		"'sf'", 
		"'wf'", 
		"'?'", 
		"'case'", 
		"'default'", 
		"'Skip'", 
		"'Stop'", 
		"'/\\\\'", 
		"'drefines'", 
		"'empty'"
    };

    static CSPTreeWalker() 
    {
    }
    /// <summary>
    /// Starts from a fresh RecognizerSharedState, so no error count, backtracking level or follow
    /// stack is carried over from another recognizer; use the two-argument form to share state.
    /// </summary>
    public CSPTreeWalker(ITreeNodeStream input)
		: this(input, new RecognizerSharedState()) 
    {
    }
    /// <summary>
    /// The base constructor runs first, so the input stream is in place before the lexer lookup
    /// below reads it.
    /// </summary>
    public CSPTreeWalker(ITreeNodeStream input, RecognizerSharedState state)
		: base(input, state) 
    {
		// A tree node stream may carry the token stream its nodes came from, and the lexer is
		// reachable only when that stream is a CommonTokenStream; if TokenStream is null or of
		// another type, the as cast yields null and tokens stays null.
		ITokenStream tokStream = input.TokenStream;
		CommonTokenStream cts = tokStream as CommonTokenStream;
		// A token source that is not a CSPTreeLexer also leaves tokens null here, because as
		// returns null instead of throwing.
		if (cts != null)
			tokens = cts.TokenSource as CSPTreeLexer;
		InitializeCyclicDFAs();
    }
    

	/// <summary>
	/// Lexer behind the walker's input, set by the constructor or by Init; it is null whenever the
	/// constructor could not recover it.
	/// </summary>
	protected CSPTreeLexer tokens;
    /// <summary>
    /// Returns the shared static array itself, not a copy; readonly only fixes the reference, so
    /// writing to an element renames that token for every walker and for any message built from
    /// TokenNames.
    /// </summary>
    public override string[] TokenNames { get {  return tokenNames; } }

    /// <summary>
    /// Replaces tokens with the source of the given stream. Unlike the constructor it uses a direct
    /// cast, so a source of any other type raises InvalidCastException and a null argument raises
    /// NullReferenceException; the parameter hides the field, hence this.tokens.
    /// </summary>
    protected virtual void Init(CommonTokenStream tokens)
    {
        this.tokens = (CSPTreeLexer)tokens.TokenSource;
    }

	// The regenerated walker (CSPTreeWalker.g) decides every choice with fixed lookahead, so no
	// DFA is created here.
	private void InitializeCyclicDFAs()
	{
	}

    /// <summary>
    /// In ANTLR 3 each FOLLOW set lists the token types that may come after the named element,
    /// written element_in_rule. It is pushed before a rule is entered or passed to a token match,
    /// and on a mismatch recovery skips input until a type in the combined sets appears. Word k of
    /// the ulong array holds token types 64k to 64k+63, so any set that includes a type from 64
    /// ('deadlockfree') upward needs a second word.
    /// </summary>
    private static BitSet FOLLOW_specBody_in_specification93 = new BitSet(new ulong[]{1267839986050178ul});
    /// <summary>
    /// The six specBody alternatives (let, definition, assertion, alphabet, define, channel) share
    /// one set, so each top-level item has the same continuations whatever kind it is.
    /// </summary>
    private static BitSet FOLLOW_letDefintion_in_specBody107 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_definition_in_specBody112 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_assertion_in_specBody118 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_alphabet_in_specBody124 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_define_in_specBody129 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_channel_in_specBody134 = new BitSet(new ulong[]{2ul});
    /// <summary>
    /// The alphabet tree is ALPHABET_NOTE over an ID and event names. Its two event-name sets recur
    /// after the process in HIDING_ALPHA_NODE and SELECTING_NODE, which also end with event names.
    /// </summary>
    private static BitSet FOLLOW_ALPHABET_NOTE_in_alphabet158 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_alphabet160 = new BitSet(new ulong[]{2097152ul});
    private static BitSet FOLLOW_eventName_in_alphabet165 = new BitSet(new ulong[]{2097160ul});
    /// <summary>
    /// Type 47 is the 'channel' literal, so a channel tree is rooted at that keyword with an ID and
    /// then an expression as children.
    /// </summary>
    private static BitSet FOLLOW_47_in_channel201 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_channel203 = new BitSet(new ulong[]{504412521294201600ul,2251799947829248ul});
    private static BitSet FOLLOW_expression_in_channel207 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// Assertion trees are rooted at 'assert' (50) and begin with a definition reference. '|=' (51)
    /// then introduces a property matched as a token set. The other numbered keywords name the
    /// remaining forms: 64 deadlockfree, 65 reaches followed by an ID, and 66, 69, 70, 71 and 114
    /// for refines, srefines, equals, sequals and drefines.
    /// </summary>
    private static BitSet FOLLOW_50_in_assertion237 = new BitSet(new ulong[]{32ul});
    private static BitSet FOLLOW_definitionRef_in_assertion243 = new BitSet(new ulong[]{2251799813685248ul,1125899906842855ul});
    private static BitSet FOLLOW_51_in_assertion256 = new BitSet(new ulong[]{16136412858031276032ul,562949953421312ul});
    private static BitSet FOLLOW_set_in_assertion264 = new BitSet(new ulong[]{16136412858031276034ul,562949953421312ul});
    private static BitSet FOLLOW_64_in_assertion379 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_65_in_assertion405 = new BitSet(new ulong[]{2199023255552ul});
    private static BitSet FOLLOW_ID_in_assertion410 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_70_in_assertion435 = new BitSet(new ulong[]{32ul});
    private static BitSet FOLLOW_definitionRef_in_assertion440 = new BitSet(new ulong[]{2ul});
    /// <summary>
    /// Equals, refines, srefines and sequals each appear in three variants: bare, with '&lt;F&gt;'
    /// (67) and with '&lt;FD&gt;' (68). The model token follows the keyword and the definition
    /// reference comes last; drefines appears only bare.
    /// </summary>
    private static BitSet FOLLOW_70_in_assertion461 = new BitSet(new ulong[]{0ul,8ul});
    private static BitSet FOLLOW_67_in_assertion463 = new BitSet(new ulong[]{32ul});
    private static BitSet FOLLOW_definitionRef_in_assertion468 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_70_in_assertion490 = new BitSet(new ulong[]{0ul,16ul});
    private static BitSet FOLLOW_68_in_assertion492 = new BitSet(new ulong[]{32ul});
    private static BitSet FOLLOW_definitionRef_in_assertion497 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_66_in_assertion519 = new BitSet(new ulong[]{32ul});
    private static BitSet FOLLOW_definitionRef_in_assertion524 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_66_in_assertion546 = new BitSet(new ulong[]{0ul,8ul});
    private static BitSet FOLLOW_67_in_assertion548 = new BitSet(new ulong[]{32ul});
    private static BitSet FOLLOW_definitionRef_in_assertion553 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_66_in_assertion575 = new BitSet(new ulong[]{0ul,16ul});
    private static BitSet FOLLOW_68_in_assertion577 = new BitSet(new ulong[]{32ul});
    private static BitSet FOLLOW_definitionRef_in_assertion582 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_114_in_assertion616 = new BitSet(new ulong[]{32ul});
    private static BitSet FOLLOW_definitionRef_in_assertion621 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_69_in_assertion643 = new BitSet(new ulong[]{0ul,8ul});
    private static BitSet FOLLOW_67_in_assertion645 = new BitSet(new ulong[]{32ul});
    private static BitSet FOLLOW_definitionRef_in_assertion650 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_69_in_assertion672 = new BitSet(new ulong[]{0ul,16ul});
    private static BitSet FOLLOW_68_in_assertion674 = new BitSet(new ulong[]{32ul});
    private static BitSet FOLLOW_definitionRef_in_assertion679 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_71_in_assertion701 = new BitSet(new ulong[]{32ul});
    private static BitSet FOLLOW_definitionRef_in_assertion706 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_71_in_assertion727 = new BitSet(new ulong[]{0ul,8ul});
    private static BitSet FOLLOW_67_in_assertion729 = new BitSet(new ulong[]{32ul});
    private static BitSet FOLLOW_definitionRef_in_assertion734 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_71_in_assertion756 = new BitSet(new ulong[]{0ul,16ul});
    private static BitSet FOLLOW_68_in_assertion758 = new BitSet(new ulong[]{32ul});
    private static BitSet FOLLOW_definitionRef_in_assertion763 = new BitSet(new ulong[]{2ul});
    /// <summary>
    /// A definition reference is DEFINITION_REF_NODE over an ID and argument expressions; the sets
    /// after the ID and after an expression are identical, so the same tokens may follow the name
    /// and any argument.
    /// </summary>
    private static BitSet FOLLOW_DEFINITION_REF_NODE_in_definitionRef806 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_definitionRef808 = new BitSet(new ulong[]{504412521294201608ul,2251799947829248ul});
    private static BitSet FOLLOW_expression_in_definitionRef816 = new BitSet(new ulong[]{504412521294201608ul,2251799947829248ul});
    /// <summary>
    /// Three define shapes are listed. DEFINE_CONSTANT_NODE takes an ID and an INT, with a '-' (77)
    /// position after the INT; DEFINE_CONSTANT_NODE also takes an ID and a token set; DEFINE_NODE
    /// takes an ID and a conditionalOrExpression.
    /// </summary>
    private static BitSet FOLLOW_DEFINE_CONSTANT_NODE_in_define861 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_define863 = new BitSet(new ulong[]{8796093022208ul});
    private static BitSet FOLLOW_INT_in_define865 = new BitSet(new ulong[]{8ul,8192ul});
    private static BitSet FOLLOW_77_in_define870 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_DEFINE_CONSTANT_NODE_in_define882 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_define886 = new BitSet(new ulong[]{0ul,49152ul});
    /// <summary>
    /// A FOLLOW name with set in place of a rule or token marks a position where any one of several
    /// token types is accepted in a single match.
    /// </summary>
    private static BitSet FOLLOW_set_in_define890 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_DEFINE_NODE_in_define906 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_define908 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_define912 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// A block is BLOCK_NODE whose children are statements; the set after a statement equals those
    /// after the if condition and if branches and after the while condition, so a statement
    /// position has the same continuations in all these places.
    /// </summary>
    private static BitSet FOLLOW_BLOCK_NODE_in_block941 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_statement_in_block946 = new BitSet(new ulong[]{504412521294201672ul,2251810685247488ul});
    /// <summary>
    /// The statement rule dispatches to block, ifExpression, whileExpression or expression, and
    /// each of these completes the statement, which is why the four share one set.
    /// </summary>
    private static BitSet FOLLOW_block_in_statement980 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_ifExpression_in_statement1020 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_whileExpression_in_statement1036 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_expression_in_statement1053 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_expression1096 = new BitSet(new ulong[]{2ul});
    /// <summary>
    /// An assignment is ASSIGNMENT_NODE over a conditionalOrExpression target and a value matched
    /// by expression, the same rule that contains this alternative.
    /// </summary>
    private static BitSet FOLLOW_ASSIGNMENT_NODE_in_expression1105 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_expression1109 = new BitSet(new ulong[]{504412521294201600ul,2251799947829248ul});
    private static BitSet FOLLOW_expression_in_expression1114 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// Binary operators are trees rooted at the operator token with two conditionalOrExpression
    /// operands: 58 '||', 57 '&amp;&amp;', 81 '==', 82 '!=', 83 '&lt;', 84 '&gt;', 85 '&lt;=', 86
    /// '&gt;=', 87 '+', 77 '-', 88 '*', 89 '/', 90 '%'. Every left-operand set has the same words,
    /// as does every right-operand set.
    /// </summary>
    private static BitSet FOLLOW_58_in_conditionalOrExpression1147 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1151 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1156 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_57_in_conditionalOrExpression1166 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1170 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1175 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_81_in_conditionalOrExpression1185 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1189 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1194 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_82_in_conditionalOrExpression1205 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1209 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1214 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_83_in_conditionalOrExpression1227 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1231 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1236 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_84_in_conditionalOrExpression1250 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1254 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1259 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_85_in_conditionalOrExpression1274 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1278 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1283 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_86_in_conditionalOrExpression1297 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1301 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1306 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_87_in_conditionalOrExpression1322 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1326 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1331 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// 77 is '-', the same token the define rule accepts after an INT; here it is a binary
    /// operator, while UNARY_NODE below takes a single operand.
    /// </summary>
    private static BitSet FOLLOW_77_in_conditionalOrExpression1345 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1349 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1354 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_88_in_conditionalOrExpression1370 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1374 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1379 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_89_in_conditionalOrExpression1393 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1397 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1402 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_90_in_conditionalOrExpression1419 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1423 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1428 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_UNARY_NODE_in_conditionalOrExpression1446 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1450 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// VAR_NODE matches an ID followed by a conditionalOrExpression, and the set after its ID
    /// equals the one after the first operand of a call.
    /// </summary>
    private static BitSet FOLLOW_VAR_NODE_in_conditionalOrExpression1460 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_conditionalOrExpression1462 = new BitSet(new ulong[]{504412504114332424ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1466 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// INT, 'true' (78) and 'false' (79) are leaves with no children, so their sets equal those of
    /// other elements that end a rule.
    /// </summary>
    private static BitSet FOLLOW_INT_in_conditionalOrExpression1477 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_78_in_conditionalOrExpression1485 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_79_in_conditionalOrExpression1493 = new BitSet(new ulong[]{2ul});
    /// <summary>
    /// '!' (56) and 'empty' (115) are roots over one operand each, shaped like UNARY_NODE.
    /// </summary>
    private static BitSet FOLLOW_56_in_conditionalOrExpression1502 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1506 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_115_in_conditionalOrExpression1516 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1520 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// A call is CALL_NODE over the called ID and operand expressions, with separate sets for the
    /// first and the later operand positions.
    /// </summary>
    private static BitSet FOLLOW_CALL_NODE_in_conditionalOrExpression1530 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_conditionalOrExpression1532 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1536 = new BitSet(new ulong[]{504412504114332424ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_conditionalOrExpression1542 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// letDefintion matches LET_NODE over an ID and either an expression or a recordExpression, or
    /// LET_ARRAY_NODE over an ID and an expression. RECORD_NODE, matched by recordExpression, has
    /// expressions as children.
    /// </summary>
    private static BitSet FOLLOW_LET_NODE_in_letDefintion1572 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_letDefintion1574 = new BitSet(new ulong[]{504412521294205704ul,2251799947829248ul});
    private static BitSet FOLLOW_expression_in_letDefintion1579 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_recordExpression_in_letDefintion1586 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_LET_ARRAY_NODE_in_letDefintion1601 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_letDefintion1603 = new BitSet(new ulong[]{504412521294201600ul,2251799947829248ul});
    private static BitSet FOLLOW_expression_in_letDefintion1607 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// An if tree is rooted at 'if' (95) with a condition followed by two statement positions; a
    /// while tree, rooted at 'while' (97), has a condition and a single statement.
    /// </summary>
    private static BitSet FOLLOW_95_in_ifExpression1656 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_expression_in_ifExpression1660 = new BitSet(new ulong[]{504412521294201672ul,2251810685247488ul});
    private static BitSet FOLLOW_statement_in_ifExpression1666 = new BitSet(new ulong[]{504412521294201672ul,2251810685247488ul});
    private static BitSet FOLLOW_statement_in_ifExpression1671 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_97_in_whileExpression1708 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_expression_in_whileExpression1712 = new BitSet(new ulong[]{504412521294201672ul,2251810685247488ul});
    private static BitSet FOLLOW_statement_in_whileExpression1717 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_RECORD_NODE_in_recordExpression1770 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_expression_in_recordExpression1775 = new BitSet(new ulong[]{504412521294201608ul,2251799947829248ul});
    /// <summary>
    /// A process definition is DEFINITION_NODE over the process name, further IDs and the body
    /// processExpr; the set after the name equals the set after each later ID.
    /// </summary>
    private static BitSet FOLLOW_DEFINITION_NODE_in_definition1813 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_definition1817 = new BitSet(new ulong[]{342557671823425536ul,422504522842112ul});
    private static BitSet FOLLOW_ID_in_definition1822 = new BitSet(new ulong[]{342557671823425536ul,422504522842112ul});
    private static BitSet FOLLOW_processExpr_in_definition1829 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// CASE_PROCESS_NODE lists caseExprCondition children, each a CASE_PROCESS_CONDITION_NODE over
    /// a condition and a process, followed by a processExpr position.
    /// </summary>
    private static BitSet FOLLOW_CASE_PROCESS_NODE_in_processExpr1864 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_caseExprCondition_in_processExpr1867 = new BitSet(new ulong[]{342557671823491080ul,422504522842112ul});
    private static BitSet FOLLOW_processExpr_in_processExpr1874 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// '|||' (98), '||' (58), '&lt;&gt;' (55) and '[]' (54) take process operands directly.
    /// INTERLEAVE_NODE, PARALLEL_NODE, INTERNAL_CHOICE_NODE and EXTERNAL_CHOICE_NODE instead begin
    /// with a paralDef and then a processExpr. '||' is the same token type as the boolean operator
    /// above, so the rule being walked decides its meaning.
    /// </summary>
    private static BitSet FOLLOW_98_in_processExpr1886 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_processExpr_in_processExpr1891 = new BitSet(new ulong[]{342557671823425544ul,422504522842112ul});
    private static BitSet FOLLOW_INTERLEAVE_NODE_in_processExpr1908 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_paralDef_in_processExpr1913 = new BitSet(new ulong[]{342557675044651008ul,422504522842112ul});
    private static BitSet FOLLOW_processExpr_in_processExpr1924 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_58_in_processExpr1935 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_processExpr_in_processExpr1940 = new BitSet(new ulong[]{342557671823425544ul,422504522842112ul});
    private static BitSet FOLLOW_PARALLEL_NODE_in_processExpr1961 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_paralDef_in_processExpr1966 = new BitSet(new ulong[]{342557675044651008ul,422504522842112ul});
    private static BitSet FOLLOW_processExpr_in_processExpr1977 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_55_in_processExpr1990 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_processExpr_in_processExpr1995 = new BitSet(new ulong[]{342557671823425544ul,422504522842112ul});
    private static BitSet FOLLOW_INTERNAL_CHOICE_NODE_in_processExpr2013 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_paralDef_in_processExpr2018 = new BitSet(new ulong[]{342557675044651008ul,422504522842112ul});
    private static BitSet FOLLOW_processExpr_in_processExpr2029 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// IF_PROCESS_NODE has a condition and then two processExpr positions, whereas GUARD_NODE
    /// further down has a condition and one process.
    /// </summary>
    private static BitSet FOLLOW_IF_PROCESS_NODE_in_processExpr2042 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_processExpr2046 = new BitSet(new ulong[]{342557671823425536ul,422504522842112ul});
    private static BitSet FOLLOW_processExpr_in_processExpr2051 = new BitSet(new ulong[]{342557671823425544ul,422504522842112ul});
    private static BitSet FOLLOW_processExpr_in_processExpr2058 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_54_in_processExpr2074 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_processExpr_in_processExpr2079 = new BitSet(new ulong[]{342557671823425544ul,422504522842112ul});
    private static BitSet FOLLOW_EXTERNAL_CHOICE_NODE_in_processExpr2097 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_paralDef_in_processExpr2102 = new BitSet(new ulong[]{342557675044651008ul,422504522842112ul});
    private static BitSet FOLLOW_processExpr_in_processExpr2113 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// '|&gt;' (102) and, further down, ';' (48) each take two process children.
    /// </summary>
    private static BitSet FOLLOW_102_in_processExpr2123 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_processExpr_in_processExpr2127 = new BitSet(new ulong[]{342557671823425536ul,422504522842112ul});
    private static BitSet FOLLOW_processExpr_in_processExpr2133 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// HIDING_ALPHA_NODE and SELECTING_NODE each take a process followed by event names.
    /// </summary>
    private static BitSet FOLLOW_HIDING_ALPHA_NODE_in_processExpr2143 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_processExpr_in_processExpr2147 = new BitSet(new ulong[]{2097152ul});
    private static BitSet FOLLOW_eventName_in_processExpr2153 = new BitSet(new ulong[]{2097160ul});
    private static BitSet FOLLOW_SELECTING_NODE_in_processExpr2167 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_processExpr_in_processExpr2171 = new BitSet(new ulong[]{2097152ul});
    private static BitSet FOLLOW_eventName_in_processExpr2177 = new BitSet(new ulong[]{2097160ul});
    private static BitSet FOLLOW_48_in_processExpr2191 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_processExpr_in_processExpr2195 = new BitSet(new ulong[]{342557671823425536ul,422504522842112ul});
    private static BitSet FOLLOW_processExpr_in_processExpr2201 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_GUARD_NODE_in_processExpr2211 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_processExpr2215 = new BitSet(new ulong[]{342557671823425536ul,422504522842112ul});
    private static BitSet FOLLOW_processExpr_in_processExpr2220 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// CHANNEL_OUT_NODE matches the channel ID, an expression and the continuation process.
    /// CHANNEL_IN_NODE matches two IDs before its process. Both have the same set after the
    /// process, leading to a trailing ID position.
    /// </summary>
    private static BitSet FOLLOW_CHANNEL_OUT_NODE_in_processExpr2232 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_processExpr2236 = new BitSet(new ulong[]{504412521294201600ul,2251799947829248ul});
    private static BitSet FOLLOW_expression_in_processExpr2240 = new BitSet(new ulong[]{342557671823425536ul,422504522842112ul});
    private static BitSet FOLLOW_processExpr_in_processExpr2245 = new BitSet(new ulong[]{2199023255560ul});
    private static BitSet FOLLOW_ID_in_processExpr2250 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_CHANNEL_IN_NODE_in_processExpr2261 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_processExpr2265 = new BitSet(new ulong[]{2199023255552ul});
    private static BitSet FOLLOW_ID_in_processExpr2270 = new BitSet(new ulong[]{342557671823425536ul,422504522842112ul});
    private static BitSet FOLLOW_processExpr_in_processExpr2282 = new BitSet(new ulong[]{2199023255560ul});
    private static BitSet FOLLOW_ID_in_processExpr2295 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// EVENT_NODE pairs an eventM with a process, followed by a block position.
    /// </summary>
    private static BitSet FOLLOW_EVENT_NODE_in_processExpr2312 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_eventM_in_processExpr2316 = new BitSet(new ulong[]{342557671823425536ul,422504522842112ul});
    private static BitSet FOLLOW_processExpr_in_processExpr2321 = new BitSet(new ulong[]{72ul});
    private static BitSet FOLLOW_block_in_processExpr2326 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// ATOM_NODE is an ID with argument expressions; its two sets have the same words as those of
    /// definitionRef and eventName.
    /// </summary>
    private static BitSet FOLLOW_ATOM_NODE_in_processExpr2340 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_processExpr2342 = new BitSet(new ulong[]{504412521294201608ul,2251799947829248ul});
    private static BitSet FOLLOW_expression_in_processExpr2357 = new BitSet(new ulong[]{504412521294201608ul,2251799947829248ul});
    /// <summary>
    /// 'Skip' (111) and 'Stop' (112) are leaf processes with no children.
    /// </summary>
    private static BitSet FOLLOW_111_in_processExpr2382 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_112_in_processExpr2391 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_CASE_PROCESS_CONDITION_NODE_in_caseExprCondition2411 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_caseExprCondition2415 = new BitSet(new ulong[]{342557671823425536ul,422504522842112ul});
    private static BitSet FOLLOW_processExpr_in_caseExprCondition2420 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// paralDef matches PARADEF_NODE with an ID and expressions, or PARADEF1_NODE with an ID and
    /// two expressions.
    /// </summary>
    private static BitSet FOLLOW_PARADEF_NODE_in_paralDef2461 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_paralDef2468 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_paralDef2497 = new BitSet(new ulong[]{504412504114332424ul,2251799947829248ul});
    private static BitSet FOLLOW_PARADEF1_NODE_in_paralDef2532 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_paralDef2536 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_paralDef2541 = new BitSet(new ulong[]{504412504114332416ul,2251799947829248ul});
    private static BitSet FOLLOW_conditionalOrExpression_in_paralDef2546 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// eventM is either a bare eventName or an eventName wrapped by EVENT_WL_NODE, EVENT_SL_NODE,
    /// EVENT_WF_NODE or EVENT_SF_NODE, each wrapper having a single child.
    /// </summary>
    private static BitSet FOLLOW_eventName_in_eventM2573 = new BitSet(new ulong[]{2ul});
    private static BitSet FOLLOW_EVENT_WL_NODE_in_eventM2585 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_eventName_in_eventM2589 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_EVENT_SL_NODE_in_eventM2600 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_eventName_in_eventM2604 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_EVENT_WF_NODE_in_eventM2616 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_eventName_in_eventM2620 = new BitSet(new ulong[]{8ul});
    private static BitSet FOLLOW_EVENT_SF_NODE_in_eventM2631 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_eventName_in_eventM2635 = new BitSet(new ulong[]{8ul});
    /// <summary>
    /// eventName is EVENT_NAME_NODE over an ID and expressions, with the same ID and expression
    /// sets as definitionRef and ATOM_NODE.
    /// </summary>
    private static BitSet FOLLOW_EVENT_NAME_NODE_in_eventName2663 = new BitSet(new ulong[]{4ul});
    private static BitSet FOLLOW_ID_in_eventName2665 = new BitSet(new ulong[]{504412521294201608ul,2251799947829248ul});
    private static BitSet FOLLOW_expression_in_eventName2678 = new BitSet(new ulong[]{504412521294201608ul,2251799947829248ul});
}
}
