/*
 * Holds a parsed CSP specification and the tables built from it: definitions, alphabets,
 * declarations, assertions, channels and the global variable environment. Parsing runs the text
 * through an ANTLR lexer and parser, then through a tree walker that receives the parser's name
 * tables and this instance. Afterwards, LTL and reachability assertions are finished in place. The
 * other members read these tables to print the specification back as text, list parameterless
 * processes, look up a process or a reference to it, and pick the data manager used for checking.
 * Parse clears the tables before reparsing, so one instance can be reused for new text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.LTL;
using Antlr.Runtime;
using System.Windows.Forms;
using Antlr.Runtime.Tree;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Ultility;


namespace OBLAVIK.ModelChecking.ModelChecking
{
    public sealed class Specification
    {
        #region Public Fields
        /// <summary>
        /// Assertion keys in the order AssertionDatabase listed them after the last parse; this
        /// stays null until a parse runs.
        /// </summary>
        public List<string> Assertions;

        public Dictionary<string, Definition> DefinitionDatabase = new Dictionary<string, Definition>(16);
        public Dictionary<string, EventCollection> AlphaDatabase = new Dictionary<string, EventCollection>(8);
        public Dictionary<string, Expression> DeclarationDatabase = new Dictionary<string, Expression>(8);
        public Dictionary<string, AssertionBase> AssertionDatabase = new Dictionary<string, AssertionBase>(8);
        public Dictionary<string, OBLAVIKQueue> ChannelDatabase = new Dictionary<string, OBLAVIKQueue>(8);
        public Expressions.Environment SpecEnvironment = new Expressions.Environment();
        /// <summary>
        /// Names of the global variables, filled from the SpecEnvironment keys after each parse.
        /// </summary>
        public List<string> GlobalVars = new List<string>();

        public bool HasFairEvent;

        public string SpecDescription = "";

        public DataManagerBase DataManager = null;
        #endregion

        #region Public Methods
        public Specification()
        {
            // SpecEnvironment was just created by its field initializer, so this copies whatever
            // keys a new environment holds.
            foreach (string VarName in SpecEnvironment.Keys)
            {
                GlobalVars.Add(VarName);
            }
        }

        public Specification(string spec, string option)
        {
            ParseSpec(spec, option);

            //find out the global variables
            foreach (string VarName in SpecEnvironment.Keys)
            {
                GlobalVars.Add(VarName);
            }
        }

        public void Parse(string spec, string option)
        {
            // Clearing first keeps definitions and assertions from an earlier parse out of the new
            // tables. GlobalVars is emptied here too, so the loop below does not add names twice.
            ClearDatabase();
            ParseSpec(spec, option);

            //find out the global variables
            foreach (string VarName in SpecEnvironment.Keys)
            {
                GlobalVars.Add(VarName);
            }
        }
        #endregion

        #region Private methods

        private void ParseSpec(string spec, string option)
        {
            // The global variable environment is emptied here because ClearDatabase leaves it
            // alone.
            SpecEnvironment.Clear();

            ICharStream inputStream = new ANTLRStringStream(spec);
            CSPTreeLexer cspLexer = new CSPTreeLexer(inputStream);
            CommonTokenStream tokenStream = new CommonTokenStream(cspLexer);
            CSPTreeParser cspParser = new CSPTreeParser(tokenStream);
            // The parser's top rule yields the syntax tree that the tree walker consumes below.
            AstParserRuleReturnScope<CommonTree, IToken> astTree = cspParser.specification();


            //create the tree grammar
            CommonTreeNodeStream nodeStream = new CommonTreeNodeStream(astTree.Tree);
            // Setting TokenStream links the node stream back to the lexed tokens the tree was
            // built from.
            nodeStream.TokenStream = tokenStream;
            CSPTreeWalker evaluator = new CSPTreeWalker(nodeStream);
            //copy the variable, channel declaration
            evaluator.GlobalVarNames = cspParser.GlobalVarNames;
            evaluator.GlobalConstNames = cspParser.GlobalConstNames;
            evaluator.GlobalRecordNames = cspParser.GlobalRecordNames;
            evaluator.ChannelNames = cspParser.ChannelNames;
            evaluator.LTLStatePropertyNames = cspParser.LTLStatePropertyNames;
            evaluator.DefinitionNames = cspParser.DefinitionNames;
            // The walker gets this instance along with the name tables the parser collected, and
            // program(option) runs the walk, so the tables must be copied before that call.
            evaluator.Spec = this;
            evaluator.program(option);

            //get the verification tasks
            Assertions = new List<string>(AssertionDatabase.Keys);

            AssertionBase internalBase;
            AssertionReachability reach;
            // The loop walks the copied key list rather than the dictionary itself, so entries in
            // AssertionDatabase can be replaced during the loop.
            foreach (string assert in Assertions)
            {
                internalBase = AssertionDatabase[assert];

                // Only LTL and reachability assertions are adjusted; every other kind is left in
                // the table as parsed.
                if (internalBase is AssertionLTL)
                {
                    // The automaton is initialized with the declarations before its
                    // ReachibilityCondition is read.
                    internalBase.BA.Initialize(DeclarationDatabase);

                    if (internalBase.BA.ReachibilityCondition != null)
                    {
                        //change the current ltl assertion to equivalent reachability property

                        reach = new AssertionReachability(internalBase.ProcessDef, internalBase.BA.ReachibilityCondition.ToString());
                        // The LTL assertion is replaced by an equivalent reachability check. The
                        // original assertion is kept for its text and its automaton.
                        reach.ReachableStateCondition = internalBase.BA.ReachibilityCondition;
                        reach.EquivelantLTLAssertion = internalBase as AssertionLTL;
                        reach.BA = internalBase.BA;

                        AssertionDatabase[assert] = reach;
                    }
                    else
                    {
                        // Without a reachability condition, the LTL assertion is kept as it is.
                        AssertionDatabase[assert] = internalBase;
                    }



                }
                else if (internalBase is AssertionReachability)
                {
                    (internalBase as AssertionReachability).ReachableStateCondition = DeclarationDatabase[((AssertionReachability)internalBase).ReachableStateLabel];
                    // The condition was looked up just above by the assertion's label in
                    // DeclarationDatabase, and the dictionary indexer throws if no declaration has
                    // that label.
                    AssertionDatabase[assert] = internalBase;
                }
            }
        }
        #endregion

        #region IFastModel Members

        /// <summary>
        /// Rebuilds specification text from the tables: global variables, channels with their size,
        /// every process definition, alphabets, #define declarations and #assert lines. Optional
        /// sections appear only when their table is non-empty, while the process section header is
        /// always written. Assertions are written by their key alone.
        /// </summary>
        public string GetSpecification()
        {
            StringBuilder sb = new StringBuilder();

            if (SpecEnvironment.Count > 0)
            {
                sb.AppendLine("//====================Global Variable Definitions====================");
                foreach (KeyValuePair<string, Expression> pair in SpecEnvironment)
                {
                    sb.AppendLine("var " + pair.Key + " = " + pair.Value + ";");
                }
            }


            if (ChannelDatabase.Count > 0)
            {
                sb.AppendLine("//====================Channel Definitions====================");
                foreach (KeyValuePair<string, OBLAVIKQueue> pair in ChannelDatabase)
                {
                    sb.AppendLine("channel " + pair.Key + " " + pair.Value.Size + ";");
                }
            }

            sb.AppendLine("//====================Process Definitions====================");
            foreach(Definition definition in DefinitionDatabase.Values)
            {
                sb.AppendLine(definition.GetFullDefinition());
            }


            if (AlphaDatabase.Count > 0)
            {
                sb.AppendLine("\r\n//============================Alphabets Definitions============================");
                foreach (KeyValuePair<string, EventCollection> pair in AlphaDatabase)
                {
                    // The event collection is cast to a list of events so the shared list printer
                    // can format it between the braces.
                    sb.AppendLine("#alphabet " + pair.Key + " {" + Ultility.Ultility.PPStringList<Event>((List<Event>)pair.Value) + "};");
                }

            }

            if (DeclarationDatabase.Count > 0)
            {
                sb.AppendLine("\r\n//============================Declarations============================");
                foreach (KeyValuePair<string, Expression> pair in DeclarationDatabase)
                {
                    sb.AppendLine("#define " + pair.Key + " " + pair.Value + ";");
                }
            }

            if (AssertionDatabase.Count > 0)
            {
                sb.AppendLine("\r\n//============================Asserstion Definitions============================");
                foreach (KeyValuePair<string, AssertionBase> pair in AssertionDatabase)
                {
                    sb.AppendLine("#assert " + pair.Key + ";");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Resets the fair-event flag and empties every table except SpecEnvironment and the
        /// Assertions list.
        /// </summary>
        public void ClearDatabase()
        {
            HasFairEvent = false;
            DeclarationDatabase.Clear();
            DefinitionDatabase.Clear();
            AlphaDatabase.Clear();
            AssertionDatabase.Clear();
            GlobalVars.Clear();
            ChannelDatabase.Clear();
        }
        /// <summary>
        /// Assign an data manager which will be used to check the input specification's assertions
        /// </summary>
        /// <param name="dbType"></param>
        public void AssignDataManager(DataManagerType dbType)
        {
            // Table and recursive unified map both get a table manager. When a manager already
            // exists, its ExpressionHashTable is passed to the new manager's constructor. Any
            // other type leaves DataManager unchanged.
            switch (dbType)
            {
                case DataManagerType.DataManagerTable:
                case DataManagerType.RecursiveUnifiedMap:
                    if (DataManager == null)
                        DataManager = new DataManagerTable();
                    else
                        DataManager = new DataManagerTable(DataManager.ExpressionHashTable);
                    break;
                case DataManagerType.DataManagerTree:
                    if (DataManager == null)
                        DataManager = new DataManagerTree();
                    else
                        DataManager = new DataManagerTree(DataManager.ExpressionHashTable);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns, in sorted order, the names of definitions with no local variables, that is,
        /// those taking no parameters.
        /// </summary>
        public List<string> GetProcessNames()
        {
            List<string> names = new List<string>(this.DefinitionDatabase.Count);

            //only return those processes whose parameters are empty
            foreach (KeyValuePair<string, Definition> pair in this.DefinitionDatabase)
            {
                if (pair.Value.LocalVariables.Length == 0)
                {
                    names.Add(pair.Key);
                }
            }

            names.Sort();

            return names;
        }

        public List<string> GetQueryNames()
        {
            return null;
        }

        /// <summary>
        /// Returns the process body of the named definition, or null when no definition has that
        /// name.
        /// </summary>
        public ProcessBase GetProcess(string name)
        {
            if (DefinitionDatabase.ContainsKey(name))
            {
                return DefinitionDatabase[name].Process;
            }
            
            return null;
        }
        
        public DefinitionRef GetProcessDef(string name)
        {
            if (DefinitionDatabase.ContainsKey(name))
            {
                // The reference is built with an empty argument array, matching a definition with
                // no parameters, and its Def is set directly to the stored definition instead of
                // being looked up later.
                DefinitionRef processRef = new DefinitionRef(
                    this,
                    DefinitionDatabase[name].Name,
                    new Expression[0]
                );

                processRef.Def = DefinitionDatabase[name];
                return processRef;
            }
            
            return null;
        }
        #endregion
    }
}
