/*
 * Represents the halted process, either plain or carrying an error raised by a failing call. It
 * has no steps and no free variables, and substitution returns it unchanged. hasErr is what
 * Pruning, Sequential and ScopedOpt test to pass an error Stop up as it is instead of wrapping it
 * again.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// The process that halts: it takes no step and publishes nothing. A Stop made by a failing
    /// site call carries the error (hasErr), which the combinators pass on.
    /// </summary>
    public sealed class Stop : ORCProcessBase
    {
        public string Error;
        public ORCProcessBase Source;

        public Stop()
        {
            ProcessID = DataManager.InitializeProcessID(ORCConstant.STOP);
        }

        public Stop(ORCProcessBase source, string error)
        {
            Source = source;
            Error = error;
            // The key text includes the error text and the source's text, so different errors are
            // different states, while every plain Stop shares one key text.
            ProcessID = DataManager.InitializeProcessID(ORCConstant.STOP + ORCConstant.ERR_EVENT + error + ORCConstant.DELIM + source);
        }

        public bool hasErr()
        {
            // A null Error marks a plain stop, and any non-null Error marks an error.
            return Error != null;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            return new List<Configuration>(0);
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            return new List<Configuration>(0);
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            return new OBLAVIK.ORC.Ultility.HashSet<string>();
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            // A Stop has no variables, so it is its own substitution result.
            return this;
        }

        public override string ToString()
        {
            return hasErr() ? "stop(" + ORCConstant.ERR_EVENT + ": " + Error + " in " + Source + ")" : "stop";
        }
    }
}
