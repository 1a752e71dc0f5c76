using System.Collections.Generic;
using Antlr.Runtime;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.RTS.Assertions;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.PRTS.LTS
{
    /// <summary>
    /// A probabilistic real-time model: the CSP specification (definitions, channels, variables,
    /// assertions) of OBLAVIK.CSP, read from the PRTS language (PRTS.g, PRTSTreeWalker). Its
    /// processes are OBLAVIK.RTS's real-time classes and the module's own (GuardProcess, PCase).
    /// Buffered channels are held in SpecValuation; the channels of size 0 are the synchronous
    /// ones.
    /// </summary>
    public sealed class Specification : OBLAVIK.CSP.LTS.Specification
    {
        /// <summary>
        /// The process table of this model (shared, static, while it is parsed, verified or
        /// simulated; see LockSharedData).
        /// </summary>
        public RTSDataStore DataStore;

        public Specification(string text, string options, string filePath)
            : base(text, options, filePath)
        {
        }

        protected override void ParseSpec(string spec, string option, string fileName)
        {
            LockSharedData();
            try
            {
                RTSDataStore.Reset();
                DataStore = RTSDataStore.DataManager;
                SpecValuation = new RTSValuation();
                SpecValuation.Channels = new Dictionary<string, ChannelQueue>();
                RTSTreeWalker.dlist = new List<DefinitionRef>();
                RTSTreeWalker.dtokens = new List<IToken>();

                PRTSParser parser = new PRTSParser(new CommonTokenStream(new PRTSLexer(new ANTLRStringStream(spec))));
                PRTSTreeWalker walker = new PRTSTreeWalker(this, option, spec);
                walker.Walk(parser.specification().Tree);
                Link(walker);
                UpdateDefinitionVariablesAndChannels();
                SetChannels();
            }
            finally
            {
                UnLockSharedData();
            }
        }

        /// <summary>
        /// Joins every process reference to its definition and checks the conditions the
        /// reachability assertions name.
        /// </summary>
        private void Link(PRTSTreeWalker walker)
        {
            for (int i = 0; i < RTSTreeWalker.dlist.Count; i++)
            {
                DefinitionRef reference = RTSTreeWalker.dlist[i];
                Definition def;
                if (!DefinitionDatabase.TryGetValue(reference.Name, out def))
                {
                    throw Error("Process " + reference.Name + " is not defined.", RTSTreeWalker.dtokens[i]);
                }
                if (def.LocalVariables.Length != reference.Args.Length)
                {
                    throw Error("Process " + reference.Name + " takes " + def.LocalVariables.Length + " parameter(s) but is given " + reference.Args.Length + ".", RTSTreeWalker.dtokens[i]);
                }
                reference.Def = def;
            }
            foreach (KeyValuePair<string, EventCollection> alphabet in walker.Alphabets)
            {
                if (!DefinitionDatabase.ContainsKey(alphabet.Key))
                {
                    throw Error("#alphabet names process " + alphabet.Key + ", which is not defined.", walker.Tokens[alphabet.Key]);
                }
                DefinitionDatabase[alphabet.Key].AlphabetEvents = alphabet.Value;
            }
            foreach (KeyValuePair<string, IToken> label in walker.Conditions)
            {
                if (!DeclarationDatabase.ContainsKey(label.Key))
                {
                    throw Error("The condition " + label.Key + " is not defined (#define " + label.Key + " ...;).", label.Value);
                }
            }
        }

        private static ParsingException Error(string message, IToken token)
        {
            return token == null ? new ParsingException(message, 0, 0, "") : new ParsingException(message, token);
        }

        /// <summary>
        /// The synchronous channels (size 0) of this model, which the shared (static) list names
        /// while the model is in use.
        /// </summary>
        private void SetChannels()
        {
            SyncrhonousChannelNames = new List<string>();
            foreach (KeyValuePair<string, ChannelQueue> pair in ChannelDatabase)
            {
                if (pair.Value.Size == 0)
                {
                    SyncrhonousChannelNames.Add(pair.Key);
                }
            }
            HasSyncrhonousChannel = SyncrhonousChannelNames.Count > 0;
        }

        /// <summary>
        /// The shared data (the process table, the synchronous channels, the imported methods, the
        /// tau urgency option, the first clock of the processes) becomes this model's.
        /// </summary>
        public override void LockSharedData()
        {
            base.LockSharedData();
            if (DataStore != null)
            {
                RTSDataStore.DataManager = DataStore;
                SetChannels();
            }
            RTSAssertionRefinementTime.TauUrgency = Ultility.Ultility.TAU_URGENT;
            // the processes number their clocks from 1 (a timed refinement reserves clock 1)
            ZoneConfiguration.FirstProcessTimer = 1;
        }

        public override void LockSharedData(bool isVerification)
        {
            LockSharedData();
        }

        public override ProcessBase GetProcessDef(string name)
        {
            Definition def;
            if (!DefinitionDatabase.TryGetValue(name, out def))
            {
                return null;
            }
            return new DefinitionRef(name, new Expression[0]) { Def = def };
        }

        /// <summary>
        /// The state of the process with its clocks started (from clock timerID on).
        /// </summary>
        private RTSConfiguration Initial(ProcessBase process, Valuation env, byte timerID)
        {
            RTSProcess start = process is DefinitionRef ? ((DefinitionRef)process).GetProcess(env) : RTSProcess.Of(process);
            RTSConfiguration config = new RTSConfiguration(start, "init", null, env);
            RTSProcess timed = (RTSProcess)start.SetTimer(timerID, config, new List<string>());
            if (timed != null)
            {
                Valuation timerEnv = env.GetDBMClone();
                for (byte id = 1; id <= timerID; id++)
                {
                    timerEnv.DBM.AddTimer(id);
                }
                config = new RTSConfiguration(timed, "init", null, timerEnv);
            }
            return config;
        }

        public override Configuration SimulationInitialization(ProcessBase startingProcess)
        {
            return Initial(startingProcess, SpecValuation.GetClone(), 1);
        }

        /// <summary>
        /// The initial states of the assertions on OBLAVIK.RTS's classes and the framework's (those
        /// that name their process as ProcessDef); the module's own assertions set theirs.
        /// </summary>
        public override void AssertionInitialization(AssertionBase assertion)
        {
            if (assertion.ProcessDef == null)
            {
                return;
            }
            Valuation env = SpecValuation.GetVariableChannelClone(assertion.GetRelevantVariables(), assertion.GetRelevantChannels());
            byte timerID = (byte)(assertion is RTSAssertionRefinementTime ? 2 : 1);
            assertion.InitialStep = Initial(assertion.ProcessDef, env, timerID);
            AssertionRefinement refinement = assertion as AssertionRefinement;
            if (refinement != null)
            {
                refinement.InitSpecStep = Initial(refinement.Spec, env, timerID);
            }
        }
    }
}
