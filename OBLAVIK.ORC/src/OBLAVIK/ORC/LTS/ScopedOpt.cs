/*
 * Gives the steps of a declaration together with its scope. When Declaration is a def, or a val
 * whose expression is already a value, MoveOneStep and the channel methods put the declared names
 * into the scope through Bound and hand over to it. While a val's expression still runs, its steps
 * and channel offers and those of the scope are interleaved like the two sides of Pruning.
 * WithIdle limits each against the other, and the results are wrapped in a new ScopedOpt. Free
 * variables, substitution, idle time and timers combine both parts, with the declared names hidden
 * from the scope.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A declaration and its scope: "def f(x) = ... F" binds f in F (and in f's own body), and
    /// "val x = G F" runs F and G in parallel until G publishes, whose first value is then bound
    /// to x in F (as F &lt;x&lt; G).
    /// </summary>
    public sealed class ScopedOpt : ORCProcessBase
    {
        public IDeclaration Declaration;
        public ORCProcessBase Process;

        public ScopedOpt(IDeclaration declaration, ORCProcessBase process)
        {
            Declaration = declaration;
            Process = process;
            // Declaration is cast to ORCProcessBase here and in the methods below to reach its
            // ProcessID and process operations.
            ProcessID = DataManager.InitializeProcessID(ORCConstant.SCOPED + (declaration as ORCProcessBase).ProcessID + ORCConstant.DELIM + process.ProcessID);
        }

        private ValDeclare PendingValue
        {
            // This is null for a def and for a val that already holds a value, and those two cases
            // take the Bound path.
            get
            {
                ValDeclare val = Declaration as ValDeclare;
                return val != null && !val.IsValue() ? val : null;
            }
        }

        /// <summary>
        /// The scope with the declared names replaced by their values.
        /// </summary>
        public ORCProcessBase Bound()
        {
            // The mapping is asked for again on each call, and the scope is never changed:
            // ClearConstant builds the substituted process.
            return Process.ClearConstant(Declaration.getVariableMappings());
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            ValDeclare val = PendingValue;
            if (val == null)
            {
                // After binding, the ScopedOpt leaves the term, and the next states are those of
                // the substituted scope.
                return Bound().MoveOneStep(eStep);
            }
            List<Configuration> returnList = new List<Configuration>();
            foreach (Configuration step in Pruning.WithIdle(val.MoveOneStep(eStep), Process, eStep))
            {
                // A declaration that is still a ValDeclare is wrapped again with the unchanged
                // scope. Any other result from it is passed on unwrapped.
                if (step.Process is ValDeclare)
                {
                    step.Process = new ScopedOpt(step.Process as ValDeclare, Process);
                }
                returnList.Add(step);
            }
            foreach (Configuration step in Pruning.WithIdle(Process.MoveOneStep(eStep), val, eStep))
            {
                // A scope step that ends in an error Stop drops the declaration. Every other step
                // keeps the pending val beside the new scope.
                if (!(step.Process is Stop && ((Stop)step.Process).hasErr()))
                {
                    step.Process = new ScopedOpt(val, step.Process as ORCProcessBase);
                }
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
            ValDeclare val = PendingValue;
            if (val == null)
            {
                return Bound().ORCSyncOutput(eStep);
            }
            List<SyncChannelInfo> infos = val.ORCSyncOutput(eStep);
            // Offers from the expression keep the scope, and offers from the scope keep the
            // pending val, as in Pruning.
            infos.ForEach(info => info.Process = new ScopedOpt(info.Process as ValDeclare, Process));
            List<SyncChannelInfo> scope = Process.ORCSyncOutput(eStep);
            scope.ForEach(info => info.Process = new ScopedOpt(val, info.Process));
            infos.AddRange(scope);
            return infos;
        }

        public override List<SyncChannelInfo> ORCSyncInput(Configuration eStep, string channeluniqueid, ORCProcessBase value)
        {
            ValDeclare val = PendingValue;
            if (val == null)
            {
                // A bound declaration hands the channel input to the substituted scope, as in
                // MoveOneStep.
                return Bound().ORCSyncInput(eStep, channeluniqueid, value);
            }
            List<SyncChannelInfo> infos = val.ORCSyncInput(eStep, channeluniqueid, value);
            infos.ForEach(info => info.Process = new ScopedOpt(info.Process as ValDeclare, Process));
            List<SyncChannelInfo> scope = Process.ORCSyncInput(eStep, channeluniqueid, value);
            scope.ForEach(info => info.Process = new ScopedOpt(val, info.Process));
            infos.AddRange(scope);
            return infos;
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> vars = Process.FreeVariables();
            // For val x = G with scope F, x is removed from F's free variables, and G's free
            // variables are then added, so a free x in G stays free.
            vars.ExceptWith(Declaration.GetDefinedVariables());
            return vars.Union((Declaration as ORCProcessBase).FreeVariables());
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            // The declaration gets the full mapping. The scope does not get the declared names,
            // which only the declaration itself can bind.
            return new ScopedOpt((IDeclaration)(Declaration as ORCProcessBase).ClearConstant(constMapping), Process.ClearConstant(Sequential.Without(constMapping, Declaration.GetDefinedVariables())));
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            (Declaration as ORCProcessBase).CalculateIdleTime(eStep, delayDBM);
            // The declaration and the scope both add deadlines to the same zone, so time passes
            // only as far as both allow.
            Process.CalculateIdleTime(eStep, delayDBM);
        }

        public override List<byte> GetActiveTimer()
        {
            return OBLAVIK.Common.Classes.Ultility.Ultility.Union((Declaration as ORCProcessBase).GetActiveTimer(), Process.GetActiveTimer());
        }

        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            // As in Pruning, null means no change. Null comes back only when neither part took the
            // timer.
            ORCProcessBase declaration = (Declaration as ORCProcessBase).SetTimer(timerID, eStep, visitedDef) as ORCProcessBase;
            ORCProcessBase process = Process.SetTimer(timerID, eStep, visitedDef) as ORCProcessBase;
            if (declaration == null && process == null)
            {
                return null;
            }
            return new ScopedOpt((IDeclaration)(declaration ?? (Declaration as ORCProcessBase)), process ?? Process);
        }

        public override string ToString()
        {
            return "(" + Declaration + " " + Process + ")";
        }
    }
}
