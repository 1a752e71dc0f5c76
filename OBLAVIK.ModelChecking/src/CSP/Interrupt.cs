/*
 * Models the interrupt operator P1 |> P2, where the first process runs until the second process
 * performs a visible event, after which only the second continues. MoveOneStep combines the steps
 * of both operands. First-process steps and τ steps of the second process keep the interrupt
 * wrapper around the updated operand, while any other second-process step drops the first process.
 * Variable, channel, alphabet and event queries merge the results of both operands. ClearConstant
 * and Instantiate rebuild the node from transformed operands.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.ModelChecking;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

namespace OBLAVIK.ModelChecking.CSP
{
    //#  P1 |> P2 # means Interrupt operator in CPO and P1, P2 has some syn events
    public sealed class Interrupt : ProcessBase
    {
        ProcessBase FirstProcess;
        ProcessBase SecondProcess;


        public Interrupt(ProcessBase firstProcess, ProcessBase secondProcess)
        {
            FirstProcess = firstProcess;
            SecondProcess = secondProcess;
            // The ID joins both operand IDs with ^, so it depends on the operands being set first;
            // for example, operand IDs A and B give A^B.
            ProcessID = FirstProcess.ProcessID + "^" + SecondProcess.ProcessID;
        }

        public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef)
        {
            FirstProcess.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
            SecondProcess.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
        }

        public override List<VM> MoveOneStep(VM eStep, String evt)
        {

            List<VM> nextEStep = new List<VM>();

            // Each step of the first process leaves the second still able to interrupt, so the
            // successor is rewrapped with the unchanged SecondProcess by overwriting the VM's
            // Process field.
            List<VM> firstStepResults = FirstProcess.MoveOneStep(eStep, evt);

            for (int i = 0; i < firstStepResults.Count; i++)
            {
                VM x = firstStepResults[i];
                Interrupt npi = new Interrupt(x.Process, SecondProcess);
                x.Process = npi;
                nextEStep.Add(x);
            }
            // Second-process steps are computed from the same eStep, independently of the
            // first-process results.
            List<VM> secondStepResults = SecondProcess.MoveOneStep(eStep, evt);

            for (int i = 0; i < secondStepResults.Count; i++)
            {
                VM x = secondStepResults[i];
                // A τ step is internal and must not end the interrupt, so the first process is
                // kept beside the advanced second one. Any other event fires the interrupt, and
                // the step keeps only the second operand's successor.
                if (x.Event == "τ")
                {
                    Interrupt npi = new Interrupt(FirstProcess, x.Process);
                    x.Process = npi;
                    nextEStep.Add(x);
                }
                else
                {
                    nextEStep.Add(x);
                }
            }

            return nextEStep;
        }
        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            List<String> list = FirstProcess.GetGlobalVariables(visitedDef);
            // Ultility.AddList merges the second operand's variables into the list returned by the
            // first operand.
            Ultility.Ultility.AddList(list, SecondProcess.GetGlobalVariables(visitedDef));
            return list;
        }

        public override List<string> GetChannels(List<string> visitedDef)
        {
            List<String> list = FirstProcess.GetChannels(visitedDef);
            Ultility.Ultility.AddList(list, SecondProcess.GetChannels(visitedDef));
            return list;
        }

        public override string ToString()
        {
            return "(" + FirstProcess.ToString() + "|>" + SecondProcess.ToString() + ")";
        }

        public override List<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            // Unlike the variable and channel queries, this takes the second operand's alphabet
            // first and merges the first operand's alphabet into it.
            List<String> list = SecondProcess.GetAlphabets(visitedDefinitionRefs);
            Ultility.Ultility.AddList(list, FirstProcess.GetAlphabets(visitedDefinitionRefs));
            return list;
        }

        #region OBLAVIK addition

        public override List<String> GetEnabled(VM eStep)
        {
            // GetEnabled copies the second operand's list before merging, whereas GetFairEvents
            // and GetCurrentEvents merge into the very list the second operand returned.
            List<string> list = new List<string>(SecondProcess.GetEnabled(eStep));
            Ultility.Ultility.AddList(list, FirstProcess.GetEnabled(eStep));
            return list;
        }

        public override List<string> GetFairEvents(VM eStep, bool isWeak, bool isLive)
        {
            List<string> list = SecondProcess.GetFairEvents(eStep, isWeak, isLive);
            Ultility.Ultility.AddList(list, FirstProcess.GetFairEvents(eStep, isWeak, isLive));
            return list;
        }

        public override List<string> GetCurrentEvents(VM eStep)
        {
            List<string> list = SecondProcess.GetCurrentEvents(eStep);
            Ultility.Ultility.AddList(list, FirstProcess.GetCurrentEvents(eStep));
            return list;
        }
        #endregion

        #region OBLAVIK Parameter addition.

        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            // In-place path: the operands are replaced and this node is returned, with ProcessID
            // keeping the value set by the constructor.
            if (!needClone)
            {
                FirstProcess = FirstProcess.ClearConstant(avoidsVars, constMapping, needClone);
                SecondProcess = SecondProcess.ClearConstant(avoidsVars, constMapping, needClone);
                return this;
            }

            // Clone path: the constructor recomputes ProcessID from the cleared operands.
            Interrupt npi = new Interrupt(FirstProcess.ClearConstant(avoidsVars, constMapping, needClone),
                                SecondProcess.ClearConstant(avoidsVars, constMapping, needClone));
            return npi;
        }

        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping, DataManagerBase dataManager)
        {
            ProcessBase p1 = FirstProcess.Instantiate(avoidsVars, constMapping, dataManager);
            ProcessBase p2 = SecondProcess.Instantiate(avoidsVars, constMapping, dataManager);

            // No data manager call is made here; the constructor derives the ID from p1 and p2.
            Interrupt proc = new Interrupt(p1, p2);

            return proc;

        }

        #endregion

    }
}
