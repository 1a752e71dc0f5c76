/*
 * Each test writes a small model into a fresh folder, runs the console checker on it and reads
 * back a verdict for every assertion, keyed by the assertion's text as it was written. The tests
 * then compare each verdict with the one that the rule being tested predicts. One test does not
 * use the console. It builds a Specification in process, wraps each assertion's data manager so
 * that the assertion cancels itself partway through, and checks that a cancelled run is not
 * reported as valid.
 */
using System.Collections.Generic;
using System.IO;
using OBLAVIK.ModelChecking.ModelChecking;
using Xunit;

namespace OBLAVIK.Tests
{
    /// <summary>The rules 013's verdicts rest on, checked on small models.</summary>
    public class ModelCheckingTests
    {
        /// <summary>Each assertion's text with its verdict, from a console run with the given options.</summary>
        static Dictionary<string, bool> Check(string model, string options = "")
        {
            // The model is saved as m.csp, and the options come before the input and output file
            // names on the command line. Each key in the returned map is an assertion's text
            // without the #assert prefix, such as "Par() deadlockfree".
            var dir = ProcessRunner.Folder("m.csp", model);
            ProcessRunner.Run("OBLAVIK.Console.exe", options + " m.csp out.txt", dir);
            return ConsoleTests.Verdicts(File.ReadAllText(Path.Combine(dir, "out.txt")));
        }

        [Fact]
        public void ParallelSynchronizesOnSharedEventsAndTerminatesTogether()
        {
            var v = Check("P() = a -> b -> P(); Q() = b -> a -> Q(); R() = a -> Stop [] c -> R();\n"
                + "Par() = P() || Q(); Inter() = P() ||| Q(); Part() = R() || P();\n"
                + "Both() = (a -> Skip || b -> Skip); c -> Stop; Order() = a -> b -> c -> Stop [] b -> a -> c -> Stop;\n"
                + "#assert Par() deadlockfree;\n#assert Inter() deadlockfree;\n#assert Part() deadlockfree;\n"
                + "#assert Both() refines Order();\n#assert Order() refines Both();\n");
            // P needs a before b and Q needs b before a, so the pair must agree on both events and
            // neither side can take its first step.
            Assert.False(v["Par() deadlockfree"]);
            Assert.True(v["Inter() deadlockfree"]);
            // R's only shared event is a. After R takes it, R stops, so the next a that P offers
            // can never be matched.
            Assert.False(v["Part() deadlockfree"]);
            // The two Skips run side by side and end together, so Both does a and b in either
            // order and then c, which gives the same traces as Order.
            Assert.True(v["Both() refines Order()"]);
            Assert.True(v["Order() refines Both()"]);
        }

        [Fact]
        public void ReachabilityFollowsAssignmentsGuardsArraysAndLoops()
        {
            var v = Check("var a[3]; var i = 0;\n"
                + "P() = [i == 0] fill{while (i < 3) { a[i] = i * 2; i = i + 1; }} -> P();\n"
                + "#define filled (a[2] == 4 && i == 3);\n#define over (i > 3);\n"
                + "#assert P() reaches filled;\n#assert P() reaches over;\n");
            // The guard holds only while i is 0, and the whole while loop runs inside the single
            // event fill, so one step fills a with 0, 2 and 4 and leaves i at 3.
            Assert.True(v["P() reaches filled"]);
            // Once fill has run, i stays at 3 and the guard stays false, so i never passes 3.
            Assert.False(v["P() reaches over"]);
        }

        [Fact]
        public void FailuresSeeInternalChoiceWhereTracesDoNot()
        {
            var v = Check("Int() = a -> Stop <> b -> Stop; Ext() = a -> Stop [] b -> Stop;\n"
                + "#assert Int() refines Ext();\n#assert Int() refines <F> Ext();\n#assert Ext() refines <F> Int();\n");
            // Internal and external choice between a and b have the same traces, so trace
            // refinement cannot tell them apart.
            Assert.True(v["Int() refines Ext()"]);
            // Int may commit to b and then refuse a, which Ext never does, so failures refinement
            // fails in this direction but holds in the other.
            Assert.False(v["Int() refines <F> Ext()"]);
            Assert.True(v["Ext() refines <F> Int()"]);
        }

        [Fact]
        public void DivergenceCountsOnlyWhereTheSpecificationCanDiverge()
        {
            var v = Check("DivI() = (y -> DivI()) \\ {y}; DivP() = (x -> DivP()) \\ {x}; X() = b -> X();\n"
                + "Impl() = c -> DivI() [] a -> DivI(); Spec() = a -> X() [] a -> DivP() [] c -> X();\n"
                + "Ends() = a -> Skip; Halts() = a -> Stop;\n"
                + "#assert Impl() refines <FD> Spec();\n#assert Ends() refines <FD> Halts();\n");
            // Impl diverges after c as well as after a, but Spec can diverge only after a, because
            // after c it reaches X, which only loops on b.
            Assert.False(v["Impl() refines <FD> Spec()"]);
            // Ends terminates successfully where Halts only stops, so the two processes differ
            // once a has happened.
            Assert.False(v["Ends() refines <FD> Halts()"]);
        }

        [Fact]
        public void ReceivedValueIsUsedWhereItsNameIsAlsoAConstant()
        {
            var v = Check("#define N 2;\nchannel c 1;\nP() = c?N -> d.N -> Stop; S() = P() ||| c!1 -> Stop;\n"
                + "T() = c!1 -> c?y -> d.y -> Stop;\n#assert S() refines T();\n");
            // N is a constant, but c?N binds N to the received value 1. P must therefore output
            // d.1, as T does, for the refinement to hold.
            Assert.True(v["S() refines T()"]);
        }

        /// <summary>Passes every call on to the assertion's own manager, and cancels the assertion at its second state.</summary>
        sealed class CancelAtSecondVisit : DataManagerBase
        {
            readonly AssertionBase assertion;
            readonly DataManagerBase inner;
            int visits;

            /// <summary>
            /// Sharing the inner manager's expression table and definition database keeps the
            /// states that pass through the wrapper consistent with the assertion's own.
            /// </summary>
            public CancelAtSecondVisit(AssertionBase assertion)
            {
                this.assertion = assertion;
                inner = assertion.DataManager;
                ExpressionHashTable = inner.ExpressionHashTable;
                DefinitionInstanceDatabase = inner.DefinitionInstanceDatabase;
            }

            public override bool Visit(string state)
            {
                // The first visit is the initial state, so the cancel happens at the second one.
                // The state is still passed on afterwards, so the search continues from a state
                // that has been recorded normally.
                if (++visits == 2)
                    assertion.Cancel();
                return inner.Visit(state);
            }
            public override string InitializeProcessID(string key) => inner.InitializeProcessID(key);
            public override void VisitWithID(string state, int ID) => inner.VisitWithID(state, ID);
            public override int GetID(string state) => inner.GetID(state);
            public override int GetNewID() => inner.GetNewID();
            public override bool Contains(string state) => inner.Contains(state);
            public override int GetNoOfStates() => inner.GetNoOfStates();
        }

        [Fact]
        public void CancelledRefinementIsNotReportedValid()
        {
            var spec = new Specification("var x = 0;\nUp() = [x < 2] up{x = x + 1;} -> Up();\n"
                + "UpDown() = [x < 2] up{x = x + 1;} -> UpDown() [] [x > 0] down{x = x - 1;} -> UpDown();\n"
                + "Ends() = a -> Skip; Halts() = a -> Stop;\n"
                + "#assert Up() srefines <FD> UpDown();\n#assert Ends() refines <FD> Halts();\n", "");
            Assert.Equal(2, spec.AssertionDatabase.Count);
            foreach (var a in spec.AssertionDatabase.Values)
            {
                // The wrapper captures whatever DataManager the assertion holds when the wrapper
                // is constructed, so it is installed only after Initialize.
                a.Initialize(null, spec, FairnessType.NO_FAIRNESS);
                a.DataManager = new CancelAtSecondVisit(a);
                a.RunVerification();
                // A search cancelled at its second state must leave VerificationResult false for
                // both assertions, whatever a full run would decide.
                Assert.False(a.VerificationResult, a.ToString());
            }
        }

        [Fact]
        public void WeakFairnessRulesOutStarvation()
        {
            const string model = "A() = a -> A(); B() = b -> B(); Sys() = A() ||| B();\n#assert Sys() |= []<> b;\n";
            // With no fairness, the interleaving may keep choosing a for ever, so b need not
            // recur.
            Assert.False(Check(model)["Sys() |= []<> b"]);
            // Under -wf, b is enabled in every state, so a fair run cannot postpone it for ever
            // and b happens infinitely often.
            Assert.True(Check(model, "-wf")["Sys() |= []<> b"]);
        }
    }
}
