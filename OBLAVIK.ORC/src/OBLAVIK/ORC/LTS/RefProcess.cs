/*
 * Implements a reference cell in three stages, each a separate RefProcess sharing the same Key.
 * The public constructors pick a free key in the valuation and store the initial content.
 * MethodCall on the bare cell binds read or write; calling a bound write stores the argument
 * straight into the valuation and yields a signal, and calling a bound read yields a reading
 * process. Only a reading process consults the valuation in MoveOneStep, while the other stages
 * just publish themselves.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.ModelChecking;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A reference cell made by Ref() or Ref(v), with the methods r.read() and r.write(v). The
    /// cell's content is part of the state (a variable of the valuation named by Key); read
    /// publishes it (waiting while an empty cell is not written), write replaces it and
    /// publishes a signal.
    /// </summary>
    public sealed class RefProcess : ORCProcessBase, IDotMethod
    {
        /// <summary>
        /// Name of the valuation variable that holds the content, shared by every stage of the same
        /// cell.
        /// </summary>
        public string Key;
        public string Method;
        /// <summary>
        /// True only for a read call in progress. Such a process is not a value and blocks while
        /// the content is empty.
        /// </summary>
        public bool Reading;

        public RefProcess(ORCValuation env) : this(env, null)
        {
        }

        public RefProcess(ORCValuation env, ORCProcessBase value)
        {
            int n = 0;
            // Picks the lowest unused suffix: when the prefix followed by 0 and by 1 are both
            // taken, the key ends in 2.
            while (env.Variables.ContainsKey(ORCConstant.REF_PREFIX + n))
            {
                n++;
            }
            Key = ORCConstant.REF_PREFIX + n;
            // A missing initial value is stored as NoValue, which marks the cell as empty.
            env.Variables[Key] = value ?? new NoValue();
            ProcessID = DataManager.InitializeProcessID(ORCConstant.REFPROCESS + Key);
        }

        private RefProcess(string key, string method, bool reading)
        {
            Key = key;
            Method = method;
            Reading = reading;
            // The reading flag picks the ID prefix, so a bound read and its call get different
            // IDs.
            ProcessID = DataManager.InitializeProcessID((reading ? ORCConstant.REFREADPROCESS : ORCConstant.REFPROCESS) + Key + ORCConstant.DELIM + method);
        }

        public override bool IsValue()
        {
            return !Reading;
        }

        public ORCProcessBase MethodCall(ORCProcessBase[] args, ORCValuation val)
        {
            if (Method == null)
            {
                // The bare cell accepts exactly one argument, a SiteMethod named read or write.
                SiteMethod method = args.Length == 1 ? args[0] as SiteMethod : null;
                if (method == null || (method.Name != "read" && method.Name != "write"))
                {
                    throw new RuntimeException("A reference has the methods read and write.");
                }
                return new RefProcess(Key, method.Name, false);
            }
            if (Method == "read")
            {
                ORCUltility.CheckArgsLength(args, 0);
                return new RefProcess(Key, Method, true);
            }
            // Method is "write" here, the only other name the private constructor receives. The
            // valuation is updated at call time, not in a later step.
            ORCUltility.CheckArgsLength(args, 1);
            val.Variables[Key] = args[0];
            return new SignalConstant();
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            if (!Reading)
            {
                return new List<Configuration> { new ORCConfiguration(new Stop(), this, ORCConstant.PUB_SYMBOL + this, null, eStep.GlobalEnv) };
            }
            ORCProcessBase content = (eStep.GlobalEnv as ORCValuation).Variables[Key];
            if (content is NoValue)
            {
                // An empty list means no transition while the cell holds NoValue, so the read
                // waits until a write fills the cell.
                return new List<Configuration>(0);
            }
            return new List<Configuration> { new ORCConfiguration(new Stop(), content, ORCConstant.PUB_SYMBOL + content, null, eStep.GlobalEnv) };
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            return new OBLAVIK.ORC.Ultility.HashSet<string>();
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            return this;
        }

        public override string ToString()
        {
            // Drops the key prefix from the printed name. For example, suffix 2 with Method read
            // while reading prints "Ref2.read()".
            return Method == null ? "Ref" + Key.Substring(ORCConstant.REF_PREFIX.Length) : "Ref" + Key.Substring(ORCConstant.REF_PREFIX.Length) + "." + Method + (Reading ? "()" : "");
        }
    }
}
