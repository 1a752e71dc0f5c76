/*
 * Checks that a real-time implementation process refines a specification process in the
 * failures-divergence sense. Initialize must run before RunVerification: it clones a global
 * environment for each process, records whether the implementation needs abstraction, rejects a
 * specification that does, and registers the admissible engines. RunVerification builds initial
 * configurations for both processes with the selected engine and turns the specification into a
 * deterministic automaton with refusals and divergence. It then checks the implementation against
 * that automaton breadth-first or depth-first. Unless cancelled, it finally re-derives the
 * counterexample with tock steps.
 */
using System.Collections.Generic;

using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.RTS.LTS;

using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Assertion;
using Specification = OBLAVIK.CSP.LTS.Specification;

namespace OBLAVIK.RTS.Assertions
{
    public class RTSAssertionRefinementFD : AssertionRefinementFD
    {
        private DefinitionRef ImplementationProcess;
        private DefinitionRef SpecificationProcess;
        /// <summary>
        /// Built in Initialize from the variables of both processes, but only the channels of the
        /// implementation.
        /// </summary>
        private Valuation GlobalEnvImpl;     //the global environment
        /// <summary>
        /// Built in Initialize from the specification's own variables and channels only.
        /// </summary>
        private Valuation GlobalEnvSpec;     //the global environment

        /// <summary>
        /// Only stores the two process references; the environments stay unset until Initialize
        /// runs.
        /// </summary>
        public RTSAssertionRefinementFD(DefinitionRef processDef, DefinitionRef target)
        {
            this.ImplementationProcess = processDef;
            this.SpecificationProcess = target;
        }

        public override void Initialize(SpecificationBase spec)
        {
            Specification currentSpec = spec as Specification;
            //intiialize the variables that are defined in the process that we are checking
            List<string> variablesToConsider = ImplementationProcess.GetGlobalVariables();
            // The implementation environment needs the specification's variables too, so both
            // lists are merged here.
            variablesToConsider.AddRange(SpecificationProcess.GetGlobalVariables());
            GlobalEnvImpl = currentSpec.GetEnvironment().GetVariableChannelClone(variablesToConsider, currentSpec.GetChannelNames(ImplementationProcess.GetChannels()));
            // A fresh list is fetched so that the specification environment gets only the
            // specification's variables, not the merged set.
            variablesToConsider = SpecificationProcess.GetGlobalVariables();
            GlobalEnvSpec = currentSpec.GetEnvironment().GetVariableChannelClone(variablesToConsider, currentSpec.GetChannelNames(SpecificationProcess.GetChannels()));

            // Only the implementation may be abstracted; the flag is handed to the base class for
            // its own use.
            MustAbstract = ImplementationProcess.MustBeAbstracted();

            // The specification is determinized into an automaton, so it must have a finite state
            // space.
            if (SpecificationProcess.MustBeAbstracted())
            {
                throw new ParsingException("Process " + SpecProcess + " has infinite states and therefore can not be used as a property model for refinement checking!", AssertToken);
            }

            this.ModelCheckingOptions = new ModelCheckingOptions();
            List<string> admissibleEngines = new List<string>();
            admissibleEngines.Add("First Witness Trace with Zone Abstraction");
            admissibleEngines.Add("First Witness Trace with Digitization");
            admissibleEngines.Add("Shortest Witness Trace with Zone Abstraction");
            admissibleEngines.Add("Shortest Witness Trace with Digitization");
            // These names must match the case labels in RunVerification exactly, since that switch
            // is keyed on SelectedEngineName.
            ModelCheckingOptions.AddAddimissibleBehavior("All", admissibleEngines);
        }

        public override string StartingProcess
        {
            get
            {
                // The implementation's text form serves as its name, for example in messages and
                // results.
                return ImplementationProcess.ToString();
            }
        }

        public override string SpecProcess
        {
            get
            {
                // Also read by the ParsingException message in Initialize.
                return SpecificationProcess.ToString();
            }
        }

        public override void RunVerification()
        {
            DeterministicAutomata deterministicAutoamta;

            // "Zone Abstraction" engines track time with DBM zones, while "Digitization" engines
            // use tick configurations; "Shortest" engines search breadth-first and "First" engines
            // depth-first.
            switch (SelectedEngineName)
            {
                case "Shortest Witness Trace with Zone Abstraction":
                    // The zone configuration starts with an empty DBM, and SetTimer normalises it
                    // before any exploration.
                    InitialStep = new ZoneConfiguration(ImplementationProcess, "init", null, GlobalEnvImpl, false, new DBM());
                    ((ZoneConfiguration)InitialStep).SetTimer(); //normalise INITIALLY

                    InitSpecStep = new ZoneConfiguration(SpecificationProcess, "init", null, GlobalEnvSpec, false, new DBM());
                    ((ZoneConfiguration)InitSpecStep).SetTimer(); //normalise INITIALLY

                    deterministicAutoamta = BuildDeterministicAutomataWithRefusalsAndDiv(InitSpecStep);
                    FailuresDivergenceInclusionCheckBFS(deterministicAutoamta);
                    break;
                case "Shortest Witness Trace with Digitization":
                    InitialStep = new TickConfiguration(ImplementationProcess, "init", null, GlobalEnvImpl, false, false);
                    InitSpecStep = new TickConfiguration(SpecificationProcess, "init", null, GlobalEnvSpec, false, false);

                    deterministicAutoamta = BuildDeterministicAutomataWithRefusalsAndDiv(InitSpecStep);
                    FailuresDivergenceInclusionCheckBFS(deterministicAutoamta);
                    break;
                case "First Witness Trace with Zone Abstraction":
                    InitialStep = new ZoneConfiguration(ImplementationProcess, "init", null, GlobalEnvImpl, false, new DBM());
                    ((ZoneConfiguration)InitialStep).SetTimer(); //normalise INITIALLY

                    InitSpecStep = new ZoneConfiguration(SpecificationProcess, "init", null, GlobalEnvSpec, false, new DBM());
                    ((ZoneConfiguration)InitSpecStep).SetTimer(); //normalise INITIALLY

                    deterministicAutoamta = BuildDeterministicAutomataWithRefusalsAndDiv(InitSpecStep);
                    FailuresDivergenceInclusionCheckDFS(deterministicAutoamta);
                    break;
                case "First Witness Trace with Digitization":
                    InitialStep = new TickConfiguration(ImplementationProcess, "init", null, GlobalEnvImpl, false, false);
                    InitSpecStep = new TickConfiguration(SpecificationProcess, "init", null, GlobalEnvSpec, false, false);

                    deterministicAutoamta = BuildDeterministicAutomataWithRefusalsAndDiv(InitSpecStep);
                    FailuresDivergenceInclusionCheckDFS(deterministicAutoamta);
                    break;
                // An engine name that is not listed runs no refinement check.
                default:
                    break;
            }

            //now we want to display the tocks
            if (!CancelRequested)
            {
                // The trace is replayed from the implementation's initial state with a tick
                // simulation so that tock steps appear, whichever engine was used.
                RTSAssertionReachability.GetCounterExampleWithTocks(new TickSimulationConfiguration(ImplementationProcess, "init", null, GlobalEnvImpl, false, false), this);
            }
        }
    }
}
