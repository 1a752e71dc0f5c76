/*
 * Runs one process and then another, P;Q. While P is not a skip, every transition is computed from
 * P, and each resulting process is wrapped in a new Sequence with Q, so Q stays queued. Once P is
 * a skip, all work goes straight to Q. In the move and event-transition methods, a "terminate"
 * step from P becomes an urgent τ step whose process is Q; this is how control passes to Q. The
 * synchronising methods only wrap. The constructor reuses Q's ID when P is a skip and gives a
 * fixed ID when P is a stop.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Ultility;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.CodeGeneration;

using OBLAVIK.Common.Classes.ModuleInterface;

using OBLAVIK.Common.Classes.ProcessModel;
using OBLAVIK.Common.Classes.CSP;
using OBLAVIK.Common.Classes.SemanticModels.CSPBag;
using OBLAVIK.PRTS.ProcessModel;
using OBLAVIK.Common.Classes.BDD;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.SemanticModels.LTS.Assertion;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.PRTS.Assertions;


namespace OBLAVIK.PRTS.LTS
{
    public sealed class Sequence : PRTSProcess
    {
        public PRTSProcess FirstProcess;
        public PRTSProcess SecondProcess;

        public Sequence(PRTSProcess firstProcess, PRTSProcess secondProcess)
        {
            FirstProcess = firstProcess;
            SecondProcess = secondProcess;

            // With P a skip, the sequence takes Q's ID. With P a stop, or a stop inside an
            // AtomicProcess, every such sequence shares the ID "!" whatever Q is.
            if (firstProcess.IsSkip())
            {
                ProcessID = SecondProcess.ProcessID;
            }
            else if (FirstProcess is Stop || FirstProcess is AtomicProcess && (FirstProcess as AtomicProcess).Process is Stop)
            {
                ProcessID = "!";
            }
            else
            {
                // Otherwise the key is ";" + P's ID + "$" + Q's ID; for example, IDs 3 and 5 give
                // ";3$5".
                ProcessID = PRTSDataStore.DataManager.InitializeProcessID(";" + FirstProcess.ProcessID + "$" + SecondProcess.ProcessID);
            }
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            // A skipped P adds nothing, so Q's moves are the sequence's moves.
            if (FirstProcess.IsSkip())
            {
                return SecondProcess.MoveOneStep(eStep);
            }
            else
            {
                var list1 = FirstProcess.MoveOneStep(eStep);
                for (int i = 0; i < list1.Count; i++)
                {
                    var step = list1[i];
                    // P's termination is not shown as an event of the sequence. It becomes an
                    // urgent silent step whose process is Q.
                    if (step.Event == "terminate")
                    {
                        step.Event = "τ";
                        step.IsUrgent = true;
                        step.Process = SecondProcess;
                    }
                    else
                    {
                        // Every other successor keeps Q after it. The step objects returned by P
                        // are changed in place and then returned.
                        step.Process = new Sequence(step.Process, SecondProcess);
                    }
                }
                return list1;
            }
        }

        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            if (FirstProcess.IsSkip())
            {
                SecondProcess.GetDiscretEventTransitions(eStep, toReturn);
            }
            else
            {
                int firstNew = toReturn.Count;
                FirstProcess.GetDiscretEventTransitions(eStep, toReturn);


                // toReturn may already hold entries from the caller, so this loop rewrites only
                // the entries P just added.
                for (int i = firstNew; i < toReturn.Count; i++)
                {
                    var returnStep = toReturn[i];
                    // This is the same handoff as in MoveOneStep. Example: with 2 caller entries
                    // already in the list and P adding a "terminate" step at index 2, only index 2
                    // becomes an urgent τ step to Q.
                    if (returnStep.Event == "terminate")
                    {
                        returnStep.Event = "τ";
                        returnStep.Process = SecondProcess;
                        returnStep.IsUrgent = true;
                    }
                    else
                    {
                        returnStep.Process = new Sequence(returnStep.Process, SecondProcess);
                    }
                }
            }
        }

        public override PRTSProcess GetProcessAfterDelay(TickConfiguration eStep)
        {
            if (FirstProcess.IsSkip())
            {
                return SecondProcess.GetProcessAfterDelay(eStep);
            }
            else
            {
                // A null from P is passed on unwrapped, so the sequence returns null exactly when
                // P does.
                var value = FirstProcess.GetProcessAfterDelay(eStep);

                if (value == null)
                {
                    return null;
                }

                return new Sequence(value, SecondProcess);
            }
        }

        public override List<ZoneConfigurationWithChannelData> SyncOutput(ZoneConfiguration eStep)
        {
            if (FirstProcess.IsSkip())
            {
                return SecondProcess.SyncOutput(eStep);
            }
            else
            {
                // Channel outputs from P are never treated as termination; each successor just
                // keeps Q queued behind it.
                var list1 = FirstProcess.SyncOutput(eStep);
                for (int i = 0; i < list1.Count; i++)
                {
                    var step = list1[i];
                    step.Process = new Sequence(step.Process, SecondProcess);
                }
                return list1;
            }
        }

        public override List<ZoneConfiguration> SyncInput(ZoneConfigurationWithChannelData eStep)
        {
            if (FirstProcess.IsSkip())
            {
                return SecondProcess.SyncInput(eStep);
            }
            else
            {
                // Inputs work the same way: each successor of P gets Q appended, and there is no
                // terminate handling.
                var list1 = FirstProcess.SyncInput(eStep);
                for (int i = 0; i < list1.Count; i++)
                {
                    var step = list1[i];
                    step.Process = new Sequence(step.Process, SecondProcess);
                }
                return list1;
            }
        }

        public override void SyncOutput(TickConfiguration eStep, List<TickConfigurationWithChannelData> toReturn)
        {
            if (FirstProcess.IsSkip())
            {
                SecondProcess.SyncOutput(eStep, toReturn);
            }
            else
            {
                int firstNew = toReturn.Count;
                FirstProcess.SyncOutput(eStep, toReturn);

                // As with event transitions, only the entries P just added to toReturn get wrapped,
                // not any the caller put there before.
                for (int i = firstNew; i < toReturn.Count; i++)
                {
                    var returnStep = toReturn[i];
                    returnStep.Process = new Sequence(returnStep.Process, SecondProcess);
                }
            }
        }

        public override void SyncInput(TickConfigurationWithChannelData eStep, List<TickConfiguration> toReturn)
        {
            if (FirstProcess.IsSkip())
            {
                SecondProcess.SyncInput(eStep, toReturn);
            }
            else
            {
                int firstNew = toReturn.Count;
                FirstProcess.SyncInput(eStep, toReturn);

                // Only the entries P just added get Q appended; the caller's earlier entries are
                // left alone.
                for (int i = firstNew; i < toReturn.Count; i++)
                {
                    var returnStep = toReturn[i];
                    returnStep.Process = new Sequence(returnStep.Process, SecondProcess);
                }
            }
        }

        public override List<string> GetGlobalVariables()
        {
            // Variables of both halves are gathered whether or not P has finished, so the cloned
            // environment covers Q from the start.
            var returnList = FirstProcess.GetGlobalVariables();
            returnList.AddList(SecondProcess.GetGlobalVariables());
            return returnList;
        }

        public override List<string> GetChannels()
        {
            var returnList = FirstProcess.GetChannels();
            returnList.AddList(SecondProcess.GetChannels());
            return returnList;
        }

        public override string ToString()
        {
            return "(" + FirstProcess.ToString() + ";" + SecondProcess.ToString() + ")";
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            if (FirstProcess.IsSkip())
            {
                return SecondProcess.GetAlphabets(visitedDefinitionRefs);
            }
            else
            {
                // While P is pending, the alphabet covers both halves; P's events are unioned into
                // the set Q returned.
                var returnSet = SecondProcess.GetAlphabets(visitedDefinitionRefs);
                returnSet.UnionWith(FirstProcess.GetAlphabets(visitedDefinitionRefs));
                return returnSet;
            }
        }

        public override PRTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // A skipped P is dropped entirely, so the result is Q's cleared process rather than a
            // Sequence.
            if (FirstProcess.IsSkip())
            {
                return SecondProcess.ClearConstant(constMapping);
            }

            return new Sequence(FirstProcess.ClearConstant(constMapping), SecondProcess.ClearConstant(constMapping));
        }

        public override bool MustBeAbstracted()
        {
            // Abstraction is needed if either half needs it, even a half that is not running yet.
            return FirstProcess.MustBeAbstracted() || SecondProcess.MustBeAbstracted();
        }

        public override PRTSProcess SetTimer(Valuation globalEnv, List<int> clockBound, Dictionary<int,int> mapping)
        {
            // Only P gets its timers set here, and Q stays as it is until control reaches it. If P
            // is already a skip, Q's timers are set and the sequence disappears.
            if (FirstProcess.IsSkip())
            {
                return SecondProcess.SetTimer(globalEnv, clockBound, mapping);
            }

            return new Sequence(FirstProcess.SetTimer(globalEnv, clockBound, mapping), SecondProcess);
        }

        public override bool IsProbabilistic()
        {
            return FirstProcess.IsProbabilistic() || SecondProcess.IsProbabilistic();
        }

        public override bool IsTimeImmediate()
        {
            // Immediacy depends only on the part that runs now: Q once P is a skip, otherwise P.
            if (FirstProcess.IsSkip())
            {
                return SecondProcess.IsTimeImmediate();
            }

            return FirstProcess.IsTimeImmediate();
        }

        public override bool IsSkip()
        {
            // The sequence counts as a skip only when both parts do. For example, Skip;Skip is a
            // skip, but Skip;Q is not when Q is not a skip.
            if (FirstProcess.IsSkip())
            {
                return SecondProcess.IsSkip();
            }

            return false;
        }
    }
}
