/*
 * Models the process that can only terminate: its one move emits TERMINATION and becomes Stop,
 * keeping the step's global environment and channels. It reports no variables, channels, alphabet
 * or fair events, and constant clearing and instantiation return the same instance because there
 * is nothing inside to rewrite.
 */
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.ModelChecking;
namespace OBLAVIK.ModelChecking.CSP
{
    public sealed class Skip : ProcessBase
    {
        public Skip()
        {
            // The tilde serves as this process's identifier in ProcessID.
            ProcessID = "~";
        }

        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            // A null event is handled like TERMINATION, so a caller passing null gets the same
            // single terminating move.
            if (evt == null || evt == TERMINATION)
            {
                List<VM> allDestinations = new List<VM>(1);
                ProcessBase nextProcess = new Stop();

                // Termination changes no data: the successor reuses the step's global environment
                // and channels, with Stop as process and TERMINATION as its label.
                allDestinations.Add(new VM(nextProcess, TERMINATION, eStep.GlobalEnv, eStep.Channels));
                return allDestinations;
            }

            // Any other event has no transition, so the result is an empty list.
            return new List<VM>(0);
        }

        public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef) { }

        public override string ToString()
        { 
            return "Skip";
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            return new List<string>(0);
        }

        public override List<string> GetChannels(List<string> visitedDef)
        {
            return new List<string>(0);
        }

        //process algebra level signature (alphabet)
        public override List<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return new List<string>(0);
        }

        //operational semantics level signature (all enabled actions at a given process term)
        public override List<string> GetEnabled(VM eStep)
        {
            // TERMINATION is enabled regardless of eStep, and GetCurrentEvents reports the same
            // single event.
            List<string> all = new List<string>(1);
            all.Add(TERMINATION);
            return all;
        }

        public override List<string> GetFairEvents(VM eStep, bool isWeak, bool isLive)
        {
            return new List<string>(0);
        }

        //multi-step operational semantics level signature (process swap level equivalence)
        public override List<string> GetCurrentEvents(VM eStep)
        {
            List<string> all = new List<string>(1);
            all.Add(TERMINATION); 
            return all;
        }

        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            return this;
        }

        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping, DataManagerBase dataManager)
        {
            return this;
        }

    }
}
