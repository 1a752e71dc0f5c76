/*
 * Describes one property to check against a process definition: freedom from deadlock,
 * reachability of a labelled state, an LTL formula, or trace, failure or failure-divergence
 * equivalence or refinement against a second process. Each constructor fills only the fields its
 * kind needs and sets the rest to null. The Buchi automaton and the reachability condition are
 * attached afterwards through the two Assign methods. ToString renders the assertion in a textual
 * notation, with one operator per kind.
 */
using System;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.LTL;
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    public struct Assertion
    {
        /// <summary>
        /// The process the assertion is about; ToString prints it on the left of every operator.
        /// </summary>
        public DefinitionRef Process;
        /// <summary>
        /// Set only by the constructor that takes a target; ToString prints it on the right of the
        /// equivalence and refinement operators.
        /// </summary>
        public DefinitionRef TargetProcess; //for refinement checking

        //Assertion Type
        public AssertionCheckingType AssertionType;

        //A Buchi Automata
        public BuchiAutomata BA;

        //LTL string: if it has been translated to a buchi automata, this should be set to one
        public string LTLString;

        //Condition for reachability checking, if it is set to true
        public Expression ReachableStateCondition;
        /// <summary>
        /// Name of the state to reach; the string constructor stores its text here for every type
        /// other than LTL.
        /// </summary>
        public string ReachableStateLabel;

        public Assertion(DefinitionRef process, AssertionCheckingType type)
        {
            Process = process;
            AssertionType = type;
            BA = null;
            LTLString = null;
            ReachableStateCondition = null;
            ReachableStateLabel = null;
            TargetProcess = null;
        }

        /// <summary>
        /// The type argument only separates LTL from everything else: any other value gives a
        /// reachability assertion, and the string becomes the state label rather than a formula.
        /// </summary>
        public Assertion(DefinitionRef process, string ltl, AssertionCheckingType type)
        {
            if (type == AssertionCheckingType.LTL)
            {
                Process = process;
                AssertionType = AssertionCheckingType.LTL;
                LTLString = ltl;
                BA = null;
                ReachableStateCondition = null;
                ReachableStateLabel = null;
                TargetProcess = null;
            }
            else //reachability/
            {
                Process = process;
                AssertionType = AssertionCheckingType.Reachbility;
                BA = null;
                LTLString = null;
                ReachableStateLabel = ltl;
                TargetProcess = null;
                ReachableStateCondition = null;
            }
        }

        public Assertion(DefinitionRef process, AssertionCheckingType type, DefinitionRef target)
        {
            Process = process;
            AssertionType = type;
            BA = null;
            LTLString = null;
            ReachableStateCondition = null;
            ReachableStateLabel = null;
            TargetProcess = target;
        }

        /// <summary>
        /// The constructors always leave BA null, so the automaton built from LTLString arrives
        /// only through this call.
        /// </summary>
        public void AssignBA(BuchiAutomata ba)
        {
            BA = ba;
        }

        /// <summary>
        /// No constructor sets the condition; a reachability assertion gets it only here.
        /// </summary>
        public void AssignReachCondition(Expression condition)
        {
            ReachableStateCondition = condition;
        }

        public override string ToString()
        {
            switch (AssertionType)
            {
                case AssertionCheckingType.Deadlock:
                    return Process.ToString() + " deadlockfree";
                case AssertionCheckingType.Reachbility:
                    return Process.ToString() + " reachable " + ReachableStateLabel;
                case AssertionCheckingType.LTL:
                    // Every occurrence of EVENT_PREFIX is removed from the formula text before it
                    // is printed.
                    return Process.ToString() + " |= " + LTLString.Replace(Ultility.Ultility.EVENT_PREFIX, "");
                case AssertionCheckingType.TraceEquivalence:
                    return Process.ToString() + " =T= " + TargetProcess.ToString();
                case AssertionCheckingType.FailureEquivalence:
                    return Process.ToString() + " =F= " + TargetProcess.ToString();
                case AssertionCheckingType.FailureDivergenceEquivalence:
                    return Process.ToString() + " =FD= " + TargetProcess.ToString();
                case AssertionCheckingType.TraceRefinement:
                    return Process.ToString() + " [T= " + TargetProcess.ToString();
                case AssertionCheckingType.FailureRefinement:
                    return Process.ToString() + " [F= " + TargetProcess.ToString();
                case AssertionCheckingType.FailureDivergenceRefinement:
                    return Process.ToString() + " [FD= " + TargetProcess.ToString();
            }
            // Reached only for values outside the nine named kinds, because each named kind has
            // its own case above.
            return "";
        }
    }

    public enum AssertionCheckingType
    {
        Deadlock,
        Reachbility,
        LTL,
        TraceEquivalence,
        FailureEquivalence,
        FailureDivergenceEquivalence,
        TraceRefinement,
        FailureRefinement,
        FailureDivergenceRefinement
    }
}
