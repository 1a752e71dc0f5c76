using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// Sequential composition F >x> G: F runs, and each value that F publishes starts a new
    /// instance of G with the value matched against the pattern x (no pattern: F >> G), which then
    /// runs in parallel with the rest. The publication itself is hidden (a τ step); a value that
    /// does not match the pattern starts no instance.
    /// </summary>
    public sealed class Sequential : ORCProcessBase
    {
        public ORCProcessBase FirstProcess;
        public IPattern Pattern;
        public ORCProcessBase SecondProcess;

        public Sequential(ORCProcessBase first, IPattern pattern, ORCProcessBase second)
        {
            FirstProcess = first;
            Pattern = pattern;
            SecondProcess = second;
            StringBuilder sb = new StringBuilder(ORCConstant.SEQUENTIAL);
            sb.Append(first.ProcessID).Append(ORCConstant.DELIM);
            sb.Append(pattern == null ? "" : (pattern as ORCProcessBase).ProcessID).Append(ORCConstant.DELIM);
            sb.Append(second.ProcessID);
            ProcessID = DataManager.InitializeProcessID(sb.ToString());
        }

        /// <summary>
        /// The variables of the pattern bound to value, or null when value does not match it.
        /// </summary>
        public static Dictionary<string, ORCProcessBase> Bind(IPattern pattern, ORCProcessBase value)
        {
            Dictionary<string, ORCProcessBase> mappings = new Dictionary<string, ORCProcessBase>();
            if (pattern != null)
            {
                try
                {
                    pattern.PatternMatching(value, mappings);
                }
                catch (PatternMatchingException)
                {
                    return null;
                }
            }
            return mappings;
        }

        /// <summary>
        /// The mapping without the names that pattern binds (they are not free below it).
        /// </summary>
        public static Dictionary<string, ORCProcessBase> Without(Dictionary<string, ORCProcessBase> constMapping, OBLAVIK.ORC.Ultility.HashSet<string> names)
        {
            Dictionary<string, ORCProcessBase> mapping = new Dictionary<string, ORCProcessBase>(constMapping);
            foreach (string name in names)
            {
                mapping.Remove(name);
            }
            return mapping;
        }

        private OBLAVIK.ORC.Ultility.HashSet<string> PatternVars()
        {
            return Pattern == null ? new OBLAVIK.ORC.Ultility.HashSet<string>() : Pattern.GetPatternVars();
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            List<Configuration> returnList = new List<Configuration>();
            foreach (ORCConfiguration step in FirstProcess.MoveOneStep(eStep))
            {
                ORCProcessBase rest = step.Process as ORCProcessBase;
                if (rest is Stop && ((Stop)rest).hasErr())
                {
                    returnList.Add(step);
                    continue;
                }
                List<ORCProcessBase> branches = new List<ORCProcessBase> { new Sequential(rest, Pattern, SecondProcess) };
                if (step.PublishedValue != null)
                {
                    Dictionary<string, ORCProcessBase> mappings = Bind(Pattern, step.PublishedValue);
                    if (mappings != null)
                    {
                        branches.Add(SecondProcess.ClearConstant(mappings));
                    }
                    step.HidenEvent = ORCConstant.PUB_SYMBOL + step.PublishedValue;
                    step.PublishedValue = null;
                    if (step.Event.StartsWith(ORCConstant.PUB_SYMBOL))
                    {
                        // the publication is hidden; an event that published (OBLAVIKEvent) stays
                        step.Event = "τ";
                    }
                }
                if (rest is Stop)
                {
                    branches.RemoveAt(0);
                }
                step.Process = Parallel.CreateParallelUsingAlgebraLaws(branches);
                returnList.Add(step);
            }
            return returnList;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            return MoveOneStep(eStep).FindAll(c => c.Event == evt);
        }

        public override List<SyncChannelInfo> ORCSyncOutput(Configuration eStep)
        {
            List<SyncChannelInfo> infos = FirstProcess.ORCSyncOutput(eStep);
            infos.ForEach(info => info.Process = new Sequential(info.Process, Pattern, SecondProcess));
            return infos;
        }

        public override List<SyncChannelInfo> ORCSyncInput(Configuration eStep, string channeluniqueid, ORCProcessBase value)
        {
            List<SyncChannelInfo> infos = FirstProcess.ORCSyncInput(eStep, channeluniqueid, value);
            infos.ForEach(info => info.Process = new Sequential(info.Process, Pattern, SecondProcess));
            return infos;
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> vars = SecondProcess.FreeVariables();
            vars.ExceptWith(PatternVars());
            return vars.Union(FirstProcess.FreeVariables());
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            return new Sequential(FirstProcess.ClearConstant(constMapping), Pattern, SecondProcess.ClearConstant(Without(constMapping, PatternVars())));
        }

        /// <summary>
        /// Only F runs, so only F's timers count; each instance of G runs in the parallel
        /// composition beside it.
        /// </summary>
        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            FirstProcess.CalculateIdleTime(eStep, delayDBM);
        }

        public override List<byte> GetActiveTimer()
        {
            return FirstProcess.GetActiveTimer();
        }

        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            ProcessBase p = FirstProcess.SetTimer(timerID, eStep, visitedDef);
            return p == null ? null : new Sequential(p as ORCProcessBase, Pattern, SecondProcess);
        }

        public override string ToString()
        {
            return "(" + FirstProcess + " >" + Pattern + "> " + SecondProcess + ")";
        }
    }
}
