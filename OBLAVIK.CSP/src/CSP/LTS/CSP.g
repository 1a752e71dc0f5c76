/*
 * CSP# grammar of the CSP module (OBLAVIK.CSP): lexer and parser.
 * A model declares constants (#define, enum), global variables (var, with ranges and arrays),
 * channels, process definitions, alphabets and assertions; CSPTreeWalker (CSPTreeWalker.cs)
 * makes the Specification of the tree built here. The expression and statement rules follow
 * OBLAVIK.ModelChecking's CSPTree.g, the process rules its precedence (interleave, parallel, internal choice,
 * external choice, hiding, sequence, guard, prefix, case, if, atomic, atom).
 * Generate (README): cd OBLAVIK.CSP/src/CSP/LTS && antlr3 -o <dir> CSP.g, then copy
 * <dir>/CSPLexer.cs and <dir>/CSPParser.cs here.
 */
grammar CSP;

options {
    language = CSharp3;
    output = AST;
    ASTLabelType = CommonTree;
    backtrack = true;
    memoize = true;
}

tokens {
    DEFINE_CONSTANT_NODE; DEFINE_NODE; LET_NODE; LET_ARRAY_NODE; ARRAY_SIZE_NODE; RECORD_NODE;
    RECORD_REPEAT_NODE; RECORD_RANGE_NODE; CHANNEL_NODE; ENUM_NODE; ALPHABET_NODE; DEFINITION_NODE;
    PARAM_NODE; DEFINITION_REF_NODE; ASSERT_NODE; LTL_NODE; INTERLEAVE_NODE; PARALLEL_NODE;
    INTERNAL_CHOICE_NODE; EXTERNAL_CHOICE_NODE; PARADEF_NODE; PARADEF1_NODE; PARADEF2_NODE;
    HIDING_NODE; GUARD_NODE; CHANNEL_OUT_NODE; CHANNEL_IN_NODE; CHANNEL_INDEX_NODE; VALUES_NODE;
    EVENT_NODE; EVENT_NAME_NODE; CASE_NODE; CASE_CONDITION_NODE; IF_PROCESS_NODE; ATOMIC_NODE;
    ATOM_NODE; BLOCK_NODE; LOCAL_VAR_NODE; ASSIGNMENT_NODE; INCREMENT_NODE; UNARY_NODE; VAR_NODE;
    IMPORT_NODE; LET_OBJECT_NODE; CALL_NODE; METHOD_CALL_NODE;
}

@lexer::namespace { OBLAVIK.CSP.LTS }
@parser::namespace { OBLAVIK.CSP.LTS }

@lexer::members {
    // A bad character ends the parse with its place, as the parser's errors do.
    public override void ReportError(RecognitionException e)
    {
        throw new OBLAVIK.Common.ParsingException(GetErrorMessage(e, TokenNames), e.Line, e.CharPositionInLine, e.Character < 0 ? "" : ((char)e.Character).ToString());
    }
}

@parser::members {
    // The furthest token that a backtracking attempt failed at: the alternatives are tried from
    // the start of a rule, so the error is there rather than where the rule broke off.
    private IToken furthest;

    public override object Match(IIntStream input, int ttype, BitSet follow)
    {
        object matched = base.Match(input, ttype, follow);
        if (state.failed && state.backtracking > 0)
        {
            IToken token = ((ITokenStream)input).LT(1);
            if (furthest == null || token.TokenIndex > furthest.TokenIndex)
            {
                furthest = token;
            }
        }
        return matched;
    }

    // A syntax error is not recovered from: it ends the parse with a ParsingException at the
    // offending token.
    public override void ReportError(RecognitionException e)
    {
        if (furthest != null && e.Token != null && furthest.TokenIndex > e.Token.TokenIndex)
        {
            throw new OBLAVIK.Common.ParsingException("Invalid Symbol: '" + furthest.Text + "'", furthest);
        }
        string msg = e is NoViableAltException ? "Invalid Symbol: '" + e.Token.Text + "'" : GetErrorMessage(e, TokenNames);
        throw new OBLAVIK.Common.ParsingException(msg, e.Token);
    }
}

@rulecatch {
    catch (RecognitionException re)
    {
        ReportError(re);
    }
}

public specification
    : specBody* EOF!
    ;

specBody
    : letDefinition
    | definition
    | assertion
    | define
    | alphabet
    | channel
    | enumeration
    | importLibrary
    ;

importLibrary
    : '#' 'import' STRING ';' -> ^(IMPORT_NODE STRING)
    ;

enumeration
    : 'enum' '{' ID ( ',' ID )* '}' ';' -> ^(ENUM_NODE ID+)
    ;

channel
    : 'channel' ID ( '[' a=additiveExpression ']' )? s=additiveExpression ';' -> ^(CHANNEL_NODE ID $s $a?)
    ;

alphabet
    : '#' 'alphabet' ID '{' eventName ( ',' eventName )* '}' ';' -> ^(ALPHABET_NODE ID eventName+)
    ;

assertion
    : '#' 'assert' definitionRef
      ( '|=' ltlToken+ -> ^(LTL_NODE definitionRef ltlToken+)
      | ( k='deadlockfree' | k='nonterminating' | k='divergencefree' | k='deterministic' ) -> ^(ASSERT_NODE definitionRef $k)
      | r='reaches' ID ( w=ID m=ID '(' expression ')' )? -> ^(ASSERT_NODE definitionRef $r ID ( $w $m expression )?)
      | ( k='refines' | k='equals' ) ( f='<F>' | f='<FD>' )? definitionRef -> ^(ASSERT_NODE definitionRef $k definitionRef $f?)
      ) ';'
    ;

ltlToken
    : '(' | ')' | '[]' | '<>' | ID | '!' | '&&' | '||' | '->' | '<->' | '/\\' | '\\/' | '.' | INT | 'true' | 'false'
    ;

definitionRef
    : ID ( '(' ( expression ( ',' expression )* )? ')' )? -> ^(DEFINITION_REF_NODE ID expression*)
    ;

define
    : '#' 'define' ID '-'? INT ';' -> ^(DEFINE_CONSTANT_NODE ID INT '-'?)
    | '#' 'define' ID ( v='true' | v='false' ) ';' -> ^(DEFINE_CONSTANT_NODE ID $v)
    | '#' 'define' ID conditionalOrExpression ';' -> ^(DEFINE_NODE ID conditionalOrExpression)
    ;

// hvar declares a variable as var does.
letDefinition
    : 'var' '<' t=ID '>' v=ID ( '=' 'new' ID '(' ( expression ( ',' expression )* )? ')' )? ';' -> ^(LET_OBJECT_NODE $v $t expression*)
    | ( 'var' | 'hvar' ) ID range? '=' recordExpression ';' -> ^(LET_ARRAY_NODE ID recordExpression range?)
    | ( 'var' | 'hvar' ) ID ( '[' expression ']' )+ range? ( '=' recordExpression )? ';' -> ^(LET_ARRAY_NODE ID ^(ARRAY_SIZE_NODE expression+) recordExpression? range?)
    | ( 'var' | 'hvar' ) ID range? ( '=' expression )? ';' -> ^(LET_NODE ID expression? range?)
    ;

range
    : ':' '{' a=additiveExpression '..' b=additiveExpression '}' -> ^(PARADEF1_NODE $a $b)
    ;

// [e1, e2, ...]; e(n) repeats e n times, a..b gives every value from a to b
recordExpression
    : '[' recordElement ( ',' recordElement )* ']' -> ^(RECORD_NODE recordElement+)
    ;

recordElement
    : a=expression '(' b=expression ')' -> ^(RECORD_REPEAT_NODE $a $b)
    | a=additiveExpression '..' b=additiveExpression -> ^(RECORD_RANGE_NODE $a $b)
    | expression
    ;

definition
    : ID ( '(' ( parameter ( ',' parameter )* )? ')' )? '=' interleaveExpr ';' -> ^(DEFINITION_NODE ID parameter* interleaveExpr)
    ;

parameter
    : ID range? -> ^(PARAM_NODE ID range?)
    ;

/* Processes */

interleaveExpr
    : p=parallelExpr
      ( ( options { greedy = true; } : '|||' parallelExpr )+ -> ^('|||' parallelExpr+)
      | -> $p
      )
    | '|||' paralDef ( ';' paralDef )* '@' interleaveExpr -> ^(INTERLEAVE_NODE interleaveExpr paralDef+)
    ;

parallelExpr
    : p=internalChoiceExpr
      ( ( options { greedy = true; } : '||' internalChoiceExpr )+ -> ^('||' internalChoiceExpr+)
      | -> $p
      )
    | '||' paralDef ( ';' paralDef )* '@' interleaveExpr -> ^(PARALLEL_NODE interleaveExpr paralDef+)
    ;

internalChoiceExpr
    : p=externalChoiceExpr
      ( ( options { greedy = true; } : '<>' externalChoiceExpr )+ -> ^('<>' externalChoiceExpr+)
      | -> $p
      )
    | '<>' paralDef ( ';' paralDef )* '@' interleaveExpr -> ^(INTERNAL_CHOICE_NODE interleaveExpr paralDef+)
    ;

externalChoiceExpr
    : p=hidingExpr
      ( ( options { greedy = true; } : '[]' hidingExpr )+ -> ^('[]' hidingExpr+)
      | -> $p
      )
    | '[]' paralDef ( ';' paralDef )* '@' interleaveExpr -> ^(EXTERNAL_CHOICE_NODE interleaveExpr paralDef+)
    ;

// x:{lo..hi}, x:{e1, e2, ...}, or {n} (n copies)
paralDef
    : ID ':' '{' a=additiveExpression '..' b=additiveExpression '}' -> ^(PARADEF1_NODE ID $a $b)
    | ID ':' '{' additiveExpression ( ',' additiveExpression )* '}' -> ^(PARADEF_NODE ID additiveExpression+)
    | '{' additiveExpression '}' -> ^(PARADEF2_NODE additiveExpression)
    ;

hidingExpr
    : sequentialExpr
      ( '\\' '{' eventName ( ',' eventName )* '}' -> ^(HIDING_NODE sequentialExpr eventName+)
      | -> sequentialExpr
      )
    ;

sequentialExpr
    : guardExpr ( ';'^ guardExpr )*
    ;

guardExpr
    : '[' conditionalOrExpression ']' guardExpr -> ^(GUARD_NODE conditionalOrExpression guardExpr)
    | channelExpr
    ;

// c!e1.e2{program} -> P, c?[guard]x1.x2{program} -> P; c[i] for an element of a channel array
channelExpr
    : ID ( '[' i=expression ']' )? '!' channelValues block? '->' guardExpr
      -> ^(CHANNEL_OUT_NODE ID channelValues guardExpr block? ^(CHANNEL_INDEX_NODE $i)?)
    | ID ( '[' i=expression ']' )? '?' ( '[' g=conditionalOrExpression ']' )? channelValues block? '->' guardExpr
      -> ^(CHANNEL_IN_NODE ID channelValues guardExpr block? ^(GUARD_NODE $g)? ^(CHANNEL_INDEX_NODE $i)?)
    | eventExpr
    ;

channelValues
    : expression ( '.' expression )* -> ^(VALUES_NODE expression+)
    ;

eventExpr
    : eventName block? '->' guardExpr -> ^(EVENT_NODE eventName guardExpr block?)
    | caseExpr
    ;

caseExpr
    : 'case' '{' caseCondition+ ( 'default' ':' interleaveExpr )? '}' -> ^(CASE_NODE caseCondition+ interleaveExpr?)
    | ifExpr
    ;

caseCondition
    : conditionalOrExpression ':' interleaveExpr -> ^(CASE_CONDITION_NODE conditionalOrExpression interleaveExpr)
    ;

ifExpr
    : k=( 'if' | 'ifa' | 'ifb' ) '(' conditionalOrExpression ')' '{' p=interleaveExpr '}' ( 'else' elseBranch )?
      -> ^(IF_PROCESS_NODE $k conditionalOrExpression $p elseBranch?)
    | atomicExpr
    ;

elseBranch
    : '{' interleaveExpr '}' -> interleaveExpr
    | ifExpr
    ;

atomicExpr
    : 'atomic' '{' interleaveExpr '}' -> ^(ATOMIC_NODE interleaveExpr)
    | atom
    ;

atom
    : ID ( '(' ( expression ( ',' expression )* )? ')' )? -> ^(ATOM_NODE ID expression*)
    | 'Skip' ( '(' ')' )? -> 'Skip'
    | 'Stop' ( '(' ')' )? -> 'Stop'
    | '(' interleaveExpr ')' -> interleaveExpr
    ;

eventName
    : ID ( '.' additiveExpression )* -> ^(EVENT_NAME_NODE ID additiveExpression*)
    ;

/* Statements and expressions (after OBLAVIK.ModelChecking's CSPTree.g) */

block
    : '{' statement* expression? '}' -> ^(BLOCK_NODE statement* expression?)
    ;

statement
    : block ';'!?
    | ifExpression ';'!?
    | whileExpression ';'!?
    | localVariable
    | expression ';'!
    ;

localVariable
    : 'var' ID ( '=' expression )? ';' -> ^(LOCAL_VAR_NODE ID expression?)
    ;

ifExpression
    : 'if' '(' expression ')' s1=statement ( options { greedy = true; } : 'else' s2=statement )? -> ^('if' expression $s1 $s2?)
    ;

whileExpression
    : 'while' '(' expression ')' statement -> ^('while' expression statement)
    ;

expression
    : conditionalOrExpression
      ( '=' expression -> ^(ASSIGNMENT_NODE conditionalOrExpression expression)
      | ( op='++' | op='--' ) -> ^(INCREMENT_NODE conditionalOrExpression $op)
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
    | 'call' '(' ID ( ',' conditionalOrExpression )* ')' -> ^(CALL_NODE ID conditionalOrExpression*)
    | ID '.' ID '(' ( conditionalOrExpression ( ',' conditionalOrExpression )* )? ')' -> ^(METHOD_CALL_NODE ID ID conditionalOrExpression*)
    | ID ( '[' conditionalOrExpression ']' )+ -> ^(VAR_NODE ID conditionalOrExpression+)
    | ID -> ^(VAR_NODE ID)
    | '(' conditionalOrExpression ')' -> conditionalOrExpression
    ;

ID
    : ( 'a'..'z' | 'A'..'Z' | '_' ) ( 'a'..'z' | 'A'..'Z' | '_' | '0'..'9' )*
    ;

INT
    : '0'..'9'+
    ;

STRING
    : '"' ( ~( '"' | '\\' ) )* '"'
    ;

WS
    : ( ' ' | '\t' | '\r' | '\n' | '\u000C' | '\u3000' ) { $channel = Hidden; }
    ;

COMMENT
    : '/*' ( options { greedy = false; } : . )* '*/' { $channel = Hidden; }
    ;

LINE_COMMENT
    : '//' ~( '\n' | '\r' )* { $channel = Hidden; }
    ;
