/*
 * Builds a Specification by walking the tree of top-level items and dispatching each item on its
 * node type. Names must be declared before they are used: Declare rejects a name already known,
 * and Expr rejects a variable that is neither global nor currently in scope. Constants are put in
 * place of their names as expressions are built. The list of locals is reset for each item and
 * widened, then restored, around the subtrees where parameters, index variables or channel inputs
 * are bound. Every process reference is appended to RTSTreeWalker's shared dlist and dtokens,
 * together with its token.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.BA;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Ultility;
using OBLAVIK.PCSP.LTS;
using OBLAVIK.PRTS.Assertions;
using OBLAVIK.RTS.Assertions;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.PRTS.LTS
{
    /// <summary>
    /// Walks the tree that PRTSParser (PRTS.g) builds and fills the Specification: constants and
    /// conditions (#define), variables and their ranges, channels, process definitions made of
    /// OBLAVIK.RTS's real-time processes and the module's own, alphabets and assertions. Constants
    /// are substituted as they are read; the process references are queued in RTSTreeWalker's
    /// lists and linked to their definitions by the Specification once the model is read.
    /// </summary>
    public sealed class PRTSTreeWalker
    {
        /// <summary>
        /// Spec is the target that every declaration, definition and assertion is written into.
        /// </summary>
        private readonly Specification Spec;
        /// <summary>
        /// Options is passed through to LTL2BA when a formula is turned into an automaton.
        /// </summary>
        private readonly string Options;
        /// <summary>
        /// Text is the model's source text. An LTL formula is cut out of it by token positions.
        /// </summary>
        private readonly string Text;
        /// <summary>
        /// Constants holds the #define constants, which Expr puts in place of their names.
        /// </summary>
        private readonly Dictionary<string, Expression> Constants = new Dictionary<string, Expression>();
        /// <summary>
        /// GlobalVariables holds the names declared with var. Declare, Expr, Assign and ChannelIn
        /// consult it.
        /// </summary>
        private readonly List<string> GlobalVariables = new List<string>();

        /// <summary>
        /// The ranges of the variables, var x : {lo..hi}, which the programs must keep.
        /// </summary>
        private Dictionary<string, int[]> VariableRanges
        {
            // This is the dictionary held by RTSDataStore.DataManager, so the ranges are stored
            // there and not in the walker.
            get { return RTSDataStore.DataManager.VariableRanges; }
        }
        /// <summary>
        /// Alphabets and Tokens share one key, the process name, so each alphabet's token can be
        /// found for error positions.
        /// </summary>
        public readonly Dictionary<string, EventCollection> Alphabets = new Dictionary<string, EventCollection>();
        public readonly Dictionary<string, IToken> Tokens = new Dictionary<string, IToken>();

        /// <summary>
        /// The conditions that the reachability assertions name, with their tokens.
        /// </summary>
        public readonly Dictionary<string, IToken> Conditions = new Dictionary<string, IToken>();

        /// <summary>
        /// The names that stand for values in the part being read: parameters, index variables and
        /// the names a channel input binds.
        /// </summary>
        private List<string> locals = new List<string>();

        public PRTSTreeWalker(Specification spec, string options, string text)
        {
            Spec = spec;
            Options = options;
            Text = text;
        }

        private static List<CommonTree> Children(ITree tree)
        {
            List<CommonTree> children = new List<CommonTree>();
            // A null tree yields an empty list, so callers need not test for null. Each child is
            // cast to CommonTree.
            for (int i = 0; tree != null && i < tree.ChildCount; i++)
            {
                children.Add((CommonTree)tree.GetChild(i));
            }
            return children;
        }

        public void Walk(CommonTree tree)
        {
            // An ANTLR nil root holds several top-level items as its children. A non-nil tree is a
            // single item, and a null tree yields nothing.
            List<CommonTree> items = tree == null ? new List<CommonTree>() : (tree.IsNil ? Children(tree) : new List<CommonTree> { tree });
            foreach (CommonTree item in items)
            {
                List<CommonTree> c = Children(item);
                // Each item starts with no local names, so the parameters of one definition are
                // not visible in the next.
                locals = new List<string>();
                switch (item.Type)
                {
                    case PRTSParser.DEFINE_CONSTANT_NODE:
                        {
                            Declare(c[0]);
                            // When the node has a third child, the integer is negated: the
                            // children (N, 5, x) give -5. Any boolean text other than "true" gives
                            // false.
                            Expression value = c[1].Type == PRTSParser.INT ? (Expression)new IntConstant((c.Count > 2 ? -1 : 1) * int.Parse(c[1].Text)) : new BoolConstant(c[1].Text == "true");
                            Constants[c[0].Text] = value;
                            // The value is kept in both places: in Constants for substitution
                            // while the model is read, and in the specification's declarations.
                            Spec.DeclarationDatabase[c[0].Text] = value;
                            break;
                        }
                    case PRTSParser.DEFINE_NODE:
                        Declare(c[0]);
                        // A #define with an expression is stored unevaluated and is not added to
                        // Constants, so Expr does not put it in place of its name.
                        Spec.DeclarationDatabase[c[0].Text] = Expr(c[1]);
                        break;
                    case PRTSParser.LET_NODE:
                    case PRTSParser.LET_ARRAY_NODE:
                        Variable(c);
                        break;
                    case PRTSParser.LET_OBJECT_NODE:
                        LibraryVariable(c);
                        break;
                    case PRTSParser.CHANNEL_NODE:
                        {
                            Declare(c[0]);
                            ChannelQueue queue = new ChannelQueue(IntValue(c[1]));
                            Spec.ChannelDatabase.Add(c[0].Text, queue);
                            // Only a channel with a buffer size above zero gets a queue in the
                            // valuation; a size-0 channel is recorded only in ChannelDatabase.
                            if (queue.Size > 0)
                            {
                                Spec.SpecValuation.Channels.Add(c[0].Text, queue);
                            }
                            break;
                        }
                    case PRTSParser.DEFINITION_NODE:
                        {
                            Declare(c[0]);
                            // Every child between the name and the last child (the body) is a
                            // parameter. Each is added to locals so the body may use it.
                            for (int i = 1; i < c.Count - 1; i++)
                            {
                                locals.Add(c[i].Text);
                            }
                            // The definition is placed in the database before its body is read,
                            // and the body is attached afterwards.
                            Definition def = new Definition(c[0].Text, locals.ToArray(), null);
                            Spec.DefinitionDatabase.Add(def.Name, def);
                            def.Process = Process(c[c.Count - 1]);
                            break;
                        }
                    case PRTSParser.ALPHABET_NODE:
                        {
                            EventCollection events = new EventCollection();
                            for (int i = 1; i < c.Count; i++)
                            {
                                events.Add(Event(c[i]));
                            }
                            // A second alphabet for the same process replaces the first.
                            Alphabets[c[0].Text] = events;
                            Tokens[c[0].Text] = c[0].Token;
                            break;
                        }
                    case PRTSParser.IMPORT_NODE:
                        Spec.Import(c[0].Token);
                        break;
                    case PRTSParser.ASSERT_NODE:
                    case PRTSParser.LTL_NODE:
                        Assertion(item, c);
                        break;
                }
            }
        }

        private void Declare(CommonTree name)
        {
            // Five name spaces are checked: constants, declarations, definitions, global variables
            // and channels. Alphabet names are not checked.
            if (Constants.ContainsKey(name.Text) || Spec.DeclarationDatabase.ContainsKey(name.Text) || Spec.DefinitionDatabase.ContainsKey(name.Text) || GlobalVariables.Contains(name.Text) || Spec.ChannelDatabase.ContainsKey(name.Text))
            {
                throw new ParsingException(name.Text + " is declared twice.", name.Token);
            }
        }

        /// <summary>
        /// var x = v; var x : {lo..hi} = v; var a[n] = [v1, ...]; var a[n][m];
        /// </summary>
        private void Variable(List<CommonTree> c)
        {
            // The children after the name may appear in any order. Each is a range, an array size
            // or an initial value.
            Declare(c[0]);
            ExpressionValue value = null;
            List<int> sizes = new List<int>();
            foreach (CommonTree part in c.GetRange(1, c.Count - 1))
            {
                switch (part.Type)
                {
                    case PRTSParser.RANGE_NODE:
                        // The range is stored as {lo, hi}, and both bounds must evaluate to
                        // integers.
                        VariableRanges[c[0].Text] = new int[] { IntValue(part.GetChild(0)), IntValue(part.GetChild(1)) };
                        break;
                    case PRTSParser.ARRAY_SIZE_NODE:
                        sizes = Children(part).ConvertAll(IntValue);
                        break;
                    default:
                        // The initial value is evaluated now with no environment, so it can only
                        // use constants.
                        value = EvaluatorDenotational.Evaluate(Expr(part), null);
                        break;
                }
            }
            // An array's initial value must be a single row with exactly sizes[0] entries. For
            // example, var a[3] = [1, 2] fails with "given 2 values, not 3", and a two-dimensional
            // array with a value fails with "not 2x3".
            if (sizes.Count > 0)
            {
                if (value == null)
                {
                    // An array declared without a value is filled with zeros of its shape.
                    value = Zeros(sizes, 0);
                }
                else if (sizes.Count > 1 || ((RecordValue)value).Associations.Length != sizes[0])
                {
                    throw new ParsingException("The array " + c[0].Text + " is given " + ((RecordValue)value).Associations.Length + " values, not " + string.Join("x", sizes) + ".", c[0].Token);
                }
            }
            GlobalVariables.Add(c[0].Text);
            // A scalar without a value starts at its range's lower bound, or at 0 if it has no
            // range. For example, var x : {3..5}; starts at 3.
            Spec.SpecValuation.ExtendDestructive(c[0].Text, value ?? new IntConstant(VariableRanges.ContainsKey(c[0].Text) ? VariableRanges[c[0].Text][0] : 0));
        }

        /// <summary>
        /// var&lt;T&gt; x; or var&lt;T&gt; x = new T(args); of an imported library's type T.
        /// </summary>
        private void LibraryVariable(List<CommonTree> c)
        {
            Declare(c[0]);
            // Child 1 is the type token; every later child is an argument that must evaluate to an
            // integer.
            ExpressionValue value = Spec.NewLibraryValue(c[1].Token, c.GetRange(2, c.Count - 2).ConvertAll(a => (object)IntValue(a)).ToArray());
            GlobalVariables.Add(c[0].Text);
            Spec.SpecValuation.ExtendDestructive(c[0].Text, value);
        }

        private static ExpressionValue Zeros(List<int> sizes, int dimension)
        {
            // Each level of recursion builds one dimension. For example, sizes [2, 3] give a
            // record of 2 records, each holding three zeros.
            if (dimension == sizes.Count)
            {
                return new IntConstant(0);
            }
            ExpressionValue[] values = new ExpressionValue[sizes[dimension]];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = Zeros(sizes, dimension + 1);
            }
            return new RecordValue(values);
        }

        private int IntValue(CommonTree tree)
        {
            // A boolean or any non-integer result fails with "An integer constant is expected."
            IntConstant value = EvaluatorDenotational.Evaluate(Expr(tree), null) as IntConstant;
            if (value == null)
            {
                throw new ParsingException("An integer constant is expected.", tree.Token);
            }
            return value.Value;
        }

        private int IntValue(ITree tree)
        {
            // ITree children, such as those from GetChild, are cast and passed to the CommonTree
            // overload.
            return IntValue((CommonTree)tree);
        }

        #region Assertions

        private static QueryConstraintType Quantity(List<CommonTree> c)
        {
            // No quantity node means the assertion has no probability. pmax and pmin pick their
            // own types, and any other quantity word gives PROB.
            CommonTree quantity = c.Find(t => t.Type == PRTSParser.QUANTITY_NODE);
            if (quantity == null)
            {
                return QueryConstraintType.NONE;
            }
            switch (quantity.GetChild(0).Text)
            {
                case "pmax": return QueryConstraintType.PMAX;
                case "pmin": return QueryConstraintType.PMIN;
                default: return QueryConstraintType.PROB;
            }
        }

        /// <summary>
        /// Whether the automaton accepts by not getting stuck (every state accepting): the
        /// property it stands for is a safety property.
        /// </summary>
        private static bool IsSafety(BuchiAutomata ba)
        {
            // A single non-final state is enough to make the automaton not a safety automaton.
            foreach (OBLAVIK.Common.Classes.BA.State state in ba.States)
            {
                if (!state.isFinal)
                {
                    return false;
                }
            }
            return true;
        }

        private void Assertion(CommonTree item, List<CommonTree> c)
        {
            // The first child is always the process the assertion is about.
            DefinitionRef process = Reference(c[0]);
            QueryConstraintType quantity = Quantity(c);
            AssertionBase assertion;
            if (item.Type == PRTSParser.LTL_NODE)
            {
                // The formula nodes are every child except the process and the quantity node.
                List<CommonTree> formula = c.FindAll(t => t.Type != PRTSParser.QUANTITY_NODE && t != c[0]);
                IToken first = formula[0].Token;
                // The formula is taken verbatim from the source, from the first token's start to
                // the last token's stop. For example, start 10 and stop 24 give 15 characters.
                string ltl = Text.Substring(first.StartIndex, formula[formula.Count - 1].Token.StopIndex - first.StartIndex + 1);
                PRTSAssertionLTL ltlAssertion = new PRTSAssertionLTL(process, ltl, quantity);
                // By default the automaton is built for the negated formula.
                ltlAssertion.BA = LTL2BA.FormulaToBA("!(" + ltl + ")", Options, first);
                if (quantity != QueryConstraintType.NONE)
                {
                    // With a probability, the formula itself is turned into an automaton first. If
                    // every one of its states is final, it is marked safety and replaces the
                    // negated automaton.
                    BuchiAutomata positive = LTL2BA.FormulaToBA(ltl, Options, first);
                    if (IsSafety(positive))
                    {
                        ltlAssertion.IsSafety = true;
                        ltlAssertion.BA = positive;
                    }
                    else
                    {
                        // Otherwise the assertion records whether the negated formula's automaton
                        // has a state that is not final.
                        ltlAssertion.IsNegateLiveness = !IsSafety(ltlAssertion.BA);
                    }
                }
                assertion = ltlAssertion;
            }
            else
            {
                // The second child's text picks the kind of assertion. Any text not listed is
                // treated as a refinement against the specification in c[2].
                switch (c[1].Text)
                {
                    case "deadlockfree":
                    case "nonterminating":
                        // One class serves both assertions; the flag is true only for
                        // nonterminating.
                        assertion = new PRTSAssertionDeadLock(process, quantity, c[1].Text == "nonterminating");
                        break;
                    case "divergencefree":
                        // An extra child after the keyword chooses the timed divergence check.
                        assertion = c.Count > 2 ? (AssertionBase)new RTSAssertionDivergenceTime(process) : new RTSAssertionDivergence(process);
                        break;
                    case "reaches":
                        assertion = new PRTSAssertionReachability(process, c[2].Text, quantity);
                        // The condition's name is recorded with its token.
                        Conditions[c[2].Text] = c[2].Token;
                        break;
                    default:
                        {
                            DefinitionRef spec = Reference(c[2]);
                            // The mode is the last child's text. There is none when the last child
                            // is the quantity or when there are exactly three children (process,
                            // operator, specification). For example, the children (P, op, Q,
                            // "<F>") give "<F>".
                            string mode = c[c.Count - 1].Type == PRTSParser.QUANTITY_NODE || c.Count == 3 ? null : c[c.Count - 1].Text;
                            if (quantity != QueryConstraintType.NONE)
                            {
                                if (mode != null)
                                {
                                    // A refinement with a probability cannot take a mode.
                                    throw new ParsingException("A refinement with probability compares traces: " + mode + " can not be used with it.", c[c.Count - 1].Token);
                                }
                                assertion = new OBLAVIK.Common.Classes.SemanticModels.MDP.Assertion.AssertionRefinement(process, spec, quantity);
                            }
                            else if (mode == "<F>")
                            {
                                assertion = new AssertionRefinementF(process, spec);
                            }
                            else if (mode == "<FD>")
                            {
                                assertion = new RTSAssertionRefinementFD(process, spec);
                            }
                            else if (mode == "<T>")
                            {
                                assertion = new RTSAssertionRefinementTime(process, spec);
                            }
                            else
                            {
                                // Without a mode, a refinement becomes RTSAssertionRefinement.
                                assertion = new RTSAssertionRefinement(process, spec);
                            }
                            break;
                        }
                }
            }
            // The position reported is the token of the process name inside the first child.
            Spec.AddAssertion(assertion, ((CommonTree)c[0].GetChild(0)).Token);
        }

        #endregion

        #region Processes

        private DefinitionRef Reference(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            // The first child is the definition's name and every later child is an argument. For
            // example, P(1, N) gives two argument expressions.
            Expression[] args = new Expression[c.Count - 1];
            for (int i = 1; i < c.Count; i++)
            {
                args[i - 1] = Expr(c[i]);
            }
            DefinitionRef reference = new DefinitionRef(c[0].Text, args);
            // The reference and its token are appended to RTSTreeWalker's dlist and dtokens at the
            // same time, so the two lists stay index-aligned.
            RTSTreeWalker.dlist.Add(reference);
            RTSTreeWalker.dtokens.Add(c[0].Token);
            return reference;
        }

        /// <summary>
        /// The process the tree describes, with the given names bound in it (a channel input's).
        /// </summary>
        private RTSProcess Process(CommonTree tree, List<string> bound)
        {
            // A copy of locals is widened for the subtree. The finally block restores the outer
            // list even when a ParsingException escapes, so the bindings are visible only inside
            // this subtree.
            List<string> outer = locals;
            locals = new List<string>(outer);
            locals.AddRange(bound);
            try
            {
                return Process(tree);
            }
            finally
            {
                locals = outer;
            }
        }

        private RTSProcess Process(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            switch (tree.Type)
            {
                case PRTSParser.ATOM_NODE:
                    return Reference(tree);
                case PRTSParser.WAIT_NODE:
                    return new WaitProcess(IntExpr(c[0]), 0);
                case PRTSParser.ATOMIC_NODE:
                    return new AtomicProcess(Process(c[0]));
                case PRTSParser.EVENT_NODE:
                    {
                        Event evt = Event(c[0]);
                        // A fourth child is a statement block, which turns the prefix into a data
                        // operation that also carries the names currently in scope.
                        if (c.Count > 3)
                        {
                            return new DataOperationPrefix(evt, Statement(c[3]), Process(c[1]), locals.ToArray(), null);
                        }
                        // The arrow text "->>" sets the last flag; any other arrow clears it.
                        return new EventPrefix(evt, Process(c[1]), c[2].Text == "->>");
                    }
                case PRTSParser.DATA_OPERATION_NODE:
                    // A statement block without an event runs as a tau step.
                    return new DataOperationPrefix(new Event(Common.Classes.Ultility.Ultility.TAU), Statement(c[0]), Process(c[1]), locals.ToArray(), null);
                case PRTSParser.CHANNEL_OUT_NODE:
                    Channel(c[0]);
                    // Children: channel name, continuation, arrow, then the output expressions
                    // from the fourth child on.
                    return new ChannelOutput(c[0].Text, null, c.GetRange(3, c.Count - 3).ConvertAll(Expr).ToArray(), Process(c[1]), c[2].Text == "->>");
                case PRTSParser.CHANNEL_IN_NODE:
                    return ChannelIn(c);
                case PRTSParser.GUARD_NODE:
                    return new GuardProcess(Process(c[1]), Condition(c[0]));
                case PRTSParser.IF_PROCESS_NODE:
                    return If(c);
                case PRTSParser.CASE_NODE:
                    return Case(c, 0);
                case PRTSParser.PCASE_NODE:
                    return PCase(c);
                case PRTSParser.SEQUENCE_NODE:
                    return new OBLAVIK.RTS.LTS.Sequence(Process(c[0]), Process(c[1]));
                case PRTSParser.TIMEOUT_NODE:
                    // Each time bound is read through IntExpr, which checks that it is an integer
                    // expression.
                    return new TimeoutProcess(Process(c[0]), Process(c[1]), IntExpr(c[2]), 0);
                case PRTSParser.INTERRUPT_NODE:
                    // An interrupt's time bound is optional and is null when there is no third
                    // child.
                    return new InterruptProcess(Process(c[0]), Process(c[1]), c.Count > 2 ? IntExpr(c[2]) : null, 0);
                case PRTSParser.WITHIN_NODE:
                    return new WithinProcess(Process(c[0]), IntExpr(c[1]), 0);
                case PRTSParser.DEADLINE_NODE:
                    return new DeadlineProcess(Process(c[0]), IntExpr(c[1]), 0);
                case PRTSParser.WAITUNTIL_NODE:
                    return new WaituntilProcess(Process(c[0]), IntExpr(c[1]), 0);
                case PRTSParser.HIDING_NODE:
                    return new Hiding(Process(c[0]), new EventCollection(c.GetRange(1, c.Count - 1).ConvertAll(Event)));
                case PRTSParser.INTERLEAVE_NODE:
                    return new IndexInterleave(Indexed(c));
                case PRTSParser.PARALLEL_NODE:
                    return new IndexParallel(Indexed(c));
                case PRTSParser.EXTERNAL_CHOICE_NODE:
                    return new IndexChoice(Indexed(c));
                case PRTSParser.INTERNAL_CHOICE_NODE:
                    return new IndexInternalChoice(Indexed(c));
                case PRTSParser.INTERLEAVE_ABSTRACT_NODE:
                    // The count must evaluate to an integer constant when the model is read.
                    return new IndexInterleaveAbstract(Process(c[0]), IntValue(c[1]));
            }
            // Nodes not matched by type are matched by token text. The operator forms combine all
            // their children.
            switch (tree.Text)
            {
                case "Skip":
                    return new Skip();
                case "Stop":
                    return new Stop();
                case "|||":
                    return new IndexInterleave(c.ConvertAll(t => (ProcessBase)Process(t)));
                case "||":
                    return new IndexParallel(c.ConvertAll(t => (ProcessBase)Process(t)));
                case "[]":
                    return new IndexChoice(c.ConvertAll(t => (ProcessBase)Process(t)));
                case "<>":
                    return new IndexInternalChoice(c.ConvertAll(t => (ProcessBase)Process(t)));
            }
            throw new ParsingException("Unexpected process " + tree.Text + ".", tree.Token);
        }

        private void Channel(CommonTree name)
        {
            if (!Spec.ChannelDatabase.ContainsKey(name.Text))
            {
                throw new ParsingException("Channel " + name.Text + " is not declared.", name.Token);
            }
        }

        /// <summary>
        /// c?[g]p1.p2 -> P: a pattern that names a global variable assigns it, one that names a
        /// parameter (or a name bound before) must match its value, any other name is bound in g
        /// and P.
        /// </summary>
        private RTSProcess ChannelIn(List<CommonTree> c)
        {
            // Children: channel name, continuation, arrow, a guard holder (with no children when
            // there is no guard), then the patterns.
            Channel(c[0]);
            List<string> bound = new List<string>();
            List<Expression> patterns = new List<Expression>();
            foreach (CommonTree pattern in c.GetRange(4, c.Count - 4))
            {
                // Only a plain variable with no index can bind a name; an indexed pattern such as
                // a[i] is read as an expression.
                string name = pattern.Type == PRTSParser.VAR_NODE && pattern.ChildCount == 1 ? pattern.GetChild(0).Text : null;
                // For example, in c?x.N with x unknown and N a constant, x is bound and N is
                // replaced by its value.
                if (name != null && !Constants.ContainsKey(name) && !GlobalVariables.Contains(name) && !locals.Contains(name))
                {
                    bound.Add(name);
                    patterns.Add(new Variable(name));
                }
                else
                {
                    patterns.Add(Expr(pattern));
                }
            }
            List<string> outer = locals;
            // The guard may refer to the names the input binds, so they are in scope while it is
            // read and removed again afterwards.
            locals = new List<string>(outer);
            locals.AddRange(bound);
            Expression guard;
            try
            {
                guard = c[3].ChildCount == 0 ? null : Condition((CommonTree)c[3].GetChild(0));
            }
            finally
            {
                locals = outer;
            }
            // The continuation is read through the overload that binds the same names.
            return new ChannelInput(c[0].Text, guard, patterns.ToArray(), Process(c[1], bound), c[2].Text == "->>");
        }

        /// <summary>
        /// if (c) {P} else {Q}: a tau step to the branch that the condition chooses (without else,
        /// Skip); ifa: the branch that the condition chooses takes its first step directly; ifb:
        /// waits until the condition holds.
        /// </summary>
        private RTSProcess If(List<CommonTree> c)
        {
            // Children: the keyword (if, ifa or ifb), the condition, the then branch and an
            // optional else branch.
            Expression condition = Condition(c[1]);
            RTSProcess then = Process(c[2]);
            RTSProcess otherwise = c.Count > 3 ? Process(c[3]) : null;
            switch (c[0].Text)
            {
                case "ifa":
                    // ifa is an external choice between the then branch guarded by the condition
                    // and the else branch (or Skip) guarded by its negation.
                    return new IndexChoice(new List<ProcessBase> {
                        new GuardProcess(then, condition),
                        new GuardProcess(otherwise ?? new Skip(), new PrimitiveApplication("!", condition)) });
                case "ifb":
                    if (otherwise != null)
                    {
                        throw new ParsingException("ifb waits for its condition and has no else branch.", c[0].Token);
                    }
                    return new ConditionalChoiceBlocking(then, condition);
                default:
                    // A plain if, or any keyword other than ifa and ifb.
                    return new ConditionalChoice(then, otherwise ?? new Skip(), condition, null);
            }
        }

        /// <summary>
        /// case { c1 : P1 c2 : P2 default : Q }: the first branch whose condition holds (Skip when
        /// none does and there is no default), as nested conditional choices.
        /// </summary>
        private RTSProcess Case(List<CommonTree> c, int i)
        {
            // Recursion stops at the end of the list, giving Skip, or at the first non-condition
            // child, which is the default. For example, c1 : P, c2 : Q, default : R gives
            // ConditionalChoice(P, ConditionalChoice(Q, R, c2), c1).
            if (i == c.Count || c[i].Type != PRTSParser.CASE_CONDITION_NODE)
            {
                return i == c.Count ? new Skip() : Process(c[i]);
            }
            return new ConditionalChoice(Process((CommonTree)c[i].GetChild(1)), Case(c, i + 1), Condition((CommonTree)c[i].GetChild(0)), null);
        }

        /// <summary>
        /// pcase: probabilities written as decimals ([0.25]), the default branch taking the rest;
        /// or integer weights without a default ([2] : P [1] : Q), each over their sum.
        /// </summary>
        private RTSProcess PCase(List<CommonTree> c)
        {
            List<RTSProcess> processes = new List<RTSProcess>();
            List<double> probabilities = new List<double>();
            bool weights = true;
            CommonTree defaultBranch = null;
            foreach (CommonTree branch in c)
            {
                // A branch with a single child (its process) is the default branch.
                if (branch.ChildCount == 1)
                {
                    defaultBranch = branch;
                    continue;
                }
                // Child 1 is the integer part and child 2, if present, the fraction. For example,
                // the texts "0" and "25" give "0.25".
                string number = branch.GetChild(1).Text + (branch.ChildCount > 2 ? "." + branch.GetChild(2).Text : "");
                // weights stays true only if no branch has a fraction.
                weights = weights && branch.ChildCount == 2;
                probabilities.Add(double.Parse(number, CultureInfo.InvariantCulture));
                processes.Add(Process((CommonTree)branch.GetChild(0)));
            }
            double sum = 0;
            probabilities.ForEach(p => sum += p);
            if (weights && defaultBranch == null)
            {
                // Integer weights are divided by their sum. For example, [2] : P [1] : Q gives 2/3
                // and 1/3.
                probabilities = probabilities.ConvertAll(p => p / sum);
            }
            else if (sum > 1 + 1e-9)
            {
                throw new ParsingException("The probabilities of the pcase add up to " + sum + ", more than 1.", ((CommonTree)c[0].GetChild(1)).Token);
            }
            else if (defaultBranch != null)
            {
                processes.Add(Process((CommonTree)defaultBranch.GetChild(0)));
                // The default gets whatever is left. For example, [0.25] : P [0.5] : Q default : R
                // gives R 0.25, and if nothing is left it gets 0 (clamped at 0), which MoveOneStep
                // later skips.
                probabilities.Add(Math.Max(0, 1 - sum));
            }
            return new PCase(processes.ToArray(), probabilities.ToArray());
        }

        /// <summary>
        /// x:{0..N-1}; y:{...} @ P: one copy of P for each combination of the values.
        /// </summary>
        private List<ProcessBase> Indexed(List<CommonTree> c)
        {
            // Child 0 is the body; every later child is an index definition.
            List<ParallelDefinition> defs = c.GetRange(1, c.Count - 1).ConvertAll(ParalDef);
            // The body is read once, with every index name bound, and is copied for each
            // combination of values afterwards.
            RTSProcess body = Process(c[0], defs.ConvertAll(d => d.Parameter));
            List<Dictionary<string, Expression>> mappings = new List<Dictionary<string, Expression>> { new Dictionary<string, Expression>() };
            for (int i = 0; i < defs.Count; i++)
            {
                // A range that uses a variable throws at this point, before any values are
                // expanded.
                if (defs[i].HasVaraible)
                {
                    throw new ParsingException("The range of " + defs[i].Parameter + " must be constant.", c[i + 1].Token);
                }
                List<Dictionary<string, Expression>> extended = new List<Dictionary<string, Expression>>();
                foreach (Dictionary<string, Expression> mapping in mappings)
                {
                    // Each mapping so far is extended by every value of the next index, so the
                    // result is the Cartesian product. For example, x:{0..1}; y:{0..2} gives 6
                    // mappings.
                    foreach (int value in defs[i].ClearConstant(mapping).DomainValues)
                    {
                        Dictionary<string, Expression> m = new Dictionary<string, Expression>(mapping);
                        m[defs[i].Parameter] = new IntConstant(value);
                        extended.Add(m);
                    }
                }
                mappings = extended;
            }
            // Each mapping is put into the body through ClearConstant, giving one process per
            // combination.
            return mappings.ConvertAll(m => (ProcessBase)body.ClearConstant(m));
        }

        /// <summary>
        /// x:{lo..hi} (every value from lo to hi) or x:{e1, e2, ...}.
        /// </summary>
        private ParallelDefinition ParalDef(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            ParallelDefinition def = new ParallelDefinition(c[0].Text);
            if (tree.Type == PRTSParser.PARADEF1_NODE)
            {
                // Both bounds are inclusive, so {2..4} gives 2, 3 and 4, and lo > hi gives an
                // empty domain.
                for (int v = IntValue(c[1]); v <= IntValue(c[2]); v++)
                {
                    def.Domain.Add(new IntConstant(v));
                }
            }
            else
            {
                // Listed values are kept as expressions here, without being evaluated.
                def.Domain.AddRange(c.GetRange(1, c.Count - 1).ConvertAll(Expr));
            }
            return def;
        }

        private Event Event(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            // The written name "tau" is mapped to the library's TAU constant.
            string name = c[0].Text == "tau" ? Common.Classes.Ultility.Ultility.TAU : c[0].Text;
            if (c.Count == 1)
            {
                return new Event(name);
            }
            return new Event(name, c.GetRange(1, c.Count - 1).ConvertAll(Expr).ToArray()).ClearConstant(new Dictionary<string, Expression>());
        }

        #endregion

        #region Statements and expressions

        private Expression Condition(CommonTree tree)
        {
            Expression condition = Expr(tree);
            // The condition is checked to be boolean against the current valuation and the
            // constants; otherwise a parse error is raised.
            ParsingUltility.TestIsBooleanExpression(condition, tree.Token, " used as a condition", Spec.SpecValuation, Constants);
            return condition;
        }

        private Expression IntExpr(CommonTree tree)
        {
            Expression value = Expr(tree);
            // The error text names a time bound, since every caller uses this method for a time
            // value.
            ParsingUltility.TestIsIntExpression(value, tree.Token, " used as a time bound", Spec.SpecValuation, Constants);
            return value;
        }

        private Expression Statements(List<CommonTree> statements)
        {
            Expression result = null;
            // The statements are built from the last to the first, so s1; s2; s3 becomes
            // Sequence(s1, Sequence(s2, s3)). An empty block becomes the constant true.
            for (int i = statements.Count - 1; i >= 0; i--)
            {
                result = result == null ? Statement(statements[i]) : new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Sequence(Statement(statements[i]), result);
            }
            return result ?? new BoolConstant(true);
        }

        private Expression Statement(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            switch (tree.Type)
            {
                case PRTSParser.BLOCK_NODE:
                    return Statements(c);
                case PRTSParser.ASSIGNMENT_NODE:
                    return Assign(c[0], Expr(c[1]));
                case PRTSParser.INCREMENT_NODE:
                    // x++ becomes x = x + 1 and x-- becomes x = x - 1, so the target is read and
                    // written through the same tree.
                    return Assign(c[0], new PrimitiveApplication("+", Expr(c[0]), new IntConstant(1)));
                case PRTSParser.DECREMENT_NODE:
                    return Assign(c[0], new PrimitiveApplication("-", Expr(c[0]), new IntConstant(1)));
            }
            switch (tree.Text)
            {
                case "if":
                    return c.Count > 2 ? new If(Expr(c[0]), Statement(c[1]), Statement(c[2])) : new If(Expr(c[0]), Statement(c[1]));
                case "while":
                    return new While(Expr(c[0]), Statement(c[1]));
            }
            // Anything else is an expression used as a statement.
            return Expr(tree);
        }

        /// <summary>
        /// x = e, a[i] = e, a[i][j] = e: only global variables can be assigned.
        /// </summary>
        private Expression Assign(CommonTree target, Expression value)
        {
            CommonTree name = target.Type == PRTSParser.VAR_NODE ? (CommonTree)target.GetChild(0) : target;
            // Parameters, index variables and bound input names cannot be assigned, and neither
            // can a target that is not a variable node.
            if (target.Type != PRTSParser.VAR_NODE || !GlobalVariables.Contains(name.Text))
            {
                throw new ParsingException("Only a global variable can be assigned: " + target.ToStringTree() + ".", name.Token);
            }
            List<CommonTree> c = Children(target);
            if (c.Count == 1)
            {
                return new Assignment(name.Text, value);
            }
            // For a[1][2] = e, every index except the last is applied with ".", which gives the
            // record a.1, and the assignment then sets its entry 2 to e.
            Expression record = new Variable(name.Text);
            for (int i = 1; i < c.Count - 1; i++)
            {
                record = new PrimitiveApplication(".", record, Expr(c[i]));
            }
            return new PropertyAssignment(record, Expr(c[c.Count - 1]), value);
        }

        private Expression Expr(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            switch (tree.Type)
            {
                case PRTSParser.INT:
                    return new IntConstant(int.Parse(tree.Text));
                case PRTSParser.VAR_NODE:
                    {
                        string name = c[0].Text;
                        Expression value;
                        // A constant is substituted only when it is written without an index.
                        if (c.Count == 1 && Constants.TryGetValue(name, out value))
                        {
                            return value;
                        }
                        // A name is accepted only if it is a local in scope or a global variable;
                        // anything else fails as undeclared.
                        if (!locals.Contains(name) && !GlobalVariables.Contains(name))
                        {
                            throw new ParsingException("Variable " + name + " is not declared.", c[0].Token);
                        }
                        Expression result = new Variable(name);
                        for (int i = 1; i < c.Count; i++)
                        {
                            // Each index wraps the expression again, so a[i][j] becomes ".(.(a,
                            // i), j)".
                            result = new PrimitiveApplication(".", result, Expr(c[i]));
                        }
                        return result;
                    }
                case PRTSParser.UNARY_NODE:
                    return new PrimitiveApplication("~", Expr(c[0]));
                case PRTSParser.RECORD_NODE:
                    {
                        List<Expression> elements = new List<Expression>();
                        foreach (CommonTree element in c)
                        {
                            // An element with a repeat count adds the same expression that many
                            // times. For example, a count of 3 adds it three times.
                            int copies = element.Type == PRTSParser.RECORD_REPEAT_NODE ? IntValue(element.GetChild(1)) : 1;
                            Expression value = Expr(element.Type == PRTSParser.RECORD_REPEAT_NODE ? (CommonTree)element.GetChild(0) : element);
                            for (int i = 0; i < copies; i++)
                            {
                                elements.Add(value);
                            }
                        }
                        return new Record(elements.ToArray());
                    }
                case PRTSParser.CALL_NODE:
                    // Child 0 is the method's token and the rest are its arguments.
                    return Spec.NewStaticMethodCall(c[0].Token, c.GetRange(1, c.Count - 1).ConvertAll(Expr).ToArray());
                case PRTSParser.METHOD_CALL_NODE:
                    // Child 0 is the object's token, child 1 the method name, and the rest are the
                    // arguments.
                    return Spec.NewClassMethodCall(c[0].Token, c[1].Text, c.GetRange(2, c.Count - 2).ConvertAll(Expr).ToArray());
                case PRTSParser.ASSIGNMENT_NODE:
                case PRTSParser.INCREMENT_NODE:
                case PRTSParser.DECREMENT_NODE:
                    // Assignments and increments can appear inside expressions and are built as
                    // statements.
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
                    // rings are indexed with (i-1)%N, so the remainder is taken non-negative
                    return new PrimitiveApplication("non_negative_mode", Expr(c[0]), Expr(c[1]));
                case "||": case "&&": case "==": case "!=": case "<": case ">": case "<=": case ">=":
                case "+": case "-": case "*": case "/":
                    // The binary operators pass their token text through unchanged as the
                    // operation name.
                    return new PrimitiveApplication(tree.Text, Expr(c[0]), Expr(c[1]));
            }
            throw new ParsingException("Unexpected expression " + tree.Text + ".", tree.Token);
        }

        #endregion
    }
}
