/*
 * Builds a parsed Orc model from its text and then answers questions about it. The constructor
 * takes the shared-data lock, resets the DataStore and the global valuation, and runs the ANTLR
 * lexer, parser and tree walker to get the main process, the definitions and the assertions. It
 * then registers the runnable definitions, binds each assertion to its definition and stores the
 * assertions by their text. The remaining methods list and resolve process names and create
 * initial configurations; each initial configuration starts from its own clone of SpecValuation.
 */
using System.Collections.Generic;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.ORC.LTS;

namespace OBLAVIK.ORC.ModelChecking
{
    /// <summary>
    /// A parsed Orc model: the global variables (SpecValuation), the #define conditions, the
    /// program (its main expression) and the definitions that assertions and the simulation can
    /// run (def P() = ... at the top of the program), and the assertions.
    /// </summary>
    public sealed class Specification : SpecificationBase
    {
        /// <summary>
        /// The name under which the program's main expression is simulated.
        /// </summary>
        public const string MAIN = "(main)";

        /// <summary>
        /// Template of the global state: InitialState clones it, so runs never change it.
        /// </summary>
        public ORCValuation SpecValuation;
        /// <summary>
        /// Hides the base field; holds the #define conditions by name, and is the same dictionary
        /// that SpecValuation.Conditions refers to.
        /// </summary>
        public new Dictionary<string, ORCProcessBase> DeclarationDatabase = new Dictionary<string, ORCProcessBase>();
        public ORCProcessBase MainProcess;
        /// <summary>
        /// Process names that simulation and assertions can start from, mapped to the process each
        /// one runs.
        /// </summary>
        public Dictionary<string, ORCProcessBase> DefinitionDatabase = new Dictionary<string, ORCProcessBase>();

        /// <summary>
        /// Lexes, parses and walks the model; a syntax error is a ParsingException at its token.
        /// </summary>
        public Specification(string text, string options, string fileName) : base(text, fileName)
        {
            // the parse holds the shared data that the facade grabbed, and frees it at the end
            LockSharedData();
            // The finally block releases the lock even when parsing throws a ParsingException.
            try
            {
                Parse(text, options);
            }
            finally
            {
                UnLockSharedData();
            }
        }

        private void Parse(string text, string options)
        {
            // Replaces the static DataManager, so the process IDs of this parse are registered in
            // a new store.
            DataStore.DataManager = new DataStore();
            HasSyncrhonousChannel = false;
            SpecValuation = new ORCValuation(new Dictionary<string, ORCProcessBase>(), new DBM());
            // Conditions refers to DeclarationDatabase itself, not a copy, so entries added to it
            // later are visible to HoldsProposition.
            SpecValuation.Conditions = DeclarationDatabase;

            CommonTokenStream tokens = new CommonTokenStream(new ORCTreeLexer(new ANTLRStringStream(text)));
            ORCTreeParser parser = new ORCTreeParser(tokens);
            CommonTreeNodeStream nodes = new CommonTreeNodeStream(parser.generalExpr().Tree);
            // The tree node stream is given the token stream so that the walker can reach the
            // tokens behind the tree.
            nodes.TokenStream = tokens;
            ORCTreeWalker walker = new ORCTreeWalker(nodes);
            walker.Spec = this;
            MainProcess = walker.program(options);

            // Must run after MainProcess is set, because BindDefinitions walks MainProcess to find
            // the top-level definitions.
            BindDefinitions(walker.definitionDatabase);
            foreach (AssertionBase assertion in walker.assertionDatabase)
            {
                // Throws a ParsingException if the assertion's process name is not in
                // DefinitionDatabase.
                Bind(assertion.ProcessDef as DefinitionRef);
                if (assertion is AssertionRefinement)
                {
                    Bind((assertion as AssertionRefinement).Spec as DefinitionRef);
                }
                // A reachability goal must be a #define name; checking it here ensures that the
                // dictionary lookup in ORCAssertionReachability.Initialize later finds it.
                if (assertion is ORCAssertionReachability && !DeclarationDatabase.ContainsKey((assertion as ORCAssertionReachability).ReachableStateLabel))
                {
                    throw new ParsingException("The condition " + (assertion as ORCAssertionReachability).ReachableStateLabel + " is not defined (#define).", null);
                }
                string key = assertion.ToString();
                // Assertions with the same text are stored once; the first one is kept.
                if (!AssertionDatabase.ContainsKey(key))
                {
                    AssertionDatabase.Add(key, assertion);
                }
            }
        }

        /// <summary>
        /// A definition def P() = ... at the top of the program runs as the call P() in the scope
        /// of all the top-level definitions; a closed definition nested deeper runs as its body.
        /// </summary>
        private void BindDefinitions(Dictionary<string, ORCProcessBase> closedDefinitions)
        {
            List<FunDeclare> topLevel = new List<FunDeclare>();
            // Follows the chain of ScopedOpt terms from the top while each declares a function;
            // e.g. "def A() = ... def B(x) = ... A()" gives [A, B], and the walk stops at the
            // first scope that is not a function declaration.
            for (ScopedOpt scope = MainProcess as ScopedOpt; scope != null && scope.Declaration is FunDeclare; scope = scope.Process as ScopedOpt)
            {
                topLevel.Add(scope.Declaration as FunDeclare);
            }
            foreach (FunDeclare function in topLevel)
            {
                // Only definitions without parameters are runnable; for a repeated name, the first
                // one wins.
                if (function.Parameters.Length == 0 && !DefinitionDatabase.ContainsKey(function.Name.Var))
                {
                    ORCProcessBase process = new CallOpt(new Variable(function.Name.Var), new List<ORCProcessBase[]> { new ORCProcessBase[0] });
                    // Wrapping from the last definition to the first makes topLevel[0] the
                    // outermost scope, e.g. [A, B] gives ScopedOpt(A, ScopedOpt(B, A())), the same
                    // nesting as in the program.
                    for (int i = topLevel.Count - 1; i >= 0; i--)
                    {
                        process = new ScopedOpt(topLevel[i], process);
                    }
                    DefinitionDatabase.Add(function.Name.Var, process);
                }
            }
            foreach (KeyValuePair<string, ORCProcessBase> pair in closedDefinitions)
            {
                // Top-level entries were added first, so they take precedence over closed
                // definitions with the same name.
                if (!DefinitionDatabase.ContainsKey(pair.Key))
                {
                    DefinitionDatabase.Add(pair.Key, pair.Value);
                }
            }
        }

        private void Bind(DefinitionRef reference)
        {
            ORCProcessBase process;
            if (!DefinitionDatabase.TryGetValue(reference.Name.Var, out process))
            {
                throw new ParsingException("The process " + reference.Name + " of an assertion is not defined (def " + reference.Name + "() = ...).", null);
            }
            reference.Proc = process;
        }

        public override List<string> GetProcessNames()
        {
            // MAIN comes first, then the definition names in dictionary order.
            List<string> names = new List<string> { MAIN };
            names.AddRange(DefinitionDatabase.Keys);
            return names;
        }

        public override ProcessBase GetProcessDef(string name)
        {
            ORCProcessBase process;
            // MAIN resolves to the whole program; any other name not in DefinitionDatabase gives
            // null.
            if (name == MAIN)
            {
                return MainProcess;
            }
            return DefinitionDatabase.TryGetValue(name, out process) ? process : null;
        }

        public override Common.Classes.Expressions.Valuation GetEnvironment()
        {
            return SpecValuation;
        }

        private ORCConfiguration InitialState(ProcessBase process)
        {
            // Each initial state has no previous process and the event "init", and gets its own
            // clone of the variables and the DBM.
            return new ORCConfiguration(process as ORCProcessBase, null, "init", null, SpecValuation.GetClone());
        }

        public override ConfigurationBase SimulationInitialization(string startingProcess)
        {
            ProcessBase process = GetProcessDef(startingProcess);
            // An unknown starting process gives null rather than an exception.
            return process == null ? null : InitialState(process);
        }

        public override void AssertionInitialization(AssertionBase assertion)
        {
            // A refinement also needs an initial state for its specification process.
            assertion.InitialStep = InitialState(assertion.ProcessDef);
            if (assertion is AssertionRefinement)
            {
                (assertion as AssertionRefinement).InitSpecStep = InitialState((assertion as AssertionRefinement).Spec);
            }
        }
    }
}
