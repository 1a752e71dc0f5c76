/*
 * Tree walker of the Simplified CSP module (OBLAVIK.SCSP): builds the Specification (definitions,
 * processes, assertions) from the trees of SCSPTree.g; token numbers as the parser's
 * (SCSPTreeVocab.tokens).
 * Generate (README): cd OBLAVIK.SCSP/src/LTS && antlr3 -o <dir> SCSPTree.g SCSPTreeWalker.g
 */
tree grammar SCSPTreeWalker;

options {
    language = CSharp3;
    ASTLabelType = CommonTree;
    tokenVocab = SCSPTreeVocab;
}

@namespace { OBLAVIK.SCSP.LTS }

@header {
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.SCSP.Assertions;
}

@members {
    public Specification Spec;

    // The process references met in the walk, with their tokens; bound to their definitions
    // when every definition is known.
    private List<DefinitionRef> references = new List<DefinitionRef>();
    private List<IToken> referenceTokens = new List<IToken>();

    /// <summary>
    /// Walks the specification into Spec, then binds every process reference to its definition;
    /// a name that no equation defines is a parsing error at the reference.
    /// </summary>
    public void program(string option)
    {
        specDef();

        for (int i = 0; i < references.Count; i++)
        {
            Definition def;
            if (!Spec.DefinitionDatabase.TryGetValue(references[i].Name, out def))
            {
                throw new ParsingException("Undefined process definition: " + referenceTokens[i].Text, referenceTokens[i]);
            }
            references[i].Def = def;
        }
    }

    private DefinitionRef Reference(CommonTree name)
    {
        DefinitionRef reference = new DefinitionRef(name.Text);
        references.Add(reference);
        referenceTokens.Add(name.Token);
        return reference;
    }

    // A process name: Stop (the process that does nothing, CSP's deadlock) or a reference.
    private Process ProcessName(CommonTree name)
    {
        if (name.Text == "Stop")
        {
            return new Stop();
        }
        return Reference(name);
    }

    private void AddAssertion(AssertionBase assertion, CommonTree token)
    {
        string key = assertion.ToString();
        if (Spec.AssertionDatabase.ContainsKey(key))
        {
            throw new ParsingException("Assertion " + key + " is defined already!", token.Token);
        }
        Spec.AssertionDatabase.Add(key, assertion);
    }
}

@rulecatch {
    catch (RecognitionException re)
    {
        throw new ParsingException(GetErrorMessage(re, tokenNames), re.Token);
    }
}

specDef
    : ^(SPEC_NODE process+ assertion+)
    ;

process
    : ^(PROCESS_NODE v=VAR p=processDef)
      {
        if (Spec.DefinitionDatabase.ContainsKey($v.Text))
        {
            throw new ParsingException("Process " + $v.Text + " is defined already!", $v.Token);
        }
        Spec.DefinitionDatabase.Add($v.Text, new Definition($v.Text, null, $p.proc));
      }
    ;

processDef returns [Process proc]
    : ^(PROC_DEF_NODE e=VAR p=processDef) { $proc = new EventPrefix($e.Text, $p.proc); }
    | ^(PROC_DEF_NODE v1=VAR v2=VAR) { $proc = new Interleave(ProcessName($v1), ProcessName($v2)); }
    | ^(PROC_DEF_NODE SKIP) { $proc = new Skip(); }
    | ^(PROC_DEF_NODE v=VAR) { $proc = ProcessName($v); }
    ;

// SCSP has no #define: a reachability label must name a declaration, as in OBLAVIK.ModelChecking's walker.
assertion
    : ^(DEADLOCK_NODE v=VAR) { AddAssertion(new SCSPAssertionDeadLock(Reference($v)), $v); }
    | ^(REACH_NODE v1=VAR v2=VAR)
      {
        if (!Spec.DeclarationDatabase.ContainsKey($v2.Text))
        {
            throw new ParsingException("Reachable assertion: " + $v2.Text + " is not a valid declaration.", $v2.Token);
        }
        AddAssertion(new SCSPAssertionReachability(Reference($v1), $v2.Text), $v1);
      }
    ;
