/*
 * CSP# grammar of the console's model checker (OBLAVIK.ModelChecking): lexer and parser.
 * Rebuilt from the first commit's generated pieces (CSPTreeLexer.cs and CSPTreeParser*.cs: their
 * rule comments, matched token numbers, tree construction and actions) and from the tree walker
 * (CSPTreeWalker*.cs). Token numbers are those of the pieces (CSPTreeVocab.tokens).
 * Generate (README): cd OBLAVIK.ModelChecking/src/CSP && antlr3 -o <dir> CSPTree.g
 */
grammar CSPTree;

options {
    language = CSharp3;
    output = AST;
    ASTLabelType = CommonTree;
    backtrack = true;
    memoize = true;
    tokenVocab = CSPTreeVocab;
}

@parser::namespace { OBLAVIK.ModelChecking.CSP }

@parser::members {
    public List<IToken> GlobalVarNames = new List<IToken>();
    public List<IToken> GlobalConstNames = new List<IToken>();
    public List<IToken> GlobalRecordNames = new List<IToken>();
    public List<IToken> ChannelNames = new List<IToken>();
    public List<IToken> LTLStatePropertyNames = new List<IToken>();
    public List<IToken> DefinitionNames = new List<IToken>();
    protected System.Collections.Stack paraphrases = new System.Collections.Stack();

    public override string GetErrorMessage(RecognitionException e, string[] tokenNames)
    {
        string msg = null;
        if (e is NoViableAltException)
            msg = "Invalid Symbol: '" + e.Token.Text + "'";
        else
            msg = base.GetErrorMessage(e, tokenNames);
        if (paraphrases.Count > 0)
            msg = msg + ' ' + (string)paraphrases.Peek();
        return msg;
    }

    // A syntax error is not recovered from: it ends the parse with a ParsingException at the
    // offending token, as the rules' catch blocks do.
    public override void ReportError(RecognitionException e)
    {
        throw new ParsingException(GetErrorMessage(e, tokenNames), e.Token);
    }
}

@rulecatch {
    catch (RecognitionException re)
    {
        string str = GetErrorMessage(re, tokenNames);
        throw new ParsingException(str, re.Token);
    }
}

public specification
    : specBody* EOF!
    ;

specBody
    : letDefintion
    | definition
    | assertion
    | alphabet
    | define
    | channel
    ;

channel
@init { paraphrases.Push("in channel declaration"); }
@after { paraphrases.Pop(); }
    : 'channel' ID expression ';' { ChannelNames.Add($ID); } -> ^('channel' ID expression)
    ;

assertion
@init { paraphrases.Push("in assertion declaration"); }
@after { paraphrases.Pop(); }
    : '#'! 'assert' definitionRef
      ( ( '|=' ( '(' | ')' | '[]' | '<>' | ID | STRING | '!' | '&&' | '||' | '->' | '<->' | '/\\' | '\\/' | '.' | INT )+ )
      | 'deadlockfree'
      | 'reaches' ID
      | 'refines' definitionRef
      | 'refines' '<F>' definitionRef
      | 'refines' '<FD>' definitionRef
      | 'srefines' definitionRef
      | 'srefines' '<F>' definitionRef
      | 'srefines' '<FD>' definitionRef
      | 'equals' definitionRef
      | 'equals' '<F>' definitionRef
      | 'equals' '<FD>' definitionRef
      | 'sequals' definitionRef
      | 'sequals' '<F>' definitionRef
      | 'sequals' '<FD>' definitionRef
      ) ';'!
    ;

definitionRef
    : ID ( '(' ( expression ( ',' expression )* )? ')' )? -> ^(DEFINITION_REF_NODE ID expression*)
    ;

alphabet
@init { paraphrases.Push("in alphabet declaration"); }
@after { paraphrases.Pop(); }
    : '#' 'alphabet' ID '{' eventName ( ',' eventName )* '}' ';' -> ^(ALPHABET_NOTE ID eventName+)
    ;

define
@init { paraphrases.Push("in constant/(LTL state condition) definition"); }
@after { paraphrases.Pop(); }
    : '#' 'define' ID { GlobalConstNames.Add($ID); } '-'? INT ';' -> ^(DEFINE_CONSTANT_NODE ID INT '-'?)
    | '#' 'define' ID { GlobalConstNames.Add($ID); } value=( 'true' | 'false' ) ';' -> ^(DEFINE_CONSTANT_NODE ID $value)
    | '#' 'define' ID { LTLStatePropertyNames.Add($ID); } conditionalOrExpression ';' -> ^(DEFINE_NODE ID conditionalOrExpression)
    ;

block
    : '{' ( s=statement )* '}' -> ^(BLOCK_NODE statement*)
    ;

statement
    : block ';'!?
    | ifExpression ';'!?
    | whileExpression ';'!?
    | expression ';'!
    ;

expression
    : conditionalOrExpression
      ( '=' expression -> ^(ASSIGNMENT_NODE conditionalOrExpression expression)
      | -> conditionalOrExpression
      )
    ;

conditionalOrExpression
    : conditionalAndExpression ( '||'^ conditionalAndExpression )*
    ;

conditionalAndExpression
    : equalityExpression ( '&&'^ equalityExpression )*
    ;

equalityExpression
    : relationalExpression ( ( '==' | '!=' )^ relationalExpression )*
    ;

relationalExpression
    : additiveExpression ( ( '<' | '>' | '<=' | '>=' )^ additiveExpression )*
    ;

additiveExpression
    : multiplicativeExpression ( ( '+' | '-' )^ multiplicativeExpression )*
    ;

multiplicativeExpression
    : unaryExpression ( ( '*' | '/' | '%' )^ unaryExpression )*
    ;

unaryExpression
    : '+'! unaryExpression
    | '-' unaryExpression -> ^(UNARY_NODE unaryExpression)
    | '!'^ unaryExpression
    | unaryExpressionNotPlusMinus
    ;

unaryExpressionNotPlusMinus
    : INT
    | 'true'
    | 'false'
    | 'call' '(' ID ',' conditionalOrExpression ( ',' conditionalOrExpression )? ')' -> ^(CALL_NODE ID conditionalOrExpression+)
    | ID '[' conditionalOrExpression ']' -> ^(VAR_NODE ID conditionalOrExpression)
    | ID -> ^(VAR_NODE ID)
    | '(' conditionalOrExpression ')' -> conditionalOrExpression
    ;

letDefintion
@init { paraphrases.Push("in variable definition"); }
@after { paraphrases.Pop(); }
    : 'var' ID '=' recordExpression ';' { GlobalRecordNames.Add($ID); } -> ^(LET_NODE ID recordExpression)
    | 'var' ID ( '=' expression )? ';' { GlobalVarNames.Add($ID); } -> ^(LET_NODE ID expression?)
    | 'var' ID '[' expression ']' ';' { GlobalRecordNames.Add($ID); } -> ^(LET_ARRAY_NODE ID expression)
    ;

ifExpression
    : 'if' '(' expression ')' s1=statement ( 'else' s2=statement )? -> ^('if' expression $s1 $s2?)
    ;

whileExpression
    : 'while' '(' expression ')' statement -> ^('while' expression statement)
    ;

recordExpression
@init { paraphrases.Push("in record expression"); }
@after { paraphrases.Pop(); }
    : '[' expression ( ',' expression )* ']' -> ^(RECORD_NODE expression+)
    ;

definition
@init { paraphrases.Push("in process definition"); }
@after { paraphrases.Pop(); }
    : name=ID ( '(' ( ID ( ',' ID )* )? ')' )? '=' interleaveExpr ';' { DefinitionNames.Add($name); }
      -> ^(DEFINITION_NODE ID+ interleaveExpr)
    ;

interleaveExpr
@init { paraphrases.Push("in interleave process"); }
@after { paraphrases.Pop(); }
    : p=parallelExpr
      ( ( options { greedy = true; } : '|||' parallelExpr )+ -> ^('|||' parallelExpr+)
      | -> $p
      )
    | '|||' paralDef ( ';' paralDef )* '@' interleaveExpr -> ^(INTERLEAVE_NODE paralDef+ interleaveExpr)
    ;

parallelExpr
@init { paraphrases.Push("in parallel process"); }
@after { paraphrases.Pop(); }
    : es1=internalChoiceExpr
      ( ( options { greedy = true; } : '||' internalChoiceExpr )+ -> ^('||' internalChoiceExpr+)
      | -> $es1
      )
    | '||' paralDef ( ';' paralDef )* '@' interleaveExpr -> ^(PARALLEL_NODE paralDef+ interleaveExpr)
    ;

paralDef
    : ID ':' '{' additiveExpression ( ',' additiveExpression )* '}' -> ^(PARADEF_NODE ID additiveExpression+)
    | ID ':' '{' int1=additiveExpression '..' int2=additiveExpression '}' -> ^(PARADEF1_NODE ID $int1 $int2)
    ;

internalChoiceExpr
@init { paraphrases.Push("in internal choice process"); }
@after { paraphrases.Pop(); }
    : p=externalChoiceExpr
      ( ( options { greedy = true; } : '<>' externalChoiceExpr )+ -> ^('<>' externalChoiceExpr+)
      | -> $p
      )
    | '<>' paralDef ( ';' paralDef )* '@' interleaveExpr -> ^(INTERNAL_CHOICE_NODE paralDef+ interleaveExpr)
    ;

externalChoiceExpr
@init { paraphrases.Push("in external choice process"); }
@after { paraphrases.Pop(); }
    : p=interruptExpr
      ( ( options { greedy = true; } : '[]' interruptExpr )+ -> ^('[]' interruptExpr+)
      | -> $p
      )
    | '[]' paralDef ( ';' paralDef )* '@' interleaveExpr -> ^(EXTERNAL_CHOICE_NODE paralDef+ interleaveExpr)
    ;

interruptExpr
@init { paraphrases.Push("in interrupt process"); }
@after { paraphrases.Pop(); }
    : hidingExpr ( '|>'^ hidingExpr )*
    ;

hidingExpr
@init { paraphrases.Push("in hiding process"); }
@after { paraphrases.Pop(); }
    : selectingExpr
      ( '\\' '{' eventName ( ',' eventName )* '}' -> ^(HIDING_ALPHA_NODE selectingExpr eventName+)
      | -> selectingExpr
      )
    ;

selectingExpr
@init { paraphrases.Push("in selecting process"); }
@after { paraphrases.Pop(); }
    : sequentialExpr
      ( '/' '{' eventName ( ',' eventName )* '}' -> ^(SELECTING_NODE sequentialExpr eventName+)
      | -> sequentialExpr
      )
    ;

sequentialExpr
@init { paraphrases.Push("in sequential process"); }
@after { paraphrases.Pop(); }
    : guardExpr ( ';'^ guardExpr )*
    ;

guardExpr
@init { paraphrases.Push("in guard process"); }
@after { paraphrases.Pop(); }
    : '[' conditionalOrExpression ']' channelExpr -> ^(GUARD_NODE conditionalOrExpression channelExpr)
    | channelExpr
    ;

channelExpr
@init { paraphrases.Push("in channel process"); }
@after { paraphrases.Pop(); }
    : type=( 'wl' | 'sl' | 'sf' | 'wf' ) '(' name=ID '!' e=expression ')' '->' channelExpr
      -> ^(CHANNEL_OUT_NODE $name expression channelExpr ID[$type])
    | type=( 'wl' | 'sl' | 'sf' | 'wf' ) '(' name=ID '?' var=ID ')' '->' channelExpr
      -> ^(CHANNEL_IN_NODE $name $var channelExpr ID[$type])
    | name=ID '!' expression '->' channelExpr -> ^(CHANNEL_OUT_NODE $name expression channelExpr)
    | name=ID '?' var=ID '->' channelExpr -> ^(CHANNEL_IN_NODE $name $var channelExpr)
    | eventExpr
    ;

eventExpr
@init { paraphrases.Push("in event definition"); }
@after { paraphrases.Pop(); }
    : eventM block? '->' channelExpr -> ^(EVENT_NODE eventM channelExpr block?)
    | caseExpr
    ;

caseExpr
@init { paraphrases.Push("in case process"); }
@after { paraphrases.Pop(); }
    : 'case' '{' caseCondition+ ( 'default' ':' elsec=interleaveExpr )? '}' -> ^(CASE_PROCESS_NODE caseCondition+ $elsec?)
    | ifExpr
    ;

caseCondition
    : conditionalOrExpression ':' interleaveExpr -> ^(CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr)
    ;

ifExpr
@init { paraphrases.Push("in if process"); }
@after { paraphrases.Pop(); }
    : atom
    | 'if' '(' conditionalOrExpression ')' '{' p1=interleaveExpr '}' ( 'else' '{' p2=interleaveExpr '}' )?
      -> ^(IF_PROCESS_NODE conditionalOrExpression $p1 $p2?)
    ;

atom
    : ID ( '(' ( expression ( ',' expression )* )? ')' )? -> ^(ATOM_NODE ID expression*)
    | 'Stop' ( '('! ')'! )?
    | 'Skip' ( '('! ')'! )?
    | '(' interleaveExpr ')' -> interleaveExpr
    ;

eventM
    : eventName
    | 'wl' '(' eventName ')' -> ^(EVENT_WL_NODE eventName)
    | 'sl' '(' eventName ')' -> ^(EVENT_SL_NODE eventName)
    | 'wf' '(' eventName ')' -> ^(EVENT_WF_NODE eventName)
    | 'sf' '(' eventName ')' -> ^(EVENT_SF_NODE eventName)
    ;

eventName
    : ID ( '.' additiveExpression )* -> ^(EVENT_NAME_NODE ID additiveExpression*)
    ;

/* Literal tokens, with the token numbers of the pieces (CSPTreeVocab.tokens). */
T__47 : 'channel' ;
T__48 : ';' ;
T__49 : '#' ;
T__50 : 'assert' ;
T__51 : '|=' ;
T__52 : '(' ;
T__53 : ')' ;
T__54 : '[]' ;
T__55 : '<>' ;
T__56 : '!' ;
T__57 : '&&' ;
T__58 : '||' ;
T__59 : '->' ;
T__60 : '<->' ;
T__61 : '/\\' ;
T__62 : '\\/' ;
T__63 : '.' ;
T__64 : 'deadlockfree' ;
T__65 : 'reaches' ;
T__66 : 'refines' ;
T__67 : '<F>' ;
T__68 : '<FD>' ;
T__69 : 'srefines' ;
T__70 : 'equals' ;
T__71 : 'sequals' ;
T__72 : ',' ;
T__73 : 'alphabet' ;
T__74 : '{' ;
T__75 : '}' ;
T__76 : 'define' ;
T__77 : '-' ;
T__78 : 'true' ;
T__79 : 'false' ;
T__80 : '=' ;
T__81 : '==' ;
T__82 : '!=' ;
T__83 : '<' ;
T__84 : '>' ;
T__85 : '<=' ;
T__86 : '>=' ;
T__87 : '+' ;
T__88 : '*' ;
T__89 : '/' ;
T__90 : '%' ;
T__91 : '[' ;
T__92 : ']' ;
T__93 : 'call' ;
T__94 : 'var' ;
T__95 : 'if' ;
T__96 : 'else' ;
T__97 : 'while' ;
T__98 : '|||' ;
T__99 : '@' ;
T__100 : ':' ;
T__101 : '..' ;
T__102 : '|>' ;
T__103 : '\\' ;
T__104 : 'wl' ;
T__105 : 'sl' ;
T__106 : 'sf' ;
T__107 : 'wf' ;
T__108 : '?' ;
T__109 : 'case' ;
T__110 : 'default' ;
T__111 : 'Skip' ;
T__112 : 'Stop' ;

ID
    : ( 'a'..'z' | 'A'..'Z' | '_' ) ( 'a'..'z' | 'A'..'Z' | '_' | '0'..'9' )*
      {
        string tx = Text;
        int len = OBLAVIK.ModelChecking.CSP.CSPTreeParser.tokenNames.Length;
        for (int i = ALPHABET_NOTE; i < len; i++)
        {
            string kw = OBLAVIK.ModelChecking.CSP.CSPTreeParser.tokenNames[i];
            if (kw == "'" + tx + "'")
            {
                throw new OBLAVIK.ModelChecking.CSP.ParsingException("Identifier expected, '" + tx + "' is a keyword", this.Line, this.CharPositionInLine, tx);
            }
        }
      }
    ;

STRING
    : '"' ( ~( '"' | '\\' ) )* '"'
    ;

WS
    : ( ' ' | '\t' | '\r' | '\n' | '\u000C' ) { $channel = 99; }
    ;

INT
    : '0'..'9'+
    ;

COMMENT
    : '/*' ( options { greedy = false; } : . )* '*/' { $channel = 99; }
    ;

LINE_COMMENT
    : '//' ~( '\n' | '\r' )* '\r'? '\n' { $channel = 99; }
    ;
