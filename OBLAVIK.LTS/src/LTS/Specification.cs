/*
 * Reads an XML LTS model into the databases the checker uses: the declaration text goes to
 * LTSTreeWalker, each <Process> becomes a SymbolicLTS in GraphDatabase, and a final linking pass
 * joins every process reference to its definition or graph, attaches alphabets and binds
 * reachability conditions. The whole parse runs between LockSharedData and UnLockSharedData, since
 * the walker fills static shared lists and CSPDataStore.DataManager must point at this
 * specification's DataStore. Errors from the label parser are rethrown as ParsingException with a
 * place in the whole document. After construction, the overrides answer the checker's questions
 * and build initial configurations for simulation and assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Antlr.Runtime;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.LTS.Assertions;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// An LTS model: the XML document &lt;LTS&gt; with a &lt;Declaration&gt; block (variables,
    /// constants, conditions, process definitions and assertions) and &lt;Processes&gt;, each a
    /// graph of &lt;States&gt; and &lt;Links&gt; whose labels carry Select, Event, Guard and Program.
    /// </summary>
    public sealed class Specification : SpecificationBase
    {
        public Dictionary<string, Definition> DefinitionDatabase = new Dictionary<string, Definition>();
        public Dictionary<string, SymbolicLTS> GraphDatabase = new Dictionary<string, SymbolicLTS>();
        public List<string> GlobalVariables = new List<string>();
        public Valuation SpecValuation = new Valuation();
        public CSPDataStore DataStore = new CSPDataStore();
        private XElement declaration;

        public Specification(string text, string options, string filePath)
            : base(text, filePath)
        {
            // Locked before parsing because the walker writes into the static process table and
            // reference list; the finally releases them even when parsing throws.
            LockSharedData();
            try
            {
                ParseSpec(text, options);
            }
            finally
            {
                UnLockSharedData();
            }
        }

        private void ParseSpec(string text, string options)
        {
            XDocument doc;
            try
            {
                // SetLineInfo gives every element the line and position that Place and the error
                // messages read; PreserveWhitespace keeps the text's line breaks, so a line inside
                // a part's text still counts from the part's line.
                doc = XDocument.Parse(text, LoadOptions.SetLineInfo | LoadOptions.PreserveWhitespace);
            }
            catch (XmlException ex)
            {
                // A malformed document is reported at the XmlException's own line and position.
                throw new ParsingException("The model is not a well-formed LTS document: " + ex.Message, ex.LineNumber, ex.LinePosition, "");
            }
            if (doc.Root == null || doc.Root.Name != "LTS")
            {
                throw new ParsingException("The model is not an LTS document: its root element must be <LTS>.", 1, 0, "");
            }

            // One walker serves the declaration and every link, so the references it collects from
            // both are all resolved by Link at the end.
            LTSTreeWalker walker = new LTSTreeWalker(this, options);
            declaration = doc.Root.Element("Declaration");
            // The declaration is read before the processes, so a process named like a declared
            // definition is caught as defined twice in Graph; Link runs last so references may
            // name processes defined later in the document.
            if (declaration != null)
            {
                At(declaration, "the declaration", delegate { walker.Declaration(declaration.Value); });
            }

            // A model with no <Processes> element simply has no graph processes; this is not an
            // error.
            IEnumerable<XElement> processes = doc.Root.Element("Processes") == null ? new XElement[0] : doc.Root.Element("Processes").Elements("Process");
            foreach (XElement process in processes)
            {
                Graph(walker, process);
            }

            Link(walker);
        }

        /// <summary>
        /// Runs the reading of a part of the document; a parsing error in it gets the place in the
        /// document (the part's line plus the line in the part) and the part's name.
        /// </summary>
        private static void At(XElement part, string name, Action read)
        {
            try
            {
                read();
            }
            catch (OBLAVIK.ModelChecking.CSP.ParsingException ex)
            {
                throw Place(part, name, ex);
            }
        }

        private static ParsingException Place(XElement part, string name, OBLAVIK.ModelChecking.CSP.ParsingException ex)
        {
            // the place in the document: the part's text starts after its tag
            IXmlLineInfo info = part;
            int line = info.HasLineInfo() ? info.LineNumber + Math.Max(ex.Line, 1) - 1 : ex.Line;
            // Only an error on the part's first line shares that line with the tag, so only then
            // is the column shifted past the tag's position and name: position 2, name Guard (5
            // letters), character 4 gives 4 + 2 + 5 + 1 = 12. On later lines the column is the
            // character position plus 1.
            int column = ex.CharPositionInLine + (info.HasLineInfo() && ex.Line <= 1 ? info.LinePosition + part.Name.LocalName.Length + 1 : 1);
            return new ParsingException(ex.Message + " (" + name + (string.IsNullOrEmpty(ex.Text) ? "" : ", at '" + ex.Text + "'") + ")", line, column, ex.Text);
        }

        private static string Text(XElement link, string name)
        {
            XElement element = link.Element(name);
            // An absent label part reads as empty text, the same as an empty element.
            return element == null ? "" : element.Value;
        }

        /// <summary>
        /// A &lt;Process Name Parameter&gt;: its states and its links.
        /// </summary>
        private void Graph(LTSTreeWalker walker, XElement process)
        {
            string name = (string)process.Attribute("Name") ?? "";
            // Names are unique across graphs and declared definitions; a missing Name attribute
            // counts as the empty name.
            if (GraphDatabase.ContainsKey(name) || DefinitionDatabase.ContainsKey(name))
            {
                throw new ParsingException("Process " + name + " is defined twice.", ((IXmlLineInfo)process).LineNumber, 0, name);
            }
            // Example: Parameter="i, period" gives [i, period]; a missing or blank attribute gives
            // no parameters.
            List<string> parameters = ((string)process.Attribute("Parameter") ?? "").Split(',').Select(p => p.Trim()).Where(p => p.Length > 0).ToList();

            List<State> states = new List<State>();
            XElement statesElement = process.Element("States");
            foreach (XElement state in statesElement == null ? new XElement[0] : statesElement.Elements("State"))
            {
                // Init is true only for the text True in any letter case; any other value or a
                // missing attribute makes the state non-initial.
                states.Add(new State((string)state.Attribute("Name"), string.Equals((string)state.Attribute("Init"), "True", StringComparison.OrdinalIgnoreCase)));
            }
            SymbolicLTS graph = new SymbolicLTS(name, parameters, states);
            // The SymbolicLTS constructor takes the first state marked Init, so with several
            // marked, the first in document order is initial.
            if (graph.InitialState == null)
            {
                throw new ParsingException("Process " + name + " has no initial state.", ((IXmlLineInfo)process).LineNumber, 0, name);
            }

            List<Transition> transitions = new List<Transition>();
            XElement links = process.Element("Links");
            foreach (XElement link in links == null ? new XElement[0] : links.Elements("Link"))
            {
                // Endpoints are matched by name against the states read above; with duplicate
                // names the first state of that name is used.
                State from = states.Find(s => s.Name == Text(link, "From"));
                State to = states.Find(s => s.Name == Text(link, "To"));
                string place = "process " + name + ", link " + Text(link, "From") + " -> " + Text(link, "To");
                if (from == null || to == null)
                {
                    throw new ParsingException("The link joins a state that process " + name + " does not have (" + place + ").", ((IXmlLineInfo)link).LineNumber, 0, "");
                }
                try
                {
                    // Select, Event, Guard and Program are passed as text; walker.Link parses them
                    // against the process parameters.
                    transitions.Add(walker.Link(from, to, parameters, Text(link, "Select"), Text(link, "Event"), Text(link, "Guard"), Text(link, "Program")));
                }
                catch (OBLAVIK.ModelChecking.CSP.ParsingException ex)
                {
                    // walker.CurrentLabel names the label part being parsed when the error came,
                    // so the place points into that element, or at the link itself when the
                    // element is absent.
                    throw Place(link.Element(walker.CurrentLabel) ?? link, place + ", " + walker.CurrentLabel, ex);
                }
            }
            // SetTransitions also rebuilds each state's outgoing list from the whole list of
            // links.
            graph.SetTransitions(transitions);
            // Added only after all links parse, so a process with a bad link never enters
            // GraphDatabase.
            GraphDatabase.Add(name, graph);
        }

        /// <summary>
        /// Joins every process reference to the definition or graph it names, attaches the
        /// declared alphabets and the conditions of the reachability assertions.
        /// </summary>
        private void Link(LTSTreeWalker walker)
        {
            // dlist and dtokens are parallel static lists filled by the walker; the token at index
            // i gives the place of reference i in the declaration.
            for (int i = 0; i < LTSTreeWalker.dlist.Count; i++)
            {
                DefinitionRef reference = LTSTreeWalker.dlist[i];
                IToken token = LTSTreeWalker.dtokens[i];
                Definition def;
                SymbolicLTS graph;
                int parameters;
                // A definition is looked up before a graph; the duplicate check in Graph keeps one
                // name from being both.
                if (DefinitionDatabase.TryGetValue(reference.Name, out def))
                {
                    reference.Def = def;
                    parameters = def.LocalVariables.Count;
                }
                else if (GraphDatabase.TryGetValue(reference.Name, out graph))
                {
                    reference.GraphDef = graph;
                    parameters = graph.Parameters.Count;
                }
                else
                {
                    throw Error("Process " + reference.Name + " is not defined.", token);
                }
                // Arity must match exactly: a process with one parameter given no arguments fails
                // here.
                if (parameters != reference.Args.Length)
                {
                    throw Error("Process " + reference.Name + " takes " + parameters + " parameter(s) but is given " + reference.Args.Length + ".", token);
                }
            }

            // the variables of a definition include those of the definitions it names
            for (int round = 0; round < DefinitionDatabase.Count; round++)
            {
                // Each round recomputes every definition's GlobalVars, without duplicates, from
                // its process; there are as many rounds as definitions.
                foreach (Definition def in DefinitionDatabase.Values)
                {
                    def.GlobalVars = new List<string>(def.Process.GetGlobalVariables().Distinct());
                }
            }

            foreach (KeyValuePair<string, EventCollection> alphabet in walker.DeclaredAlphabets)
            {
                if (DefinitionDatabase.ContainsKey(alphabet.Key))
                {
                    DefinitionDatabase[alphabet.Key].AlphabetEvents = alphabet.Value;
                }
                else if (GraphDatabase.ContainsKey(alphabet.Key))
                {
                    GraphDatabase[alphabet.Key].AlphabetEvents = alphabet.Value;
                }
                else
                {
                    throw new ParsingException("#alphabet names process " + alphabet.Key + ", which is not defined.", 1, 0, alphabet.Key);
                }
            }

            foreach (AssertionBase assertion in AssertionDatabase.Values)
            {
                // Only reachability assertions need linking here: their label names a #define
                // condition looked up in DeclarationDatabase.
                AssertionReachability reachability = assertion as AssertionReachability;
                if (reachability != null)
                {
                    Expression condition;
                    if (!DeclarationDatabase.TryGetValue(reachability.ReachableStateLabel, out condition))
                    {
                        throw Error("The condition " + reachability.ReachableStateLabel + " is not defined (#define " + reachability.ReachableStateLabel + " ...;).", walker.ReachabilityTokens[reachability.ReachableStateLabel]);
                    }
                    reachability.ReachableStateCondition = condition;
                }
            }
        }

        private ParsingException Error(string message, IToken token)
        {
            // Without a token or a declaration there is no place to point at, so the error gets
            // line and column 0.
            return token == null || declaration == null ? new ParsingException(message, 0, 0, "") : Place(declaration, "the declaration", new ParsingException(message, token));
        }

        /// <summary>
        /// The processes that can run by themselves: those without parameters.
        /// </summary>
        public override List<string> GetProcessNames()
        {
            List<string> names = new List<string>();
            // Definitions come first, then graphs; a process that needs arguments cannot start a
            // run without them.
            names.AddRange(DefinitionDatabase.Values.Where(d => d.LocalVariables.Count == 0).Select(d => d.Name));
            names.AddRange(GraphDatabase.Values.Where(g => g.Parameters.Count == 0).Select(g => g.Name));
            return names;
        }

        public override List<string> GetGlobalVarNames()
        {
            // A copy, so callers cannot change the specification's list.
            return new List<string>(GlobalVariables);
        }

        public override string[] GetParameterNames(string process)
        {
            if (DefinitionDatabase.ContainsKey(process))
            {
                return DefinitionDatabase[process].LocalVariables.ToArray();
            }
            // An unknown process yields no parameters rather than an error.
            return GraphDatabase.ContainsKey(process) ? GraphDatabase[process].Parameters.ToArray() : new string[0];
        }

        public override Valuation GetEnvironment()
        {
            return SpecValuation;
        }

        private LTSConfiguration Initial(DefinitionRef reference)
        {
            // Each configuration starts from a clone of SpecValuation, so runs never change the
            // specification's own initial values; the process is built from the reference under
            // that valuation and the first event is named init.
            return new LTSConfiguration(reference.GetProcess(SpecValuation), "init", null, SpecValuation.GetClone());
        }

        public override ConfigurationBase SimulationInitialization(string startingProcess)
        {
            // A run starts with no arguments; if the name is in neither database, both links stay
            // null.
            DefinitionRef reference = new DefinitionRef(startingProcess, new Expression[0]);
            reference.Def = DefinitionDatabase.ContainsKey(startingProcess) ? DefinitionDatabase[startingProcess] : null;
            reference.GraphDef = GraphDatabase.ContainsKey(startingProcess) ? GraphDatabase[startingProcess] : null;
            return Initial(reference);
        }

        public override void AssertionInitialization(AssertionBase assertion)
        {
            DefinitionRef process = null, spec = null;
            // Each LTS assertion kind keeps its process reference; the three refinement kinds also
            // keep the specification side, which gets its own initial configuration.
            if (assertion is LTSAssertionDeadLock) process = ((LTSAssertionDeadLock)assertion).ProcessRef;
            else if (assertion is LTSAssertionReachability) process = ((LTSAssertionReachability)assertion).ProcessRef;
            else if (assertion is LTSAssertionLTL) process = ((LTSAssertionLTL)assertion).ProcessRef;
            else if (assertion is LTSAssertionRefinement) { process = ((LTSAssertionRefinement)assertion).ProcessRef; spec = ((LTSAssertionRefinement)assertion).SpecRef; }
            else if (assertion is LTSAssertionRefinementF) { process = ((LTSAssertionRefinementF)assertion).ProcessRef; spec = ((LTSAssertionRefinementF)assertion).SpecRef; }
            else if (assertion is LTSAssertionRefinementFD) { process = ((LTSAssertionRefinementFD)assertion).ProcessRef; spec = ((LTSAssertionRefinementFD)assertion).SpecRef; }

            assertion.InitialStep = Initial(process);
            if (spec != null)
            {
                ((AssertionRefinement)assertion).InitSpecStep = Initial(spec);
            }
        }

        /// <summary>
        /// The process table and the reference list are shared (static); the specification that
        /// holds the shared data has its own table in them.
        /// </summary>
        public override void LockSharedData()
        {
            base.LockSharedData();
            // Set after the base lock, so the static DataManager holds this specification's store
            // for as long as it is locked.
            CSPDataStore.DataManager = DataStore;
        }

        public override void LockSharedData(bool isVerification)
        {
            // The flag makes no difference: verification and other uses lock the same way.
            LockSharedData();
        }
    }
}
