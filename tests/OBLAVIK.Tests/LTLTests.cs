using System.Collections.Generic;
using System.IO;
using System.Linq;
using Antlr.Runtime;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.LTL;
using OBLAVIK.ModelChecking.LTL.Class;
using Xunit;

namespace OBLAVIK.Tests
{
    // LTL in 013: LTL2BA.FormulaToBA builds the Buchi automaton that BuchiAutomata.MakeOneMove steps
    // on the model's events; AssertionLTL searches the product, alone or with the -l thread pool.
    public class LTLTests
    {
        // Whether the automaton of formula accepts the event word prefix (loop)^omega, stepping it
        // with BuchiAutomata.MakeOneMove as the checker does: some accepting state on a cycle of
        // the product with the lasso.
        private static bool Accepts(string formula, string prefix, string loop)
        {
            BuchiAutomata ba = LTL2BA.FormulaToBA(formula, "", new CommonToken(0, "ltl"));
            ba.PositiveBuchiAutomata = ba;
            ba.Initialize(new Dictionary<string, Expression>());
            string[] start = prefix.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            string[] word = start.Concat(loop.Split(' ')).ToArray();

            IEnumerable<(State, int)> Next((State s, int i) n) =>
                ba.MakeOneMove(n.s, null, word[n.i]).Select(t => (t, n.i + 1 < word.Length ? n.i + 1 : start.Length));
            HashSet<(State, int)> Reach(IEnumerable<(State, int)> from)
            {
                var seen = new HashSet<(State, int)>(from);
                var work = new Stack<(State, int)>(seen);
                while (work.Count > 0)
                    foreach (var n in Next(work.Pop()))
                        if (seen.Add(n))
                            work.Push(n);
                return seen;
            }
            return Reach(ba.InitialStates.Select(s => (s, 0))).Any(n => n.Item1.isFinal && Reach(Next(n)).Contains(n));
        }

        [Theory]
        [InlineData("[]<> a", "", "b a", true)]
        [InlineData("[]<> a", "a", "b", false)]
        [InlineData("a U b", "a a b", "c", true)]
        [InlineData("a U b", "a c b", "b", false)]
        [InlineData("X a", "b a", "c", true)]
        [InlineData("X a", "a b", "c", false)]
        [InlineData("!([] a)", "a b", "a", true)]
        [InlineData("!([] a)", "", "a", false)]
        [InlineData("[](a -> <> b)", "", "a c b", true)]
        [InlineData("[](a -> <> b)", "b a", "c", false)]
        [InlineData("a V b", "", "b", true)]
        [InlineData("a V b", "b", "c", false)]
        public void FormulaToBAAcceptsExactlyTheRunsOfTheFormula(string formula, string prefix, string loop, bool expected)
        {
            Assert.Equal(expected, Accepts(formula, prefix, loop));
        }

        // Specification turns a one-state, one-transition positive automaton into a reachability
        // check, and an automaton without accepting state into a direct result.
        [Fact]
        public void FormulaToBAGivesTheShapesSpecificationReliesOn()
        {
            BuchiAutomata always = LTL2BA.FormulaToBA("[] a", "", null);
            Assert.Single(always.States);
            Assert.Equal("a", Assert.Single(Assert.Single(always.Transitions).labels).ToString());
            Assert.True(Assert.Single(LTL2BA.FormulaToBA("true", "", null).Transitions).labels[0].IsSigmal);
            Assert.Empty(LTL2BA.FormulaToBA("[] a && <> !a", "", null).FairSet);
        }

        [Theory]
        [InlineData("[] (a")]
        [InlineData("a U")]
        [InlineData("a # b")]
        public void MalformedFormulaRaisesParsingExceptionAtTheToken(string formula)
        {
            var token = new CommonToken(0, "assert") { Line = 7, CharPositionInLine = 3 };
            var e = Assert.Throws<ParsingException>(() => LTL2BA.FormulaToBA(formula, "", token));
            Assert.Equal(7, e.Line);
            Assert.Equal(3, e.CharPositionInLine);
        }

        // b is always enabled but an unfair run can take a forever: the property fails without
        // fairness and holds under weak fairness, with the sequential search and with -l.
        [Theory]
        [InlineData("", false)]
        [InlineData("-wf", true)]
        [InlineData("-l", false)]
        [InlineData("-l -wf", true)]
        public void ConsoleLTLVerdictDependsOnFairness(string options, bool valid)
        {
            var dir = ProcessRunner.Folder("m.csp", "A() = a -> A();\nB() = b -> B();\nP() = A() ||| B();\n#assert P() |= []<> b;\n");
            var (_, output) = ProcessRunner.Run("OBLAVIK.Console.exe", options + " m.csp out.txt", dir);
            Assert.Contains("OBLAVIK finished successfully.", output);
            string result = File.ReadAllText(Path.Combine(dir, "out.txt"));
            if (valid)
                Assert.Contains("The Assertion (P() |= []<> b) is VALID.", result);
            else
                Assert.Contains("Counterexample: ***init -> b -> (a -> )*", result);
        }

        // An unsatisfiable property is settled by its automaton without a search; a model that
        // deadlocks is a run that idles for ever (never a again, and !a for ever); a weak live event
        // blocked by its synchronisation does not make the deadlock unfair; partial order reduction
        // is left off for a formula with X (c may come first).
        [Theory]
        [InlineData("", "P() = a -> P();\n#assert P() |= [] a && <> !a;\n", "The LTL formula is UNSATISFIABLE!")]
        [InlineData("", "P() = Stop;\nQ() = a -> Q();\n#assert P() |= <> a;\n", "Counterexample: ***init -> deadlock!")]
        [InlineData("", "Q() = a -> Stop;\n#assert Q() |= []<> a;\n", "Counterexample: ***init -> a -> deadlock!")]
        [InlineData("", "Q() = a -> Stop;\n#assert Q() |= <>[] !a;\n", "is VALID.***")]
        [InlineData("", "P() = wl(a) -> Stop;\nQ() = b -> Stop [] c -> a -> Stop;\nR() = P() || Q();\n#assert R() |= <> a;\n", "Counterexample: ***init -> b -> deadlock!")]
        [InlineData("-p", "P() = b -> P();\nQ() = c -> Q();\nS() = P() ||| Q();\n#assert S() |= ! X c;\n", "Counterexample: ***init -> c -> ")]
        public void ConsoleLTLEdgeCases(string options, string model, string expected)
        {
            var dir = ProcessRunner.Folder("m.csp", model);
            var (_, output) = ProcessRunner.Run("OBLAVIK.Console.exe", options + " m.csp out.txt", dir);
            Assert.Contains("OBLAVIK finished successfully.", output);
            Assert.Contains(expected, File.ReadAllText(Path.Combine(dir, "out.txt")));
        }
    }
}
