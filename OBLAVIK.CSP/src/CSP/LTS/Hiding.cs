/*
 * Builds P \ A: the steps of P are computed, those whose event is in A become τ steps with no
 * display name, and each successor is wrapped in the same hiding again so that A stays hidden
 * later on. The alphabet is P's without A; the variables and channels are P's.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// P \ {e1, e2, ...}: P, whose steps on the hidden events become τ steps.
    /// </summary>
    public sealed class Hiding : CSPProcess
    {
        public CSPProcess Process;
        public EventCollection HidingAlphabets;

        public Hiding(CSPProcess process, EventCollection alphabets)
        {
            Process = process;
            HidingAlphabets = alphabets;
            ProcessID = CSPDataStore.DataManager.InitializeProcessID(Process.ProcessID + "\\" + HidingAlphabets);
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            List<string> hidden = HidingAlphabets.EventNames;
            // P's steps go into a separate list so that only they are rewritten, not entries
            // already in the caller's list.
            List<Configuration> steps = new List<Configuration>();
            Process.MoveOneStep(GlobalEnv, steps);
            foreach (Configuration step in steps)
            {
                if (hidden.Contains(step.Event))
                {
                    step.Event = OBLAVIK.Common.Classes.Ultility.Ultility.TAU;
                    step.DisplayName = null;
                }
                // A successor after termination is left unwrapped, since once P has terminated
                // there is nothing left to hide; every other successor is wrapped again, e.g. with
                // P = a -> b -> Q hidden on {a}, the a step becomes τ to (b -> Q) \ {a}.
                step.Process = step.Event == Common.Classes.Assertion.AssertionDeadLock.TERMINATION_EVENT ? step.Process : new Hiding((CSPProcess)step.Process, HidingAlphabets);
            }
            list.AddRange(steps);
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = Process.GetAlphabets(visitedDefinitionRefs);
            // Hidden names are removed only after P's alphabet is built, so they cannot come back
            // from P.
            alphabet.ExceptWith(HidingAlphabets.EventNames);
            return alphabet;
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
            return new Hiding(Process.ClearConstant(constMapping), HidingAlphabets.ClearConstant(constMapping));
        }

        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }

        public override string ToString()
        {
            return "(" + Process + ")\\" + HidingAlphabets;
        }
    }
}
