/*
 * Runs one assertion against a specification by sending it to the check that matches its type.
 * Subclasses must supply deadlock and LTL checking, and may override the reachability, equivalence
 * and refinement checks. The constructor stores the assertion's process and Büchi automaton, the
 * specification's channels and a copy of its global environment in protected fields for those
 * checks. Start is the single entry point: it picks a check, runs it and returns its verdict.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Expressions.DenotationalClass;
using OBLAVIK.ModelChecking.LTL;

namespace OBLAVIK.ModelChecking.ModelChecking.Concole
{
    public abstract class ModelCheckerBase
    {

        public bool VerboseMode;
        public bool ApplyPOR;

        protected Assertion Assertion;
        protected BuchiAutomata BA;
        protected ProcessBase Specification;
        protected OBLAVIK.ModelChecking.Expressions.DenotationalClass.Environment GlobalEnv;
        protected Dictionary<String, OBLAVIKQueue> Channels;
        public CounterExample CounterExample;
        public int LoopIndex;
        public FairnessType FairnessType;
        public int SearchDepth;
        /// <summary>
        /// Both counters start at zero for each checker instance, and no code here updates them.
        /// </summary>
        public long Transitions = 0;
        public long VisitedStates = 0;
        protected abstract bool CheckDeadlock();
        protected abstract bool ModelChecking();

        /// <summary>
        /// Channels keeps the spec's channel database as returned, while the environment goes
        /// through GetClone; the process comes from the assertion via GetProcess.
        /// </summary>
        public ModelCheckerBase(Specification spec, Assertion assert)
        {
            this.Assertion = assert;
            this.Channels = spec.ChannelDatabase;
            this.GlobalEnv = spec.SpecEnvironment.GetClone();
            this.Specification = assert.Process.GetProcess();
            this.BA = assert.BA;
        }

        /// <summary>
        /// Default for this and the six check methods below: it returns true without examining
        /// anything, so a check that is not overridden always passes.
        /// </summary>
        protected virtual bool CheckReachable()
        {
            return true;
        }

        protected virtual bool CheckTraceEquivalence()
        {
            return true;
        }

        protected virtual bool CheckFailureEquivalence()
        {
            return true;
        }

        protected virtual bool CheckFailureDivergenceEquivalence()
        {
            return true;
        }

        protected virtual bool CheckTraceRefinement()
        {
            return true;
        }

        protected virtual bool CheckFailureRefinement()
        {
            return true;
        }

        protected virtual bool CheckFailureDivergenceRefinement()
        {
            return true;
        }

        public bool Start()
        {
            // Stays false for any assertion type not matched below, so an unhandled type yields
            // false rather than an error.
            bool result = false;

            try
            {
                switch (this.Assertion.AssertionType)
                {
                    case AssertionCheckingType.Deadlock:
                        result = CheckDeadlock();
                        break;
                    case AssertionCheckingType.Reachbility:
                        result = CheckReachable();
                        break;
                    case AssertionCheckingType.LTL:
                        result = ModelChecking();
                        break;

                    case AssertionCheckingType.TraceEquivalence:
                        result = CheckTraceEquivalence();
                        break;
                    case AssertionCheckingType.FailureEquivalence:
                        result = CheckFailureEquivalence();
                        break;
                    case AssertionCheckingType.FailureDivergenceEquivalence:
                        result = CheckFailureDivergenceEquivalence();
                        break;

                    case AssertionCheckingType.TraceRefinement:
                        result = CheckTraceRefinement();
                        break;
                    case AssertionCheckingType.FailureRefinement:
                        result = CheckFailureRefinement();
                        break;
                    case AssertionCheckingType.FailureDivergenceRefinement:
                        result = CheckFailureDivergenceRefinement();
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception from any check goes on to the caller, and no verdict is returned in
                // that case.
                throw ex;
            }



            return result;
        }


    }
}
