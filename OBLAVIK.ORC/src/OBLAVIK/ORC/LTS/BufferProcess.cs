/*
 * Models the Orc Buffer site as one process type that moves through phases, told apart by its
 * fields. A null Key is the uncalled Buffer(). A set Key with a null Method is the buffer value
 * itself. A set Method is b.put or b.get as a value. A set Getting is a get that is waiting for an
 * item. The items live in the state's valuation under Key, so put and get change the state rather
 * than the process. Calling a buffer goes through MethodCall, which CallOpt invokes with a cloned
 * valuation, while creating the buffer and taking an item happen in MoveOneStep.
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
    /// A call Buffer(): it makes a new FIFO buffer and publishes it; the buffer has the methods
    /// b.put(v) (appends v, publishes a signal) and b.get() (waits for an item, removes and
    /// publishes the first). The items are part of the state: a list in the valuation, named Key.
    /// </summary>
    public sealed class BufferProcess : ORCProcessBase, IDotMethod
    {
        /// <summary>
        /// This is the prefix of the valuation entries that hold buffer contents. ToString strips
        /// it, so key "?b3" prints as Buffer3.
        /// </summary>
        private const string BUFFER_PREFIX = "?b";

        public string Key;
        public string Method;
        /// <summary>
        /// This is true only for a pending get. Such a process is not a value and has a step only
        /// when the buffer holds an item.
        /// </summary>
        public bool Getting;

        public BufferProcess()
        {
            ProcessID = DataManager.InitializeProcessID(ORCConstant.BUFFERPROCESS);
        }

        private BufferProcess(string key, string method, bool getting)
        {
            Key = key;
            Method = method;
            Getting = getting;
            ProcessID = DataManager.InitializeProcessID(ORCConstant.BUFFERPROCESS + key + ORCConstant.DELIM + method + ORCConstant.DELIM + getting);
        }

        public override bool IsValue()
        {
            // Only the uncalled Buffer() and a pending get are not values. The buffer and its put
            // and get method values publish themselves.
            return Key != null && !Getting;
        }

        public ORCProcessBase MethodCall(ORCProcessBase[] args, ORCValuation val)
        {
            // With no method chosen yet, this object is the buffer, and the call selects a method.
            // The call needs exactly one SiteMethod argument named put or get.
            if (Method == null)
            {
                SiteMethod method = args.Length == 1 ? args[0] as SiteMethod : null;
                if (method == null || (method.Name != "put" && method.Name != "get"))
                {
                    throw new RuntimeException("A buffer has the methods put and get.");
                }
                return new BufferProcess(Key, method.Name, false);
            }
            if (Method == "get")
            {
                ORCUltility.CheckArgsLength(args, 0);
                // get removes nothing here. It returns a pending get, and MoveOneStep later takes
                // the first item.
                return new BufferProcess(Key, Method, true);
            }
            ORCUltility.CheckArgsLength(args, 1);
            // put copies the items and stores a new List under Key in val, so the List object held
            // before the put is left unchanged.
            List<ORCProcessBase> items = new List<ORCProcessBase>((val.Variables[Key] as List).Procs);
            items.Add(args[0]);
            val.Variables[Key] = new List(items);
            return new SignalConstant();
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            ORCValuation env = eStep.GlobalEnv as ORCValuation;
            if (Key == null)
            {
                env = env.GetVariableClone() as ORCValuation;
                // The loop picks the lowest unused number. With ?b0 and ?b1 present, n ends at 2
                // and the new buffer is ?b2.
                int n = 0;
                while (env.Variables.ContainsKey(BUFFER_PREFIX + n))
                {
                    n++;
                }
                env.Variables[BUFFER_PREFIX + n] = new List(new List<ORCProcessBase>());
                BufferProcess buffer = new BufferProcess(BUFFER_PREFIX + n, null, false);
                // The only step publishes the new buffer and leaves Stop behind. The valuation
                // carries the new empty list.
                return new List<Configuration> { new ORCConfiguration(new Stop(), buffer, ORCConstant.PUB_SYMBOL + buffer, null, env) };
            }
            if (!Getting)
            {
                return new List<Configuration> { new ORCConfiguration(new Stop(), this, ORCConstant.PUB_SYMBOL + this, null, env) };
            }
            List<ORCProcessBase> items = (env.Variables[Key] as List).Procs;
            // An empty buffer gives no step, so the get blocks until a put adds an item.
            if (items.Count == 0)
            {
                return new List<Configuration>(0);
            }
            // The valuation is cloned before the first item is removed, so the current state keeps
            // its items. For example, with items [a, b] the new state holds [b] and the step
            // publishes a.
            env = env.GetVariableClone() as ORCValuation;
            env.Variables[Key] = new List(items.GetRange(1, items.Count - 1));
            return new List<Configuration> { new ORCConfiguration(new Stop(), items[0], ORCConstant.PUB_SYMBOL + items[0], null, env) };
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
            return Key == null ? "Buffer()" : "Buffer" + Key.Substring(BUFFER_PREFIX.Length) + (Method == null ? "" : "." + Method + (Getting ? "()" : ""));
        }
    }
}
