/*
 * Builds the sequential composition P; Q: the steps of P are the steps of the whole, each
 * successor wrapped in sequence with Q again, until P's termination step, which becomes a τ step
 * straight to Q. Synchronous outputs and inputs come only from P, as Q has not started yet. The
 * alphabet, variables and channels join those of both parts, and the whole must be abstracted when
 * either part must.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// P; Q: P runs; when it terminates, a τ step starts Q.
    /// </summary>
    public sealed class Sequence : CSPProcess
    {
        public CSPProcess FirstProcess;
        public CSPProcess SecondProcess;

        public Sequence(CSPProcess first, CSPProcess second)
        {
            FirstProcess = first;
            SecondProcess = second;
            ProcessID = CSPDataStore.DataManager.InitializeProcessID(FirstProcess.ProcessID + ";" + SecondProcess.ProcessID);
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            FirstProcess.MoveOneStep(GlobalEnv, list);
            foreach (Configuration step in list)
            {
                // The termination of P becomes τ and Q takes over; e.g. for (a -> P'); Q, the step
                // a leads to (P'; Q), and once P' offers termination, a τ step leads to Q.
                if (step.Event == Common.Classes.Assertion.AssertionDeadLock.TERMINATION_EVENT)
                {
                    step.Event = OBLAVIK.Common.Classes.Ultility.Ultility.TAU;
                    // The terminated successor of P is dropped, and Q starts in the valuation the
                    // step carries.
                    step.Process = SecondProcess;
                }
                else
                {
                    step.Process = new Sequence((CSPProcess)step.Process, SecondProcess);
                }
            }
        }

        public override void SyncOutput(Valuation GlobalEnv, List<ConfigurationWithChannelData> list)
        {
            List<ConfigurationWithChannelData> steps = new List<ConfigurationWithChannelData>();
            FirstProcess.SyncOutput(GlobalEnv, steps);
            foreach (ConfigurationWithChannelData step in steps)
            {
                // Only the first part can communicate, and its successor stays in sequence with Q.
                step.Process = new Sequence((CSPProcess)step.Process, SecondProcess);
            }
            list.AddRange(steps);
        }

        public override void SyncInput(ConfigurationWithChannelData eStep, List<Configuration> list)
        {
            List<Configuration> steps = new List<Configuration>();
            FirstProcess.SyncInput(eStep, steps);
            foreach (Configuration step in steps)
            {
                // The same holds for an input, so Q still waits for the first part to terminate.
                step.Process = new Sequence((CSPProcess)step.Process, SecondProcess);
            }
            list.AddRange(steps);
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            // Both parts count, as the events of Q belong to the whole even before Q starts.
            HashSet<string> alphabet = FirstProcess.GetAlphabets(visitedDefinitionRefs);
            alphabet.UnionWith(SecondProcess.GetAlphabets(visitedDefinitionRefs));
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            return OBLAVIK.Common.Classes.Ultility.Ultility.Union(FirstProcess.GetGlobalVariables(), SecondProcess.GetGlobalVariables());
        }

        public override List<string> GetChannels()
        {
            return OBLAVIK.Common.Classes.Ultility.Ultility.Union(FirstProcess.GetChannels(), SecondProcess.GetChannels());
        }

        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new Sequence(FirstProcess.ClearConstant(constMapping), SecondProcess.ClearConstant(constMapping));
        }

        public override bool MustBeAbstracted()
        {
            return FirstProcess.MustBeAbstracted() || SecondProcess.MustBeAbstracted();
        }

        public override string ToString()
        {
            return "(" + FirstProcess + ";" + SecondProcess + ")";
        }
    }
}
