using System.Collections.Generic;
using System.Linq;
using Antlr.Runtime;
using OBLAVIK.Common.Classes.BA;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTL2DRA;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.SemanticModels.MDP;
using Xunit;

namespace OBLAVIK.Tests
{
    // The probabilistic engine of the PRTS assertions: reachability probabilities of an MDP by
    // value iteration, and the Rabin automaton that PRTSAssertionLTL builds its product with.
    public class ProbabilityTests
    {
        private static Distribution Dist(string evt, params (double, MDPState)[] branches)
        {
            Distribution d = new Distribution(evt);
            foreach ((double p, MDPState s) in branches)
            {
                d.AddProbStatePair(p, s);
            }
            return d;
        }

        // s0 chooses a fair coin (goal or the dead end u) or a biased one (0.2 goal, 0.8 s1); s1
        // tosses back to s0 or to goal, or waits forever. Max: the biased coin again and again
        // reaches goal surely, exactly 1 (found on the graph, though the iteration may stop at
        // 0.001); min: the biased coin, then waiting, gives 0.2.
        [Fact]
        public void MaxAndMinReachabilityFollowTheBestAndWorstScheduler()
        {
            MDPState s0 = new MDPState("s0"), s1 = new MDPState("s1"), goal = new MDPState("goal"), u = new MDPState("u");
            MDP mdp = new MDP(s0, 1E-12, 1E-3);
            mdp.AddState(s1);
            mdp.AddState(goal);
            mdp.AddState(u);
            s0.AddDistribution(Dist("τ", (0.5, goal), (0.5, u)));
            s0.AddDistribution(Dist("τ", (0.2, goal), (0.8, s1)));
            s1.AddDistribution(Dist("τ", (0.5, s0), (0.5, goal)));
            s1.AddDistribution(new Distribution("wait", s1));
            mdp.AddTargetStates(goal);

            VerificationOutput output = new VerificationOutput();
            Assert.Equal(1, mdp.MaxProbability(output));
            mdp.ResetNonTargetState();
            Assert.Equal(0.2, mdp.MinProbability(output));
            Assert.Equal(0, s1.CurrentProb);
        }

        // From s: 0.5 to goal, loop back to s, the rest to a dead end. With loop 0.25 that is 2/3:
        // value iteration gives 0.5, 0.625, 0.65625, 0.6640625 and stops there when a round may
        // change a value by 0.01, rounded to the decimal places of the precision. With loop 0.5
        // goal is reached surely: exactly 1, where the iteration would stop at 0.9921875.
        [Theory]
        [InlineData(0.25, 1E-6, 1E-9, 0.666667)]
        [InlineData(0.25, 1E-3, 0.01, 0.664)]
        [InlineData(0.5, 1E-12, 0.01, 1)]
        public void ValueIterationStopsAtTheMaximumDifference(double loop, double precision, double maxDifference, double expected)
        {
            MDPState s = new MDPState("s"), goal = new MDPState("goal"), dead = new MDPState("dead");
            MDP mdp = new MDP(s, precision, maxDifference);
            mdp.AddState(goal);
            mdp.AddState(dead);
            s.AddDistribution(Dist("τ", (0.5, goal), (loop, s), (0.5 - loop, dead)));
            mdp.AddTargetStates(goal);
            Assert.Equal(expected, mdp.MaxProbability(new VerificationOutput()));
            mdp.ResetNonTargetState();
            Assert.Equal(expected, mdp.MinProbability(new VerificationOutput()));
        }

        // Whether the Rabin automaton of formula accepts the event word prefix (loop)^omega: the
        // states it repeats on the loop meet L and not U of some acceptance pair.
        [Theory]
        [InlineData("<> a", "b b", "c", false)]
        [InlineData("<> a", "b", "c a", true)]
        [InlineData("[]<> a", "", "b a", true)]
        [InlineData("[]<> a", "a", "b", false)]
        [InlineData("<>[] a", "b c", "a", true)]
        [InlineData("<>[] a", "a", "a b", false)]
        [InlineData("a U b", "a a b", "c", true)]
        [InlineData("a U b", "a c b", "b", false)]
        public void RabinAutomatonAcceptsExactlyTheRunsOfTheFormula(string formula, string prefix, string loop, bool expected)
        {
            BuchiAutomata ba = LTL2BA.FormulaToBA(formula, "", new CommonToken(0, ""));
            DRA dra = BA2DRAConverter.ConvertBA2DRA(ba, LTL2BA.ParseLTL(formula, "", new CommonToken(0, "")));
            dra.DeclarationDatabase = new Dictionary<string, Expression>();

            int state = dra.getStartState().Index;
            foreach (string e in prefix.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                state = Assert.Single(dra.MakeOneMove(state, null, e));
            }
            string[] word = loop.Split(' ');
            List<(int, int)> seen = new List<(int, int)>();
            int i = 0;
            while (!seen.Contains((state, i)))
            {
                seen.Add((state, i));
                state = Assert.Single(dra.MakeOneMove(state, null, word[i]));
                i = (i + 1) % word.Length;
            }
            List<int> repeated = seen.Skip(seen.IndexOf((state, i))).Select(n => n.Item1).ToList();
            RabinAcceptance acceptance = dra.acceptance();
            bool accepted = Enumerable.Range(0, acceptance.size()).Any(pair =>
                repeated.Any(q => acceptance.isStateInAcceptance_L(pair, q)) && !repeated.Any(q => acceptance.isStateInAcceptance_U(pair, q)));
            Assert.Equal(expected, accepted);
        }
    }
}
