/*
 * Grammar of the Simplified CSP module (OBLAVIK.SCSP): lexer and parser.
 * Rebuilt from the first commit's parser SCSPTreeParser.cs (its rules, matched tokens, tree
 * construction, paraphrases and error handling), with the token numbers of that parser
 * (SCSPTreeVocab.tokens). The parser that is built is the first commit's; the lexer is generated.
 * Generate (README): cd OBLAVIK.SCSP/src/LTS && antlr3 -o <dir> SCSPTree.g SCSPTreeWalker.g
 */
grammar SCSPTree;

options {
    language = CSharp3;
    output = AST;
    ASTLabelType = CommonTree;
    tokenVocab = SCSPTreeVocab;
}

tokens {
    SPEC_NODE;
    PROCESS_NODE;
    PROC_DEF_NODE;
    DEADLOCK_NODE;
    REACH_NODE;
}

@parser::namespace { OBLAVIK.SCSP.LTS }
@lexer::namespace { OBLAVIK.SCSP.LTS }

@parser::members {
    public System.Collections.Generic.Stack<string> paraphrases = new System.Collections.Generic.Stack<string>();

    public override string GetErrorMessage(RecognitionException e, string[] tokenNames)
    {
        string message = null;
        if (e is NoViableAltException)
        {
            message = (("Invalid Symbol: '" + e.Token.Text) + "'");
        }
        else
        {
            message = base.GetErrorMessage(e, tokenNames);
        }
        if (this.paraphrases.Count > 0)
        {
            string paraphrase = this.paraphrases.Peek();
            message = message + " " + paraphrase;
        }
        message = string.Concat(new object[]{message, "\nLine ", e.Token.Line, ", Column ", e.Token.CharPositionInLine});
        return message;
    }
}

@lexer::members {
    // A character that starts no token ends the parse with a ParsingException at its position.
    public override void ReportError(RecognitionException e)
    {
        throw new OBLAVIK.Common.ParsingException(GetErrorMessage(e, TokenNames), e.Line, e.CharPositionInLine, e.Token == null ? "" : e.Token.Text);
    }
}

@rulecatch {
    catch (RecognitionException re)
    {
        string format = GetErrorMessage(re, tokenNames);
        throw new OBLAVIK.Common.ParsingException(format, re.Token);
    }
}

public specDef
@init { paraphrases.Push(" SCSP input analysis"); }
@after { paraphrases.Pop(); }
    : (p+=process)+ (a+=assertion)+ -> ^(SPEC_NODE $p+ $a+)
    ;

process
@init { paraphrases.Push(" process equation analysis"); }
@after { paraphrases.Pop(); }
    : v=VAR '=' p=processDef ';' -> ^(PROCESS_NODE $v $p)
    ;

processDef
@init { paraphrases.Push(" process definition analysis"); }
@after { paraphrases.Pop(); }
    : v=VAR '->' p=processDef -> ^(PROC_DEF_NODE $v $p)
    | v1=VAR '|||' v2=VAR -> ^(PROC_DEF_NODE $v1 $v2)
    | s=SKIP -> ^(PROC_DEF_NODE $s)
    | v3=VAR -> ^(PROC_DEF_NODE $v3)
    ;

assertion
    : '#assert' v=VAR 'deadlockfree' ';' -> ^(DEADLOCK_NODE $v)
    | '#assert' v1=VAR 'reaches' v2=VAR ';' -> ^(REACH_NODE $v1 $v2)
    ;

T__14 : '=' ;
T__15 : ';' ;
T__16 : '->' ;
T__17 : '|||' ;
T__18 : '#assert' ;
T__19 : 'deadlockfree' ;
T__20 : 'reaches' ;

SKIP : 'Skip' ;

VAR : ('a'..'z' | 'A'..'Z' | '_') ('a'..'z' | 'A'..'Z' | '0'..'9' | '_')* ;

COMMENT : '/*' ( options { greedy = false; } : . )* '*/' { $channel = Hidden; } ;

LINE_COMMENT : '//' ~('\n' | '\r')* ('\r'? '\n')? { $channel = Hidden; } ;

WS : (' ' | '\t' | '\r' | '\n' | '\u000C')+ { $channel = Hidden; } ;
