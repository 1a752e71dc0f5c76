/*
 * Wraps a process so that its steps carry the atomic mark once it has started. Each step of the
 * inner process is wrapped again in a started AtomicProcess, so the wrapper stays around the rest
 * of the process. An unstarted wrapper gives unmarked steps, and every step after that is marked.
 * SyncOutput and SyncInput always wrap the result as started. The queries on alphabets, variables,
 * channels and abstraction go straight to the inner process.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// atomic { P }: once P has taken its first step (Started), its steps are marked IsAtomic, and
    /// an interleaving or parallel composition then lets no other component move until P
    /// terminates or can not go on.
    /// </summary>
    public sealed class AtomicProcess : CSPProcess
    {
        public CSPProcess Process;
        public bool Started;

        public AtomicProcess(CSPProcess process, bool started)
        {
            Process = process;
            Started = started;
            // The ID text differs by "!" between a started and an unstarted wrapper, so the two
            // are distinct states.
            ProcessID = CSPDataStore.DataManager.InitializeProcessID("atomic" + (Started ? "!" : "") + "{" + Process.ProcessID + "}");
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            List<Configuration> steps = new List<Configuration>();
            Process.MoveOneStep(GlobalEnv, steps);
            foreach (Configuration step in steps)
            {
                // IsAtomic is taken from this wrapper's Started, so the first step, out of an
                // unstarted wrapper, is not marked and each later step is.
                step.IsAtomic = Started;
                // A terminating step keeps its process without the wrapper, so the atomic block
                // ends there.
                if (step.Event != AssertionDeadLock.TERMINATION_EVENT)
                {
                    step.Process = new AtomicProcess((CSPProcess)step.Process, true);
                }
            }
            list.AddRange(steps);
        }

        public override void SyncOutput(Valuation GlobalEnv, List<ConfigurationWithChannelData> list)
        {
            List<ConfigurationWithChannelData> steps = new List<ConfigurationWithChannelData>();
            Process.SyncOutput(GlobalEnv, steps);
            foreach (ConfigurationWithChannelData step in steps)
            {
                // A synchronised step is wrapped as started whatever Started is, while its
                // IsAtomic is left as the inner process set it.
                step.Process = new AtomicProcess((CSPProcess)step.Process, true);
            }
            list.AddRange(steps);
        }

        public override void SyncInput(ConfigurationWithChannelData eStep, List<Configuration> list)
        {
            List<Configuration> steps = new List<Configuration>();
            Process.SyncInput(eStep, steps);
            foreach (Configuration step in steps)
            {
                step.Process = new AtomicProcess((CSPProcess)step.Process, true);
            }
            list.AddRange(steps);
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return Process.GetAlphabets(visitedDefinitionRefs);
        }

        public override List<string> GetGlobalVariables()
        {
            return Process.GetGlobalVariables();
        }

        public override List<string> GetChannels()
        {
            return Process.GetChannels();
        }

        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // Clearing constants keeps Started, so a copy made while unfolding an indexed operator
            // stays in the same phase.
            return new AtomicProcess(Process.ClearConstant(constMapping), Started);
        }

        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }

        public override string ToString()
        {
            return "atomic{" + Process + "}";
        }
    }
}
