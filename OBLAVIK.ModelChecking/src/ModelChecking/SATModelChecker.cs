/*
 * Checks a property automaton (BA) against a process specification by bounded model checking over
 * SAT. Each event name gets a fixed binary code over variables 1..N. The specification's processes
 * are explored into labelled transition systems and encoded as initial and transition formulas,
 * and the automaton is encoded the same way and conjoined with them. ModelChecking unrolls the
 * transition relation one step at a time, and for each bound from StartSteps to FinishSteps it
 * asks for a run that loops back to an earlier state, passes an accepting automaton state in the
 * loop and meets weak and strong fairness; a satisfying assignment becomes the counterexample. The
 * static index counter hands out fresh variable numbers to every encoder, so the encoders must run
 * in the order ModelChecking calls them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
 
using OBLAVIK.ModelChecking.LTL.Class;
using OBLAVIK.ModelChecking.Expressions.DenotationalClass;
using OBLAVIK.ModelChecking.CNF;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.SAT.RSAT;
using OBLAVIK.ModelChecking.SAT.MiniSAT;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// Per-run state lives in instance fields, but index and ConstantMappingTable are static, so
    /// the constructor resets them and every checker instance shares one variable counter.
    /// </summary>
    public class SATModelChecker : ModelCheckerBase
    {
        /// <summary>
        /// Alphabet of the checked specification; an event's position in this list is the number
        /// its binary code spells.
        /// </summary>
        List<string> Events;
        /// <summary>
        /// Event name to the conjunction of literals over variables 1..N that spells its code.
        /// </summary>
        Dictionary<string, BooleanBase> Event2Bool;
        /// <summary>
        /// Event variable numbers for every unrolled step, N per step: entries N*j to N*j+N-1 hold
        /// the event taken from state j to state j+1, and the first N are 1..N.
        /// </summary>
        public List<int> EventVars;
        /// <summary>
        /// Disjunction over the accepting automaton states, rewritten onto each new step's state
        /// variables as the unrolling proceeds.
        /// </summary>
        BooleanBase AcceptanceState;
        /// <summary>
        /// Steps is the bound being solved; StartSteps transitions are unrolled before the first
        /// solve, and FinishSteps is the last bound tried.
        /// </summary>
        int Steps = 0;
        int StartSteps, FinishSteps;
        /// <summary>
        /// Next free SAT variable number. Every encoder uses it as the base for new variables and
        /// advances it, so the highest number in use is index - 1, the count handed to RSAT.
        /// </summary>
        public static int index;
        public static Dictionary<int, BooleanExprVarPair> ConstantMappingTable;

        /// <summary>
        /// The servivec variable for event encoding
        /// </summary>
        int VarNeededToEncodeEvents;
        /// <summary>
        /// The # of variables needed
        /// </summary>
        int period;
        /// <summary>
        /// Combined specification and property encoding; while fewer than four steps are unrolled,
        /// it is advanced onto fresh variables each step.
        /// </summary>
        Encoding model;
        /// <summary>
        /// CNF of the latest symbolically unrolled transition step; later steps are copies of it
        /// shifted by period.
        /// </summary>
        CNFBooleanExpression transCNF;

        bool CompositeEncode;

        public SATSolverType SolverType;
        /// <summary>
        /// Assignment returned by the solver; null means the formula for the current bound was
        /// unsatisfiable.
        /// </summary>
        bool[] SolvingResult;
        bool[] MiniSolvingResult;
        /// <summary>
        /// State variable list for each unrolled step, specification variables first and then
        /// property variables; entry k is the state after k transitions.
        /// </summary>
        List<List<int>> StatesVariableList;
        /// <summary>
        /// Acceptance expression for each step; entry k is written over the variables of state k.
        /// </summary>
        List<BooleanBase> FairConditionList;

        //Fairness Support
        Dictionary<string, List<BooleanBase>> Table4ReadinessOfWeakLiveEvents;
        /// <summary>
        /// Event name to the encoded states, over every flat-encoded process, in which that
        /// strong-live event is ready; the weak table above has the same shape.
        /// </summary>
        Dictionary<string, List<BooleanBase>> Table4ReadinessOfStrongLiveEvents;

        /// <summary>
        /// Per weak-live event (strong-live on the next line), the disjunction of its ready states
        /// rewritten for each step: entry k applies to state k, in step with FairConditionList.
        /// </summary>
        Dictionary<string, List<BooleanBase>> WLFairConditionList;
        Dictionary<string, List<BooleanBase>> SLFairConditionList;

        /// <summary>
        /// The assertion's process is read through a DefinitionRef, so it must be one; the checked
        /// specification is that definition's body, and its alphabet fixes the event order.
        /// </summary>
        public SATModelChecker(ISynchronizeInvoke isi, int ssteps, int fsteps, Specification spec, Assertion assert)
            : base (isi, spec, assert)
        {
            OBLAVIK.ModelChecking.CSP.DefinitionRef defpro = assert.Process as OBLAVIK.ModelChecking.CSP.DefinitionRef;
            this.Specification = defpro.Def.Process;
            Events = Specification.GetAlphabets(new Dictionary<string,string>());

            Event2Bool = new Dictionary<string, BooleanBase>(Ultility.Ultility.BMC_INITIAL_SIZE);
            StatesVariableList = new List<List<int>>(Ultility.Ultility.BMC_INITIAL_SIZE);
            FairConditionList = new List<BooleanBase>(Ultility.Ultility.BMC_INITIAL_SIZE);
            StartSteps = ssteps; FinishSteps = fsteps;

            EventVars = new List<int>();
            ConstantMappingTable = new Dictionary<int, BooleanExprVarPair>(64);
            // Variable numbering restarts for each checker; EncodeEvents later moves the counter
            // past the event variables.
            SATModelChecker.index = 0;

            Table4ReadinessOfStrongLiveEvents = new Dictionary<string, List<BooleanBase>>();
            Table4ReadinessOfWeakLiveEvents = new Dictionary<string, List<BooleanBase>>();

            WLFairConditionList = new Dictionary<string, List<BooleanBase>>();
            SLFairConditionList = new Dictionary<string, List<BooleanBase>>();
    
        }


        /// <summary>
        /// SAT-based Model Checking will not check for any deadlock.
        /// </summary>
        protected override bool CheckDeadlock()
        {
            return false;
        }


        /// <summary>
        /// Only the outermost indexed interleaving or parallel is decomposed: one DefinitionRef is
        /// unwrapped, each component is then flat-encoded whole, and any other process is
        /// flat-encoded as a single LTS.
        /// </summary>
        private Encoding CompositeEncoding(ProcessBase proc)
        {
            if (proc is DefinitionRef)
            {
                proc = (proc as DefinitionRef).GetProcess();
            }

            if (proc is IndexInterleave)
            {
                IndexInterleave process = proc as IndexInterleave;
                return Interleaving2Bool(process.Processes);
            }
            else if (proc is IndexParallel)
            {
                IndexParallel process = proc as IndexParallel;
                // Parallel components are amended against the alphabet of the whole composition,
                // not their own.
                return ParallelComposition2Bool(process.Processes, process.GetAlphabets(new Dictionary<string, string>()));
            }

            return FlatEncoding(proc);
        }

        /// <summary>
        /// Gives event i the binary pattern of i over variables 1..N, where N is the bit size
        /// DecimalToBinarySize reports for the alphabet size, and then reserves those variables.
        /// </summary>
        private void EncodeEvents()
        {
            VarNeededToEncodeEvents = Ultility.Ultility.DecimalToBinarySize(Events.Count);
            for (int i = 0; i < Events.Count; i++)
            {
                List<bool> bitList = Ultility.Ultility.DecimalToBinary(i, VarNeededToEncodeEvents);
                NaryBooleanExpression encodeExpr = ToNaryBooleanExpression(bitList, 1);

                // If an event name repeats, it keeps its first code, and the later position's
                // pattern goes unused.
                if (!Event2Bool.ContainsKey(Events[i]))
                {
                    Event2Bool.Add(Events[i], encodeExpr);
                }
               
            }

            // Numbering starts at 1, so the first free number after the N event variables is N +
            // 1; EventVars starts out with step 0's event variables 1..N.
            SATModelChecker.index = VarNeededToEncodeEvents + 1;
            for (int i = 1; i <= VarNeededToEncodeEvents; i++)
            {
                EventVars.Add(i);
            }

        }

        /// <summary>
        /// Runs the whole check: it encodes the events, then the specification with its fairness
        /// tables and the property, then unrolls and solves one bound at a time. Returns true when
        /// no counterexample is found up to FinishSteps, and false on a counterexample or
        /// cancellation.
        /// </summary>
        protected override bool ModelChecking()
        {
            // Must come first, because the specification and property encoders look up Event2Bool
            // and allocate their state variables after the event variables.
            EncodeEvents();
            AcceptanceState = null;
            StatesVariableList.Clear();
            FairConditionList.Clear();


            // Besides building the encoding, this fills the readiness tables through FlatEncoding,
            // and the fairness loops below read those tables.
            Encoding specEncoding = CompositeEncoding(Specification);

            //WL&SL Fairness Support!
            List<BooleanBase> tempt;

            // Each weak-live event's ready states are folded into one disjunction and stored as
            // the step-0 entry of its list; DoOneStep appends one rewritten copy per step.
            foreach (string keys in Table4ReadinessOfWeakLiveEvents.Keys)
            {
                tempt = Table4ReadinessOfWeakLiveEvents[keys];

                NaryBooleanExpression n1 = new NaryBooleanExpression(tempt, " || ");
                tempt = new List<BooleanBase>();

                tempt.Add(n1);
                WLFairConditionList.Add(keys, tempt);
            }


            foreach (string keys in Table4ReadinessOfStrongLiveEvents.Keys)
            {
                tempt = Table4ReadinessOfStrongLiveEvents[keys];

                NaryBooleanExpression n1 = new NaryBooleanExpression(tempt, " || ");
                tempt = new List<BooleanBase>();

                tempt.Add(n1);
                SLFairConditionList.Add(keys, tempt);

            }



            // Allocates the property's state variables after the specification's and sets
            // AcceptanceState over the property's prestate variables.
            Encoding propEncoding = BuildPropertyExpression();

            model = ParallelSpecProperty(specEncoding, propEncoding);
            CNFBooleanExpression cnf = CNFConvertor.Convert(model.EncodedInitial);

            // Entry 0 of the step-indexed lists describes the initial state, before any
            // transition.
            FairConditionList.Add(AcceptanceState);
            StatesVariableList.Add(model.PrestatesVars);

            // Unrolls StartSteps transitions without solving. At bound k, DoOneStep has run k
            // times, so FairConditionList, StatesVariableList and each fairness list hold k + 1
            // entries, which GetFairCondition indexes up to k.
            for (int i = 0; i < StartSteps; i++) DoOneStep(cnf, i + 1);
            for (int step = StartSteps; step <= FinishSteps; step++)
            {
                Steps = step;
                BooleanBase fairCond = GetFairCondition();
                // The counter is saved before the fair condition is converted and restored before
                // the next unrolling, so the next step's variables are numbered from this point.
                int store = index;
                CNFBooleanExpression fairCNF = CNFConvertor.Convert(fairCond);
                cnf.AND(fairCNF);
                
                PrintMessage(fairCond.ToString());
                //Add additional cnf to the end of cnfBooleanExpression
                cnf.AddFinalCondition();

                // Search order handed to the solvers: every entry of EventVars except the last N,
                // the variables of the newest step.
                int eventVarsCount = EventVars.Count - VarNeededToEncodeEvents;
                List<int> searchOrder = EventVars.GetRange(0, eventVarsCount);

                MiniSolvingResult = null;

                DateTime dtime = DateTime.Now;

                // Under ALL, both solvers run on the same formula, but only RSAT's result decides
                // the outcome; MiniSAT's result goes into the counterexample beside it.
                if (SolverType == SATSolverType.RSAT)
                {
                    int[][] cnfEncoding = cnf.BuildClauseData();
                    SolvingResult = RSATSolver.GenerateSATSolution(cnfEncoding, cnf.GetNoOfClauses(), index-1, searchOrder);

                    OnAction("SAT formula: clauses #: " + cnfEncoding.Length + "; Vars #: " + (index-1) + "\r\n");
                }
                else if (SolverType == SATSolverType.MINISAT)
                {
                    SolvingResult = MINISATSolver.GenerateSATSolution(cnf, searchOrder);

                    OnAction("SAT formula: clauses #: " + cnf.GetNoOfClauses() + "; Vars #: " + (index - 1) + "\r\n");
                }
                else if (SolverType == SATSolverType.ALL)
                {
                    int[][] cnfEncoding = cnf.BuildClauseData();
                    SolvingResult = RSATSolver.GenerateSATSolution(cnfEncoding, cnf.GetNoOfClauses(), index-1, searchOrder);

                    MiniSolvingResult = MINISATSolver.GenerateSATSolution(cnf, searchOrder);
                }


                OnAction("SAT Solving Time:" + DateTime.Now.Subtract(dtime).TotalSeconds + "\r\n");

                // An unsatisfiable formula means no fair accepting looping run of length Steps
                // exists, so the next bound is tried.
                if (SolvingResult == null)
                {
                    OnAction("The property is true for step " + Steps + "\r\n");
                }
                else
                {
                    OnAction("Counter Example is found after " + Steps + " steps.\r\n");

                    // The counterexample is decoded from the assignment using the event bit width,
                    // the bound and the event order in Events.
                    CounterExample = new SATCounterExample(SolvingResult, MiniSolvingResult, VarNeededToEncodeEvents, Steps, Events);
                    return false;
                }

                // Cancellation is checked only between bounds, after a solve has finished.
                if (CancelRequested)
                {
                    return false;
                }

                // The counter returns to its value from before this bound's fair condition; then
                // the CNF is rewound and one more transition step is unrolled for the next bound.
                index = store;
                cnf.Rewind();
                DoOneStep(cnf, step + 1);
            }

            OnAction("The property is true for step " + FinishSteps + "\r\n");
            return true;

        }



        /// <summary>
        /// Adds one transition step to the formula and extends every step-indexed list by one
        /// entry. The first three steps are encoded symbolically; later steps copy the last one
        /// shifted by period, the number of variables one step consumed.
        /// </summary>
        private void DoOneStep(CNFBooleanExpression cnf, int step)
        {
            //WL&SL Support
            List<BooleanBase> tempt;
            BooleanBase tempt1;

            // Symbolic path: convert the current transition, rewrite the acceptance and fairness
            // expressions from prestate to poststate variables, then advance model onto fresh
            // variables, with period recording how far index moved.
            if (step < 4)
            {
                period = index;
                transCNF = CNFConvertor.Convert(model.EncodedTrans);
                cnf.AND(transCNF);
                AcceptanceState = AcceptanceState.Mapping2FairState(model.PrestatesVars, model.PoststatesVars);

                FairConditionList.Add(AcceptanceState);

                foreach (string keys in WLFairConditionList.Keys)
                {
                    tempt = WLFairConditionList[keys];

                    tempt1 = tempt[tempt.Count - 1];

                    tempt1 = tempt1.Mapping2FairState(model.PrestatesVars, model.PoststatesVars);  
                    tempt.Add(tempt1);
                }

                foreach (string keys in SLFairConditionList.Keys)
                {
                    tempt = SLFairConditionList[keys];

                    tempt1 = tempt[tempt.Count - 1];
                    tempt1 = tempt1.Mapping2FairState(model.PrestatesVars, model.PoststatesVars);
                    tempt.Add(tempt1);
                }




                // The old poststate variables become the new prestates; these are the variables of
                // state number step.
                model = DoOneStepEncoding(model);
                StatesVariableList.Add(model.PrestatesVars);

                // Example: if index was 40 at the start of this step and is 58 now, period is 18,
                // and every later step lies 18 variable numbers above the one before it.
                period = index - period;
            }
            else
            {
                // Shifted path: every variable of the last transition CNF moves up by period, and
                // index is advanced by the same amount to reserve those numbers.
                transCNF = transCNF.Increment(period);
                cnf.Append(transCNF, period);
                index += period;


                // Expressions are shifted with Add(period) instead of being re-mapped, matching
                // the shifted CNF.
                AcceptanceState = AcceptanceState.Add(period);
                FairConditionList.Add(AcceptanceState);

                foreach (string keys in WLFairConditionList.Keys)
                {
                    tempt = WLFairConditionList[keys];

                    tempt1 = tempt[tempt.Count - 1];

                    tempt1 = tempt1.Add(period);
                    tempt.Add(tempt1);
                }

                foreach (string keys in SLFairConditionList.Keys)
                {
                    tempt = SLFairConditionList[keys];

                    tempt1 = tempt[tempt.Count - 1];
                    tempt1 = tempt1.Add(period);
                    tempt.Add(tempt1);
                }


                     
                // The new state variables are the previous step's shifted by period; for example,
                // [15, 16] with period 18 becomes [33, 34].
                List<int> pre = StatesVariableList[StatesVariableList.Count - 1];  //[spec var] spec var
                List<int> post = new List<int>(pre.Count);

                for (int i = 0; i < pre.Count; i++)
                {
                    post.Add(pre[i] + period);
                }
                StatesVariableList.Add(post);


                // GetRange returns a new list, so adding period here leaves the previous step's
                // entries in EventVars unchanged; the shifted copy becomes the new step's event
                // variables.
                List<int> lastEvents = EventVars.GetRange(EventVars.Count - VarNeededToEncodeEvents, VarNeededToEncodeEvents);
                for (int i = 0; i < VarNeededToEncodeEvents; i++)// new steps for events need to be modified
                {
                    lastEvents[i] += period;
                }
                EventVars.AddRange(lastEvents);
            }
        }
        /// <summary>
        /// Moves an encoding one step forward. It allocates N fresh event variables and a fresh
        /// block of poststate variables, and rewrites the transition onto them. Example with N = 2,
        /// three state variables and index 30: the events get 30 and 31, the poststates get 32 to
        /// 34, and index ends at 35.
        /// </summary>
        private Encoding DoOneStepEncoding(Encoding currentEncoding)
        {
            //Allocate new space for E_E and V_s
            List<int> pre_Event = new List<int>(VarNeededToEncodeEvents);
            List<int> post_Event = new List<int>(VarNeededToEncodeEvents);

            // x marks the last step's event variables; new entries are appended after them, so
            // EventVars[x + i] still reads the old ones inside the loop.
            int x = EventVars.Count - VarNeededToEncodeEvents;
            for (int i = 0; i < VarNeededToEncodeEvents; i++)
            {
                EventVars.Add(index + i);
                post_Event.Add(index + i);

                pre_Event.Add(EventVars[x + i]);
            }
            index += VarNeededToEncodeEvents;



            int stateVarNum = currentEncoding.PrestatesVars.Count;
            List<int> postStateVars = new List<int>(stateVarNum);
            for (int i = 0; i < stateVarNum; i++)
            {
                postStateVars.Add(index++);
            }
            // The rewritten transition links the old poststate variables to postStateVars, which
            // become the pre and post lists of the returned encoding.
            BooleanBase postTrans = currentEncoding.EncodedTrans.Update(pre_Event, post_Event, currentEncoding.PrestatesVars, currentEncoding.PoststatesVars, postStateVars);
            return new Encoding(currentEncoding.PoststatesVars, postStateVars, currentEncoding.EncodedInitial, postTrans, currentEncoding.Alphabet);
        }

        /// <summary>
        /// Conjoins the specification and the property into one product encoding. Specification
        /// variables come first in both lists, and every later step's state list keeps this order,
        /// because GetFairCondition compares state lists of different steps.
        /// </summary>
        private Encoding ParallelSpecProperty(Encoding spec, Encoding property)
        {   
            List<int> pre = new List<int>();
            List<int> post = new List<int>();
            pre.AddRange(spec.PrestatesVars);
            pre.AddRange(property.PrestatesVars);
            post.AddRange(spec.PoststatesVars);
            post.AddRange(property.PoststatesVars);

            return new Encoding(
                pre, post,
                new BinaryBooleanExpression(spec.EncodedInitial, property.EncodedInitial, " && "),
                new BinaryBooleanExpression(spec.EncodedTrans, property.EncodedTrans, " && "),
                spec.Alphabet);
        }

        /// <summary>
        /// Builds the loop condition for bound Steps as a disjunction over every loop start i below
        /// Steps. Each term requires state Steps to equal state i, an accepting state at some step
        /// from i to Steps, and the fairness implications for that loop. Example with Steps = 2: i
        /// = 0 gives s2 = s0 and (F0 or F1 or F2), and i = 1 gives s2 = s1 and (F1 or F2).
        /// </summary>
        private BooleanBase GetFairCondition()
        {
            List<BooleanBase> terms = new List<BooleanBase>();

            List<int> currentStateVars = StatesVariableList[Steps]; //current variables for specification

            for (int i = 0; i < Steps; i++)
            {
                //for prestates in acceptance run in previous trace
                List<BooleanBase> proves = new List<BooleanBase>();
                proves.Add(Ultility.Ultility.IntList2BoolExpression(currentStateVars, StatesVariableList[i]));

                //for poststates in acceptance run in previous trace
                List<BooleanBase> fairpros = new List<BooleanBase>();
                for (int j = i; j <= Steps; j++)
                {
                    fairpros.Add(FairConditionList[j]);
                }
                proves.Add(new NaryBooleanExpression(fairpros, " || "));


                //for Weak Live Fairness constains
                List<BooleanBase> WLPros, WLEventPair;
                List<int> preEVars, postEVars;

                // Weak liveness: if the event is ready at every loop state from i to Steps, it
                // must be taken on some loop transition from i to Steps - 1.
                foreach (string keys in WLFairConditionList.Keys)
                {
                    WLPros = new List<BooleanBase>();//include s0, s1 and property postState
                    WLEventPair = new List<BooleanBase>();
                    for (int j = i; j <= Steps; j++)
                    {
                        WLPros.Add(WLFairConditionList[keys][j]);
                        if (j < Steps)
                        {


                            preEVars = EventVars.GetRange(0, VarNeededToEncodeEvents);
                            // Event2Bool codes are written over EventVars[0..N-1]; mapping a code
                            // onto the block that starts at N*j tests the event taken on
                            // transition j.
                            postEVars = EventVars.GetRange(VarNeededToEncodeEvents * j, VarNeededToEncodeEvents);

                            WLEventPair.Add(Event2Bool[keys].Mapping2FairState(preEVars, postEVars));
                        }

                    }

                    NaryBooleanExpression n1, n2;
                    n1 = new NaryBooleanExpression(WLPros, " && ");
                    n2 = new NaryBooleanExpression(WLEventPair, " || ");
                    BinaryBooleanExpression b1 = new BinaryBooleanExpression(n1, n2, " -> ");

                    proves.Add(b1);
                }



                //for Strong Live Fairness constains
                List<BooleanBase> SLPros, SLEventPair;
           

                // Strong liveness joins readiness by disjunction: if the event is ready at any
                // loop state, it must be taken on some loop transition.
                foreach (string keys in SLFairConditionList.Keys)
                {
                    SLPros = new List<BooleanBase>();//include s0, s1 and property postState
                    SLEventPair = new List<BooleanBase>();
                    for (int j = i; j <= Steps; j++)
                    {
                        SLPros.Add(SLFairConditionList[keys][j]);
                        if (j < Steps)
                        {

                            preEVars = EventVars.GetRange(0, VarNeededToEncodeEvents);
                            postEVars = EventVars.GetRange(VarNeededToEncodeEvents*j, VarNeededToEncodeEvents);
                            SLEventPair.Add(Event2Bool[keys].Mapping2FairState(preEVars, postEVars));
                        }
                    }
                    NaryBooleanExpression n1, n2;
                    n1 = new NaryBooleanExpression(SLPros, " || ");
                    n2 = new NaryBooleanExpression(SLEventPair, " || ");
                    BinaryBooleanExpression b1 = new BinaryBooleanExpression(n1, n2, " -> ");

                    proves.Add(b1);
                }

                terms.Add(new NaryBooleanExpression(proves, " && "));
            }

            return new NaryBooleanExpression(terms, " || ");
        }


        /// <summary>
        /// Encodes the property automaton. States get binary codes over k fresh prestate variables,
        /// with k more for poststates. Transitions become event condition, source code and shifted
        /// target code, and initial and accepting states become disjunctions of state codes.
        /// Example with index 10 and k = 2: prestates 10 and 11, poststates 12 and 13, and index
        /// ends at 14.
        /// </summary>
        private Encoding BuildPropertyExpression()
        {
            List<int> prestatesVars = new List<int>();
            List<int> poststatesVars = new List<int>();

            BooleanBase initalProperty;

            int propertyStateVars = Ultility.Ultility.DecimalToBinarySize(BA.States.Count);
            Hashtable stateid2bool = new Hashtable();
            // Codes are built from index before it moves, so they are written over the prestate
            // variables; Hashtable.Add throws if two states share a name.
            foreach (State s in BA.States)
            {
                List<bool> bitList = Ultility.Ultility.DecimalToBinary(BA.States.IndexOf(s), propertyStateVars);
                stateid2bool.Add(s.Name, ToNaryBooleanExpression(bitList, index));
            }

            for (int i = 0; i < propertyStateVars; i++)
            {
                prestatesVars.Add(index);
                poststatesVars.Add(index + propertyStateVars);
                index++;
            }
            index += propertyStateVars;

            List<BooleanBase> terms = new List<BooleanBase>();
            List<BooleanBase> transOr = null;

            foreach (OBLAVIK.ModelChecking.LTL.Class.Transition t in BA.Transitions)
            {
                transOr = new List<BooleanBase>();
                transOr.Add(t.GetEventsBoolExpression(Event2Bool));

                NaryBooleanExpression from = stateid2bool[t.FromState.Name] as NaryBooleanExpression;
                transOr.Add(from);

                NaryBooleanExpression to = stateid2bool[t.ToState.Name] as NaryBooleanExpression;
                // Add(k) shifts the target code from the prestate variables to the poststate
                // variables.
                transOr.Add(to.Add(propertyStateVars));

                terms.Add(new NaryBooleanExpression(transOr, " && "));
            }

            //Initial Property Expression
            List<BooleanBase> initialOrs = new List<BooleanBase>(BA.InitialStates.Count);
            foreach (State i in BA.InitialStates)
            {
                initialOrs.Add(stateid2bool[i.Name] as BooleanBase);
            }
            initalProperty = new NaryBooleanExpression(initialOrs, " || ");

            //Final Property Expression
            List<BooleanBase> finalOrs = new List<BooleanBase>(BA.FairSet.Count);
            foreach (State i in BA.FairSet)
            {
                finalOrs.Add(stateid2bool[i.Name] as BooleanBase);
            }
            // Sets AcceptanceState over the property prestate variables; DoOneStep carries it to
            // later steps.
            AcceptanceState = new NaryBooleanExpression(finalOrs, " || ");

            return new Encoding(prestatesVars, poststatesVars, initalProperty, new NaryBooleanExpression(terms, " || "), this.Events);

        }

        /// <summary>
        /// Interleaving: each component is flat-encoded in turn, so their variables form
        /// consecutive blocks. Each transition is amended against the full pre and post lists,
        /// which needs every component encoded first, hence the second loop. The amended
        /// transitions are joined by disjunction and the initial states by conjunction.
        /// </summary>
        private Encoding Interleaving2Bool(List<ProcessBase> processes)
        {
            List<int> allPrestates = new List<int>();
            List<int> allPoststates = new List<int>();
            List<BooleanBase> initEncodings = new List<BooleanBase>(processes.Count);
            List<BooleanBase> transEncodings = new List<BooleanBase>(processes.Count);
            List<string> allevents = new List<string>();

            List<Encoding> flatEncoding = new List<Encoding>(processes.Count);

            foreach (ProcessBase p in processes)
            {
                Encoding subEncoding = FlatEncoding(p);

                flatEncoding.Add(subEncoding);

                initEncodings.Add(subEncoding.EncodedInitial);
                allPrestates.AddRange(subEncoding.PrestatesVars);
                allPoststates.AddRange(subEncoding.PoststatesVars);

                allevents.AddRange(subEncoding.Alphabet);
            }

            foreach (Encoding subEncoding in flatEncoding)
            {
                transEncodings.Add(subEncoding.AmendTransForInterleaving(allPrestates, allPoststates));
            }
            // The alphabet is the concatenation of the components' alphabets, including
            // duplicates.
            return new Encoding(allPrestates, allPoststates, new NaryBooleanExpression(initEncodings, " && "), new NaryBooleanExpression(transEncodings, " || "), allevents);
        }


        /// <summary>
        /// Parallel composition: each component is flat-encoded and its transition amended against
        /// the shared alphabet, then the transitions and initial states are both conjoined.
        /// </summary>
        private Encoding ParallelComposition2Bool(List<ProcessBase> processes, List<string> allevents)
        {
            List<BooleanBase> initEncodings = new List<BooleanBase>(processes.Count);
            List<BooleanBase> transEncodings = new List<BooleanBase>(processes.Count);

            List<int> allPrestates = new List<int>();
            List<int> allPoststates = new List<int>();

            for (int i = 0; i < processes.Count; i++)
            {
                ProcessBase subprocess = processes[i];
                Encoding subencoding = FlatEncoding(subprocess);

                transEncodings.Add(subencoding.AmendTransForParallel(allevents, Event2Bool));
                initEncodings.Add(subencoding.EncodedInitial);

                allPrestates.AddRange(subencoding.PrestatesVars);
                allPoststates.AddRange(subencoding.PoststatesVars);

            }

            return new Encoding(allPrestates, allPoststates,
                new NaryBooleanExpression(initEncodings, " && "),
                new NaryBooleanExpression(transEncodings, " && "), allevents);

        }


        /// <summary>
        /// Explores the process into an LTS and encodes it. Each state gets the binary code of its
        /// position in lts.States over r fresh prestate variables, with r poststate variables above
        /// them. Each transition becomes its event code, source code and target code shifted by r,
        /// and the initial state's code is the initial formula. Readiness entries go into the
        /// shared tables, which collect across every process encoded.
        /// </summary>
        private Encoding FlatEncoding(ProcessBase spec)
        {
            OBLAVIK.ModelChecking.CSP.LTS lts = Traverse(spec);

            List<int> prestatesVars = new List<int>();
            List<int> poststatesVars = new List<int>();
            BooleanBase initPresent;

            int rstateVarNum = Ultility.Ultility.DecimalToBinarySize(lts.States.Count);
            Hashtable rstateid2bool = new Hashtable();

            //Adding states and WL/SL in the current lts to specification construct table
            foreach (string isstate in lts.States)
            {
                List<bool> bitList = Ultility.Ultility.DecimalToBinary(lts.States.IndexOf(isstate), rstateVarNum);
                NaryBooleanExpression mapstates = ToNaryBooleanExpression(bitList, index);

                rstateid2bool.Add(isstate, mapstates);


                //make Table4ReadinessOfWeakLiveEvents
                foreach (string weakevents in lts.Table4WLReadyStates.Keys)
                {
                    // Records this state's code as a ready state of the weak-live event; an
                    // event's list grows across states and across processes.
                    if (lts.Table4WLReadyStates[weakevents].Contains(isstate))//there exists a state *isstate* that could lead to *weakevents*. 
                    {
                        List<BooleanBase> tint;

                        if (!Table4ReadinessOfWeakLiveEvents.ContainsKey(weakevents))
                        {
                            tint = new List<BooleanBase>();
                            tint.Add(mapstates);

                            Table4ReadinessOfWeakLiveEvents.Add(weakevents, tint);
                        }
                        else
                        {
                            Table4ReadinessOfWeakLiveEvents[weakevents].Add(mapstates);
                        }
                    }              
                }

                //make Table4ReadinessOfStrongLiveEvents
                foreach (string stronglyevents in lts.Table4SLReadyStates.Keys)
                {
                    if (lts.Table4SLReadyStates[stronglyevents].Contains(isstate))//there exists a state *isstate* that could lead to *stronglyevents*. 
                    {
                        List<BooleanBase> tint;

                        if (!Table4ReadinessOfStrongLiveEvents.ContainsKey(stronglyevents))
                        {
                            tint = new List<BooleanBase>();
                            tint.Add(mapstates);

                            Table4ReadinessOfStrongLiveEvents.Add(stronglyevents, tint);
                        }
                        else
                        {
                            Table4ReadinessOfStrongLiveEvents[stronglyevents].Add(mapstates);
                        }
                    }
                }
            
    
            }
            

            //Adding Transition in Current LST to Specification Construct table, the first print
            NaryBooleanExpression fromstates, tostates;

            List<BooleanBase> terms = new List<BooleanBase>();

            List<BooleanBase> transOrs = null;
            // Example with index 20 and r = 3: prestates 20 to 22, poststates 23 to 25, and index
            // ends at 26.
            for (int i = 0; i < rstateVarNum; i++)
            {
                prestatesVars.Add(index);
                poststatesVars.Add(index + rstateVarNum);
                index++;
            }
            index += rstateVarNum; //now initial prestateVars.Count = poststateVars.Count == rstateVarNum

            // Event2Bool must hold every event an LTS transition carries; otherwise the lookup
            // fails.
            foreach (OBLAVIK.ModelChecking.CSP.Transition t in lts.Transitions)
            {
                transOrs = new List<BooleanBase>();
                transOrs.Add(Event2Bool[t.Event]);

                fromstates = rstateid2bool[t.Source] as NaryBooleanExpression;
                transOrs.Add(fromstates);

                tostates = rstateid2bool[t.Target] as NaryBooleanExpression;
                transOrs.Add(tostates.Add(rstateVarNum));
                terms.Add(new NaryBooleanExpression(transOrs, " && "));
            }

            initPresent = rstateid2bool[lts.Init] as BooleanBase;


            return new Encoding(prestatesVars, poststatesVars, initPresent, new NaryBooleanExpression(terms, " || "), lts.Events);
        }


        /// <summary>
        /// Depth-first exploration over the string form of each VM. A state string seen before is
        /// skipped, so every state is expanded once. VisitedStates and Transitions accumulate over
        /// every process explored.
        /// </summary>
        private OBLAVIK.ModelChecking.CSP.LTS Traverse(ProcessBase proc)
        {
            OBLAVIK.ModelChecking.CSP.LTS lts = new OBLAVIK.ModelChecking.CSP.LTS();
            List<string> tried = new List<string>();
            VM init = new VM(proc, "init", new Expressions.DenotationalClass.Environment(), Channels);


            //Check Path Utility Table
            Stack<int> searchDepthTable = new Stack<int>(1000);
            // Depth 0 belongs to init, and every successor pushed onto toTry gets its depth pushed
            // here, so the two stacks pop in step.
            searchDepthTable.Push(0);

            List<string> searchPath = new List<string>(1000);
            List<int> Path4SearchDepth = new List<int>(1000);

            List<VM> toTry = new List<VM>();
            toTry.Add(init);


            string vmInit = init.ToString();
            lts.SetInit(vmInit);
            while (toTry.Count > 0)
            {
                VM vm = toTry[toTry.Count - 1];
                string vmString = vm.ToString();

                toTry.RemoveAt(toTry.Count - 1);

                //Search Path Update
                int currentDepth = searchDepthTable.Pop();

                // tried is a List, so this lookup scans every state seen so far.
                if (!tried.Contains(vmString))
                {



                    if (SearchDepth < currentDepth)
                    {
                        SearchDepth = currentDepth;
                    }

                    // Trims the current path back to the parent of this state, since entries at
                    // this depth or deeper belong to a finished branch. For example, path depths
                    // [0, 1, 2] with a new state at depth 1 drop to [0] before it is added.
                    while (currentDepth > 0 && Path4SearchDepth[Path4SearchDepth.Count - 1] >= currentDepth)
                    {
                        int clearIndex = searchPath.Count - 1;//last index

                        Path4SearchDepth.RemoveAt(clearIndex);
                        searchPath.RemoveAt(clearIndex);
                    }
                    searchPath.Add(vm.Process.ProcessID);
                    Path4SearchDepth.Add(currentDepth);



                    tried.Add(vmString);

                    lts.AddWeakFairness(vmString, vm.GetWeakLiveEvents());
                    lts.AddStrongFairness(vmString, vm.GetStrongLiveEvents());
                    //New feature, Partial Ordered Reduction
                    List<VM> nextvms;

                    // With partial order reduction, only an ample subset of moves is taken, chosen
                    // against the property's visible events and variables and the current path.
                    if (ApplyPOR)
                    {
                        nextvms = vm.Ample4NextFreeLTL(this.BA.VisibleEvent, this.BA.VisibleVariables, searchPath);
                    }
                    else
                    {
                        nextvms = vm.MakeOneMove(null);
                    }

                    // Counts every generated move, including moves that lead to states already
                    // seen.
                    Transitions += nextvms.Count;
                    foreach (VM nextvm in nextvms)
                    {
                        string evt = nextvm.Event;
                        toTry.Add(nextvm);
                        string nextVMString = nextvm.ToString();

                        // Transitions to states already seen are still recorded; only their
                        // expansion is skipped.
                        lts.AddTransition(vmString, evt, nextVMString);

                        searchDepthTable.Push(currentDepth + 1);

                    }
                }
            }

            VisitedStates += tried.Count;
            return lts;
        }

        /// <summary>
        /// Spells a bit list as a conjunction of literals, bit i on variable baseNum + i with that
        /// bit's value; for example, [true, false] with base 5 gives Terminal(5, true) &amp;&amp;
        /// Terminal(6, false).
        /// </summary>
        public NaryBooleanExpression ToNaryBooleanExpression(List<bool> list, int baseNum)
        {
            List<BooleanBase> terms = new List<BooleanBase>(list.Count);

            for (int i = 0; i < list.Count; i++)
            {
                terms.Add(new Terminal(i + baseNum, list[i]));
            }

            return new NaryBooleanExpression(terms, " && ");
        }
    }
}
