using System;
using OBLAVIK.NC.LTS.Parser;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.RTS.LTS;
using OBLAVIK.RTS.ModelChecking;
using OBLAVIK.CSP.ModelChecking;

namespace OBLAVIK.NC.ModelChecking
{
    /// <summary>
    /// An NC specification that reuses the CSP base and builds timed (RTS) starting configurations.
    /// </summary>
    public sealed class Specification : OBLAVIK.CSP.ModelChecking.Specification
    {

        public ApplicationInfo AppInfo;
        // List of the system level stuff
        public System.Collections.Generic.List<String> SystemProcesses = new System.Collections.Generic.List<String>();

        public Specification()
            : base("")
        {

        }

        public Specification(String spec)
            : base(spec)
        {
        }


        public Specification(String spec, String option, String fileName)
            : base(spec, option, fileName)
        {
        }



        public override void AssertionInitialization(AssertionBase assertionBase)
        {
            System.Collections.Generic.Dictionary<String, ChannelQueue> nonSynchronousDB = null;

            // Only channels the assertion uses are split. Size 0 means a synchronous handshake
            // channel. Any other size is buffered and goes into the valuation.
            if (this.ChannelDatabase.Count > 0)
            {
                System.Collections.Generic.List<String> relChnName = assertionBase.GetRelevantChannels();

                nonSynchronousDB = new System.Collections.Generic.Dictionary<String, ChannelQueue>();

                // This list is static and shared, so every assertion initialization replaces it,
                // and concurrent runs would overwrite each other.
                OBLAVIK.CSP.ModelChecking.Specification.SyncrhonousChannelNames = new System.Collections.Generic.List<String>();
                foreach (System.Collections.Generic.KeyValuePair<string, ChannelQueue> pair in this.ChannelDatabase)
                {
                    if (relChnName.Contains(pair.Key))
                    {
                        if (pair.Value.Size == 0)
                        {
                            OBLAVIK.CSP.ModelChecking.Specification.SyncrhonousChannelNames.Add(pair.Key);
                        }
                        else
                        {
                            nonSynchronousDB.Add(pair.Key, pair.Value);
                        }
                    }
                }
                OBLAVIK.CSP.ModelChecking.Specification.HasSyncrhonousChannel = OBLAVIK.CSP.ModelChecking.Specification.SyncrhonousChannelNames.Count > 0;
            }
            {
                // This block always runs. With no channels declared, env.Channels stays null.
                System.Collections.Generic.List<string> relVarName = assertionBase.GetRelevantVariables();

                Valuation env = SpecValuation.GetVariableClone(relVarName);
                // providing channels
                env.Channels = nonSynchronousDB;

                assertionBase.InitialStep = new RTSConfiguration((assertionBase.StartingProcess as DefinitionRef).GetProcess(null), "init", null, env);

                // Refinement-time assertions use timer id 2 and all others use id 1. Spec and
                // implementation must start their clocks with the same id.
                byte id = 1;
                if (assertionBase is RTSAssertionRefinementTime)
                {
                    id = 2;
                }

                ProcessBase startingProcess = assertionBase.StartingProcess.SetTimer(id, assertionBase.InitialStep,
                    new System.Collections.Generic.List<string>());

                // SetTimer returns null when the process needs no clock. In that case the untimed
                // configuration built above is kept.
                if (startingProcess != null)
                {
                    // The DBM is cloned before the timer is added, so the shared env stays
                    // clock-free for the spec step built below.
                    Valuation timerEnv = env.GetDBMClone();
                    timerEnv.DBM.AddTimer(id);
                    assertionBase.InitialStep.GlobalEnv = timerEnv;
                    assertionBase.InitialStep.Process = startingProcess;
                }

                if (assertionBase is AssertionRefinement)
                {
                    AssertionRefinement refinementBase = (AssertionRefinement)assertionBase;
                    refinementBase.InitSpecStep = new RTSConfiguration((refinementBase.Spec as DefinitionRef).GetProcess(null), "init", null, env);

                    startingProcess = refinementBase.Spec.SetTimer(id, refinementBase.InitSpecStep, new System.Collections.Generic.List<string>());

                    if (startingProcess != null)
                    {
                        Valuation timerEnv = env.GetDBMClone();
                        timerEnv.DBM.AddTimer(id);
                        refinementBase.InitSpecStep.GlobalEnv = timerEnv;
                        refinementBase.InitSpecStep.Process = startingProcess;
                    }
                }
            }
        }

        /// <summary>
        /// Fairness here needs a top-level indexed interleave or parallel. Under abstraction, only
        /// an abstract interleave counts, and only if none of its elements must itself be
        /// abstracted.
        /// </summary>
        protected static bool IsProcessLevelFairnessApplicable(AssertionBase assertionBase)
        {
            ProcessBase initProcess = (assertionBase.StartingProcess as DefinitionRef).GetProcess(null).GetTopLevelConcurrency(new System.Collections.Generic.List<string>());

            if (assertionBase.MustAbstract == true)
            {
                if (initProcess is IndexInterleaveAbstract)
                {
                    IndexInterleaveAbstract nilp = (IndexInterleaveAbstract)initProcess;

                    foreach (ProcessBase element in nilp.Processes)
                    {
                        // when the element must be abstracted, it will not guarantee proceess-level fairness !

                        if (element.MustBeAbstracted(new System.Collections.Generic.List<string>()) == true)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            else
            {
                if ((initProcess is IndexInterleaveAbstract || initProcess is IndexInterleave || initProcess is IndexParallel))
                {
                    return true;
                }
            }
            return false;
        }


        public override ProcessBase GetProcessDef(String name)
        {
            if (DefinitionDatabase.ContainsKey(name))
            {
                // Returns a fresh zero-argument reference on each call. An unknown name gives
                // null.
                return new DefinitionRef(DefinitionDatabase[name].Name, new Expression[] { }) { Def = DefinitionDatabase[name] };
            }

            return null;
        }

        // Generate Initial Configuration in Simulation
        public override Configuration SimulationInitialization(ProcessBase startingProcess)
        {
            // Simulation always uses timer id 1, mirroring the non-refinement assertion case.
            RTSValuation val = this.GetEnvironment() as RTSValuation;

            RTSConfiguration config = new RTSConfiguration(startingProcess, "init", null, val);

            ProcessBase initProcess = startingProcess.SetTimer(1, config, new System.Collections.Generic.List<string>());

            if (initProcess != null)
            {
                Valuation env = val.GetDBMClone();

                env.DBM.AddTimer(1);
                config.GlobalEnv = env;
                config.Process = initProcess;
            }

            return config;
        }
    }
}
