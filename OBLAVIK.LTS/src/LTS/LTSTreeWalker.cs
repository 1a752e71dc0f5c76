/*
 * Turns text into model parts. Each block or label is lexed and parsed anew by Parser, and its
 * tree is read node by node, with each case chosen first by node type and then by node text.
 * Declaration fills the Specification's databases, variables and assertions, while Link reads the
 * four labels of one graph link into a Transition. The locals list decides which names Expr
 * accepts besides global variables, so each entry point resets it before reading. Constructing a
 * walker empties the static reference lists, so only references read by that walker remain.
 */
using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.BA;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.LTS.Assertions;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// Walks the trees that LTSParser (LTS.g) builds for the declaration block and the link labels
    /// and makes the model of them: the variables and their ranges, the constants and conditions,
    /// the process definitions, the assertions, and the guards, programs, events and selects of
    /// the links. Constants are substituted as they are read. Process references are linked to
    /// their definitions once the whole model is read: dlist holds every reference made, dtokens
    /// the token it was written at (null for references made by substitution).
    /// </summary>
    public sealed class LTSTreeWalker
    {
        /// <summary>
        /// Reference adds to both lists at once, keeping dlist[i] paired with dtokens[i].
        /// </summary>
        public static List<DefinitionRef> dlist = new List<DefinitionRef>();
        public static List<IToken> dtokens = new List<IToken>();

        private readonly Specification Spec;
        private readonly string Options;
        /// <summary>
        /// Literal constants by name. Expr puts the value in place of each plain use of the name.
        /// </summary>
        private readonly Dictionary<string, Expression> Constants = new Dictionary<string, Expression>();
        /// <summary>
        /// Alphabets given by ALPHABET_NODE items, keyed by process name.
        /// </summary>
        public readonly Dictionary<string, EventCollection> DeclaredAlphabets = new Dictionary<string, EventCollection>();
        /// <summary>
        /// Keyed by the name after "reaches". A name used in two assertions keeps the later token.
        /// </summary>
        public readonly Dictionary<string, IToken> ReachabilityTokens = new Dictionary<string, IToken>();

        /// <summary>
        /// The names that stand for values in the part being read: parameters, select and index
        /// variables.
        /// </summary>
        private List<string> locals = new List<string>();

        /// <summary>
        /// The label of the link being read (Select, Event, Guard or Program).
        /// </summary>
        public string CurrentLabel;

        public LTSTreeWalker(Specification spec, string options)
        {
            Spec = spec;
            Options = options;
            // The static lists are replaced, so references read by an earlier walker are dropped.
            dlist = new List<DefinitionRef>();
            dtokens = new List<IToken>();
        }

        private static LTSParser Parser(string text)
        {
            // A fresh lexer and parser are made for each text, so no parse state carries over
            // between labels.
            return new LTSParser(new CommonTokenStream(new LTSLexer(new ANTLRStringStream(text))));
        }

        private static List<CommonTree> Children(ITree tree)
        {
            List<CommonTree> children = new List<CommonTree>();
            // A null tree counts as having no children, so an empty label gives an empty list.
            for (int i = 0; tree != null && i < tree.ChildCount; i++)
            {
                children.Add((CommonTree)tree.GetChild(i));
            }
            return children;
        }

        #region Declaration block

        public void Declaration(string text)
        {
            CommonTree tree = Parser(text).specification().Tree;
            // Empty text gives no tree and so no items. A nil root holds several items as its
            // children, and a single item comes back as the root itself.
            List<CommonTree> items = tree == null ? new List<CommonTree>() : (tree.IsNil ? Children(tree) : new List<CommonTree> { tree });
            foreach (CommonTree item in items)
            {
                List<CommonTree> c = Children(item);
                // Each item starts with no locals, so the parameters of one definition are not
                // visible in the next.
                locals = new List<string>();
                switch (item.Type)
                {
                    case LTSParser.DEFINE_CONSTANT_NODE:
                        {
                            Expression value;
                            if (c[1].Type == LTSParser.INT)
                            {
                                // A third child negates the literal: with three children and the
                                // text 5, the constant is -5.
                                value = new IntConstant((c.Count > 2 ? -1 : 1) * int.Parse(c[1].Text));
                            }
                            else
                            {
                                // Any text other than "true" gives false.
                                value = new BoolConstant(c[1].Text == "true");
                            }
                            // The name is checked before storing, so a clash throws instead of
                            // overwriting.
                            Declare(c[0]);
                            Constants[c[0].Text] = value;
                            Spec.DeclarationDatabase[c[0].Text] = value;
                            break;
                        }
                    case LTSParser.DEFINE_NODE:
                        Declare(c[0]);
                        // This value is not added to Constants, so Expr does not substitute it.
                        Spec.DeclarationDatabase[c[0].Text] = Expr(c[1]);
                        break;
                    case LTSParser.LET_NODE:
                    case LTSParser.LET_ARRAY_NODE:
                        Variable(item, c);
                        break;
                    case LTSParser.DEFINITION_NODE:
                        {
                            Declare(c[0]);
                            // The children between the name and the last one are the parameters.
                            // They go into locals before the body is read, so the body may use
                            // them.
                            for (int i = 1; i < c.Count - 1; i++)
                            {
                                locals.Add(c[i].Text);
                            }
                            // A copy is taken, so the definition's parameter list is separate from
                            // locals.
                            Definition def = new Definition(c[0].Text, new List<string>(locals));
                            def.Process = Process(c[c.Count - 1]);
                            Spec.DefinitionDatabase.Add(def.Name, def);
                            break;
                        }
                    case LTSParser.ALPHABET_NODE:
                        {
                            EventCollection events = new EventCollection();
                            for (int i = 1; i < c.Count; i++)
                            {
                                // The first child is the process name, and the rest are its
                                // events.
                                events.Add(Event(c[i]));
                            }
                            DeclaredAlphabets[c[0].Text] = events;
                            break;
                        }
                    case LTSParser.ASSERT_NODE:
                    case LTSParser.LTL_NODE:
                        // The whole text is passed so that an LTL formula can be cut out of it as
                        // written.
                        Assertion(item, c, text);
                        break;
                }
            }
        }

        private void Declare(CommonTree name)
        {
            // Constants, declarations, definitions and global variables share one namespace, and a
            // name already in any of them is rejected.
            if (Constants.ContainsKey(name.Text) || Spec.DeclarationDatabase.ContainsKey(name.Text) || Spec.DefinitionDatabase.ContainsKey(name.Text) || Spec.GlobalVariables.Contains(name.Text))
            {
                throw new ParsingException(name.Text + " is declared twice.", name.Token);
            }
        }

        /// <summary>
        /// var x: {lo..hi} = v; var a[n]: {lo..hi} = [v1, ...]; var a = [v1, ...];
        /// </summary>
        private void Variable(CommonTree item, List<CommonTree> c)
        {
            Declare(c[0]);
            ExpressionValue value = null;
            int size = -1;
            // The parts after the name are read in order, and a later part of the same kind
            // replaces an earlier one.
            foreach (CommonTree part in c.GetRange(1, c.Count - 1))
            {
                switch (part.Type)
                {
                    case LTSParser.PARADEF1_NODE:
                        // The range is stored as low then high: x: {0..3} gives [0, 3].
                        Spec.DataStore.VariableRanges[c[0].Text] = new int[] { IntValue(part.GetChild(0)), IntValue(part.GetChild(1)) };
                        break;
                    case LTSParser.ARRAY_SIZE_NODE:
                        size = IntValue(part.GetChild(0));
                        break;
                    default:
                        // The value is evaluated with no valuation, so an initial value must be
                        // built from constants.
                        value = EvaluatorDenotational.Evaluate(Expr(part), null);
                        break;
                }
            }
            if (size >= 0)
            {
                if (value == null)
                {
                    // An array given a size and no values starts as all zeros: size 3 gives [0, 0,
                    // 0].
                    ExpressionValue[] zeros = new ExpressionValue[size];
                    for (int i = 0; i < size; i++)
                    {
                        zeros[i] = new IntConstant(0);
                    }
                    value = new RecordValue(zeros);
                }
                else if (((RecordValue)value).Associations.Length != size)
                {
                    // The size and the given values must agree: size 3 with [1, 2] is rejected.
                    throw new ParsingException("The array " + c[0].Text + " has " + size + " elements but is given " + ((RecordValue)value).Associations.Length + ".", c[0].Token);
                }
            }
            // A scalar with no initial value starts at 0.
            Spec.SpecValuation.ExtendDestructive(c[0].Text, value ?? new IntConstant(0));
            Spec.GlobalVariables.Add(c[0].Text);
        }

        private int IntValue(ITree tree)
        {
            // No valuation is given, so only constant expressions evaluate, and a result that
            // isn't an integer is rejected.
            IntConstant value = EvaluatorDenotational.Evaluate(Expr((CommonTree)tree), null) as IntConstant;
            if (value == null)
            {
                throw new ParsingException("An integer constant is expected.", ((CommonTree)tree).Token);
            }
            return value.Value;
        }

        private void Assertion(CommonTree item, List<CommonTree> c, string text)
        {
            // The process is read as a reference, so it is recorded in dlist as well.
            DefinitionRef process = Reference(c[0]);
            AssertionBase assertion;
            if (item.Type == LTSParser.LTL_NODE)
            {
                // the formula as written, from its first token to its last
                string ltl = text.Substring(c[1].Token.StartIndex, c[c.Count - 1].Token.StopIndex - c[1].Token.StartIndex + 1);
                LTSAssertionLTL ltlAssertion = new LTSAssertionLTL(process, ltl);
                // The automaton is built for the negated formula, and Options and the formula's
                // first token are passed along.
                ltlAssertion.BA = LTL2BA.FormulaToBA("!(" + ltl + ")", Options, c[1].Token);
                assertion = ltlAssertion;
            }
            else
            {
                // c[1] holds the keyword of the assertion.
                switch (c[1].Text)
                {
                    case "deadlockfree":
                        assertion = new LTSAssertionDeadLock(process, false);
                        break;
                    case "nonterminating":
                        assertion = new LTSAssertionDeadLock(process, true);
                        break;
                    case "reaches":
                        assertion = new LTSAssertionReachability(process, c[2].Text);
                        ReachabilityTokens[c[2].Text] = c[2].Token;
                        break;
                    default:
                        // Any other keyword is read as a refinement against the reference at c[2].
                        // A fourth child with the text <F> picks LTSAssertionRefinementF, any
                        // other text picks LTSAssertionRefinementFD, and no fourth child picks
                        // LTSAssertionRefinement.
                        DefinitionRef spec = Reference(c[2]);
                        if (c.Count == 3)
                        {
                            assertion = new LTSAssertionRefinement(process, spec);
                        }
                        else if (c[3].Text == "<F>")
                        {
                            assertion = new LTSAssertionRefinementF(process, spec);
                        }
                        else
                        {
                            assertion = new LTSAssertionRefinementFD(process, spec);
                        }
                        break;
                }
            }
            // The assertion is placed at the token of the process name, the first child of the
            // reference tree.
            Spec.AddAssertion(assertion, ((CommonTree)c[0].GetChild(0)).Token);
        }

        #endregion

        #region Processes

        private DefinitionRef Reference(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            // The children after the name are the arguments, so a reference without arguments gets
            // an empty array.
            Expression[] args = new Expression[c.Count - 1];
            for (int i = 1; i < c.Count; i++)
            {
                args[i - 1] = Expr(c[i]);
            }
            DefinitionRef reference = new DefinitionRef(c[0].Text, args);
            dlist.Add(reference);
            dtokens.Add(c[0].Token);
            return reference;
        }

        private LTSProcessBase Process(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            // Node types are tried first, and operator nodes known only by their text are caught
            // by the second switch.
            switch (tree.Type)
            {
                case LTSParser.ATOM_NODE:
                    return Reference(tree);
                case LTSParser.EVENT_NODE:
                    return new EventPrefix(Event(c[0]), c.Count > 2 ? Statement(c[2]) : null, Process(c[1]));
                case LTSParser.GUARD_NODE:
                    return new GuardProcess(Expr(c[0]), Process(c[1]));
                case LTSParser.INTERLEAVE_NODE:
                    // Composition's flag is false for interleaving and true for parallel
                    // composition, here and in the text cases below.
                    return new Composition(Indexed(c), false);
                case LTSParser.PARALLEL_NODE:
                    return new Composition(Indexed(c), true);
                case LTSParser.EXTERNAL_CHOICE_NODE:
                    return new ExternalChoice(Indexed(c));
            }
            switch (tree.Text)
            {
                case "|||":
                    // Each child becomes one part of the composition.
                    return new Composition(c.ConvertAll(Process), false);
                case "||":
                    return new Composition(c.ConvertAll(Process), true);
                case "[]":
                    return new ExternalChoice(c.ConvertAll(Process));
            }
            throw new ParsingException("Unexpected process " + tree.Text + ".", tree.Token);
        }

        /// <summary>
        /// x:{0..N-1}; y:{...} @ P: one copy of P for each combination of the values.
        /// </summary>
        private List<LTSProcessBase> Indexed(List<CommonTree> c)
        {
            // The ranges are read with the outer locals, before the index names are added.
            List<ParallelDefinition> defs = c.GetRange(1, c.Count - 1).ConvertAll(ParalDef);
            List<string> outer = locals;
            locals = new List<string>(outer);
            // The body sees the index names as locals, so Expr accepts them while the body is
            // read. They stay variables until ClearConstant fills them in below.
            locals.AddRange(defs.ConvertAll(d => d.Parameter));
            LTSProcessBase body = Process(c[0]);
            // Restoring the outer list keeps the index names out of the rest of the enclosing
            // term.
            locals = outer;

            // The product starts from one empty mapping, so with no index parts the result is a
            // single term.
            List<Dictionary<string, Expression>> mappings = new List<Dictionary<string, Expression>> { new Dictionary<string, Expression>() };
            for (int i = 0; i < defs.Count; i++)
            {
                if (defs[i].HasVaraible)
                {
                    throw new ParsingException("The range of " + defs[i].Parameter + " must be constant.", c[i + 1].Token);
                }
                List<Dictionary<string, Expression>> extended = new List<Dictionary<string, Expression>>();
                foreach (Dictionary<string, Expression> mapping in mappings)
                {
                    // Each mapping is extended by every value of this index: x:{0..1}; y:{0..2}
                    // gives 2 mappings, then 2 × 3 = 6. An empty domain leaves no mappings and so
                    // no terms.
                    foreach (int value in defs[i].ClearConstant(mapping).DomainValues)
                    {
                        Dictionary<string, Expression> m = new Dictionary<string, Expression>(mapping);
                        m[defs[i].Parameter] = new IntConstant(value);
                        extended.Add(m);
                    }
                }
                mappings = extended;
            }
            // Each mapping gives one term, made by ClearConstant on the body.
            return mappings.ConvertAll(m => body.ClearConstant(m));
        }

        /// <summary>
        /// x:{lo..hi} (every value from lo to hi) or x:{e1, e2, ...}.
        /// </summary>
        private ParallelDefinition ParalDef(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            ParallelDefinition def = new ParallelDefinition(c[0].Text);
            if (tree.Type == LTSParser.PARADEF1_NODE)
            {
                // Both bounds are inclusive: {0..2} gives 0, 1 and 2, and a low above the high
                // gives an empty domain.
                for (int v = IntValue(c[1]); v <= IntValue(c[2]); v++)
                {
                    def.Domain.Add(new IntConstant(v));
                }
            }
            else
            {
                // Listed values are kept as expressions and are not evaluated here.
                def.Domain.AddRange(c.GetRange(1, c.Count - 1).ConvertAll(Expr));
            }
            return def;
        }

        private Event Event(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            if (c.Count == 1)
            {
                // A single child is a plain event name.
                return new Event(c[0].Text);
            }
            // Further children are the event's argument expressions.
            Event evt = new Event(c[0].Text, c.GetRange(1, c.Count - 1).ConvertAll(Expr).ToArray());
            return evt.ClearConstant(new Dictionary<string, Expression>());
        }

        #endregion

        #region Link labels

        /// <summary>
        /// The labels of a link of a graph process with the given parameters: select first, as its
        /// variables may appear in the others.
        /// </summary>
        public Transition Link(State from, State to, List<string> parameters, string select, string evt, string guard, string program)
        {
            // Locals start from the graph's parameters, replacing whatever earlier reading left.
            locals = new List<string>(parameters);
            // CurrentLabel is set before each label is parsed, so during that parse it names that
            // label.
            CurrentLabel = "Select";
            // Selects are read first, and their variables are added to locals so the event, guard
            // and program may use them.
            List<ParallelDefinition> selects = Children(Parser(select).select().Tree).ConvertAll(ParalDef);
            locals.AddRange(selects.ConvertAll(s => s.Parameter));

            CurrentLabel = "Event";
            CommonTree eventTree = Parser(evt).eventLabel().Tree;
            if (eventTree == null)
            {
                // An empty event label is rejected.
                throw new ParsingException("The link has no event.", 1, 0, evt);
            }
            Event e = Event(eventTree);
            CurrentLabel = "Guard";
            CommonTree guardTree = Parser(guard).guard().Tree;
            // An empty guard becomes null, which Holds treats as true.
            Expression g = guardTree == null ? null : Expr(guardTree);
            CurrentLabel = "Program";
            CommonTree programTree = Parser(program).program().Tree;
            // An empty program becomes null, for which Update returns the valuation it was given.
            return new Transition(from, to, selects, e, g, programTree.ChildCount == 0 ? null : Statements(Children(programTree)));
        }

        #endregion

        #region Statements and expressions

        private Expression Statements(List<CommonTree> statements)
        {
            Expression result = null;
            // The chain is built from the end: [s1, s2, s3] gives Sequence(s1, Sequence(s2, s3)),
            // and a single statement is returned alone.
            for (int i = statements.Count - 1; i >= 0; i--)
            {
                result = result == null ? Statement(statements[i]) : new Sequence(Statement(statements[i]), result);
            }
            // No statements give the constant true.
            return result ?? new BoolConstant(true);
        }

        private Expression Statement(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            switch (tree.Type)
            {
                case LTSParser.BLOCK_NODE:
                    return Statements(c);
                case LTSParser.ASSIGNMENT_NODE:
                    {
                        CommonTree name = (CommonTree)c[0].GetChild(0);
                        // The target must be a global variable, so parameters, select variables
                        // and index variables can't be assigned.
                        if (c[0].Type != LTSParser.VAR_NODE || !Spec.GlobalVariables.Contains(name.Text))
                        {
                            // The error points at the variable name when the target is a variable,
                            // and at the target node otherwise.
                            throw new ParsingException("Only a global variable can be assigned: " + c[0].ToStringTree() + ".", c[0].Type == LTSParser.VAR_NODE ? name.Token : c[0].Token);
                        }
                        // A second child of the target is an index: a[i] = e sets one element of
                        // the array.
                        if (c[0].ChildCount == 2)
                        {
                            return new PropertyAssignment(new Variable(name.Text), Expr((CommonTree)c[0].GetChild(1)), Expr(c[1]));
                        }
                        return new Assignment(name.Text, Expr(c[1]));
                    }
            }
            switch (tree.Text)
            {
                case "if":
                    // Three children mean an else branch.
                    return c.Count > 2 ? new If(Expr(c[0]), Statement(c[1]), Statement(c[2])) : new If(Expr(c[0]), Statement(c[1]));
                case "while":
                    return new While(Expr(c[0]), Statement(c[1]));
            }
            // Anything else is an expression used as a statement.
            return Expr(tree);
        }

        private Expression Expr(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            switch (tree.Type)
            {
                case LTSParser.INT:
                    return new IntConstant(int.Parse(tree.Text));
                case LTSParser.VAR_NODE:
                    {
                        string name = c[0].Text;
                        Expression value;
                        // Constants are checked first and only for a plain name, so a constant
                        // needs no declaration, while an indexed name is never replaced.
                        if (c.Count == 1 && Constants.TryGetValue(name, out value))
                        {
                            return value;
                        }
                        // Any other name must be a local or a global variable.
                        if (!locals.Contains(name) && !Spec.GlobalVariables.Contains(name))
                        {
                            throw new ParsingException("Variable " + name + " is not declared.", c[0].Token);
                        }
                        if (c.Count == 2)
                        {
                            // Indexing is the "." application of the variable to the index.
                            return new PrimitiveApplication(".", new Variable(name), Expr(c[1]));
                        }
                        return new Variable(name);
                    }
                case LTSParser.UNARY_NODE:
                    return new PrimitiveApplication("~", Expr(c[0]));
                case LTSParser.RECORD_NODE:
                    return new Record(c.ConvertAll(Expr).ToArray());
                case LTSParser.ASSIGNMENT_NODE:
                    // An assignment met inside an expression is read as a statement.
                    return Statement(tree);
            }
            switch (tree.Text)
            {
                case "true":
                    return new BoolConstant(true);
                case "false":
                    return new BoolConstant(false);
                case "!":
                    return new PrimitiveApplication("!", Expr(c[0]));
                case "%":
                    // the models index rings with (x-1)%N, so the remainder is taken non-negative
                    return new PrimitiveApplication("non_negative_mode", Expr(c[0]), Expr(c[1]));
                case "||": case "&&": case "==": case "!=": case "<": case ">": case "<=": case ">=":
                case "+": case "-": case "*": case "/":
                    return new PrimitiveApplication(tree.Text, Expr(c[0]), Expr(c[1]));
            }
            // Any other node is rejected at its token.
            throw new ParsingException("Unexpected expression " + tree.Text + ".", tree.Token);
        }

        #endregion
    }
}
