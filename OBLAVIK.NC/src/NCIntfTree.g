/*
 * nesC interface grammar (OBLAVIK.NC): lexer and parser. Rebuilt from the first commit's parser
 * (NCIntfTreeParser.cs: its rule comments, matched token numbers and tree construction) and its tree
 * walker (NCIntfTreeWalker.cs); the lexer rules follow the token names. Token numbers are those of
 * the pieces (NCIntfTreeVocab.tokens).
 * Generate (README): cd OBLAVIK.NC/src && antlr3 -o <dir> NCIntfTree.g
 */
grammar NCIntfTree;

options {
    language = CSharp3;
    output = AST;
    ASTLabelType = CommonTree;
    tokenVocab = NCIntfTreeVocab;
}


@lexer::namespace { OBLAVIK.NC.LTS.Parser }
@parser::namespace { OBLAVIK.NC.LTS.Parser }

@parser::members {
    public string FileName = "Interface file";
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
    public string FileName = "Interface file";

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
    : includeExpr* 'interface' interfaceNameExpr ( '<' interfaceArgExpr '>' )? '{' commandOrEventExpr* '}'
      -> ^(INTERFACE_DEF_NODE includeExpr* interfaceNameExpr interfaceArgExpr? commandOrEventExpr*)
    ;

commandOrEventExpr
    : commandExpr -> ^(COMMAND_OR_EVENT_NODE commandExpr)
    | eventExpr -> ^(COMMAND_OR_EVENT_NODE eventExpr)
    ;

interfaceArgExpr
    : argumentExpr ( ',' argumentExpr )* -> ^(INTERFACE_ARG_NODE argumentExpr+)
    ;

includeExpr
    : '#' 'include' '<' INCLUDEFILE '>' -> ^(INCLUDE_NODE INCLUDEFILE)
    ;

interfaceNameExpr
    : VAR -> ^(INTERFACE_NAME_NODE VAR)
    ;

commandExpr
    : 'command' dataType commandNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';'
      -> ^(COMMAND_DEF_NODE dataType commandNameExpr argumentExpr*)
    | 'async' 'command' dataType commandNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';'
      -> ^(ASYNC_COMMAND_DEF_NODE dataType commandNameExpr argumentExpr*)
    ;

commandNameExpr
    : VAR -> ^(COMMAND_NAME_NODE VAR)
    ;

eventExpr
    : 'event' dataType eventNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';'
      -> ^(EVENT_DEF_NODE dataType eventNameExpr argumentExpr*)
    | 'async' 'event' dataType eventNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';'
      -> ^(ASYNC_EVENT_DEF_NODE dataType eventNameExpr argumentExpr*)
    ;

eventNameExpr
    : VAR -> ^(EVENT_NAME_NODE VAR)
    ;

argumentExpr
    : dataType VAR -> ^(ARG_NODE dataType VAR)
    ;

dataType
    : ( dataTypeNonPointer '*' ) => dataTypeNonPointer '*' -> ^(DATA_TYPE_POINTER_NODE dataTypeNonPointer)
    | dataTypeNonPointer
    ;

dataTypeNonPointer
    : DEFAULTTYPE -> ^(DATA_TYPE_NODE DEFAULTTYPE)
    | VAR -> ^(DATA_TYPE_NODE VAR)
    ;

// The literals, as lexer rules named after the tokens they are in the vocabulary.
T__25 : 'interface' ;
T__26 : '<' ;
T__27 : '>' ;
T__28 : '{' ;
T__29 : '}' ;
T__30 : ',' ;
T__31 : '#' ;
T__32 : 'include' ;
T__33 : 'command' ;
T__34 : '(' ;
T__35 : ')' ;
T__36 : ';' ;
T__37 : 'async' ;
T__38 : 'event' ;
T__39 : '*' ;

DEFAULTTYPE
    : 'void' | 'uint8_t' | 'uint16_t' | 'uint32_t' | 'error_t' | 'message_t' | 'bool'
    ;

BOOL
    : 'true' | 'false'
    ;

INCLUDEFILE
    : ( 'a'..'z' | 'A'..'Z' | '_' | '0'..'9' )+ '.h'
    ;

VAR
    : ( 'a'..'z' | 'A'..'Z' | '_' ) ( 'a'..'z' | 'A'..'Z' | '_' | '0'..'9' )*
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
