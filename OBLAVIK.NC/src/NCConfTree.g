/*
 * nesC configuration grammar (OBLAVIK.NC): lexer and parser. Rebuilt from the first commit's parser
 * (NCConfTreeParser.cs: its matched token numbers and tree construction) and from its tree walker
 * (OBLAVIK/NC/LTS/Parser/NCConfTreeWalker.cs), which is of a later grammar version: the walker's
 * token list (74 names) is kept, so that 'divergencefree <T>', 'refines <T>' and the LTL '/\\'
 * (token 72) reach it. Token numbers: NCConfTreeVocab.tokens.
 * Generate (README): cd OBLAVIK.NC/src && antlr3 -o <dir> NCConfTree.g
 */
grammar NCConfTree;

options {
    language = CSharp3;
    output = AST;
    ASTLabelType = CommonTree;
    tokenVocab = NCConfTreeVocab;
}


@lexer::namespace { OBLAVIK.NC.LTS.Parser }
@parser::namespace { OBLAVIK.NC.LTS.Parser }

@parser::members {
    public string FileName = "Configuration file";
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
    public string FileName = "Configuration file";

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

public modelExpr
    : expr assertionExpr* EOF -> ^(MODEL_NODE expr assertionExpr*)
    ;

expr
    : 'configuration' VAR ( '(' ')' )? '{' interfaceExpr* '}' 'implementation' '{' confExpr* '}'
      -> ^(CONFIG_NODE VAR interfaceExpr* confExpr*)
    | 'generic' 'configuration' VAR '(' argumentListExpr? ')' '{' interfaceExpr* '}' 'implementation' '{' confExpr* '}'
      -> ^(GENERIC_CONFIG_NODE VAR argumentListExpr? interfaceExpr* confExpr*)
    ;

argumentListExpr
    : argumentExpr ( ',' argumentExpr )* -> ^(ARGUMENT_LIST_NODE argumentExpr+)
    ;

interfaceExpr
    : ( 'provides' 'interface' ) => provideExpr
    | ( 'uses' 'interface' ) => usesExpr
    | provideListExpr
    | useListExpr
    ;

provideExpr
    : 'provides' 'interface' v1=VAR ( '<' interfaceArgExpr ( ',' interfaceArgExpr )* '>' )? ( 'as' v2=VAR )? ';'
      -> ^(PROVIDE_NODE $v1 interfaceArgExpr* $v2?)
    ;

usesExpr
    : 'uses' 'interface' v1=VAR ( '<' interfaceArgExpr ( ',' interfaceArgExpr )* '>' )? ( 'as' v2=VAR )? ';'
      -> ^(USES_NODE $v1 interfaceArgExpr* $v2?)
    ;

useListExpr
    : 'uses' '{' interfaceDefExpr+ '}' -> ^(USE_LIST_NODE interfaceDefExpr+)
    ;

provideListExpr
    : 'provides' '{' interfaceDefExpr+ '}' -> ^(PROVIDE_LIST_NODE interfaceDefExpr+)
    ;

interfaceDefExpr
    : 'interface' v1=VAR ( '<' interfaceArgExpr ( ',' interfaceArgExpr )* '>' )? ( 'as' v2=VAR )? ';'
      -> ^(INTERFACE_NODE $v1 interfaceArgExpr* $v2?)
    ;

interfaceArgExpr
    : dataType -> ^(INTERFACE_ARG_NODE dataType)
    ;

confExpr
    : 'components' componentExpr ( ',' componentExpr )* ';' -> ^(COMP_LIST_NODE componentExpr+)
    | wiringExpr
    ;

componentExpr
    : v1=VAR ( 'as' v2=VAR )? -> ^(COMP_NODE $v1 $v2?)
    | 'new' v1=VAR '(' ( componentArgExpr ( ',' componentArgExpr )* )? ')' ( 'as' v2=VAR )?
      -> ^(NEW_COMP_NODE $v1 componentArgExpr* $v2?)
    ;

componentArgExpr
    : dataType -> ^(COMPONENT_ARG_NODE dataType)
    ;

argumentExpr
    : dataType VAR -> ^(ARG_NODE dataType VAR)
    ;

wiringExpr
    : v1=VAR ( '.' v2=VAR )? ( l='->' | l='<-' | l='=' ) v3=VAR ( '.' v4=VAR )? ';'
      -> ^(WIRING_NODE $v1 $v2? $l $v3 $v4?)
    ;

dataType
    : ( dataTypeNonPointer '*' ) => dataTypeNonPointer '*' -> ^(DATA_TYPE_POINTER_NODE dataTypeNonPointer)
    | dataTypeNonPointer
    ;

dataTypeNonPointer
    : l=DEFAULTTYPE -> ^(DATA_TYPE_NODE $l)
    | l=VAR -> ^(DATA_TYPE_NODE $l)
    ;

assertionExpr
    : '#'! 'assert'^ VAR
      ( '|=' ( VAR | INT | '(' | ')' | '.' | '->' | '[]' | '<>' | '!' | '?' | '&&' | '||' | '<->' | '\\/' | '/\\' )+
      | 'deadlockfree'
      | 'divergencefree' '<T>'?
      | 'reaches' VAR
      | 'equals' ( '<F>' | '<FD>' )? VAR
      | 'refines' ( '<T>' | '<F>' | '<FD>' )? VAR
      ) ';'!
    ;

// The literals, as lexer rules named after the tokens they are in the vocabulary.
T__31 : 'configuration' ;
T__32 : '(' ;
T__33 : ')' ;
T__34 : '{' ;
T__35 : '}' ;
T__36 : 'implementation' ;
T__37 : 'generic' ;
T__38 : ',' ;
T__39 : 'provides' ;
T__40 : 'interface' ;
T__41 : '<' ;
T__42 : '>' ;
T__43 : 'as' ;
T__44 : ';' ;
T__45 : 'uses' ;
T__46 : 'components' ;
T__47 : 'new' ;
T__48 : '.' ;
T__49 : '->' ;
T__50 : '<-' ;
T__51 : '=' ;
T__52 : '*' ;
T__53 : '#' ;
T__54 : 'assert' ;
T__55 : '|=' ;
T__56 : '[]' ;
T__57 : '<>' ;
T__58 : '!' ;
T__59 : '?' ;
T__60 : '&&' ;
T__61 : '||' ;
T__62 : '<->' ;
T__64 : '\\/' ;
T__65 : 'deadlockfree' ;
T__66 : 'divergencefree' ;
T__67 : 'reaches' ;
T__68 : 'refines' ;
T__69 : '<F>' ;
T__70 : '<FD>' ;
T__71 : 'equals' ;
T__73 : '<T>' ;
T__72 : '/\\' ;

DEFAULTTYPE
    : 'void' | 'uint8_t' | 'uint16_t' | 'uint32_t' | 'error_t' | 'message_t' | 'bool'
    ;

BOOL
    : 'true' | 'false'
    ;

VAR
    : ( 'a'..'z' | 'A'..'Z' | '_' ) ( 'a'..'z' | 'A'..'Z' | '_' | '0'..'9' )*
    ;

INT
    : '0'..'9'+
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
