using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.CSP.ModelChecking
{
    /// <summary>
    /// A CSP-style model: process definitions, channels (buffered ones with their size, size 0
    /// for synchronous ones; channel arrays with their length), the global variables and the
    /// assertions. The languages built on CSP (nesC, real-time CSP) derive from it: their front
    /// end fills it in ParseSpec.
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

        public Dictionary<string, Definition> DefinitionDatabase = new Dictionary<string, Definition>();
        public Dictionary<string, ChannelQueue> ChannelDatabase = new Dictionary<string, ChannelQueue>();
        public Valuation SpecValuation = new Valuation();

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
        /// Reads the model text into this specification; the front end of each language gives
        /// its own.
        /// </summary>
        protected virtual void ParseSpec(string spec, string option, string fileName)
        {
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
                foreach (Definition def in DefinitionDatabase.Values)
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

        public override List<string> GetChannelNames()
        {
            return new List<string>(ChannelDatabase.Keys);
        }

        /// <summary>
        /// The processes that can be run on their own: the definitions without parameters.
        /// </summary>
        public override List<string> GetProcessNames()
        {
            List<string> names = new List<string>();
            foreach (Definition def in DefinitionDatabase.Values)
            {
                if (def.LocalVariables.Length == 0)
                {
                    names.Add(def.Name);
                }
            }
            return names;
        }

        public override List<string> GetAllProcessNames()
        {
            return new List<string>(DefinitionDatabase.Keys);
        }

        public override List<string> GetGlobalVarNames()
        {
            return SpecValuation.Variables == null ? new List<string>() : SpecValuation.Variables.Keys;
        }

        public override string[] GetParameterNames(string process)
        {
            Definition def;
            return DefinitionDatabase.TryGetValue(process, out def) ? def.LocalVariables : new string[0];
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

        public override void AssertionInitialization(AssertionBase assertion)
        {
        }
    }
}
