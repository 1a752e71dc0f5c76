/*
 * Tree grammar of the web-service walker (OBLAVIK.WS): walks the tree that WSTree.g builds and
 * creates the specification's choreography, orchestration, roles, processes, declarations and
 * assertions (Specification.ParseSpec runs it through program). Rebuilt from the older walker
 * (src/ModelChecking/CSP/WSTreeWalker*.cs: its rules, checks and process construction) for the
 * tree of WSTree.g and the process classes of OBLAVIK.WS.LTS.
 * Token numbers: WSTreeVocab.tokens. Generate (README): see WSTree.g.
 */
tree grammar WSTreeWalker;

options {
    language = CSharp3;
    ASTLabelType = CommonTree;
    backtrack = true;
    memoize = true;
    tokenVocab = WSTreeVocab;
}

@namespace { OBLAVIK.WS.LTS }

@header {
using System;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.BA;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.WS.ModelChecking;
}

@members {
    public List<IToken> GlobalVarNames;
    public List<IToken> GlobalConstNames;
    public List<IToken> GlobalRecordNames;
    public List<IToken> ChannelNames;
    public List<IToken> LTLStatePropertyNames;
    public List<IToken> DefinitionNames;
    public string ChorName;
    public string OrchName;
    public Dictionary<string, string> VarRoleMapping;
    public Dictionary<string, string> RoleChannelMapping;
    public Specification Spec;

    /// <summary>
    /// The process references of the choreography or role being walked, with their tokens at the
    /// same index; they are resolved when its definitions are all known.
    /// </summary>
    public static List<DefinitionRef> dlist = new List<DefinitionRef>();
    public static List<IToken> dtokens = new List<IToken>();

    /// <summary>The role being walked, or the choreography's name inside the choreography.</summary>
    private string CurrentRoleName;

    /// <summary>How many invocations of a service a role serves at once (Role R[n]; '*' for no bound).</summary>
    private int ThreadNumber = 1;

    private string Options;
    private Dictionary<string, Expression> ConstantDatabase = new Dictionary<string, Expression>();
    private List<IToken> declareTokens = new List<IToken>();
    protected System.Collections.Stack paraphrases = new System.Collections.Stack();

    /// <summary>
    /// Walks the whole tree into Spec, then checks that the conditions of the reachability
    /// assertions are declared.
    /// </summary>
    public void program(string opt)
    {
        if (string.IsNullOrEmpty(ChorName))
            throw new ParsingException("Please enter at least one choreography definition.", 0, 0, "");
        if (string.IsNullOrEmpty(OrchName))
            throw new ParsingException("Please enter at least one orchestration definition.", 0, 0, "");

        Options = opt;
        dlist.Clear();
        dtokens.Clear();
        specification();

        foreach (IToken t in declareTokens)
        {
            if (!Spec.DeclarationDatabase.ContainsKey(t.Text))
                throw new ParsingException("Reachable assertion: " + t.Text + " is not a valid declaration.", t);
        }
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

    public override void ReportError(RecognitionException e)
    {
        throw new ParsingException(GetErrorMessage(e, tokenNames), e.Token);
    }

    private int EvaluateInt(Expression exp, IToken token)
    {
        ExpressionValue value = EvaluatorDenotational.Evaluate(exp, null);
        if (value is IntConstant)
            return (value as IntConstant).Value;
        throw new ParsingException("The expression should return an integer value!", token);
    }

    private ExpressionValue Evaluate(Expression exp, IToken token)
    {
        try
        {
            return EvaluatorDenotational.Evaluate(exp, null);
        }
        catch (Exception ex)
        {
            throw new ParsingException(ex.Message, token);
        }
    }

    /// <summary>
    /// Rejects a condition that cannot be boolean: an arithmetic application or a value other than
    /// a boolean constant.
    /// </summary>
    private void TestIsBooleanExpression(Expression p, IToken token, string expression)
    {
        if (p is PrimitiveApplication)
        {
            string op = (p as PrimitiveApplication).Operator;
            if (op == "+" || op == "-" || op == "*" || op == "/" || op == "." || op == "~" || op == "mod")
                throw new ParsingException("The expression " + expression + " must be a boolean expression.", token);
        }
        else if (!(p is BoolConstant))
        {
            throw new ParsingException("The expression " + expression + " must be a boolean expression.", token);
        }
    }

    /// <summary>
    /// The variable that a name stands for: a parameter or local name as it is, a constant or a
    /// declaration by its value, a choreography message variable under the role that receives it
    /// ("B.x"), and a role's variable under the role ("R.x").
    /// </summary>
    private Expression VariableOf(List<string> vars, IToken id)
    {
        string name = id.Text;
        if (vars.Contains(name))
            return new Variable(name);
        if (ConstantDatabase.ContainsKey(name))
            return ConstantDatabase[name];
        if (Spec.DeclarationDatabase.ContainsKey(name))
            return Spec.DeclarationDatabase[name];
        if (CurrentRoleName == null)
            return new Variable(name);
        if (CurrentRoleName == ChorName)
        {
            if (!VarRoleMapping.ContainsKey(name))
                throw new ParsingException("Varaible is used without initialization in any channel communication.", id);
            return new Variable(VarRoleMapping[name] + name);
        }
        if (!GlobalVarNames.Exists(t => t.Text == name) && !GlobalRecordNames.Exists(t => t.Text == name))
            throw new ParsingException("Variable is used without declaration!", id);
        return new Variable(CurrentRoleName + "." + name);
    }

    /// <summary>
    /// The one role whose variables the expression reads or writes; null when it uses none, and an
    /// error when it uses the variables of several roles.
    /// </summary>
    private string GetRoleName(Expression exp, IToken token)
    {
        exp.BuildVars();
        List<string> roles = new List<string>();
        foreach (string varName in exp.GetVars())
        {
            string roleName = OBLAVIK.WS.Ultility.Ultility.GetRoleName(varName);
            if (roleName != null && !roles.Contains(roleName))
                roles.Add(roleName);
        }
        if (roles.Count > 1)
            throw new ParsingException("More than one role is used in expression " + exp, token);
        return roles.Count == 1 ? roles[0] : null;
    }

    /// <summary>
    /// Gives each process reference of the choreography or role its definition, and qualifies its
    /// name with the owner's name ("C.Main").
    /// </summary>
    private void ResolveReferences(string owner, Dictionary<string, Definition> definitions)
    {
        for (int i = 0; i < dlist.Count; i++)
        {
            DefinitionRef dr = dlist[i];
            IToken t = dtokens[i];
            if (!definitions.ContainsKey(dr.Name))
                throw new ParsingException("Undefined process definition: " + dr.Name, t);
            Definition d = definitions[dr.Name];
            if (dr.Args.Length != d.LocalVariables.Length)
                throw new ParsingException("Definition reference " + dr.Name + " has different number of arguments from the definition!", t);
            dr.Def = d;
            dr.Name = owner + "." + dr.Name;
        }
        dlist.Clear();
        dtokens.Clear();
    }

    /// <summary>The index ranges with their values; a range must be constant.</summary>
    private List<ParallelDefinition> ConstantRanges(List<ParallelDefinition> pds, IToken token)
    {
        List<ParallelDefinition> cleared = new List<ParallelDefinition>(pds.Count);
        foreach (ParallelDefinition pd in pds)
        {
            try
            {
                cleared.Add(pd.ClearConstant(new Dictionary<string, Expression>()));
            }
            catch (Exception ex)
            {
                throw new ParsingException(ex.Message, token);
            }
            if (cleared[cleared.Count - 1].HasVaraible)
                throw new ParsingException("The range of " + pd.Parameter + " must be constant.", token);
        }
        return cleared;
    }

    /// <summary>The processes of an indexed interleaving: its body once for each combination of index values.</summary>
    private List<WSProcessBase> Expand(List<ParallelDefinition> pds, WSProcessBase body, IToken token)
    {
        List<Dictionary<string, Expression>> combinations = new List<Dictionary<string, Expression>>();
        combinations.Add(new Dictionary<string, Expression>());
        foreach (ParallelDefinition cleared in ConstantRanges(pds, token))
        {
            cleared.DomainValues.Sort();
            List<Dictionary<string, Expression>> next = new List<Dictionary<string, Expression>>();
            foreach (Dictionary<string, Expression> c in combinations)
            {
                foreach (int v in cleared.DomainValues)
                {
                    Dictionary<string, Expression> d = new Dictionary<string, Expression>(c);
                    d.Add(cleared.Parameter, new IntConstant(v));
                    next.Add(d);
                }
            }
            combinations = next;
        }
        List<WSProcessBase> processes = new List<WSProcessBase>(combinations.Count);
        foreach (Dictionary<string, Expression> c in combinations)
            processes.Add((WSProcessBase)body.ClearConstant(c));
        return processes;
    }
}

specification
    : specBody*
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
    : ^(USING_NODE s=STRING)
      { throw new ParsingException("C# libraries can not be imported here: " + $s.text, $s.Token); }
    ;

channel
@init { paraphrases.Push("in channel declaration"); }
@after { paraphrases.Pop(); }
    : ^('channel' ID ( e=conditionalOrExpression[new List<string>()] )? )
      {
          int size = 1;
          if (e != null)
          {
              size = EvaluateInt(e, $ID.Token);
              if (size <= 0)
                  throw new ParsingException("channel " + $ID.text + "'s size must bigger than 0!", $ID.Token);
          }
          if (Spec.ServiceChannelDatabase.ContainsKey($ID.text))
              throw new ParsingException("Channel " + $ID.text + " is defined already!", $ID.Token);
          Spec.ServiceChannelDatabase.Add($ID.text, new ServiceQueue(size));
      }
    ;

choreography
@init { paraphrases.Push("in choreography declaration"); }
@after { paraphrases.Pop(); }
    : ^('Chor' ch=ID
        {
            if (Spec.Chor != null)
                throw new ParsingException("There can be one choreography in the model!", $ch.Token);
            Spec.Chor = new Choreography($ch.text);
            CurrentRoleName = ChorName;
            ThreadNumber = 1;
        }
        ( d=definition[Spec.Chor.DefinitionDatabase]
          { if (d.Name == "Main") Spec.Chor.MainProcess = d.Process; }
        )*
      )
      {
          ResolveReferences(Spec.Chor.Name, Spec.Chor.DefinitionDatabase);
          if (Spec.Chor.MainProcess == null)
              throw new ParsingException("There is no Main Process Definition in the choreography!", $ch.Token);
          Spec.Chor.InitializeProcess(Spec);
          CurrentRoleName = null;
      }
    ;

orchstration
@init { paraphrases.Push("in orchstration declaration"); }
@after { paraphrases.Pop(); }
    : ^('Orch' oc=ID
        {
            if (Spec.Orch != null)
                throw new ParsingException("There can be one orchstration in the model!", $oc.Token);
            Spec.Orch = new Orchestration($oc.text);
        }
        role+
      )
      {
          Spec.Orch.InitializeProcess(Spec);
          CurrentRoleName = null;
      }
    ;

role
@init { paraphrases.Push("in role declaration"); Role r = null; }
@after { paraphrases.Pop(); }
    : ^('Role' name=ID ( t=INT | s='*' )?
        {
            ThreadNumber = 1;
            if ($t != null)
            {
                ThreadNumber = int.Parse($t.text);
                if (ThreadNumber < 1)
                    throw new ParsingException("Role " + $name.text + "'s thread number must be bigger than 0!", $t.Token);
            }
            else if ($s != null)
            {
                ThreadNumber = -1;
            }
            if (Spec.Orch.RoleDatabase.ContainsKey($name.text))
                throw new ParsingException("A role of name " + $name.text + " has been define in orchestration model already!", $name.Token);
            r = new Role($name.text, ThreadNumber);
            Spec.Orch.RoleDatabase.Add($name.text, r);
            CurrentRoleName = $name.text;
        }
        roleBody[r]*
      )
      {
          ResolveReferences(r.Name, r.DefinitionDatabase);
          if (r.MainDefinition == null)
              throw new ParsingException("There is no Main Process Definition in the role!", $name.Token);
          if (r.RoleValuation.Variables != null)
          {
              foreach (string key in r.RoleValuation.Variables.Keys)
                  Spec.Orch.OrchValuation.ExtendDestructive(key, r.RoleValuation.Variables[key]);
          }
      }
    ;

roleBody[Role r]
    : letDefintion[r]
    | d=definition[r.DefinitionDatabase] { if (d.Name == "Main") r.MainDefinition = d; }
    ;

define
@init { paraphrases.Push("in constant/(LTL state condition) definition"); }
@after { paraphrases.Pop(); }
    : ^(DEFINE_CONSTANT_NODE ID INT m='-'?)
      { ConstantDatabase[$ID.text] = new IntConstant(int.Parse($INT.text) * ($m == null ? 1 : -1)); }
    | ^(DEFINE_CONSTANT_NODE ID v=('true' | 'false'))
      { ConstantDatabase[$ID.text] = new BoolConstant($v.text == "true"); }
    | ^(DEFINE_CONSTANT_NODE ( e=ID { ConstantDatabase[$e.text] = new IntConstant(ConstantDatabase.Count); } )+ )
    | ^(DEFINE_NODE ID c=conditionalOrExpression[new List<string>()])
      {
          TestIsBooleanExpression(c, $ID.Token, "in define declaration");
          c.BuildVars();
          Spec.DeclarationDatabase[$ID.text] = c;
      }
    ;

assertion
@init { paraphrases.Push("in assertion declaration"); string ltl = ""; bool hasX = false; AssertionBase assertion = null; WSProcessBase process = null; }
@after { paraphrases.Pop(); }
    : a='assert' p=ID
      {
          if (OrchName != $p.text)
              throw new ParsingException("Only the orchestration model can be checked!", $p.Token);
          if (Spec.Orch == null || Spec.Orch.Process == null)
              throw new ParsingException("The orchestration " + $p.text + " must be defined before the assertion.", $p.Token);
          process = Spec.Orch.Process;
      }
      ( '|='
        ( v=( '(' | ')' | '[]' | '<>' | ID | STRING | '!' | '?' | '&&' | '||' | '->' | '<->' | '/\\' | '\\/' | '.' | INT )
          {
              // The formula is rebuilt as text for the LTL translator: G, F and R are written as
              // [], <> and V; any other identifier is a proposition (a declaration or an event).
              string txt = $v.text;
              if ($v.type == ID)
              {
                  if (txt == "U" || txt == "V" || txt == "X" || txt == "true" || txt == "false")
                  {
                      ltl += " " + txt;
                      if (txt == "X") hasX = true;
                  }
                  else if (txt == "G") ltl += "[]";
                  else if (txt == "F") ltl += "<>";
                  else if (txt == "R") ltl += " V";
                  else
                  {
                      ltl += ltl.EndsWith(".") ? txt : " " + txt;
                  }
              }
              else
              {
                  ltl += txt;
              }
          }
        )+
        {
            AssertionLTL ltlAssertion = new AssertionLTL(process, ltl.Trim());
            BuchiAutomata ba = LTL2BA.FormulaToBA("!(" + ltlAssertion.LTLString + ")", Options, $a.Token);
            ba.HasXOperator = hasX;
            ltlAssertion.BA = ba;
            assertion = ltlAssertion;
        }
      | 'deadlockfree'
        { assertion = new AssertionDeadLock(); assertion.ProcessDef = process; }
      | 'reaches' r=ID
        { assertion = new AssertionReachability(process, $r.text); declareTokens.Add($r.Token); }
      | 'refines' s=ID
        {
            if (ChorName != $s.text)
                throw new ParsingException("Only the choreography model can be refined!", $s.Token);
            if (Spec.Chor == null)
                throw new ParsingException("The choreography " + $s.text + " must be defined before the assertion.", $s.Token);
            assertion = new WSAssertionRefinement(process, Spec.Chor.Process);
        }
      | 'equals' s=ID
        {
            // The choreography moves along the orchestration's messages, so it is refined; an
            // equivalence has no check here.
            throw new ParsingException("Only the refinement of the choreography can be checked: use 'refines'.", $s.Token);
        }
      )
      {
          string key = assertion.ToString();
          if (Spec.AssertionDatabase.ContainsKey(key))
              throw new ParsingException("Assertion " + key + " is defined already!", $a.Token);
          Spec.AssertionDatabase.Add(key, assertion);
      }
    ;

block[List<string> vars] returns [Expression e]
@init { List<Expression> parts = new List<Expression>(); }
    : ^(BLOCK_NODE ( s=statement[vars] { parts.Add(s); } )* )
      {
          if (parts.Count == 0)
              e = new BoolConstant(true);
          else
          {
              e = parts[parts.Count - 1];
              for (int i = parts.Count - 2; i >= 0; i--)
                  e = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Sequence(parts[i], e);
          }
          e.BuildVars();
      }
    ;

statement[List<string> vars] returns [Expression e]
    : b=block[vars] { e = b; }
    | l=localVariableDeclaration[vars] { e = l; }
    | i=ifExpression[vars] { e = i; }
    | w=whileExpression[vars] { e = w; }
    | x=conditionalOrExpression[vars] { e = x; }
    ;

localVariableDeclaration[List<string> vars] returns [Expression e]
    : ^(LOCAL_VAR_NODE ID ( x=conditionalOrExpression[vars] | r=recordExpression[vars] )? )
      {
          Expression value = x != null ? x : (r != null ? r : new IntConstant(0));
          vars.Add($ID.text);
          e = new LetDefinition($ID.text, value);
      }
    ;

ifExpression[List<string> vars] returns [Expression e]
    : ^('if' c=conditionalOrExpression[vars] s1=statement[vars] ( s2=statement[vars] )? )
      { e = new If(c, s1, s2); }
    ;

whileExpression[List<string> vars] returns [Expression e]
    : ^('while' c=conditionalOrExpression[vars] s=statement[vars])
      { e = new While(c, s); }
    ;

conditionalOrExpression[List<string> vars] returns [Expression e]
    : ^(ASSIGNMENT_NODE l=conditionalOrExpression[vars] r=conditionalOrExpression[vars])
      {
          if (l is Variable)
              e = new Assignment((l as Variable).VarName, r);
          else if (l is PrimitiveApplication && (l as PrimitiveApplication).Operator == ".")
              e = new PropertyAssignment((l as PrimitiveApplication).Argument1, (l as PrimitiveApplication).Argument2, r);
          else
              throw new ParsingException("Only a variable or an array element can be assigned: " + l, 0, 0, l.ToString());
      }
    | ^('||' a=conditionalOrExpression[vars] b=conditionalOrExpression[vars]) { e = new PrimitiveApplication("||", a, b); }
    | ^('&&' a=conditionalOrExpression[vars] b=conditionalOrExpression[vars]) { e = new PrimitiveApplication("&&", a, b); }
    | ^('==' a=conditionalOrExpression[vars] b=conditionalOrExpression[vars]) { e = new PrimitiveApplication("==", a, b); }
    | ^('!=' a=conditionalOrExpression[vars] b=conditionalOrExpression[vars]) { e = new PrimitiveApplication("!=", a, b); }
    | ^('<' a=conditionalOrExpression[vars] b=conditionalOrExpression[vars]) { e = new PrimitiveApplication("<", a, b); }
    | ^('>' a=conditionalOrExpression[vars] b=conditionalOrExpression[vars]) { e = new PrimitiveApplication(">", a, b); }
    | ^('<=' a=conditionalOrExpression[vars] b=conditionalOrExpression[vars]) { e = new PrimitiveApplication("<=", a, b); }
    | ^('>=' a=conditionalOrExpression[vars] b=conditionalOrExpression[vars]) { e = new PrimitiveApplication(">=", a, b); }
    | ^('+' a=conditionalOrExpression[vars] b=conditionalOrExpression[vars]) { e = new PrimitiveApplication("+", a, b); }
    | ^('-' a=conditionalOrExpression[vars] b=conditionalOrExpression[vars]) { e = new PrimitiveApplication("-", a, b); }
    | ^('*' a=conditionalOrExpression[vars] b=conditionalOrExpression[vars]) { e = new PrimitiveApplication("*", a, b); }
    | ^('/' a=conditionalOrExpression[vars] b=conditionalOrExpression[vars]) { e = new PrimitiveApplication("/", a, b); }
    | ^('%' a=conditionalOrExpression[vars] b=conditionalOrExpression[vars]) { e = new PrimitiveApplication("mod", a, b); }
    | ^(UNARY_NODE a=conditionalOrExpression[vars]) { e = new PrimitiveApplication("~", a); }
    | ^('!' a=conditionalOrExpression[vars]) { e = new PrimitiveApplication("!", a); }
    | ^(VAR_NODE r1=ID r2=ID i=conditionalOrExpression[vars])
      { e = new PrimitiveApplication(".", new Variable($r1.text + "." + $r2.text), i); }
    | ^(VAR_NODE r1=ID r2=ID) { e = new Variable($r1.text + "." + $r2.text); }
    | ^(VAR_NODE ID) { e = VariableOf(vars, $ID.Token); }
    | INT { e = new IntConstant(int.Parse($INT.text)); }
    | 'true' { e = new BoolConstant(true); }
    | 'false' { e = new BoolConstant(false); }
    | ^(CALL_NODE f=ID ( a=conditionalOrExpression[vars] ( b=conditionalOrExpression[vars] )? )? )
      { e = new PrimitiveApplication($f.text, a, b); }
    ;

letDefintion[Role role]
@init { paraphrases.Push("in variable definition"); ExpressionValue value = null; }
@after { paraphrases.Pop(); }
    : ^(LET_NODE ID ( vr=varaibleRange )? ( x=conditionalOrExpression[new List<string>()] | r=recordExpression[new List<string>()] )? )
      {
          value = x != null ? Evaluate(x, $ID.Token) : (r != null ? Evaluate(r, $ID.Token) : new IntConstant(0));
          if (vr != null && value is IntConstant)
          {
              int v = (value as IntConstant).Value;
              if ((vr[0] != null && v < vr[0].Value) || (vr[1] != null && v > vr[1].Value))
                  throw new ParsingException("The initial value of " + $ID.text + " is out of its range.", $ID.Token);
          }
          role.RoleValuation.ExtendDestructive(role.Name + "." + $ID.text, value);
      }
    | ^(LET_ARRAY_NODE ID s=conditionalOrExpression[new List<string>()] ( vr=varaibleRange )? ( r=recordExpression[new List<string>()] )? )
      {
          int size = EvaluateInt(s, $ID.Token);
          if (size <= 0)
              throw new ParsingException("The record size must be greater than 0!", $ID.Token);
          value = Evaluate(r != null ? r : new Record(size), $ID.Token);
          role.RoleValuation.ExtendDestructive(role.Name + "." + $ID.text, value);
      }
    ;

varaibleRange returns [List<IntConstant> range]
@init { range = new List<IntConstant> { null, null }; }
    : ^(VARIABLE_RANGE_NODE
        ^(VARIABLE_RANGE_NODE ( a=conditionalOrExpression[new List<string>()] { range[0] = new IntConstant(EvaluateInt(a, null)); } )? )
        ^(VARIABLE_RANGE_NODE ( b=conditionalOrExpression[new List<string>()] { range[1] = new IntConstant(EvaluateInt(b, null)); } )? )
      )
    ;

recordExpression[List<string> vars] returns [Expression e]
@init { List<Expression> fields = new List<Expression>(); }
    : ^(RECORD_NODE
        ( ^(RECORD_ELEMENT_NODE v=conditionalOrExpression[vars] ( n=conditionalOrExpression[vars] )? )
          {
              int times = n == null ? 1 : EvaluateInt(n, null);
              for (int i = 0; i < times; i++) fields.Add(v);
              n = null;
          }
        | ^(RECORD_ELEMENT_RANGE_NODE f=conditionalOrExpression[vars] t=conditionalOrExpression[vars])
          {
              int from = EvaluateInt(f, null), to = EvaluateInt(t, null);
              for (int i = from; i <= to; i++) fields.Add(new IntConstant(i));
          }
        )+
      )
      { e = new Record(fields.ToArray()); }
    ;

definition[Dictionary<string, Definition> definitions] returns [Definition d]
@init { paraphrases.Push("in process definition"); List<string> parameters = new List<string>(); }
@after { paraphrases.Pop(); }
    : ^(DEFINITION_NODE name=ID ( p=ID { parameters.Add($p.text); } )* body=processExpr[parameters])
      {
          if (definitions.ContainsKey($name.text))
              throw new ParsingException("Process " + $name.text + " is defined already!", $name.Token);
          d = new Definition($name.text, parameters.ToArray(), body);
          definitions.Add($name.text, d);
      }
    ;

processExpr[List<string> vars] returns [WSProcessBase p]
@init {
    List<WSProcessBase> processes = new List<WSProcessBase>();
    List<Expression> conditions = new List<Expression>();
    List<ParallelDefinition> pds = new List<ParallelDefinition>();
    List<string> locals = new List<string>(vars);
    List<Expression> exprs = new List<Expression>();
    List<string> names = new List<string>();
    List<int> sizes = new List<int>();
    IToken start = ((CommonTree)input.LT(1)).Token;
}
    : ^(CASE_PROCESS_NODE
        ( ^(CASE_PROCESS_CONDITION_NODE c=conditionalOrExpression[vars] q=processExpr[vars])
          { TestIsBooleanExpression(c, start, "in case process"); c.BuildVars(); conditions.Add(c); processes.Add(q); }
        )+
        ( d=processExpr[vars] )?
      )
      {
          // The default branch comes last, with a condition that always holds.
          if (d != null)
          {
              conditions.Add(new BoolConstant(true));
              processes.Add(d);
          }
          string[] roles = new string[processes.Count];
          for (int i = 0; i < processes.Count; i++)
              roles[i] = GetRoleName(conditions[i], start);
          p = new CaseProcess(processes.ToArray(), conditions.ToArray(), roles);
      }
    | ^('|||' ( q=processExpr[vars] { processes.Add(q); } )+ )
      { p = new IndexInterleave(processes, null); }
    | ^(INTERLEAVE_NODE ( pd=paralDef[vars] { pds.Add(pd); locals.Add(pd.Parameter); } )+ q=processExpr[locals])
      { p = new IndexInterleave(Expand(pds, q, start), null); }
    | ^(INTERLEAVE_NODE ^(PARADEF2_NODE ( n=conditionalOrExpression[vars] )? ) q=processExpr[vars])
      {
          // ||| {n} @ P runs n copies of P; ||| {..} @ P as many as the role serves at once.
          if (n == null)
              p = new IndexInterleaveAbstract(q, ThreadNumber);
          else
          {
              ProcessBase expanded = new IndexInterleaveAbstractTemp(q, n).ClearConstant(new Dictionary<string, Expression>());
              if (!(expanded is WSProcessBase))
                  throw new ParsingException("The number of copies must be constant: " + n, start);
              p = (WSProcessBase)expanded;
          }
      }
    | ^(IF_PROCESS_NODE c=conditionalOrExpression[vars] q=processExpr[vars] ( d=processExpr[vars] )? )
      {
          TestIsBooleanExpression(c, start, "in if expression");
          c.BuildVars();
          p = new ConditionalChoice(q, d != null ? d : new Skip(), c, GetRoleName(c, start));
      }
    | ^('[]' ( q=processExpr[vars] { processes.Add(q); } )+ )
      { p = new IndexExternalChoice(processes); }
    | ^(EXTERNAL_CHOICE_NODE ( pd=paralDef[vars] { pds.Add(pd); locals.Add(pd.Parameter); } )+ q=processExpr[locals])
      { p = (WSProcessBase)new IndexExternalChoiceTemp(q, ConstantRanges(pds, start)).ClearConstant(new Dictionary<string, Expression>()); }
    | ^(';' q=processExpr[vars] d=processExpr[vars])
      { p = new Sequence(q, d); }
    | ^(CHANNEL_OUT_NODE ch=ID msg=ID ( c=conditionalOrExpression[vars] { c.BuildVars(); exprs.Add(c); } )* q=processExpr[vars])
      { p = new ChannelOutput($ch.text, $msg.text, exprs.ToArray(), q, CurrentRoleName); }
    | ^(CHANNEL_IN_NODE ch=ID msg=ID ( ip=inputPattern[locals] { exprs.Add(ip); } )* q=processExpr[locals])
      { p = new ChannelInput($ch.text, $msg.text, exprs.ToArray(), q, CurrentRoleName); }
    | ^(ASSIGNMENT_EXP_NODE b=block[locals] q=processExpr[vars])
      {
          List<string> blockLocals = locals.GetRange(vars.Count, locals.Count - vars.Count);
          p = new AssignmentExp(b, q, GetRoleName(b, start), blockLocals.Count > 0 ? blockLocals.ToArray() : null);
      }
    | ^(CHANNEL_COMMUNICATE_NODE ch=ID caller=ID callee=ID msg=ID ( c=conditionalOrExpression[vars] )? q=processExpr[vars])
      {
          if (c != null) c.BuildVars();
          p = new ChannelCommunication($ch.text, $caller.text, $callee.text, $msg.text, c, q, false);
      }
    | ^(SERVICE_INVOCATION_NODE ch=ID caller=ID callee=ID ( cn=channelName { conditions.Add(cn); } )+ q=processExpr[vars])
      { p = new IndexInterleaveAbstract(new ServiceInvocation($ch.text, $caller.text, $callee.text, conditions, q), ThreadNumber); }
    | ^(GUARD_NODE c=conditionalOrExpression[vars] q=processExpr[vars])
      {
          TestIsBooleanExpression(c, start, "in guard expression");
          c.BuildVars();
          p = new GuardProcess(q, c, GetRoleName(c, start));
      }
    | ^(SERVICE_INVOKING_NODE ch=ID q=processExpr[vars]
        ( ^(CHANNEL_ELEMENT_NODE e=ID ( c=conditionalOrExpression[vars] )? )
          {
              int size = c == null ? 1 : EvaluateInt(c, $e.Token);
              if (size < 0)
                  throw new ParsingException("channel " + $e.text + "'s size must not be negative!", $e.Token);
              // A channel of size 0 passes its messages synchronously.
              if (size == 0 && !Specification.SyncrhonousChannelNames.Contains($e.text))
                  Specification.SyncrhonousChannelNames.Add($e.text);
              names.Add($e.text);
              sizes.Add(size);
              c = null;
          }
        )+
      )
      {
          if (!Spec.ServiceChannelDatabase.ContainsKey($ch.text))
              throw new ParsingException("Channel name '" + $ch.text + "' is used without declaration!", $ch.Token);
          p = new ServiceInvoking($ch.text, names.ToArray(), sizes.ToArray(), q, CurrentRoleName, OBLAVIK.WS.Ultility.Ultility.GetCurrentPortNumber());
      }
    | ^(SERVICE_INVOKED_NODE ch=ID ( e=ID { names.Add($e.text); } )+ q=processExpr[vars])
      {
          if (!Spec.ServiceChannelDatabase.ContainsKey($ch.text))
              throw new ParsingException("Channel name '" + $ch.text + "' is used without declaration!", $ch.Token);
          p = new IndexInterleaveAbstract(new ServiceInvoked($ch.text, names.ToArray(), q, CurrentRoleName), ThreadNumber);
      }
    | ^(ATOM_NODE g=ID ( a=conditionalOrExpression[vars] { a.BuildVars(); exprs.Add(a); } )* )
      {
          DefinitionRef reference = new DefinitionRef($g.text, exprs.ToArray(), "");
          dlist.Add(reference);
          dtokens.Add($g.Token);
          p = reference;
      }
    | 'Skip' { p = new Skip(); }
    | 'Stop' { p = new Stop(); }
    ;

channelName returns [Expression e]
    : ^(VAR_NODE ID) { e = new Variable($ID.text); }
    ;

inputPattern[List<string> locals] returns [Expression e]
    : ^(VAR_NODE ID)
      {
          // A received name is bound in the rest of the process.
          if (!locals.Contains($ID.text)) locals.Add($ID.text);
          e = new Variable($ID.text);
      }
    | c=conditionalOrExpression[locals] { e = c; }
    ;

paralDef[List<string> vars] returns [ParallelDefinition pd]
    : ^(PARADEF_NODE ID { pd = new ParallelDefinition($ID.text); } ( v=conditionalOrExpression[vars] { pd.Domain.Add(v); } )+ )
    | ^(PARADEF1_NODE ID f=conditionalOrExpression[vars] t=conditionalOrExpression[vars])
      {
          pd = new ParallelDefinition($ID.text);
          int from = EvaluateInt(f, $ID.Token), to = EvaluateInt(t, $ID.Token);
          for (int i = from; i <= to; i++) pd.Domain.Add(new IntConstant(i));
      }
    ;
