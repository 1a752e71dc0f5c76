/*
 * Computes the timed transition steps of an Orc pruning term over clock zones. MoveOneStep gathers
 * the steps of both sides, and WithIdle limits each side's steps to the times the other side can
 * wait. A left-side step is wrapped again in a new Pruning. A right-side publication that matches
 * Pattern replaces the whole term by the left side, with the pattern variables filled in through
 * Sequential.Bind and ClearConstant. Channel offers, free variables, substitution, idle time and
 * timers go to both sides and are put back together the same way, so FirstProcess and
 * SecondProcess are never changed in place.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// Pruning F &lt;x&lt; G: F and G run in parallel; F's publications are the combination's. When G
    /// publishes its first value (matching the pattern x; no pattern: F &lt;&lt; G), G is terminated
    /// and the value is bound to x in F. Until then the parts of F that need x wait.
    /// </summary>
    public sealed class Pruning : ORCProcessBase
    {
        public ORCProcessBase FirstProcess;
        /// <summary>
        /// A null Pattern is F &lt;&lt; G: Sequential.Bind then returns an empty mapping, so any
        /// published value matches and nothing is substituted.
        /// </summary>
        public IPattern Pattern;
        public ORCProcessBase SecondProcess;

        public Pruning(ORCProcessBase first, IPattern pattern, ORCProcessBase second)
        {
            FirstProcess = first;
            Pattern = pattern;
            SecondProcess = second;
            // The key text joins PRUNING, the left ID, the pattern ID and the right ID with DELIM,
            // so equal parts give equal key text.
            StringBuilder sb = new StringBuilder(ORCConstant.PRUNING);
            sb.Append(first.ProcessID).Append(ORCConstant.DELIM);
            // With no pattern an empty slot is still appended, so the separators stay in place and
            // F << G gets a key text different from any F <x< G.
            sb.Append(pattern == null ? "" : (pattern as ORCProcessBase).ProcessID).Append(ORCConstant.DELIM);
            sb.Append(second.ProcessID);
            ProcessID = DataManager.InitializeProcessID(sb.ToString());
        }

        /// <summary>
        /// F &lt;x&lt; stop is F: G never publishes, so x is never bound.
        /// </summary>
        public static ORCProcessBase CreatePruningUsingAlgebraLaws(ORCProcessBase first, IPattern pattern, ORCProcessBase second)
        {
            // Only an error-free Stop is dropped. A Stop that carries an error stays as G, so the
            // error is still present in the term.
            if (second is Stop && !((Stop)second).hasErr())
            {
                return first;
            }
            return new Pruning(first, pattern, second);
        }

        /// <summary>
        /// The steps of one of two parts that run side by side: a step may take place only at
        /// times the other part can wait through (its idle zone).
        /// </summary>
        public static List<Configuration> WithIdle(List<Configuration> steps, ORCProcessBase other, Configuration eStep)
        {
            // The current zone is cloned, then Delay lets every clock grow, and the other part
            // adds its timer deadlines. For example, an Rtimer(3) on clock 1 adds clock 1 ≤ 3, so
            // a step of this part that needs clock 1 = 4 ends with an empty zone.
            DBM idle = eStep.GlobalEnv.DBM.Clone();
            idle.Delay();
            other.CalculateIdleTime(eStep, idle);
            foreach (Configuration step in steps)
            {
                // Each step gets its own zone copy before the conjunction, because a step's
                // valuation can be eStep.GlobalEnv itself (RtimerProcess with no clock returns
                // it). The list is changed in place and returned.
                Valuation env = step.GlobalEnv.GetDBMClone();
                env.DBM.Conjunction(idle);
                step.GlobalEnv = env;
            }
            return steps;
        }

        /// <summary>
        /// With no pattern the set is empty, so FreeVariables and ClearConstant hide no names from
        /// F.
        /// </summary>
        private OBLAVIK.ORC.Ultility.HashSet<string> PatternVars()
        {
            return Pattern == null ? new OBLAVIK.ORC.Ultility.HashSet<string>() : Pattern.GetPatternVars();
        }

        private static bool IsError(object process)
        {
            return process is Stop && ((Stop)process).hasErr();
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            List<Configuration> returnList = new List<Configuration>();
            // F's publications are left in PublishedValue and so become the combination's. An
            // error Stop from F is returned as it is, which drops G.
            foreach (ORCConfiguration step in WithIdle(FirstProcess.MoveOneStep(eStep), SecondProcess, eStep))
            {
                if (!IsError(step.Process))
                {
                    step.Process = new Pruning(step.Process as ORCProcessBase, Pattern, SecondProcess);
                }
                returnList.Add(step);
            }
            // G's steps are limited by F's deadlines, the mirror of the loop above.
            foreach (ORCConfiguration step in WithIdle(SecondProcess.MoveOneStep(eStep), FirstProcess, eStep))
            {
                if (step.PublishedValue != null)
                {
                    // Bind returns null when the value does not match. On a match the result is F
                    // alone with the bound names replaced, and leaving G out of it is how G is
                    // terminated.
                    Dictionary<string, ORCProcessBase> mappings = Sequential.Bind(Pattern, step.PublishedValue);
                    // a value that does not match the pattern is ignored, and G goes on
                    step.Process = mappings == null ? CreatePruningUsingAlgebraLaws(FirstProcess, Pattern, step.Process as ORCProcessBase) : FirstProcess.ClearConstant(mappings);
                    // For example, G publishing 3 records PUB_SYMBOL + "3" in HidenEvent and
                    // clears PublishedValue, so the outer term never sees the value as a
                    // publication.
                    step.HidenEvent = ORCConstant.PUB_SYMBOL + step.PublishedValue;
                    step.PublishedValue = null;
                    // Only an event that is a publication is renamed to τ.
                    if (step.Event.StartsWith(ORCConstant.PUB_SYMBOL))
                    {
                        // the publication is hidden; an event that published (OBLAVIKEvent) stays
                        step.Event = "τ";
                    }
                }
                else if (!IsError(step.Process))
                {
                    // The algebra law makes a G that ends in a plain Stop collapse to F. A G that
                    // ends in an error Stop is returned as that Stop.
                    step.Process = CreatePruningUsingAlgebraLaws(FirstProcess, Pattern, step.Process as ORCProcessBase);
                }
                returnList.Add(step);
            }
            return returnList;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            // Every step is computed, then only those with the requested event are kept.
            return MoveOneStep(eStep).FindAll(c => c.Event == evt);
        }

        public override List<SyncChannelInfo> ORCSyncOutput(Configuration eStep)
        {
            // F's channel offers keep G beside them and G's keep F, so either side can take part
            // in a handshake.
            List<SyncChannelInfo> infos = FirstProcess.ORCSyncOutput(eStep);
            infos.ForEach(info => info.Process = new Pruning(info.Process, Pattern, SecondProcess));
            List<SyncChannelInfo> second = SecondProcess.ORCSyncOutput(eStep);
            second.ForEach(info => info.Process = new Pruning(FirstProcess, Pattern, info.Process));
            infos.AddRange(second);
            return infos;
        }

        public override List<SyncChannelInfo> ORCSyncInput(Configuration eStep, string channeluniqueid, ORCProcessBase value)
        {
            List<SyncChannelInfo> infos = FirstProcess.ORCSyncInput(eStep, channeluniqueid, value);
            infos.ForEach(info => info.Process = new Pruning(info.Process, Pattern, SecondProcess));
            List<SyncChannelInfo> second = SecondProcess.ORCSyncInput(eStep, channeluniqueid, value);
            second.ForEach(info => info.Process = new Pruning(FirstProcess, Pattern, info.Process));
            infos.AddRange(second);
            return infos;
        }

        /// <summary>
        /// The pattern binds only in F, so only F loses those names, and all of G's free variables
        /// stay.
        /// </summary>
        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> vars = FirstProcess.FreeVariables();
            vars.ExceptWith(PatternVars());
            return vars.Union(SecondProcess.FreeVariables());
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            // G gets the full mapping. F does not get the names the pattern binds, because those
            // are filled in only when G publishes.
            return new Pruning(FirstProcess.ClearConstant(Sequential.Without(constMapping, PatternVars())), Pattern, SecondProcess.ClearConstant(constMapping));
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            // Both sides add their deadlines to the same zone, so time may pass only as far as
            // both allow.
            FirstProcess.CalculateIdleTime(eStep, delayDBM);
            SecondProcess.CalculateIdleTime(eStep, delayDBM);
        }

        public override List<byte> GetActiveTimer()
        {
            return OBLAVIK.Common.Classes.Ultility.Ultility.Union(FirstProcess.GetActiveTimer(), SecondProcess.GetActiveTimer());
        }

        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            // A null result means that side took no timer.
            ORCProcessBase first = FirstProcess.SetTimer(timerID, eStep, visitedDef) as ORCProcessBase;
            ORCProcessBase second = SecondProcess.SetTimer(timerID, eStep, visitedDef) as ORCProcessBase;
            // Null tells the caller nothing changed. Otherwise the side that was not changed is
            // kept as it was.
            if (first == null && second == null)
            {
                return null;
            }
            return new Pruning(first ?? FirstProcess, Pattern, second ?? SecondProcess);
        }

        public override string ToString()
        {
            return "(" + FirstProcess + " <" + Pattern + "< " + SecondProcess + ")";
        }
    }
}
