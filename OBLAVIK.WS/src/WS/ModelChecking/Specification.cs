/*
 * Parses a web-service model text with an ANTLR lexer, parser and tree walker into a choreography,
 * an orchestration, declarations, assertions and service channels, then finishes the assertions
 * and gives the orchestration its channel maps. One constructor installs a fresh global DataStore;
 * the other builds a SharedDataObjects and holds the shared-data lock while parsing, then copies
 * the static synchronous-channel settings into it. After construction, GetSpecification prints the
 * model back as text, and AssertionInitialization and SimulationInitialization build starting
 * Configurations from a clone of the orchestration's valuation.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.WS.LTS;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.WS.Ultility;

namespace OBLAVIK.WS.ModelChecking
{
    public sealed class Specification : SpecificationBase, OBLAVIK.Common.SpecificationInterface
    {
        public Choreography Chor;
        public Orchestration Orch;
        public List<string> Assertions;
        /// <summary>
        /// Keyed by channel name and printed as "channel name size;". After parsing, the
        /// orchestration's valuation holds this same dictionary instance, not a copy.
        /// </summary>
        public Dictionary<string, ServiceQueue> ServiceChannelDatabase = new Dictionary<string, ServiceQueue>(8);

        public string SpecDescription = "";

        public SharedDataObjects SharedData;

        /// <summary>
        /// Static, so every Specification shares these, and each parse overwrites what an earlier
        /// one left. `new` hides the base-class members of the same names.
        /// </summary>
        public new static List<string> SyncrhonousChannelNames;
        public new static bool HasSyncrhonousChannel;
        
        public Specification(string spec)
            : base (spec, null)
        {            
            // Emptied before parsing so that the Count test at the end of ParseSpec sees only this
            // spec's channels.
            SyncrhonousChannelNames = new List<string>(0);

            DataStore.DataManager = new DataStore();
            ParseSpec(spec, "");
        }

        public Specification(string spec, string option, string filePath)
            : base(spec, filePath)
        {
            SharedData = new SharedDataObjects(new DataStore());
            // The lock is taken before parsing and released in the finally block, so a throwing
            // parse still unlocks.
            Ultility.Ultility.GrabSharedDataLock();
            Ultility.Ultility.LockSharedData(this);

            try
            {
                ParseSpec(spec, option);

                // Copies the static values into this instance, so a later parse that changes the
                // statics leaves this spec's shared data as it was.
                SharedData.HasSyncrhonousChannel = HasSyncrhonousChannel;
                SharedData.SyncrhonousChannelNames = SyncrhonousChannelNames;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Ultility.Ultility.UnLockSharedData(this);
            }
        }


        private void ParseSpec(string spec, string option)
        {
            // Resets the static counter so each parse starts from zero and not from where an
            // earlier parse stopped.
            Ultility.Ultility.PortNumber = 0;
            Antlr.Runtime.ICharStream input = new Antlr.Runtime.ANTLRStringStream(spec);
            WSTreeLexer lexer = new WSTreeLexer(input);
            Antlr.Runtime.CommonTokenStream tokens = new Antlr.Runtime.CommonTokenStream(lexer);

            WSTreeParser parser = new WSTreeParser(tokens);
            var r = parser.specification();

            Antlr.Runtime.Tree.CommonTreeNodeStream nodes = new Antlr.Runtime.Tree.CommonTreeNodeStream(r.Tree);
            // The tree node stream needs the original token stream to reach token text while
            // walking.
            nodes.TokenStream = tokens;
            WSTreeWalker walker = new WSTreeWalker(nodes);

            // The name tables the parser gathered are handed to the walker before program runs,
            // and Spec points the walker at this instance.
            walker.GlobalVarNames = parser.GlobalVarNames;
            walker.GlobalConstNames = parser.GlobalConstNames;
            walker.GlobalRecordNames = parser.GlobalRecordNames;
            walker.ChannelNames = parser.ChannelNames;
            walker.LTLStatePropertyNames = parser.LTLStatePropertyNames;
            walker.DefinitionNames = parser.DefinitionNames;
            walker.ChorName = parser.ChorName;
            walker.OrchName = parser.OrchName;
            walker.VarRoleMapping = parser.VarRoleMapping;
            walker.RoleChannelMapping = parser.RoleChannelMapping;
            walker.Spec = this;

            walker.program(option);

            // Looping over a copy of the keys lets the loop write entries back into
            // AssertionDatabase.
            this.Assertions = new List<string>(AssertionDatabase.Keys);

            AssertionBase at;
            foreach (var key in Assertions)
            {
                at = AssertionDatabase[key];

                // LTL assertions get their BA initialized against the declarations. A reachability
                // assertion takes its condition from DeclarationDatabase by label, and a label
                // that was never declared throws KeyNotFoundException.
                if (at is AssertionLTL || at is AssertionLTLSafety)
                {
                    at.BA.Initialize(DeclarationDatabase);
                    AssertionDatabase[key] = at;
                }
                else if (at is AssertionReachability)
                {
                    (at as AssertionReachability).ReachableStateCondition = DeclarationDatabase[(at as AssertionReachability).ReachableStateLabel];
                    AssertionDatabase[key] = at;
                }
            }

            // The orchestration starts with no channel queues and with the service channel
            // dictionary itself.
            Orch.OrchValuation.Channels = new Dictionary<string, ChannelQueue>();
            Orch.OrchValuation.ServiceChannels = ServiceChannelDatabase;

            HasSyncrhonousChannel = SyncrhonousChannelNames.Count > 0;
        }

        public override string GetSpecification()
        {
            // Sections come in this order: channels, choreography, orchestration, declarations,
            // assertions. Each header is written only when its collection is non-empty, e.g.
            // channel "c" of size 2 gives "channel c 2;".
            StringBuilder sb = new StringBuilder();

            if (ServiceChannelDatabase.Count > 0)
            {
                sb.AppendLine("//====================Channel Definitions====================");
                foreach (var channel in ServiceChannelDatabase)
                {
                    sb.AppendLine("channel " + channel.Key + " " + channel.Value.Size + ";");
                }
            }

            sb.AppendLine(Chor.GetSpecification());
            sb.AppendLine(Orch.GetSpecification());            

            #region Declarations and Assertion

            if (DeclarationDatabase.Count > 0)
            {
                sb.AppendLine("\r\n//============================Declarations============================");
                foreach (var item in DeclarationDatabase)
                {
                    sb.AppendLine("#define " + item.Key + " " + item.Value + ";");
                }
            }

            if (AssertionDatabase.Count > 0)
            {
                sb.AppendLine("\r\n//============================Asserstion Definitions============================");
                foreach (var item in AssertionDatabase)
                {
                    sb.AppendLine("#assert " + item.Key + ";");
                }
            }

            #endregion

            return sb.ToString();
        }

        public void ClearDatabase()
        {
            // Empties the three databases. Chor, Orch and Assertions are kept.
            this.DeclarationDatabase.Clear();
            this.AssertionDatabase.Clear();
            this.ServiceChannelDatabase.Clear();
        }

        public override List<string> GetProcessNames()
        {
            // Returns exactly one name, the orchestration process's.
            List<string> list = new List<string>(1);
            list.Add(Orch.Process.Name);
            return list;
        }

        public WSProcessBase GetProcess(string name)
        {
            // Ignores name and returns the orchestration's process body.
            return Orch.Process.Def.Process;
        }

        public override ProcessBase GetProcessDef(string name)
        {
            // Ignores name, so every process name resolves to the orchestration.
            return Orch.Process;
        }

        public override void AssertionInitialization(AssertionBase assertionBase)
        {
            // When no service channels exist, newServiceQ stays null. Otherwise it is a new
            // dictionary whose entries refer to the same ServiceQueue objects.
            Dictionary<string, ServiceQueue> newServiceQ = null;
            if (ServiceChannelDatabase.Count > 0)
            {
                newServiceQ = new Dictionary<string, ServiceQueue>();
                foreach (var q in ServiceChannelDatabase)
                {
                    newServiceQ.Add(q.Key, q.Value);
                }
            }

            // The clone gets an empty channel map, so the search starts with no queued messages.
            WSValuation newVal = Orch.OrchValuation.GetVariableClone() as WSValuation;
            newVal.Channels = new Dictionary<string, ChannelQueue>();
            newVal.ServiceChannels = newServiceQ;

            assertionBase.InitialStep = new Configuration(assertionBase.ProcessDef, "init", null, newVal);
            if (assertionBase is AssertionRefinement)
            {
                AssertionRefinement temp = assertionBase as AssertionRefinement;
                // The specification side of a refinement starts from the same newVal object as the
                // implementation side.
                temp.InitSpecStep = new Configuration((temp.Spec as DefinitionRef).GetProcess(null), "init", null, newVal);
            }
        }

        /// <summary>
        /// The orchestration's first state for simulation: its variables, empty channels and the
        /// declared service channels, as an assertion starts from.
        /// </summary>
        public override ConfigurationBase SimulationInitialization(string startingProcess)
        {
            WSValuation valuation = Orch.OrchValuation.GetVariableClone() as WSValuation;
            valuation.Channels = new Dictionary<string, ChannelQueue>();
            // Unlike AssertionInitialization, this always builds a new dictionary, even an empty
            // one, never null.
            valuation.ServiceChannels = new Dictionary<string, ServiceQueue>(ServiceChannelDatabase);
            return new Configuration(GetProcessDef(startingProcess), "init", null, valuation);
        }

        public override Valuation GetEnvironment()
        {
            // Returns the live valuation, not a clone, so changes made through it reach the
            // orchestration.
            return this.Orch.OrchValuation;
        }

        public override void LockSharedData()
        {
            // Delegates to the static helper in Ultility, passing this instance.
            Ultility.Ultility.LockSharedData(this);
        }
        public override void UnLockSharedData()
        {
            Ultility.Ultility.UnLockSharedData(this);
        }
        public override bool GrabSharedDataLock()
        {
            // Returns whatever the static helper reports about taking the lock.
            return Ultility.Ultility.GrabSharedDataLock();            
        }
    }

    /// <summary>
    /// Per-specification holder for the data store, the synchronous-channel settings and a
    /// name-to-method map. The second Specification constructor creates one and, after parsing,
    /// overwrites the two channel fields.
    /// </summary>
    public sealed class SharedDataObjects
    {
        public DataStore DataManager;
        public List<string> SyncrhonousChannelNames;
        public bool HasSyncrhonousChannel;

        /// <summary>
        /// Starts empty and is keyed by a string name.
        /// </summary>
        public Dictionary<string, System.Reflection.MethodInfo> CSharpMethods;

        public SharedDataObjects(DataStore dataManager)
        {
            DataManager = dataManager;
            CSharpMethods = new Dictionary<string, System.Reflection.MethodInfo>();

            SyncrhonousChannelNames = new List<string>();
            HasSyncrhonousChannel = false;
        }
    }
}
