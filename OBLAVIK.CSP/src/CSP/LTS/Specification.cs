using System.Collections.Generic;
using Antlr.Runtime;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// A CSP# model: process definitions, channels (buffered ones with their size, size 0 for
    /// synchronous ones; channel arrays with their length), the constants, the global variables
    /// and the assertions. ParseSpec reads a CSP# model into it (CSP.g, CSPTreeWalker); the
    /// languages built on CSP (nesC, real-time CSP) derive from it and read their own models in
    /// their ParseSpec.
    /// </summary>
    public class Specification : SpecificationBase
    {
        /// <summary>
        /// The length of each channel array, by channel name.
        /// </summary>
        public static Dictionary<string, int> ChannelArrayDatabase = new Dictionary<string, int>();

        /// <summary>
        /// Set while a timed refinement assertion runs on timed processes.
        /// </summary>
        public static bool TimedRefinementAssertion;

        public Dictionary<string, OBLAVIK.Common.Classes.LTS.Definition> DefinitionDatabase = new Dictionary<string, OBLAVIK.Common.Classes.LTS.Definition>();
        public Dictionary<string, ChannelQueue> ChannelDatabase = new Dictionary<string, ChannelQueue>();
        public Valuation SpecValuation = new Valuation();

        /// <summary>
        /// The constants of the model (#define N 5; and the names of enum), by name.
        /// </summary>
        public Dictionary<string, Expression> GlobalConstantDatabase = new Dictionary<string, Expression>();

        /// <summary>
        /// The files the model includes; the CSP# language of this module has no include, so it
        /// stays empty.
        /// </summary>
        public List<string> IncludeFiles = new List<string>();

        /// <summary>
        /// Whether a variable of the model may take any value; the CSP# language of this module
        /// declares none, so it stays false.
        /// </summary>
        public bool HasWildVariable;

        /// <summary>
        /// The model data that the process classes read from static fields (the process table,
        /// the channel arrays, the synchronous channels), put there while this specification
        /// holds the shared data; null for a model that a derived front end reads.
        /// </summary>
        public SharedDataObjects SharedData;

        /// <summary>
        /// The public static methods of the libraries the model imports (call(m, ...)), by name.
        /// </summary>
        public Dictionary<string, System.Reflection.MethodInfo> CSharpMethods = new Dictionary<string, System.Reflection.MethodInfo>();

        /// <summary>
        /// The types of the imported libraries that are values of the model (var&lt;T&gt; x), by name.
        /// </summary>
        public Dictionary<string, System.Type> LibraryTypes = new Dictionary<string, System.Type>();

        public Specification(string spec)
            : this(spec, "", "")
        {
        }

        public Specification(string spec, string option, string fileName)
            : base(spec, fileName)
        {
            ChannelArrayDatabase = new Dictionary<string, int>();
            TimedRefinementAssertion = false;
            if (!string.IsNullOrEmpty(spec))
            {
                ParseSpec(spec, option, fileName);
            }
        }

        /// <summary>
        /// Reads the CSP# model text into this specification (a syntax or declaration error is a
        /// ParsingException); the front ends of the derived languages give their own.
        /// </summary>
        protected virtual void ParseSpec(string spec, string option, string fileName)
        {
            SharedData = new SharedDataObjects();
            LockSharedData();
            try
            {
                CSPParser parser = new CSPParser(new CommonTokenStream(new CSPLexer(new ANTLRStringStream(spec))));
                new CSPTreeWalker(this, option).Walk(parser.specification().Tree, spec);

                SpecValuation.Channels = new Dictionary<string, ChannelQueue>();
                foreach (KeyValuePair<string, ChannelQueue> pair in ChannelDatabase)
                {
                    if (pair.Value.Size > 0)
                    {
                        SpecValuation.Channels.Add(pair.Key, pair.Value.Clone());
                    }
                    else
                    {
                        SharedData.SyncrhonousChannelNames.Add(pair.Key);
                    }
                }
                SharedData.HasSyncrhonousChannel = SharedData.SyncrhonousChannelNames.Count > 0;
                SharedData.LockSpecificationData();
                UpdateDefinitionVariablesAndChannels();
            }
            finally
            {
                UnLockSharedData();
            }
        }

        /// <summary>
        /// The shared (static) model data is this specification's while it holds it.
        /// </summary>
        public override void LockSharedData()
        {
            base.LockSharedData();
            OBLAVIK.Common.Classes.Ultility.Ultility.CSharpMethods = CSharpMethods;
            if (SharedData != null)
            {
                CSPDataStore.DataManager = SharedData.DataManager;
                ChannelArrayDatabase = SharedData.ChannelArrayDatabase;
                SharedData.LockSpecificationData();
            }
        }

        /// <summary>
        /// #import "Name": the library with that full name (OBLAVIK.Lib.Queue, OBLAVIK.Lib.Set,
        /// ..., in src/Lib of this part, for every module built on this specification): its public
        /// static methods can be called with call(m, ...), and its type, when it is a value of the
        /// model, gives variables (var&lt;Set&gt; s).
        /// </summary>
        public void Import(IToken name)
        {
            string fullName = name.Text.Trim('"');
            System.Type library = typeof(Specification).Assembly.GetType(fullName);
            if (library == null)
            {
                throw new ParsingException("The library " + fullName + " is not in the repository.", name);
            }
            foreach (System.Reflection.MethodInfo method in library.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                CSharpMethods[method.Name] = method;
            }
            if (typeof(ExpressionValue).IsAssignableFrom(library))
            {
                LibraryTypes[library.Name] = library;
            }
        }

        /// <summary>
        /// The value of var&lt;T&gt; x = new T(args); (var&lt;T&gt; x; without arguments) of an imported type T.
        /// </summary>
        public ExpressionValue NewLibraryValue(IToken type, object[] args)
        {
            System.Type library;
            if (!LibraryTypes.TryGetValue(type.Text, out library))
            {
                throw new ParsingException("The type " + type.Text + " is not in a library the model imports.", type);
            }
            try
            {
                return (ExpressionValue)System.Activator.CreateInstance(library, args);
            }
            catch (System.MissingMethodException)
            {
                throw new ParsingException("The type " + type.Text + " takes no " + args.Length + " argument(s).", type);
            }
        }

        /// <summary>
        /// call(m, args): m is a static method of an imported library.
        /// </summary>
        public StaticMethodCall NewStaticMethodCall(IToken method, Expression[] args)
        {
            if (!CSharpMethods.ContainsKey(method.Text))
            {
                throw new ParsingException("The method " + method.Text + " is not in a library the model imports.", method);
            }
            return new StaticMethodCall(method.Text, args);
        }

        /// <summary>
        /// x.m(args): x is a global variable of the model (a value of an imported library's type).
        /// </summary>
        public ClassMethodCall NewClassMethodCall(IToken variable, string method, Expression[] args)
        {
            if (SpecValuation.Variables == null || !SpecValuation.Variables.ContainsKey(variable.Text))
            {
                throw new ParsingException("Variable " + variable.Text + " is not declared.", variable);
            }
            return new ClassMethodCall(variable.Text, method, args);
        }

        public override void LockSharedData(bool isVerification)
        {
            LockSharedData();
        }

        /// <summary>
        /// An assertion on processes of the model starts from them in the initial valuation;
        /// the specification side of a refinement or equivalence too.
        /// </summary>
        public override void AssertionInitialization(AssertionBase assertion)
        {
            assertion.InitialStep = new Configuration(assertion.ProcessDef, "init", null, GetEnvironment(), false);
            AssertionRefinement refinement = assertion as AssertionRefinement;
            if (refinement != null)
            {
                refinement.InitSpecStep = new Configuration(refinement.Spec, "init", null, GetEnvironment(), false);
            }
        }

        public override ProcessBase GetProcessDef(string name)
        {
            Definition def = DefinitionDatabase.ContainsKey(name) ? DefinitionDatabase[name] as Definition : null;
            if (def != null)
            {
                return new DefinitionRef(name, new Expression[0]) { Def = def };
            }
            return null;
        }

        /// <summary>
        /// Works out, for every definition, the global variables and channels its process uses,
        /// through the definitions it calls (to a fixed point, since definitions may call each
        /// other), as DefinitionRef reports them.
        /// </summary>
        public void UpdateDefinitionVariablesAndChannels()
        {
            bool changed = true;
            while (changed)
            {
                changed = false;
                foreach (OBLAVIK.Common.Classes.LTS.Definition def in DefinitionDatabase.Values)
                {
                    foreach (string var in def.Process.GetGlobalVariables())
                    {
                        if (!def.GlobalVars.Contains(var) && SpecValuation.Variables != null && SpecValuation.Variables.ContainsKey(var))
                        {
                            def.GlobalVars.Add(var);
                            changed = true;
                        }
                    }
                    foreach (string channel in def.Process.GetChannels())
                    {
                        if (!def.Channels.Contains(channel))
                        {
                            def.Channels.Add(channel);
                            changed = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The variables an expression (e.g. the program of a data operation) reads or writes.
        /// </summary>
        public List<string> ExtractProcessVariables(Expression expression)
        {
            return new List<string>(expression.GetVars());
        }

        /// <summary>
        /// The channel names the given channels stand for: each element of a channel array, by
        /// its index (c[0], c[1], ...), the others as they are.
        /// </summary>
        public List<string> GetChannelNames(List<string> channels)
        {
            List<string> names = new List<string>();
            foreach (string channel in channels)
            {
                int length;
                if (ChannelArrayDatabase.TryGetValue(channel, out length))
                {
                    for (int i = 0; i < length; i++)
                    {
                        names.Add(channel + "[" + i + "]");
                    }
                }
                else
                {
                    names.Add(channel);
                }
            }
            return names;
        }

        /// <summary>
        /// The processes that can be run on their own: the definitions without parameters.
        /// </summary>
        public override List<string> GetProcessNames()
        {
            List<string> names = new List<string>();
            foreach (OBLAVIK.Common.Classes.LTS.Definition def in DefinitionDatabase.Values)
            {
                if (def.LocalVariables.Length == 0)
                {
                    names.Add(def.Name);
                }
            }
            return names;
        }

        /// <summary>
        /// The initial valuation: the global variables with their initial values and the buffered
        /// channels, empty; the channels of size 0 become the synchronous ones.
        /// </summary>
        public override Valuation GetEnvironment()
        {
            Valuation env = SpecValuation.GetClone();
            Dictionary<string, ChannelQueue> channels = new Dictionary<string, ChannelQueue>();
            SyncrhonousChannelNames = new List<string>();
            foreach (KeyValuePair<string, ChannelQueue> pair in ChannelDatabase)
            {
                if (pair.Value.Size > 0)
                {
                    channels.Add(pair.Key, pair.Value.Clone());
                }
                else
                {
                    SyncrhonousChannelNames.Add(pair.Key);
                }
            }
            HasSyncrhonousChannel = SyncrhonousChannelNames.Count > 0;
            env.Channels = channels;
            return env;
        }

        public override ConfigurationBase SimulationInitialization(string startingProcess)
        {
            ProcessBase process = GetProcessDef(startingProcess);
            return process == null ? null : SimulationInitialization(process);
        }

        /// <summary>
        /// The initial state for simulating the process.
        /// </summary>
        public virtual Configuration SimulationInitialization(ProcessBase startingProcess)
        {
            return new Configuration(startingProcess, "init", null, GetEnvironment());
        }
    }
}
