/*
 * Checks a process specification against the property automaton held in BA by bounded SAT solving.
 * The specification is explored breadth-first into an LTS, and each state, event and automaton
 * state is binary-coded into numbered boolean variables. The two transition relations are
 * conjoined and then unrolled one step at a time. For each bound from StartSteps to FinishSteps, a
 * loop-and-fairness condition is conjoined and handed to RSAT, MiniSAT or both, and a satisfying
 * assignment is a counterexample. All encodings draw variable numbers from the shared static
 * counter index, so the order of the encoding calls fixes the layout of every variable.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using OBLAVIK.ModelChecking.CNF;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.LTL.Class;
using OBLAVIK.ModelChecking.SAT.MiniSAT;
using OBLAVIK.ModelChecking.SAT.RSAT;

using OBLAVIK.ModelChecking.Ultility;
namespace OBLAVIK.ModelChecking.ModelChecking.Concole
{
    public class SATModelChecker : ModelCheckerBase
    {
        #region Data Member
        /// <summary>
        /// Alphabet of the specification; an event's position in this list is the binary code used
        /// for it.
        /// </summary>
        private List<string> Events;
        private Dictionary<string, BooleanBase> Event2Bool;
        /// <summary>
        /// Event variable numbers in blocks of VarNeededToEncodeEvents, one block per step; block j
        /// starts at position j * VarNeededToEncodeEvents, and block 0 is variables 1..k.
        /// </summary>
        public List<int> EventVars;
        /// <summary>
        /// Disjunction of the encodings of BA's FairSet states, remapped to the current step's
        /// state variables as the unrolling advances.
        /// </summary>
        private BooleanBase AcceptanceState;

        /// <summary>
        /// Bound currently being solved; it also sets how many event blocks TranslateResult
        /// decodes.
        /// </summary>
        private int Steps;
        private int StartSteps;
        private int FinishSteps;
        /// <summary>
        /// Next unused SAT variable number, shared by every instance and by the conversion helpers;
        /// the constructor resets it to 0 and EncodeEvents restarts it after the event variables.
        /// </summary>
        public static int index;
        public static Dictionary<int, BooleanExprVarPair> ConstantMappingTable;

        /// <summary>
        /// Number of bits per event code, written k in the comments below.
        /// </summary>
        private int VarNeededToEncodeEvents;
        /// <summary>
        /// Count of variable numbers one unrolled step takes up; from step 4 on, every copied step
        /// is shifted by this stride.
        /// </summary>
        private int period;

        private Encoding model;
        private CNFBooleanExpression transCNF;

        public SATSolverType SolverType;
        /// <summary>
        /// Assignment from the solver whose result decides the verdict; it is non-null only when
        /// the formula was satisfiable.
        /// </summary>
        private bool[] SolvingResult;
        /// <summary>
        /// Second assignment, set only when SolverType is ALL, and reset to null before each bound.
        /// </summary>
        private bool[] MiniSolvingResult;
        /// <summary>
        /// Entry s holds the state variables at step s, so it grows in step with FairConditionList.
        /// </summary>
        private List<List<int>> StatesVariableList;
        /// <summary>
        /// Entry s is the acceptance condition over the step-s state variables.
        /// </summary>
        private List<BooleanBase> FairConditionList;
        /// <summary>
        /// Event name mapped to the encodings of the LTS states in which that event is ready,
        /// filled by FlatEncoding.
        /// </summary>
        private Dictionary<string, List<BooleanBase>> Table4ReadinessOfWeakLiveEvents;
        private Dictionary<string, List<BooleanBase>> Table4ReadinessOfStrongLiveEvents;
        /// <summary>
        /// Event name mapped to a per-step list of readiness conditions; entry 0 is the disjunction
        /// over ready states, and DoOneStep appends one shifted copy per step.
        /// </summary>
        private Dictionary<string, List<BooleanBase>> WLFairConditionList;
        private Dictionary<string, List<BooleanBase>> SLFairConditionList;
        #endregion

        #region Constructors
        public SATModelChecker(int ssteps, int fsteps, Specification spec, Assertion assert)
            : base(spec, assert)
        {
            // The process named by the assertion replaces the base class's specification, so every
            // later encoding uses the assertion's process definition.
            DefinitionRef p = assert.Process;

            this.Specification = p.Def.Process;

            Events = Specification.GetAlphabets(true);
            Event2Bool = new Dictionary<string, BooleanBase>(Ultility.Ultility.BMC_INITIAL_SIZE);
            StatesVariableList = new List<List<int>>(Ultility.Ultility.BMC_INITIAL_SIZE);
            FairConditionList = new List<BooleanBase>(Ultility.Ultility.BMC_INITIAL_SIZE);
            StartSteps = ssteps;
            FinishSteps = fsteps;
            EventVars = new List<int>();
            // These statics are reset here, so constructing a second checker clears the numbering
            // of any checker already in use.
            ConstantMappingTable = new Dictionary<int, BooleanExprVarPair>(64);
            index = 0;
            Table4ReadinessOfStrongLiveEvents = new Dictionary<string, List<BooleanBase>>();
            Table4ReadinessOfWeakLiveEvents = new Dictionary<string, List<BooleanBase>>();
            WLFairConditionList = new Dictionary<string, List<BooleanBase>>();
            SLFairConditionList = new Dictionary<string, List<BooleanBase>>();
        }
        #endregion

        #region Main
        protected override bool CheckDeadlock()
        {
            return false;
        }

        public override string GetReachabilityCounterExample()
        {
            return TranslateResult(SolvingResult);
        }

        /// <summary>
        /// Chooses the encoding by runtime type: indexed interleaving and indexed parallel are
        /// composed from per-process flat encodings, and anything else is flattened as a whole.
        /// </summary>
        private Encoding CompositeEncoding(ProcessBase proc)
        {
            if (proc is IndexInterleave)
            {
                IndexInterleave ps = proc as IndexInterleave;

                return Interleaving2Bool(ps.Processes);
            }
            else if (proc is IndexParallel)
            {
                IndexParallel p1 = proc as IndexParallel;

                return ParallelComposition2Bool(p1.Processes, p1.GetAlphabets(true));
            }

            return FlatEncoding(proc);
        }

        private void EncodeEvents()
        {
            // Example: if DecimalToBinarySize returns 3, events get codes over variables 1, 2 and
            // 3, EventVars becomes [1,2,3] and index becomes 4.
            VarNeededToEncodeEvents = Ultility.Ultility.DecimalToBinarySize(Events.Count);

            foreach (string e in Events)
            {
                List<bool> eencd = Ultility.Ultility.DecimalToBinary(Events.IndexOf(e), VarNeededToEncodeEvents);
                NaryBooleanExpression n = ToNaryBooleanExpression(eencd, 1);
                // The guard keeps the first entry for a repeated event name; IndexOf would give
                // the first position for it anyway.
                if (!Event2Bool.ContainsKey(e))
                {
                    Event2Bool.Add(e, n);
                }
            }

            // Variables 1..k are reserved for the first event block, so state encodings start
            // numbering at k+1.
            index = VarNeededToEncodeEvents + 1;
            for (int i = 1; i <= VarNeededToEncodeEvents; i++)
            {
                this.EventVars.Add(i);
            }
        }

        /// <summary>
        /// Returns false as soon as some bound is satisfiable, which means a counterexample trace
        /// exists, and true when every bound up to and including FinishSteps is unsatisfiable.
        /// </summary>
        protected override bool ModelChecking()
        {
            EncodeEvents();
            AcceptanceState = null;
            StatesVariableList.Clear();
            FairConditionList.Clear();

            // The specification must be encoded before the readiness tables are read below,
            // because FlatEncoding is what fills them.
            Encoding specModel = FlatEncoding(Specification);

            // Each event's readiness states are folded into one disjunction, which is the step-0
            // entry of its per-step list.
            foreach (string evt in Table4ReadinessOfWeakLiveEvents.Keys)
            {
                List<BooleanBase> ebexp = Table4ReadinessOfWeakLiveEvents[evt];
                NaryBooleanExpression andBexp = new NaryBooleanExpression(ebexp, " || ");
                ebexp = new List<BooleanBase>();
                ebexp.Add(andBexp);
                WLFairConditionList.Add(evt, ebexp);
            }

            foreach (string evt in Table4ReadinessOfStrongLiveEvents.Keys)
            {
                List<BooleanBase> ebexp = Table4ReadinessOfStrongLiveEvents[evt];
                NaryBooleanExpression andBexp = new NaryBooleanExpression(ebexp, " || ");
                ebexp = new List<BooleanBase>();
                ebexp.Add(andBexp);
                SLFairConditionList.Add(evt, ebexp);
            }

            // The property is encoded after the specification, so its state variables are numbered
            // above the specification's, and this call also sets AcceptanceState.
            Encoding propertyModel = BuildPropertyExpression();

            //parallel-compose spec and property
            model = ParallelSpecProperty(specModel, propertyModel);

            //convert to CNF
            CNFBooleanExpression cnf = CNFConvertor.Convert(model.EncodedInitial);
            // Step-0 acceptance and state variables are recorded before any unrolling, so both
            // lists are indexed by step from 0.
            FairConditionList.Add(AcceptanceState);
            StatesVariableList.Add((List<int>)model.PrestatesVars);

            // The first StartSteps steps are unrolled without solving; for example, StartSteps = 2
            // runs DoOneStep for steps 1 and 2 and then first solves at bound 2.
            for (int i = 0; i < StartSteps; i++)
            {
                DoOneStep(cnf, i + 1);
            }

            // The bound is inclusive: with StartSteps = 2 and FinishSteps = 4, bounds 2, 3 and 4
            // are each tried once.
            for (int i = StartSteps; i <= FinishSteps; i++)
            {
                Steps = i;

                BooleanBase fc = GetFairCondition();
                // index is saved before the fairness condition is converted and restored after an
                // unsatisfiable bound, so the next unrolling numbers its variables from the same
                // point.
                int indextmp = index;
                CNFBooleanExpression fccnf = CNFConvertor.Convert(fc);

                cnf.AND(fccnf);

                cnf.AddFinalCondition();

                // Only the event blocks of steps taken so far are passed: at bound i, EventVars
                // holds (i+1) * k variables, so the first i * k are reported, which is what
                // TranslateResult decodes.
                int varsize = EventVars.Count - VarNeededToEncodeEvents;
                List<int> eventvars = EventVars.GetRange(0, varsize);

                MiniSolvingResult = null;

                DateTime start = DateTime.Now;
                if (SolverType == SATSolverType.RSAT)
                {
                    int[] cnfdata = cnf.BuildClauseData();
                    // index - 1 is the highest variable number in use, because index always names
                    // the next free one.
                    SolvingResult = RSATSolver.GenerateSATSolution(cnfdata, cnf.GetNoOfClauses(), index - 1, eventvars);
                }
                else if (SolverType == SATSolverType.MINISAT)
                {
                    SolvingResult = MINISATSolver.GenerateSATSolution(cnf, eventvars);
                }
                else if (SolverType == SATSolverType.ALL)
                {
                    // With ALL, both solvers run on the same formula, but only RSAT's result
                    // decides the verdict; MiniSAT's assignment is kept for the second trace.
                    int[] cnfdata = cnf.BuildClauseData();
                    SolvingResult = RSATSolver.GenerateSATSolution(cnfdata, cnf.GetNoOfClauses(), index - 1, eventvars);
                    MiniSolvingResult = MINISATSolver.GenerateSATSolution(cnf, eventvars);
                }

                // Satisfiable means a run that loops back through acceptance and meets the
                // fairness constraints, so the check fails at this bound.
                if (SolvingResult != null)
                {
                    return false;
                }

                // The fairness clauses only apply to bound i; cnf is rewound and index restored
                // before the model is unrolled one more step.
                index = indextmp;
                cnf.Rewind();

                DoOneStep(cnf, i + 1);
            }

            return true;
        }

        /// <summary>
        /// Adds the transition clauses for one more step and extends every per-step list by one
        /// entry. Steps 1 to 3 are encoded symbolically; later steps copy the previous step's
        /// clauses with every variable shifted by period.
        /// </summary>
        private void DoOneStep(CNFBooleanExpression cnf, int step)
        {
            if (step < 4)
            {
                // Holds the starting index for now; the line at the end turns it into the number
                // of variables this step allocated.
                period = index;
                transCNF = CNFConvertor.Convert(model.EncodedTrans);
                cnf.AND(transCNF);

                // Mapping from pre- to post-state variables gives the acceptance condition for the
                // next step, appended so that FairConditionList[s] matches step s.
                AcceptanceState = AcceptanceState.Mapping2FairState((List<int>)model.PrestatesVars, (List<int>)model.PoststatesVars);
                FairConditionList.Add(AcceptanceState);

                foreach (string evt in WLFairConditionList.Keys)
                {
                    List<BooleanBase> ebexp = WLFairConditionList[evt];
                    BooleanBase b = ebexp[ebexp.Count - 1];
                    b = b.Mapping2FairState((List<int>)model.PrestatesVars, (List<int>)model.PoststatesVars);
                    ebexp.Add(b);
                }

                foreach (string evt in SLFairConditionList.Keys)
                {
                    List<BooleanBase> ebexp = SLFairConditionList[evt];
                    BooleanBase b = ebexp[ebexp.Count - 1];
                    b = b.Mapping2FairState((List<int>)model.PrestatesVars, (List<int>)model.PoststatesVars);
                    ebexp.Add(b);
                }

                // Moves the encoding forward so that its post-state variables become the next
                // pre-state variables and fresh event and state variables are allocated.
                model = DoOneStepEncoding(model);
                StatesVariableList.Add((List<int>)model.PrestatesVars);
                // Example: if index was 20 at entry and 27 now, period is 7, and each step from 4
                // on is placed 7 numbers higher than the one before.
                period = index - period;
            }
            else
            {
                // Shifting relies on the step-3 layout repeating with a constant stride; the
                // shifted clauses become the template for the following step.
                transCNF = transCNF.Increment(period);
                cnf.Append(transCNF, period);

                // index is advanced by the same stride, so the copied step's variable numbers
                // count as used.
                index += period;
                AcceptanceState = AcceptanceState.Add(period);
                FairConditionList.Add(AcceptanceState);

                foreach (string evt in WLFairConditionList.Keys)
                {
                    List<BooleanBase> ebexp = WLFairConditionList[evt];
                    BooleanBase b = ebexp[ebexp.Count - 1];
                    b = b.Add(period);
                    ebexp.Add(b);
                }

                foreach (string evt in SLFairConditionList.Keys)
                {
                    List<BooleanBase> ebexp = SLFairConditionList[evt];
                    BooleanBase b = ebexp[ebexp.Count - 1];
                    b = b.Add(period);
                    ebexp.Add(b);
                }

                // The new step's state variables are the last step's numbers plus period, which
                // keeps StatesVariableList aligned with the copied clauses.
                List<int> tmp = StatesVariableList[StatesVariableList.Count - 1];
                List<int> p = new List<int>(tmp.Count);
                for (int i = 0; i < tmp.Count; i++)
                {
                    p.Add(tmp[i] + period);
                }
                StatesVariableList.Add(p);

                // GetRange returns a new list, so shifting it does not change the block already
                // stored in EventVars.
                List<int> eventvars = EventVars.GetRange(EventVars.Count - VarNeededToEncodeEvents, VarNeededToEncodeEvents);

                for (int i = 0; i < VarNeededToEncodeEvents; i++)
                {
                    eventvars[i] = eventvars[i] + period;
                }

                EventVars.AddRange(eventvars);
            }
        }

        private Encoding DoOneStepEncoding(Encoding currentEncoding)
        {
            //encode events
            List<int> prevar = new List<int>(VarNeededToEncodeEvents);
            List<int> postvar = new List<int>(VarNeededToEncodeEvents);
            // varsize is the start of the last event block, which serves as this step's pre-event
            // variables.
            int varsize = EventVars.Count - VarNeededToEncodeEvents;
            for (int i = 0; i < VarNeededToEncodeEvents; i++)
            {
                EventVars.Add(index + i);
                postvar.Add(index + i);
                prevar.Add(EventVars[varsize + i]);
            }
            // Event variables are allocated before the next state variables, so each symbolic step
            // takes k event numbers followed by the state numbers.
            index += VarNeededToEncodeEvents;

            //encode states
            int varsizeneeded = currentEncoding.PrestatesVars.Count;
            List<int> nextstates = new List<int>(varsizeneeded);
            for (int i = 0; i < varsizeneeded; i++)
            {
                nextstates.Add(index++);
            }

            // The local named transCNF holds the updated transition expression rather than CNF,
            // and it hides the field of the same name inside this method.
            BooleanBase transCNF = currentEncoding.EncodedTrans.Update(prevar, postvar,
                 currentEncoding.PrestatesVars, currentEncoding.PoststatesVars, nextstates);

            // The old post-state variables become the pre-state variables, and the freshly
            // allocated numbers become the post-state variables.
            return new Encoding(currentEncoding.PoststatesVars, nextstates,
                currentEncoding.EncodedInitial, transCNF, currentEncoding.Alphabet);
        }

        public override string GetLTLCounterExample()
        {
            // With ALL, both assignments are printed, separated by a CRLF line break, RSAT's
            // first.
            if (MiniSolvingResult == null)
            {
                return TranslateResult(SolvingResult);
            }
            else
            {
                return TranslateResult(SolvingResult) + "\r\n" + TranslateResult(MiniSolvingResult);
            }
        }

        private Encoding ParallelSpecProperty(Encoding spec, Encoding property)
        {
            List<int> prevar = new List<int>();
            List<int> postvar = new List<int>();

            // Spec variables come before property variables in both lists, and the initial and
            // transition conditions are conjoined.
            prevar.AddRange((List<int>)spec.PrestatesVars);
            prevar.AddRange((List<int>)property.PrestatesVars);
            postvar.AddRange((List<int>)spec.PoststatesVars);
            postvar.AddRange((List<int>)property.PoststatesVars);

            return new Encoding(prevar, postvar, new BinaryBooleanExpression(spec.EncodedInitial, property.EncodedInitial, " && "),
            new BinaryBooleanExpression(spec.EncodedTrans, property.EncodedTrans, " && "), spec.Alphabet);
        }

        /// <summary>
        /// Builds the loop condition for bound Steps. It is the disjunction, over every loop start
        /// i below Steps, of four parts: the last state related to state i by
        /// IntList2BoolExpression, acceptance at some step from i to Steps, and the weak and strong
        /// fairness implications over that loop.
        /// </summary>
        private BooleanBase GetFairCondition()
        {
            List<BooleanBase> Result = new List<BooleanBase>();
            // Valid because DoOneStep has run exactly Steps times, so StatesVariableList has Steps
            // + 1 entries.
            List<int> currentstates = StatesVariableList[Steps];

            // Example: with Steps = 2, the loops starting at step 0 and at step 1 are the two
            // disjuncts.
            for (int i = 0; i < Steps; i++)
            {
                List<BooleanBase> Conditions = new List<BooleanBase>();
                Conditions.Add(Ultility.Ultility.IntList2BoolExpression(currentstates, StatesVariableList[i]));

                List<BooleanBase> fairBool = new List<BooleanBase>();
                // Acceptance may hold at any step inside the loop, the last step included.
                for (int j = i; j <= Steps; j++)
                {
                    fairBool.Add(FairConditionList[j]);
                }
                Conditions.Add(new NaryBooleanExpression(fairBool, " || "));

                foreach (string evt in WLFairConditionList.Keys)
                {
                    List<BooleanBase> wlbool = new List<BooleanBase>();
                    List<BooleanBase> trans = new List<BooleanBase>();
                    // j runs over the loop's states from i to Steps, while transitions are taken
                    // only for j below Steps; the range always has at least one transition because
                    // i < Steps.
                    for (int j = i; j <= Steps; j++)
                    {
                        wlbool.Add(WLFairConditionList[evt][j]);
                        if (j < Steps)
                        {
                            // Event2Bool is coded over block 0, so remapping it to block j gives
                            // "evt occurs at the transition leaving step j".
                            List<int> list1 = EventVars.GetRange(0, VarNeededToEncodeEvents);
                            List<int> list2 = EventVars.GetRange(VarNeededToEncodeEvents * j, VarNeededToEncodeEvents);
                            trans.Add(Event2Bool[evt].Mapping2FairState(list1, list2));
                        }
                    }

                    // Weak fairness: if the event is ready at every state in the loop, then it
                    // must occur somewhere in the loop.
                    BooleanBase left = new NaryBooleanExpression(wlbool, " && ");
                    BooleanBase right = new NaryBooleanExpression(trans, " || ");
                    BinaryBooleanExpression slac = new BinaryBooleanExpression(left, right, " -> ");
                    Conditions.Add(slac);
                }

                foreach (string evt in SLFairConditionList.Keys)
                {
                    List<BooleanBase> slbool = new List<BooleanBase>();
                    List<BooleanBase> trans = new List<BooleanBase>();
                    for (int j = i; j <= Steps; j++)
                    {
                        slbool.Add(SLFairConditionList[evt][j]);
                        if (j < Steps)
                        {
                            List<int> list1 = EventVars.GetRange(0, VarNeededToEncodeEvents);
                            List<int> list2 = EventVars.GetRange(VarNeededToEncodeEvents * j, VarNeededToEncodeEvents);
                            trans.Add(Event2Bool[evt].Mapping2FairState(list1, list2));
                        }

                    }

                    // Strong fairness uses a disjunction, so readiness at any state in the loop
                    // already requires that the event occurs.
                    BooleanBase left = new NaryBooleanExpression(slbool, " || ");
                    BooleanBase right = new NaryBooleanExpression(trans, " || ");
                    BinaryBooleanExpression slac = new BinaryBooleanExpression(left, right, " -> ");
                    Conditions.Add(slac);
                }

                Result.Add(new NaryBooleanExpression(Conditions, " && "));
            }
            // Disjunction over all loop starts, so any one qualifying loop satisfies the bound.
            return new NaryBooleanExpression(Result, " || ");
        }

        private Encoding BuildPropertyExpression()
        {
            List<int> prevar = new List<int>();
            List<int> postvar = new List<int>();

            BooleanBase initial;
            // Property states are coded in varsize bits from the current index; the post-state
            // copy lies varsize numbers higher.
            int varsize = Ultility.Ultility.DecimalToBinarySize(BA.States.Count);

            System.Collections.Hashtable stateencd = new Hashtable();

            foreach (State v in BA.States)
            {
                List<bool> vencd = Ultility.Ultility.DecimalToBinary(BA.States.IndexOf(v), varsize);

                // Hashtable.Add throws on a repeated state name, and IndexOf gives the first
                // position if a state appears twice.
                stateencd.Add(v.Name, ToNaryBooleanExpression(vencd, index));
            }

            // Example: with index 6 and varsize 2, the pre-state variables are 6 and 7, the
            // post-state variables are 8 and 9, and index ends at 10.
            for (int i = 0; i < varsize; i++)
            {
                prevar.Add(index);
                postvar.Add(index + varsize);
                index++;
            }
            index += varsize;

            List<BooleanBase> transExpression = new List<BooleanBase>();
            List<BooleanBase> transformula = null;
            foreach (OBLAVIK.ModelChecking.LTL.Class.Transition t in BA.Transitions)
            {
                OBLAVIK.ModelChecking.LTL.Class.Transition trans = t;

                transformula = new List<BooleanBase>();
                transformula.Add(trans.GetEventsBoolExpression(Event2Bool));

                NaryBooleanExpression source = stateencd[trans.FromState.Name] as NaryBooleanExpression;
                transformula.Add(source);

                NaryBooleanExpression target = stateencd[trans.ToState.Name] as NaryBooleanExpression;
                // Shifting the target code by varsize moves it onto the post-state variables.
                transformula.Add(target.Add(varsize));

                transExpression.Add(new NaryBooleanExpression(transformula, " && "));
            }

            List<BooleanBase> finalformula = new List<BooleanBase>(BA.InitialStates.Count);
            foreach (State v in BA.InitialStates)
            {
                finalformula.Add(stateencd[v.Name] as BooleanBase);
            }
            // The automaton may start in any of its initial states, so their codes are joined by
            // disjunction.
            initial = new NaryBooleanExpression(finalformula, " || ");

            finalformula = new List<BooleanBase>(BA.FairSet.Count);
            foreach (State v in BA.FairSet)
            {
                finalformula.Add(stateencd[v.Name] as BooleanBase);
            }

            // Acceptance is stored as a side effect, and ModelChecking reads it right after this
            // call.
            AcceptanceState = new NaryBooleanExpression(finalformula, " || ");

            return new Encoding(prevar, postvar, initial, new NaryBooleanExpression(transExpression, " || "), Events);
        }

        protected override bool FeasibilityCheck()
        {
            bool Result = true;

            return Result;
        }

        /// <summary>
        /// Each process is flattened with its own variables, and their initial conditions are
        /// conjoined. A transition of the composite is a transition of any one process, with the
        /// others amended by AmendTransForInterleaving.
        /// </summary>
        private Encoding Interleaving2Bool(List<ProcessBase> processes)
        {
            Encoding[] processarray = new Encoding[processes.Count];
            List<BooleanBase> initarray = new List<BooleanBase>(processes.Count);
            List<BooleanBase> transarray = new List<BooleanBase>(processes.Count);
            List<int> prestates = new List<int>();
            List<int> poststates = new List<int>();
            List<string> allevents = new List<string>();

            for (int i = 0; i < processes.Count; i++)
            {
                ProcessBase process = processes[i];

                Encoding encode = FlatEncoding(process);
                processarray[i] = encode;
                initarray.Add(encode.EncodedInitial);
                prestates.AddRange((List<int>)encode.PrestatesVars);
                poststates.AddRange((List<int>)encode.PoststatesVars);
                allevents.AddRange(encode.Alphabet);
            }

            // This second pass runs only after all processes are encoded, because each amendment
            // takes the complete pre- and post-state lists.
            for (int i = 0; i < processarray.Length; i++)
            {
                transarray.Add(processarray[i].AmendTransForInterleaving(prestates, poststates));
            }

            return new Encoding(prestates, poststates, new NaryBooleanExpression(initarray, " && "),
                                new NaryBooleanExpression(transarray, " || "), allevents);
        }

        /// <summary>
        /// All processes step together: each transition relation is amended against the full
        /// alphabet and Event2Bool, and the amended relations are conjoined.
        /// </summary>
        private Encoding ParallelComposition2Bool(List<ProcessBase> processes, List<string> allevents)
        {
            List<BooleanBase> initarray = new List<BooleanBase>(processes.Count);
            List<BooleanBase> transarray = new List<BooleanBase>(processes.Count);

            List<int> prestates = new List<int>();
            List<int> poststates = new List<int>();

            for (int i = 0; i < processes.Count; i++)
            {
                ProcessBase process = processes[i];

                Encoding encode = FlatEncoding(process);

                transarray.Add(encode.AmendTransForParallel(allevents, Event2Bool));
                initarray.Add(encode.EncodedInitial);

                prestates.AddRange((List<int>)encode.PrestatesVars);
                poststates.AddRange((List<int>)encode.PoststatesVars);
            }

            return new Encoding(prestates, poststates, new NaryBooleanExpression(initarray, " && "),
                                new NaryBooleanExpression(transarray, " && "), allevents);
        }

        /// <summary>
        /// Reads the assignment in k-bit groups, turning each group into an event name through
        /// Bool2Int and Events. Example: with k = 2 and Steps = 2, bits 0-1 and then 2-3 give
        /// "-&gt; e1 -&gt; e2 *".
        /// </summary>
        private string TranslateResult(bool[] result)
        {
            string tmp = "-> ";
            List<bool> bl = new List<bool>(VarNeededToEncodeEvents);

            // A full group is printed when the next bit arrives, so the last group is printed
            // after the loop.
            for (int i = 0; i < Steps * VarNeededToEncodeEvents; i++)
            {
                if (bl.Count == VarNeededToEncodeEvents)
                {
                    tmp += Events[Ultility.Ultility.Bool2Int(bl)] + " -> ";
                    bl.Clear();
                }
                bl.Add(result[i]);
            }
            if (bl.Count == VarNeededToEncodeEvents)
            {
                tmp += Events[Ultility.Ultility.Bool2Int(bl)];
                bl.Clear();
            }
            return tmp + " *";
        }

        /// <summary>
        /// Explores the process into an LTS and codes its states from the current index. It records
        /// weak and strong readiness per state, builds the transitions as event &amp;&amp; source
        /// &amp;&amp; shifted target, and advances index past the pre- and post-state variables.
        /// </summary>
        private Encoding FlatEncoding(ProcessBase spec)
        {
            LTS system = Traverse(spec);
            List<int> prestates = new List<int>();
            List<int> poststates = new List<int>();

            BooleanBase initial;
            int varsize = Ultility.Ultility.DecimalToBinarySize(system.States.Count);

            System.Collections.Hashtable stateencd = new Hashtable();

            foreach (string v in system.States)
            {
                List<bool> vencd = Ultility.Ultility.DecimalToBinary(system.States.IndexOf(v), varsize);

                NaryBooleanExpression b = ToNaryBooleanExpression(vencd, index);
                stateencd.Add(v, b);


                // A state's code is added to an event's readiness list for each table entry that
                // lists the state as ready.
                foreach (string key in system.Table4WLReadyStates.Keys)
                {

                    if (system.Table4WLReadyStates[key].Contains(v))
                    {
                        if (!Table4ReadinessOfWeakLiveEvents.ContainsKey(key))
                        {
                            List<BooleanBase> bexp = new List<BooleanBase>();
                            bexp.Add(b);
                            Table4ReadinessOfWeakLiveEvents.Add(key, bexp);
                        }
                        else
                        {
                            Table4ReadinessOfWeakLiveEvents[key].Add(b);
                        }
                    }
                }

                foreach (string key in system.Table4SLReadyStates.Keys)
                {
                    if (system.Table4SLReadyStates[key].Contains(v))
                    {
                        if (!Table4ReadinessOfStrongLiveEvents.ContainsKey(key))
                        {
                            List<BooleanBase> bexp = new List<BooleanBase>();
                            bexp.Add(b);
                            Table4ReadinessOfStrongLiveEvents.Add(key, bexp);
                        }
                        else
                        {
                            Table4ReadinessOfStrongLiveEvents[key].Add(b);
                        }
                    }
                }
            }


            for (int i = 0; i < varsize; i++)
            {
                prestates.Add(index);
                poststates.Add(index + varsize);
                index++;
            }
            index += varsize;


            List<BooleanBase> transExpression = new List<BooleanBase>();
            List<BooleanBase> transformula = null;

            foreach (OBLAVIK.ModelChecking.CSP.Transition t in system.Transitions)
            {
                OBLAVIK.ModelChecking.CSP.Transition trans = t;

                transformula = new List<BooleanBase>();
                // The Dictionary indexer throws KeyNotFoundException if a transition's event is
                // not in Events.
                transformula.Add(Event2Bool[trans.Event]);

                NaryBooleanExpression source = stateencd[trans.Source] as NaryBooleanExpression;
                transformula.Add(source);

                NaryBooleanExpression target = stateencd[trans.Target] as NaryBooleanExpression;
                transformula.Add(target.Add(varsize));

                transExpression.Add(new NaryBooleanExpression(transformula, " && "));
            }

            // The traversal's initial state gives the single initial condition.
            initial = stateencd[system.Init] as BooleanBase;

            return new Encoding(prestates, poststates, initial, new NaryBooleanExpression(transExpression, " || "), system.Events);
        }

        /// <summary>
        /// Breadth-first exploration in which a state's identity is its ToString text; successors
        /// are queued even if already seen and skipped when dequeued. processclock runs parallel to
        /// vmQueue and holds each queued VM's depth, and it must be dequeued for every VM to stay
        /// aligned.
        /// </summary>
        protected LTS Traverse(ProcessBase proc)
        {
            LTS result = new LTS();

            List<string> visitedList = new List<string>();
            VM vminitialize = new VM(proc, "Init", new OBLAVIK.ModelChecking.Expressions.DenotationalClass.Environment(), Channels);

            //this is for strong fairness check
            Queue<int> processclock = new Queue<int>(1000);
            // The initial VM is at depth 0.
            processclock.Enqueue(0);
            List<string> processname = new List<string>(1000);
            List<int> stateclock = new List<int>(1000);

            List<VM> vmQueue = new List<VM>();
            vmQueue.Add(vminitialize);
            String initString = vminitialize.ToString();
            result.SetInit(initString);

            while (vmQueue.Count > 0)
            {
                VM vm = vmQueue[0];
                string sourceState = vm.ToString();
                vmQueue.RemoveAt(0);
                //the following is for strong fairness check
                int pclock = processclock.Dequeue();

                if (!visitedList.Contains(sourceState))
                {

                    // Entries at depth pclock or deeper are popped; the depth-0 entry never is,
                    // because pclock > 0 is required and 0 >= pclock fails, so the stack cannot
                    // empty.
                    while (pclock > 0 && stateclock[stateclock.Count - 1] >= pclock)
                    {
                        int w = processname.Count - 1;
                        stateclock.RemoveAt(w);
                        processname.RemoveAt(w);
                    }

                    // processname and stateclock always change together, so they keep equal
                    // length.
                    processname.Add(vm.Process.ProcessID);
                    stateclock.Add(pclock);

                    visitedList.Add(sourceState);
                    result.AddWeakFairness(sourceState, vm.GetWeakLiveEvents());
                    result.AddStrongFairness(sourceState, vm.GetStrongLiveEvents());

                    List<VM> nextVMStatesList = null;

                    // With ApplyPOR, successors come from Ample4NextFreeLTL using BA's visible
                    // events and variables and the current processname stack; otherwise every move
                    // is taken.
                    if (ApplyPOR)
                        nextVMStatesList = vm.Ample4NextFreeLTL(BA.VisibleEvent, BA.VisibleVariables, processname);
                    else
                        nextVMStatesList = vm.MakeOneMove(null);

                    foreach (VM a in nextVMStatesList)
                    {
                        string evt = a.Event;

                        vmQueue.Add(a);
                        string nextState = a.ToString();

                        result.AddTransition(sourceState, evt, nextState);

                        processclock.Enqueue(pclock + 1);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same breadth-first exploration as Traverse, but without depth tracking or reduction, so
        /// every move from each new state is recorded.
        /// </summary>
        public LTS traverse(ProcessBase spec)
        {
            LTS lts = new LTS();
            List<string> visitedList = new List<string>();
            VM vminitialize = new VM(spec, "Init", new OBLAVIK.ModelChecking.Expressions.DenotationalClass.Environment(), Channels);

            List<VM> vmQueue = new List<VM>();
            vmQueue.Add(vminitialize);
            String initString = vminitialize.ToString();
            lts.SetInit(initString);

            while (vmQueue.Count > 0)
            {
                VM vm = vmQueue[0];
                string sourceState = vm.ToString();
                vmQueue.RemoveAt(0);

                if (!visitedList.Contains(sourceState))
                {

                    visitedList.Add(sourceState);
                    lts.AddWeakFairness(sourceState, vm.GetWeakLiveEvents());
                    lts.AddStrongFairness(sourceState, vm.GetStrongLiveEvents());

                    List<VM> nextVMStatesList = vm.MakeOneMove(null);
                    foreach (VM a in nextVMStatesList)
                    {
                        string nextState = a.ToString();
                        string evt = a.Event;

                        vmQueue.Add(a);
                        lts.AddTransition(sourceState, evt, nextState);
                    }
                }
            }

            return lts;
        }

        #endregion Main

        /// <summary>
        /// Builds the conjunction of bit literals numbered from baseNum. Example: [true,false] with
        /// baseNum 4 gives Terminal(4,true) &amp;&amp; Terminal(5,false).
        /// </summary>
        public NaryBooleanExpression ToNaryBooleanExpression(List<bool> list, int baseNum)
        {
            List<BooleanBase> terminals = new List<BooleanBase>(list.Count);

            for (int i = 0; i < list.Count; i++)
            {
                terminals.Add(new Terminal(i + baseNum, list[i]));
            }

            return new NaryBooleanExpression(terminals, " && ");
        }
    }
}
