/*
 * nesC module grammar (OBLAVIK.NC): lexer and parser. Rebuilt from the first commit's parser pieces
 * (NCCompTreeParser*.cs and the pieces under OBLAVIK/NC: their rule comments, matched token numbers
 * and tree construction; rules multiveExpr, unaryExpr, dataType and dataTypeNonPointer, which no
 * piece holds, from their FOLLOW sets in NCCompTreeParser.FollowSets.cs and from the tree walker) and from
 * the tree walker (NCCompTreeWalker*.cs). Token numbers: NCCompTreeVocab.tokens.
 * Generate (README): cd OBLAVIK.NC/src && antlr3 -o <dir> NCCompTree.g
 */
grammar NCCompTree;

options {
    language = CSharp3;
    output = AST;
    ASTLabelType = CommonTree;
    backtrack = true;
    memoize = true;
    tokenVocab = NCCompTreeVocab;
}


@lexer::namespace { OBLAVIK.NC.LTS.Parser }
@parser::namespace { OBLAVIK.NC.LTS.Parser }

@parser::members {
    public string FileName = "Component file";
    public static System.Collections.Generic.Stack<string> paraphrases = new System.Collections.Generic.Stack<string>();

    public override string GetErrorMessage(RecognitionException e, string[] tokenNames)
    {
        string msg = e is NoViableAltException ? "Invalid Symbol: '" + e.Token.Text + "'" : base.GetErrorMessage(e, tokenNames);
        if (paraphrases.Count > 0)
            msg = msg + " " + paraphrases.Peek();
        return msg;
    }

    public override void ReportError(RecognitionException e)
    {
        throw new OBLAVIK.Common.ParsingException(GetErrorMessage(e, tokenNames) + "\nIn " + FileName, e.Line, e.CharPositionInLine, e.Token == null ? "" : e.Token.Text);
    }
}

@lexer::members {
    public string FileName = "Component file";

    public override void ReportError(RecognitionException e)
    {
        throw new OBLAVIK.Common.ParsingException(GetErrorMessage(e, TokenNames) + "\nIn " + FileName, e.Line, e.CharPositionInLine, "");
    }
}

@rulecatch {
    catch (RecognitionException re)
    {
        ReportError(re);
    }
}

public expr
    : 'module' compNameExpr ( '(' ')' )? '{' interfaceExpr* '}' 'implementation' '{' compBlockExpr* '}'
      -> ^(COMPONENT_NODE compNameExpr interfaceExpr* compBlockExpr*)
    | 'generic' 'module' compNameExpr '(' argumentListExpr? ')' '{' interfaceExpr* '}' 'implementation' '{' compBlockExpr* '}'
      -> ^(GENERIC_COMPONENT_NODE compNameExpr argumentListExpr? interfaceExpr* compBlockExpr*)
    ;

compNameExpr
    : VAR -> ^(COMPONENT_NAME_NODE VAR)
    ;

interfaceExpr
    : provideExpr
    | usesExpr
    | provideListExpr
    | useListExpr
    ;

provideListExpr
    : 'provides' '{' interfaceDefExpr+ '}' -> ^(PROVIDE_LIST_NODE interfaceDefExpr+)
    ;

useListExpr
    : 'uses' '{' interfaceDefExpr+ '}' -> ^(USE_LIST_NODE interfaceDefExpr+)
    ;

interfaceDefExpr
    : 'interface' v1=VAR ( '<' interfaceArgExpr ( ',' interfaceArgExpr )* '>' )? ( 'as' v2=VAR )? ';'
      -> ^(INTERFACE_NODE $v1 interfaceArgExpr* $v2?)
    ;

provideExpr
    : 'provides' 'interface' v1=VAR ( '<' interfaceArgExpr ( ',' interfaceArgExpr )* '>' )? ( 'as' v2=VAR )? ';'
      -> ^(PROV_INTERFACE_NODE $v1 interfaceArgExpr* $v2?)
    ;

usesExpr
    : 'uses' 'interface' v1=VAR ( '<' interfaceArgExpr ( ',' interfaceArgExpr )* '>' )? ( 'as' v2=VAR )? ';'
      -> ^(USE_INTERFACE_NODE $v1 interfaceArgExpr* $v2?)
    ;

interfaceArgExpr
    : dataType -> ^(INTF_ARG_NODE dataType)
    ;

compBlockExpr
    : varDeclarationExpr ';' -> ^(COMPONENT_BLOCK_NODE varDeclarationExpr)
    | varAssignExpr ';' -> ^(COMPONENT_BLOCK_NODE varAssignExpr)
    | commandBlockExpr -> ^(COMPONENT_BLOCK_NODE commandBlockExpr)
    | eventBlockExpr -> ^(COMPONENT_BLOCK_NODE eventBlockExpr)
    | taskBlockExpr -> ^(COMPONENT_BLOCK_NODE taskBlockExpr)
    | taskDeclarationExpr -> ^(COMPONENT_BLOCK_NODE taskDeclarationExpr)
    ;

varDeclarationExpr
    : dataType varDeclarationElementExpr ( ',' varDeclarationElementExpr )*
      -> ^(VAR_DECLAR_NODE dataType varDeclarationElementExpr+)
    ;

varDeclarationElementExpr
    : VAR ( '=' mathExpr )? -> ^(VAR_DECLAR_ELEMENT_NODE VAR mathExpr?)
    ;

varAssignExpr
    : VAR '=' mathExpr -> ^(VAR_ASSIGN_NODE VAR mathExpr)
    ;

commandBlockExpr
    : 'command' dataType v1=VAR '.' v2=VAR '(' argumentListExpr? ')' '{' funcBlockExpr* '}'
      -> ^(COMMAND_NODE dataType $v1 $v2 argumentListExpr? funcBlockExpr*)
    | 'async' 'command' dataType v1=VAR '.' v2=VAR '(' argumentListExpr? ')' '{' funcBlockExpr* '}'
      -> ^(COMMAND_ASYNC_NODE dataType $v1 $v2 argumentListExpr? funcBlockExpr*)
    ;

eventBlockExpr
    : 'event' dataType v1=VAR '.' v2=VAR '(' argumentListExpr? ')' '{' funcBlockExpr* '}'
      -> ^(EVENT_NODE dataType $v1 $v2 argumentListExpr? funcBlockExpr*)
    | 'async' 'event' dataType v1=VAR '.' v2=VAR '(' argumentListExpr? ')' '{' funcBlockExpr* '}'
      -> ^(EVENT_ASYNC_NODE dataType $v1 $v2 argumentListExpr? funcBlockExpr*)
    ;

taskBlockExpr
    : 'task' 'void' VAR '(' ')' '{' funcBlockExpr* '}' -> ^(TASK_NODE VAR funcBlockExpr*)
    ;

taskDeclarationExpr
    : 'task' 'void' VAR '(' ')' ';' -> ^(TASK_DECLAR_NODE VAR)
    ;

funcBlockExpr
    : varDeclarationExpr ';' -> ^(FUNC_BLOCK_NODE varDeclarationExpr)
    | varAssignExpr ';' -> ^(FUNC_BLOCK_NODE varAssignExpr)
    | commandCallExpr ';' -> ^(FUNC_BLOCK_NODE commandCallExpr)
    | eventSignalExpr ';' -> ^(FUNC_BLOCK_NODE eventSignalExpr)
    | taskPostExpr ';' -> ^(FUNC_BLOCK_NODE taskPostExpr)
    | ifExpr -> ^(FUNC_BLOCK_NODE ifExpr)
    | whileExpr -> ^(FUNC_BLOCK_NODE whileExpr)
    | forExpr -> ^(FUNC_BLOCK_NODE forExpr)
    ;

commandCallExpr
    : 'call' v1=VAR '.' v2=VAR '(' valueListExpr? ')' -> ^(COMMAND_CALL_NODE $v1 $v2 valueListExpr?)
    ;

eventSignalExpr
    : 'signal' v1=VAR '.' v2=VAR '(' valueListExpr? ')' -> ^(EVENT_SIGNAL_NODE $v1 $v2 valueListExpr?)
    ;

taskPostExpr
    : 'post' VAR '(' ')' -> ^(TASK_POST_NODE VAR)
    ;

ifExpr
    : 'if' '(' mathExpr ')' '{' funcBlockExpr+ '}' elseExpr? -> ^(IF_EXPR_LONG_NODE mathExpr funcBlockExpr+ elseExpr?)
    | 'if' '(' mathExpr ')' funcBlockExpr elseExpr? -> ^(IF_EXPR_SHORT_NODE mathExpr funcBlockExpr elseExpr?)
    ;

elseExpr
    : 'else' '{' funcBlockExpr+ '}' -> ^(ELSE_EXPR_LONG_NODE funcBlockExpr+)
    | 'else' funcBlockExpr -> ^(ELSE_EXPR_SHORT_NODE funcBlockExpr)
    ;

whileExpr
    : 'while' '(' mathExpr ')' '{' funcBlockExpr+ '}' -> ^(WHILE_EXPR_LONG_NODE mathExpr funcBlockExpr+)
    | 'while' '(' mathExpr ')' funcBlockExpr -> ^(WHILE_EXPR_SHORT_NODE mathExpr funcBlockExpr)
    ;

forExpr
    : 'for' '(' forPreListExpr? ';' mathExpr? ';' forPostListExpr? ')' '{' funcBlockExpr+ '}'
      -> ^(FOR_EXPR_LONG_NODE forPreListExpr? mathExpr? forPostListExpr? funcBlockExpr+)
    | 'for' '(' forPreListExpr? ';' mathExpr? ';' forPostListExpr? ')' funcBlockExpr
      -> ^(FOR_EXPR_SHORT_NODE forPreListExpr? mathExpr? forPostListExpr? funcBlockExpr)
    ;

forPreListExpr
    : varDeclarationExpr
    | forPreAssignExpr
    ;

forPreAssignExpr
    : varAssignExpr ( ',' varAssignExpr )* -> ^(FOR_PRE_ASSIGN_LIST_NODE varAssignExpr+)
    ;

forPostListExpr
    : forPostExpr ( ',' forPostExpr )* -> ^(FOR_POST_LIST_NODE forPostExpr+)
    ;

forPostExpr
    : varAssignExpr -> ^(FOR_POST_NODE varAssignExpr)
    | commandCallExpr -> ^(FOR_POST_NODE commandCallExpr)
    | eventSignalExpr -> ^(FOR_POST_NODE eventSignalExpr)
    | taskPostExpr -> ^(FOR_POST_NODE taskPostExpr)
    ;

argumentListExpr
    : argumentExpr ( ',' argumentExpr )* -> ^(ARGUMENT_LIST_NODE argumentExpr+)
    ;

argumentExpr
    : dataType VAR -> ^(ARGUMENT_NODE dataType VAR)
    ;

valueListExpr
    : mathExpr ( ',' mathExpr )* -> ^(VALUE_LIST_NODE mathExpr+)
    ;

mathExpr
    : conditionalAndExpr ( '||'^ conditionalAndExpr )*
    ;

conditionalAndExpr
    : equalityExpr ( '&&'^ equalityExpr )*
    ;

equalityExpr
    : relationalExpr ( ( '=='^ | '!='^ ) relationalExpr )*
    ;

relationalExpr
    : additiveExpr ( ( '<'^ | '>'^ | '<='^ | '>='^ ) additiveExpr )*
    ;

additiveExpr
    : multiveExpr ( ( '+'^ | '-'^ ) multiveExpr )*
    ;

multiveExpr
    : unaryExpr ( ( POINTER^ | '/'^ | '%'^ ) unaryExpr )*
    ;

unaryExpr
    : INT -> ^(UNARY_EXPR_NODE INT)
    | BOOL -> ^(UNARY_EXPR_NODE BOOL)
    | VAR -> ^(UNARY_EXPR_NODE VAR)
    | '(' mathExpr ')' -> ^(MATH_EXPR_NODE mathExpr)
    ;

dataType
    : dataTypeNonPointer POINTER* -> ^(DATATYPE_NODE dataTypeNonPointer POINTER*)
    ;

dataTypeNonPointer
    : defaultTypeExpr -> ^(DATATYPE_NONPOINTER_NODE defaultTypeExpr)
    | VAR -> ^(DATATYPE_NONPOINTER_NODE VAR)
    ;

defaultTypeExpr
    : 'void' -> ^(VOID_NODE 'void')
    | 'uint8_t' -> ^(U8_NODE 'uint8_t')
    | 'uint16_t' -> ^(U16_NODE 'uint16_t')
    | 'uint32_t' -> ^(U32_NODE 'uint32_t')
    | 'error_t' -> ^(ERRORT_NODE 'error_t')
    | 'typedef' -> ^(TYPEDEF_NODE 'typedef')
    | 'message_t' -> ^(MSG_NODE 'message_t')
    | 'bool' -> ^(BOOL_NODE 'bool')
    ;

// The literals, as lexer rules named after the tokens they are in the vocabulary.
T__61 : 'module' ;
T__62 : '(' ;
T__63 : ')' ;
T__64 : '{' ;
T__65 : '}' ;
T__66 : 'implementation' ;
T__67 : 'generic' ;
T__68 : 'provides' ;
T__69 : 'uses' ;
T__70 : 'interface' ;
T__71 : '<' ;
T__72 : ',' ;
T__73 : '>' ;
T__74 : 'as' ;
T__75 : ';' ;
T__76 : '=' ;
T__77 : 'command' ;
T__78 : '.' ;
T__79 : 'async' ;
T__80 : 'event' ;
T__81 : 'task' ;
T__82 : 'void' ;
T__83 : 'call' ;
T__84 : 'signal' ;
T__85 : 'post' ;
T__86 : 'if' ;
T__87 : 'else' ;
T__88 : 'while' ;
T__89 : 'for' ;
T__90 : '||' ;
T__91 : '&&' ;
T__92 : '==' ;
T__93 : '!=' ;
T__94 : '<=' ;
T__95 : '>=' ;
T__96 : '+' ;
T__97 : '-' ;
T__98 : '/' ;
T__99 : '%' ;
T__100 : 'uint8_t' ;
T__101 : 'uint16_t' ;
T__102 : 'uint32_t' ;
T__103 : 'error_t' ;
T__104 : 'typedef' ;
T__105 : 'message_t' ;
T__106 : 'bool' ;

BOOL
    : 'true' | 'false' | 'TRUE' | 'FALSE'
    ;

VAR
    : ( 'a'..'z' | 'A'..'Z' | '_' ) ( 'a'..'z' | 'A'..'Z' | '_' | '0'..'9' )*
    ;

INT
    : '0'..'9'+
    ;

POINTER
    : '*'
    ;
WS
    : ( ' ' | '\t' | '\r' | '\n' )+ { $channel = Hidden; }
    ;

COMMENT
    : '/*' ( options { greedy = false; } : . )* '*/' { $channel = Hidden; }
    ;

LINE_COMMENT
    : '//' ~( '\n' | '\r' )* { $channel = Hidden; }
    ;
