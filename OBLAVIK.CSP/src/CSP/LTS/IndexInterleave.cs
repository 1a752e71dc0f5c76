/*
 * Computes the steps of an interleaving and serves as the base of the parallel composition, which
 * overrides IsLocal, AddJointSteps and Make. MoveOneStep gathers, in order, each component's local
 * steps with the others unchanged, one termination step when every component can terminate, the
 * synchronous channel handshakes between two different components, and then the subclass's joint
 * steps; if any of these is atomic, the rest are dropped. SyncOutput and SyncInput pass one
 * component's channel step up to an enclosing composition.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// P1 ||| ... ||| Pn: the components take their steps one at a time, and two of them
    /// synchronise on a synchronous channel (one outputs, another inputs, in one step c.v). The
    /// whole terminates when every component can terminate. While a component runs an atomic
    /// block (its steps are IsAtomic), only it moves.
    /// </summary>
    public class IndexInterleave : IndexProcess
    {
        public IndexInterleave(List<CSPProcess> processes)
            : base(processes, "|||")
        {
        }

        /// <summary>
        /// Lets a subclass reuse this behaviour with its own operator text in the process ID.
        /// </summary>
        protected IndexInterleave(List<CSPProcess> processes, string op)
            : base(processes, op)
        {
        }

        protected override IndexProcess Make(List<CSPProcess> processes)
        {
            return new IndexInterleave(processes);
        }

        protected override string Operator
        {
            get { return " ||| "; }
        }

        /// <summary>
        /// Whether component i takes the event alone (in an interleaving, every event).
        /// </summary>
        protected virtual bool IsLocal(int i, string evt)
        {
            return true;
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            List<Configuration> steps = new List<Configuration>();
            int terminating = 0;
            for (int i = 0; i < Processes.Count; i++)
            {
                bool canTerminate = false;
                List<Configuration> own = new List<Configuration>();
                Processes[i].MoveOneStep(GlobalEnv, own);
                foreach (Configuration step in own)
                {
                    // A component's own termination step is never passed on; it only counts toward
                    // the termination of the whole.
                    if (step.Event == AssertionDeadLock.TERMINATION_EVENT)
                    {
                        canTerminate = true;
                    }
                    else if (IsLocal(i, step.Event))
                    {
                        step.Process = Replace(i, (CSPProcess)step.Process);
                        steps.Add(step);
                    }
                }
                if (canTerminate)
                {
                    terminating++;
                }
            }
            // With no components both counts are 0, so an empty composition can terminate at once;
            // after terminating, the whole becomes Stop.
            if (terminating == Processes.Count)
            {
                steps.Add(new Configuration(new Stop(), AssertionDeadLock.TERMINATION_EVENT, null, GlobalEnv, false));
            }
            // Handshakes are searched for only when some synchronous channel is declared.
            if (SpecificationBase.SyncrhonousChannelNames.Count > 0)
            {
                for (int i = 0; i < Processes.Count; i++)
                {
                    List<ConfigurationWithChannelData> outputs = new List<ConfigurationWithChannelData>();
                    Processes[i].SyncOutput(GlobalEnv, outputs);
                    foreach (ConfigurationWithChannelData output in outputs)
                    {
                        for (int j = 0; j < Processes.Count; j++)
                        {
                            // A component cannot hand data to itself, so only pairs of different
                            // components are tried.
                            if (j == i)
                            {
                                continue;
                            }
                            List<Configuration> inputs = new List<Configuration>();
                            Processes[j].SyncInput(output, inputs);
                            foreach (Configuration input in inputs)
                            {
                                List<CSPProcess> processes = new List<CSPProcess>(Processes);
                                processes[i] = (CSPProcess)output.Process;
                                processes[j] = (CSPProcess)input.Process;
                                // Both sides advance in one step, and the valuation is taken from
                                // the input step, which was given the output step to start from;
                                // e.g. with three components where 0 outputs c.1 and 2 inputs it,
                                // components 0 and 2 are replaced and 1 stays as it was.
                                steps.Add(new Configuration(Make(processes), output.Event, output.DisplayName, input.GlobalEnv, false));
                            }
                        }
                    }
                }
            }
            AddJointSteps(GlobalEnv, steps);
            if (steps.Exists(step => step.IsAtomic))
            {
                // When any step is atomic only the atomic steps remain, so a component inside an
                // atomic block moves without the others interleaving.
                steps.RemoveAll(step => !step.IsAtomic);
            }
            list.AddRange(steps);
        }

        /// <summary>
        /// The steps in which several components take an event together (none in an interleaving).
        /// </summary>
        protected virtual void AddJointSteps(Valuation GlobalEnv, List<Configuration> steps)
        {
        }

        /// <summary>
        /// A synchronous output or input of one component, for a composition around this one.
        /// </summary>
        public override void SyncOutput(Valuation GlobalEnv, List<ConfigurationWithChannelData> list)
        {
            for (int i = 0; i < Processes.Count; i++)
            {
                List<ConfigurationWithChannelData> steps = new List<ConfigurationWithChannelData>();
                Processes[i].SyncOutput(GlobalEnv, steps);
                foreach (ConfigurationWithChannelData step in steps)
                {
                    // Only component i advances; Replace keeps the other components in the
                    // composition.
                    step.Process = Replace(i, (CSPProcess)step.Process);
                }
                list.AddRange(steps);
            }
        }

        public override void SyncInput(ConfigurationWithChannelData eStep, List<Configuration> list)
        {
            for (int i = 0; i < Processes.Count; i++)
            {
                List<Configuration> steps = new List<Configuration>();
                Processes[i].SyncInput(eStep, steps);
                foreach (Configuration step in steps)
                {
                    step.Process = Replace(i, (CSPProcess)step.Process);
                }
                list.AddRange(steps);
            }
        }
    }
}
