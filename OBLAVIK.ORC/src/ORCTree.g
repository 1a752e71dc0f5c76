/*
 * Orc grammar of the Orc module (OBLAVIK.ORC): lexer and parser.
 * Rebuilt from the first commit's generated parser pieces (ORCTreeParser*.cs: their rule comments,
 * FOLLOW set names, synpred fragments, matched token numbers and tree construction) and from the
 * tree walker (ORCTreeWalker.cs). Token numbers are those of the pieces (ORCTreeVocab.tokens).
 * Generate (README): cd OBLAVIK.ORC/src && antlr3 -o <dir> ORCTree.g ORCTreeWalker.g
 */
grammar ORCTree;

options {
    language = CSharp3;
    output = AST;
    ASTLabelType = CommonTree;
    backtrack = true;
    memoize = true;
    tokenVocab = ORCTreeVocab;
}

@parser::header {
using OBLAVIK.Common;
}

@parser::members {
    protected System.Collections.Generic.Stack<string> paraphrases = new System.Collections.Generic.Stack<string>();

    public override string GetErrorMessage(RecognitionException e, string[] tokenNames)
    {
        string msg = null;
        if (e is NoViableAltException)
            msg = "Invalid Symbol: '" + e.Token.Text + "'";
        else
            msg = base.GetErrorMessage(e, tokenNames);
        if (paraphrases.Count > 0)
            msg = msg + ' ' + paraphrases.Peek();
        return msg;
    }

    // A syntax error is not recovered from: it ends the parse with a ParsingException at the
    // offending token.
    public override void ReportError(RecognitionException e)
    {
        throw new ParsingException(GetErrorMessage(e, tokenNames), e.Token);
    }
}

@lexer::header {
using OBLAVIK.Common;
}

@lexer::members {
    public override void ReportError(RecognitionException e)
    {
        throw new ParsingException(GetErrorMessage(e, TokenNames), e.Line, e.CharPositionInLine, e.Token == null ? "" : e.Token.Text);
    }
}

@rulecatch {
    catch (RecognitionException re)
    {
        throw new ParsingException(GetErrorMessage(re, tokenNames), re.Token);
    }
}

public generalExpr
    : varExpr* expr defineExpr* assertionExpr* EOF!
    ;

varExpr
    : NL? 'var' v=VAR ('=' c=constantExpression)? NL? -> ^(GLOBALVAR_NODE $v $c?)
    ;

defineExpr
@init { paraphrases.Push("in define declaration"); }
@after { paraphrases.Pop(); }
    : NL? '#' 'define' v=VAR ce=conditionalOrExpression NL? -> ^(DEFINE_NODE $v $ce)
    ;

assertionExpr
@init { paraphrases.Push("in assertion declaration"); }
@after { paraphrases.Pop(); }
    : NL!? '#'! 'assert'^ VAR
      ( '|=' ( VAR | STRING | INT | '(' | ')' | '[]' | '<>' | '!' | '?' | '&&' | '||' | '->' | '<->' | '/\\' | '\\/' | '.' )+
      | 'deadlockfree'
      | 'divergencefree'
      | 'reaches' VAR
      | 'refines' VAR
      | 'refines' '<F>' VAR
      | 'refines' '<FD>' VAR
      | 'equals' VAR
      | 'equals' '<F>' VAR
      | 'equals' '<FD>' VAR
      )
      ';'! NL!?
    ;

expr
    : NL!? scopedExpr NL!?
    ;

scopedExpr
@init { paraphrases.Push("in scoped expression"); }
@after { paraphrases.Pop(); }
    : d=declarationExpr e=expr -> ^(SCOPED_NODE $d $e)
    | ifExpr
    ;

declarationExpr
    : 'def' v1=variableExpression NL? '(' (p1=pattern (',' p2+=pattern)*)? ')' NL? '=' e3=expr -> ^(DEF_NODE $v1 $p1? $p2* $e3)
    | 'val' p=pattern '=' e1=expr -> ^(VAL_NODE $p $e1)
    ;

ifExpr
    : (ifExprT) => ifExprT
    | otherwiseExpr
    ;

ifExprT
    : IF s1=expr 'then' s2=expr ('else' s3=expr)? -> ^(IF_NODE $s1 $s2 $s3?)
    ;

// F ; G
otherwiseExpr
    : pruningExpr (';'^ (ifExprT | pruningExpr))*
    ;

// F <x< G (the pattern may be left out: F << G)
pruningExpr
    : paralExpr ('<'^ pattern? '<'! (ifExprT | paralExpr))*
    ;

// F | G
paralExpr
    : sequentialExpr ('|'^ (ifExprT | sequentialExpr))*
    ;

// F >x> G (the pattern may be left out: F >> G); right associative
sequentialExpr
    : conditionalOrExpression ('>'^ pattern? '>'! (ifExprT | sequentialExpr))?
    ;

pattern
    : NL!? pattern1 NL!?
    ;

pattern1
    : '[' p1=pattern (',' p2+=pattern)* ']' -> ^(PATTERN_LIST_NODE $p1 $p2*)
    | '(' p1=pattern (',' p2+=pattern)* ')' -> ^(PATTERN_TUPLE_NODE $p1 $p2*)
    | '_'
    | constantExpression
    | variableExpression
    ;

conditionalOrExpression
    : conditionalAndExpression ('||'^ (ifExprT | conditionalAndExpression))*
    ;

conditionalAndExpression
    : equalityExpression ('&&'^ (ifExprT | equalityExpression))*
    ;

equalityExpression
    : relationalExpression (('='^ | '/='^) (ifExprT | relationalExpression))*
    ;

// a > b and a < b are comparisons unless a second '>' ('<') follows, which makes them a
// sequential (pruning) combinator with a pattern
relationalExpression
    : (additiveExpression '>' (ifExprT | additiveExpression)? '>') => compareExpression
    | (additiveExpression '<' (ifExprT | additiveExpression)? '<') => compareExpression
    | (additiveExpression '>' (ifExprT | additiveExpression)) => a1=additiveExpression '>' (i2=ifExprT | a2=additiveExpression) -> ^(BIGGER_NODE $a1 $i2? $a2?)
    | (additiveExpression '<' (ifExprT | additiveExpression)) => a1=additiveExpression '<' (i2=ifExprT | a2=additiveExpression) -> ^(SMALLER_NODE $a1 $i2? $a2?)
    | compareExpression
    ;

compareExpression
    : additiveExpression (('<='^ | '>='^) (ifExprT | additiveExpression))*
    ;

additiveExpression
    : multiplicativeExpression (('+'^ | '-'^) (ifExprT | multiplicativeExpression))*
    ;

multiplicativeExpression
    : exponentExpression (('*'^ | '/'^ | '%'^) (ifExprT | exponentExpression))*
    ;

exponentExpression
    : unaryExpression ('**'^ (ifExprT | unaryExpression))*
    ;

unaryExpression
    : NL!? unaryExpression1 NL!?
    ;

unaryExpression1
    : '-' unaryExpression -> ^(UNARY_NODE unaryExpression)
    | '~'^ unaryExpression
    | oblavikEventLibExpression
    | IF argumentExpression+ -> ^(SITE_CALL_NODE IF argumentExpression+)
    | libVar argumentExpression+ -> ^(SITE_CALL_NODE libVar argumentExpression+)
    | IF -> ^(SITE_NODE IF)
    | libVar -> ^(SITE_NODE libVar)
    | variableExpression argumentExpression+ -> ^(CALL_NODE variableExpression argumentExpression+)
    | dotExpression argumentExpression+ -> ^(CALL_NODE dotExpression argumentExpression+)
    | dotExpression
    | tupleExpression
    | '[' expr (',' expr)* ']' -> ^(LIST_NODE expr+)
    | '[]' -> LIST_NODE
    | 'stop'
    | variableExpression
    | constantExpression
    | quoteExpression
    ;

tupleExpression
    : '(' ')' -> TUPLE_NODE
    | '(' expr (',' expr)+ ')' -> ^(TUPLE_NODE expr+)
    ;

argumentExpression
    : tupleExpression -> ^(ARG_NODE tupleExpression)
    | quoteExpression -> ^(ARG_NODE quoteExpression)
    ;

quoteExpression
    : '('! expr ')'!
    ;

oblavikEventLibExpression
    : 'OBLAVIKEvent' '(' v=variableExpression ',' c=constantExpression ',' g=curlyBracketExpression ')' -> ^(PATEVENT_NODE $v $c $g)
    ;

curlyBracketExpression
    : '{' globalVarAssgnExpression (',' globalVarAssgnExpression)* '}' -> ^(CURLY_NODE globalVarAssgnExpression+)
    ;

globalVarAssgnExpression
    : v=variableExpression ':=' e=expr -> ^(GLOBALVARASSGN_NODE $v $e)
    ;

// the sites of the library, and the operators as sites: (+), (0-), ...
libVar
    : ( l='Rtimer' | l='Buffer' | l='each' | l='Ref' | l='SyncChannel'
      | '(' ( l='+' | l='0-' | l='-' | l='*' | l='**' | l='/' | l='%' | l='<' | l='<=' | l='>' | l='>='
            | l='=' | l='/=' | l='~' | l='&&' | l='||' ) ')'
      ) -> ^(LIB_NODE $l)
    ;

constantExpression
    : BOOL -> ^(BOOL_NODE BOOL)
    | STRING -> ^(STRING_NODE STRING)
    | INT -> ^(INT_NODE INT)
    | 'signal' -> ^(SIGNAL_NODE 'signal')
    | 'null' -> ^(NULL_NODE 'null')
    ;

dotExpression
    : VAR ('.' VAR)+ -> ^(DOT_NODE VAR+)
    ;

variableExpression
    : VAR -> ^(VAR_NODE VAR)
    ;

// the literals, with the token numbers of the first commit's parser (ORCTreeVocab.tokens)
T__41 : 'var' ;
T__42 : '=' ;
T__43 : '#' ;
T__44 : 'define' ;
T__45 : 'assert' ;
T__46 : '|=' ;
T__47 : '(' ;
T__48 : ')' ;
T__49 : '[]' ;
T__50 : '<>' ;
T__51 : '!' ;
T__52 : '?' ;
T__53 : '&&' ;
T__54 : '||' ;
T__55 : '->' ;
T__56 : '<->' ;
T__57 : '/\\' ;
T__58 : '\\/' ;
T__59 : '.' ;
T__60 : 'deadlockfree' ;
T__61 : 'divergencefree' ;
T__62 : 'reaches' ;
T__63 : 'refines' ;
T__64 : '<F>' ;
T__65 : '<FD>' ;
T__66 : 'equals' ;
T__67 : ';' ;
T__68 : 'def' ;
T__69 : ',' ;
T__70 : 'val' ;
T__71 : 'then' ;
T__72 : 'else' ;
T__73 : '<' ;
T__74 : '|' ;
T__75 : '>' ;
T__76 : '[' ;
T__77 : ']' ;
T__78 : '_' ;
T__79 : '/=' ;
T__80 : '<=' ;
T__81 : '>=' ;
T__82 : '+' ;
T__83 : '-' ;
T__84 : '*' ;
T__85 : '/' ;
T__86 : '%' ;
T__87 : '**' ;
T__88 : 'OBLAVIKEvent' ;
T__89 : '{' ;
T__90 : '}' ;
T__91 : ':=' ;
T__92 : '~' ;
T__93 : 'stop' ;
T__94 : 'signal' ;
T__95 : 'null' ;
T__96 : 'Rtimer' ;
T__97 : 'Buffer' ;
T__98 : 'each' ;
T__99 : 'Ref' ;
T__100 : 'SyncChannel' ;
// the site name of negation, (0-): 0-1 stays a subtraction
T__101 : { input.LA(3) == ')' }?=> '0-' ;

IF  : 'if' ;

BOOL : 'true' | 'false' ;

VAR : ('a'..'z' | 'A'..'Z' | '_') ('a'..'z' | 'A'..'Z' | '0'..'9' | '_' | '\'')* ;

STRING : '"' ( ~('"' | '\\' | '\r' | '\n') | '\\' . )* '"' { Text = Text.Substring(1, Text.Length - 2); } ;

INT : '0'..'9'+ ;

// line ends are tokens (a call's arguments follow it on the same line); blank lines and the
// indentation after a line end belong to it
NL  : '\r'? '\n' (' ' | '\t' | '\r' | '\n')* ;

WS  : (' ' | '\t' | '\u000C')+ { $channel = Hidden; } ;

COMMENT : '{-' ( options { greedy = false; } : . )* '-}' { $channel = Hidden; } ;

LINE_COMMENT : '--' ~('\r' | '\n')* ('\r'? '\n' (' ' | '\t' | '\r' | '\n')*)? { $channel = Hidden; } ;
