/*
 * Tree grammar of the nesC module walker (OBLAVIK.NC), rebuilt from the first commit's walker pieces
 * (NCCompTreeWalkerParser.cs, NCCompTreeWalker.cs, .2-.5 and the two pieces under
 * OBLAVIK/NC/LTS/Parser), whose actions stay in those pieces: they are built as they stand, with the
 * decision of funcBlockExpr (DFA30) in NCCompTreeWalker.DFA30.cs; this grammar documents the tree
 * that NCCompTree.g builds for them. Token numbers: NCCompTreeVocab.tokens.
 * Generate (README): cd OBLAVIK.NC/src && antlr3 -o <dir> NCCompTreeWalker.g
 */
tree grammar NCCompTreeWalker;

options {
    language = CSharp3;
    ASTLabelType = CommonTree;
    backtrack = true;
    memoize = true;
    tokenVocab = NCCompTreeVocab;
}

@namespace { OBLAVIK.NC.LTS.Parser }

expr
    : ^(COMPONENT_NODE compNameExpr interfaceExpr* compBlockExpr*)
    | ^(GENERIC_COMPONENT_NODE compNameExpr argumentListExpr? interfaceExpr* compBlockExpr*)
    ;
compNameExpr : ^(COMPONENT_NAME_NODE VAR) ;
interfaceExpr : provideExpr | usesExpr | provideListExpr | useListExpr ;
provideListExpr : ^(PROVIDE_LIST_NODE interfaceDefExpr+) ;
useListExpr : ^(USE_LIST_NODE interfaceDefExpr+) ;
interfaceDefExpr : ^(INTERFACE_NODE VAR interfaceArgExpr* VAR?) ;
provideExpr : ^(PROV_INTERFACE_NODE VAR interfaceArgExpr* VAR?) ;
usesExpr : ^(USE_INTERFACE_NODE VAR interfaceArgExpr* VAR?) ;
interfaceArgExpr : ^(INTF_ARG_NODE dataType) ;
compBlockExpr
    : ^(COMPONENT_BLOCK_NODE varDeclarationExpr)
    | ^(COMPONENT_BLOCK_NODE varAssignExpr)
    | ^(COMPONENT_BLOCK_NODE commandBlockExpr)
    | ^(COMPONENT_BLOCK_NODE eventBlockExpr)
    | ^(COMPONENT_BLOCK_NODE taskBlockExpr)
    | ^(COMPONENT_BLOCK_NODE taskDeclarationExpr)
    ;
varDeclarationExpr : ^(VAR_DECLAR_NODE dataType varDeclarationElementExpr+) ;
varDeclarationElementExpr : ^(VAR_DECLAR_ELEMENT_NODE VAR mathExpr?) ;
varAssignExpr : ^(VAR_ASSIGN_NODE VAR mathExpr) ;
commandBlockExpr
    : ^(COMMAND_NODE dataType VAR VAR argumentListExpr? funcBlockExpr*)
    | ^(COMMAND_ASYNC_NODE dataType VAR VAR argumentListExpr? funcBlockExpr*)
    ;
eventBlockExpr
    : ^(EVENT_NODE dataType VAR VAR argumentListExpr? funcBlockExpr*)
    | ^(EVENT_ASYNC_NODE dataType VAR VAR argumentListExpr? funcBlockExpr*)
    ;
taskBlockExpr : ^(TASK_NODE VAR funcBlockExpr*) ;
taskDeclarationExpr : ^(TASK_DECLAR_NODE VAR) ;
funcBlockExpr
    : ^(FUNC_BLOCK_NODE varDeclarationExpr)
    | ^(FUNC_BLOCK_NODE varAssignExpr)
    | ^(FUNC_BLOCK_NODE commandCallExpr)
    | ^(FUNC_BLOCK_NODE eventSignalExpr)
    | ^(FUNC_BLOCK_NODE taskPostExpr)
    | ^(FUNC_BLOCK_NODE ifExpr)
    | ^(FUNC_BLOCK_NODE whileExpr)
    | ^(FUNC_BLOCK_NODE forExpr)
    ;
commandCallExpr : ^(COMMAND_CALL_NODE VAR VAR valueListExpr?) ;
eventSignalExpr : ^(EVENT_SIGNAL_NODE VAR VAR valueListExpr?) ;
taskPostExpr : ^(TASK_POST_NODE VAR) ;
ifExpr
    : ^(IF_EXPR_SHORT_NODE mathExpr funcBlockExpr elseExpr?)
    | ^(IF_EXPR_LONG_NODE mathExpr funcBlockExpr* elseExpr?)
    ;
elseExpr : ^(ELSE_EXPR_SHORT_NODE funcBlockExpr) | ^(ELSE_EXPR_LONG_NODE funcBlockExpr*) ;
whileExpr
    : ^(WHILE_EXPR_SHORT_NODE mathExpr funcBlockExpr)
    | ^(WHILE_EXPR_LONG_NODE mathExpr funcBlockExpr*)
    ;
forExpr
    : ^(FOR_EXPR_SHORT_NODE forPreListExpr? mathExpr? forPostListExpr? funcBlockExpr)
    | ^(FOR_EXPR_LONG_NODE forPreListExpr? mathExpr? forPostListExpr? funcBlockExpr*)
    ;
forPreListExpr : varDeclarationExpr | forPreAssignExpr ;
forPreAssignExpr : ^(FOR_PRE_ASSIGN_LIST_NODE varAssignExpr+) ;
forPostListExpr : ^(FOR_POST_LIST_NODE forPostExpr+) ;
forPostExpr
    : ^(FOR_POST_NODE varAssignExpr)
    | ^(FOR_POST_NODE commandCallExpr)
    | ^(FOR_POST_NODE eventSignalExpr)
    | ^(FOR_POST_NODE taskPostExpr)
    ;
argumentListExpr : ^(ARGUMENT_LIST_NODE argumentExpr+) ;
argumentExpr : ^(ARGUMENT_NODE dataType VAR) ;
valueListExpr : ^(VALUE_LIST_NODE mathExpr+) ;
mathExpr : conditionalAndExpr | ^('||' mathExpr conditionalAndExpr) ;
conditionalAndExpr : equalityExpr | ^('&&' conditionalAndExpr equalityExpr) ;
equalityExpr : relationalExpr | ^('==' equalityExpr relationalExpr) | ^('!=' equalityExpr relationalExpr) ;
relationalExpr
    : additiveExpr
    | ^('<' relationalExpr additiveExpr)
    | ^('>' relationalExpr additiveExpr)
    | ^('<=' relationalExpr additiveExpr)
    | ^('>=' relationalExpr additiveExpr)
    ;
additiveExpr : multiveExpr | ^('+' additiveExpr multiveExpr) | ^('-' additiveExpr multiveExpr) ;
multiveExpr
    : unaryExpr
    | ^(POINTER multiveExpr unaryExpr)
    | ^('/' multiveExpr unaryExpr)
    | ^('%' multiveExpr unaryExpr)
    ;
unaryExpr
    : ^(UNARY_EXPR_NODE INT)
    | ^(UNARY_EXPR_NODE BOOL)
    | ^(UNARY_EXPR_NODE VAR)
    | ^(MATH_EXPR_NODE mathExpr)
    ;
dataType : ^(DATATYPE_NODE dataTypeNonPointer POINTER*) ;
dataTypeNonPointer : ^(DATATYPE_NONPOINTER_NODE defaultTypeExpr? VAR?) ;
defaultTypeExpr
    : ^(VOID_NODE 'void')
    | ^(U8_NODE 'uint8_t')
    | ^(U16_NODE 'uint16_t')
    | ^(U32_NODE 'uint32_t')
    | ^(ERRORT_NODE 'error_t')
    | ^(TYPEDEF_NODE 'typedef')
    | ^(MSG_NODE 'message_t')
    | ^(BOOL_NODE 'bool')
    ;
