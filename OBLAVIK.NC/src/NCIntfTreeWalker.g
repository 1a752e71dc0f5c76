/*
 * Tree grammar of the nesC interface walker (OBLAVIK.NC), rebuilt from the rule comments of the first
 * commit's walker (NCIntfTreeWalker.cs), whose actions stay in that piece: it is built as it stands,
 * so this grammar documents the tree that NCIntfTree.g builds for it. Token numbers:
 * NCIntfTreeVocab.tokens.
 * Generate (README): cd OBLAVIK.NC/src && antlr3 -o <dir> NCIntfTreeWalker.g
 */
tree grammar NCIntfTreeWalker;

options {
    language = CSharp3;
    ASTLabelType = CommonTree;
    tokenVocab = NCIntfTreeVocab;
}

@namespace { OBLAVIK.NC.LTS.Parser }

expr : ^(INTERFACE_DEF_NODE includeExpr* interfaceNameExpr interfaceArgExpr? commandOrEventExpr*) ;
interfaceArgExpr : ^(INTERFACE_ARG_NODE argumentExpr*) ;
includeExpr : ^(INCLUDE_NODE INCLUDEFILE) ;
interfaceNameExpr : ^(INTERFACE_NAME_NODE VAR) ;
commandOrEventExpr : ^(COMMAND_OR_EVENT_NODE commandExpr) | ^(COMMAND_OR_EVENT_NODE eventExpr) ;
commandExpr
    : ^(COMMAND_DEF_NODE dataType commandNameExpr argumentExpr*)
    | ^(ASYNC_COMMAND_DEF_NODE dataType commandNameExpr argumentExpr*)
    ;
commandNameExpr : ^(COMMAND_NAME_NODE VAR) ;
eventExpr
    : ^(EVENT_DEF_NODE dataType eventNameExpr argumentExpr*)
    | ^(ASYNC_EVENT_DEF_NODE dataType eventNameExpr argumentExpr*)
    ;
eventNameExpr : ^(EVENT_NAME_NODE VAR) ;
argumentExpr : ^(ARG_NODE dataType VAR) ;
dataType : ^(DATA_TYPE_POINTER_NODE dataTypeNonPointer) | dataTypeNonPointer ;
dataTypeNonPointer : ^(DATA_TYPE_NODE DEFAULTTYPE) | ^(DATA_TYPE_NODE VAR) ;
