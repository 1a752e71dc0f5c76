/*
 * Splits CSP model text into tokens through the Antlr.Runtime Lexer base class. Each m-prefixed
 * method recognizes one token kind at the current input position and writes its type and channel
 * into the shared state object. Most methods consume one fixed literal, such as an operator or a
 * keyword. mID, mSTRING, mINT, mWS, mCOMMENT and mLINE_COMMENT instead loop over character
 * classes, and mID also rejects any identifier whose text equals a quoted entry of
 * CSPTreeParser.tokenNames from index ALPHABET_NOTE onward. The constants are the numeric token
 * types, and every constructor builds dfa7 before any token is read.
 */
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= System.Collections.Stack;

public 
partial class CSPTreeLexer : Lexer
{
    /// <summary>
    /// Token type numbers. The *_NODE values run from 4 to 39 and none of the methods below assigns
    /// them, nor ALPHABET_NOTE (40). ID, STRING, INT, WS, COMMENT and LINE_COMMENT (41 to 46) each
    /// have their own rule method, and each T__47 to T__112 pairs with one mT__ method that matches
    /// a single literal.
    /// </summary>
    public const int EXTERNAL_CHOICE_NODE = 20;
    public const int CALL_NODE = 9;
    public const int DEFINITION_NODE = 13;
    /// <summary>
    /// -1 is the type Antlr uses for the end-of-input token, which keeps it below every real token
    /// type.
    /// </summary>
    public const int EOF = -1;
    public const int DEFINITION_REF_NODE = 5;
    /// <summary>
    /// mID also uses this value as the first index it scans in CSPTreeParser.tokenNames, so entries
    /// below index 40 are never checked as keywords.
    /// </summary>
    public const int ALPHABET_NOTE = 40;
    public const int T__93 = 93;
    public const int T__94 = 94;
    public const int T__91 = 91;
    public const int T__92 = 92;
    public const int T__90 = 90;
    public const int CHANNEL_NODE = 4;
    public const int EVENT_WL_NODE = 22;
    public const int COMMENT = 45;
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
    public const int LINE_COMMENT = 46;
    public const int EVENT_SL_NODE = 23;
    public const int PARADEF_NODE = 30;
    public const int APPLICATION_NODE = 11;
    public const int RECORD_NODE = 12;
    public const int PARADEF1_NODE = 31;
    public const int INT = 43;
    public const int T__85 = 85;
    public const int T__84 = 84;
    public const int EVENT_SF_NODE = 25;
    public const int CASE_PROCESS_NODE = 15;
    public const int T__87 = 87;
    public const int T__86 = 86;
    public const int T__89 = 89;
    public const int T__88 = 88;
    public const int WS = 44;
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
    public const int DEFINE_NODE = 35;
    public const int T__69 = 69;
    public const int T__66 = 66;
    public const int DEFINE_CONSTANT_NODE = 36;
    public const int T__67 = 67;
    public const int T__64 = 64;
    public const int T__65 = 65;
    public const int T__62 = 62;
    public const int T__63 = 63;
    public const int BLOCK_NODE = 6;
    public const int ID = 41;
    public const int T__61 = 61;
    public const int T__60 = 60;
    public const int ASSIGNMENT_NODE = 34;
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
    public const int T__108 = 108;
    public const int UNARY_NODE = 39;
    public const int T__109 = 109;
    public const int T__59 = 59;
    public const int T__103 = 103;
    public const int EVENT_WF_NODE = 24;
    public const int T__104 = 104;
    public const int T__105 = 105;
    public const int T__106 = 106;
    public const int T__111 = 111;
    public const int T__110 = 110;
    public const int EVENT_NODE = 32;
    public const int T__112 = 112;
    public const int T__50 = 50;
    public const int INTERNAL_CHOICE_NODE = 19;
    public const int PARALLEL_NODE = 18;
    public const int INTERLEAVE_NODE = 17;
    public const int T__47 = 47;
    public const int T__48 = 48;
    public const int T__49 = 49;
    public const int T__102 = 102;
    public const int T__101 = 101;
    public const int T__100 = 100;
    public const int SELECTING_NODE = 38;
    public const int HIDING_ALPHA_NODE = 37;
    public const int GUARD_NODE = 29;
    public const int CHANNEL_IN_NODE = 27;
    public const int VAR_NODE = 8;
    public const int LET_NODE = 7;
    public const int ATOM_NODE = 33;
    public const int STRING = 42;

    /// <summary>
    /// Builds only dfa7. No input stream is passed to the base class by this constructor.
    /// </summary>
    public CSPTreeLexer() 
    {
		InitializeCyclicDFAs();
    }
    /// <summary>
    /// Chains to the two-argument constructor with a null state, so InitializeCyclicDFAs runs
    /// exactly once through that call.
    /// </summary>
    public CSPTreeLexer(ICharStream input)
		: this(input, null) {
    }
    /// <summary>
    /// Every rule method writes its result into state.type and state.channel of the object given
    /// here.
    /// </summary>
    public CSPTreeLexer(ICharStream input, RecognizerSharedState state)
		: base(input, state) {
		InitializeCyclicDFAs(); 

    }
    
    /// <summary>
    /// Returns a fixed path string. It does not depend on the input and is not read anywhere in
    /// this class.
    /// </summary>
    override public string GrammarFileName
    {
    	get { return "E:\\Study\\ToolDevelopment\\OBLAVIK1\\working\\OBLAVIK.ModelChecking\\CSP\\CSPTree.g";} 
    }

    // $ANTLR start "T__47"
    public void mT__47() 
    {
    	    // Every literal rule follows the same steps: it starts from its own token type and the
    	    // default channel, consumes the exact text, and only then copies both into state. If
    	    // Match throws on a mismatch, the two assignments after it are skipped.
    	    int _type = T__47;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Match with a string compares and consumes one character at a time, so input such
    			// as chan followed by a space raises a mismatch at the space after four characters
    			// have been consumed.
    			Match("channel"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__47"

    // $ANTLR start "T__48"
    public void mT__48() 
    {
    	    int _type = T__48;
    	    int _channel = DefaultTokenChannel;
    		{
    			// A single-character Match consumes exactly one character and leaves everything
    			// after it for the next token.
    			Match(';'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__48"

    // $ANTLR start "T__49"
    public void mT__49() 
    {
    	    int _type = T__49;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match('#'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__49"

    // $ANTLR start "T__50"
    public void mT__50() 
    {
    	    int _type = T__50;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Seven characters matched as a unit. The method does not check what follows, so
    			// the text assertion would match only its first six letters here.
    			Match("assert"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__50"

    // $ANTLR start "T__51"
    public void mT__51() 
    {
    	    int _type = T__51;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Shares the leading bar with ||, ||| and |>, so these four methods differ only in
    			// the text they verify.
    			Match("|="); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__51"

    // $ANTLR start "T__52"
    public void mT__52() 
    {
    	    int _type = T__52;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match('('); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__52"

    // $ANTLR start "T__53"
    public void mT__53() 
    {
    	    int _type = T__53;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match(')'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__53"

    // $ANTLR start "T__54"
    public void mT__54() 
    {
    	    int _type = T__54;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Two characters, distinct from the single bracket matched by mT__91.
    			Match("[]"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__54"

    // $ANTLR start "T__55"
    public void mT__55() 
    {
    	    int _type = T__55;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Shares its first character with <, <->, <F>, <FD> and <=. This method only
    			// verifies the full two-character text once it has been chosen.
    			Match("<>"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__55"

    // $ANTLR start "T__56"
    public void mT__56() 
    {
    	    int _type = T__56;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match('!'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__56"

    // $ANTLR start "T__57"
    public void mT__57() 
    {
    	    int _type = T__57;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match("&&"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__57"

    // $ANTLR start "T__58"
    public void mT__58() 
    {
    	    int _type = T__58;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match("||"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__58"

    // $ANTLR start "T__59"
    public void mT__59() 
    {
    	    int _type = T__59;
    	    int _channel = DefaultTokenChannel;
    		{
    			// The arrow shares its first character with the minus matched by mT__77.
    			Match("->"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__59"

    // $ANTLR start "T__60"
    public void mT__60() 
    {
    	    int _type = T__60;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Three characters; input <-x fails at x after < and - have been consumed.
    			Match("<->"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__60"

    // $ANTLR start "T__61"
    public void mT__61() 
    {
    	    int _type = T__61;
    	    int _channel = DefaultTokenChannel;
    		{
    			// The C# literal holds two characters: a slash followed by one backslash.
    			Match("/\\"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__61"

    // $ANTLR start "T__62"
    public void mT__62() 
    {
    	    int _type = T__62;
    	    int _channel = DefaultTokenChannel;
    		{
    			// The reverse pair of mT__61: one backslash followed by a slash.
    			Match("\\/"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__62"

    // $ANTLR start "T__63"
    public void mT__63() 
    {
    	    int _type = T__63;
    	    int _channel = DefaultTokenChannel;
    		{
    			// A lone dot; the two-dot text is handled by mT__101.
    			Match('.'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__63"

    // $ANTLR start "T__64"
    public void mT__64() 
    {
    	    int _type = T__64;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Twelve characters matched in sequence with no separator allowed between them.
    			Match("deadlockfree"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__64"

    // $ANTLR start "T__65"
    public void mT__65() 
    {
    	    int _type = T__65;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Shares the prefix re with refines in mT__66, so input refs fails at the s after
    			// three characters.
    			Match("reaches"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__65"

    // $ANTLR start "T__66"
    public void mT__66() 
    {
    	    int _type = T__66;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match("refines"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__66"

    // $ANTLR start "T__67"
    public void mT__67() 
    {
    	    int _type = T__67;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Three characters: less-than, capital F, greater-than. The four-character form
    			// with D is a separate rule, mT__68.
    			Match("<F>"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__67"

    // $ANTLR start "T__68"
    public void mT__68() 
    {
    	    int _type = T__68;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match("<FD>"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__68"

    // $ANTLR start "T__69"
    public void mT__69() 
    {
    	    int _type = T__69;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Starts with s like sequals, sl and sf, so each of these methods differs in what
    			// it expects from the second character on.
    			Match("srefines"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__69"

    // $ANTLR start "T__70"
    public void mT__70() 
    {
    	    int _type = T__70;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match("equals"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__70"

    // $ANTLR start "T__71"
    public void mT__71() 
    {
    	    int _type = T__71;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Equals prefixed with s; the unprefixed word is matched by mT__70.
    			Match("sequals"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__71"

    // $ANTLR start "T__72"
    public void mT__72() 
    {
    	    int _type = T__72;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match(','); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__72"

    // $ANTLR start "T__73"
    public void mT__73() 
    {
    	    int _type = T__73;
    	    int _channel = DefaultTokenChannel;
    		{
    			// The lowercase word alphabet; Match compares characters exactly, so Alphabet
    			// fails at the capital A.
    			Match("alphabet"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__73"

    // $ANTLR start "T__74"
    public void mT__74() 
    {
    	    int _type = T__74;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match('{'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__74"

    // $ANTLR start "T__75"
    public void mT__75() 
    {
    	    int _type = T__75;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match('}'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__75"

    // $ANTLR start "T__76"
    public void mT__76() 
    {
    	    int _type = T__76;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Shares the prefix def with default in mT__110.
    			Match("define"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__76"

    // $ANTLR start "T__77"
    public void mT__77() 
    {
    	    int _type = T__77;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match('-'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__77"

    // $ANTLR start "T__78"
    public void mT__78() 
    {
    	    int _type = T__78;
    	    int _channel = DefaultTokenChannel;
    		{
    			// true and false are literal token types here (T__78 and T__79), not ID tokens.
    			Match("true"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__78"

    // $ANTLR start "T__79"
    public void mT__79() 
    {
    	    int _type = T__79;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match("false"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__79"

    // $ANTLR start "T__80"
    public void mT__80() 
    {
    	    int _type = T__80;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match('='); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__80"

    // $ANTLR start "T__81"
    public void mT__81() 
    {
    	    int _type = T__81;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Two equals signs; a single one is matched by mT__80.
    			Match("=="); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__81"

    // $ANTLR start "T__82"
    public void mT__82() 
    {
    	    int _type = T__82;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Starts with the same character as the lone exclamation mark matched by mT__56.
    			Match("!="); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__82"

    // $ANTLR start "T__83"
    public void mT__83() 
    {
    	    int _type = T__83;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match('<'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__83"

    // $ANTLR start "T__84"
    public void mT__84() 
    {
    	    int _type = T__84;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match('>'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__84"

    // $ANTLR start "T__85"
    public void mT__85() 
    {
    	    int _type = T__85;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Shares its first character with the lone less-than of mT__83.
    			Match("<="); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__85"

    // $ANTLR start "T__86"
    public void mT__86() 
    {
    	    int _type = T__86;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match(">="); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__86"

    // $ANTLR start "T__87"
    public void mT__87() 
    {
    	    int _type = T__87;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match('+'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__87"

    // $ANTLR start "T__88"
    public void mT__88() 
    {
    	    int _type = T__88;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match('*'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__88"

    // $ANTLR start "T__89"
    public void mT__89() 
    {
    	    int _type = T__89;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match('/'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__89"

    // $ANTLR start "T__90"
    public void mT__90() 
    {
    	    int _type = T__90;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match('%'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__90"

    // $ANTLR start "T__91"
    public void mT__91() 
    {
    	    int _type = T__91;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match('['); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__91"

    // $ANTLR start "T__92"
    public void mT__92() 
    {
    	    int _type = T__92;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match(']'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__92"

    // $ANTLR start "T__93"
    public void mT__93() 
    {
    	    int _type = T__93;
    	    int _channel = DefaultTokenChannel;
    		{
    			// call, case and channel all begin with c, so their methods differ from the second
    			// character on.
    			Match("call"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__93"

    // $ANTLR start "T__94"
    public void mT__94() 
    {
    	    int _type = T__94;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Three lowercase letters. These letters also fit ID's character classes, and mID
    			// throws if its text equals a keyword entry.
    			Match("var"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__94"

    // $ANTLR start "T__95"
    public void mT__95() 
    {
    	    int _type = T__95;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Two characters; a word such as iff still fails nothing here, because only i and
    			// f are compared.
    			Match("if"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__95"

    // $ANTLR start "T__96"
    public void mT__96() 
    {
    	    int _type = T__96;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match("else"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__96"

    // $ANTLR start "T__97"
    public void mT__97() 
    {
    	    int _type = T__97;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match("while"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__97"

    // $ANTLR start "T__98"
    public void mT__98() 
    {
    	    int _type = T__98;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Three bars; the two-bar form is mT__58.
    			Match("|||"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__98"

    // $ANTLR start "T__99"
    public void mT__99() 
    {
    	    int _type = T__99;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match('@'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__99"

    // $ANTLR start "T__100"
    public void mT__100() 
    {
    	    int _type = T__100;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match(':'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__100"

    // $ANTLR start "T__101"
    public void mT__101() 
    {
    	    int _type = T__101;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Two dots matched together, distinct from the single dot of mT__63.
    			Match(".."); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__101"

    // $ANTLR start "T__102"
    public void mT__102() 
    {
    	    int _type = T__102;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match("|>"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__102"

    // $ANTLR start "T__103"
    public void mT__103() 
    {
    	    int _type = T__103;
    	    int _channel = DefaultTokenChannel;
    		{
    			// The C# literal is one backslash character.
    			Match('\\'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__103"

    // $ANTLR start "T__104"
    public void mT__104() 
    {
    	    int _type = T__104;
    	    int _channel = DefaultTokenChannel;
    		{
    			// wl, sl, sf and wf are two-letter keyword texts that also fit ID's character
    			// classes.
    			Match("wl"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__104"

    // $ANTLR start "T__105"
    public void mT__105() 
    {
    	    int _type = T__105;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match("sl"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__105"

    // $ANTLR start "T__106"
    public void mT__106() 
    {
    	    int _type = T__106;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match("sf"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__106"

    // $ANTLR start "T__107"
    public void mT__107() 
    {
    	    int _type = T__107;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match("wf"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__107"

    // $ANTLR start "T__108"
    public void mT__108() 
    {
    	    int _type = T__108;
    	    int _channel = DefaultTokenChannel;
    		{
    			// A single question mark.
    			Match('?'); 

    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__108"

    // $ANTLR start "T__109"
    public void mT__109() 
    {
    	    int _type = T__109;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match("case"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__109"

    // $ANTLR start "T__110"
    public void mT__110() 
    {
    	    int _type = T__110;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match("default"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__110"

    // $ANTLR start "T__111"
    public void mT__111() 
    {
    	    int _type = T__111;
    	    int _channel = DefaultTokenChannel;
    		{
    			// Skip and Stop begin with a capital letter, and Match compares case exactly, so
    			// skip does not match here.
    			Match("Skip"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__111"

    // $ANTLR start "T__112"
    public void mT__112() 
    {
    	    int _type = T__112;
    	    int _channel = DefaultTokenChannel;
    		{
    			Match("Stop"); 



    		}

    	    state.type = _type;
    	    state.channel = _channel;
    }
    // $ANTLR end "T__112"

    // $ANTLR start "ID"
    public void mID() 
    {
    	// Matches a letter or underscore followed by any run of letters, digits and underscores,
    	// such as x_1 or _tmp but not 1x. It then throws if the text spells a keyword listed in
    	// the parser's token names. The try has an empty finally, so every exception reaches the
    	// caller.
    	try 
    	{
    	    int _type = ID;
    	    int _channel = DefaultTokenChannel;
    	    {
    	    	// The first character excludes digits, unlike the loop below. On a miss, Recover
    	    	// consumes the offending character before the MismatchedSetException is thrown.
    	    	if ( (input.LA(1) >= 'A' && input.LA(1) <= 'Z') || input.LA(1) == '_' || (input.LA(1) >= 'a' && input.LA(1) <= 'z') ) 
    	    	{
    	    	    input.Consume();

    	    	}
    	    	else 
    	    	{
    	    	    MismatchedSetException mse = new MismatchedSetException(null,input);
    	    	    Recover(mse);
    	    	    throw mse;}

    	    	do 
    	    	{
    	    	    // alt1 becomes 1 when the next character can continue the identifier and stays
    	    	    // 2 otherwise. On 2 the loop stops and leaves that character for the next
    	    	    // token: for ab+ the loop consumes b and stops at the plus sign.
    	    	    int alt1 = 2;
    	    	    int LA1_0 = input.LA(1);

    	    	    if ( ((LA1_0 >= '0' && LA1_0 <= '9') || (LA1_0 >= 'A' && LA1_0 <= 'Z') || LA1_0 == '_' || (LA1_0 >= 'a' && LA1_0 <= 'z')) )
    	    	    {
    	    	        alt1 = 1;
    	    	    }


    	    	    if (alt1 == 1) 
    	    	    {
    	    	    	if ( (input.LA(1) >= '0' && input.LA(1) <= '9') || (input.LA(1) >= 'A' && input.LA(1) <= 'Z') || input.LA(1) == '_' || (input.LA(1) >= 'a' && input.LA(1) <= 'z') ) 
    	    	    	{
    	    	    	    input.Consume();

    	    	    	}
    	    	    	else 
    	    	    	{
    	    	    	    MismatchedSetException mse = new MismatchedSetException(null,input);
    	    	    	    Recover(mse);
    	    	    	    throw mse;}
    	    	    }
    	    	    else
    	    	    {
    	    	        break;
    	    	    }
    	    	} while (true);

    	    }

    	    // Text is everything consumed since this token began, which is the whole identifier.
    	    string tx = Text;
    	    // Compares each tokenNames entry from index ALPHABET_NOTE up to the array length with
    	    // the text wrapped in single quotes. For the text var, the check fires only if some
    	    // entry in that range is exactly 'var' with the quotes.
    	    int len = OBLAVIK.ModelChecking.CSP.CSPTreeParser.tokenNames.Length;
    	    for (int i = ALPHABET_NOTE; i < len; i++)
    	    {
    	    	string kw = OBLAVIK.ModelChecking.CSP.CSPTreeParser.tokenNames[i];
    	    	if (kw == "'" + tx + "'")
    	    	{
    	    		// Throws a ParsingException instead of finishing the token, carrying the text,
    	    		// Line and CharPositionInLine. Those two read the input's current position,
    	    		// which at this point is already just past the identifier.
    	    		throw new OBLAVIK.ModelChecking.CSP.ParsingException("Identifier expected, '" + tx + "' is a keyword", this.Line, this.CharPositionInLine, tx);
    	    	}
    	    }

    	    // Reached only when no keyword entry matched, so the token keeps type ID.
    	    state.type = _type;
    	    state.channel = _channel;
    	}
        finally 
    	{
        }
    }
    // $ANTLR end "ID"

    // $ANTLR start "STRING"
    public void mSTRING() 
    {
    	// Matches a double quote, any run of characters other than double quote and backslash, and
    	// a closing double quote. Newlines are allowed inside, and "" is accepted with zero loop
    	// passes. For "a\b" the loop stops at the backslash and the closing Match fails there.
    	try 
    	{
    	    int _type = STRING;
    	    int _channel = DefaultTokenChannel;
    	    {
    	    	Match('"'); 
    	    	do 
    	    	{
    	    	    int alt2 = 2;
    	    	    int LA2_0 = input.LA(1);

    	    	    // The three ranges cover every character except 0x22 (double quote) and 0x5C
    	    	    // (backslash). The end-of-input value -1 falls outside them, so the loop also
    	    	    // ends at end of input.
    	    	    if ( ((LA2_0 >= '\u0000' && LA2_0 <= '!') || (LA2_0 >= '#' && LA2_0 <= '[') || (LA2_0 >= ']' && LA2_0 <= '\uFFFF')) )
    	    	    {
    	    	        alt2 = 1;
    	    	    }


    	    	    if (alt2 == 1) 
    	    	    {
    	    	    	if ( (input.LA(1) >= '\u0000' && input.LA(1) <= '!') || (input.LA(1) >= '#' && input.LA(1) <= '[') || (input.LA(1) >= ']' && input.LA(1) <= '\uFFFF') ) 
    	    	    	{
    	    	    	    input.Consume();

    	    	    	}
    	    	    	else 
    	    	    	{
    	    	    	    MismatchedSetException mse = new MismatchedSetException(null,input);
    	    	    	    Recover(mse);
    	    	    	    throw mse;}
    	    	    }
    	    	    else
    	    	    {
    	    	        break;
    	    	    }
    	    	} while (true);

    	    	// Consumes the closing quote, so the token text includes both quotes. An unclosed
    	    	// string fails here at end of input.
    	    	Match('"'); 

    	    }

    	    state.type = _type;
    	    state.channel = _channel;
    	}
        finally 
    	{
        }
    }
    // $ANTLR end "STRING"

    // $ANTLR start "WS"
    public void mWS() 
    {
    	// Consumes exactly one tab, line feed, form feed, carriage return or space per call.
    	// '\t'..'\n' covers 9 and 10 and '\f'..'\r' covers 12 and 13, so vertical tab (11) is
    	// rejected, and three spaces produce three separate WS tokens.
    	try 
    	{
    	    int _type = WS;
    	    int _channel = DefaultTokenChannel;
    	    {
    	    	if ( (input.LA(1) >= '\t' && input.LA(1) <= '\n') || (input.LA(1) >= '\f' && input.LA(1) <= '\r') || input.LA(1) == ' ' ) 
    	    	{
    	    	    input.Consume();

    	    	}
    	    	else 
    	    	{
    	    	    MismatchedSetException mse = new MismatchedSetException(null,input);
    	    	    Recover(mse);
    	    	    throw mse;}

    	    	// Overrides the channel to 99 instead of DefaultTokenChannel. It is set before the
    	    	// state assignments, so state.channel receives 99.
    	    	_channel = 99 ;

    	    }

    	    state.type = _type;
    	    state.channel = _channel;
    	}
        finally 
    	{
        }
    }
    // $ANTLR end "WS"

    // $ANTLR start "INT"
    public void mINT() 
    {
    	// Matches one or more decimal digits as text only; no numeric value is computed, so length
    	// is unbounded and no overflow can occur here. A leading minus is not part of this rule.
    	try 
    	{
    	    int _type = INT;
    	    int _channel = DefaultTokenChannel;
    	    {
    	    	// cnt3 counts the digits consumed. If the first character is not a digit, cnt3 is
    	    	// still 0 and EarlyExitException is thrown rather than an empty INT being
    	    	// produced. For 42x, two passes consume 4 and 2 and the third breaks at x.
    	    	int cnt3 = 0;
    	    	do 
    	    	{
    	    	    int alt3 = 2;
    	    	    int LA3_0 = input.LA(1);

    	    	    if ( ((LA3_0 >= '0' && LA3_0 <= '9')) )
    	    	    {
    	    	        alt3 = 1;
    	    	    }


    	    	    if (alt3 == 1) 
    	    	    {
    	    	    	// Consumes the digit that the lookahead above has already confirmed.
    	    	    	MatchRange('0','9'); 

    	    	    }
    	    	    else
    	    	    {
    	    	        if ( cnt3 >= 1 ) break;
    		            EarlyExitException eee3 =
    		                new EarlyExitException(3, input);
    		            throw eee3;
    	    	    }
    	    	    cnt3++;
    	    	} while (true);

    	    }

    	    state.type = _type;
    	    state.channel = _channel;
    	}
        finally 
    	{
        }
    }
    // $ANTLR end "INT"

    // $ANTLR start "COMMENT"
    public void mCOMMENT() 
    {
    	// Matches a slash-star comment up to the first closing star-slash, without nesting. Inside
    	// it, a star counts as content only when the next character is not a slash.
    	try 
    	{
    	    int _type = COMMENT;
    	    int _channel = DefaultTokenChannel;
    	    {
    	    	Match("/*"); 

    	    	do 
    	    	{
    	    	    int alt4 = 2;
    	    	    int LA4_0 = input.LA(1);

    	    	    // A star followed by a slash leaves alt4 at 2 and ends the loop. A star at end
    	    	    // of input also leaves alt4 at 2, because -1 is outside both ranges, and the
    	    	    // closing Match then fails.
    	    	    if ( (LA4_0 == '*') )
    	    	    {
    	    	        int LA4_1 = input.LA(2);

    	    	        if ( (LA4_1 == '/') )
    	    	        {
    	    	            alt4 = 2;
    	    	        }
    	    	        else if ( ((LA4_1 >= '\u0000' && LA4_1 <= '.') || (LA4_1 >= '0' && LA4_1 <= '\uFFFF')) )
    	    	        {
    	    	            alt4 = 1;
    	    	        }


    	    	    }
    	    	    else if ( ((LA4_0 >= '\u0000' && LA4_0 <= ')') || (LA4_0 >= '+' && LA4_0 <= '\uFFFF')) )
    	    	    {
    	    	        alt4 = 1;
    	    	    }


    	    	    if (alt4 == 1) 
    	    	    {
    	    	    	MatchAny(); 

    	    	    }
    	    	    else
    	    	    {
    	    	        break;
    	    	    }
    	    	} while (true);

    	    	Match("*/"); 

    	    			// Gives comment tokens channel 99 rather than the default channel.
    	    			_channel = 99 ;


    	    }

    	    state.type = _type;
    	    state.channel = _channel;
    	}
        finally 
    	{
        }
    }
    // $ANTLR end "COMMENT"

    // $ANTLR start "LINE_COMMENT"
    public void mLINE_COMMENT() 
    {
    	// Matches two slashes, then every character except line feed and carriage return, then an
    	// optional carriage return and a required line feed.
    	try 
    	{
    	    int _type = LINE_COMMENT;
    	    int _channel = DefaultTokenChannel;
    	    {
    	    	Match("//"); 

    	    	do 
    	    	{
    	    	    int alt5 = 2;
    	    	    int LA5_0 = input.LA(1);

    	    	    // The ranges leave out only 10 (line feed) and 13 (carriage return); vertical
    	    	    // tab and form feed stay inside the comment.
    	    	    if ( ((LA5_0 >= '\u0000' && LA5_0 <= '\t') || (LA5_0 >= '\u000B' && LA5_0 <= '\f') || (LA5_0 >= '\u000E' && LA5_0 <= '\uFFFF')) )
    	    	    {
    	    	        alt5 = 1;
    	    	    }


    	    	    if (alt5 == 1) 
    	    	    {
    	    	    	if ( (input.LA(1) >= '\u0000' && input.LA(1) <= '\t') || (input.LA(1) >= '\u000B' && input.LA(1) <= '\f') || (input.LA(1) >= '\u000E' && input.LA(1) <= '\uFFFF') ) 
    	    	    	{
    	    	    	    input.Consume();

    	    	    	}
    	    	    	else 
    	    	    	{
    	    	    	    MismatchedSetException mse = new MismatchedSetException(null,input);
    	    	    	    Recover(mse);
    	    	    	    throw mse;}
    	    	    }
    	    	    else
    	    	    {
    	    	        break;
    	    	    }
    	    	} while (true);

    	    	// alt6 is 1 only when a carriage return follows, so both the \r\n and the bare \n
    	    	// line endings match.
    	    	int alt6 = 2;
    	    	int LA6_0 = input.LA(1);

    	    	if ( (LA6_0 == '\r') )
    	    	{
    	    	    alt6 = 1;
    	    	}
    	    	switch (alt6) 
    	    	{
    	    	    case 1 :
    	    	        {
    	    	        	Match('\r'); 

    	    	        }
    	    	        break;

    	    	}


    	    	// The line feed is mandatory, so a comment on a last line with no newline, or a
    	    	// line ended by a lone carriage return, raises a mismatch here.
    	    	Match('\n'); 
    	    			// Same channel override as WS and COMMENT, applied only after the line
    	    			// ending has been matched.
    	    			_channel = 99;


    	    }

    	    state.type = _type;
    	    state.channel = _channel;
    	}
        finally 
    	{
        }
    }
    // $ANTLR end "LINE_COMMENT"

    protected DFA7 dfa7;
	/// <summary>
	/// Called by every constructor, directly or through chaining, so dfa7 is set once construction
	/// finishes. It passes this lexer to DFA7.
	/// </summary>
	private void InitializeCyclicDFAs()
	{
    	this.dfa7 = new DFA7(this);
	}

}
