/*
 * Checks whether the traces of one real-time process are included in those of another. Initialize
 * must run first: it builds a separate variable and channel valuation for each side, rejects a
 * specification that needs abstraction, and lists eight engine choices. RunVerification then uses
 * the selected engine name to pick either zone-based states (a DBM and a timer) or digitized tick
 * states. It builds the specification automaton, either plain for antichain search or
 * deterministic otherwise, and calls the inherited depth-first or breadth-first inclusion check.
 * Unless the run was cancelled, it finally asks the reachability assertion for a counterexample
 * that includes tock steps.
 */
using System.Collections.Generic;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Assertion;
using Specification = OBLAVIK.CSP.LTS.Specification;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.RTS.Assertions
{
    /// <summary>
    /// Refinement assertion over two process references, with the implementation on the left and
    /// the specification on the right.
    /// </summary>
    public class RTSAssertionRefinement : AssertionRefinement
    {
        public DefinitionRef ImplementationProcess;
        public DefinitionRef SpecificationProcess;

        /// <summary>
        /// Valuation for the implementation side, built in Initialize and passed to every initial
        /// implementation state in RunVerification.
        /// </summary>
        private OBLAVIK.Common.Classes.Expressions.Valuation GlobalEnvImpl;
        /// <summary>
        /// Valuation for the specification side, holding only the specification's variables and
        /// channels.
        /// </summary>
        private OBLAVIK.Common.Classes.Expressions.Valuation GlobalEnvSpec;

        /// <summary>
        /// The same two references also go to the base constructor, so the base class and these
        /// public fields refer to the same definitions.
        /// </summary>
        public RTSAssertionRefinement(DefinitionRef processDef, DefinitionRef target)
            : base(processDef, target)
        {
            ImplementationProcess = processDef;
            SpecificationProcess = target;
        }

        public override void Initialize(SpecificationBase spec)
        {
            // the specification sets the initial states (with the zones) that the timed search starts from
            base.Initialize(spec);
            // Initialize depends on spec being a CSP LTS Specification, since lspec is
            // dereferenced without a check.
            Specification lspec = spec as Specification;

            // The implementation valuation is given the global variables of both processes, so it
            // also carries variables that only the specification reads.
            List<string> implGVs = ImplementationProcess.GetGlobalVariables();
            implGVs.AddRange(SpecificationProcess.GetGlobalVariables());
            GlobalEnvImpl = lspec.GetEnvironment().GetVariableChannelClone(implGVs, lspec.GetChannelNames(ImplementationProcess.GetChannels()));

            // The specification valuation is rebuilt from the specification's own variables and
            // channels only.
            implGVs = SpecificationProcess.GetGlobalVariables();
            GlobalEnvSpec = lspec.GetEnvironment().GetVariableChannelClone(implGVs, lspec.GetChannelNames(SpecificationProcess.GetChannels()));

            // An implementation that needs abstraction is allowed and only recorded; the check
            // below rejects a specification that needs it.
            MustAbstract = ImplementationProcess.MustBeAbstracted();
            // The error message names the specification through SpecProcess, which is its ToString
            // text.
            if (SpecificationProcess.MustBeAbstracted())
            {
                throw new ParsingException("Process " + SpecProcess + " has infinite states and therefore can not be used as a property model for refinement checking!", AssertToken);
            }

            // Each name added here must exactly match a case label in RunVerification; the switch
            // compares the strings as written.
            ModelCheckingOptions = new ModelCheckingOptions();
            List<string> BehaviorChoices = new List<string>();
            BehaviorChoices.Add("First Witness Trace with Zone Abstraction and Antichain");
            BehaviorChoices.Add("First Witness Trace with Digitization and Antichain");
            BehaviorChoices.Add("Shortest Witness Trace with Zone Abstraction and Antichain");
            BehaviorChoices.Add("Shortest Witness Trace with Digitization and Antichain");
            BehaviorChoices.Add("First Witness Trace with Zone Abstraction");
            BehaviorChoices.Add("First Witness Trace with Digitization");
            BehaviorChoices.Add("Shortest Witness Trace with Zone Abstraction");
            BehaviorChoices.Add("Shortest Witness Trace with Digitization");

            // All eight choices are registered under the single group "All".
            ModelCheckingOptions.AddAddimissibleBehavior("All", BehaviorChoices);
        }

        /// <summary>
        /// Display name of the implementation, taken from its definition reference's ToString.
        /// </summary>
        public override string StartingProcess
        {
            get { return ImplementationProcess.ToString(); }
        }

        public override string SpecProcess
        {
            get { return SpecificationProcess.ToString(); }
        }

        /// <summary>
        /// Builds the two initial states for the selected engine, runs the matching inclusion
        /// check, then tries to produce a counterexample with tocks.
        /// </summary>
        public override void RunVerification()
        {
            // "First" names lead to depth-first checks and "Shortest" names to breadth-first
            // checks. A name that matches no case runs no check, but the counterexample step below
            // still runs.
            switch (SelectedEngineName)
            {
                case "First Witness Trace with Zone Abstraction and Antichain":
                    {
                        // Zone engines start each side from a new, empty DBM and call SetTimer on
                        // it before the specification automaton is built.
                        InitialStep = new ZoneConfiguration(ImplementationProcess, "init", null, GlobalEnvImpl, false, new Common.Classes.DataStructure.DBM());
                        (InitialStep as ZoneConfiguration).SetTimer();

                        InitSpecStep = new ZoneConfiguration(SpecificationProcess, "init", null, GlobalEnvSpec, false, new Common.Classes.DataStructure.DBM());
                        (InitSpecStep as ZoneConfiguration).SetTimer();

                        // Antichain engines build the specification automaton with BuildAutomata.
                        // The engines without antichain use BuildDeterministicAutomata instead.
                        OBLAVIK.Common.Classes.DataStructure.Automata specA = AssertionRefinement.BuildAutomata(InitSpecStep);
                        base.TraceInclusionCheckDFSAntiChain(specA);
                    }
                    break;
                // Digitization engines use TickConfiguration with both flags false and no DBM, so
                // SetTimer is not called.
                case "First Witness Trace with Digitization and Antichain":
                        InitialStep = new TickConfiguration(ImplementationProcess, "init", null, GlobalEnvImpl, false, false);
                        InitSpecStep = new TickConfiguration(SpecificationProcess, "init", null, GlobalEnvSpec, false, false);

                        OBLAVIK.Common.Classes.DataStructure.Automata specB = AssertionRefinement.BuildAutomata(InitSpecStep);
                        base.TraceInclusionCheckDFSAntiChain(specB);

                        break;
                case "Shortest Witness Trace with Zone Abstraction and Antichain":
                    {
                        InitialStep = new ZoneConfiguration(ImplementationProcess, "init", null, GlobalEnvImpl, false, new Common.Classes.DataStructure.DBM());
                        (InitialStep as ZoneConfiguration).SetTimer();

                        InitSpecStep = new ZoneConfiguration(SpecificationProcess, "init", null, GlobalEnvSpec, false, new Common.Classes.DataStructure.DBM());
                        (InitSpecStep as ZoneConfiguration).SetTimer();

                        OBLAVIK.Common.Classes.DataStructure.Automata specC = AssertionRefinement.BuildAutomata(InitSpecStep);
                        base.TraceInclusionCheckBFSAntiChain(specC);
                    }
                    break;
                case "Shortest Witness Trace with Digitization and Antichain":
                    InitialStep = new TickConfiguration(ImplementationProcess, "init", null, GlobalEnvImpl, false, false);
                    InitSpecStep = new TickConfiguration(SpecificationProcess, "init", null, GlobalEnvSpec, false, false);

                    OBLAVIK.Common.Classes.DataStructure.Automata specD = AssertionRefinement.BuildAutomata(InitSpecStep);
                    base.TraceInclusionCheckBFSAntiChain(specD);

                    break;
                // Same zone set-up as above, but with a deterministic specification automaton and
                // a breadth-first check without antichains.
                case "Shortest Witness Trace with Zone Abstraction":
                    {
                        InitialStep = new ZoneConfiguration(ImplementationProcess, "init", null, GlobalEnvImpl, false, new Common.Classes.DataStructure.DBM());
                        (InitialStep as ZoneConfiguration).SetTimer();

                        InitSpecStep = new ZoneConfiguration(SpecificationProcess, "init", null, GlobalEnvSpec, false, new Common.Classes.DataStructure.DBM());
                        (InitSpecStep as ZoneConfiguration).SetTimer();

                        OBLAVIK.Common.Classes.DataStructure.DeterministicAutomata specE = AssertionRefinement.BuildDeterministicAutomata(InitSpecStep);
                        base.TraceInclusionCheckBFS(specE);
                    }
                    break;
                case "Shortest Witness Trace with Digitization":
                    InitialStep = new TickConfiguration(ImplementationProcess, "init", null, GlobalEnvImpl, false, false);
                    InitSpecStep = new TickConfiguration(SpecificationProcess, "init", null, GlobalEnvSpec, false, false);

                    OBLAVIK.Common.Classes.DataStructure.DeterministicAutomata specF = AssertionRefinement.BuildDeterministicAutomata(InitSpecStep);
                    base.TraceInclusionCheckBFS(specF);

                    break;
                case "First Witness Trace with Zone Abstraction":
                    {
                        InitialStep = new ZoneConfiguration(ImplementationProcess, "init", null, GlobalEnvImpl, false, new Common.Classes.DataStructure.DBM());
                        (InitialStep as ZoneConfiguration).SetTimer();

                        InitSpecStep = new ZoneConfiguration(SpecificationProcess, "init", null, GlobalEnvSpec, false, new Common.Classes.DataStructure.DBM());
                        (InitSpecStep as ZoneConfiguration).SetTimer();

                        OBLAVIK.Common.Classes.DataStructure.DeterministicAutomata specG = AssertionRefinement.BuildDeterministicAutomata(InitSpecStep);
                        base.TraceInclusionCheckDFS(specG);
                    }
                    break;
                case "First Witness Trace with Digitization":
                    InitialStep = new TickConfiguration(ImplementationProcess, "init", null, GlobalEnvImpl, false, false);
                    InitSpecStep = new TickConfiguration(SpecificationProcess, "init", null, GlobalEnvSpec, false, false);

                    OBLAVIK.Common.Classes.DataStructure.DeterministicAutomata specH = AssertionRefinement.BuildDeterministicAutomata(InitSpecStep);
                    base.TraceInclusionCheckDFS(specH);

                    break;
            }

            // The counterexample step is skipped only when cancellation was requested. Otherwise
            // it runs after every engine, including when no case matched.
            if (!CancelRequested)
            {
                // The counterexample is rebuilt on a TickSimulationConfiguration of the
                // implementation, using the implementation valuation, so the trace includes
                // explicit tock steps.
                RTSAssertionReachability.GetCounterExampleWithTocks(new TickSimulationConfiguration(ImplementationProcess as RTSProcess, "init", null, GlobalEnvImpl, false, false), this);
            }
        }
    }
}
