/*
 * Tree walker of the Orc module (OBLAVIK.ORC): the parser's tree to Orc terms and assertions.
 * Rebuilt from the first commit's ORCTreeWalker.cs (its rules, the expr description of DFA18 and
 * its actions, kept as they were); token numbers as the parser's (ORCTreeVocab.tokens).
 * Unlike that walker, program returns the main process that generalExpr builds; the LTL formula tokens are the
 * parser's (token 57 '/\\').
 * Generate (README): cd OBLAVIK.ORC/src && antlr3 -o <dir> ORCTree.g ORCTreeWalker.g
 */
tree grammar ORCTreeWalker;

options {
    language = CSharp3;
    ASTLabelType = CommonTree;
    backtrack = true;
    memoize = true;
    tokenVocab = ORCTreeVocab;
}

@header {
using OBLAVIK.ORC.ModelChecking;
using OBLAVIK.ORC.LTS;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.ORC.Modelchecking.BA;
}

@members {
    public OBLAVIK.ORC.ModelChecking.Specification Spec;
    public List<string> globalVars = new List<string>();
    public List<AssertionBase> assertionDatabase = new List<AssertionBase>();
    public Dictionary<string, OBLAVIK.ORC.LTS.ORCProcessBase> definitionDatabase = new Dictionary<string, OBLAVIK.ORC.LTS.ORCProcessBase>();
}

@rulecatch {
    catch (RecognitionException re)
    {
        string error = GetErrorMessage(re, tokenNames);
        throw new ParsingException(error, re.Token);
    }
}

public program[string opt] returns [OBLAVIK.ORC.LTS.ORCProcessBase proc = null]
    : e=generalExpr { proc = e; }
    ;

generalExpr returns [OBLAVIK.ORC.LTS.ORCProcessBase proc = null]
    : varExpr* e=expr defineExpr* assertionExpr* { proc = e; }
    ;

varExpr
    : ^(GLOBALVAR_NODE v=VAR (e=constantExpression)?)
      { globalVars.Add($v.text); if ((object) e == null) e = new OBLAVIK.ORC.LTS.IntConstant(0); Spec.SpecValuation.Variables.Add($v.text, e); }
    ;

defineExpr
    : ^(DEFINE_NODE v=VAR e=expr) { Spec.DeclarationDatabase.Add($v.text, e); }
    ;

assertionExpr
@init {
    string strLTL = "";
    bool HasXOperator = false;
}
    : ^(a='assert' VAR2=VAR
        ( '|=' ( v2=( VAR | STRING | INT | '(' | ')' | '[]' | '<>' | '!' | '?' | '&&' | '||' | '->' | '<->' | '/\\' | '\\/' | '.' )
                 {
                    if ($v2.type == VAR)
                    {
                        string varTxt = $v2.text;
                        if (varTxt == "U" || varTxt == "V" || varTxt == "X" || varTxt == "G" || varTxt == "F" || varTxt == "R" || varTxt == "true" || varTxt == "false")
                        {
                            strLTL += " " + varTxt;
                            if (varTxt == "X") HasXOperator = true;
                        }
                        else if (varTxt.Trim() != "")
                            strLTL += " " + $v2.text;
                    }
                    else
                        strLTL += $v2.text;
                 }
               )+
          {
            if (strLTL.EndsWith(".") || strLTL.EndsWith("?") || strLTL.EndsWith("!")) throw new ParsingException("LTL ends with invalid symbol " + v2.Token.Text + "!", v2.Token);
            OBLAVIK.ORC.ModelChecking.ORCAssertionLTL ltl = new OBLAVIK.ORC.ModelChecking.ORCAssertionLTL(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($VAR2.text)), strLTL.Trim());
            ORCBuchiAutomata ba = ORCLTL2BA.FormulaToBA("!(" + ltl.LTLString + ")", "", a.Token);
            ba.PositiveBuchiAutomata = ORCLTL2BA.FormulaToBA(ltl.LTLString, "", a.Token);
            ba.HasXOperator = HasXOperator;
            ltl.BA = ba;
            assertionDatabase.Add(ltl);
          }
        | 'deadlockfree' { assertionDatabase.Add(new ORCAssertionDeadLock(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($VAR2.text)))); }
        | 'divergencefree' { assertionDatabase.Add(new AssertionDivergence(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($VAR2.text)))); }
        | 'reaches' v3=VAR { assertionDatabase.Add(new ORCAssertionReachability(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($VAR2.text)), $v3.text)); }
        | 'refines' v3=VAR { assertionDatabase.Add(new AssertionRefinement(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($VAR2.text)), new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($v3.text)))); }
        | 'refines' '<F>' v3=VAR { assertionDatabase.Add(new AssertionRefinementF(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($VAR2.text)), new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($v3.text)))); }
        | 'refines' '<FD>' v3=VAR { assertionDatabase.Add(new AssertionRefinementFD(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($VAR2.text)), new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($v3.text)))); }
        | 'equals' v3=VAR { assertionDatabase.Add(new AssertionEquivalence(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($VAR2.text)), new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($v3.text)))); }
        | 'equals' '<F>' v3=VAR { assertionDatabase.Add(new AssertionEquivalenceF(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($VAR2.text)), new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($v3.text)))); }
        | 'equals' '<FD>' v3=VAR { assertionDatabase.Add(new AssertionEquivalenceFD(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($VAR2.text)), new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable($v3.text)))); }
        )
      )
    ;

expr returns [OBLAVIK.ORC.LTS.ORCProcessBase proc = null]
@init {
    List<OBLAVIK.ORC.LTS.ORCProcessBase> listExpr = new List<OBLAVIK.ORC.LTS.ORCProcessBase>();
    List<OBLAVIK.ORC.LTS.ORCProcessBase[]> callArgumentList = new List<OBLAVIK.ORC.LTS.ORCProcessBase[]>();
    List<OBLAVIK.ORC.LTS.GlobalAssignment> globals = new List<OBLAVIK.ORC.LTS.GlobalAssignment>();
}
    : ^(SCOPED_NODE d1=declarationExpr e2=expr) { proc = new OBLAVIK.ORC.LTS.ScopedOpt(d1, e2); }
    | ^('<' e1=expr (optional=pattern)? e3=expr) { proc = OBLAVIK.ORC.LTS.Pruning.CreatePruningUsingAlgebraLaws(e1, optional, e3); }
    | ^('>' e1=expr (optional=pattern)? e3=expr) { proc = new OBLAVIK.ORC.LTS.Sequential(e1, optional, e3); }
    | ^(';' e1=expr e2=expr) { proc = new OBLAVIK.ORC.LTS.Otherwise(e1, e2); }
    | ^('|' (e1=expr { listExpr.Add(e1); })+) { proc = OBLAVIK.ORC.LTS.Parallel.CreateParallelUsingAlgebraLaws(listExpr); }
    | ^(TUPLE_NODE (e=expr { listExpr.Add(e); })*) { proc = new OBLAVIK.ORC.LTS.Tuple(listExpr); }
    | ^(LIST_NODE (e=expr { listExpr.Add(e); })*) { proc = new OBLAVIK.ORC.LTS.List(listExpr); }
    | ^(CALL_NODE e1=expr (arg=argumentExpression { callArgumentList.Add(OBLAVIK.ORC.LTS.CallOpt.ConvertStrOrTupleToArr(arg)); })+)
      {
        if (e1 is OBLAVIK.ORC.LTS.Variable) {proc = new OBLAVIK.ORC.LTS.CallOpt(e1, callArgumentList);}
        else {
            OBLAVIK.ORC.LTS.ORCProcessBase[] arr = (e1 as OBLAVIK.ORC.LTS.Tuple).Procs;
            OBLAVIK.ORC.LTS.Variable resultVar = arr[0] as OBLAVIK.ORC.LTS.Variable;
            for (int i=arr.Length-1;i>=1;i--)
            {
                OBLAVIK.ORC.LTS.ORCProcessBase[] newArgList = new OBLAVIK.ORC.LTS.ORCProcessBase[1];
                OBLAVIK.ORC.LTS.Variable varArg = arr[i] as OBLAVIK.ORC.LTS.Variable;
                newArgList[0] = new OBLAVIK.ORC.LTS.SiteMethod(varArg.Var);
                callArgumentList.Insert(0, newArgList);
            }
            proc = new OBLAVIK.ORC.LTS.CallOpt(resultVar, callArgumentList);
        }
      }
    | ^(SITE_CALL_NODE v1=IF (arg=argumentExpression { callArgumentList.Add(OBLAVIK.ORC.LTS.CallOpt.ConvertStrOrTupleToArr(arg)); })+)
      { proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite($v1.text, callArgumentList); }
    | ^(SITE_CALL_NODE s1=libVar (arg=argumentExpression { callArgumentList.Add(OBLAVIK.ORC.LTS.CallOpt.ConvertStrOrTupleToArr(arg)); })+)
      { proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite(s1, callArgumentList); }
    | ^(SITE_NODE v1=IF) { proc = new OBLAVIK.ORC.LTS.ORCSite($v1.text); }
    | ^(SITE_NODE s1=libVar) { proc = new OBLAVIK.ORC.LTS.ORCSite(s1); }
    | ^(IF_NODE e1=expr e2=expr (optional1=expr)?)
      {
        if (optional1 != null)
        {
            List<OBLAVIK.ORC.LTS.ORCProcessBase> listParallelProc = new List<OBLAVIK.ORC.LTS.ORCProcessBase>(2);
            listParallelProc.Add(new OBLAVIK.ORC.LTS.Sequential(OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("if", new OBLAVIK.ORC.LTS.Variable("b")), null, e2));
            listParallelProc.Add(new OBLAVIK.ORC.LTS.Sequential(OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("if", OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("(~)", new OBLAVIK.ORC.LTS.Variable("b"))), null, optional1));
            proc = new OBLAVIK.ORC.LTS.Pruning(new OBLAVIK.ORC.LTS.Parallel(listParallelProc), new OBLAVIK.ORC.LTS.Variable("b"), e1);
        }
        else
        {
            proc = new OBLAVIK.ORC.LTS.Pruning(new OBLAVIK.ORC.LTS.Sequential(OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("if", new OBLAVIK.ORC.LTS.Variable("b")), null, e2), new OBLAVIK.ORC.LTS.Variable("b"), e1);
        }
      }
    | ^(q=('||' | '&&' | '=' | '/=' | '>=' | '<=' | '+' | '-' | '*' | '/' | '%' | '**') e1=expr e2=expr)
      { proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("(" + $q.text + ")", e1, e2); }
    | ^(SMALLER_NODE e1=expr e2=expr) { proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("(<)", e1, e2); }
    | ^(BIGGER_NODE e1=expr e2=expr) { proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("(>)", e1, e2); }
    | ^(q='~' e1=expr) { proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("(" + $q.text + ")", e1); }
    | ^(UNARY_NODE e1=expr) { proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("(0-)", e1); }
    | ^(PATEVENT_NODE e1=expr e2=expr e3=expr) { proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("OBLAVIKEvent", e1, e2, e3); }
    | ^(CURLY_NODE (g1=globalAssignmentExpr { globals.Add(g1); })+) { proc = new OBLAVIK.ORC.LTS.GlobalAssignmentTuple(globals); }
    | 'stop' { proc = new OBLAVIK.ORC.LTS.Stop(); }
    | d=dotExpression { proc = d; }
    | v=variableExpression { proc = v; }
    | c=constantExpression { proc = c; }
    ;

globalAssignmentExpr returns [OBLAVIK.ORC.LTS.GlobalAssignment proc = null]
    : ^(GLOBALVARASSGN_NODE v=variableExpression e=expr) { proc = new OBLAVIK.ORC.LTS.GlobalAssignment(v, e); }
    ;

pattern returns [OBLAVIK.ORC.LTS.IPattern proc = null]
@init {
    List<OBLAVIK.ORC.LTS.IPattern> listPatts = new List<OBLAVIK.ORC.LTS.IPattern>();
}
    : ^(PATTERN_LIST_NODE (patt=pattern { listPatts.Add(patt); })*) { proc = new OBLAVIK.ORC.LTS.ListPattern(listPatts); }
    | ^(PATTERN_TUPLE_NODE (patt=pattern { listPatts.Add(patt); })*) { proc = new OBLAVIK.ORC.LTS.TuplePattern(listPatts); }
    | '_' { proc = new OBLAVIK.ORC.LTS.WildcardPattern(); }
    | c=constantExpression { proc = (OBLAVIK.ORC.LTS.IPattern)c; }
    | v=variableExpression { proc = v; }
    ;

libVar returns [string proc = null]
    : (libVar1) => p1=libVar1 { proc = p1; }
    | p2=libVar2 { proc = p2; }
    ;

libVar1 returns [string proc = null]
    : ^(LIB_NODE var=('+' | '0-' | '-' | '*' | '**' | '/' | '%' | '<' | '<=' | '>' | '>=' | '=' | '/=' | '~' | '&&' | '||'))
      { proc = "(" + $var.text + ")"; }
    ;

libVar2 returns [string proc = null]
    : ^(LIB_NODE ( var='Buffer' | var='Rtimer' | var='each' | var='Ref'
                 | var='SyncChannel' { OBLAVIK.ORC.ModelChecking.Specification.HasSyncrhonousChannel = true; } ))
      { proc = $var.text; }
    ;

declarationExpr returns [OBLAVIK.ORC.LTS.IDeclaration proc = null]
@init {
    List<OBLAVIK.ORC.LTS.IPattern> listPatts = new List<OBLAVIK.ORC.LTS.IPattern>();
}
    : ^(VAL_NODE p=pattern e=expr) { proc = new OBLAVIK.ORC.LTS.ValDeclare(p, e); }
    | ^(DEF_NODE v=variableExpression (p=pattern { listPatts.Add(p); })* e=expr)
      {
        if(!OBLAVIK.ORC.LTS.FunDeclare.CheckArgsValidity(listPatts.ToArray()))
            throw new ParsingException("Function contain repeated parameters", 0, 0, "");
        proc = new OBLAVIK.ORC.LTS.FunDeclare(v, listPatts, e);
        if(listPatts.Count == 0 && e.FreeVariables().Count == 0)
            definitionDatabase.Add(v.Var, e);
      }
    ;

argumentExpression returns [OBLAVIK.ORC.LTS.ORCProcessBase proc = null]
    : ^(ARG_NODE e=expr) { proc = e; }
    ;

constantExpression returns [OBLAVIK.ORC.LTS.ORCProcessBase proc = null]
    : ^(BOOL_NODE v=BOOL) { proc = new OBLAVIK.ORC.LTS.BoolConstant($v.text); }
    | ^(STRING_NODE v=STRING) { proc = new OBLAVIK.ORC.LTS.StringConstant($v.text); }
    | ^(INT_NODE v=INT) { proc = new OBLAVIK.ORC.LTS.IntConstant($v.text); }
    | ^(SIGNAL_NODE 'signal') { proc = new OBLAVIK.ORC.LTS.SignalConstant(); }
    | ^(NULL_NODE 'null') { proc = new OBLAVIK.ORC.LTS.NullConstant(); }
    ;

variableExpression returns [OBLAVIK.ORC.LTS.Variable proc = null]
    : ^(VAR_NODE v=VAR) { proc = new OBLAVIK.ORC.LTS.Variable($v.text); }
    ;

dotExpression returns [OBLAVIK.ORC.LTS.Tuple proc = null]
@init {
    List<OBLAVIK.ORC.LTS.ORCProcessBase> list = new List<OBLAVIK.ORC.LTS.ORCProcessBase>();
}
    : ^(DOT_NODE (v=VAR { OBLAVIK.ORC.LTS.Variable ch = new OBLAVIK.ORC.LTS.Variable($v.text); list.Add(ch); })+)
      { proc = new OBLAVIK.ORC.LTS.Tuple(list); }
    ;
