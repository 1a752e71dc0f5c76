/*
 * Fills the Specification from the parser's tree of a CSP# model in several passes over the
 * top-level items. Declarations are read first, and a #define that throws is retried after all the
 * others, once the names it uses exist. Then every process head is registered, so a body may name
 * a process defined later, and then bodies, alphabets and assertions are read. Last, each
 * reachability assertion is tied to its #define. locals holds the names that stand for values in
 * the part being read and is saved and restored around each nested scope.
 */
using System.Collections.Generic;
using System.Text;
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
using OBLAVIK.CSP.Assertions;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// Walks the tree that CSPParser (CSP.g) builds for a CSP# model and fills the Specification:
    /// first the declarations in their order (constants, enums, conditions, variables with their
    /// ranges and array sizes, channels), then the process definitions (all names first, so that a
    /// process may call one defined after it), the alphabets and the assertions. Constants are
    /// substituted as they are read, and a condition (#define name expression) named in a process
    /// stands for its expression. An indexed operator (||| x:{0..N-1} @ P) is unfolded into one
    /// copy of P for each value of its constant range.
    /// </summary>
    public sealed class CSPTreeWalker
    {
        private readonly Specification Spec;
        private readonly string Options;
        /// <summary>
        /// The sizes of every array declared with a size, by name; Index uses them to flatten
        /// a[i][j].
        /// </summary>
        private readonly Dictionary<string, int[]> ArrayDimensions = new Dictionary<string, int[]>();
        /// <summary>
        /// The token of each condition named by a reaches assertion (the last one per name), for
        /// the error raised if it is never defined.
        /// </summary>
        private readonly Dictionary<string, IToken> ReachabilityTokens = new Dictionary<string, IToken>();

        /// <summary>
        /// The names that stand for values in the part being read: parameters, input and index
        /// variables, and the variables a program declares.
        /// </summary>
        private List<string> locals = new List<string>();

        /// <summary>
        /// Whether the program being read declares a variable.
        /// </summary>
        private bool programHasLocalVar;

        /// <summary>
        /// options is passed unchanged to the LTL to automaton translation.
        /// </summary>
        public CSPTreeWalker(Specification spec, string options)
        {
            Spec = spec;
            Options = options;
        }

        private static List<CommonTree> Children(ITree tree)
        {
            List<CommonTree> children = new List<CommonTree>();
            // A null tree gives an empty list, and each child is cast to CommonTree.
            for (int i = 0; tree != null && i < tree.ChildCount; i++)
            {
                children.Add((CommonTree)tree.GetChild(i));
            }
            return children;
        }

        /// <summary>
        /// text is the model source, from which an LTL assertion's formula is cut as written.
        /// </summary>
        public void Walk(CommonTree tree, string text)
        {
            // A nil root holds the top-level items as its children; any other root is itself the
            // single item.
            List<CommonTree> items = tree == null ? new List<CommonTree>() : (tree.IsNil ? Children(tree) : new List<CommonTree> { tree });
            // a condition may name variables declared after it
            List<CommonTree> conditions = new List<CommonTree>();
            foreach (CommonTree item in items)
            {
                try
                {
                    Declaration(item, Children(item));
                }
                catch (ParsingException)
                {
                    // Only a #define may fail here: it is kept and read again after all other
                    // declarations, and a failure of any other kind goes to the caller.
                    if (item.Type != CSPParser.DEFINE_NODE)
                    {
                        throw;
                    }
                    conditions.Add(item);
                }
            }
            // Deferred conditions are retried in model order, once each, so a second failure
            // throws.
            foreach (CommonTree item in conditions)
            {
                Declaration(item, Children(item));
            }
            // Every head is registered before any body is read, so a reference to a later process
            // resolves.
            foreach (CommonTree item in items)
            {
                if (item.Type == CSPParser.DEFINITION_NODE)
                {
                    DefinitionHead(Children(item));
                }
            }
            foreach (CommonTree item in items)
            {
                List<CommonTree> c = Children(item);
                // locals starts empty for each item and is then seeded with the definition's
                // parameters.
                locals = new List<string>();
                switch (item.Type)
                {
                    case CSPParser.DEFINITION_NODE:
                        {
                            Definition def = (Definition)Spec.DefinitionDatabase[c[0].Text];
                            locals.AddRange(def.LocalVariables);
                            // The body is the last child, and the children between the name and it
                            // are the parameters.
                            def.Process = Process(c[c.Count - 1]);
                            break;
                        }
                    case CSPParser.ALPHABET_NODE:
                        {
                            Definition def = Defined(c[0]);
                            locals.AddRange(def.LocalVariables);
                            // The children after the name are the alphabet's events, read with the
                            // definition's parameters in scope.
                            def.AlphabetEvents = new EventCollection(c.GetRange(1, c.Count - 1).ConvertAll(Event));
                            break;
                        }
                    case CSPParser.ASSERT_NODE:
                    case CSPParser.LTL_NODE:
                        Assertion(item, c, text);
                        break;
                }
            }

            // This runs after all items, so the condition may be defined anywhere in the model.
            foreach (AssertionBase assertion in Spec.AssertionDatabase.Values)
            {
                AssertionReachability reachability = assertion as AssertionReachability;
                if (reachability != null)
                {
                    Expression condition;
                    if (!Spec.DeclarationDatabase.TryGetValue(reachability.ReachableStateLabel, out condition))
                    {
                        throw new ParsingException("The condition " + reachability.ReachableStateLabel + " is not defined (#define " + reachability.ReachableStateLabel + " ...;).", ReachabilityTokens[reachability.ReachableStateLabel]);
                    }
                    reachability.ReachableStateCondition = condition;
                }
            }
        }

        #region Declarations

        private void Declare(CommonTree name)
        {
            // Throws when the name is already a constant, #define, global variable, channel,
            // channel array or process, so each declaration calls this before adding its name.
            if (Spec.GlobalConstantDatabase.ContainsKey(name.Text) || Spec.DeclarationDatabase.ContainsKey(name.Text) || IsGlobalVariable(name.Text)
                || Spec.ChannelDatabase.ContainsKey(name.Text) || Specification.ChannelArrayDatabase.ContainsKey(name.Text) || Spec.DefinitionDatabase.ContainsKey(name.Text))
            {
                throw new ParsingException(name.Text + " is declared twice.", name.Token);
            }
        }

        private bool IsGlobalVariable(string name)
        {
            return Spec.SpecValuation.Variables != null && Spec.SpecValuation.Variables.ContainsKey(name);
        }

        private void Declaration(CommonTree item, List<CommonTree> c)
        {
            switch (item.Type)
            {
                case CSPParser.DEFINE_CONSTANT_NODE:
                    {
                        Declare(c[0]);
                        // A third child makes the integer negative, so 3 with it gives -3. A value
                        // that is not an INT is a boolean, true only for the text "true".
                        Spec.GlobalConstantDatabase[c[0].Text] = c[1].Type == CSPParser.INT ? (Expression)new IntConstant((c.Count > 2 ? -1 : 1) * int.Parse(c[1].Text)) : new BoolConstant(c[1].Text == "true");
                        break;
                    }
                case CSPParser.DEFINE_NODE:
                    {
                        Declare(c[0]);
                        Expression value = Expr(c[1]);
                        // A #define without variables is evaluated now and also stored as a
                        // constant. Either kind is kept in DeclarationDatabase, from which Expr
                        // substitutes it and reachability assertions take their condition.
                        if (!value.HasVar)
                        {
                            value = EvaluatorDenotational.Evaluate(value, null);
                            Spec.GlobalConstantDatabase[c[0].Text] = value;
                        }
                        Spec.DeclarationDatabase[c[0].Text] = value;
                        break;
                    }
                case CSPParser.ENUM_NODE:
                    // Members are numbered in their order from 0: the first is 0, the second 1,
                    // and so on.
                    for (int i = 0; i < c.Count; i++)
                    {
                        Declare(c[i]);
                        Spec.GlobalConstantDatabase[c[i].Text] = new IntConstant(i);
                    }
                    break;
                case CSPParser.LET_NODE:
                case CSPParser.LET_ARRAY_NODE:
                    Variable(c);
                    break;
                case CSPParser.IMPORT_NODE:
                    Spec.Import(c[0].Token);
                    break;
                case CSPParser.LET_OBJECT_NODE:
                    // var<T> x = new T(args); of an imported library's type T
                    Declare(c[0]);
                    // The constructor arguments must be integer constants; the object comes from
                    // Spec.NewLibraryValue for the type token.
                    Spec.SpecValuation.ExtendDestructive(c[0].Text, Spec.NewLibraryValue(c[1].Token, c.GetRange(2, c.Count - 2).ConvertAll(a => (object)IntValue(a)).ToArray()));
                    break;
                case CSPParser.CHANNEL_NODE:
                    {
                        Declare(c[0]);
                        // The second child is the buffer size of each queue. A third child makes a
                        // channel array of that length, with one queue c[i] for each i from 0 to
                        // length - 1.
                        int size = IntValue(c[1]);
                        if (c.Count > 2)
                        {
                            int length = IntValue(c[2]);
                            // The length recorded here is the bound CSPProcess.ChannelElement
                            // checks an index against.
                            Specification.ChannelArrayDatabase[c[0].Text] = length;
                            for (int i = 0; i < length; i++)
                            {
                                Spec.ChannelDatabase[c[0].Text + "[" + i + "]"] = new ChannelQueue(size);
                            }
                        }
                        else
                        {
                            Spec.ChannelDatabase[c[0].Text] = new ChannelQueue(size);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// var x: {lo..hi} = v; var a[n][m]: {lo..hi} = [v1, ...]; var a = [v(n), lo..hi, ...];
        /// </summary>
        private void Variable(List<CommonTree> c)
        {
            Declare(c[0]);
            ExpressionValue value = null;
            int[] dimensions = null;
            // The parts after the name may give a range, sizes, a record value or a plain initial
            // value, in any combination.
            foreach (CommonTree part in c.GetRange(1, c.Count - 1))
            {
                switch (part.Type)
                {
                    case CSPParser.PARADEF1_NODE:
                        // The range goes to the shared DataManager, whose CheckRanges throws when
                        // a program leaves it.
                        CSPDataStore.DataManager.VariableRanges[c[0].Text] = new int[] { IntValue(part.GetChild(0)), IntValue(part.GetChild(1)) };
                        break;
                    case CSPParser.ARRAY_SIZE_NODE:
                        // Each size must be an integer constant.
                        dimensions = Children(part).ConvertAll(IntValue).ToArray();
                        break;
                    case CSPParser.RECORD_NODE:
                        value = new RecordValue(Record(part));
                        break;
                    default:
                        // A plain value is evaluated now with no valuation, so it may use only
                        // constants.
                        value = EvaluatorDenotational.Evaluate(Expr(part), null);
                        break;
                }
            }
            if (dimensions != null)
            {
                int size = 1;
                foreach (int d in dimensions)
                {
                    // The array is stored flat with the product of its sizes as length: a[2][3]
                    // has 6 elements.
                    size *= d;
                }
                if (value == null)
                {
                    // An array given sizes but no values is filled with zeros.
                    value = new RecordValue(Record(size, new IntConstant(0)).ToArray());
                }
                else if (((RecordValue)value).Associations.Length != size)
                {
                    // The values given must match that product exactly; a[2][3] given five values
                    // throws.
                    throw new ParsingException("The array " + c[0].Text + " has " + size + " elements but is given " + ((RecordValue)value).Associations.Length + ".", c[0].Token);
                }
                ArrayDimensions[c[0].Text] = dimensions;
            }
            // A variable with neither value nor sizes starts at 0.
            Spec.SpecValuation.ExtendDestructive(c[0].Text, value ?? new IntConstant(0));
        }

        private static List<ExpressionValue> Record(int count, ExpressionValue value)
        {
            List<ExpressionValue> values = new List<ExpressionValue>();
            for (int i = 0; i < count; i++)
            {
                values.Add(value);
            }
            return values;
        }

        private ExpressionValue[] Record(CommonTree tree)
        {
            List<ExpressionValue> values = new List<ExpressionValue>();
            foreach (CommonTree element in Children(tree))
            {
                switch (element.Type)
                {
                    case CSPParser.RECORD_REPEAT_NODE:
                        // A repeat element gives its first child's value as many times as its
                        // second child says.
                        values.AddRange(Record(IntValue(element.GetChild(1)), EvaluatorDenotational.Evaluate(Expr((CommonTree)element.GetChild(0)), null)));
                        break;
                    case CSPParser.RECORD_RANGE_NODE:
                        // A range element gives every integer from lo to hi inclusive, and none
                        // when lo > hi.
                        for (int v = IntValue(element.GetChild(0)); v <= IntValue(element.GetChild(1)); v++)
                        {
                            values.Add(new IntConstant(v));
                        }
                        break;
                    default:
                        values.Add(EvaluatorDenotational.Evaluate(Expr(element), null));
                        break;
                }
            }
            return values.ToArray();
        }

        private int IntValue(ITree tree)
        {
            Expression expr = Expr((CommonTree)tree);
            // An expression holding a variable is rejected without being evaluated, as is one that
            // does not evaluate to an integer.
            IntConstant value = expr.HasVar ? null : EvaluatorDenotational.Evaluate(expr, null) as IntConstant;
            if (value == null)
            {
                throw new ParsingException("An integer constant is expected.", ((CommonTree)tree).Token);
            }
            return value.Value;
        }

        /// <summary>
        /// P(x, y:{lo..hi}): the definition with its parameters (and their ranges); its process is
        /// read once every definition is known.
        /// </summary>
        private void DefinitionHead(List<CommonTree> c)
        {
            Declare(c[0]);
            List<string> parameters = new List<string>();
            // The process is left null here and set when the bodies are read.
            Definition def = new Definition(c[0].Text, null, null);
            // The first child is the name and the last the body, so the parameters are the
            // children between.
            foreach (CommonTree parameter in c.GetRange(1, c.Count - 2))
            {
                string name = parameter.GetChild(0).Text;
                parameters.Add(name);
                if (parameter.ChildCount > 1)
                {
                    // The bounds of a ranged parameter are stored by its name; Add throws when two
                    // ranged parameters share a name.
                    def.ParameterLowerBound.Add(name, IntValue(parameter.GetChild(1).GetChild(0)));
                    def.ParameterUpperLowerBound.Add(name, IntValue(parameter.GetChild(1).GetChild(1)));
                }
            }
            def.LocalVariables = parameters.ToArray();
            Spec.DefinitionDatabase.Add(def.Name, def);
        }

        private Definition Defined(CommonTree name)
        {
            if (!Spec.DefinitionDatabase.ContainsKey(name.Text))
            {
                throw new ParsingException("Process " + name.Text + " is not defined.", name.Token);
            }
            return (Definition)Spec.DefinitionDatabase[name.Text];
        }

        private void Assertion(CommonTree item, List<CommonTree> c, string text)
        {
            // The first child is the process under check, read as a reference with its arguments.
            DefinitionRef process = Reference(c[0]);
            AssertionBase assertion;
            if (item.Type == CSPParser.LTL_NODE)
            {
                // the formula as written, from its first token to its last
                string ltl = text.Substring(c[1].Token.StartIndex, c[c.Count - 1].Token.StopIndex - c[1].Token.StartIndex + 1);
                AssertionLTL ltlAssertion = new AssertionLTL(process, ltl);
                // The automaton is built for the negation of the rewritten formula, wrapped in
                // "!(" and ")".
                ltlAssertion.BA = LTL2BA.FormulaToBA("!(" + LTL(c.GetRange(1, c.Count - 1)) + ")", Options, c[1].Token);
                assertion = ltlAssertion;
            }
            else
            {
                switch (c[1].Text)
                {
                    case "deadlockfree":
                        assertion = new CSPAssertionDeadLock(process);
                        break;
                    case "nonterminating":
                        // nonterminating is the deadlock assertion built with its second argument
                        // true.
                        assertion = new CSPAssertionDeadLock(process, true);
                        break;
                    case "divergencefree":
                        assertion = new AssertionDivergence(process);
                        break;
                    case "deterministic":
                        assertion = new CSPAssertionDeterminism(process);
                        break;
                    case "reaches":
                        // The condition is looked up only after all items are read; its token is
                        // kept for the error if it is missing.
                        ReachabilityTokens[c[2].Text] = c[2].Token;
                        // Three children make a plain reaches. Otherwise the form must be "with
                        // min(e)" or "with max(e)", where e is the sixth child.
                        if (c.Count == 3)
                        {
                            assertion = new AssertionReachability(process, c[2].Text);
                        }
                        else if (c[3].Text == "with" && (c[4].Text == "min" || c[4].Text == "max"))
                        {
                            assertion = new CSPAssertionReachabilityWith(process, c[2].Text, c[4].Text == "min" ? QueryConstraintType.PMIN : QueryConstraintType.PMAX, Expr(c[5]));
                        }
                        else
                        {
                            throw new ParsingException("A reachability assertion reads: reaches condition with min(expression) or with max(expression).", c[3].Token);
                        }
                        break;
                    default:
                        {
                            DefinitionRef target = Reference(c[2]);
                            // The optional fourth child chooses the class: "<F>", "<FD>", or the
                            // plain one when it is absent or anything else.
                            string model = c.Count > 3 ? c[3].Text : "";
                            // Any keyword other than refines is read as an equivalence.
                            if (c[1].Text == "refines")
                            {
                                assertion = model == "<F>" ? new AssertionRefinementF(process, target) : model == "<FD>" ? (AssertionBase)new CSPAssertionRefinementFD(process, target) : new CSPAssertionRefinement(process, target);
                            }
                            else
                            {
                                assertion = model == "<F>" ? new AssertionEquivalenceF(process, target) : model == "<FD>" ? (AssertionBase)new AssertionEquivalenceFD(process, target) : new AssertionEquivalence(process, target);
                            }
                            break;
                        }
                }
            }
            // The assertion is registered with the token of its process name.
            Spec.AddAssertion(assertion, ((CommonTree)c[0].GetChild(0)).Token);
        }

        /// <summary>
        /// The formula with G, F and R as the automaton translation reads them ([], &lt;&gt;, V).
        /// </summary>
        private static string LTL(List<CommonTree> tokens)
        {
            StringBuilder ltl = new StringBuilder();
            IToken previous = null;
            foreach (CommonTree token in tokens)
            {
                // A space is put back only where the source had a gap between two tokens, so
                // "a&&b" stays joined.
                if (previous != null && token.Token.StartIndex > previous.StopIndex + 1)
                {
                    ltl.Append(" ");
                }
                string t = token.Text;
                // Only identifier tokens named G, F or R are rewritten; any other token is copied
                // as is.
                ltl.Append(token.Type != CSPParser.ID ? t : t == "G" ? "[]" : t == "F" ? "<>" : t == "R" ? "V" : t);
                previous = token.Token;
            }
            return ltl.ToString();
        }

        #endregion

        #region Processes

        private DefinitionRef Reference(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            Definition def = Defined(c[0]);
            // The argument count must match the parameters; P(x, y) given one argument throws.
            if (def.LocalVariables.Length != c.Count - 1)
            {
                throw new ParsingException("Process " + def.Name + " takes " + def.LocalVariables.Length + " parameter(s) but is given " + (c.Count - 1) + ".", c[0].Token);
            }
            // The reference carries its Definition along with the argument expressions.
            return new DefinitionRef(c[0].Text, c.GetRange(1, c.Count - 1).ConvertAll(Expr).ToArray()) { Def = def };
        }

        private CSPProcess Process(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            switch (tree.Type)
            {
                case CSPParser.ATOM_NODE:
                    return Reference(tree);
                case CSPParser.EVENT_NODE:
                    {
                        Event evt = Event(c[0]);
                        if (c.Count > 2)
                        {
                            // programHasLocalVar is read right after Program, before the next
                            // process is read and a program inside it can reset it.
                            Expression program = Program(c[2]);
                            bool hasLocalVar = programHasLocalVar;
                            return new DataOperationPrefix(evt, program, Process(c[1]), hasLocalVar);
                        }
                        return new EventPrefix(evt, Process(c[1]));
                    }
                case CSPParser.CHANNEL_OUT_NODE:
                    {
                        Channel(c[0]);
                        Expression index = ChannelIndex(c);
                        // The second child holds the output values, and the third the next
                        // process.
                        Expression[] values = Children(c[1]).ConvertAll(Expr).ToArray();
                        if (c.Count > 3 && c[3].Type == CSPParser.BLOCK_NODE)
                        {
                            Expression program = Program(c[3]);
                            bool hasLocalVar = programHasLocalVar;
                            return new ChannelOutputDataOperation(c[0].Text, index, values, Process(c[2]), program, hasLocalVar);
                        }
                        return new ChannelOutput(c[0].Text, index, values, Process(c[2]));
                    }
                case CSPParser.CHANNEL_IN_NODE:
                    {
                        Channel(c[0]);
                        Expression index = ChannelIndex(c);
                        // Patterns may bind new names, which are in scope for the guard, program
                        // and next process and dropped when outer is restored.
                        List<string> outer = locals;
                        locals = new List<string>(outer);
                        Expression[] patterns = Children(c[1]).ConvertAll(Pattern).ToArray();
                        CommonTree guard = c.Find(part => part.Type == CSPParser.GUARD_NODE);
                        CommonTree block = c.Find(part => part.Type == CSPParser.BLOCK_NODE);
                        Expression program = block == null ? null : Program(block);
                        // Read before Process(c[2]), which may read another program and reset the
                        // flag.
                        bool hasLocalVar = programHasLocalVar;
                        CSPProcess next = Process(c[2]);
                        CSPProcess input;
                        if (guard == null)
                        {
                            input = new ChannelInput(c[0].Text, index, patterns, next, program, hasLocalVar);
                        }
                        else if (program == null)
                        {
                            input = new ChannelInputGuarded(c[0].Text, index, patterns, next, Expr((CommonTree)guard.GetChild(0)));
                        }
                        else
                        {
                            // A guard and a program on the same input are rejected.
                            throw new ParsingException("A guarded input takes no program.", c[0].Token);
                        }
                        locals = outer;
                        return input;
                    }
                case CSPParser.GUARD_NODE:
                    return new GuardProcess(Process(c[1]), Expr(c[0]));
                case CSPParser.IF_PROCESS_NODE:
                    {
                        Expression condition = Expr(c[1]);
                        CSPProcess first = Process(c[2]);
                        // ifb takes no else branch; if and ifa without one get Skip as their else.
                        if (c[0].Text == "ifb")
                        {
                            if (c.Count > 3)
                            {
                                throw new ParsingException("ifb has no else branch.", c[0].Token);
                            }
                            return new ConditionalChoiceBlocking(first, condition);
                        }
                        CSPProcess second = c.Count > 3 ? Process(c[3]) : new Skip();
                        return c[0].Text == "ifa" ? (CSPProcess)new ConditionalChoiceAtomic(first, second, condition) : new ConditionalChoice(first, second, condition);
                    }
                case CSPParser.CASE_NODE:
                    {
                        List<CSPProcess> processes = new List<CSPProcess>();
                        List<Expression> conditions = new List<Expression>();
                        foreach (CommonTree branch in c)
                        {
                            if (branch.Type == CSPParser.CASE_CONDITION_NODE)
                            {
                                conditions.Add(Expr((CommonTree)branch.GetChild(0)));
                                processes.Add(Process((CommonTree)branch.GetChild(1)));
                            }
                            else
                            {
                                // A branch without a condition is the default and gets the
                                // condition true; branches keep their written order.
                                conditions.Add(new BoolConstant(true));
                                processes.Add(Process(branch));
                            }
                        }
                        return new CaseProcess(processes.ToArray(), conditions.ToArray());
                    }
                case CSPParser.ATOMIC_NODE:
                    // A new atomic block starts unstarted, so its first step is not marked atomic.
                    return new AtomicProcess(Process(c[0]), false);
                case CSPParser.HIDING_NODE:
                    return new Hiding(Process(c[0]), new EventCollection(c.GetRange(1, c.Count - 1).ConvertAll(Event)));
                case CSPParser.INTERLEAVE_NODE:
                    // The indexed forms unfold into one component for each index value, which the
                    // Index classes then combine.
                    return new IndexInterleave(Indexed(c));
                case CSPParser.PARALLEL_NODE:
                    return new IndexParallel(Indexed(c));
                case CSPParser.INTERNAL_CHOICE_NODE:
                    return new IndexInternalChoice(Indexed(c));
                case CSPParser.EXTERNAL_CHOICE_NODE:
                    return new IndexChoice(Indexed(c));
            }
            // Nodes without a special type are told apart by their text, and the plain operators
            // build the same Index classes with each child as a component.
            switch (tree.Text)
            {
                case "Skip":
                    return new Skip();
                case "Stop":
                    return new Stop();
                case ";":
                    return new Sequence(Process(c[0]), Process(c[1]));
                case "|||":
                    return new IndexInterleave(c.ConvertAll(Process));
                case "||":
                    return new IndexParallel(c.ConvertAll(Process));
                case "<>":
                    return new IndexInternalChoice(c.ConvertAll(Process));
                case "[]":
                    return new IndexChoice(c.ConvertAll(Process));
            }
            throw new ParsingException("Unexpected process " + tree.Text + ".", tree.Token);
        }

        private void Channel(CommonTree name)
        {
            // A name is a known channel if it is a plain channel or the name of a channel array.
            if (!Spec.ChannelDatabase.ContainsKey(name.Text) && !Specification.ChannelArrayDatabase.ContainsKey(name.Text))
            {
                throw new ParsingException("Channel " + name.Text + " is not declared.", name.Token);
            }
        }

        private Expression ChannelIndex(List<CommonTree> c)
        {
            CommonTree index = c.Find(part => part.Type == CSPParser.CHANNEL_INDEX_NODE);
            return index == null ? null : Expr((CommonTree)index.GetChild(0));
        }

        /// <summary>
        /// A pattern of an input: a name that is not a parameter or constant is bound by the input.
        /// </summary>
        private Expression Pattern(CommonTree tree)
        {
            // Only a bare name, a VAR_NODE with one child, can be bound; an indexed name or any
            // other expression is read by Expr.
            string name = tree.Type == CSPParser.VAR_NODE && tree.ChildCount == 1 ? tree.GetChild(0).Text : null;
            // A name already in scope or a constant is read as an expression instead of being
            // bound.
            if (name != null && !locals.Contains(name) && !Spec.GlobalConstantDatabase.ContainsKey(name))
            {
                locals.Add(name);
                return new Variable(name);
            }
            return Expr(tree);
        }

        /// <summary>
        /// x:{0..N-1}; y:{...} @ P: one copy of P for each combination of the values; {n} @ P: n
        /// copies of P.
        /// </summary>
        private List<CSPProcess> Indexed(List<CommonTree> c)
        {
            // The first child is the body, and the rest are the index definitions.
            List<ParallelDefinition> defs = c.GetRange(1, c.Count - 1).ConvertAll(ParalDef);
            List<string> outer = locals;
            locals = new List<string>(outer);
            // The index names are in scope only while the body is read; {n} adds none.
            locals.AddRange(defs.FindAll(d => d.Parameter != null).ConvertAll(d => d.Parameter));
            CSPProcess body = Process(c[0]);
            locals = outer;

            // The mappings are the cartesian product of the domains, built one definition at a
            // time. For example, x:{0..1}; y:{0..2} gives 6 mappings: (0,0), (0,1), (0,2), (1,0)
            // and so on.
            List<Dictionary<string, Expression>> mappings = new List<Dictionary<string, Expression>> { new Dictionary<string, Expression>() };
            foreach (ParallelDefinition def in defs)
            {
                List<Dictionary<string, Expression>> extended = new List<Dictionary<string, Expression>>();
                foreach (Dictionary<string, Expression> mapping in mappings)
                {
                    foreach (int value in def.DomainValues)
                    {
                        Dictionary<string, Expression> m = new Dictionary<string, Expression>(mapping);
                        // {n} binds no name, so its n copies of the body are alike.
                        if (def.Parameter != null)
                        {
                            m[def.Parameter] = new IntConstant(value);
                        }
                        extended.Add(m);
                    }
                }
                mappings = extended;
            }
            // Each copy is the body with its index names replaced by constants; a domain with no
            // values gives no copies.
            return mappings.ConvertAll(m => body.ClearConstant(m));
        }

        /// <summary>
        /// x:{lo..hi} (every value from lo to hi), x:{e1, e2, ...}, or {n} (no parameter, n values);
        /// the range must be constant.
        /// </summary>
        private ParallelDefinition ParalDef(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            // Only the {n} form has no parameter name.
            ParallelDefinition def = new ParallelDefinition(tree.Type == CSPParser.PARADEF2_NODE ? null : c[0].Text);
            switch (tree.Type)
            {
                case CSPParser.PARADEF1_NODE:
                    // x:{lo..hi} gives every integer from lo to hi, e.g. {0..2} gives 0, 1, 2, and
                    // none when lo > hi.
                    for (int v = IntValue(c[1]); v <= IntValue(c[2]); v++)
                    {
                        def.DomainValues.Add(v);
                    }
                    break;
                case CSPParser.PARADEF2_NODE:
                    // {n} gives the values 0 to n - 1.
                    for (int v = 0; v < IntValue(c[0]); v++)
                    {
                        def.DomainValues.Add(v);
                    }
                    break;
                default:
                    // An explicit list keeps its order and any repeated value.
                    def.DomainValues.AddRange(c.GetRange(1, c.Count - 1).ConvertAll(IntValue));
                    break;
            }
            return def;
        }

        private Event Event(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            if (c.Count == 1)
            {
                // A bare "tau" becomes the framework's TAU event; any other bare name is an event
                // of that name.
                return new Event(c[0].Text == "tau" ? OBLAVIK.Common.Classes.Ultility.Ultility.TAU : c[0].Text);
            }
            // An event with arguments is passed through ClearConstant with an empty mapping.
            return new Event(c[0].Text, c.GetRange(1, c.Count - 1).ConvertAll(Expr).ToArray()).ClearConstant(new Dictionary<string, Expression>());
        }

        #endregion

        #region Statements and expressions

        /// <summary>
        /// The program of an event or output; programHasLocalVar tells whether it declares a
        /// variable.
        /// </summary>
        private Expression Program(CommonTree block)
        {
            // The flag is reset here and set by any var statement inside, so a caller reads it
            // right after this returns.
            programHasLocalVar = false;
            return Statement(block);
        }

        private Expression Statements(List<CommonTree> statements)
        {
            List<string> outer = locals;
            // A block is its own scope: names declared by var inside it are dropped when it ends.
            locals = new List<string>(outer);
            Expression result = null;
            foreach (CommonTree statement in statements)
            {
                Expression next = Statement(statement);
                // Statements nest to the left: s1; s2; s3 gives Sequence(Sequence(s1, s2), s3).
                result = result == null ? next : new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Sequence(result, next);
            }
            locals = outer;
            // An empty block becomes the constant true.
            return result ?? new BoolConstant(true);
        }

        private Expression Statement(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            switch (tree.Type)
            {
                case CSPParser.BLOCK_NODE:
                    return Statements(c);
                case CSPParser.LOCAL_VAR_NODE:
                    {
                        // var x without a value starts at 0, and x is in scope for the rest of its
                        // block.
                        Expression value = c.Count > 1 ? Expr(c[1]) : new IntConstant(0);
                        locals.Add(c[0].Text);
                        programHasLocalVar = true;
                        return new LetDefinition(c[0].Text, value);
                    }
                case CSPParser.ASSIGNMENT_NODE:
                    return Assignment(c[0], Expr(c[1]));
                case CSPParser.INCREMENT_NODE:
                    // x++ and x-- become x = x + 1 and x = x - 1 and are checked like any
                    // assignment.
                    return Assignment(c[0], new PrimitiveApplication(c[1].Text == "++" ? "+" : "-", Expr(c[0]), new IntConstant(1)));
            }
            switch (tree.Text)
            {
                case "if":
                    return c.Count > 2 ? new If(Expr(c[0]), Statement(c[1]), Statement(c[2])) : new If(Expr(c[0]), Statement(c[1]));
                case "while":
                    return new While(Expr(c[0]), Statement(c[1]));
            }
            // Anything else is an expression used as a statement, e.g. a call.
            return Expr(tree);
        }

        /// <summary>
        /// x = e or a[i][j] = e, of a global variable or a variable the program declares.
        /// </summary>
        private Expression Assignment(CommonTree target, Expression value)
        {
            CommonTree name = target.Type == CSPParser.VAR_NODE ? (CommonTree)target.GetChild(0) : null;
            // The target must be a global variable or a name in scope; a constant, a #define or an
            // unknown name throws.
            if (name == null || !(IsGlobalVariable(name.Text) || locals.Contains(name.Text)))
            {
                throw new ParsingException("Only a variable can be assigned: " + target.ToStringTree() + ".", name == null ? target.Token : name.Token);
            }
            if (target.ChildCount > 1)
            {
                // An indexed target becomes an element assignment at the flattened index.
                return new PropertyAssignment(new Variable(name.Text), Index(name, Children(target).GetRange(1, target.ChildCount - 1)), value);
            }
            return new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Assignment(name.Text, value);
        }

        /// <summary>
        /// The element a[i][j] of an array declared a[n][m] is element i*m+j of its values.
        /// </summary>
        private Expression Index(CommonTree name, List<CommonTree> indices)
        {
            Expression index = Expr(indices[0]);
            int[] dimensions;
            // One index is used as is. More are folded with the sizes after the first: for
            // a[2][3], index [1][2] gives 1*3 + 2 = 5.
            if (indices.Count > 1)
            {
                // Several indices need an array declared with exactly that many sizes.
                if (!ArrayDimensions.TryGetValue(name.Text, out dimensions) || dimensions.Length != indices.Count)
                {
                    throw new ParsingException("The array " + name.Text + " is not declared with " + indices.Count + " dimensions.", name.Token);
                }
                for (int i = 1; i < indices.Count; i++)
                {
                    index = new PrimitiveApplication("+", new PrimitiveApplication("*", index, new IntConstant(dimensions[i])), Expr(indices[i]));
                }
            }
            return index;
        }

        private Expression Expr(CommonTree tree)
        {
            List<CommonTree> c = Children(tree);
            switch (tree.Type)
            {
                case CSPParser.INT:
                    return new IntConstant(int.Parse(tree.Text));
                case CSPParser.VAR_NODE:
                    {
                        string name = c[0].Text;
                        Expression value;
                        // A bare name not in scope is looked up as a constant, then as a #define,
                        // and replaced by its value; a local of the same name hides both.
                        if (c.Count == 1 && !locals.Contains(name))
                        {
                            if (Spec.GlobalConstantDatabase.TryGetValue(name, out value) || Spec.DeclarationDatabase.TryGetValue(name, out value))
                            {
                                return value;
                            }
                        }
                        // Otherwise the name must be a local or a global variable.
                        if (!locals.Contains(name) && !IsGlobalVariable(name))
                        {
                            throw new ParsingException("Variable " + name + " is not declared.", c[0].Token);
                        }
                        if (c.Count > 1)
                        {
                            // An indexed name becomes the "." operator on the variable and the
                            // flattened index, which SExpression writes as a[i].
                            return new PrimitiveApplication(".", new Variable(name), Index(c[0], c.GetRange(1, c.Count - 1)));
                        }
                        return new Variable(name);
                    }
                case CSPParser.UNARY_NODE:
                    // Unary minus is stored as "~".
                    return new PrimitiveApplication("~", Expr(c[0]));
                case CSPParser.CALL_NODE:
                    return Spec.NewStaticMethodCall(c[0].Token, c.GetRange(1, c.Count - 1).ConvertAll(Expr).ToArray());
                case CSPParser.METHOD_CALL_NODE:
                    return Spec.NewClassMethodCall(c[0].Token, c[1].Text, c.GetRange(2, c.Count - 2).ConvertAll(Expr).ToArray());
                case CSPParser.ASSIGNMENT_NODE:
                case CSPParser.INCREMENT_NODE:
                    // An assignment or increment inside an expression is read as a statement.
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
                    // "%" is stored as "mod", which SExpression writes back as "%".
                    return new PrimitiveApplication("mod", Expr(c[0]), Expr(c[1]));
                case "||": case "&&": case "==": case "!=": case "<": case ">": case "<=": case ">=":
                case "+": case "-": case "*": case "/":
                    return new PrimitiveApplication(tree.Text, Expr(c[0]), Expr(c[1]));
            }
            // Any other operator text throws.
            throw new ParsingException("Unexpected expression " + tree.Text + ".", tree.Token);
        }

        #endregion
    }
}
