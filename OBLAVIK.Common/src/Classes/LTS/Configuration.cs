using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;

namespace OBLAVIK.Common.Classes.LTS
{
    /// <summary>
    /// A state made of a process term and a valuation, with the event that led to it. Its
    /// successors are the process's steps.
    /// </summary>
    public class Configuration : ConfigurationBase
    {
        public ProcessBase Process;

        public Configuration(ProcessBase p, string e, string displayName, Valuation globalEnv)
        {
            Process = p;
            Event = e;
            DisplayName = displayName;
            GlobalEnv = globalEnv;
        }

        public Configuration(ProcessBase p, string e, Valuation globalEnv, bool isDataOperation)
            : this(p, e, null, globalEnv)
        {
            IsDataOperation = isDataOperation;
        }

        public Configuration(ProcessBase p, string e, string displayName, Valuation globalEnv, bool isDataOperation)
            : this(p, e, displayName, globalEnv)
        {
            IsDataOperation = isDataOperation;
        }

        /// <summary>
        /// The process's steps from this state.
        /// </summary>
        public new List<Configuration> MakeOneMove()
        {
            return Process.MoveOneStep(this);
        }

        /// <summary>
        /// The process's steps labelled evt (any event when evt is null).
        /// </summary>
        public new List<Configuration> MakeOneMove(string evt)
        {
            return Process.MoveOneStep(this, evt);
        }

        protected override IEnumerable<ConfigurationBase> Successors()
        {
            return Process.MoveOneStep(this).ToArray();
        }

        public List<string> GetEnabled()
        {
            return Process.GetEnabled(this);
        }

        public override string GetID()
        {
            if (GlobalEnv == null || GlobalEnv.IsEmpty())
            {
                return Process.ProcessID;
            }
            return Process.ProcessID + "$" + GlobalEnv.GetID();
        }
    }
}
