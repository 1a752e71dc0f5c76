/*
 * Checks that an implementation refines a specification by searching over pairs of an
 * implementation configuration and the specification state reached by the same visible events.
 * RunVerification and the DFS/BFS entry points wrap the specification automaton in a SpecSide and
 * pass it to CheckInclusion, together with the search order and whether to check failures and
 * divergence. The SpecSide is either a DeterministicSpec over a determinised automaton or an
 * AntichainSpec over sets of states of the original automaton. CheckInclusion walks the pairs from
 * InitialStep and stops at the first violation. Fail then rebuilds the implementation trace from
 * parent links and sets the result fields. CheckBothWays reruns a check with the two sides
 * exchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.Common.Classes.Assertion
{
    /// <summary>
    /// Trace refinement: every trace of the implementation (InitialStep) is a trace of the
    /// specification (InitSpecStep). The implementation is explored on the fly (depth first, or
    /// breadth first for a shortest counterexample), paired with the state of the normalised
    /// specification reached by the same trace; an implementation event the specification can not
    /// do there is a counterexample. The failures (F) and failures/divergence (FD) models extend
    /// the check at each pair.
    /// </summary>
    public class AssertionRefinement : AssertionBase
    {
        public ProcessBase Spec;
        /// <summary>
        /// Initial configuration of the specification; RunVerification builds the specification
        /// automaton from it, so it must be set before a run.
        /// </summary>
        public ConfigurationBase InitSpecStep;

        /// <summary>
        /// Reason for the last violation; CheckInclusion clears it at the start, and only INVALID
        /// results print it.
        /// </summary>
        protected string CounterExampleMessage;

        public AssertionRefinement()
        {
            AssertionType = AssertionType.TraceRefinement;
        }

        public AssertionRefinement(ProcessBase processDef, ProcessBase target) : this()
        {
            ProcessDef = processDef;
            Spec = target;
        }

        public override string SpecProcess
        {
            // Null when no specification process was given.
            get { return Spec == null ? null : Spec.ToString(); }
        }

        public override string ToString()
        {
            return StartingProcess + " refines " + SpecProcess;
        }

        public override List<string> GetRelevantVariables()
        {
            List<string> vars = base.GetRelevantVariables();
            if (Spec != null)
            {
                vars.AddList(Spec.GetGlobalVariables());
            }
            return vars;
        }

        public override List<string> GetRelevantChannels()
        {
            List<string> channels = base.GetRelevantChannels();
            if (Spec != null)
            {
                channels.AddList(Spec.GetChannels());
            }
            return channels;
        }

        public static Automata BuildAutomata(ConfigurationBase init)
        {
            return Automata.Build(init);
        }

        /// <summary>
        /// Passes false as the second argument to DeterministicAutomata.Build, whereas the failures
        /// and failures/divergence checks pass true.
        /// </summary>
        public static DeterministicAutomata BuildDeterministicAutomata(ConfigurationBase init)
        {
            return DeterministicAutomata.Build(Automata.Build(init), false);
        }

        public override void RunVerification()
        {
            // Plain trace refinement, so CheckInclusion runs with both the refusal check and the
            // divergence check turned off.
            DeterministicAutomata spec = BuildDeterministicAutomata(InitSpecStep);
            if (UseBreadthFirst())
            {
                TraceInclusionCheckBFS(spec);
            }
            else
            {
                TraceInclusionCheckDFS(spec);
            }
        }

        public void TraceInclusionCheckDFS(DeterministicAutomata spec)
        {
            CheckInclusion(new DeterministicSpec(spec), false, false, false);
        }

        public void TraceInclusionCheckBFS(DeterministicAutomata spec)
        {
            CheckInclusion(new DeterministicSpec(spec), true, false, false);
        }

        /// <summary>
        /// Trace inclusion against the specification automaton determinised on the fly; a pair
        /// whose specification set includes that of a pair already seen with the same
        /// implementation state is not explored again (antichain).
        /// </summary>
        public void TraceInclusionCheckDFSAntiChain(Automata spec)
        {
            CheckInclusion(new AntichainSpec(spec), false, false, false);
        }

        public void TraceInclusionCheckBFSAntiChain(Automata spec)
        {
            CheckInclusion(new AntichainSpec(spec), true, false, false);
        }

        /// <summary>
        /// Equivalence as refinement in both directions: runs check, and only when it holds, runs it
        /// again with the implementation and specification (and their initial states) swapped, and
        /// swaps them back afterwards.
        /// </summary>
        protected void CheckBothWays(Action check)
        {
            // If the first direction fails, the second is skipped and the first counterexample
            // stands; otherwise the second run's result replaces the first.
            check();
            if (VerificationResult == VerificationResultType.VALID)
            {
                SwapSides();
                // The finally block puts the sides back even if the second check throws, so the
                // object is left as the caller set it up.
                try
                {
                    check();
                }
                finally
                {
                    SwapSides();
                }
            }
        }

        /// <summary>
        /// Exchanges the definitions and the initial configurations together; calling it twice
        /// restores the original assignment.
        /// </summary>
        private void SwapSides()
        {
            ProcessBase process = ProcessDef;
            ProcessDef = Spec;
            Spec = process;
            ConfigurationBase step = InitialStep;
            InitialStep = InitSpecStep;
            InitSpecStep = step;
        }

        public override void GetCounterxampleString(StringBuilder sb)
        {
            base.GetCounterxampleString(sb);
            // The message describes only a failure that CheckInclusion found, so it is left out
            // for any other result.
            if (CounterExampleMessage != null && VerificationResult == VerificationResultType.INVALID)
            {
                sb.AppendLine(CounterExampleMessage);
            }
        }

        /// <summary>
        /// The specification side of the product search.
        /// </summary>
        protected abstract class SpecSide
        {
            /// <summary>
            /// Specification states are opaque objects: an int index for DeterministicSpec and a
            /// SortedSet of automaton states for AntichainSpec.
            /// </summary>
            public abstract object Initial { get; }
            /// <summary>
            /// Must return the same string for equal states, because CheckInclusion joins it with
            /// the implementation ID to detect pairs it has already seen.
            /// </summary>
            public abstract string Key(object state);

            /// <summary>
            /// The state after the visible event, or null when the specification can not do it.
            /// </summary>
            public abstract object Next(object state, string evt);

            /// <summary>
            /// By default every refusal is allowed, so a side that does not override this never
            /// fails the failures check.
            /// </summary>
            public virtual bool RefusalAllowed(object state, HashSet<string> implementationEnabled)
            {
                return true;
            }

            /// <summary>
            /// By default no specification state is divergent, so the divergence shortcut in
            /// CheckInclusion never applies.
            /// </summary>
            public virtual bool Divergent(object state)
            {
                return false;
            }

            /// <summary>
            /// Whether a pair with the specification state seen makes a pair with state redundant.
            /// </summary>
            public virtual bool Covers(object seen, object state)
            {
                // By default nothing covers anything, so every new pair is explored.
                return false;
            }
        }

        protected sealed class DeterministicSpec : SpecSide
        {
            private readonly DeterministicAutomata dfa;

            public DeterministicSpec(DeterministicAutomata dfa)
            {
                this.dfa = dfa;
            }

            public override object Initial
            {
                // Uses the static start index of DeterministicAutomata rather than a value read
                // from dfa.
                get { return DeterministicAutomata.InitialState; }
            }

            public override string Key(object state)
            {
                return state.ToString();
            }

            public override object Next(object state, string evt)
            {
                // A negative index from the automaton means there is no transition on evt; it is
                // turned into null, as SpecSide expects.
                int next = dfa.Next((int)state, evt);
                return next < 0 ? null : (object)next;
            }

            public override bool RefusalAllowed(object state, HashSet<string> implementationEnabled)
            {
                return dfa.IsRefusalAllowed((int)state, implementationEnabled);
            }

            public override bool Divergent(object state)
            {
                return dfa.Divergent[(int)state];
            }
        }

        protected sealed class AntichainSpec : SpecSide
        {
            private readonly Automata automata;

            public AntichainSpec(Automata automata)
            {
                this.automata = automata;
            }

            public override object Initial
            {
                // Starts from the initial state together with every state reachable from it by tau
                // steps.
                get { return automata.TauClosure(new int[] { Automata.InitialState }); }
            }

            public override string Key(object state)
            {
                return DeterministicAutomata.Key((SortedSet<int>)state);
            }

            public override object Next(object state, string evt)
            {
                SortedSet<int> next = automata.Next((SortedSet<int>)state, evt);
                // An empty set means no specification state can do evt, so it is reported as null.
                return next.Count == 0 ? null : next;
            }

            public override bool Covers(object seen, object state)
            {
                // A pair whose set contains a set already seen for the same implementation state
                // is skipped. For example, with {1} already seen, {1, 3} is covered, since it can
                // match whatever {1} can.
                return ((SortedSet<int>)seen).IsSubsetOf((SortedSet<int>)state);
            }
        }

        private sealed class Pair
        {
            public ConfigurationBase Implementation;
            public object SpecState;
            /// <summary>
            /// Link to the pair this one was expanded from; it is null for the initial pair, which
            /// ends the walk in Fail.
            /// </summary>
            public Pair Parent;
        }

        /// <summary>
        /// The product search. With failures, a stable implementation state (no tau step) must
        /// refuse no more than the specification state allows; with divergence, a divergent
        /// implementation state needs a divergent specification state, and after a divergent
        /// specification state anything is allowed.
        /// </summary>
        protected void CheckInclusion(SpecSide spec, bool breadthFirst, bool failures, bool divergence)
        {
            // The result starts as VALID and is lowered only by Fail or a cancel, so running out
            // of pairs means refinement holds.
            VerificationResult = VerificationResultType.VALID;
            CounterExampleTrace = new List<ConfigurationBase>();
            CounterExampleMessage = null;

            HashSet<string> visited = new HashSet<string>();
            Dictionary<string, List<object>> antichain = new Dictionary<string, List<object>>();
            Dictionary<string, bool> divergentCache = new Dictionary<string, bool>();
            LinkedList<Pair> working = new LinkedList<Pair>();

            Pair init = new Pair { Implementation = InitialStep, SpecState = spec.Initial };
            // Visited keys join the implementation ID and the specification key; an implementation
            // ID of 12 paired with DFA state 3 gives "12#3". The initial pair is marked before the
            // loop so it is never queued twice.
            visited.Add(InitialStep.GetID() + "#" + spec.Key(init.SpecState));
            working.AddLast(init);

            while (working.Count > 0)
            {
                if (CancelRequested)
                {
                    VerificationResult = VerificationResultType.UNKNOWN;
                    NoOfStates = visited.Count;
                    return;
                }

                Pair current;
                // Both orders append new pairs at the back. Taking from the front makes the list a
                // queue (breadth first), and taking from the back makes it a stack (depth first).
                if (breadthFirst)
                {
                    current = working.First.Value;
                    working.RemoveFirst();
                }
                else
                {
                    current = working.Last.Value;
                    working.RemoveLast();
                }

                // After a divergent specification state anything is allowed, so the pair is
                // neither checked nor expanded.
                if (divergence && spec.Divergent(current.SpecState))
                {
                    continue;
                }

                List<ConfigurationBase> nexts = new List<ConfigurationBase>(current.Implementation.MakeOneMove());
                // Transitions are counted each time a pair is expanded, so an implementation state
                // paired with several specification states is counted each time.
                Transitions += nexts.Count;

                // divergentCache lives for the whole run and is shared with IsDivergent.
                if (divergence && IsDivergent(current.Implementation, divergentCache))
                {
                    Fail(current, null, "The implementation diverges after this trace, the specification does not.");
                    NoOfStates = visited.Count;
                    return;
                }

                if (failures)
                {
                    // A state with any tau successor is unstable, so its refusals are not checked.
                    // The loop stops at the first tau, which leaves enabled incomplete, but it is
                    // not used then. A deadlocked state has no successors, so enabled stays empty
                    // and the specification must allow refusing everything.
                    bool stable = true;
                    HashSet<string> enabled = new HashSet<string>();
                    foreach (ConfigurationBase next in nexts)
                    {
                        if (Automata.IsTau(next.Event))
                        {
                            stable = false;
                            break;
                        }
                        enabled.Add(next.Event);
                    }
                    if (stable && !spec.RefusalAllowed(current.SpecState, enabled))
                    {
                        Fail(current, null, "After this trace the implementation refuses every event except {" + string.Join(", ", enabled) + "}, which the specification can not refuse.");
                        NoOfStates = visited.Count;
                        return;
                    }
                }

                foreach (ConfigurationBase next in nexts)
                {
                    // A tau step leaves the specification where it is; only visible events move
                    // it.
                    object specNext = Automata.IsTau(next.Event) ? current.SpecState : spec.Next(current.SpecState, next.Event);
                    if (specNext == null)
                    {
                        Fail(current, next, "The specification can not perform " + next.GetDisplayEvent() + " after this trace.");
                        NoOfStates = visited.Count;
                        return;
                    }

                    string implID = next.GetID();
                    // HashSet.Add returns false for a pair already seen, which ends this branch.
                    if (!visited.Add(implID + "#" + spec.Key(specNext)))
                    {
                        continue;
                    }

                    // For each implementation state, the specification states already queued with
                    // it. With DeterministicSpec, Covers is always false, so these lists only
                    // grow.
                    List<object> seen;
                    if (!antichain.TryGetValue(implID, out seen))
                    {
                        seen = new List<object>();
                        antichain.Add(implID, seen);
                    }
                    bool covered = false;
                    foreach (object s in seen)
                    {
                        if (spec.Covers(s, specNext))
                        {
                            covered = true;
                            break;
                        }
                    }
                    // A pair skipped here has already been added to visited, so it still counts
                    // toward NoOfStates.
                    if (covered)
                    {
                        continue;
                    }
                    seen.Add(specNext);

                    working.AddLast(new Pair { Implementation = next, SpecState = specNext, Parent = current });
                }
            }

            // NoOfStates counts distinct pairs, not implementation states alone.
            NoOfStates = visited.Count;
        }

        private void Fail(Pair last, ConfigurationBase step, string message)
        {
            // The failing step, if there is one, goes in first and the parent walk follows, so the
            // list is built backwards. For pairs A then B and failing step C it holds C, B, A, and
            // Reverse turns it into A, B, C.
            List<ConfigurationBase> trace = new List<ConfigurationBase>();
            if (step != null)
            {
                // Only a visible event the specification cannot do has a step; refusal and
                // divergence failures end at the current state.
                trace.Add(step);
            }
            for (Pair p = last; p != null; p = p.Parent)
            {
                trace.Add(p.Implementation);
            }
            trace.Reverse();
            CounterExampleTrace = trace;
            CounterExampleMessage = message;
            VerificationResult = VerificationResultType.INVALID;
        }

        /// <summary>
        /// Whether the configuration can do tau steps forever.
        /// </summary>
        protected static bool IsDivergent(ConfigurationBase config, Dictionary<string, bool> cache)
        {
            bool known;
            string id = config.GetID();
            // A cached answer skips the tau loop search.
            if (cache.TryGetValue(id, out known))
            {
                return known;
            }
            // Counts as divergent when AssertionDivergence.FindTauLoop returns a non-negative
            // value; the search starts with an empty path and is given the same cache.
            return AssertionDivergence.FindTauLoop(config, new List<ConfigurationBase>(), cache) >= 0;
        }
    }
}
