/*
 * Web-service (choreography/orchestration) grammar of OBLAVIK.WS: lexer and parser.
 * Rebuilt from the first commit's parser pieces (WSTreeParser*.cs under src/WS/LTS and
 * src/WSTreeParser.cs): the element order of every rule from the FOLLOW sets of
 * WSTreeParser.FollowSets.cs, the tree construction and the actions from the rule pieces, and the rules
 * no piece holds from the older walker (src/ModelChecking/CSP/WSTreeWalker*.cs). Token numbers
 * are those of WSTreeParser.FollowSets.cs (WSTreeVocab.tokens).
 * Generate (README): cd OBLAVIK.WS/src/WS/LTS && antlr3 -o <dir> WSTree.g WSTreeWalker.g
 */
grammar WSTree;

options {
    language = CSharp3;
    output = AST;
    ASTLabelType = CommonTree;
    backtrack = true;
    memoize = true;
    tokenVocab = WSTreeVocab;
}

@parser::namespace { OBLAVIK.WS.LTS }
@lexer::namespace { OBLAVIK.WS.LTS }

@parser::header {
using OBLAVIK.Common;
}

@parser::members {
    public List<IToken> GlobalVarNames = new List<IToken>();
    public List<IToken> GlobalConstNames = new List<IToken>();
    public List<IToken> GlobalRecordNames = new List<IToken>();
    public List<IToken> ChannelNames = new List<IToken>();
    public List<IToken> LTLStatePropertyNames = new List<IToken>();
    public List<IToken> DefinitionNames = new List<IToken>();
    public string ChorName;
    public string OrchName;

    /// <summary>A variable carried by a choreography message, to the role that receives it ("B.").</summary>
    public Dictionary<string, string> VarRoleMapping = new Dictionary<string, string>();

    /// <summary>A channel handed over in a service invocation, to the role (or choreography) that names it.</summary>
    public Dictionary<string, string> RoleChannelMapping = new Dictionary<string, string>();

    private string CurrentRoleName;
    protected System.Collections.Stack paraphrases = new System.Collections.Stack();

    private void AddChannelRoleMapping(IToken channel)
    {
        if (!RoleChannelMapping.ContainsKey(channel.Text))
        {
            RoleChannelMapping.Add(channel.Text, CurrentRoleName);
        }
    }

    private void AddChannelRoleMapping(IAstRuleReturnScope<CommonTree> channel)
    {
        AddChannelRoleMapping((IToken)channel.Start);
    }

    public override string GetErrorMessage(RecognitionException e, string[] tokenNames)
    {
        string msg = null;
        if (e is NoViableAltException)
            msg = "Invalid Symbol: '" + e.Token.Text + "'";
        else
            msg = base.GetErrorMessage(e, tokenNames);
        if (paraphrases.Count > 0)
            msg = msg + ' ' + (string)paraphrases.Peek();
        return msg;
    }

    // A syntax error is not recovered from: it ends the parse with a ParsingException at the
    // offending token.
    public override void ReportError(RecognitionException e)
    {
        throw new ParsingException(GetErrorMessage(e, tokenNames), e.Token);
    }
}

@rulecatch {
    catch (RecognitionException re)
    {
        string str = GetErrorMessage(re, tokenNames);
        throw new ParsingException(str, re.Token);
    }
}

public specification
    : specBody* EOF!
    ;

specBody
    : library
    | channel
    | choreography
    | orchstration
    | assertion
    | define
    ;

library
@init { paraphrases.Push("in library import"); }
@after { paraphrases.Pop(); }
    : '#' 'import' STRING ';' -> ^(USING_NODE STRING)
    ;

channel
@init { paraphrases.Push("in channel declaration"); }
@after { paraphrases.Pop(); }
    : 'channel' ID additiveExpression? ';' { ChannelNames.Add($ID); } -> ^('channel' ID additiveExpression?)
    ;

choreography
@init { paraphrases.Push("in choreography declaration"); }
@after { paraphrases.Pop(); }
    : 'Chor' ID { ChorName = $ID.text; CurrentRoleName = ChorName; } '{' definition* '}' -> ^('Chor' ID definition*)
    ;

orchstration
@init { paraphrases.Push("in orchstration declaration"); }
@after { paraphrases.Pop(); }
    : 'Orch' ID { OrchName = $ID.text; } '{' role+ '}' -> ^('Orch' ID role+)
    ;

role
@init { paraphrases.Push("in role declaration"); }
@after { paraphrases.Pop(); }
    : 'Role' ID { CurrentRoleName = $ID.text; } ( '[' roleRange ']' )? '{' roleBody* '}' -> ^('Role' ID roleRange? roleBody*)
    ;

roleRange
    : INT
    | '*'
    ;

roleBody
    : letDefintion
    | definition
    ;

define
@init { paraphrases.Push("in constant/(LTL state condition) definition"); }
@after { paraphrases.Pop(); }
    : '#' 'define' ID { GlobalConstNames.Add($ID); } '-'? INT ';' -> ^(DEFINE_CONSTANT_NODE ID INT '-'?)
    | '#' 'define' ID { GlobalConstNames.Add($ID); } value=( 'true' | 'false' ) ';' -> ^(DEFINE_CONSTANT_NODE ID $value)
    | 'enum' '{' a=ID { GlobalConstNames.Add($a); } ( ',' b=ID { GlobalConstNames.Add($b); } )* '}' ';' -> ^(DEFINE_CONSTANT_NODE ID+)
    | '#' 'define' ID { LTLStatePropertyNames.Add($ID); } conditionalOrExpression ';' -> ^(DEFINE_NODE ID conditionalOrExpression)
    ;

assertion
@init { paraphrases.Push("in assertion declaration"); }
@after { paraphrases.Pop(); }
    : '#'! 'assert' ID
      ( ( '|=' ( '(' | ')' | '[]' | '<>' | ID | STRING | '!' | '?' | '&&' | '||' | '->' | '<->' | '/\\' | '\\/' | '.' | INT )+ )
      | 'deadlockfree'
      | 'reaches' ID
      | 'refines' ID
      | 'equals' ID
      ) ';'!
    ;

block
    : '{' statement* expression? '}' -> ^(BLOCK_NODE statement* expression?)
    ;

statement
    : block
    | localVariableDeclaration
    | ifExpression
    | whileExpression
    | expression ';'!
    | ';'!
    ;

localVariableDeclaration
    : 'var' ID ( '=' expression )? ';' -> ^(LOCAL_VAR_NODE ID expression?)
    | 'var' ID '=' recordExpression ';' -> ^(LOCAL_VAR_NODE ID recordExpression)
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
    | '!'^ unaryExpressionNotPlusMinus
    | unaryExpressionNotPlusMinus '++' -> ^(ASSIGNMENT_NODE unaryExpressionNotPlusMinus ^('+' unaryExpressionNotPlusMinus INT["1"]))
    | unaryExpressionNotPlusMinus '--' -> ^(ASSIGNMENT_NODE unaryExpressionNotPlusMinus ^('-' unaryExpressionNotPlusMinus INT["1"]))
    | unaryExpressionNotPlusMinus
    ;

unaryExpressionNotPlusMinus
    : ID '.' ID '[' conditionalOrExpression ']' -> ^(VAR_NODE ID ID conditionalOrExpression)
    | ID ( '.' ID )? -> ^(VAR_NODE ID+)
    | INT
    | 'true'
    | 'false'
    | '(' conditionalOrExpression ')' -> conditionalOrExpression
    | 'call' '(' ID ( ',' conditionalOrExpression )* ')' -> ^(CALL_NODE ID conditionalOrExpression*)
    ;

letDefintion
@init { paraphrases.Push("in variable definition"); }
@after { paraphrases.Pop(); }
    : 'var' ID varaibleRange? ( '=' expression )? ';' { GlobalVarNames.Add($ID); } -> ^(LET_NODE ID varaibleRange? expression?)
    | 'var' ID varaibleRange? '=' recordExpression ';' { GlobalRecordNames.Add($ID); } -> ^(LET_NODE ID varaibleRange? recordExpression)
    | 'var' ID '[' expression ']' varaibleRange? ( '=' recordExpression )? ';' { GlobalRecordNames.Add($ID); } -> ^(LET_ARRAY_NODE ID expression varaibleRange? recordExpression?)
    ;

varaibleRange
    : ':' '{' ( a=additiveExpression )? '..' ( b=additiveExpression )? '}' -> ^(VARIABLE_RANGE_NODE ^(VARIABLE_RANGE_NODE $a?) ^(VARIABLE_RANGE_NODE $b?))
    ;

ifExpression
    : 'if' '(' expression ')' s1=statement ( 'else' s2=statement )? -> ^('if' expression $s1 $s2?)
    ;

whileExpression
    : 'while' '(' expression ')' statement -> ^('while' expression statement)
    ;

recordExpression
@init { paraphrases.Push("in record expression"); }
@after { paraphrases.Pop(); }
    : '[' recordElement ( ',' recordElement )* ']' -> ^(RECORD_NODE recordElement+)
    ;

recordElement
    : e1=expression ( '(' e2=expression ')' )? -> ^(RECORD_ELEMENT_NODE $e1 $e2?)
    | e1=expression '..' e2=expression -> ^(RECORD_ELEMENT_RANGE_NODE $e1 $e2)
    ;

definition
@init { paraphrases.Push("in process definition"); }
@after { paraphrases.Pop(); }
    : name=ID ( '(' ( ID ( ',' ID )* )? ')' )? '=' interleaveExpr ';' { DefinitionNames.Add($name); }
      -> ^(DEFINITION_NODE ID+ interleaveExpr)
    ;

interleaveExpr
@init { paraphrases.Push("in interleave process"); }
@after { paraphrases.Pop(); }
    : p=externalChoiceExpr
      ( ( options { greedy = true; } : '|||' externalChoiceExpr )+ -> ^('|||' externalChoiceExpr+)
      | -> $p
      )
    | '|||' paralDef ( ';' paralDef )* '@' interleaveExpr -> ^(INTERLEAVE_NODE paralDef+ interleaveExpr)
    | '|||' paralDef2 '@' interleaveExpr -> ^(INTERLEAVE_NODE paralDef2 interleaveExpr)
    ;

paralDef
    : ID ':' '{' additiveExpression ( ',' additiveExpression )* '}' -> ^(PARADEF_NODE ID additiveExpression+)
    | ID ':' '{' int1=additiveExpression '..' int2=additiveExpression '}' -> ^(PARADEF1_NODE ID $int1 $int2)
    ;

paralDef2
    : '{' '..' '}' -> ^(PARADEF2_NODE)
    | '{' additiveExpression '}' -> ^(PARADEF2_NODE additiveExpression)
    ;

externalChoiceExpr
@init { paraphrases.Push("in external choice process"); }
@after { paraphrases.Pop(); }
    : p=sequentialExpr
      ( ( options { greedy = true; } : '[]' sequentialExpr )+ -> ^('[]' sequentialExpr+)
      | -> $p
      )
    | '[]' paralDef ( ';' paralDef )* '@' interleaveExpr -> ^(EXTERNAL_CHOICE_NODE paralDef+ interleaveExpr)
    ;

sequentialExpr
@init { paraphrases.Push("in sequential process"); }
@after { paraphrases.Pop(); }
    : guardExpr ( ';'^ guardExpr )*
    ;

guardExpr
@init { paraphrases.Push("in guard process"); }
@after { paraphrases.Pop(); }
    : '[' conditionalOrExpression ']' assignmentExpr -> ^(GUARD_NODE conditionalOrExpression assignmentExpr)
    | assignmentExpr
    ;

assignmentExpr
    : block '->' assignmentExpr -> ^(ASSIGNMENT_EXP_NODE block assignmentExpr)
    | channelCommunicationExpr
    ;

channelCommunicationExpr
@init { paraphrases.Push("in channel communication"); }
@after { paraphrases.Pop(); }
    : name=ID '(' caller=ID ',' callee=ID ',' msg=ID
      ( '.' conditionalOrExpression
        {
            // A message variable names the data that its receiver (callee) gets; one variable
            // serves one receiving role only.
            if ($conditionalOrExpression.tree.Type == VAR_NODE)
            {
                string v = $conditionalOrExpression.start.Text;
                if (VarRoleMapping.ContainsKey(v))
                {
                    if (VarRoleMapping[v] != $callee.text + ".")
                        throw new ParsingException(v + " is used in channel communication " + VarRoleMapping[v].TrimEnd('.') + ", please choose another name!", $name);
                }
                else
                {
                    VarRoleMapping.Add(v, $callee.text + ".");
                }
            }
        }
      )? ')' '->' assignmentExpr
      -> ^(CHANNEL_COMMUNICATE_NODE $name $caller $callee $msg conditionalOrExpression? assignmentExpr)
    | serviceInvocationExpr
    ;

serviceInvocationExpr
@init { paraphrases.Push("in service invocation"); }
@after { paraphrases.Pop(); }
    : name=ID '(' caller=ID ',' callee=ID ',' '{' c1=conditionalOrExpression { AddChannelRoleMapping(c1); }
      ( ',' c2=conditionalOrExpression { AddChannelRoleMapping(c2); } )* '}' ')' '->' assignmentExpr
      -> ^(SERVICE_INVOCATION_NODE $name $caller $callee conditionalOrExpression+ assignmentExpr)
    | channelExpr
    ;

channelExpr
@init { paraphrases.Push("in channel process"); }
@after { paraphrases.Pop(); }
    : name=ID '!' msg=ID ( '.' conditionalOrExpression )* '->' assignmentExpr
      -> ^(CHANNEL_OUT_NODE $name $msg conditionalOrExpression* assignmentExpr)
    | name=ID '?' msg=ID ( '.' conditionalOrExpression )* '->' assignmentExpr
      -> ^(CHANNEL_IN_NODE $name $msg conditionalOrExpression* assignmentExpr)
    | serviceInvokingExpr
    ;

serviceInvokingExpr
@init { paraphrases.Push("in service invoking"); }
@after { paraphrases.Pop(); }
    : ID '!' '{' channelElement ( ',' channelElement )* '}' '->' assignmentExpr
      -> ^(SERVICE_INVOKING_NODE ID assignmentExpr channelElement+)
    | name=ID '?' '{' a+=ID ( ',' a+=ID )* '}' '->' assignmentExpr
      -> ^(SERVICE_INVOKED_NODE $name $a+ assignmentExpr)
    | caseExpr
    ;

channelElement
    : ID { AddChannelRoleMapping($ID); } ( '[' conditionalOrExpression ']' )? -> ^(CHANNEL_ELEMENT_NODE ID conditionalOrExpression?)
    ;

caseExpr
@init { paraphrases.Push("in case process"); }
@after { paraphrases.Pop(); }
    : 'case' '{' caseCondition+ ( 'default' ':' elsec=interleaveExpr )? '}' -> ^(CASE_PROCESS_NODE caseCondition+ $elsec?)
    | ifExpr
    ;

caseCondition
    : conditionalOrExpression ':' interleaveExpr -> ^(CASE_PROCESS_CONDITION_NODE conditionalOrExpression interleaveExpr)
    ;

ifExpr
@init { paraphrases.Push("in if process"); }
@after { paraphrases.Pop(); }
    : atom
    | 'if' '(' conditionalOrExpression ')' '{' p1=interleaveExpr '}' ( 'else' '{' p2=interleaveExpr '}' )?
      -> ^(IF_PROCESS_NODE conditionalOrExpression $p1 $p2?)
    ;

atom
    : ID ( '(' ( expression ( ',' expression )* )? ')' )? -> ^(ATOM_NODE ID expression*)
    | 'Skip' ( '('! ')'! )?
    | 'Stop' ( '('! ')'! )?
    | '(' interleaveExpr ')' -> interleaveExpr
    ;

/* Literal tokens, with the token numbers of the pieces (WSTreeVocab.tokens). */
T__50 : '#' ;
T__51 : 'import' ;
T__52 : ';' ;
T__53 : 'channel' ;
T__54 : 'Chor' ;
T__55 : '{' ;
T__56 : '}' ;
T__57 : 'Orch' ;
T__58 : 'Role' ;
T__59 : '[' ;
T__60 : ']' ;
T__61 : '*' ;
T__62 : 'define' ;
T__63 : '-' ;
T__64 : 'true' ;
T__65 : 'false' ;
T__66 : 'enum' ;
T__67 : ',' ;
T__68 : 'assert' ;
T__69 : '|=' ;
T__70 : '(' ;
T__71 : ')' ;
T__72 : '[]' ;
T__73 : '<>' ;
T__74 : '!' ;
T__75 : '?' ;
T__76 : '&&' ;
T__77 : '||' ;
T__78 : '->' ;
T__79 : '<->' ;
T__80 : '/\\' ;
T__81 : '\\/' ;
T__82 : '.' ;
T__83 : 'deadlockfree' ;
T__84 : 'reaches' ;
T__85 : 'refines' ;
T__86 : 'equals' ;
T__87 : 'var' ;
T__88 : '=' ;
T__89 : '==' ;
T__90 : '!=' ;
T__91 : '<' ;
T__92 : '>' ;
T__93 : '<=' ;
T__94 : '>=' ;
T__95 : '+' ;
T__96 : '/' ;
T__97 : '%' ;
T__98 : '++' ;
T__99 : '--' ;
T__100 : 'call' ;
T__101 : ':' ;
T__102 : '..' ;
T__103 : 'if' ;
T__104 : 'else' ;
T__105 : 'while' ;
T__106 : '|||' ;
T__107 : '@' ;
T__108 : 'case' ;
T__109 : 'default' ;
T__110 : 'Skip' ;
T__111 : 'Stop' ;

ID
    : ( 'a'..'z' | 'A'..'Z' | '_' ) ( 'a'..'z' | 'A'..'Z' | '_' | '0'..'9' )*
    ;

STRING
    : '"' ( ~( '"' | '\\' ) )* '"'
    ;

WS
    : ( ' ' | '\t' | '\r' | '\n' | '\u000C' ) { $channel = 99; }
    ;

INT
    : '0'..'9'+
    ;

COMMENT
    : '/*' ( options { greedy = false; } : . )* '*/' { $channel = 99; }
    ;

LINE_COMMENT
    : '//' ~( '\n' | '\r' )* '\r'? '\n' { $channel = 99; }
    ;
