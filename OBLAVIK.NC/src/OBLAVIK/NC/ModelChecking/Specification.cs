/*
 * Builds a model-checking specification from an NC application configuration and prepares it for
 * verification and simulation. While holding the shared data lock, ParseSpec resets the RTS data
 * store and parses and walks the configuration with ANTLR, filling AppInfo and this
 * specification's process, assertion and variable databases. It then binds each assertion's
 * process references, and for reachability assertions their condition. AssertionInitialization
 * later builds each assertion's starting configuration from the variables and channels it uses,
 * splitting channels into synchronous and buffered and adding a timer when the process returns
 * one. SimulationInitialization does the same for a simulation start.
 */
using System;
using System.IO;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.NC.LTS.Parser;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.RTS.LTS;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.NC.ModelChecking
{
    public sealed class Specification : OBLAVIK.CSP.LTS.Specification
    {

        /// <summary>
        /// Replaced by a new ApplicationInfo on each parse; its file name and absolute folder
        /// locate the files of the application.
        /// </summary>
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



        /// <summary>
        /// Reads the application from its top configuration: the components and interfaces it
        /// names are read from the files beside it, the Translator makes the processes, and the
        /// assertions are those of the configuration. A fault of the application is reported as a
        /// parsing error.
        /// </summary>
        protected override void ParseSpec(String spec, String option, String fileName)
        {
            // The facade took the shared data lock for the parse; it is given back however the
            // parse ends.
            LockSharedData();
            try
            {
                // A reset data store and a fresh valuation come first, so that the walker fills
                // them from this configuration.
                RTSDataStore.Reset();
                SpecValuation = new RTSValuation();
                AppInfo = new ApplicationInfo();
                AppInfo.ConfigFileName = Path.GetFileName(fileName);
                // GetFullPath resolves a relative file name against the current directory before
                // the folder is taken.
                AppInfo.Folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
                try
                {
                    NCConfTreeParser parser = new NCConfTreeParser(new CommonTokenStream(new NCConfTreeLexer(new ANTLRStringStream(spec)) { FileName = AppInfo.ConfigFileName }));
                    parser.FileName = AppInfo.ConfigFileName;
                    // modelExpr parses the whole configuration text, and its tree is what the
                    // walker reads, with AppInfo.Config handed over before program runs.
                    NCConfTreeWalker walker = new NCConfTreeWalker(new CommonTreeNodeStream(parser.modelExpr().Tree));
                    walker.Config = AppInfo.Config;
                    walker.program(AppInfo, this);
                }
                catch (OBLAVIK.NC.LTS.NCException.NCException ex)
                {
                    // An NCException becomes a ParsingException with no position or token text.
                    // Any other exception passes through unchanged, and the finally block still
                    // releases the lock.
                    throw new OBLAVIK.Common.ParsingException(ex.Message, 0, 0, "");
                }
                foreach (AssertionBase assertion in AssertionDatabase.Values)
                {
                    // The as-casts yield null for a process that is not a DefinitionRef, which
                    // SetDefinition skips; refinement assertions bind their spec process as well.
                    SetDefinition(assertion.ProcessDef as DefinitionRef);
                    if (assertion is AssertionReachability)
                    {
                        SetReachableStateCondition(assertion as AssertionReachability);
                    }
                    if (assertion is AssertionRefinement)
                    {
                        SetDefinition((assertion as AssertionRefinement).Spec as DefinitionRef);
                    }
                }
                // Runs only after every assertion has been bound.
                UpdateDefinitionVariablesAndChannels();
            }
            finally
            {
                UnLockSharedData();
            }
        }

        /// <summary>
        /// An application declares no conditions: "reaches x" names a variable (as the Translator
        /// names it, component_variable), and the state is reached where it holds true or non-zero.
        /// </summary>
        private void SetReachableStateCondition(AssertionReachability assertion)
        {
            string label = assertion.ReachableStateLabel;
            if (SpecValuation.Variables == null || !SpecValuation.Variables.ContainsKey(label))
            {
                // A label that names no variable of the valuation stops the parse with a message
                // naming the configuration file.
                throw new OBLAVIK.Common.ParsingException("Variable " + label + " is not declared!\nIn " + AppInfo.ConfigFileName, 0, 0, label);
            }
            // A Boolean variable is its own condition, and any other is compared with zero, so a
            // variable c_x holding 3 makes c_x != 0 true.
            if (SpecValuation.Variables[label] is BoolConstant)
            {
                assertion.ReachableStateCondition = new Variable(label);
            }
            else
            {
                assertion.ReachableStateCondition = new PrimitiveApplication("!=", new Variable(label), new IntConstant(0));
            }
        }

        private void SetDefinition(DefinitionRef process)
        {
            // Only an unbound reference is looked up, so a second call on the same reference
            // changes nothing, while an unknown name throws.
            if (process != null && process.Def == null)
            {
                if (!DefinitionDatabase.ContainsKey(process.Name))
                {
                    throw new OBLAVIK.Common.ParsingException("Process " + process.Name + " is not defined!", 0, 0, process.Name);
                }
                process.Def = DefinitionDatabase[process.Name];
            }
        }

        public override void AssertionInitialization(AssertionBase assertionBase)
        {
            System.Collections.Generic.Dictionary<String, ChannelQueue> nonSynchronousDB = null;

            // With no channels declared, the environment gets no channel map and the static
            // synchronous-channel fields are not touched.
            if (this.ChannelDatabase.Count > 0)
            {
                System.Collections.Generic.List<String> relChnName = assertionBase.GetRelevantChannels();

                nonSynchronousDB = new System.Collections.Generic.Dictionary<String, ChannelQueue>();

                // These static fields belong to the base class and are rebuilt for each assertion
                // from only the channels it uses.
                OBLAVIK.CSP.LTS.Specification.SyncrhonousChannelNames = new System.Collections.Generic.List<String>();
                foreach (System.Collections.Generic.KeyValuePair<string, ChannelQueue> pair in this.ChannelDatabase)
                {
                    if (relChnName.Contains(pair.Key))
                    {
                        // A size of zero marks a synchronous channel. With relevant channels a of
                        // size 0 and b of size 2, a goes to the synchronous names and b to the map
                        // given to the environment.
                        if (pair.Value.Size == 0)
                        {
                            OBLAVIK.CSP.LTS.Specification.SyncrhonousChannelNames.Add(pair.Key);
                        }
                        else
                        {
                            nonSynchronousDB.Add(pair.Key, pair.Value);
                        }
                    }
                }
                OBLAVIK.CSP.LTS.Specification.HasSyncrhonousChannel = OBLAVIK.CSP.LTS.Specification.SyncrhonousChannelNames.Count > 0;
            }
            {
                System.Collections.Generic.List<string> relVarName = assertionBase.GetRelevantVariables();

                // The environment clones only the variables the assertion uses.
                Valuation env = SpecValuation.GetVariableClone(relVarName);
                // providing channels
                env.Channels = nonSynchronousDB;

                assertionBase.InitialStep = new RTSConfiguration((assertionBase.ProcessDef as DefinitionRef).GetProcess(null), "init", null, env);

                // The timer id is 1, or 2 for an RTSAssertionRefinementTime, and the same id
                // serves both the implementation side and the spec side.
                byte id = 1;
                if (assertionBase is RTSAssertionRefinementTime)
                {
                    id = 2;
                }

                ProcessBase startingProcess = assertionBase.ProcessDef.SetTimer(id, (Configuration)assertionBase.InitialStep,
                    new System.Collections.Generic.List<string>());

                // When SetTimer returns a process, the step gets a DBM clone of env with that
                // timer added, and the returned process replaces the one it started with; a null
                // result leaves the step as built.
                if (startingProcess != null)
                {
                    Valuation timerEnv = env.GetDBMClone();
                    timerEnv.DBM.AddTimer(id);
                    assertionBase.InitialStep.GlobalEnv = timerEnv;
                    ((Configuration)assertionBase.InitialStep).Process = startingProcess;
                }

                if (assertionBase is AssertionRefinement)
                {
                    AssertionRefinement refinementBase = (AssertionRefinement)assertionBase;
                    // The spec side starts from the same env object as the implementation side and
                    // gets its own timer clone the same way.
                    refinementBase.InitSpecStep = new RTSConfiguration((refinementBase.Spec as DefinitionRef).GetProcess(null), "init", null, env);

                    startingProcess = refinementBase.Spec.SetTimer(id, (Configuration)refinementBase.InitSpecStep, new System.Collections.Generic.List<string>());

                    if (startingProcess != null)
                    {
                        Valuation timerEnv = env.GetDBMClone();
                        timerEnv.DBM.AddTimer(id);
                        refinementBase.InitSpecStep.GlobalEnv = timerEnv;
                        ((Configuration)refinementBase.InitSpecStep).Process = startingProcess;
                    }
                }
            }
        }

        protected static bool IsProcessLevelFairnessApplicable(AssertionBase assertionBase)
        {
            // Fairness is judged from the process's top-level concurrency form.
            ProcessBase initProcess = (assertionBase.ProcessDef as DefinitionRef).GetProcess(null).GetTopLevelConcurrency(new System.Collections.Generic.List<string>());

            // For abstracted models, only an IndexInterleaveAbstract whose elements all stay
            // unabstracted qualifies. Otherwise the three indexed interleave and parallel forms
            // qualify and anything else does not.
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
                // Each call returns a new argument-free DefinitionRef bound to the stored
                // definition, or null for an unknown name.
                return new DefinitionRef(DefinitionDatabase[name].Name, new Expression[] { }) { Def = DefinitionDatabase[name] };
            }

            return null;
        }

        // Generate Initial Configuration in Simulation
        public override Configuration SimulationInitialization(ProcessBase startingProcess)
        {
            // The whole environment is used here, and the timer id is always 1.
            RTSValuation val = this.GetEnvironment() as RTSValuation;

            RTSConfiguration config = new RTSConfiguration(startingProcess, "init", null, val);

            ProcessBase initProcess = startingProcess.SetTimer(1, config, new System.Collections.Generic.List<string>());

            if (initProcess != null)
            {
                Valuation env = val.GetDBMClone();

                env.DBM.AddTimer(1);
                config.GlobalEnv = env;
                config.Process = (RTSProcess)initProcess;
            }

            return config;
        }
    }
}
