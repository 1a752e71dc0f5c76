/*
 * Walks the parsed CSP syntax tree for assertions, process references, constants and named state
 * conditions, statement blocks, case branches, indexed parallel domains and events, and turns each
 * subtree into model objects that are stored in Spec or returned to the caller. Each rule method
 * here follows one pattern. While backtracking, it returns early at a memoized position and
 * records its start index in finally. Otherwise it matches nodes with Match and the Down/Up
 * markers, picks an alternative by looking ahead at token types, and registers results and runs
 * semantic checks only when state.backtracking is zero. assertion calls definitionRef for its
 * processes, and eventM delegates to eventName; both feed the shared token lists and
 * dlist/dtokens. Any RecognitionException clears Spec's databases and is rethrown as a
 * ParsingException at the failing token.
 */
namespace OBLAVIK.ModelChecking.CSP
{
    using System;
    using System.Collections.Generic;
    using Antlr.Runtime;
    using Antlr.Runtime.Tree;
    using OBLAVIK.ModelChecking.ModelChecking;
    using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
    using OBLAVIK.ModelChecking.LTL;

    // The walker's field block and the rules 5-8 (assertion, definitionRef, define, block) and
    // 18-21 (caseExprCondition, paralDef, eventM, eventName) that no 013 piece holds. Rules 5-8 are
    // ported from OBLAVIK.CSP/src/ModelChecking/CSP/CSPTreeWalker.AssertionToStatement.cs (token numbers of this
    // grammar, the assertion forms of CSPTreeWalker.g); the FOLLOW sets are those of
    // CSPTreeWalker.ConstructorsAndTables.cs.
    public partial class CSPTreeWalker
    {
        /// <summary>
        /// Static, so every walker instance appends to the same list; definitionRef adds each
        /// DefinitionRef it builds here, before the reference is bound to a definition.
        /// </summary>
        public static List<DefinitionRef> dlist;
        /// <summary>
        /// Static like dlist; the token at an index is the process-name token of the DefinitionRef
        /// at the same index of dlist.
        /// </summary>
        public static List<IToken> dtokens;
        private Dictionary<IToken, Channel> channelList;
        /// <summary>
        /// eventName appends the name token of every Event it builds outside backtracking, once per
        /// occurrence.
        /// </summary>
        private List<IToken> eventsTokens;
        private List<IToken> alphaTokens;
        /// <summary>
        /// The reachability assertion appends the token of the condition name it refers to.
        /// </summary>
        private List<IToken> declareTokens;
        /// <summary>
        /// assertion appends each identifier of an LTL formula that is not an operator or
        /// true/false, once per occurrence.
        /// </summary>
        private List<IToken> ltlTokens;
        /// <summary>
        /// Maps a constant name to its IntConstant or BoolConstant; define fills it and also passes
        /// it to ClearConstant when folding a state condition.
        /// </summary>
        private Dictionary<string, Expression> ConstantDatabase;

        /// <summary>
        /// Receives assertions in AssertionDatabase and named state conditions in
        /// DeclarationDatabase; every catch block in these rules clears its databases before
        /// rethrowing.
        /// </summary>
        public Specification Spec;
        public List<IToken> GlobalVarNames;
        /// <summary>
        /// definitionRef compares each argument's variables against these token texts to reject
        /// constants as process arguments.
        /// </summary>
        public List<IToken> GlobalConstNames;
        public List<IToken> GlobalRecordNames;
        public List<IToken> LTLStatePropertyNames;
        public List<IToken> ChannelNames;
        public List<IToken> DefinitionNames;
        /// <summary>
        /// Passed unchanged to both LTL2BA.FormulaToBA calls of an LTL assertion.
        /// </summary>
        private string options;
        /// <summary>
        /// assertion, definitionRef and define push a context string on entry and pop it at the end
        /// of a pass that runs outside backtracking.
        /// </summary>
        private System.Collections.Stack paraphrases = new System.Collections.Stack();

        // $ANTLR start "assertion"
        public void assertion()
        {
            // Start position of the rule; finally memoizes the outcome at this index when
            // backtracking.
            int assertion_StartIndex = input.Index;
            CommonTree id1 = null;
            CommonTree v = null;
            CommonTree s1 = null;
            DefinitionRef e1 = null;
            DefinitionRef e2 = null;

            paraphrases.Push("in assertion declaration");
            string tempString = "";
            AssertionBase assertionobj = null;
            bool HasXOperator = false;
            try
            {
                // While backtracking, a position already tried for rule 5 is not walked again; the
                // ANTLR runtime also sets state.failed when that earlier attempt failed.
                if (state.backtracking > 0 && AlreadyParsedRule(input, 5))
                {
                    return;
                }
                // s1 keeps the leading token, so both the LTL translation and the
                // duplicate-assertion error refer to it.
                s1 = (CommonTree)Match(input, 50, FOLLOW_50_in_assertion237); if (state.failed) return;
                PushFollow(FOLLOW_definitionRef_in_assertion243);
                e1 = definitionRef();
                state._fsp--;
                if (state.failed) return;
                // 15 is only a starting value: every path through the switch below either sets
                // alt5 or leaves the rule.
                int alt5 = 15;
                switch (input.LA(1))
                {
                    case 51: alt5 = 1; break;
                    case 64: alt5 = 2; break;
                    case 65: alt5 = 3; break;
                    // The four relation tokens share one layout. 70 leads to equivalence, 66 to
                    // refinement, 69 to data refinement and 71 to data equivalence; the second
                    // token then picks the plain, 67 or 68 variant.
                    case 70:
                    case 66:
                    case 69:
                    case 71:
                        {
                            int first = input.LA(1);
                            int LA5_2 = input.LA(2);
                            int offset;
                            // offset is the plain alternative of the relation, and the variants
                            // follow at offset + 1 and + 2. For example, 66 followed by 67 gives 7
                            // + 1 = 8, the AssertionRefinementF case.
                            if (first == 70) offset = 4;
                            else if (first == 66) offset = 7;
                            else if (first == 69) offset = 10;
                            else offset = 13;
                            // DEFINITION_REF_NODE as the second token means the target process
                            // follows at once, so no variant token is present.
                            if (LA5_2 == DEFINITION_REF_NODE) alt5 = offset;
                            else if (LA5_2 == 67) alt5 = offset + 1;
                            else if (LA5_2 == 68) alt5 = offset + 2;
                            else
                            {
                                if (state.backtracking > 0) { state.failed = true; return; }
                                // The reported decision state comes from (offset - 1) / 3 + 3: 4
                                // for 70, 5 for 66, 6 for 69 and 7 for 71. For example, offset 10
                                // gives 9 / 3 + 3 = 6.
                                throw new NoViableAltException("", 5, (offset - 1) / 3 + 3, input);
                            }
                        }
                        break;
                    default:
                        if (state.backtracking > 0) { state.failed = true; return; }
                        throw new NoViableAltException("", 5, 0, input);
                }
                // Each alternative matches its tokens and, outside backtracking, builds the
                // matching assertion with e1 as the checked process and, for the relations, e2 as
                // the second.
                switch (alt5)
                {
                    case 1:
                        {
                            Match(input, 51, FOLLOW_51_in_assertion256); if (state.failed) return;
                            // At least one token of the formula: with none, the first miss raises
                            // EarlyExitException (or just fails while backtracking).
                            int cnt4 = 0;
                            // Takes tokens while they lie in ID..INT or 52..63; the first other
                            // token ends the formula.
                            while (true)
                            {
                                int alt4 = 2;
                                int LA4_0 = input.LA(1);
                                if ((LA4_0 >= ID && LA4_0 <= INT) || (LA4_0 >= 52 && LA4_0 <= 63))
                                {
                                    alt4 = 1;
                                }
                                if (alt4 != 1)
                                {
                                    if (cnt4 >= 1) break;
                                    if (state.backtracking > 0) { state.failed = true; return; }
                                    throw new EarlyExitException(4, input);
                                }
                                // v is taken before Consume so the code below can inspect the
                                // token just accepted.
                                v = (CommonTree)input.LT(1);
                                if ((input.LA(1) >= ID && input.LA(1) <= INT) || (input.LA(1) >= 52 && input.LA(1) <= 63))
                                {
                                    input.Consume();
                                    // Accepting a set element clears error recovery and the
                                    // failure flag, as Match does for a single token.
                                    state.errorRecovery = false; state.failed = false;
                                }
                                else
                                {
                                    if (state.backtracking > 0) { state.failed = true; return; }
                                    throw new MismatchedSetException(null, input);
                                }
                                if (state.backtracking == 0)
                                {
                                    // The formula is rebuilt as text for the LTL translator: the
                                    // operators G, F and R are written as [], <> and V; any other
                                    // identifier is a proposition, checked in program().
                                    if (v.Type == ID)
                                    {
                                        string txt = v.Token.Text;
                                        // Example: the ID tokens G, p, U, q append "[]", " p", "
                                        // U" and " q", so the formula text is "[] p U q" after
                                        // Trim.
                                        if (txt == "U" || txt == "V" || txt == "X" || txt == "true" || txt == "false")
                                        {
                                            tempString += " " + txt;
                                            // The flag is copied onto the automaton after the
                                            // whole formula has been read.
                                            if (txt == "X")
                                                HasXOperator = true;
                                        }
                                        else if (txt == "G")
                                            tempString += "[]";
                                        else if (txt == "F")
                                            tempString += "<>";
                                        else if (txt == "R")
                                            tempString += " V";
                                        else
                                        {
                                            ltlTokens.Add(v.Token);
                                            if (txt.Trim() != "")
                                            {
                                                // A name that follows text ending in '.' is joined
                                                // with no space, so 'a.' then 'b' gives 'a.b';
                                                // otherwise a space separates it. A name whose
                                                // trimmed text is empty appends nothing.
                                                if (tempString.EndsWith("."))
                                                    tempString += v.Text;
                                                else
                                                    tempString += " " + v.Text;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Tokens that are not ID, INT among them, are appended
                                        // with no leading space.
                                        tempString += v.Text;
                                    }
                                }
                                cnt4++;
                            }
                            if (state.backtracking == 0)
                            {
                                // Trim drops the leading space that an operator or proposition
                                // adds when it starts the formula.
                                AssertionLTL assertLTLobj = new AssertionLTL(e1, tempString.Trim());
                                // The automaton of the negated formula is stored on the assertion,
                                // and the automaton of the formula itself is attached to it as
                                // PositiveBuchiAutomata; both use the same options and s1 token.
                                BuchiAutomata ba = LTL2BA.FormulaToBA("!(" + assertLTLobj.LTLString + ")", options, s1.Token);
                                ba.PositiveBuchiAutomata = LTL2BA.FormulaToBA(assertLTLobj.LTLString, options, s1.Token);
                                ba.HasXOperator = HasXOperator;
                                assertLTLobj.BA = ba;
                                assertionobj = assertLTLobj;
                            }
                        }
                        break;
                    case 2:
                        Match(input, 64, FOLLOW_64_in_assertion379); if (state.failed) return;
                        if (state.backtracking == 0)
                        {
                            // Token 64 takes no operand, so the assertion carries only e1.
                            assertionobj = new AssertionDeadLock(e1);
                        }
                        break;
                    case 3:
                        Match(input, 65, FOLLOW_65_in_assertion405); if (state.failed) return;
                        // Token 65 is followed by one ID that names the condition; the assertion
                        // keeps its text and declareTokens keeps its token.
                        id1 = (CommonTree)Match(input, ID, FOLLOW_ID_in_assertion410); if (state.failed) return;
                        if (state.backtracking == 0)
                        {
                            assertionobj = new AssertionReachability(e1, id1.Text);
                            declareTokens.Add(id1.Token);
                        }
                        break;
                    case 4:
                        Match(input, 70, FOLLOW_70_in_assertion435); if (state.failed) return;
                        // TargetProcess pushes the FOLLOW set, walks the second process and pops
                        // the set again; state.failed is tested here, after it returns.
                        e2 = TargetProcess(FOLLOW_definitionRef_in_assertion440); if (state.failed) return;
                        if (state.backtracking == 0) assertionobj = new AssertionEquivalence(e1, e2);
                        break;
                    case 5:
                        Match(input, 70, FOLLOW_70_in_assertion461); if (state.failed) return;
                        Match(input, 67, FOLLOW_67_in_assertion463); if (state.failed) return;
                        e2 = TargetProcess(FOLLOW_definitionRef_in_assertion468); if (state.failed) return;
                        if (state.backtracking == 0) assertionobj = new AssertionEquivalenceF(e1, e2);
                        break;
                    case 6:
                        Match(input, 70, FOLLOW_70_in_assertion490); if (state.failed) return;
                        Match(input, 68, FOLLOW_68_in_assertion492); if (state.failed) return;
                        e2 = TargetProcess(FOLLOW_definitionRef_in_assertion497); if (state.failed) return;
                        if (state.backtracking == 0) assertionobj = new AssertionEquivalenceFD(e1, e2);
                        break;
                    case 7:
                        Match(input, 66, FOLLOW_66_in_assertion519); if (state.failed) return;
                        e2 = TargetProcess(FOLLOW_definitionRef_in_assertion524); if (state.failed) return;
                        if (state.backtracking == 0) assertionobj = new AssertionRefinement(e1, e2);
                        break;
                    case 8:
                        Match(input, 66, FOLLOW_66_in_assertion546); if (state.failed) return;
                        Match(input, 67, FOLLOW_67_in_assertion548); if (state.failed) return;
                        e2 = TargetProcess(FOLLOW_definitionRef_in_assertion553); if (state.failed) return;
                        if (state.backtracking == 0) assertionobj = new AssertionRefinementF(e1, e2);
                        break;
                    case 9:
                        Match(input, 66, FOLLOW_66_in_assertion575); if (state.failed) return;
                        Match(input, 68, FOLLOW_68_in_assertion577); if (state.failed) return;
                        e2 = TargetProcess(FOLLOW_definitionRef_in_assertion582); if (state.failed) return;
                        if (state.backtracking == 0) assertionobj = new AssertionRefinementFD(e1, e2);
                        break;
                    case 10:
                        // The parser emits 'srefines' (69) for the data refinement that the walker's
                        // FOLLOW set names 'drefines'.
                        Match(input, 69, FOLLOW_114_in_assertion616); if (state.failed) return;
                        e2 = TargetProcess(FOLLOW_definitionRef_in_assertion621); if (state.failed) return;
                        if (state.backtracking == 0) assertionobj = new AssertionDRefinement(e1, e2);
                        break;
                    case 11:
                        Match(input, 69, FOLLOW_69_in_assertion643); if (state.failed) return;
                        Match(input, 67, FOLLOW_67_in_assertion645); if (state.failed) return;
                        e2 = TargetProcess(FOLLOW_definitionRef_in_assertion650); if (state.failed) return;
                        if (state.backtracking == 0) assertionobj = new AssertionDRefinementF(e1, e2);
                        break;
                    case 12:
                        Match(input, 69, FOLLOW_69_in_assertion672); if (state.failed) return;
                        Match(input, 68, FOLLOW_68_in_assertion674); if (state.failed) return;
                        e2 = TargetProcess(FOLLOW_definitionRef_in_assertion679); if (state.failed) return;
                        if (state.backtracking == 0) assertionobj = new AssertionDRefinementFD(e1, e2);
                        break;
                    case 13:
                        Match(input, 71, FOLLOW_71_in_assertion701); if (state.failed) return;
                        e2 = TargetProcess(FOLLOW_definitionRef_in_assertion706); if (state.failed) return;
                        if (state.backtracking == 0) assertionobj = new AssertionDEquivalence(e1, e2);
                        break;
                    case 14:
                        Match(input, 71, FOLLOW_71_in_assertion727); if (state.failed) return;
                        Match(input, 67, FOLLOW_67_in_assertion729); if (state.failed) return;
                        e2 = TargetProcess(FOLLOW_definitionRef_in_assertion734); if (state.failed) return;
                        if (state.backtracking == 0) assertionobj = new AssertionDEquivalenceF(e1, e2);
                        break;
                    case 15:
                        Match(input, 71, FOLLOW_71_in_assertion756); if (state.failed) return;
                        Match(input, 68, FOLLOW_68_in_assertion758); if (state.failed) return;
                        e2 = TargetProcess(FOLLOW_definitionRef_in_assertion763); if (state.failed) return;
                        if (state.backtracking == 0) assertionobj = new AssertionDEquivalenceFD(e1, e2);
                        break;
                }
                // When backtracking is zero, assertionobj is set on every path that reaches here,
                // because each alternative assigns it under that same condition.
                if (state.backtracking == 0)
                {
                    // Assertions are keyed by their text, so two that print the same are rejected.
                    string assertName = assertionobj.ToString();
                    // Example: two assertions whose ToString texts match raise the error at the
                    // second, pointing at its s1 token, while the first stays stored.
                    if (Spec.AssertionDatabase.ContainsKey(assertName))
                    {
                        throw new ParsingException("Assertion " + assertName + " is defined already!", s1.Token);
                    }
                    Spec.AssertionDatabase.Add(assertName, assertionobj);
                }
                // The context string is popped only here, after a full pass outside backtracking.
                if (state.backtracking == 0)
                {
                    paraphrases.Pop();
                }
            }
            catch (RecognitionException e)
            {
                // A recognition error clears Spec's databases, then becomes a ParsingException
                // whose message is built from tokenNames and whose position is the failing token.
                Spec.ClearDatabase();
                string err = GetErrorMessage(e, tokenNames);
                throw new ParsingException(err, e.Token);
            }
            finally
            {
                if (state.backtracking > 0)
                {
                    // Records the outcome under rule 5 at the start index, so a later backtracking
                    // attempt at this position returns at once.
                    Memoize(input, 5, assertion_StartIndex);
                }
            }
        }
        // $ANTLR end "assertion"

        // The target process of a refinement or equivalence assertion.
        private DefinitionRef TargetProcess(BitSet follow)
        {
            // The helper does not test state.failed itself; each caller does so after it returns.
            PushFollow(follow);
            DefinitionRef target = definitionRef();
            state._fsp--;
            return target;
        }

        // $ANTLR start "definitionRef"
        public DefinitionRef definitionRef()
        {
            DefinitionRef defineref = null;
            int definitionRef_StartIndex = input.Index;
            CommonTree id = null;
            Expression exp = null;

            paraphrases.Push("in define declaration");
            List<Expression> parameters = new List<Expression>();
            try
            {
                // Memoized as rule 6; a repeated attempt while backtracking returns null.
                if (state.backtracking > 0 && AlreadyParsedRule(input, 6))
                {
                    return defineref;
                }
                Match(input, DEFINITION_REF_NODE, FOLLOW_DEFINITION_REF_NODE_in_definitionRef806); if (state.failed) return defineref;
                Match(input, TokenTypes.Down, null); if (state.failed) return defineref;
                id = (CommonTree)Match(input, ID, FOLLOW_ID_in_definitionRef808); if (state.failed) return defineref;
                while (true)
                {
                    int alt6 = 2;
                    int LA6_0 = input.LA(1);
                    // Arguments are taken while the next token can start an expression; Up or any
                    // other token ends the list.
                    if ((LA6_0 >= VAR_NODE && LA6_0 <= CALL_NODE) || LA6_0 == ASSIGNMENT_NODE || LA6_0 == UNARY_NODE || LA6_0 == INT || (LA6_0 >= 56 && LA6_0 <= 58) || (LA6_0 >= 77 && LA6_0 <= 79) || (LA6_0 >= 81 && LA6_0 <= 90) || LA6_0 == 115)
                    {
                        alt6 = 1;
                    }
                    if (alt6 != 1) break;
                    PushFollow(FOLLOW_expression_in_definitionRef816);
                    // Arguments are walked with a fresh empty variable list, so no local names are
                    // in scope, and with checking on.
                    exp = expression(new List<String>(), true);
                    state._fsp--;
                    if (state.failed) return defineref;
                    if (state.backtracking == 0)
                    {
                        // BuildVars fills exp.Vars, which the constant test below reads.
                        exp.BuildVars();
                        parameters.Add(exp);
                        // A global constant may not be passed as a process argument.
                        foreach (string var in exp.Vars)
                        {
                            foreach (IToken id2 in GlobalConstNames)
                            {
                                if (id2.Text == var)
                                {
                                    // The error points at the process name token, not at the
                                    // argument.
                                    throw new ParsingException("The constant '" + var + "' can not be used as parameter for process " + id.Text + ".", id.Token);
                                }
                            }
                        }
                    }
                }
                Match(input, TokenTypes.Up, null); if (state.failed) return defineref;
                if (state.backtracking == 0)
                {
                    // dlist and dtokens are filled in step; program() binds the reference to its
                    // definition once all definitions are known.
                    DefinitionRef temp = new DefinitionRef(Spec, id.Text, parameters.ToArray());
                    // Each walked reference is appended, so the same process named twice gives two
                    // entries.
                    dlist.Add(temp);
                    dtokens.Add(id.Token);
                    defineref = temp;
                }
                if (state.backtracking == 0)
                {
                    paraphrases.Pop();
                }
            }
            catch (RecognitionException e)
            {
                Spec.ClearDatabase();
                string err = GetErrorMessage(e, tokenNames);
                throw new ParsingException(err, e.Token);
            }
            finally
            {
                if (state.backtracking > 0)
                {
                    Memoize(input, 6, definitionRef_StartIndex);
                }
            }
            return defineref;
        }
        // $ANTLR end "definitionRef"

        // $ANTLR start "define"
        public void define()
        {
            int define_StartIndex = input.Index;
            CommonTree v = null;
            CommonTree id1 = null;
            CommonTree id2 = null;
            CommonTree id3 = null;
            CommonTree b = null;
            CommonTree id4 = null;
            Expression e1 = null;

            paraphrases.Push("in constant/(ltl state condition) declaration");
            try
            {
                if (state.backtracking > 0 && AlreadyParsedRule(input, 7))
                {
                    return;
                }
                int alt8 = 3;
                int LA8_0 = input.LA(1);
                if (LA8_0 == DEFINE_CONSTANT_NODE)
                {
                    // ^(DEFINE_CONSTANT_NODE ID INT '-'?) or ^(DEFINE_CONSTANT_NODE ID ('true'|'false')):
                    // the third node decides.
                    if (input.LA(2) == TokenTypes.Down && input.LA(3) == ID)
                    {
                        // Example: ^(DEFINE_CONSTANT_NODE N INT) gives alternative 1, and a 78 or
                        // 79 in that place gives 2; anything else, or a constant node not followed
                        // by Down and ID, fails.
                        int LA8_5 = input.LA(4);
                        if (LA8_5 == INT) alt8 = 1;
                        else if (LA8_5 >= 78 && LA8_5 <= 79) alt8 = 2;
                        else
                        {
                            if (state.backtracking > 0) { state.failed = true; return; }
                            throw new NoViableAltException("", 8, 4, input);
                        }
                    }
                    else
                    {
                        if (state.backtracking > 0) { state.failed = true; return; }
                        throw new NoViableAltException("", 8, 1, input);
                    }
                }
                else if (LA8_0 == DEFINE_NODE)
                {
                    alt8 = 3;
                }
                else
                {
                    if (state.backtracking > 0) { state.failed = true; return; }
                    throw new NoViableAltException("", 8, 0, input);
                }
                switch (alt8)
                {
                    case 1:
                        Match(input, DEFINE_CONSTANT_NODE, FOLLOW_DEFINE_CONSTANT_NODE_in_define861); if (state.failed) return;
                        Match(input, TokenTypes.Down, null); if (state.failed) return;
                        id1 = (CommonTree)Match(input, ID, FOLLOW_ID_in_define863); if (state.failed) return;
                        id2 = (CommonTree)Match(input, INT, FOLLOW_INT_in_define865); if (state.failed) return;
                        // The optional 77 node negates the value.
                        if (input.LA(1) == 77)
                        {
                            b = (CommonTree)Match(input, 77, FOLLOW_77_in_define870); if (state.failed) return;
                        }
                        Match(input, TokenTypes.Up, null); if (state.failed) return;
                        if (state.backtracking == 0)
                        {
                            // Each of the three forms calls CheckDuplicatedDeclaration before
                            // anything is stored.
                            CheckDuplicatedDeclaration(id1.Token);
                            // Example: name N with INT 5 and the 77 node stores IntConstant(-5);
                            // without it, IntConstant(5). Int32.Parse throws OverflowException for
                            // text beyond the int range, and that exception is not a
                            // RecognitionException.
                            if (b == null)
                                ConstantDatabase.Add(id1.Text, new IntConstant(Int32.Parse(id2.Text)));
                            else
                                ConstantDatabase.Add(id1.Text, new IntConstant(Int32.Parse(id2.Text) * (-1)));
                        }
                        break;
                    case 2:
                        Match(input, DEFINE_CONSTANT_NODE, FOLLOW_DEFINE_CONSTANT_NODE_in_define882); if (state.failed) return;
                        Match(input, TokenTypes.Down, null); if (state.failed) return;
                        id3 = (CommonTree)Match(input, ID, FOLLOW_ID_in_define886); if (state.failed) return;
                        v = (CommonTree)input.LT(1);
                        if (input.LA(1) >= 78 && input.LA(1) <= 79)
                        {
                            input.Consume();
                            state.errorRecovery = false; state.failed = false;
                        }
                        else
                        {
                            if (state.backtracking > 0) { state.failed = true; return; }
                            throw new MismatchedSetException(null, input);
                        }
                        Match(input, TokenTypes.Up, null); if (state.failed) return;
                        if (state.backtracking == 0)
                        {
                            CheckDuplicatedDeclaration(id3.Token);
                            // Boolean.Parse reads the text of the 78 or 79 token.
                            ConstantDatabase.Add(id3.Text, new BoolConstant(Boolean.Parse(v.Text)));
                        }
                        break;
                    case 3:
                        Match(input, DEFINE_NODE, FOLLOW_DEFINE_NODE_in_define906); if (state.failed) return;
                        Match(input, TokenTypes.Down, null); if (state.failed) return;
                        id4 = (CommonTree)Match(input, ID, FOLLOW_ID_in_define908); if (state.failed) return;
                        PushFollow(FOLLOW_conditionalOrExpression_in_define912);
                        // The condition is walked with no local variables in scope and with
                        // checking on.
                        e1 = conditionalOrExpression(new List<String>(), true);
                        state._fsp--;
                        if (state.failed) return;
                        Match(input, TokenTypes.Up, null); if (state.failed) return;
                        if (state.backtracking == 0)
                        {
                            CheckDuplicatedDeclaration(id4.Token);
                            // The boolean test runs before BuildVars and before folding.
                            TestIsBooleanExpression(e1, id4.Token, "in define declaration");
                            e1.BuildVars();
                            // Defined constants are folded into the state condition.
                            e1 = e1.ClearConstant(new List<String>(), ConstantDatabase, false);
                            // DeclarationDatabase keeps the folded expression under the ID text.
                            Spec.DeclarationDatabase.Add(id4.Text, e1);
                        }
                        break;
                }
                if (state.backtracking == 0)
                {
                    paraphrases.Pop();
                }
            }
            catch (RecognitionException e)
            {
                Spec.ClearDatabase();
                string err = GetErrorMessage(e, tokenNames);
                throw new ParsingException(err, e.Token);
            }
            finally
            {
                if (state.backtracking > 0)
                {
                    Memoize(input, 7, define_StartIndex);
                }
            }
        }
        // $ANTLR end "define"

        // $ANTLR start "block"
        public Expression block(List<string> vars)
        {
            Expression value = null;
            int block_StartIndex = input.Index;
            Expression exp = null;
            List<Expression> seqExps = new List<Expression>();
            try
            {
                if (state.backtracking > 0 && AlreadyParsedRule(input, 8))
                {
                    return value;
                }
                Match(input, BLOCK_NODE, FOLLOW_BLOCK_NODE_in_block941); if (state.failed) return value;
                // A block with no children has no Down/Up pair, so those markers are matched only
                // when Down follows.
                if (input.LA(1) == TokenTypes.Down)
                {
                    Match(input, TokenTypes.Down, null); if (state.failed) return value;
                    while (true)
                    {
                        int alt10 = 2;
                        int LA10_0 = input.LA(1);
                        // A statement can start with any token that starts an expression, or with
                        // BLOCK_NODE, 95 or 97.
                        if (LA10_0 == BLOCK_NODE || (LA10_0 >= VAR_NODE && LA10_0 <= CALL_NODE) || LA10_0 == ASSIGNMENT_NODE || LA10_0 == UNARY_NODE || LA10_0 == INT || (LA10_0 >= 56 && LA10_0 <= 58) || (LA10_0 >= 77 && LA10_0 <= 79) || (LA10_0 >= 81 && LA10_0 <= 90) || LA10_0 == 95 || LA10_0 == 97 || LA10_0 == 115)
                        {
                            alt10 = 1;
                        }
                        if (alt10 != 1) break;
                        PushFollow(FOLLOW_statement_in_block946);
                        exp = statement(vars);
                        state._fsp--;
                        if (state.failed) return value;
                        if (state.backtracking == 0)
                        {
                            seqExps.Add(exp);
                        }
                    }
                    Match(input, TokenTypes.Up, null); if (state.failed) return value;
                }
                if (state.backtracking == 0 && seqExps.Count > 0)
                {
                    // The statements are chained from the right: s1; (s2; (s3 ...)).
                    value = seqExps[seqExps.Count - 1];
                    // Example: statements a, b, c give Sequence(a, Sequence(b, c)); with one
                    // statement the loop does not run.
                    for (int i = seqExps.Count - 2; i >= 0; i--)
                    {
                        value = new OBLAVIK.ModelChecking.Expressions.ExpressionClass.Sequence(seqExps[i], value);
                    }
                }
            }
            catch (RecognitionException e)
            {
                Spec.ClearDatabase();
                string err = GetErrorMessage(e, tokenNames);
                throw new ParsingException(err, e.Token);
            }
            finally
            {
                if (state.backtracking > 0)
                {
                    Memoize(input, 8, block_StartIndex);
                }
            }
            return value;
        }
        // $ANTLR end "block"

        // $ANTLR start "caseExprCondition"
        public void caseExprCondition(List<string> vars, List<ProcessBase> conditionList, List<Expression> expressionList, string defID)
        {
            int caseExprCondition_StartIndex = input.Index;
            CommonTree condNode = null;
            Expression cond = null;
            ProcessBase p = null;
            try
            {
                if (state.backtracking > 0 && AlreadyParsedRule(input, 18))
                {
                    return;
                }
                condNode = (CommonTree)Match(input, CASE_PROCESS_CONDITION_NODE, FOLLOW_CASE_PROCESS_CONDITION_NODE_in_caseExprCondition2411); if (state.failed) return;
                Match(input, TokenTypes.Down, null); if (state.failed) return;
                PushFollow(FOLLOW_conditionalOrExpression_in_caseExprCondition2415);
                // The condition and the process both see the caller's vars; defID is passed on to
                // processExpr.
                cond = conditionalOrExpression(vars, true);
                state._fsp--;
                if (state.failed) return;
                PushFollow(FOLLOW_processExpr_in_caseExprCondition2420);
                p = processExpr(vars, defID);
                state._fsp--;
                if (state.failed) return;
                Match(input, TokenTypes.Up, null); if (state.failed) return;
                if (state.backtracking == 0)
                {
                    // Like a guard, a case condition must be boolean.
                    TestIsBooleanExpression(cond, condNode.Token, "in case condition");
                    // BuildVars runs only after the boolean test passes.
                    cond.BuildVars();
                    expressionList.Add(cond);
                    conditionList.Add(p);
                }
            }
            catch (RecognitionException re)
            {
                Spec.ClearDatabase();
                string err = GetErrorMessage(re, tokenNames);
                throw new ParsingException(err, re.Token);
            }
            finally
            {
                if (state.backtracking > 0)
                {
                    Memoize(input, 18, caseExprCondition_StartIndex);
                }
            }
        }
        // $ANTLR end "caseExprCondition"

        // $ANTLR start "paralDef"
        public ParallelDefinition paralDef(List<string> vars)
        {
            ParallelDefinition pd = null;
            int paralDef_StartIndex = input.Index;
            CommonTree id = null;
            Expression e = null;
            Expression e2 = null;
            List<int> domain = new List<int>();
            try
            {
                if (state.backtracking > 0 && AlreadyParsedRule(input, 19))
                {
                    return pd;
                }
                int alt19 = 2;
                int LA19_0 = input.LA(1);
                if (LA19_0 == PARADEF_NODE)
                {
                    alt19 = 1;
                }
                else if (LA19_0 == PARADEF1_NODE)
                {
                    alt19 = 2;
                }
                else
                {
                    if (state.backtracking > 0) { state.failed = true; return pd; }
                    throw new NoViableAltException("", 19, 0, input);
                }
                switch (alt19)
                {
                    case 1:
                        {
                            // x:{e1, e2, ...}: the domain is the listed values.
                            Match(input, PARADEF_NODE, FOLLOW_PARADEF_NODE_in_paralDef2461); if (state.failed) return pd;
                            Match(input, TokenTypes.Down, null); if (state.failed) return pd;
                            id = (CommonTree)Match(input, ID, FOLLOW_ID_in_paralDef2468); if (state.failed) return pd;
                            // cnt18 counts the listed values; at least one is required, as in the
                            // formula loop of assertion.
                            int cnt18 = 0;
                            while (true)
                            {
                                int LA18_0 = input.LA(1);
                                bool more = (LA18_0 >= VAR_NODE && LA18_0 <= CALL_NODE) || LA18_0 == UNARY_NODE || LA18_0 == INT || (LA18_0 >= 56 && LA18_0 <= 58) || (LA18_0 >= 77 && LA18_0 <= 79) || (LA18_0 >= 81 && LA18_0 <= 90) || LA18_0 == 115;
                                if (!more)
                                {
                                    if (cnt18 >= 1) break;
                                    if (state.backtracking > 0) { state.failed = true; return pd; }
                                    throw new EarlyExitException(18, input);
                                }
                                // The node is taken before the expression is walked. Its token is
                                // what EvaluateExpression receives, or the variable's token when
                                // that node carries none.
                                CommonTree expNode = (CommonTree)input.LT(1);
                                PushFollow(FOLLOW_conditionalOrExpression_in_paralDef2497);
                                e = conditionalOrExpression(vars, true);
                                state._fsp--;
                                if (state.failed) return pd;
                                if (state.backtracking == 0)
                                {
                                    // Values are evaluated to ints one by one and appended, so the
                                    // list keeps their written order and any duplicates.
                                    domain.Add(EvaluateExpression(e, expNode.Token ?? id.Token));
                                }
                                cnt18++;
                            }
                            Match(input, TokenTypes.Up, null); if (state.failed) return pd;
                        }
                        break;
                    case 2:
                        {
                            // x:{low..high}: the domain is every integer from low to high.
                            Match(input, PARADEF1_NODE, FOLLOW_PARADEF1_NODE_in_paralDef2532); if (state.failed) return pd;
                            Match(input, TokenTypes.Down, null); if (state.failed) return pd;
                            id = (CommonTree)Match(input, ID, FOLLOW_ID_in_paralDef2536); if (state.failed) return pd;
                            PushFollow(FOLLOW_conditionalOrExpression_in_paralDef2541);
                            e = conditionalOrExpression(vars, true);
                            state._fsp--;
                            if (state.failed) return pd;
                            PushFollow(FOLLOW_conditionalOrExpression_in_paralDef2546);
                            e2 = conditionalOrExpression(vars, true);
                            state._fsp--;
                            if (state.failed) return pd;
                            Match(input, TokenTypes.Up, null); if (state.failed) return pd;
                            if (state.backtracking == 0)
                            {
                                // Both bounds are evaluated to ints, and the loop includes both
                                // ends: 1 and 3 give [1, 2, 3], while a low value above high
                                // leaves the domain empty.
                                int low = EvaluateExpression(e, id.Token);
                                int high = EvaluateExpression(e2, id.Token);
                                for (int i = low; i <= high; i++)
                                {
                                    domain.Add(i);
                                }
                            }
                        }
                        break;
                }
                if (state.backtracking == 0)
                {
                    // Both alternatives reach here with id set; the name is checked against vars
                    // only after its domain is built.
                    CheckIDNameDefined(vars, id.Token);
                    pd = new ParallelDefinition(id.Text, domain);
                }
            }
            catch (RecognitionException re)
            {
                Spec.ClearDatabase();
                string err = GetErrorMessage(re, tokenNames);
                throw new ParsingException(err, re.Token);
            }
            finally
            {
                if (state.backtracking > 0)
                {
                    Memoize(input, 19, paralDef_StartIndex);
                }
            }
            return pd;
        }
        // $ANTLR end "paralDef"

        // $ANTLR start "eventM"
        public Event eventM(List<string> vars, string defID)
        {
            Event evt = null;
            int eventM_StartIndex = input.Index;
            try
            {
                if (state.backtracking > 0 && AlreadyParsedRule(input, 20))
                {
                    return evt;
                }
                // alt20 becomes 1 for a bare event; 2 to 5 mark a wrapper, whose node and FOLLOW
                // sets are chosen in the switch.
                int alt20 = 0;
                EventType type = EventType.Normal;
                BitSet nodeFollow = null;
                BitSet nameFollow = FOLLOW_eventName_in_eventM2573;
                switch (input.LA(1))
                {
                    case EVENT_NAME_NODE: alt20 = 1; break;
                    case EVENT_WL_NODE: alt20 = 2; type = EventType.WeakLive; nodeFollow = FOLLOW_EVENT_WL_NODE_in_eventM2585; nameFollow = FOLLOW_eventName_in_eventM2589; break;
                    case EVENT_SL_NODE: alt20 = 3; type = EventType.StrongLive; nodeFollow = FOLLOW_EVENT_SL_NODE_in_eventM2600; nameFollow = FOLLOW_eventName_in_eventM2604; break;
                    case EVENT_WF_NODE: alt20 = 4; type = EventType.WeakFair; nodeFollow = FOLLOW_EVENT_WF_NODE_in_eventM2616; nameFollow = FOLLOW_eventName_in_eventM2620; break;
                    case EVENT_SF_NODE: alt20 = 5; type = EventType.StrongFair; nodeFollow = FOLLOW_EVENT_SF_NODE_in_eventM2631; nameFollow = FOLLOW_eventName_in_eventM2635; break;
                    default:
                        if (state.backtracking > 0) { state.failed = true; return evt; }
                        throw new NoViableAltException("", 20, 0, input);
                }
                if (alt20 > 1)
                {
                    // wl(e), sl(e), wf(e), sf(e): the event with its fairness annotation.
                    Match(input, input.LA(1), nodeFollow); if (state.failed) return evt;
                    Match(input, TokenTypes.Down, null); if (state.failed) return evt;
                }
                PushFollow(nameFollow);
                // Events are always walked here with checking on.
                evt = eventName(vars, true, defID);
                state._fsp--;
                if (state.failed) return evt;
                if (alt20 > 1)
                {
                    Match(input, TokenTypes.Up, null); if (state.failed) return evt;
                    if (state.backtracking == 0)
                    {
                        // A wrapped event replaces its type with the fairness kind and marks the
                        // specification as having a fair event; a bare event's type is not set
                        // here.
                        evt.EventType = type;
                        Spec.HasFairEvent = true;
                    }
                }
            }
            catch (RecognitionException re)
            {
                Spec.ClearDatabase();
                string err = GetErrorMessage(re, tokenNames);
                throw new ParsingException(err, re.Token);
            }
            finally
            {
                if (state.backtracking > 0)
                {
                    Memoize(input, 20, eventM_StartIndex);
                }
            }
            return evt;
        }
        // $ANTLR end "eventM"

        // $ANTLR start "eventName"
        public Event eventName(List<string> vars, bool check, string defID)
        {
            Event evt = null;
            int eventName_StartIndex = input.Index;
            CommonTree id = null;
            Expression exp = null;
            List<Expression> expressionList = new List<Expression>();
            try
            {
                // Memoized as rule 21; a repeated attempt while backtracking returns null.
                if (state.backtracking > 0 && AlreadyParsedRule(input, 21))
                {
                    return evt;
                }
                Match(input, EVENT_NAME_NODE, FOLLOW_EVENT_NAME_NODE_in_eventName2663); if (state.failed) return evt;
                Match(input, TokenTypes.Down, null); if (state.failed) return evt;
                id = (CommonTree)Match(input, ID, FOLLOW_ID_in_eventName2665); if (state.failed) return evt;
                while (true)
                {
                    int alt21 = 2;
                    int LA21_0 = input.LA(1);
                    // The start-token test is the same as in definitionRef's argument loop.
                    if ((LA21_0 >= VAR_NODE && LA21_0 <= CALL_NODE) || LA21_0 == ASSIGNMENT_NODE || LA21_0 == UNARY_NODE || LA21_0 == INT || (LA21_0 >= 56 && LA21_0 <= 58) || (LA21_0 >= 77 && LA21_0 <= 79) || (LA21_0 >= 81 && LA21_0 <= 90) || LA21_0 == 115)
                    {
                        alt21 = 1;
                    }
                    if (alt21 != 1) break;
                    PushFollow(FOLLOW_expression_in_eventName2678);
                    exp = expression(vars, check);
                    state._fsp--;
                    if (state.failed) return evt;
                    if (state.backtracking == 0)
                    {
                        // BuildVars runs on each argument before it is stored.
                        exp.BuildVars();
                        expressionList.Add(exp);
                    }
                }
                Match(input, TokenTypes.Up, null); if (state.failed) return evt;
                if (state.backtracking == 0)
                {
                    // The name token is kept: program() accepts an LTL proposition that names an
                    // event, and processExpr reports alphabet conflicts at the last event token.
                    eventsTokens.Add(id.Token);
                    evt = new Event(id.Text, expressionList);
                }
            }
            catch (RecognitionException re)
            {
                Spec.ClearDatabase();
                string err = GetErrorMessage(re, tokenNames);
                throw new ParsingException(err, re.Token);
            }
            finally
            {
                if (state.backtracking > 0)
                {
                    Memoize(input, 21, eventName_StartIndex);
                }
            }
            return evt;
        }
        // $ANTLR end "eventName"
    }
}
