/*
 * Tree grammar of the console's CSP# walker (OBLAVIK.ModelChecking), rebuilt from the first commit's walker pieces
 * (CSPTreeWalker*.cs) and from the tree the parser builds (CSPTree.g). The actions of rules 1-4 and
 * 9-17 live in the kept pieces (CSPTreeWalker.cs, .2-.5); assertion, definitionRef, define, block,
 * caseExprCondition, paralDef, eventM and eventName are in CSPTreeWalker.AssertionToEventName.cs (their decisions as the
 * generated walker makes them). The grammar gives the token constants (CSPTreeWalker.TokenConstants.cs); every
 * decision is made with fixed lookahead, so the walker needs no DFA table.
 * Token numbers: CSPTreeWalkerVocab.tokens (the parser's, plus 113-115 of the walker's tokenNames).
 * Generate (README): cd OBLAVIK.ModelChecking/src/CSP && antlr3 -o <dir> CSPTreeWalker.g
 */
tree grammar CSPTreeWalker;

options {
    language = CSharp3;
    ASTLabelType = CommonTree;
    backtrack = true;
    memoize = true;
    tokenVocab = CSPTreeWalkerVocab;
}

@namespace { OBLAVIK.ModelChecking.CSP }

specification
    : specBody*
    ;

specBody
    : letDefintion
    | definition
    | assertion
    | alphabet
    | define
    | channel
    ;

alphabet
    : ^(ALPHABET_NOTE ID eventName+)
    ;

channel
    : ^('channel' ID expression)
    ;

assertion
    : 'assert' definitionRef
      ( ( '|=' ( '(' | ')' | '[]' | '<>' | ID | STRING | '!' | '&&' | '||' | '->' | '<->' | '/\\' | '\\/' | '.' | INT )+ )
      | ( 'deadlockfree' )
      | ( 'reaches' ID )
      | ( 'equals' definitionRef )
      | ( 'equals' '<F>' definitionRef )
      | ( 'equals' '<FD>' definitionRef )
      | ( 'refines' definitionRef )
      | ( 'refines' '<F>' definitionRef )
      | ( 'refines' '<FD>' definitionRef )
      | ( 'srefines' definitionRef )
      | ( 'srefines' '<F>' definitionRef )
      | ( 'srefines' '<FD>' definitionRef )
      | ( 'sequals' definitionRef )
      | ( 'sequals' '<F>' definitionRef )
      | ( 'sequals' '<FD>' definitionRef )
      )
    ;

definitionRef
    : ^(DEFINITION_REF_NODE ID expression*)
    ;

define
    : ^(DEFINE_CONSTANT_NODE ID INT '-'?)
    | ^(DEFINE_CONSTANT_NODE ID ( 'true' | 'false' ))
    | ^(DEFINE_NODE ID conditionalOrExpression)
    ;

block
    : ^(BLOCK_NODE statement*)
    ;

statement
    : block
    | ifExpression
    | whileExpression
    | expression
    ;

expression
    : conditionalOrExpression
    | ^(ASSIGNMENT_NODE conditionalOrExpression expression)
    ;

conditionalOrExpression
    : ^('||' conditionalOrExpression conditionalOrExpression)
    | ^('&&' conditionalOrExpression conditionalOrExpression)
    | ^('==' conditionalOrExpression conditionalOrExpression)
    | ^('!=' conditionalOrExpression conditionalOrExpression)
    | ^('<' conditionalOrExpression conditionalOrExpression)
    | ^('>' conditionalOrExpression conditionalOrExpression)
    | ^('<=' conditionalOrExpression conditionalOrExpression)
    | ^('>=' conditionalOrExpression conditionalOrExpression)
    | ^('+' conditionalOrExpression conditionalOrExpression)
    | ^('-' conditionalOrExpression conditionalOrExpression)
    | ^('*' conditionalOrExpression conditionalOrExpression)
    | ^('/' conditionalOrExpression conditionalOrExpression)
    | ^('%' conditionalOrExpression conditionalOrExpression)
    | ^(UNARY_NODE conditionalOrExpression)
    | ^(VAR_NODE ID conditionalOrExpression?)
    | INT
    | 'true'
    | 'false'
    | ^('!' conditionalOrExpression)
    | ^('empty' conditionalOrExpression)
    | ^(CALL_NODE ID conditionalOrExpression conditionalOrExpression?)
    ;

letDefintion
    : ^(LET_NODE ID ( expression | recordExpression )?)
    | ^(LET_ARRAY_NODE ID expression)
    ;

ifExpression
    : ^('if' expression statement statement?)
    ;

whileExpression
    : ^('while' expression statement)
    ;

recordExpression
    : ^(RECORD_NODE expression+)
    ;

definition
    : ^(DEFINITION_NODE ID ID* processExpr)
    ;

processExpr
    : ^(CASE_PROCESS_NODE caseExprCondition+ processExpr?)
    | ^('|||' processExpr+)
    | ^(INTERLEAVE_NODE paralDef+ processExpr)
    | ^('||' processExpr+)
    | ^(PARALLEL_NODE paralDef+ processExpr)
    | ^('<>' processExpr+)
    | ^(INTERNAL_CHOICE_NODE paralDef+ processExpr)
    | ^(IF_PROCESS_NODE conditionalOrExpression processExpr processExpr?)
    | ^('[]' processExpr+)
    | ^(EXTERNAL_CHOICE_NODE paralDef+ processExpr)
    | ^('|>' processExpr processExpr)
    | ^(HIDING_ALPHA_NODE processExpr eventName+)
    | ^(SELECTING_NODE processExpr eventName+)
    | ^(';' processExpr processExpr)
    | ^(GUARD_NODE conditionalOrExpression processExpr)
    | ^(CHANNEL_OUT_NODE ID expression processExpr ID?)
    | ^(CHANNEL_IN_NODE ID ID processExpr ID?)
    | ^(EVENT_NODE eventM processExpr block?)
    | ^(ATOM_NODE ID expression*)
    | 'Skip'
    | 'Stop'
    ;

caseExprCondition
    : ^(CASE_PROCESS_CONDITION_NODE conditionalOrExpression processExpr)
    ;

paralDef
    : ^(PARADEF_NODE ID conditionalOrExpression+)
    | ^(PARADEF1_NODE ID conditionalOrExpression conditionalOrExpression)
    ;

eventM
    : eventName
    | ^(EVENT_WL_NODE eventName)
    | ^(EVENT_SL_NODE eventName)
    | ^(EVENT_WF_NODE eventName)
    | ^(EVENT_SF_NODE eventName)
    ;

eventName
    : ^(EVENT_NAME_NODE ID expression*)
    ;
