/*
 * Checks an LTL formula against a probabilistic timed process. With no probability constraint it
 * defers to the base check; otherwise it builds a Markov decision process on the fly and computes
 * probability bounds over it. Initialize must run first: it prepares the initial zone
 * configuration and, depending on the constraint, automata for the formula and its negation.
 * RunVerification then takes one of two routes. Safety formulas and formulas not flagged as
 * negated liveness use BuildMDPSafety and reachability of states whose Büchi state set emptied.
 * The rest build a product with a DRA in BuildMDP, find accepting end components with two nested
 * Tarjan passes, and take the probability of reaching them. The mdp, DRA, Min, Max and
 * MDPState2DRAStateMapping fields carry data between these steps, and GetResultString reports Min,
 * Max and the route taken.
 */
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.BA;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTL2DRA;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.SemanticModels.MDP;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.PRTS.Ultility;
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using OBLAVIK.PRTS.LTS;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.PRTS.Assertions
{
    public class PRTSAssertionLTL : AssertionLTL
    {
        /// <summary>
        /// ID of the artificial MDP root that BuildMDP links to every initial product state;
        /// TarjanModelChecking pops it without placing it in any component.
        /// </summary>
        public const string DUMMY_INIT = "dummy";
        /// <summary>
        /// NONE makes every overridden entry point defer to the base class; PROB computes both
        /// bounds, PMAX only Max and PMIN only Min.
        /// </summary>
        protected QueryConstraintType ConstraintType;
        /// <summary>
        /// Automaton read by BuildMDP, GetInitialPairs, Next and TarjanModelChecking;
        /// RunVerification points it at PositiveDRA or NegativeDRA before each BuildMDP call, so it
        /// must be set before any of them runs.
        /// </summary>
        protected DRA DRA;
        /// <summary>
        /// Built in Initialize from PositiveBA for PROB and PMAX; the maximum probability of
        /// reaching its accepting end components becomes Max.
        /// </summary>
        public DRA PositiveDRA;
        /// <summary>
        /// Built in Initialize from BA with the parsed negated formula for PROB and PMIN; one minus
        /// the maximum probability of reaching its accepting end components becomes Min.
        /// </summary>
        public DRA NegativeDRA;
        /// <summary>
        /// Automaton for the formula itself, not its negation; it is the source of PositiveDRA.
        /// </summary>
        public BuchiAutomata PositiveBA;
        /// <summary>
        /// -1 marks a bound that was not computed; GetResultString uses this to choose what to
        /// print, and the verdict tests against 1 and 0 can never match it.
        /// </summary>
        protected double Min = -1;
        protected double Max = -1;
        /// <summary>
        /// Replaced by every BuildMDP or BuildMDPSafety call; the probability queries always read
        /// the most recently built one.
        /// </summary>
        protected MDP mdp;
        /// <summary>
        /// Filled by BuildMDP as each SCC closes, mapping a compressed MDP state ID to its DRA
        /// state. It doubles as the set of states already placed in a finished SCC, which the
        /// low-link update skips, and later supplies DRA states for acceptance tests.
        /// </summary>
        protected Dictionary<string, int> MDPState2DRAStateMapping;
        DefinitionRef Process;
        /// <summary>
        /// Set when BuildMDP adds a self-loop step to a deadlocked configuration; GetResultString
        /// then prints a warning.
        /// </summary>
        private bool HasDeadLock = false;
        /// <summary>
        /// Only reported in the settings section of GetResultString here.
        /// </summary>
        protected bool ApplyZenoCheck;
        /// <summary>
        /// Only stores the process and constraint; no automaton or initial step exists until
        /// Initialize runs.
        /// </summary>
        public PRTSAssertionLTL(DefinitionRef processDef, string ltl, QueryConstraintType constraintType)
            : base(ltl)
        {
            ConstraintType = constraintType;
            Process = processDef;
        }


        /// <summary>
        /// Reachability route for formulas not flagged as negated liveness. It builds the safety
        /// product and reads the bounds directly off the probability of reaching its target states.
        /// For PROB, Max is computed first and ResetNonTargetState is called before Min, as both
        /// passes run over the same mdp.
        /// </summary>
        public override void RunVerificationNegate()
        {
            if (ConstraintType == QueryConstraintType.NONE)
            {
                base.RunVerificationNegate();
            }
            else
            {
                BuildMDPSafety();
                // After a cancelled build no probability is computed and the verdict is not set
                // here.
                if (CancelRequested == false)
                {
                    switch (ConstraintType)
                    {
                        case QueryConstraintType.PROB:
                            Max = mdp.MaxProbability(VerificationOutput);
                            mdp.ResetNonTargetState();
                            Min = mdp.MinProbability(VerificationOutput);
                            break;
                        case QueryConstraintType.PMAX:
                            Max = mdp.MaxProbability(VerificationOutput);
                            break;
                        case QueryConstraintType.PMIN:
                            Min = mdp.MinProbability(VerificationOutput);
                            break;
                    }

                    // Min of 1 gives VALID and Max of 0 gives INVALID; anything else is
                    // WITHPROBABILITY. For example PMAX with Max 0.3 leaves Min at -1 and yields
                    // WITHPROBABILITY.
                    if (Min == 1)
                        VerificationOutput.VerificationResult = VerificationResultType.VALID;
                    else if (Max == 0)
                        VerificationOutput.VerificationResult = VerificationResultType.INVALID;
                    else
                        VerificationOutput.VerificationResult = VerificationResultType.WITHPROBABILITY;


                }

            }
        }

        /// <summary>
        /// Explores the product of zone configurations with the Büchi automaton BA depth-first,
        /// creating one MDPState per distinct pair ID. A pair whose Büchi state set is empty
        /// becomes a target and is not expanded. Steps with DisIndex -1 each become a probability-1
        /// distribution labelled with their event. Consecutive steps sharing a DisIndex are
        /// gathered into one τ distribution, so the code relies on the steps of one probabilistic
        /// choice being adjacent in the successor list.
        /// </summary>
        private void BuildMDPSafety()
        {
            Stack<KeyValuePair<EventBAPairSafetyPRTS, MDPState>> PairStack = new Stack<KeyValuePair<EventBAPairSafetyPRTS, MDPState>>(1024);
            // The initial pair combines BA with the configuration set up in Initialize, so
            // Initialize must have run.
            EventBAPairSafetyPRTS initialPair = EventBAPairSafetyPRTS.GetInitialPairs(BA, this.InitialStep as ZoneConfiguration);
            string key = initialPair.GetID();
            MDPState initialState = new MDPState(key);
            PairStack.Push(new KeyValuePair<EventBAPairSafetyPRTS, MDPState>(initialPair, initialState));

            mdp = new MDP(initialState, Ultility.Ultility.DEFAULT_PRECISION, Ultility.Ultility.MAX_DIFFERENCE);


            do
            {
                // On cancellation the state count is still recorded and the partly built mdp stays
                // in the field.
                if (CancelRequested)
                {
                    VerificationOutput.NoOfStates = mdp.States.Count;
                    return;
                }

                KeyValuePair<EventBAPairSafetyPRTS, MDPState> pair = PairStack.Pop();
                // A pair with no remaining Büchi states is a target and gets no distributions.
                if (pair.Key.BAStates.Count == 0)
                {
                    mdp.AddTargetStates(pair.Value);
                }
                else
                {
                    // Transitions counts zone moves before they are paired with Büchi states.
                    List<ZoneConfiguration> nextList = pair.Key.Config.MakeOneMoveLocalList();
                    VerificationOutput.Transitions += nextList.Count;
                    List<EventBAPairSafetyPRTS> eventBAPairs = EventBAPairSafetyPRTS.Next(BA, nextList, pair.Key.BAStates);

                    
                    // -1 before the first successor; afterwards it holds the previous successor's
                    // DisIndex, which decides whether the open τ distribution must be closed.
                    int previousDisState = -1;
                    Distribution dis = new Distribution("τ");
                    foreach (EventBAPairSafetyPRTS eventBA in eventBAPairs)
                    {
                        string eventBAString = eventBA.GetID();
                        MDPState state;
                        // A state is created and pushed only the first time its ID appears, so
                        // each product pair is expanded at most once; later sightings only add
                        // edges to the existing state.
                        if (mdp.States.TryGetValue(eventBAString, out state) == false)
                        {
                            state = new MDPState(eventBAString);
                            mdp.AddState(state);
                            PairStack.Push(new KeyValuePair<EventBAPairSafetyPRTS, MDPState>(eventBA, state));
                        }

                        // A non-probabilistic step first closes any open τ group, then gets its
                        // own probability-1 distribution.
                        if (eventBA.Config.DisIndex == -1)
                        {
                            if (previousDisState >= 0)
                            {
                                pair.Value.AddDistribution(dis);
                                dis = new Distribution("τ"); ;
                            }
                            Distribution d = new Distribution(eventBA.Config.Event);
                            d.AddProbStatePair(1, state);
                            pair.Value.AddDistribution(d);
                        }
                        else
                        {
                            // A change of DisIndex closes the current group. For DisIndex values
                            // 0,0,-1,1,1, the state gets {s1,s2} as one τ distribution (closed
                            // when the -1 arrives), a probability-1 distribution to s3, and
                            // {s4,s5} closed after the loop.
                            if (previousDisState != -1 && eventBA.Config.DisIndex != previousDisState)
                            {
                                pair.Value.AddDistribution(dis);
                                dis = new Distribution("τ");
                                dis.AddProbStatePair(eventBA.Config.Probability, state);
                            }
                            else
                            {
                                dis.AddProbStatePair(eventBA.Config.Probability, state);
                            }
                        }
                        previousDisState = eventBA.Config.DisIndex;
                    }
                    // The last open τ group is only closed here; without this the final
                    // probabilistic choice would be dropped.
                    if (previousDisState >= 0)
                    {
                        pair.Value.AddDistribution(dis);
                    }
                }

            }
            while (PairStack.Count > 0);

            VerificationOutput.NoOfStates = mdp.States.Count;
        }

        /// <summary>
        /// Text of the process reference, used by ToString.
        /// </summary>
        public override string StartingProcess
        {
            get
            {
                return Process.ToString();
            }
        }


        public override void Initialize(SpecificationBase spec)
        {
            // The cast assumes spec is a PRTS specification.
            PRTS.LTS.Specification RSpec = spec as OBLAVIK.PRTS.LTS.Specification;

            // Variable names the cloned valuation must keep: the process's globals here, then
            // those used in BA's declarations.
            List<string> declarationConstants = Process.GetGlobalVariables();

            // BA already exists at this point; its declarations are initialised against the
            // specification before their variables are gathered.
            BA.Initialize(RSpec.DeclarationDatabase, RSpec.SpecValuation);

            foreach (KeyValuePair<string, Expression> p in BA.DeclarationDatabase)
            {
                declarationConstants.AddRange(p.Value.GetVars());
            }

            // The valuation is cut down to the gathered variables and the process's channels.
            Valuation val = RSpec.SpecValuation.GetVariableChannelClone(declarationConstants, Process.GetChannels());



            // Built from the formula itself rather than its negation; PositiveDRA is converted
            // from it.
            PositiveBA = OBLAVIK.Common.Classes.BA.LTL2BA.FormulaToBA(LTLString, "", AssertToken);

            // The initial step is a zone configuration of the process with event "init", an empty
            // DBM, probability 1 and DisIndex -1. SetTimer is applied before any exploration uses
            // it. GetInitialPairs feeds its "init" event into the DRA's first move.
            InitialStep = new ZoneConfiguration(Process, "init", null, val, false, new DBM(), 1, -1);
            (this.InitialStep as ZoneConfiguration).SetTimer();
            // Without a constraint the base initialisation runs; otherwise the options list a
            // single admissible behaviour with the value-iteration method.
            if (ConstraintType == QueryConstraintType.NONE)
            {
                base.Initialize(spec);
            }
            else
            {
                ModelCheckingOptions = new ModelCheckingOptions();
                List<string> l = new List<string>();
                l.Add("Graph-based Probability Computation Based on Value Iteration");
                ModelCheckingOptions.AddAddimissibleBehavior("All", l);
            }
            // PROB builds both automata, PMAX only the positive one and PMIN only the negative
            // one, matching the bounds RunVerification computes. The negative DRA comes from BA
            // and the positive one from PositiveBA, and both share BA's declaration database so
            // propositions evaluate alike. NONE builds neither.
            ltl2ba.Node node;
            switch (ConstraintType)
            {
                case QueryConstraintType.PROB:
                    node = OBLAVIK.Common.Classes.BA.LTL2BA.ParseLTL("!(" + LTLString + ")", "", new Antlr.Runtime.CommonToken(0, ""));
                    NegativeDRA = BA2DRAConverter.ConvertBA2DRA(BA, node);
                    NegativeDRA.DeclarationDatabase = BA.DeclarationDatabase;
                    node = OBLAVIK.Common.Classes.BA.LTL2BA.ParseLTL(LTLString, "", new Antlr.Runtime.CommonToken(0, ""));
                    PositiveDRA = BA2DRAConverter.ConvertBA2DRA(PositiveBA, node);
                    PositiveDRA.DeclarationDatabase = BA.DeclarationDatabase;
                    break;
                case QueryConstraintType.PMAX:
                    node = OBLAVIK.Common.Classes.BA.LTL2BA.ParseLTL(LTLString, "", new Antlr.Runtime.CommonToken(0, ""));
                    PositiveDRA = BA2DRAConverter.ConvertBA2DRA(PositiveBA, node);
                    PositiveDRA.DeclarationDatabase = BA.DeclarationDatabase;
                    break;
                case QueryConstraintType.PMIN:
                    node = OBLAVIK.Common.Classes.BA.LTL2BA.ParseLTL("!(" + LTLString + ")", "", new Antlr.Runtime.CommonToken(0, ""));
                    NegativeDRA = BA2DRAConverter.ConvertBA2DRA(BA, node);
                    NegativeDRA.DeclarationDatabase = BA.DeclarationDatabase;
                    break;

            }
        }


        /// <summary>
        /// For example a process P with formula "[]&lt;&gt; a" and PMAX prints "P |= []&lt;&gt; a
        /// with pmax".
        /// </summary>
        public override string ToString()
        {
            if (ConstraintType == QueryConstraintType.NONE)
            {
                return base.ToString();
            }
            else
            {
                return StartingProcess.ToString() + " |= " + LTLString + " with " + ConstraintType.ToString().ToLower();
            }
        }


        /// <summary>
        /// NONE goes to the base class, safety formulas to RunVerificationSafety, formulas not
        /// flagged as negated liveness to RunVerificationNegate, and the rest to end-component
        /// analysis over a DRA product.
        /// </summary>
        public override void RunVerification()
        {
            if (ConstraintType == QueryConstraintType.NONE)
            {
                base.RunVerification();
            }
            else if (this.IsSafety)
            {
                RunVerificationSafety();
            }
            else
            {
                if (IsNegateLiveness == false)
                {
                    RunVerificationNegate();
                }
                else
                {
                    switch (ConstraintType)
                    {
                        // PROB builds two products in turn, reassigning DRA before each BuildMDP.
                        // Min is one minus the maximum chance of satisfying the negation; for
                        // example 0.25 there gives Min 0.75.
                        case QueryConstraintType.PROB:

                            DRA = NegativeDRA;
                            BuildMDP();
                            Min = 1 - mdp.MaxProbability(VerificationOutput);

                            // Max is the maximum probability of reaching accepting end components
                            // of the positive product.
                            DRA = PositiveDRA;
                            BuildMDP();
                            Max = mdp.MaxProbability(VerificationOutput);

                            break;
                        case QueryConstraintType.PMAX:

                            DRA = PositiveDRA;
                            BuildMDP();
                            Max = mdp.MaxProbability(VerificationOutput);
                            break;
                        case QueryConstraintType.PMIN:

                            DRA = NegativeDRA;
                            BuildMDP();
                            Min = 1 - mdp.MaxProbability(VerificationOutput);
                            break;
                    }

                    // Same verdict rules as the reachability routes: Min 1 is VALID, Max 0 is
                    // INVALID.
                    if (Min == 1)
                        VerificationOutput.VerificationResult = VerificationResultType.VALID;
                    else if (Max == 0)
                        VerificationOutput.VerificationResult = VerificationResultType.INVALID;
                    else
                        VerificationOutput.VerificationResult = VerificationResultType.WITHPROBABILITY;
                }

            }
        }

        /// <summary>
        /// Prunes a candidate set down to the states that can stay inside it. A state with at least
        /// one distribution is dropped when none of its distributions has all successors in the
        /// set. The pass repeats because one removal can break other states' distributions. States
        /// with no distributions are kept. Example: with {a,b}, a's only distribution going to b
        /// and b's to {a,c}, b is removed in the first pass and a in the second, leaving the list
        /// empty.
        /// </summary>
        private void RemoveNonECStates(List<string> SCC)
        {
            bool hasIterated;
            do
            {
                List<string> removal = new List<string>();
                for (int i = 0; i < SCC.Count; i++)
                {
                    string state = SCC[i];
                    List<Distribution> ds = mdp.States[state].Distributions;
                    if (ds.Count > 0)
                    {
                        bool containAll = true;
                        for (int j = 0; j < ds.Count; j++)
                        {
                            // containAll is reset per distribution; the loop stops at the first
                            // distribution whose successors all lie in the set.
                            containAll = true;
                            Distribution d = ds[j];
                            foreach (KeyValuePair<double, MDPState> p in d.States)
                            {
                                if (SCC.Contains(p.Value.ID) == false)
                                {
                                    containAll = false;
                                    break;
                                }
                            }
                            if (containAll == true)
                            {
                                break;
                            }
                        }
                        if (!containAll)
                        {
                            removal.Add(state);
                        }
                    }
                }

                foreach (string s in removal)
                {
                    SCC.Remove(s);
                }
                // Stops when a pass removes nothing or the set has become empty.
                hasIterated = removal.Count > 0 && SCC.Count > 0;
            }
            while (hasIterated);
        }

        /// <summary>
        /// Builds the product of zone configurations with the current DRA and, in the same
        /// iterative depth-first pass, splits it into strongly connected components with Tarjan's
        /// algorithm. stack is the DFS path; pairStack holds finished non-root states until their
        /// root closes; indexMapping and lowIndexMapping hold discovery indexes and low links.
        /// NextBufferMapping keeps each state's unexplored successors so a revisit resumes where it
        /// stopped. Afterwards each SCC is checked against every acceptance pair, and the states
        /// found become the mdp's targets.
        /// </summary>
        protected void BuildMDP()
        {
            // An artificial root with one distribution per initial product pair, so several
            // initial DRA states sit under one mdp initial state.
            MDPState initialState = new MDPState(DUMMY_INIT);
            mdp = new MDP(initialState, Ultility.Ultility.DEFAULT_PRECISION, Ultility.Ultility.MAX_DIFFERENCE);
            List<PCSPEventDRAPair> allFirst = GetInitialPairs(this.InitialStep as ZoneConfiguration);
            Stack<KeyValuePair<PCSPEventDRAPair, MDPState>> stack = new Stack<KeyValuePair<PCSPEventDRAPair, MDPState>>(1024);
            Stack<PCSPEventDRAPair> pairStack = new Stack<PCSPEventDRAPair>(1024);
            MDPState2DRAStateMapping = new Dictionary<string, int>(OBLAVIK.Common.Classes.Ultility.Ultility.MC_INITIAL_SIZE);
            List<List<string>> SCCList = new List<List<string>>(64);
            int i;
            for (i = 1; i <= allFirst.Count; i++)
            {
                PCSPEventDRAPair pair = allFirst[i - 1];
                string newCompressState = pair.GetCompressedState();
                MDPState state = new MDPState(newCompressState);

                mdp.AddState(state);
                initialState.AddDistribution(new Distribution(newCompressState, state));
                stack.Push(new KeyValuePair<PCSPEventDRAPair, MDPState>(pair, state));

            }

            // Discovery index and low link of each state in the Tarjan pass.
            Dictionary<string, int> indexMapping = new Dictionary<string, int>(OBLAVIK.Common.Classes.Ultility.Ultility.MC_INITIAL_SIZE);
            Dictionary<string, int> lowIndexMapping = new Dictionary<string, int>(OBLAVIK.Common.Classes.Ultility.Ultility.MC_INITIAL_SIZE);
            int index = 0;

            // Successors of an expanded state still to be descended into; presence of a key also
            // marks the state as expanded.
            Dictionary<string, List<PCSPEventDRAPair>> NextBufferMapping = new Dictionary<string, List<PCSPEventDRAPair>>();

            do
            {
                if (CancelRequested)
                {
                    VerificationOutput.NoOfStates += mdp.States.Count;
                    return;
                }

                // Peek rather than Pop: a state stays on the path until all its successors are
                // indexed, and each iteration pushes at most one new successor.
                KeyValuePair<PCSPEventDRAPair, MDPState> p = stack.Peek();
                ZoneConfiguration procConfig = p.Key.configuration;
                int procState = p.Key.state;
                string compressedValue = p.Key.GetCompressedState();


                List<Distribution> dss = p.Value.Distributions;
                // A state gets the next discovery index the first time it reaches the top of the
                // stack.
                if (!indexMapping.ContainsKey(compressedValue))
                {
                    indexMapping.Add(compressedValue, index);
                    index = index + 1;
                }
                bool allVisited = true;
                // On a revisit the distributions already exist, so only the buffer is scanned from
                // the end. Indexed entries are dropped, and the first unindexed one found is
                // pushed and removed; the other unindexed ones stay for later revisits.
                if (NextBufferMapping.ContainsKey(compressedValue))
                {
                    List<PCSPEventDRAPair> nextBuffer = NextBufferMapping[compressedValue];
                    if (nextBuffer.Count > 0)
                    {
                        for (int j = nextBuffer.Count - 1; j >= 0; j--)
                        {
                            PCSPEventDRAPair pair = nextBuffer[j];
                            string newCompressState = pair.GetCompressedState();
                            if (!indexMapping.ContainsKey(newCompressState))
                            {
                                if (allVisited == true)
                                {
                                    stack.Push(new KeyValuePair<PCSPEventDRAPair, MDPState>(pair, mdp.States[newCompressState]));
                                    allVisited = false;
                                    nextBuffer.RemoveAt(j);
                                }
                            }
                            else
                            {
                                nextBuffer.RemoveAt(j);
                            }
                        }
                    }
                }
                else
                {
                    int prev = -1;
                    Distribution d = new Distribution("τ");
                    List<ZoneConfiguration> nextList = procConfig.MakeOneMoveLocalList();
                    //Add self loop
                    if (procConfig.IsDeadLock)
                    {
                        // A deadlocked configuration gets a τ step to a configuration with the
                        // same process, environment and DBM, probability 1 and DisIndex -1, so the
                        // state still has a distribution.
                        nextList.Add(new ZoneConfiguration(procConfig.Process, "τ", null, procConfig.GlobalEnv, false, procConfig.DBM, 1, -1));
                        HasDeadLock = true;
                    }

                    // One product pair per DRA state reached from procState by each zone step.
                    List<PCSPEventDRAPair> next = Next(nextList, procState);
                    VerificationOutput.Transitions += next.Count;
                    // Successors are scanned from the end so RemoveAt keeps the remaining indexes
                    // valid. The same pass picks the one successor to descend into and builds the
                    // state's distributions. Unindexed successors left in next are pushed on later
                    // revisits.
                    for (int j = next.Count - 1; j >= 0; j--)
                    {
                        PCSPEventDRAPair pair = next[j];
                        string newCompressState = pair.GetCompressedState();
                        MDPState state;
                        // Known state: drop it from next if already indexed, otherwise push it if
                        // it is the first unvisited one, else keep it buffered.
                        if (mdp.States.TryGetValue(newCompressState, out state))
                        {
                            if (!indexMapping.ContainsKey(newCompressState))
                            {
                                if (allVisited == true)
                                {
                                    stack.Push(new KeyValuePair<PCSPEventDRAPair, MDPState>(pair, state));
                                    allVisited = false;
                                    next.RemoveAt(j);
                                }
                                else
                                {
                                    next[j] = pair;
                                }
                            }
                            else
                            {
                                next.RemoveAt(j);
                            }
                        }
                        else
                        {
                            state = new MDPState(newCompressState);
                            // A new product state is registered at once so later successors with
                            // the same ID reuse it.
                            mdp.States.Add(newCompressState, state);
                            if (allVisited == true)
                            {
                                stack.Push(new KeyValuePair<PCSPEventDRAPair, MDPState>(pair, state));
                                allVisited = false;
                                next.RemoveAt(j);
                            }
                            else
                            {
                                next[j] = pair;
                            }
                        }

                        ZoneConfiguration zc = pair.configuration;
                        // Grouping by DisIndex works as in BuildMDPSafety but over the successors
                        // in reverse order; what matters is still that each choice's steps are
                        // adjacent.
                        if (zc.DisIndex == -1)
                        {
                            if (prev >= 0)
                            {
                                p.Value.AddDistribution(d);
                                d = new Distribution("τ");
                            }
                            Distribution singleD = new Distribution(zc.Event, state);
                            p.Value.AddDistribution(singleD);
                        }
                        else
                        {
                            if (prev != -1 && zc.DisIndex != prev)
                            {
                                p.Value.AddDistribution(d);
                                d = new Distribution("τ");
                                d.AddProbStatePair(zc.Probability, state);
                            }
                            else
                            {
                                d.AddProbStatePair(zc.Probability, state);
                            }
                        }
                        prev = zc.DisIndex;
                    }
                    if (prev >= 0)
                    {
                        p.Value.AddDistribution(d);
                    }
                    // Stored even when empty, since the key's presence is what marks the state as
                    // expanded.
                    NextBufferMapping.Add(compressedValue, next);
                }


                // All successors are indexed, so the state finishes with the low-link update over
                // every successor of every distribution.
                if (allVisited == true)
                {
                    int lowIndex = indexMapping[compressedValue];
                    int minIndex = indexMapping[compressedValue];

                    // Set when the state has a self loop, which lets a single-state SCC count as a
                    // candidate.
                    bool containInitial = false;
                    //Tarjan Updates
                    foreach (Distribution d in dss)
                    {
                        foreach (KeyValuePair<double, MDPState> p2 in d.States)
                        {
                            string id = p2.Value.ID;
                            if (id == compressedValue)
                            {
                                containInitial = true;
                            }
                            // Successors already in a closed SCC are ignored. A later-discovered
                            // successor contributes its low link, an earlier one its index.
                            // Example: a state indexed 4 with a successor indexed 6 (low link 2)
                            // and another indexed 3 ends with low link min(4,2,3)=2.
                            if (!MDPState2DRAStateMapping.ContainsKey(id))
                            {
                                if (indexMapping[id] > minIndex)
                                {
                                    lowIndex = Math.Min(lowIndex, lowIndexMapping[id]);
                                }
                                else
                                {
                                    lowIndex = Math.Min(lowIndex, indexMapping[id]);
                                }
                            }
                        }
                    }

                    lowIndexMapping[compressedValue] = lowIndex;
                    stack.Pop();

                    // A root closes its SCC by taking every pairStack entry with a higher index
                    // and recording each member's DRA state.
                    if (lowIndex == minIndex)
                    {
                        List<string> SCC = new List<string>(1024);
                        SCC.Add(compressedValue);
                        MDPState2DRAStateMapping.Add(compressedValue, procState);
                        while (pairStack.Count > 0 && indexMapping[pairStack.Peek().GetCompressedState()] > minIndex)
                        {
                            PCSPEventDRAPair peeked = pairStack.Pop();
                            string peekedString = peeked.GetCompressedState();
                            SCC.Add(peekedString);
                            MDPState2DRAStateMapping.Add(peekedString, peeked.state);
                        }

                        // A single state is kept only with a self loop; larger SCCs always are.
                        if (SCC.Count > 1 || containInitial)
                        {
                            SCCList.Add(SCC);
                        }
                    }
                    else
                    {
                        // A finished non-root state waits here until its root closes.
                        pairStack.Push(p.Key);
                    }

                }
            }
            while (stack.Count > 0);


            // For every candidate SCC and every acceptance pair l, states in the pair's U set are
            // removed and the rest are pruned to states that can stay inside. TarjanModelChecking
            // then keeps the sub-components that reach the L set. Every returned state becomes a
            // target, so the later maximum probability is that of reaching one.
            List<string> finalList = new List<string>(SCCList.Count);
            int noOfAcceptance = DRA.acceptance().size();
            int counter = 0;
            for (i = 0; i < SCCList.Count; i++)
            {
                for (int l = 0; l < noOfAcceptance; l++)
                {
                    List<string> list = SCCList[i];
                    List<string> BuildList = new List<string>();
                    foreach (string p in list)
                    {
                        int state = MDPState2DRAStateMapping[p];
                        if (!DRA.acceptance().isStateInAcceptance_U(l, state))
                        {
                            BuildList.Add(p);
                        }
                    }

                    RemoveNonECStates(BuildList);
                    if (BuildList.Count > 0)
                    {
                        List<string> result = TarjanModelChecking(l, BuildList);
                        // Writes a running counter of checked sub-lists to debug output.
                        Debug.WriteLine(counter++);
                        OBLAVIK.Common.Classes.Ultility.Ultility.AddList<string>(finalList, result);
                    }
                }

            }

            foreach (string s in finalList)
            {
                mdp.AddTargetStates(mdp.States[s]);
            }
            // += means PROB, which builds twice, reports the sum of both products' state counts.
            VerificationOutput.NoOfStates += mdp.States.Count;
        }

        /// <summary>
        /// Runs Tarjan's algorithm restricted to the given non-empty state list, starting from its
        /// first state and restarting from an unvisited one whenever the stack empties. It returns
        /// the states of every component that contains a state in the L set of acceptance pair
        /// index. hs holds states already in a finished component, and pairStack holds finished
        /// non-root states. A component counts only if it has more than one state, a self loop, or
        /// a root with no distributions.
        /// </summary>
        private List<string> TarjanModelChecking(int index, List<string> SCC)
        {
            List<string> currentBuffer = new List<string>(64);
            Dictionary<string, int> indexMapping = new Dictionary<string, int>(64);
            Dictionary<string, int> lowIndexMapping = new Dictionary<string, int>(64);
            Stack<string> pairStack = new Stack<string>(64);
            HashSet<string> hs = new HashSet<string>();
            List<string> RecordedStates = new List<string>(1024);
            int index1 = 0;
            Stack<string> stack = new Stack<string>(64);
            stack.Push(SCC[0]);
            do
            {
                string pair = stack.Peek();
                List<Distribution> dss = mdp.States[pair].Distributions;


                if (!indexMapping.ContainsKey(pair))
                {
                    indexMapping.Add(pair, index1);
                    index1 = index1 + 1;
                }
                bool allVisited = true;

                // Only successors inside the list are followed, which keeps the search within the
                // candidate set; the first unindexed one is pushed and scanning stops.
                for (int k = 0; k < dss.Count && allVisited; k++)
                {
                    foreach (KeyValuePair<double, MDPState> p in dss[k].States)
                    {
                        string newCompressState = p.Value.ID;
                        if (SCC.Contains(newCompressState))
                        {
                            if (!indexMapping.ContainsKey(newCompressState))
                            {
                                stack.Push(newCompressState);
                                allVisited = false;
                                break;
                            }
                        }
                    }
                }


                if (allVisited == true)
                {
                    // The artificial root is popped without joining any component.
                    if (pair == DUMMY_INIT)
                    {
                        stack.Pop();
                    }
                    else
                    {
                        int lowIndex = indexMapping[pair];
                        int minIndex = indexMapping[pair];

                        bool containInitial = false;
                        //Tarjan Updates
                        for (int k = 0; k < dss.Count; k++)
                        {
                            foreach (KeyValuePair<double, MDPState> p in dss[k].States)
                            {
                                string id = p.Value.ID;
                                if (SCC.Contains(id))
                                {
                                    if (id == pair)
                                    {
                                        containInitial = true;
                                    }
                                    // Successors already in a finished component take no part in
                                    // the low-link update.
                                    if (!hs.Contains(id.ToString()))
                                    {
                                        if (indexMapping[id] > minIndex)
                                        {
                                            lowIndex = Math.Min(lowIndex, lowIndexMapping[id]);
                                        }
                                        else
                                        {
                                            lowIndex = Math.Min(lowIndex, indexMapping[id]);
                                        }
                                    }
                                }
                            }
                        }

                        lowIndexMapping[pair] = lowIndex;
                        stack.Pop();

                        // A root closes a component and checks whether any member's DRA state lies
                        // in the L set of pair index.
                        if (lowIndex == minIndex)
                        {

                            hs.Add(pair.ToString());
                            currentBuffer.Add(pair);
                            bool currentAccepted = false;
                            if (DRA.acceptance().isStateInAcceptance_L(index, MDPState2DRAStateMapping[pair]) == true)
                            {
                                currentAccepted = true;
                            }
                            while (pairStack.Count > 0 && indexMapping[pairStack.Peek()] > minIndex)
                            {
                                string peeked = pairStack.Pop();
                                currentBuffer.Add(peeked);
                                hs.Add(peeked);
                                if (currentAccepted == false)
                                {
                                    if (DRA.acceptance().isStateInAcceptance_L(index, MDPState2DRAStateMapping[peeked]) == true)
                                    {
                                        currentAccepted = true;
                                    }
                                }
                            }

                            // Accepted components are recorded if non-trivial, or if the root has
                            // no distributions at all.
                            if (currentAccepted == true && (dss.Count == 0 || (currentBuffer.Count > 1 || containInitial)))
                            {
                                RecordedStates.AddRange(currentBuffer);
                            }
                            // The buffer is reused for the next component.
                            currentBuffer.Clear();

                        }
                        else
                        {
                            pairStack.Push(pair);
                        }
                    }

                }

                // Restarts from a list state not yet in a finished component, so components
                // unreachable from the first state are still found; a null result leaves the stack
                // empty and ends the loop.
                if (stack.Count == 0 && hs.Count != SCC.Count)
                {
                    string state = MDP.GetNextUnvisitedState(hs, SCC);
                    if (state != null)
                    {
                        stack.Push(state);
                    }
                }

            }
            while (stack.Count > 0);
            return RecordedStates;
        }


        /// <summary>
        /// NONE defers to the base class. Otherwise this prints the verdict, with WITHPROBABILITY
        /// showing an interval when both bounds were computed and a single bound otherwise. It adds
        /// a deadlock warning when BuildMDP added self loops, then the settings. The method line
        /// uses the same IsNegateLiveness and IsSafety test that RunVerification uses to pick
        /// reachability.
        /// </summary>
        public override string GetResultString()
        {
            if (ConstraintType == QueryConstraintType.NONE)
            {
                return base.GetResultString();
            }
            else
            {
                StringBuilder OutputData = new StringBuilder();
                OutputData.AppendLine("********Verification Result********");
                if (VerificationOutput.VerificationResult == VerificationResultType.VALID)
                    OutputData.AppendLine("The Assertion (" + ToString() + ") is VALID.");
                else if (VerificationOutput.VerificationResult == VerificationResultType.UNKNOWN)
                    OutputData.AppendLine("The Assertion (" + ToString() + ") is NEITHER PROVED NOR DISPROVED.");
                else if (VerificationOutput.VerificationResult == VerificationResultType.WITHPROBABILITY)
                {
                    // -1 marks a missing bound; for example PROB with Min 0.4 and Max 0.9 prints
                    // the interval GetProbIntervalString builds from both.
                    if (Max != -1 && Min != -1)
                    {
                        OutputData.AppendLine("The Assertion (" + ToString() + ") is Valid with Probability " + Ultility.Ultility.GetProbIntervalString(Min, Max) + ";");
                    }
                    else if (Max != -1)
                    {
                        OutputData.AppendLine("The Assertion (" + ToString() + ") is Valid with Max Probability " + Ultility.Ultility.GetProbIntervalString(Max) + ";");
                    }
                    else if (Min != -1)
                    {
                        OutputData.AppendLine("The Assertion (" + ToString() + ") is Valid with Min Probability " + Ultility.Ultility.GetProbIntervalString(Min) + ";");
                    }
                }
                else
                    OutputData.AppendLine("The Assertion (" + ToString() + ") is NOT Valid.");
                OutputData.AppendLine();

                if (HasDeadLock)
                {
                    OutputData.AppendLine("WARNING: The system has deadlock states. Self-loop transitions have been added to remove the deadlock!");
                    OutputData.AppendLine();
                }

                OutputData.AppendLine("********Verification Setting********");
                if (IsNegateLiveness == false || this.IsSafety)
                {
                    OutputData.AppendLine("Method: Reachability Analysis; Graph-based Probabity Computation.");
                }
                else
                {
                    OutputData.AppendLine("Method: End-Components Identification; Graph-based Probabity Computation.");
                }
                OutputData.AppendLine("System abstraction: " + MustAbstract);
                OutputData.AppendLine("Maximum difference threshold : " + Ultility.Ultility.MAX_DIFFERENCE);
                OutputData.AppendLine("Non-Zenoness Assumption Applied: " + ApplyZenoCheck);

                OutputData.AppendLine();
                return OutputData.ToString();
            }

        }

        /// <summary>
        /// Moves the current DRA once from its start state under the initial step's environment and
        /// "init" event, pairing the initial step with each distinct resulting DRA state; visited
        /// drops duplicates.
        /// </summary>
        private List<PCSPEventDRAPair> GetInitialPairs(ZoneConfiguration initialStep)
        {
            List<PCSPEventDRAPair> list = new List<PCSPEventDRAPair>();
            List<int> visited = new List<int>();


            int current = DRA.getStartState().Index;
            List<int> newCompletedStates = DRA.MakeOneMove(current, initialStep.GlobalEnv, initialStep.Event);
            for (int i = 0; i < newCompletedStates.Count; i++)
            {
                int newCompleteState = newCompletedStates[i];
                if (!visited.Contains(newCompleteState))
                {
                    visited.Add(newCompleteState);
                    list.Add(new PCSPEventDRAPair(initialStep, newCompleteState));
                }
            }
            return list;
        }


        /// <summary>
        /// For each zone step, moves the DRA from the state passed as BAState under that step's
        /// environment and event, adding one pair per resulting state with no deduplication. Pairs
        /// are grouped by step in step order, so steps of one probabilistic choice that are
        /// adjacent in steps stay adjacent.
        /// </summary>
        private List<PCSPEventDRAPair> Next(List<ZoneConfiguration> steps, int BAState)
        {
            List<PCSPEventDRAPair> successors = new List<PCSPEventDRAPair>(steps.Count * BA.States.Length);
            for (int k = 0; k < steps.Count; k++)
            {
                ZoneConfiguration step = steps[k];
                List<int> newCompletedStates = DRA.MakeOneMove(BAState, step.GlobalEnv, step.Event);
                for (int i = 0; i < newCompletedStates.Count; i++)
                {
                    successors.Add(new PCSPEventDRAPair(step, newCompletedStates[i]));
                }
            }

            return successors;
        }



        /// <summary>
        /// Inspects the process's top-level concurrency. Under MustAbstract it returns true only
        /// for an IndexInterleaveAbstract none of whose processes must be abstracted. Otherwise it
        /// returns true for IndexInterleave, IndexParallel or IndexInterleaveAbstract. Every other
        /// case gives false.
        /// </summary>
        public override bool IsProcessLevelFairnessApplicable()
        {
            List<string> constants = new List<string>();
            RTSProcess process = Process.GetTopLevelConcurrency(constants);

            if (this.MustAbstract)
            {
                if (process is IndexInterleaveAbstract)
                {
                    IndexInterleaveAbstract InterProcess = process as IndexInterleaveAbstract;
                    foreach (RTSProcess pp in InterProcess.Processes)
                    {
                        if (pp.MustBeAbstracted() == true)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            else
            {
                if (process is IndexInterleave || process is IndexParallel || process is IndexInterleaveAbstract)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Safety route: reaching a target counts against the formula, so the bounds are
        /// complements. Max is one minus the minimum reach probability and Min one minus the
        /// maximum. For example reach probabilities between 0.1 and 0.3 give Min 0.7 and Max 0.9.
        /// </summary>
        public override void RunVerificationSafety()
        {
            if (ConstraintType == QueryConstraintType.NONE)
            {
                base.RunVerificationSafety();
            }
            else
            {
                BuildMDPSafety();
                if (CancelRequested == false)
                {
                    switch (ConstraintType)
                    {
                        case QueryConstraintType.PROB:
                            Max = 1 - mdp.MinProbability(VerificationOutput);
                            // Called between the two passes, as both run over the same mdp.
                            mdp.ResetNonTargetState();
                            Min = 1 - mdp.MaxProbability(VerificationOutput);
                            break;
                        case QueryConstraintType.PMAX:
                            Max = 1 - mdp.MinProbability(VerificationOutput);
                            break;
                        case QueryConstraintType.PMIN:
                            Min = 1 - mdp.MaxProbability(VerificationOutput);
                            break;
                    }

                    // Same verdict rules: Min 1 is VALID, Max 0 is INVALID, and an uncomputed -1
                    // bound matches neither.
                    if (Min == 1)
                        VerificationOutput.VerificationResult = VerificationResultType.VALID;
                    else if (Max == 0)
                        VerificationOutput.VerificationResult = VerificationResultType.INVALID;
                    else
                        VerificationOutput.VerificationResult = VerificationResultType.WITHPROBABILITY;


                }

            }
        }
    }
}
