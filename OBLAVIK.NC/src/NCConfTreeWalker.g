/*
 * Tree grammar of the nesC configuration walker (OBLAVIK.NC), rebuilt from the rule comments of the
 * first commit's walker (OBLAVIK/NC/LTS/Parser/NCConfTreeWalker.cs), whose actions stay in that
 * piece: it is built as it stands, with its decision between the assertion kinds (DFA14) made on
 * the kind's token; this grammar documents the tree that NCConfTree.g builds for it. Token numbers:
 * NCConfTreeVocab.tokens.
 * Generate (README): cd OBLAVIK.NC/src && antlr3 -o <dir> NCConfTreeWalker.g
 */
tree grammar NCConfTreeWalker;

options {
    language = CSharp3;
    ASTLabelType = CommonTree;
    tokenVocab = NCConfTreeVocab;
}

@namespace { OBLAVIK.NC.LTS.Parser }

modelExpr : ^(MODEL_NODE expr assertionExpr*) ;
expr
    : ^(CONFIG_NODE VAR (provideExpr | usesExpr | provideListExpr | useListExpr)* confExpr*)
    | ^(GENERIC_CONFIG_NODE VAR argumentListExpr? (provideExpr | usesExpr | provideListExpr | useListExpr)* confExpr*)
    ;
provideListExpr : ^(PROVIDE_LIST_NODE interfaceDefExpr+) ;
useListExpr : ^(USE_LIST_NODE interfaceDefExpr+) ;
interfaceDefExpr : ^(INTERFACE_NODE VAR interfaceArgExpr* VAR?) ;
assertionExpr
    : ^('assert' VAR
        ( '|=' ( '(' | ')' | '[]' | '<>' | '!' | '?' | '&&' | '||' | '->' | '<->' | '/\\' | '\\/' | '.' | INT | VAR )+
        | 'deadlockfree'
        | 'divergencefree' '<T>'?
        | 'reaches' VAR
        | 'equals' VAR
        | 'equals' '<F>' VAR
        | 'equals' '<FD>' VAR
        | 'refines' VAR
        | 'refines' '<T>' VAR
        | 'refines' '<F>' VAR
        | 'refines' '<FD>' VAR
        ))
    ;
argumentListExpr : ^(ARGUMENT_LIST_NODE argumentExpr+) ;
provideExpr : ^(PROVIDE_NODE VAR interfaceArgExpr* VAR?) ;
usesExpr : ^(USES_NODE VAR interfaceArgExpr* VAR?) ;
interfaceArgExpr : ^(INTERFACE_ARG_NODE dataType) ;
confExpr : ^(COMP_LIST_NODE componentExpr+) | wiringExpr ;
componentExpr : ^(COMP_NODE VAR VAR?) | ^(NEW_COMP_NODE VAR componentArgExpr* VAR?) ;
componentArgExpr : ^(COMPONENT_ARG_NODE dataType) ;
argumentExpr : ^(ARG_NODE dataType VAR) ;
dataType : ^(DATA_TYPE_POINTER_NODE dataTypeNonPointer) | dataTypeNonPointer ;
dataTypeNonPointer : ^(DATA_TYPE_NODE DEFAULTTYPE) | ^(DATA_TYPE_NODE VAR) ;
wiringExpr : ^(WIRING_NODE VAR VAR? ('=' | '<-' | '->') VAR VAR?) ;
