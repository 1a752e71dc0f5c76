/*
 * Builds symbolic transition systems, held as BDDs, for process terms, and checks reachability and
 * deadlock on them. Most static builders follow the same three steps. Where the operator needs
 * one, they register a fresh control variable in the shared Model. They then set the initial-state
 * expression from the children's expressions. Finally they encode transitions by conjoining
 * guard/update relations from Model.EncodeTransition with the children's transition lists.
 * Transition DDs relate row (current) to column (next) variables, which is why the steps swap row
 * and column variables and quantify column variables away. CheckReachibility runs a two-ended
 * frontier search between the initial states and a goal, and CheckDeadlockfreeness reuses it with
 * the states that have no enabled transition as the goal.
 */
using System;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.AssertionBDD.BDD;
using OBLAVIK.Common.Classes.Assertion;

namespace OBLAVIK.Common.Classes.DataStructure
{
    /// <summary>
    /// One node of a composed process: its transition relation split across several DDs, the
    /// subsets that form channel inputs and outputs, its initial condition as an unencoded
    /// Expression, the model variables it owns, and the verdict of the last check run on it.
    /// </summary>
    public class AutomataBDD
    {
        /// <summary>
        /// Parts of the transition relation over row and column variables. GetDeadlockDD counts a
        /// state as stuck only when every entry allows no next state, so the entries act as
        /// alternatives.
        /// </summary>
        public List<CUDDNode> transitionBDD = new List<CUDDNode>();
        /// <summary>
        /// One side of a channel handshake; InterleaveGetChannelTransition conjoins one process's
        /// input list with another process's output list.
        /// </summary>
        public List<CUDDNode> channelInTransitionBDD = new List<CUDDNode>();
        /// <summary>
        /// Counterpart of channelInTransitionBDD; the builders lift both lists through the same
        /// control guard they use for transitionBDD.
        /// </summary>
        public List<CUDDNode> channelOutTransitionBDD = new List<CUDDNode>();
        /// <summary>
        /// Initial condition kept as an Expression and translated to a BDD on demand, so parents
        /// can conjoin it with their own conditions before anything is encoded.
        /// </summary>
        public Expression initExpression;
        /// <summary>
        /// CheckReachibility sets this to VALID or INVALID on every return path, and
        /// CheckDeadlockfreeness then inverts it.
        /// </summary>
        public VerificationResultType VerificationResult = VerificationResultType.UNKNOWN;
        /// <summary>
        /// Name of the control variable this node registered in the Model; Stop and
        /// ParameterProcess leave it null.
        /// </summary>
        public string processName;
        /// <summary>
        /// Model indices of every variable this node and its children own. Builders append the
        /// children's indices first and their own control variable last, read as
        /// GetNumberOfVariable() - 1 right after AddNewVariable.
        /// </summary>
        public List<int> variableIndex = new List<int>();

        public AutomataBDD()
        {
            
        }

        /// <summary>
        /// Uses the states with no enabled transition as the goal and runs the reachability search
        /// on them, returning the transition DDs collected along the path when one is found.
        /// </summary>
        public List<CUDDNode> CheckDeadlockfreeness(Model model)
        {
            // Get Deadlock DD
            CUDDNode deadlockStatesDD = GetDeadlockDD(model);

            List<CUDDNode> constraints = CheckReachibility(deadlockStatesDD, model);

            // The search reports VALID when a deadlock state is reachable, which means the process
            // is not deadlock-free, so the verdict is inverted: VALID becomes INVALID and INVALID
            // becomes VALID; UNKNOWN also maps to INVALID.
            if (VerificationResult == VerificationResultType.UNKNOWN || VerificationResult == VerificationResultType.VALID)
                VerificationResult = VerificationResultType.INVALID;
            else if (VerificationResult == VerificationResultType.INVALID)
                VerificationResult = VerificationResultType.VALID;

            return constraints;
        }

        /// <summary>
        /// Encodes the target condition with the model and searches towards it from the initial
        /// states; the returned list is empty whenever the verdict is INVALID.
        /// </summary>
        public List<CUDDNode> CheckReachibility(Expression reachableCondition, Model model)
        {
            ExpressionBDDEncoding enc = reachableCondition.TranslateExpressionToBDD(model);
            // An expression that yields no guard DD has no satisfying state, so the goal cannot be
            // reached.
            if (enc.Count() == 0)
            {
                VerificationResult = VerificationResultType.INVALID;
                List<CUDDNode> r = new List<CUDDNode>();
                return r;
            }
            // Only the first guard DD of the encoding is used as the goal set.
            return CheckReachibility(enc.GuardDDs[0], model);
        }

        /// <summary>
        /// Bidirectional search. Each round grows a backward frontier from the goal by one
        /// pre-image and a forward frontier from the initial states by one image. It stops with
        /// VALID when the two frontiers meet, or with INVALID when either accumulated side stops
        /// growing. On success it traces back through the stored forward layers and returns those
        /// transitions after the ones collected on the goal side.
        /// </summary>
        private List<CUDDNode> CheckReachibility(CUDDNode goalDD, Model model)
        {
            List<CUDDNode> allCollectedConstraint = new List<CUDDNode>();
            List<CUDDNode> allBackTransition = new List<CUDDNode>();
            // The initial condition is encoded afresh on each call; with no guard DD there is no
            // initial state, and goalDD is released before the empty list is returned.
            ExpressionBDDEncoding enc = initExpression.TranslateExpressionToBDD(model);
            if (enc.Count() == 0)
            {
                VerificationResult = VerificationResultType.INVALID;
                CUDD.Deref(goalDD);
                return allCollectedConstraint;
            }
            CUDDNode initStateDD = enc.GuardDDs[0];

            // Zero steps: if an initial state is already a goal state, the answer is VALID with no
            // transitions to report.
            if (DoesInitialStateReachGoal(initStateDD, goalDD))
            {
                VerificationResult = VerificationResultType.VALID;
                CUDD.Deref(goalDD);
                return allCollectedConstraint;
            }

            // Forward
            CUDDNode reachable = goalDD;
            // reachable accumulates the goal plus every pre-image found so far and serves only the
            // backward fixpoint test; backReachable holds just the newest backward layer.
            CUDD.Ref(reachable);

            // Backward
            CUDDNode backReachable = goalDD;
            // goalReachableStateSpace accumulates the initial states plus every image found so far
            // for the forward fixpoint test, while initialReachableStateSpace holds only the
            // newest forward layer.
            CUDDNode goalReachableStateSpace = initStateDD;
            CUDD.Ref(goalReachableStateSpace);
            CUDDNode initialReachableStateSpace = initStateDD;

            // Initial result
            CUDDNode result = CUDD.Constant(0);


            // i counts half-rounds and is printed after each backward step and each forward step,
            // so round k prints 2k-1 and then 2k.
            int i = 0;
            bool stoppedEarly = false;
            // The loop ends only through one of the breaks, or when the newest forward layer
            // intersects the newest backward layer after the forward step.
            do
            {
                i++;
                Console.WriteLine(i);

                // Forward
                backReachable = CUDD.Variable.SwapVariables(backReachable, model.GetAllDDRowVars(), model.GetAllDDColVars());
                CUDD.Ref(transitionBDD);
                backReachable = CUDD.Function.And(backReachable, transitionBDD);

                CUDD.Ref(backReachable);
                // The transitions into this backward layer are kept for the result; the extra Ref
                // covers the node being both stored in the list and passed on to ThereExists.
                allCollectedConstraint.Add(backReachable);
                backReachable = CUDD.Abstract.ThereExists(backReachable, model.GetAllDDColVars());
                
                CUDD.Ref(backReachable);
                CUDD.Ref(reachable);
                // Both operands are referenced again so that reachable and the new layer can still
                // be used after the union.
                CUDDNode newReachable = CUDD.Function.Or(reachable, backReachable);

                // Test fixpoint
                if (newReachable.Equals(reachable))
                {
                    // The goal side gained no new state, so the goal has no further predecessor
                    // and the initial states cannot reach it.
                    VerificationResult = VerificationResultType.INVALID;
                    CUDD.Deref(newReachable);
                    stoppedEarly = true;
                    break;
                }
                // The old accumulated set is released and replaced by the larger union.
                CUDD.Deref(reachable);
                reachable = newReachable;

                i++;
                Console.WriteLine(i);

                // Backward
                if (DoesInitialStateReachGoal(initialReachableStateSpace, backReachable))
                {
                    // The new backward layer meets the current forward layer; the meeting states
                    // are the point from which the path is traced back.
                    VerificationResult = VerificationResultType.VALID;
                    result = CUDD.Function.And(backReachable, initialReachableStateSpace);
                    stoppedEarly = true;
                    break;
                }
                // Image of the forward layer. The layer is conjoined with the transition relation
                // and that relation is stored for the trace-back. The swap then moves the
                // next-state values into the row variables, and quantifying out the column
                // variables drops the old current state.
                CUDD.Ref(transitionBDD);
                initialReachableStateSpace = CUDD.Function.And(initialReachableStateSpace, transitionBDD);
                CUDD.Ref(initialReachableStateSpace);
                // allBackTransition[k] holds the transitions leaving forward layer k, with layer 0
                // being the initial states.
                allBackTransition.Add(initialReachableStateSpace);
                initialReachableStateSpace = CUDD.Variable.SwapVariables(initialReachableStateSpace, model.GetAllDDRowVars(), model.GetAllDDColVars());
                initialReachableStateSpace = CUDD.Abstract.ThereExists(initialReachableStateSpace, model.GetAllDDColVars());

                CUDD.Ref(initialReachableStateSpace);
                CUDD.Ref(goalReachableStateSpace);
                // The union with the accumulated forward set is built with both operands
                // re-referenced, as on the backward side.
                CUDDNode newReachableStateSpace = CUDD.Function.Or(initialReachableStateSpace, goalReachableStateSpace);

                // Test fixpoint
                if (newReachableStateSpace.Equals(goalReachableStateSpace))
                {
                    // The initial side gained no new state, so the forward search is exhausted
                    // without any meeting.
                    VerificationResult = VerificationResultType.INVALID;
                    CUDD.Deref(newReachableStateSpace);
                    stoppedEarly = true;
                    break;
                }
                CUDD.Deref(goalReachableStateSpace);
                goalReachableStateSpace = newReachableStateSpace;
            }
            while (!DoesInitialStateReachGoal(initialReachableStateSpace, backReachable));

            // Reaching here without a break means the loop condition found the newest forward
            // layer intersecting backReachable, which is the same meeting case as inside the loop.
            if (!stoppedEarly)
            {
                VerificationResult = VerificationResultType.VALID;
                result = CUDD.Function.And(backReachable, initialReachableStateSpace);
            }


            // On failure every DD held by the search is released, both lists are cleared, and an
            // empty list is returned, so a caller never receives a partial path.
            if (VerificationResult == VerificationResultType.INVALID)
            {
                CUDD.Deref(backReachable);
                CUDD.Deref(reachable);
                CUDD.Deref(initialReachableStateSpace);
                CUDD.Deref(goalReachableStateSpace);
                
                CUDD.Deref(allCollectedConstraint);

                CUDD.Deref(allBackTransition);
                allCollectedConstraint.Clear();
                allBackTransition.Clear();
                return allCollectedConstraint;
            }


            // Forward traversal
            result = CUDD.Variable.SwapVariables(result, model.GetAllDDRowVars(), model.GetAllDDColVars());
            // Trace-back: result is first moved into column variables as a set of next states. For
            // each stored forward layer, newest first, the transitions from that layer into result
            // are kept, and their sources become the next target after being swapped back into
            // column variables. For example, with two stored layers, j = 1 keeps the steps from
            // layer 1 into the meeting states, and j = 0 keeps the steps from the initial states
            // into those sources.
            for (int j = allBackTransition.Count - 1; j >= 0; j--)
            {
                // The stored layer relation already has its current state in row variables and its
                // next state in column variables, so conjoining with result, which sits in column
                // variables, restricts the steps to those that land in the target set.
                CUDDNode constraint = CUDD.Function.And(allBackTransition[j], result);
                CUDD.Ref(constraint);
                allCollectedConstraint.Add(constraint);
                // Quantifying out the column variables leaves the source states in row variables,
                // and the swap moves them into column variables for the next, older layer.
                result = CUDD.Abstract.ThereExists(constraint, model.GetAllDDColVars());
                result = CUDD.Variable.SwapVariables(result, model.GetAllDDColVars(), model.GetAllDDRowVars());
            }

            //Deref the rest
            CUDD.Deref(reachable);
            CUDD.Deref(goalReachableStateSpace);
            CUDD.Deref(result);

            // The list holds the goal-side transitions in the order their layers were found,
            // followed by the initial-side transitions running from the meeting point back to the
            // initial states.
            return allCollectedConstraint;
        }

        /// <summary>
        /// Builds the set of states with no enabled transition. For each transition DD, its
        /// negation quantified universally over the column variables gives the states where that DD
        /// allows no next state, and the conjunction over all DDs keeps the states where none does.
        /// With an empty transitionBDD the result stays the constant true.
        /// </summary>
        private CUDDNode GetDeadlockDD(Model model)
        {
            CUDDNode result = CUDD.Constant(1);
            //for every transition cache, remove the colours
            foreach (CUDDNode transitionDD in this.transitionBDD)
            {
                // Each stored DD is referenced before Not so that the list entry remains usable
                // after this loop.
                CUDD.Ref(transitionDD);
                CUDDNode tmp = CUDD.Function.Not(transitionDD);
                tmp = CUDD.Abstract.ForAll(tmp, model.GetAllDDColVars());
                result = CUDD.Function.And(result, tmp);
            }
            return result;
        }

        /// <summary>
        /// Prints the minterms of the DDs in transitionBDD through the CUDD print helper.
        /// </summary>
        public void PrintTransition()
        {
            CUDD.Print.PrintMinterm(transitionBDD);
        }

        /// <summary>
        /// Returns whether the two sets share a state, by comparing their conjunction with ZERO.
        /// Both arguments are referenced first so the caller's own references remain, and the
        /// conjunction is released on both paths.
        /// </summary>
        public bool DoesInitialStateReachGoal(CUDDNode initialStates, CUDDNode goalReachableStates)
        {
            CUDD.Ref(initialStates);
            CUDD.Ref(goalReachableStates);
            CUDDNode result = CUDD.Function.And(initialStates, goalReachableStates);

            if (result.Equals(CUDD.ZERO))
            {
                CUDD.Deref(result);
                return false;
            }
            CUDD.Deref(result);
            return true;
        }

        /// <summary>
        /// Tests whether subSet is contained in set by checking that adding subSet to set changes
        /// nothing. Example: set = {a, b} and subSet = {a} give {a, b}, equal to set, so the result
        /// is true; subSet = {c} gives {a, b, c}, so it is false.
        /// </summary>
        public bool IsSubSet(CUDDNode subSet, CUDDNode set)
        {
            CUDD.Ref(subSet);
            CUDD.Ref(set);
            CUDDNode result = CUDD.Function.Or(subSet, set);
            bool r = result.Equals(set);
            CUDD.Deref(result);
            return r;
        }


        /// <summary>
        /// The stopped process: no variables, the initial condition true and no transitions, so
        /// GetDeadlockDD treats every state of it as stuck.
        /// </summary>
        public static AutomataBDD Stop()
        {
            AutomataBDD result = new AutomataBDD();
            StopSetVariable(result);
            StopSetInit(result);
            return result;
        }
        
        private static void StopSetVariable(AutomataBDD result)
        {
            result.variableIndex = new List<int>();
        }


        private static void StopSetInit(AutomataBDD result)
        {
            result.initExpression = new BoolConstant(true);
        }

        private static void StopEncodeTransition()
        {
            
        }

        /// <summary>
        /// Sequential composition: a 0/1 control variable selects P1 (0) or P2 (1), and control
        /// passes to P2 when P1 performs the tick event.
        /// </summary>
        public static AutomataBDD Sequence(AutomataBDD P1, AutomataBDD P2, Model model)
        {
            AutomataBDD result = new AutomataBDD();
            result.processName = model.GetNewTemporaryVariableName();

            SequenceSetVariable(P1, P2, model, result);

            SequenceSetInit(P1, P2, result);//set initial expression

            SequenceEncodeTransition(P1, P2, model, result);

            return result;
        }

        private static void SequenceSetVariable(AutomataBDD P1, AutomataBDD P2, Model model, AutomataBDD result)
        {
            // The control variable ranges over 0 and 1, and its index is appended after the
            // indices of both children.
            model.AddNewVariable(result.processName, 0, 1);
            result.variableIndex.AddRange(P1.variableIndex);
            result.variableIndex.AddRange(P2.variableIndex);
            result.variableIndex.Add(model.GetNumberOfVariable() - 1);//index of the variable
        }


        private static void SequenceSetInit(AutomataBDD P1, AutomataBDD P2, AutomataBDD result)
        {
            // The initial conditions of both children hold from the start and control starts at 0,
            // so P2 already holds its initial values when control switches to it.
            result.initExpression = new PrimitiveApplication("&&", P1.initExpression, new PrimitiveApplication("&&", P2.initExpression, new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(0))));
        }

        private static void SequenceEncodeTransition(AutomataBDD P1, AutomataBDD P2, Model model, AutomataBDD result)
        {
            SequenceCopyTransition1(P1, P2, model, result);
            SequenceCopyTransition2(P1, P2, model, result);
        }

        /// <summary>
        /// Phase 0: every P1 transition is conjoined with a relation that requires control to be 0,
        /// and P2's variable indices are passed to EncodeTransition.
        /// </summary>
        private static void SequenceCopyTransition1(AutomataBDD P1, AutomataBDD P2, Model model, AutomataBDD result)
        {
            Expression guard = new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(0));

            // The update is a disjunction over next-state values: a step whose event is not set to
            // the tick event keeps control at 0, and a tick step sets control to 1, handing over
            // to P2.
            Expression update = new PrimitiveApplication("||", 
                new PrimitiveApplication("&&",
                    new PrimitiveApplication("!", new Assignment(Model.EVENT_NAME, new IntConstant(Model.TICK_EVENT_INDEX))), 
                    new Assignment(result.processName, new IntConstant(0))), 
                new PrimitiveApplication("&&", 
                    new Assignment(Model.EVENT_NAME, new IntConstant(Model.TICK_EVENT_INDEX)),
                    new Assignment(result.processName, new IntConstant(1))));

            List<CUDDNode> thisTransitionDD = model.EncodeTransition(guard, update, P2.variableIndex);
            // thisTransitionDD feeds the three conjunctions below and gets one Ref before each of
            // the first two.
            CUDD.Ref(thisTransitionDD);

            result.transitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.transitionBDD));

            CUDD.Ref(thisTransitionDD);
            result.channelInTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.channelInTransitionBDD));

            result.channelOutTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.channelOutTransitionBDD));
        }

        /// <summary>
        /// Phase 1: P2's transitions run only with control at 1, which they keep at 1, and P1's
        /// variable indices are passed to EncodeTransition.
        /// </summary>
        private static void SequenceCopyTransition2(AutomataBDD P1, AutomataBDD P2, Model model, AutomataBDD result)
        {
            Expression guard = new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(1));
            Expression update = new Assignment(result.processName, new IntConstant(1));

            List<CUDDNode> thisTransitionDD = model.EncodeTransition(guard, update, P1.variableIndex);
            CUDD.Ref(thisTransitionDD);

            result.transitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P2.transitionBDD));

            CUDD.Ref(thisTransitionDD);
            result.channelInTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P2.channelInTransitionBDD));

            result.channelOutTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P2.channelOutTransitionBDD));
        }
        
        /// <summary>
        /// Guarded process: the guard is checked only on the first step, which must also be a P1
        /// transition, and a 0/1 control variable records that the guard has been passed.
        /// </summary>
        public static AutomataBDD Guard(Expression guard, AutomataBDD P1, Model model)
        {
            AutomataBDD result = new AutomataBDD();

            result.processName = model.GetNewTemporaryVariableName();

            GuardSetVariable(P1, model, result);

            GuardSetInit(P1, result);

            GuardEncodeTransition(guard, P1, model, result);

            return result;
        }


        private static void GuardSetVariable(AutomataBDD P1, Model model, AutomataBDD result)
        {
            model.AddNewVariable(result.processName, 0, 1);
            result.variableIndex.AddRange(P1.variableIndex);
            result.variableIndex.Add(model.GetNumberOfVariable() - 1);//index of the variable
        }

        
        /// <summary>
        /// Starts P1 in its initial state with control at 0, which means the guard has not yet been
        /// checked.
        /// </summary>
        private static void GuardSetInit(AutomataBDD P1, AutomataBDD result)
        {
            result.initExpression = new PrimitiveApplication("&&", P1.initExpression, new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(0)));
        }

        
        private static void GuardEncodeTransition(Expression guard, AutomataBDD P1, Model model, AutomataBDD result)
        {
            GuardCopyTransition1(guard, P1, model, result);

            GuardCopyTransition2(P1, model, result);
        }

        /// <summary>
        /// With control at 0, a P1 transition is allowed only when guard holds, and it moves
        /// control to 1; an empty index list is passed to EncodeTransition here.
        /// </summary>
        private static void GuardCopyTransition1(Expression guard, AutomataBDD P1, Model model, AutomataBDD result)
        {
            Expression g1 = new PrimitiveApplication("&&", guard, new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(0)));
            Expression u1 = new Assignment(result.processName, new IntConstant(1));

            List<CUDDNode> thisTransitionDD = model.EncodeTransition(g1, u1, new List<int>());
            CUDD.Ref(thisTransitionDD);

            // P1's lists are referenced before being conjoined, so P1 keeps its own references
            // after they are copied into this node.
            CUDD.Ref(P1.transitionBDD);
            result.transitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.transitionBDD));

            CUDD.Ref(thisTransitionDD);
            CUDD.Ref(P1.channelInTransitionBDD);
            result.channelInTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.channelInTransitionBDD));

            CUDD.Ref(P1.channelOutTransitionBDD);
            result.channelOutTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.channelOutTransitionBDD));
        }

        /// <summary>
        /// With control at 1 the guard no longer matters: P1 keeps running and control stays at 1.
        /// </summary>
        private static void GuardCopyTransition2(AutomataBDD P1, Model model, AutomataBDD result)
        {
            Expression g2 = new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(1));
            Expression u2 = new Assignment(result.processName, new IntConstant(1));

            List<CUDDNode> thisTransitionDD = model.EncodeTransition(g2, u2, new List<int>());
            CUDD.Ref(thisTransitionDD);
            
            result.transitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.transitionBDD));

            CUDD.Ref(thisTransitionDD);
            result.channelInTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.channelInTransitionBDD));

            result.channelOutTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.channelOutTransitionBDD));

        }

        /// <summary>
        /// Channel output prefix: the first step writes the message into the channel buffer and
        /// raises the channel event, then control moves to 1 and P1 runs from its initial state.
        /// </summary>
        public static AutomataBDD ChannelOutputPrefixing(string channelName, int channelEventIndex, List<Expression> exps, AutomataBDD P1, Model model, int bufferSize, int maximumMessageSize)
        {
            AutomataBDD result = new AutomataBDD();
            result.processName = model.GetNewTemporaryVariableName();

            ChannelOutputSetVariable(P1, model, result);

            ChannelOutputSetInit(result);

            ChannelOutputEncodeTransition(channelName, channelEventIndex, exps, P1, model, result, bufferSize, maximumMessageSize);

            return result;
        }


        private static void ChannelOutputSetVariable(AutomataBDD P1, Model model, AutomataBDD result)
        {
            model.AddNewVariable(result.processName, 0, 1);
            result.variableIndex.AddRange(P1.variableIndex);
            result.variableIndex.Add(model.GetNumberOfVariable() - 1);//index of the variable
        }


        /// <summary>
        /// Only the control variable is fixed here; P1's initial condition is imposed on the next
        /// state of the first step instead.
        /// </summary>
        private static void ChannelOutputSetInit(AutomataBDD result)
        {
            result.initExpression = new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(0));
        }

        /// <summary>
        /// Builds the buffer write as a chain of Sequence actions. Example: with bufferSize 3,
        /// maximumMessageSize 2, top 2, count 1 and two expressions, the step writes channel cells
        /// 4 and 5, sets the size entry of slot 2 to 2, raises count to 2 and wraps top to 0.
        /// </summary>
        private static void ChannelOutputEncodeTransition(string channelName, int channelEventIndex, List<Expression> exps, AutomataBDD P1, Model model, AutomataBDD result, int bufferSize, int maximumMessageSize)
        {
            string channelTopVariable = Model.GetTopVariableChannel(channelName);
            string channelCountVariable = Model.GetCountVariableChannel(channelName);
            string channelArrayOfSizeElement = Model.GetArrayOfSizeElementChannel(channelName);
            // A send is enabled only while the buffer holds fewer than bufferSize messages.
            Expression guard1 = new PrimitiveApplication("<", new Variable(channelCountVariable), new IntConstant(bufferSize));

            Expression action = new BoolConstant(true);
            for (int i = 0; i < exps.Count; i++)
            {
                // Slot top owns maximumMessageSize consecutive cells of the channel array, and
                // field i goes to cell top * maximumMessageSize + i.
                action = new Sequence(action, new PropertyAssignment(new Variable(channelName), new PrimitiveApplication("+", new PrimitiveApplication("*", new Variable(channelTopVariable), new IntConstant(maximumMessageSize)), new IntConstant(i)), exps[i]));
            }

            // The message arity is recorded per slot so that ChannelInputEncodeTransition can
            // check it when reading.
            action = new Sequence(action, new PropertyAssignment(new Variable(channelArrayOfSizeElement), new Variable(channelTopVariable), new IntConstant(exps.Count)));

            action = new Sequence(action, new Assignment(channelCountVariable, new PrimitiveApplication("+", new Variable(channelCountVariable), new IntConstant(1))));

            // top marks where the next message goes and advances with wrap-around, while count
            // tracks the number of buffered messages.
            action = new Sequence(action, new Assignment(channelTopVariable, new PrimitiveApplication("mod", new PrimitiveApplication("+", new Variable(channelTopVariable), new IntConstant(1)), new IntConstant(bufferSize))));

            // The send step goes into transitionBDD only, not into the channel lists.
            List<CUDDNode> thisTransitionDD = ChannelOutputGetTransition1(guard1, channelEventIndex, action, P1, model, result);
            result.transitionBDD.AddRange(thisTransitionDD);

            ChannelOutputCopyTransition(P1, model, result);
        }

        /// <summary>
        /// First step: control 0 plus the channel guard, then the event is set to eventIndex, the
        /// buffer update is applied and control is set to 1.
        /// </summary>
        private static List<CUDDNode> ChannelOutputGetTransition1(Expression guardOfChannel, int eventIndex, Expression updateOfChannel, AutomataBDD P1, Model model, AutomataBDD result)
        {
            Expression g1 = new PrimitiveApplication("&&", new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(0)), guardOfChannel);
            Expression u1 = new Sequence(new Sequence(new Assignment(Model.EVENT_NAME, new IntConstant(eventIndex)), updateOfChannel), new Assignment(result.processName, new IntConstant(1)));

            // Encoded over the model's global variable indices, unlike the later copy steps, which
            // pass an empty list.
            List<CUDDNode> thisTransitionDD1 = model.EncodeTransition(g1, u1, model.GlobalVarIndex);

            //First encode the initial expression of the sub-process
            List<CUDDNode> alphabetInit = P1.initExpression.TranslateExpressionToBDD(model).GuardDDs;
            //Swap row variables to column variables, so it can be ANDed with the next state of the transition.
            alphabetInit = CUDD.Variable.SwapVariables(alphabetInit, model.GetAllDDRowVars(), model.GetAllDDColVars());
            //Finally, make sure, when we set the transition, the sub-process starts in its initial state
            thisTransitionDD1 = CUDD.Function.And(thisTransitionDD1, alphabetInit);

            return thisTransitionDD1;
        }

        /// <summary>
        /// After the send, control stays at 1 and P1's transitions and channel lists are lifted
        /// under that guard.
        /// </summary>
        private static void ChannelOutputCopyTransition(AutomataBDD P1, Model model, AutomataBDD result)
        {
            Expression g2 = new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(1));
            Expression u2 = new Assignment(result.processName, new IntConstant(1));

            List<CUDDNode> thisTransitionDD = model.EncodeTransition(g2, u2, new List<int>());
            CUDD.Ref(thisTransitionDD);

            result.transitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.transitionBDD));

            CUDD.Ref(thisTransitionDD);
            result.channelInTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.channelInTransitionBDD));

            result.channelOutTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.channelOutTransitionBDD));
        }

        /// <summary>
        /// Reuses Q's variables and transitions, and conjoins equalities between parameter
        /// variables (named by parameters) and the given expressions with Q's initial condition.
        /// </summary>
        public static AutomataBDD ParameterProcess(AutomataBDD Q, List<string> parameters, List<Expression> exps)//existing states
        {
            // No control variable is created and processName stays null, so this node works in Q's
            // state space.
            AutomataBDD result = new AutomataBDD();

            ParamteredProcessSetVariable(Q, result);

            ParamteredProcessSetInit(Q, parameters, exps, result);

            ParamteredProcessEncodeTransition(Q, result);

            return result;
        }

        private static void ParamteredProcessSetVariable(AutomataBDD Q, AutomataBDD result)
        {
            result.variableIndex.AddRange(Q.variableIndex);
        }

        /// <summary>
        /// Builds (true &amp;&amp; p0 == e0 &amp;&amp; ...) &amp;&amp; Q's initial condition. The
        /// loop runs over exps, so parameters needs at least exps.Count entries, and any extra
        /// parameters are left unconstrained. Example: parameters [x, y] and exps [1, 2] give
        /// ((true &amp;&amp; x == 1) &amp;&amp; y == 2) &amp;&amp; Q's condition.
        /// </summary>
        private static void ParamteredProcessSetInit(AutomataBDD Q, List<string> parameters, List<Expression> exps, AutomataBDD result)
        {
            result.initExpression = new BoolConstant(true);

            for (int i = 0; i < exps.Count; i++)
            {
                string varname = parameters[i];
                result.initExpression = new PrimitiveApplication("&&", result.initExpression, new PrimitiveApplication("==", new Variable(varname), exps[i]));
            }

            result.initExpression = new PrimitiveApplication("&&", result.initExpression, Q.initExpression);
        }

        /// <summary>
        /// The lists receive the same node objects as Q's lists, with no new references taken.
        /// </summary>
        private static void ParamteredProcessEncodeTransition(AutomataBDD Q, AutomataBDD result)
        {
            result.transitionBDD.AddRange(Q.transitionBDD);
            result.channelInTransitionBDD.AddRange(Q.channelInTransitionBDD);
            result.channelOutTransitionBDD.AddRange(Q.channelOutTransitionBDD);
        }

        /// <summary>
        /// Interrupt: P1 runs with control at 0 until a P2 transition fires from any control value;
        /// that step sets control to 1 and ends P1's transitions.
        /// </summary>
        public static AutomataBDD Interrupt(AutomataBDD P1, AutomataBDD P2, Model model)
        {
            AutomataBDD result = new AutomataBDD();
            result.processName = model.GetNewTemporaryVariableName();

            InterruptSetVariable(P1, P2, model, result);

            InterruptSetInit(P1, P2, result);

            InterruptEncodeTransition(P1, P2, model, result);

            return result;
        }

        private static void InterruptSetVariable(AutomataBDD P1, AutomataBDD P2, Model model, AutomataBDD result)
        {
            model.AddNewVariable(result.processName, 0, 1);
            result.variableIndex.AddRange(P1.variableIndex);
            result.variableIndex.AddRange(P2.variableIndex);
            result.variableIndex.Add(model.GetNumberOfVariable() - 1);//index of the variable
        }


        private static void InterruptSetInit(AutomataBDD P1, AutomataBDD P2, AutomataBDD result)
        {
            // Both children start in their initial states; the control variable is not constrained
            // here.
            result.initExpression = new PrimitiveApplication("&&", P1.initExpression, P2.initExpression);
        }

        private static void InterruptEncodeTransition(AutomataBDD P1, AutomataBDD P2, Model model, AutomataBDD result)
        {
            InterruptCopyTransition1(P1, P2, model, result);
            InterruptCopyTransition2(P1, P2, model, result);
        }

        /// <summary>
        /// Phase 0: P1's transitions keep control at 0, and P2's variable indices are passed to
        /// EncodeTransition.
        /// </summary>
        private static void InterruptCopyTransition1(AutomataBDD P1, AutomataBDD P2, Model model, AutomataBDD result)
        {
            Expression guard = new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(0));
            Expression update = new Assignment(result.processName, new IntConstant(0));

            List<CUDDNode> thisTransitionDD = model.EncodeTransition(guard, update, P2.variableIndex);
            CUDD.Ref(thisTransitionDD);

            result.transitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.transitionBDD));

            CUDD.Ref(thisTransitionDD);
            result.channelInTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.channelInTransitionBDD));

            result.channelOutTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.channelOutTransitionBDD));
        }

        /// <summary>
        /// A true guard lets P2 move in either phase; each P2 step sets control to 1, so after the
        /// first one only P2 runs.
        /// </summary>
        private static void InterruptCopyTransition2(AutomataBDD P1, AutomataBDD P2, Model model, AutomataBDD result)
        {
            Expression guard = new BoolConstant(true);
            Expression update = new Assignment(result.processName, new IntConstant(1));

            List<CUDDNode> thisTransitionDD = model.EncodeTransition(guard, update, P1.variableIndex);
            CUDD.Ref(thisTransitionDD);

            result.transitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P2.transitionBDD));

            CUDD.Ref(thisTransitionDD);
            result.channelInTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P2.channelInTransitionBDD));

            result.channelOutTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P2.channelOutTransitionBDD));
        }


        //To model Replicated external/internal choice: =====================================================
        public static AutomataBDD Choice(List<AutomataBDD> choices, Model model)
        {
            // Choice among the entries of choices: a control variable ranging over 0..n-1 fixes
            // which branch runs.
            AutomataBDD result = new AutomataBDD();
            result.processName = model.GetNewTemporaryVariableName();
            
            ChoiceSetVariable(choices, model, result);

            ChoiceSetInit(choices, result);

            ChoiceEncodeTransition(choices, model, result);

            return result;
        }

        private static void ChoiceSetVariable(List<AutomataBDD> choices, Model model, AutomataBDD result)
        {
            // For n choices the control variable ranges over 0..n-1; choices must be non-empty,
            // since ChoiceSetInit reads choices[0].
            model.AddNewVariable(result.processName, 0, choices.Count - 1);
            foreach (AutomataBDD choice in choices)
            {
                result.variableIndex.AddRange(choice.variableIndex);
            }
            result.variableIndex.Add(model.GetNumberOfVariable() - 1);//index of the variable
        }


        private static void ChoiceSetInit(List<AutomataBDD> choices, AutomataBDD result)
        {
            // The initial condition of every branch holds at the start, and control is left
            // unconstrained, so each value 0..n-1 gives an initial state and thereby picks a
            // branch.
            result.initExpression = choices[0].initExpression;
            for (int i = 1; i < choices.Count; i++)
            {
                result.initExpression = new PrimitiveApplication("&&", result.initExpression, choices[i].initExpression);
            }
        }

        
        private static void ChoiceEncodeTransition(List<AutomataBDD> choices, Model model, AutomataBDD result)
        {
            for (int i = 0; i < choices.Count; i++)
            {
                CopyTransition(i, choices[i], model, result);
            }
        }

        /// <summary>
        /// Branch i: its transitions run only with control equal to i, which they keep, so the
        /// branch chosen at the start is never left.
        /// </summary>
        private static void CopyTransition(int i, AutomataBDD choice, Model model, AutomataBDD result)
        {
            Expression guard = new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(i));
            Expression update = new Assignment(result.processName, new IntConstant(i));

            // var2Encode holds every index of the result that is not owned by this branch,
            // including the control variable; List.Remove drops only the first match, so an index
            // listed twice keeps one copy.
            List<int> var2Encode = new List<int>(result.variableIndex);
            foreach (int index in choice.variableIndex)
            {
                var2Encode.Remove(index);
            }

            List<CUDDNode> thisTransitionDD = model.EncodeTransition(guard, update, var2Encode);
            CUDD.Ref(thisTransitionDD);

            result.transitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, choice.transitionBDD));

            CUDD.Ref(thisTransitionDD);
            result.channelInTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, choice.channelInTransitionBDD));

            result.channelOutTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, choice.channelOutTransitionBDD));

        }
        //=====================================================================================================

        //To model Replicated parallel======================================================================
        public static AutomataBDD Parallel(List<AutomataBDD> processes, Model model)
        {
            // Parallel composition: processes step together on events both can perform and move
            // alone on the others; no control variable is registered, though processName is still
            // drawn from the model.
            AutomataBDD result = new AutomataBDD();
            result.processName = model.GetNewTemporaryVariableName();

            ParallelSetVariable(processes, result);

            ParallelSetInit(processes, result);

            ParallelEncodeTransition(processes, model, result);

            return result;
        }

        private static void ParallelSetVariable(List<AutomataBDD> processes, AutomataBDD result)
        {
            foreach (AutomataBDD bdd in processes)
            {
                result.variableIndex.AddRange(bdd.variableIndex);
            }
        }


        private static void ParallelSetInit(List<AutomataBDD> processes, AutomataBDD result)
        {
            result.initExpression = processes[0].initExpression;
            for (int i = 1; i < processes.Count; i++)
            {
                result.initExpression = new PrimitiveApplication("&&", result.initExpression, processes[i].initExpression);
            }
        }

        
        /// <summary>
        /// Folds the processes left to right: at step i the accumulated relation is combined with
        /// that of process i, and the combination becomes the accumulated relation for step i+1.
        /// </summary>
        private static void ParallelEncodeTransition(List<AutomataBDD> processes, Model model, AutomataBDD result)
        {
            List<CUDDNode> thisTransitionDD = processes[0].transitionBDD;
            for (int i = 1; i < processes.Count; i++)
            {
                CUDD.Ref(thisTransitionDD);
                CUDD.Ref(processes[i].transitionBDD);
                // Joint steps are the conjunction of both relations, so both sides take a
                // transition at once and agree on the shared event variable.
                List<CUDDNode> parallelTrans = CUDD.Function.And(thisTransitionDD, processes[i].transitionBDD);

                CUDD.Ref(parallelTrans);
                List<CUDDNode> parallelTrans1 = new List<CUDDNode>(parallelTrans);
                // sync is the set of event values, with their parameters, that occur in some joint
                // step.
                CUDDNode sync = ParallelGetSyncEvents(parallelTrans, model);
                List<CUDDNode> notSync = new List<CUDDNode>() { CUDD.Function.Not(sync) };
                CUDD.Ref(notSync);
                // Solo steps: each side may move alone only on events outside sync. Example: if
                // both sides can do a and only one can do b, then a appears only in joint steps
                // and b only as a solo step.
                parallelTrans1.AddRange(CUDD.Function.And(thisTransitionDD, notSync));
                parallelTrans1.AddRange(CUDD.Function.And(processes[i].transitionBDD, notSync));

                thisTransitionDD = parallelTrans1;
            }

            // The folded list is passed to AddVariableUnchangedConstraint with every index of the
            // result and then replaces transitionBDD.
            thisTransitionDD = model.AddVariableUnchangedConstraint(thisTransitionDD, result.variableIndex);
            result.transitionBDD = thisTransitionDD;
        }

        /// <summary>
        /// Projects the joint steps onto the event and event-parameter variables: every other row
        /// and column variable is quantified out of each DD, and the projections are ORed together
        /// starting from the constant 0.
        /// </summary>
        private static CUDDNode ParallelGetSyncEvents(List<CUDDNode> synchronizedTransition, Model model)
        {
            CUDDNode butTransition = CUDD.Constant(0);
            //remove all the vars that we are not interested in
            CUDDVars removedVars = new CUDDVars();
            removedVars.AddVars(model.GetAllDDRowVars());
            removedVars.AddVars(model.GetAllDDColVars());

            // Only the column copies of the event and parameter variables are kept, so sync is
            // read from the values each step sets.
            removedVars.RemoveVars(model.getVarDDColVars(Model.EVENT_NAME));
            foreach (string variableName in model.eventParameterVariables)
            {
                removedVars.RemoveVars(model.getVarDDColVars(variableName));
            }

            foreach (CUDDNode transition in synchronizedTransition)
            {
                CUDDNode node = CUDD.Abstract.ThereExists(transition, removedVars);
                butTransition = CUDD.Function.Or(butTransition, node);
            }
            return butTransition;
        }
        //==================================================================================================

        //To model Skip======================================================================
        public static AutomataBDD Skip(Model model)
        {
            // Skip: a single tick step from control 0 to control 1, after which no transition is
            // enabled.
            AutomataBDD result = new AutomataBDD();
            result.processName = model.GetNewTemporaryVariableName();

            SkipSetVariable(model, result);

            SkipSetInit(result);

            SkipEncodeTransition(model, result);

            return result;
        }


        private static void SkipSetVariable(Model model, AutomataBDD result)
        {
            model.AddNewVariable(result.processName, 0, 1);
            result.variableIndex.Add(model.GetNumberOfVariable() - 1);
        }

        
        private static void SkipSetInit(AutomataBDD result)
        {
            result.initExpression = new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(0));
        }

        
        private static void SkipEncodeTransition(Model model, AutomataBDD result)
        {
            List<CUDDNode> thisTransitionDD = SkipGetTransition1(Model.TICK_EVENT_INDEX, model, result);
            result.transitionBDD.AddRange(thisTransitionDD);
        }

        /// <summary>
        /// The tick step sets the event variable and control, and is encoded over the model's
        /// global variable indices.
        /// </summary>
        private static List<CUDDNode> SkipGetTransition1(int eventIndex, Model model, AutomataBDD result)
        {
            Expression guard = new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(0));
            Expression update = new Sequence(new Assignment(Model.EVENT_NAME, new IntConstant(eventIndex)), new Assignment(result.processName, new IntConstant(1)));
            List<CUDDNode> thisTransitionDD = model.EncodeTransition(guard, update, model.GlobalVarIndex);
            return thisTransitionDD;
        }
        //==================================================================================================

        //To model event prefixing
        public static AutomataBDD EventPrefix(Expression updateOfEvent, AutomataBDD P1, Model model)
        {
            // Event prefix: the first step applies updateOfEvent and moves control to 1, starting
            // P1 in its initial state; afterwards P1 runs with control held at 1.
            AutomataBDD result = new AutomataBDD();
            result.processName = model.GetNewTemporaryVariableName();

            EventPrefixSetVariable(P1, model, result);

            EventPrefixSetInit(result);

            EventPrefixEncodeTransition(updateOfEvent, P1, model, result);

            return result;
        }


        private static void EventPrefixSetVariable(AutomataBDD P1, Model model, AutomataBDD result)
        {
            model.AddNewVariable(result.processName, 0, 1);
            result.variableIndex.AddRange(P1.variableIndex);
            result.variableIndex.Add(model.GetNumberOfVariable() - 1);//index of the variable
        }


        /// <summary>
        /// P1's initial condition is not part of this expression; the first transition imposes it
        /// on its next state.
        /// </summary>
        private static void EventPrefixSetInit(AutomataBDD result)
        {
            result.initExpression = new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(0));
        }

        private static void EventPrefixEncodeTransition(Expression updateOfEvent, AutomataBDD P1, Model model, AutomataBDD result)
        {
            List<CUDDNode> thisTransitionDD = EventPrefixGetTransition1(updateOfEvent, P1, model, result);
            result.transitionBDD.AddRange(thisTransitionDD);

            EventPrefixCopyTransition(P1, model, result);
        }

        /// <summary>
        /// Same shape as ChannelOutputGetTransition1, with updateOfEvent in place of the channel
        /// update and no extra guard.
        /// </summary>
        private static List<CUDDNode> EventPrefixGetTransition1(Expression updateOfEvent, AutomataBDD P1, Model model, AutomataBDD result)
        {
            Expression guard = new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(0));
            Expression update = new Sequence(updateOfEvent, new Assignment(result.processName, new IntConstant(1)));

            List<CUDDNode> thisTransitionDD = model.EncodeTransition(guard, update, model.GlobalVarIndex);

            //First encode the initial expression of the sub-process
            List<CUDDNode> alphabetInit = P1.initExpression.TranslateExpressionToBDD(model).GuardDDs;
            //Swap row variables to column variables, so it can be ANDed with the next state of the transition.
            alphabetInit = CUDD.Variable.SwapVariables(alphabetInit, model.GetAllDDRowVars(), model.GetAllDDColVars());
            //Finally, make sure, when we set the transition, the sub-process starts in its initial state
            thisTransitionDD = CUDD.Function.And(thisTransitionDD, alphabetInit);
            
            return thisTransitionDD;
        }

        /// <summary>
        /// With control at 1, P1's transitions and channel lists are lifted under that guard.
        /// </summary>
        private static void EventPrefixCopyTransition(AutomataBDD P1, Model model, AutomataBDD result)
        {
            Expression guard = new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(1));
            Expression update = new Assignment(result.processName, new IntConstant(1));

            List<CUDDNode> thisTransitionDD = model.EncodeTransition(guard, update, new List<int>());
            CUDD.Ref(thisTransitionDD);

            result.transitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.transitionBDD));

            CUDD.Ref(thisTransitionDD);
            result.channelInTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.channelInTransitionBDD));

            result.channelOutTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.channelOutTransitionBDD));
        }

        //To model Interleave
        public static AutomataBDD Interleave(List<AutomataBDD> processes, Model model)
        {
            // Interleaving: each process moves alone, with the other processes' variable indices
            // passed to EncodeTransition; in addition, two processes can step together when one's
            // channel input meets the other's channel output.
            AutomataBDD result = new AutomataBDD();
            result.processName = model.GetNewTemporaryVariableName();

            InterleaveSetVariable(processes, result);

            InterleaveSetInit(processes, result);

            InterleaveEncodeTransition(processes, model, result);

            return result;
        }

        private static void InterleaveSetVariable(List<AutomataBDD> processes, AutomataBDD result)
        {
            foreach (AutomataBDD bdd in processes)
            {
                result.variableIndex.AddRange(bdd.variableIndex);
            }
        }


        private static void InterleaveSetInit(List<AutomataBDD> processes, AutomataBDD result)
        {
            result.initExpression = processes[0].initExpression;
            for (int i = 1; i < processes.Count; i++)
            {
                result.initExpression = new PrimitiveApplication("&&", result.initExpression, processes[i].initExpression);
            }
        }

        private static void InterleaveEncodeTransition(List<AutomataBDD> processes, Model model, AutomataBDD result)
        {
            for(int i = 0; i < processes.Count; i++)
            {
                InterleaveCopyTransition(i, processes, model, result);
            }
            InterleaveGetChannelTransition(processes, model, result);
        }

        /// <summary>
        /// Process i alone uses a true guard and a true update, with var2Encode holding every
        /// result index not owned by process i.
        /// </summary>
        private static void InterleaveCopyTransition(int i, List<AutomataBDD> processes, Model model, AutomataBDD result)
        {
            Expression guard = new BoolConstant(true);
            Expression update = new BoolConstant(true);
            List<int> var2Encode = new List<int>(result.variableIndex);
            foreach (int index in processes[i].variableIndex)
            {
                var2Encode.Remove(index);
            }
            List<CUDDNode> thisTransitionDD = model.EncodeTransition(guard, update, var2Encode);
            CUDD.Ref(thisTransitionDD);

            result.transitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, processes[i].transitionBDD));

            CUDD.Ref(thisTransitionDD);
            // Process i's channel lists are referenced before being conjoined, because
            // InterleaveGetChannelTransition reads them again afterwards.
            CUDD.Ref(processes[i].channelInTransitionBDD);
            result.channelInTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, processes[i].channelInTransitionBDD));

            CUDD.Ref(processes[i].channelOutTransitionBDD);
            result.channelOutTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, processes[i].channelOutTransitionBDD));
        }

        /// <summary>
        /// Pairs every two distinct processes once, in both directions: j's input with k's output
        /// and j's output with k's input. Example: three processes give the pairs (0,1), (0,2) and
        /// (1,2), six conjunctions in all.
        /// </summary>
        private static void InterleaveGetChannelTransition(List<AutomataBDD> processes, Model model, AutomataBDD result)
        {
            List<CUDDNode> allInterleaveChannel = new List<CUDDNode>();
            for (int j = 0; j < processes.Count; j++)
            {
                for (int k = j + 1; k < processes.Count; k++)
                {
                    CUDD.Ref(processes[j].channelInTransitionBDD);
                    CUDD.Ref(processes[k].channelOutTransitionBDD);
                    allInterleaveChannel.AddRange(CUDD.Function.And(processes[j].channelInTransitionBDD, processes[k].channelOutTransitionBDD));
                    CUDD.Ref(processes[j].channelOutTransitionBDD);
                    CUDD.Ref(processes[k].channelInTransitionBDD);
                    allInterleaveChannel.AddRange(CUDD.Function.And(processes[j].channelOutTransitionBDD, processes[k].channelInTransitionBDD));
                }
            }

            // The children's channel lists are released once all pairs are built.
            foreach (AutomataBDD bdd in processes)
            {
                CUDD.Deref(bdd.channelInTransitionBDD);
                CUDD.Deref(bdd.channelOutTransitionBDD);
            }

            // The handshake steps get the unchanged constraint for all result variables before
            // they join the solo transitions.
            allInterleaveChannel = model.AddVariableUnchangedConstraint(allInterleaveChannel, result.variableIndex);
            result.transitionBDD.AddRange(allInterleaveChannel);
            
        }

        /// <summary>
        /// Channel input prefix: the first step reads a message from the buffer, matches the
        /// constant fields, assigns the others to variables, lowers count and raises the channel
        /// event; control then moves to 1 and P1 runs.
        /// </summary>
        public static AutomataBDD ChannelInputPrefixing(string channelName, int channelEventIndex, Expression guard, List<Expression> exps, AutomataBDD P1, Model model, int bufferSize, int maximumMessageSize)
        {
            AutomataBDD result = new AutomataBDD();
            result.processName = model.GetNewTemporaryVariableName();

            ChannelInputSetVariable(P1, model, result);

            ChannelInputSetInit(result);

            ChannelInputEncodeTransition(channelName, channelEventIndex, guard, exps, P1, model, result, bufferSize, maximumMessageSize);

            return result;
        }


        private static void ChannelInputSetVariable(AutomataBDD P1, Model model, AutomataBDD result)
        {
            model.AddNewVariable(result.processName, 0, 1);
            result.variableIndex.AddRange(P1.variableIndex);
            result.variableIndex.Add(model.GetNumberOfVariable() - 1);//index of the variable
        }


        private static void ChannelInputSetInit(AutomataBDD result)
        {
            result.initExpression = new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(0));
        }

        private static void ChannelInputEncodeTransition(string channelName, int channelEventIndex, Expression guard, List<Expression> exps, AutomataBDD P1, Model model, AutomataBDD result, int bufferSize, int maximumMessageSize)
        {
            string channelTopVariable = Model.GetTopVariableChannel(channelName);
            string channelCountVariable = Model.GetCountVariableChannel(channelName);
            string channelArrayOfSizeElement = Model.GetArrayOfSizeElementChannel(channelName);

            Expression totalGuard;

            // A receive needs at least one buffered message.
            Expression guard1 = new PrimitiveApplication(">", new Variable(channelCountVariable), new IntConstant(0));

            Expression tmp = new PrimitiveApplication("-", new Variable(channelTopVariable), new Variable(channelCountVariable));
            // readingIndex is top - count passed through non_negative_mode with bufferSize; a read
            // never moves top.
            Expression readingIndex = new PrimitiveApplication("non_negative_mode", tmp, new IntConstant(bufferSize));
            
            // The stored arity of that slot must equal the number of expected fields.
            Expression guard2 = new PrimitiveApplication("==", new PrimitiveApplication(".", new Variable(channelArrayOfSizeElement), readingIndex), new IntConstant(exps.Count));

            totalGuard = new PrimitiveApplication("&&", guard1, guard2);

            // The caller's guard is conjoined after the buffer checks.
            totalGuard = new PrimitiveApplication("&&", totalGuard, guard);

            Expression action = new BoolConstant(true);
            for (int i = 0; i < exps.Count; i++)
            {
                // A constant field becomes a guard, so a message with a different value in that
                // field cannot be received; any other field is assigned to the variable named by
                // its ExpressionID. Example: maximumMessageSize 2 and readingIndex 1 read cells 2
                // and 3.
                if (exps[i] is IntConstant)
                {
                    totalGuard = new PrimitiveApplication("&&", totalGuard, new PrimitiveApplication("==", new PrimitiveApplication(".", new Variable(channelName), new PrimitiveApplication("+", new PrimitiveApplication("*", readingIndex, new IntConstant(maximumMessageSize)), new IntConstant(i))), exps[i]));
                }
                else
                {
                    action = new Sequence(action, new Assignment(exps[i].ExpressionID, new PrimitiveApplication(".", new Variable(channelName), new PrimitiveApplication("+", new PrimitiveApplication("*", readingIndex, new IntConstant(maximumMessageSize)), new IntConstant(i)))));
                }
            }

            // Only count is decreased; the slot contents are left in place.
            action = new Sequence(action, new Assignment(channelCountVariable, new PrimitiveApplication("-", new Variable(channelCountVariable), new IntConstant(1))));


            List<CUDDNode> thisTransitionDD = ChannelInputGetTransition1(totalGuard, channelEventIndex, action, P1, model, result);
            result.transitionBDD.AddRange(thisTransitionDD);


            ChannelInputCopyTransition(P1, model, result);
        }

        /// <summary>
        /// Encodes the receive step the same way ChannelOutputGetTransition1 encodes a send, using
        /// the combined guard and the read update.
        /// </summary>
        private static List<CUDDNode> ChannelInputGetTransition1(Expression guardOfChannel, int eventIndex, Expression updateOfChannel, AutomataBDD P1, Model model, AutomataBDD result)
        {
            Expression g1 = new PrimitiveApplication("&&", new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(0)), guardOfChannel);
            Expression u1 = new Sequence(new Sequence(new Assignment(Model.EVENT_NAME, new IntConstant(eventIndex)), updateOfChannel), new Assignment(result.processName, new IntConstant(1)));

            List<CUDDNode> thisTransitionDD1 = model.EncodeTransition(g1, u1, model.GlobalVarIndex);

            //First encode the initial expression of the sub-process
            List<CUDDNode> alphabetInit = P1.initExpression.TranslateExpressionToBDD(model).GuardDDs;
            //Swap row variables to column variables, so it can be ANDed with the next state of the transition.
            alphabetInit = CUDD.Variable.SwapVariables(alphabetInit, model.GetAllDDRowVars(), model.GetAllDDColVars());
            //Finally, make sure, when we set the transition, the sub-process starts in its initial state
            thisTransitionDD1 = CUDD.Function.And(thisTransitionDD1, alphabetInit);
            
            return thisTransitionDD1;
        }

        /// <summary>
        /// After the receive, control stays at 1 and P1's transitions and channel lists are lifted
        /// under that guard.
        /// </summary>
        private static void ChannelInputCopyTransition(AutomataBDD P1, Model model, AutomataBDD result)
        {
            Expression g2 = new PrimitiveApplication("==", new Variable(result.processName), new IntConstant(1));
            Expression u2 = new Assignment(result.processName, new IntConstant(1));

            List<CUDDNode> thisTransitionDD = model.EncodeTransition(g2, u2, new List<int>());
            CUDD.Ref(thisTransitionDD);

            result.transitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.transitionBDD));

            CUDD.Ref(thisTransitionDD);
            result.channelInTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.channelInTransitionBDD));

            result.channelOutTransitionBDD.AddRange(CUDD.Function.And(thisTransitionDD, P1.channelOutTransitionBDD));
        }
    }
}
