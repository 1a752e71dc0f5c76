/*
 * Exercises OBLAVIK.Common's evaluator, valuations and assertion checkers directly, with no
 * parser, on small processes given as edge lists. P turns strings such as "0 a 1" into a
 * GraphProcess rooted at node 0, and GraphProcess supplies successors through MoveOneStep. Init
 * wraps a process in a configuration whose event is init and whose environment holds x = 0.
 * Counterexamples are compared as the space-joined event names that Trace builds, which is why
 * expected traces start with init. Refinement and equivalence checks take a second, specification
 * process, either through InitSpecStep or through TinySpecification.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.BA;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;
using Xunit;
using Record = OBLAVIK.Common.Classes.Expressions.ExpressionClass.Record;

namespace OBLAVIK.Tests
{
    public class CommonCoreTests
    {
        /// <summary>
        /// One outgoing transition: its event label, its target node and an optional expression run
        /// against the environment when the step is taken. P fills Update only when a fourth number
        /// is given.
        /// </summary>
        private sealed class Edge
        {
            public string Event;
            public int To;
            public Expression Update;
        }

        /// <summary>
        /// A process given as a finite graph ("0 a 1" etc.); its state is the node. A step may
        /// assign the variable x (for reachability).
        /// </summary>
        private sealed class GraphProcess : ProcessBase
        {
            /// <summary>
            /// The edge table is shared by every GraphProcess created from the same P call, and
            /// processes differ only in their node. A step therefore creates a new GraphProcess at
            /// the target node instead of changing this one.
            /// </summary>
            private readonly Dictionary<int, List<Edge>> graph;
            private readonly string name;
            private readonly int node;

            public GraphProcess(Dictionary<int, List<Edge>> graph, string name, int node)
            {
                this.graph = graph;
                this.name = name;
                this.node = node;
                // The ID joins the name and the node, so name P at node 1 gives P1.
                ProcessID = name + node;
            }

            /// <summary>
            /// A null evt asks for every successor; otherwise only edges with exactly that label
            /// count. A node with no entry in the table yields an empty list, which is how the
            /// tests build a stuck state, such as node 2 in "0 c 2".
            /// </summary>
            public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
            {
                List<Configuration> steps = new List<Configuration>();
                List<Edge> edges;
                if (!graph.TryGetValue(node, out edges))
                {
                    return steps;
                }
                foreach (Edge edge in edges)
                {
                    if (evt != null && evt != edge.Event)
                    {
                        continue;
                    }
                    // Without an update, the successor shares the current environment object. With
                    // an update, the variables are cloned first, because Evaluate assigns in place
                    // (as the evaluation test shows with env). Assigning into the shared object
                    // would change the source state and every sibling successor.
                    Valuation env = eStep.GlobalEnv;
                    if (edge.Update != null)
                    {
                        env = env.GetVariableClone();
                        EvaluatorDenotational.Evaluate(edge.Update, env);
                    }
                    steps.Add(new Configuration(new GraphProcess(graph, name, edge.To), edge.Event, null, env));
                }
                return steps;
            }
        }

        /// <summary>
        /// Edges with this label are expected to act as hidden steps: the refinement, divergence
        /// and equivalence cases pass only if a τ edge adds nothing to the visible trace.
        /// </summary>
        private const string Tau = "τ";

        /// <summary>
        /// Builds a graph process from "from evt to" triples, e.g. "0 a 1".
        /// </summary>
        private static ProcessBase P(string name, params string[] edges)
        {
            // Each string is split on single spaces into from, event, to and an optional value for
            // x. For example, "0 a 1 1" means node 0 goes by a to node 1 and sets x to 1. Edges
            // from the same node accumulate in order, and the process always starts at node 0.
            var graph = new Dictionary<int, List<Edge>>();
            foreach (string edge in edges)
            {
                string[] parts = edge.Split(' ');
                int from = int.Parse(parts[0]);
                if (!graph.ContainsKey(from))
                {
                    graph[from] = new List<Edge>();
                }
                Expression update = parts.Length > 3 ? new Assignment("x", new IntConstant(int.Parse(parts[3]))) : null;
                graph[from].Add(new Edge { Event = parts[1], To = int.Parse(parts[2]), Update = update });
            }
            return new GraphProcess(graph, name, 0);
        }

        private static Valuation Env()
        {
            Valuation env = new Valuation();
            env.ExtendDestructive("x", new IntConstant(0));
            return env;
        }

        private static Configuration Init(ProcessBase p)
        {
            return new Configuration(p, "init", null, Env());
        }

        private static string Trace(AssertionBase a)
        {
            return string.Join(" ", a.CounterExampleTrace.Select(c => c.Event));
        }

        [Fact]
        public void Evaluation_Operators_Arrays_And_Errors()
        {
            Valuation env = Env();
            // Record(3) is evaluated without an environment into a three-element array of zeros,
            // [0,0,0], which is then bound to a.
            env.ExtendDestructive("a", (ExpressionValue)EvaluatorDenotational.Evaluate(new Record(3), null));

            // (x + 2) * 3 mod 4 == 2, and !(x > 1) && true
            Expression arith = new PrimitiveApplication("==", new PrimitiveApplication("mod", new PrimitiveApplication("*", new PrimitiveApplication("+", new Variable("x"), new IntConstant(2)), new IntConstant(3)), new IntConstant(4)), new IntConstant(2));
            // With x = 0, (0 + 2) * 3 = 6 and 6 mod 4 = 2, so the comparison is true. The logic
            // case, !(0 > 1) && true, is also true, and ~ is unary minus.
            Assert.True(((BoolConstant)EvaluatorDenotational.Evaluate(arith, env)).Value);
            Expression logic = new PrimitiveApplication("&&", new PrimitiveApplication("!", new PrimitiveApplication(">", new Variable("x"), new IntConstant(1))), new BoolConstant(true));
            Assert.True(((BoolConstant)EvaluatorDenotational.Evaluate(logic, env)).Value);
            Assert.Equal(-5, ((IntConstant)EvaluatorDenotational.Evaluate(new PrimitiveApplication("~", new IntConstant(5)), env)).Value);

            // a[1] = 7; x = a[1] + 1
            Expression program = new Sequence(new PropertyAssignment(new Variable("a"), new IntConstant(1), new IntConstant(7)),
                new Assignment("x", new PrimitiveApplication("+", new PrimitiveApplication(".", new Variable("a"), new IntConstant(1)), new IntConstant(1))));
            EvaluatorDenotational.Evaluate(program, env);
            // PropertyAssignment wrote index 1 of a and the . operator reads an element, so x
            // becomes a[1] + 1 = 8.
            Assert.Equal("[0,7,0]", env.Variables["a"].ExpressionID);
            Assert.Equal(8, ((IntConstant)env.Variables["x"]).Value);

            // while (x < 10) x = x + 1; if (x == 10) x = 0 else x = 1
            EvaluatorDenotational.Evaluate(new Sequence(
                new While(new PrimitiveApplication("<", new Variable("x"), new IntConstant(10)), new Assignment("x", new PrimitiveApplication("+", new Variable("x"), new IntConstant(1)))),
                new If(new PrimitiveApplication("==", new Variable("x"), new IntConstant(10)), new Assignment("x", new IntConstant(0)), new Assignment("x", new IntConstant(1)))), env);
            // The loop counts x from 8 up to 10, so the If takes its then branch and resets x to
            // 0.
            Assert.Equal(0, ((IntConstant)env.Variables["x"]).Value);

            // Valid indexes of a are 0 to 2. Because x is now 0, the division raises the library's
            // own ArithmeticException, while an unbound name and adding a bool to an int both
            // raise EvaluatingException.
            Assert.Throws<IndexOutOfBoundsException>(() => EvaluatorDenotational.Evaluate(new PrimitiveApplication(".", new Variable("a"), new IntConstant(3)), env));
            Assert.Throws<OBLAVIK.Common.Classes.Expressions.ExpressionClass.ArithmeticException>(() => EvaluatorDenotational.Evaluate(new PrimitiveApplication("/", new IntConstant(1), new Variable("x")), env));
            Assert.Throws<EvaluatingException>(() => EvaluatorDenotational.Evaluate(new Variable("y"), env));
            Assert.Throws<EvaluatingException>(() => EvaluatorDenotational.Evaluate(new PrimitiveApplication("+", new BoolConstant(true), new IntConstant(1)), env));
        }

        [Fact]
        public void Valuation_And_ChannelQueue_Clones_Are_Independent()
        {
            Valuation env = Env();
            env.ExtendDestructive("a", new RecordValue(new ExpressionValue[] { new IntConstant(1), new IntConstant(2) }));
            env.Channels = new Dictionary<string, ChannelQueue> { { "c", new ChannelQueue(2) } };

            // Assigning x, overwriting a[0] and enqueuing on c all happen in the copy. The
            // original must keep x = 0, a = [1,2] and an empty queue, and the two IDs then differ.
            Valuation copy = env.GetClone();
            EvaluatorDenotational.Evaluate(new Sequence(new Assignment("x", new IntConstant(5)), new PropertyAssignment(new Variable("a"), new IntConstant(0), new IntConstant(9))), copy);
            copy.Channels["c"].Enqueue(new ExpressionValue[] { new IntConstant(3) });

            Assert.Equal("0", env.Variables["x"].ExpressionID);
            Assert.Equal("[1,2]", env.Variables["a"].ExpressionID);
            Assert.Equal(0, env.Channels["c"].Count);
            Assert.Equal(1, copy.Channels["c"].Count);
            Assert.NotEqual(env.GetID(), copy.GetID());

            // only the named variables and channels are kept
            Valuation part = env.GetVariableChannelClone(new List<string> { "x" }, new List<string>());
            Assert.False(part.Variables.ContainsKey("a"));
            Assert.Empty(part.Channels);
        }

        [Fact]
        public void Deadlock_Search_Finds_The_Stuck_State_But_Not_Termination()
        {
            // Node 2, reached by c, has no edges. ShortestPath is set, so the reported trace is
            // the one-step init c rather than one that first goes round the a-b loop.
            AssertionDeadLock stuck = new AssertionDeadLock { InitialStep = Init(P("P", "0 a 1", "1 b 0", "0 c 2")), ShortestPath = true };
            stuck.RunVerification();
            Assert.Equal(VerificationResultType.INVALID, stuck.VerificationResult);
            Assert.Equal("init c", Trace(stuck));

            // Here the dead end follows an event named terminate, which the check does not count
            // as a deadlock. All three nodes are visited, giving NoOfStates 3.
            AssertionDeadLock terminating = new AssertionDeadLock { InitialStep = Init(P("P", "0 a 1", "1 terminate 2")) };
            terminating.RunVerification();
            Assert.Equal(VerificationResultType.VALID, terminating.VerificationResult);
            Assert.Equal(3, terminating.NoOfStates);
        }

        [Fact]
        public void Reachability_Finds_A_Witness_Trace()
        {
            // x becomes 2 only along a -> b
            AssertionReachability reach = new AssertionReachability("goal")
            {
                InitialStep = Init(P("P", "0 a 1 1", "1 b 2 2", "0 c 3")),
                ReachableStateCondition = new PrimitiveApplication("==", new Variable("x"), new IntConstant(2)),
            };
            // Event a sets x to 1, b sets it to 2 and c leaves it at 0, so x == 2 holds only at
            // node 2 and the witness is init a b.
            reach.RunVerification();
            Assert.Equal(VerificationResultType.VALID, reach.VerificationResult);
            Assert.Equal("init a b", Trace(reach));

            // The same object is rerun with a condition that no node meets, since x never exceeds
            // 2.
            reach.ReachableStateCondition = new PrimitiveApplication(">", new Variable("x"), new IntConstant(2));
            reach.RunVerification();
            Assert.Equal(VerificationResultType.INVALID, reach.VerificationResult);
        }

        /// <summary>
        /// The constraint lets the failures and failures-divergence subclasses share this setup
        /// while the caller keeps the concrete type, as fd does below. InitialStep holds the
        /// implementation and InitSpecStep holds the specification.
        /// </summary>
        private static T Refinement<T>(T assertion, ProcessBase impl, ProcessBase spec) where T : AssertionRefinement
        {
            assertion.InitialStep = Init(impl);
            assertion.InitSpecStep = Init(spec);
            assertion.RunVerification();
            return assertion;
        }

        [Fact]
        public void Trace_Refinement_And_Antichain_Agree()
        {
            ProcessBase impl = P("I", "0 a 1", "1 b 2");
            // The implementation's traces are a and a b. The first specification allows a followed
            // by b or c, looping back to 0, so every implementation trace is allowed.
            Assert.Equal(VerificationResultType.VALID, Refinement(new AssertionRefinement(), impl, P("S", "0 a 1", "1 b 0", "1 c 0")).VerificationResult);

            // the specification reaches b only through a hidden step
            Assert.Equal(VerificationResultType.VALID, Refinement(new AssertionRefinement(), impl, P("S", "0 a 1", "1 " + Tau + " 2", "2 b 2")).VerificationResult);

            // This specification offers only c after a, so the implementation's a b is not a
            // specification trace and becomes the counterexample.
            AssertionRefinement failing = Refinement(new AssertionRefinement(), impl, P("S", "0 a 1", "1 c 2"));
            Assert.Equal(VerificationResultType.INVALID, failing.VerificationResult);
            Assert.Equal("init a b", Trace(failing));

            // nondeterministic specification: a then (b or c)
            Automata spec = AssertionRefinement.BuildAutomata(Init(P("S", "0 a 1", "0 a 2", "1 b 0", "2 c 0")));
            // After a, the specification is either at node 1 (only b) or at node 2 (only c). The
            // implementation runs a c a b, which the specification matches as 0 a 2, 2 c 0, 0 a 1,
            // 1 b 0, so the breadth-first antichain search accepts it.
            AssertionRefinement antichain = new AssertionRefinement { InitialStep = Init(P("I", "0 a 1", "1 c 2", "2 a 3", "3 b 0")) };
            antichain.TraceInclusionCheckBFSAntiChain(spec);
            Assert.Equal(VerificationResultType.VALID, antichain.VerificationResult);
            // The object is reused with a second implementation, a a. Neither specification node
            // reached after a offers a, so the depth-first search rejects it.
            antichain.InitialStep = Init(P("I", "0 a 1", "1 a 2"));
            antichain.TraceInclusionCheckDFSAntiChain(spec);
            Assert.Equal(VerificationResultType.INVALID, antichain.VerificationResult);
        }

        [Fact]
        public void Failures_And_Divergence_Models_Catch_What_Traces_Miss()
        {
            // internal choice (tau to a, tau to b) has the traces of external choice a [] b, but can refuse a
            ProcessBase internalChoice = P("I", "0 " + Tau + " 1", "0 " + Tau + " 2", "1 a 3", "2 b 3");
            ProcessBase externalChoice = P("S", "0 a 1", "0 b 1");
            // Both processes have the traces a and b, so trace refinement holds in either
            // direction. In the failures model, the internal choice can settle at node 2, offering
            // only b and refusing a, which the external choice never does at its start; failures
            // refinement therefore fails one way and holds the other.
            Assert.Equal(VerificationResultType.VALID, Refinement(new AssertionRefinement(), internalChoice, externalChoice).VerificationResult);
            Assert.Equal(VerificationResultType.INVALID, Refinement(new AssertionRefinementF(), internalChoice, externalChoice).VerificationResult);
            Assert.Equal(VerificationResultType.VALID, Refinement(new AssertionRefinementF(), externalChoice, internalChoice).VerificationResult);

            // a then a tau loop diverges; the specification a -> STOP does not
            ProcessBase divergent = P("I", "0 a 1", "1 " + Tau + " 2", "2 " + Tau + " 1");
            ProcessBase stop = P("S", "0 a 1");
            // After a, the implementation only cycles between nodes 1 and 2 on τ and never
            // settles, so it adds no failure the specification lacks and failures refinement
            // holds. The divergence model sees the endless τ loop after a and fails with the trace
            // init a.
            Assert.Equal(VerificationResultType.VALID, Refinement(new AssertionRefinementF(), divergent, stop).VerificationResult);
            AssertionRefinementFD fd = Refinement(new AssertionRefinementFD(), divergent, stop);
            Assert.Equal(VerificationResultType.INVALID, fd.VerificationResult);
            Assert.Equal("init a", Trace(fd));

            AssertionDivergence div = new AssertionDivergence { InitialStep = Init(divergent) };
            div.RunVerification();
            Assert.Equal(VerificationResultType.INVALID, div.VerificationResult);
            // The lasso init a τ τ visits nodes 0, 1 and 2 and then returns to 1. Node 1 is first
            // reached at entry 1 of the trace, so LoopIndex is 1.
            Assert.Equal(1, div.LoopIndex);
            Assert.Equal("init a " + Tau + " " + Tau, Trace(div));
        }

        /// <summary>
        /// Sets the assertion's initial states from its processes, as a module specification does.
        /// </summary>
        private sealed class TinySpecification : SpecificationBase
        {
            /// <summary>
            /// Gives the assertion an initial configuration built from ProcessDef. When the
            /// assertion is or derives from AssertionRefinement, it also gets one built from Spec,
            /// each through Init, so both start with x = 0.
            /// </summary>
            public override void AssertionInitialization(AssertionBase assertion)
            {
                assertion.InitialStep = Init(assertion.ProcessDef);
                AssertionRefinement refinement = assertion as AssertionRefinement;
                if (refinement != null)
                {
                    refinement.InitSpecStep = Init(refinement.Spec);
                }
            }
        }

        [Fact]
        public void Equivalence_Checks_Both_Directions()
        {
            ProcessBase small = P("A", "0 a 1");
            ProcessBase large = P("B", "0 a 1", "0 b 1");

            // C offers a either directly or after a τ step, so both sides have only the trace a
            // and the check holds in both directions.
            AssertionEquivalence same = new AssertionEquivalence(small, P("C", "0 a 1", "0 " + Tau + " 2", "2 a 3"));
            same.Initialize((ISynchronizeInvoke)null, new TinySpecification(), FairnessType.None, false, false, false, false);
            same.RunVerification();
            Assert.Equal(VerificationResultType.VALID, same.VerificationResult);

            AssertionEquivalence different = new AssertionEquivalence(small, large);
            different.Initialize((ISynchronizeInvoke)null, new TinySpecification(), FairnessType.None, false, false, false, false);
            different.RunVerification();
            Assert.Equal(VerificationResultType.INVALID, different.VerificationResult);
            // small is the first argument, yet the counterexample b comes from large, so the
            // second process's traces are checked against the first as well.
            Assert.Equal("init b", Trace(different));

            // This case uses the single-argument Initialize. It still fails, because large has the
            // trace b that small lacks. ProcessDef must be the very object passed first to the
            // constructor.
            AssertionEquivalenceF reverseFails = new AssertionEquivalenceF(large, small);
            reverseFails.Initialize(new TinySpecification());
            reverseFails.RunVerification();
            Assert.Equal(VerificationResultType.INVALID, reverseFails.VerificationResult);
            Assert.Same(large, reverseFails.ProcessDef);
        }

        [Fact]
        public void LTL_Finds_Accepting_Cycles_And_Bad_Prefixes()
        {
            // "[]<> a" is checked through the automaton of its negation
            BuchiAutomata negation = LTL2BA.FormulaToBA("!([]<> a)", "", new Antlr.Runtime.CommonToken(0, ""));
            // []<> a is classed as a liveness property, unlike the [] low formula further down.
            Assert.True(LivenessChecking.isLiveness(LTL2BA.FormulaToBA("[]<> a", "", new Antlr.Runtime.CommonToken(0, ""))));
            // a and b alternate forever, so a occurs infinitely often and the property holds.
            AssertionLTL holds = new AssertionLTL("[]<> a") { BA = negation, InitialStep = Init(P("P", "0 a 1", "1 b 0")) };
            holds.RunVerification();
            Assert.Equal(VerificationResultType.VALID, holds.VerificationResult);

            // After one a, the process loops on b at node 1 forever. The counterexample is a lasso
            // whose loop starts and ends with b, so both the entry at LoopIndex and the last entry
            // carry b.
            AssertionLTL fails = new AssertionLTL("[]<> a") { BA = negation, InitialStep = Init(P("P", "0 a 1", "1 b 1")) };
            fails.RunVerification();
            Assert.Equal(VerificationResultType.INVALID, fails.VerificationResult);
            Assert.Equal("b", fails.CounterExampleTrace[fails.LoopIndex].Event);
            Assert.Equal("b", fails.CounterExampleTrace.Last().Event);

            // a state without successors repeats without events: "[]<> a" fails after a deadlock
            AssertionLTL stuck = new AssertionLTL("[]<> a") { BA = negation, InitialStep = Init(P("P", "0 a 1")) };
            stuck.RunVerification();
            Assert.Equal(VerificationResultType.INVALID, stuck.VerificationResult);

            // "[] low" (low: x < 2) is a safety property: its own automaton, and a bad prefix refutes it
            BuchiAutomata always = LTL2BA.FormulaToBA("[] low", "", new Antlr.Runtime.CommonToken(0, ""));
            Assert.False(LivenessChecking.isLiveness(always));
            // Before the check, Initialize binds the proposition low to the expression x < 2.
            always.Initialize(new Dictionary<string, Expression> { { "low", new PrimitiveApplication("<", new Variable("x"), new IntConstant(2)) } });
            // The graph sets x to 1 on a, to 0 on b and to 2 on c. x < 2 first fails after a c, so
            // init a c is the prefix that breaks it.
            AssertionLTLSafety safety = new AssertionLTLSafety("[] low") { BA = always, InitialStep = Init(P("P", "0 a 1 1", "1 b 0 0", "1 c 2 2")) };
            safety.RunVerification();
            Assert.Equal(VerificationResultType.INVALID, safety.VerificationResult);
            Assert.Equal("init a c", Trace(safety));

            // a run that can never reach an accepting state again is no run: after "!low" only the
            // non-accepting q1 is left, so the prefix is bad
            State q0 = new State("q0", true, true), q1 = new State("q1", false, false);
            // q0 is the only initial state and the only accepting state. It loops while low holds
            // and moves to q1 on !low, and q1 loops on any input.
            BuchiAutomata dead = new BuchiAutomata(new List<State> { q0 }, new List<State> { q0, q1 },
                new List<Transition>
                {
                    new Transition(new List<Proposition> { new Proposition("low", false) }, q0, q0),
                    new Transition(new List<Proposition> { new Proposition("low", true) }, q0, q1),
                    new Transition(new List<Proposition> { new Proposition(Proposition.SIGMA, false) }, q1, q1),
                },
                new List<State> { q0 });
            Assert.False(LivenessChecking.isLiveness(dead));
            // Reusing the declarations of always gives low the same meaning, x < 2, so the same
            // graph must yield the same bad prefix, init a c.
            dead.Initialize(always.DeclarationDatabase);
            AssertionLTLSafety deadEnd = new AssertionLTLSafety("[] low") { BA = dead, InitialStep = Init(P("P", "0 a 1 1", "1 b 0 0", "1 c 2 2")) };
            deadEnd.RunVerification();
            Assert.Equal(VerificationResultType.INVALID, deadEnd.VerificationResult);
            Assert.Equal("init a c", Trace(deadEnd));
        }
    }
}
