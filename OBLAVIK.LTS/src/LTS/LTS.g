/*
 * Declaration and label language of the LTS module (OBLAVIK.LTS): lexer and parser.
 * The declaration block of a model (variables, constants, process definitions, assertions) is
 * parsed by `specification`; the labels of a link by `guard`, `program`, `eventLabel` and
 * `select`. The expression and statement rules follow OBLAVIK.ModelChecking's CSPTree.g. LTSTreeWalker
 * (LTSTreeWalker.cs) walks the tree built here.
 * Generate (README): cd OBLAVIK.LTS/src/LTS && antlr3 -o <dir> LTS.g, then copy
 * <dir>/LTSLexer.cs and <dir>/LTSParser.cs here.
 */
grammar LTS;

options {
    language = CSharp3;
    output = AST;
    ASTLabelType = CommonTree;
    backtrack = true;
    memoize = true;
}

tokens {
    DEFINE_CONSTANT_NODE; DEFINE_NODE; LET_NODE; LET_ARRAY_NODE; RECORD_NODE; DEFINITION_NODE;
    DEFINITION_REF_NODE; ASSERT_NODE; LTL_NODE; BLOCK_NODE; ASSIGNMENT_NODE; UNARY_NODE; VAR_NODE;
    INTERLEAVE_NODE; PARALLEL_NODE; EXTERNAL_CHOICE_NODE; PARADEF_NODE; PARADEF1_NODE; GUARD_NODE;
    EVENT_NODE; EVENT_NAME_NODE; ATOM_NODE; PROGRAM_NODE; SELECT_NODE; ARRAY_SIZE_NODE; ALPHABET_NODE;
}

@lexer::namespace { OBLAVIK.LTS.LTS }
@parser::namespace { OBLAVIK.LTS.LTS }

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
    ;

alphabet
    : '#' 'alphabet' ID '{' eventName ( ',' eventName )* '}' ';' -> ^(ALPHABET_NODE ID eventName+)
    ;

assertion
    : '#' 'assert' definitionRef
      ( '|=' ltlToken+ -> ^(LTL_NODE definitionRef ltlToken+)
      | 'deadlockfree' -> ^(ASSERT_NODE definitionRef 'deadlockfree')
      | 'nonterminating' -> ^(ASSERT_NODE definitionRef 'nonterminating')
      | 'reaches' ID -> ^(ASSERT_NODE definitionRef 'reaches' ID)
      | 'refines' ( m='<F>' | m='<FD>' )? definitionRef -> ^(ASSERT_NODE definitionRef 'refines' definitionRef $m?)
      ) ';'
    ;

ltlToken
    : '(' | ')' | '[]' | '<>' | ID | '!' | '&&' | '||' | '->' | '<->' | '/\\' | '\\/' | '.' | INT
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
    : 'var' ID range? '=' recordExpression ';' -> ^(LET_ARRAY_NODE ID recordExpression range?)
    | 'var' ID '[' expression ']' range? ( '=' recordExpression )? ';' -> ^(LET_ARRAY_NODE ID ^(ARRAY_SIZE_NODE expression) recordExpression? range?)
    | 'var' ID range? ( '=' expression )? ';' -> ^(LET_NODE ID expression? range?)
    ;

range
    : ':' '{' a=additiveExpression '..' b=additiveExpression '}' -> ^(PARADEF1_NODE $a $b)
    ;

recordExpression
    : '[' expression ( ',' expression )* ']' -> ^(RECORD_NODE expression+)
    ;

definition
    : ID ( '(' ( ID ( ',' ID )* )? ')' )? '=' interleaveExpr ';' -> ^(DEFINITION_NODE ID+ interleaveExpr)
    ;

interleaveExpr
    : p=parallelExpr
      ( ( options { greedy = true; } : '|||' parallelExpr )+ -> ^('|||' parallelExpr+)
      | -> $p
      )
    | '|||' paralDef ( ';' paralDef )* '@' interleaveExpr -> ^(INTERLEAVE_NODE interleaveExpr paralDef+)
    ;

parallelExpr
    : p=externalChoiceExpr
      ( ( options { greedy = true; } : '||' externalChoiceExpr )+ -> ^('||' externalChoiceExpr+)
      | -> $p
      )
    | '||' paralDef ( ';' paralDef )* '@' interleaveExpr -> ^(PARALLEL_NODE interleaveExpr paralDef+)
    ;

externalChoiceExpr
    : p=guardExpr
      ( ( options { greedy = true; } : '[]' guardExpr )+ -> ^('[]' guardExpr+)
      | -> $p
      )
    | '[]' paralDef ( ';' paralDef )* '@' interleaveExpr -> ^(EXTERNAL_CHOICE_NODE interleaveExpr paralDef+)
    ;

paralDef
    : ID ':' '{' a=additiveExpression '..' b=additiveExpression '}' -> ^(PARADEF1_NODE ID $a $b)
    | ID ':' '{' additiveExpression ( ',' additiveExpression )* '}' -> ^(PARADEF_NODE ID additiveExpression+)
    ;

guardExpr
    : '[' conditionalOrExpression ']' guardExpr -> ^(GUARD_NODE conditionalOrExpression guardExpr)
    | eventExpr
    ;

eventExpr
    : eventName block? '->' guardExpr -> ^(EVENT_NODE eventName guardExpr block?)
    | atom
    ;

atom
    : ID ( '(' ( expression ( ',' expression )* )? ')' )? -> ^(ATOM_NODE ID expression*)
    | '(' interleaveExpr ')' -> interleaveExpr
    ;

eventName
    : ID ( '.' additiveExpression )* -> ^(EVENT_NAME_NODE ID additiveExpression*)
    ;

/* The labels of a link */

public guard
    : conditionalOrExpression? EOF!
    ;

public program
    : statement* EOF -> ^(PROGRAM_NODE statement*)
    ;

public eventLabel
    : eventName EOF!
    ;

public select
    : ( paralDef ( ( ';' | ',' ) paralDef )* )? EOF -> ^(SELECT_NODE paralDef*)
    ;

/* Statements and expressions (after OBLAVIK.ModelChecking's CSPTree.g) */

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
    | ID '[' conditionalOrExpression ']' -> ^(VAR_NODE ID conditionalOrExpression)
    | ID -> ^(VAR_NODE ID)
    | '(' conditionalOrExpression ')' -> conditionalOrExpression
    ;

ID
    : ( 'a'..'z' | 'A'..'Z' | '_' ) ( 'a'..'z' | 'A'..'Z' | '_' | '0'..'9' )*
    ;

INT
    : '0'..'9'+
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
