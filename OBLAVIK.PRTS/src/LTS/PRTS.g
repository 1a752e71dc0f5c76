/*
 * The language of the probabilistic real-time module (OBLAVIK.PRTS): CSP# with the timed operators
 * and the probabilistic choice. Lexer and parser; PRTSTreeWalker (PRTSTreeWalker.cs) walks the
 * tree built here into a Specification of OBLAVIK.RTS's real-time processes and the module's own.
 * The expression and statement rules follow OBLAVIK.LTS's LTS.g and OBLAVIK.ModelChecking's CSPTree.g.
 * Generate (README): cd OBLAVIK.PRTS/src/LTS && antlr3 -o <dir> PRTS.g, then copy
 * <dir>/PRTSLexer.cs and <dir>/PRTSParser.cs here.
 */
grammar PRTS;

options {
    language = CSharp3;
    output = AST;
    ASTLabelType = CommonTree;
    backtrack = true;
    memoize = true;
}

tokens {
    DEFINE_CONSTANT_NODE; DEFINE_NODE; LET_NODE; LET_ARRAY_NODE; RECORD_NODE; ARRAY_SIZE_NODE;
    RANGE_NODE; DEFINITION_NODE; DEFINITION_REF_NODE; ASSERT_NODE; LTL_NODE; CHANNEL_NODE;
    ALPHABET_NODE; IMPORT_NODE; QUANTITY_NODE; INTERLEAVE_NODE; INTERLEAVE_ABSTRACT_NODE;
    PARALLEL_NODE; EXTERNAL_CHOICE_NODE; INTERNAL_CHOICE_NODE; PARADEF_NODE; PARADEF1_NODE;
    HIDING_NODE; SEQUENCE_NODE; TIMEOUT_NODE; INTERRUPT_NODE; WITHIN_NODE; DEADLINE_NODE;
    WAITUNTIL_NODE; GUARD_NODE; EVENT_NODE; EVENT_NAME_NODE; DATA_OPERATION_NODE;
    CHANNEL_OUT_NODE; CHANNEL_IN_NODE; IF_PROCESS_NODE; CASE_NODE; CASE_CONDITION_NODE;
    PCASE_NODE; PCASE_BRANCH_NODE; ATOM_NODE; WAIT_NODE; ATOMIC_NODE; BLOCK_NODE;
    ASSIGNMENT_NODE; UNARY_NODE; VAR_NODE; CALL_NODE; INCREMENT_NODE; DECREMENT_NODE;
    LET_OBJECT_NODE; RECORD_REPEAT_NODE; METHOD_CALL_NODE;
}

@lexer::namespace { OBLAVIK.PRTS.LTS }
@parser::namespace { OBLAVIK.PRTS.LTS }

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

    // Whether the ';' at LT(1) ends a definition, i.e. a definition "P(...) =" or another
    // declaration follows: then it is not the sequential operator.
    private bool DefinitionFollows()
    {
        if (input.LA(2) != ID)
        {
            return false;
        }
        int i = 3;
        if (input.LA(i) == LPAREN)
        {
            int depth = 0;
            do
            {
                if (input.LA(i) == LPAREN) depth++;
                else if (input.LA(i) == RPAREN) depth--;
                else if (input.LA(i) == EOF) return false;
                i++;
            }
            while (depth > 0);
        }
        return input.LA(i) == ASSIGN;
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
    | importLibrary
    ;

importLibrary
    : '#' 'import' STRING ';' -> ^(IMPORT_NODE STRING)
    ;

channel
    : 'channel' ID additiveExpression ';' -> ^(CHANNEL_NODE ID additiveExpression)
    ;

alphabet
    : '#' 'alphabet' ID '{' eventName ( ',' eventName )* '}' ';' -> ^(ALPHABET_NODE ID eventName+)
    ;

assertion
    : '#' 'assert' definitionRef
      ( '|=' ltlToken+ quantity? -> ^(LTL_NODE definitionRef quantity? ltlToken+)
      | 'deadlockfree' quantity? -> ^(ASSERT_NODE definitionRef 'deadlockfree' quantity?)
      | 'nonterminating' quantity? -> ^(ASSERT_NODE definitionRef 'nonterminating' quantity?)
      | 'divergencefree' t='<T>'? -> ^(ASSERT_NODE definitionRef 'divergencefree' $t?)
      | 'reaches' ID quantity? -> ^(ASSERT_NODE definitionRef 'reaches' ID quantity?)
      | 'refines' ( m='<F>' | m='<FD>' | m='<T>' )? s=definitionRef quantity? -> ^(ASSERT_NODE definitionRef 'refines' $s quantity? $m?)
      ) ';'
    ;

quantity
    : 'with' ( q='pmax' | q='pmin' | q='prob' ) -> ^(QUANTITY_NODE $q)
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

letDefinition
    : 'var' '<' t=ID '>' v=ID ( ASSIGN 'new' ID '(' ( expression ( ',' expression )* )? ')' )? ';' -> ^(LET_OBJECT_NODE $v $t expression*)
    | 'var' ID range? '=' recordExpression ';' -> ^(LET_ARRAY_NODE ID recordExpression range?)
    | 'var' ID ( '[' expression ']' )+ range? ( '=' recordExpression )? ';' -> ^(LET_ARRAY_NODE ID ^(ARRAY_SIZE_NODE expression+) recordExpression? range?)
    | 'var' ID range? ( '=' expression )? ';' -> ^(LET_NODE ID expression? range?)
    ;

range
    : ':' '{' a=additiveExpression '..' b=additiveExpression '}' -> ^(RANGE_NODE $a $b)
    ;

recordExpression
    : '[' recordElement ( ',' recordElement )* ']' -> ^(RECORD_NODE recordElement+)
    ;

// e(n): n elements of value e
recordElement
    : e=expression
      ( '(' n=expression ')' -> ^(RECORD_REPEAT_NODE $e $n)
      | -> $e
      )
    ;

definition
    : ID ( '(' ( ID ( ',' ID )* )? ')' )? ASSIGN interleaveExpr ';' -> ^(DEFINITION_NODE ID+ interleaveExpr)
    ;

/* Processes, from the loosest operator to the tightest */

interleaveExpr
    : p=parallelExpr
      ( ( options { greedy = true; } : '|||' parallelExpr )+ -> ^('|||' parallelExpr+)
      | -> $p
      )
    | '|||' '{' additiveExpression '}' '@' interleaveExpr -> ^(INTERLEAVE_ABSTRACT_NODE interleaveExpr additiveExpression)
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

paralDef
    : ID ':' '{' a=additiveExpression '..' b=additiveExpression '}' -> ^(PARADEF1_NODE ID $a $b)
    | ID ':' '{' additiveExpression ( ',' additiveExpression )* '}' -> ^(PARADEF_NODE ID additiveExpression+)
    ;

hidingExpr
    : sequentialExpr
      ( '\\' '{' eventName ( ',' eventName )* '}' -> ^(HIDING_NODE sequentialExpr eventName+)
      | -> sequentialExpr
      )
    ;

sequentialExpr
    : ( timedExpr -> timedExpr )
      ( { !DefinitionFollows() }?=> ';' t=timedExpr -> ^(SEQUENCE_NODE $sequentialExpr $t) )*
    ;

timedExpr
    : ( guardExpr -> guardExpr )
      ( 'timeout' '[' e=expression ']' q=guardExpr -> ^(TIMEOUT_NODE $timedExpr $q $e)
      | 'interrupt' '[' e=expression ']' q=guardExpr -> ^(INTERRUPT_NODE $timedExpr $q $e)
      | 'interrupt' q=guardExpr -> ^(INTERRUPT_NODE $timedExpr $q)
      | 'within' '[' e=expression ']' -> ^(WITHIN_NODE $timedExpr $e)
      | 'deadline' '[' e=expression ']' -> ^(DEADLINE_NODE $timedExpr $e)
      | 'waituntil' '[' e=expression ']' -> ^(WAITUNTIL_NODE $timedExpr $e)
      )*
    ;

guardExpr
    : '[' conditionalOrExpression ']' guardExpr -> ^(GUARD_NODE conditionalOrExpression guardExpr)
    | eventExpr
    ;

eventExpr
    : eventName block? ( a='->' | a='->>' ) guardExpr -> ^(EVENT_NODE eventName guardExpr $a block?)
    | block '->' guardExpr -> ^(DATA_OPERATION_NODE block guardExpr)
    | ID '!' additiveExpression ( '.' additiveExpression )* ( a='->' | a='->>' ) guardExpr
      -> ^(CHANNEL_OUT_NODE ID guardExpr $a additiveExpression+)
    | ID '?' ( '[' g=conditionalOrExpression ']' )? additiveExpression ( '.' additiveExpression )* ( a='->' | a='->>' ) guardExpr
      -> ^(CHANNEL_IN_NODE ID guardExpr $a ^(GUARD_NODE $g?) additiveExpression+)
    | ifProcess
    | caseProcess
    | pcaseProcess
    | atom
    ;

ifProcess
    : ( k='if' | k='ifa' | k='ifb' ) '(' conditionalOrExpression ')' '{' p1=interleaveExpr '}'
      ( 'else' ( '{' p2=interleaveExpr '}' | p2=ifProcess ) )?
      -> ^(IF_PROCESS_NODE $k conditionalOrExpression $p1 $p2?)
    ;

caseProcess
    : 'case' '{' caseCondition+ ( 'default' ':' d=interleaveExpr )? '}' -> ^(CASE_NODE caseCondition+ $d?)
    ;

caseCondition
    : conditionalOrExpression ':' interleaveExpr -> ^(CASE_CONDITION_NODE conditionalOrExpression interleaveExpr)
    ;

pcaseProcess
    : 'pcase' '{' pcaseBranch+ ( 'default' ':' d=interleaveExpr )? '}' -> ^(PCASE_NODE pcaseBranch+ ^(PCASE_BRANCH_NODE $d)?)
    ;

// [0.25] : P, [2] : P (a weight); the probability is read from the token texts
pcaseBranch
    : '[' a=INT ( '.' b=INT )? ']' ':' interleaveExpr -> ^(PCASE_BRANCH_NODE interleaveExpr $a $b?)
    ;

atom
    : 'Skip' ( '(' ')' )? -> 'Skip'
    | 'Stop' ( '(' ')' )? -> 'Stop'
    | 'Wait' '[' expression ']' -> ^(WAIT_NODE expression)
    | 'atomic' '{' interleaveExpr '}' -> ^(ATOMIC_NODE interleaveExpr)
    | ID ( '(' ( expression ( ',' expression )* )? ')' )? -> ^(ATOM_NODE ID expression*)
    | '(' interleaveExpr ')' -> interleaveExpr
    ;

eventName
    : ID ( '.' additiveExpression )* -> ^(EVENT_NAME_NODE ID additiveExpression*)
    ;

/* Statements and expressions */

block
    : '{' statement* expression? '}' -> ^(BLOCK_NODE statement* expression?)
    ;

statement
    : block ';'!?
    | ifExpression ';'!?
    | whileExpression ';'!?
    | expression ';'!
    ;

ifExpression
    : 'if' '(' expression ')' s1=statement ( options { greedy = true; } : 'else' s2=statement )? -> ^('if' expression $s1 $s2?)
    ;

whileExpression
    : 'while' '(' expression ')' statement -> ^('while' expression statement)
    ;

expression
    : conditionalOrExpression
      ( ASSIGN expression -> ^(ASSIGNMENT_NODE conditionalOrExpression expression)
      | '++' -> ^(INCREMENT_NODE conditionalOrExpression)
      | '--' -> ^(DECREMENT_NODE conditionalOrExpression)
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
    | ID ( '[' conditionalOrExpression ']' )* -> ^(VAR_NODE ID conditionalOrExpression*)
    | '(' conditionalOrExpression ')' -> conditionalOrExpression
    ;

LPAREN : '(' ;
RPAREN : ')' ;
ASSIGN : '=' ;

ID
    : ( 'a'..'z' | 'A'..'Z' | '_' ) ( 'a'..'z' | 'A'..'Z' | '_' | '0'..'9' )*
    ;

INT
    : '0'..'9'+
    ;

STRING
    : '"' ( ~( '"' | '\\' | '\n' | '\r' ) )* '"'
    ;

WS
    : ( ' ' | '\t' | '\r' | '\n' | '\u000C' ) { $channel = Hidden; }
    ;

COMMENT
    : '/*' ( options { greedy = false; } : . )* '*/' { $channel = Hidden; }
    ;

LINE_COMMENT
    : '//' ~( '\n' | '\r' )* { $channel = Hidden; }
    ;
