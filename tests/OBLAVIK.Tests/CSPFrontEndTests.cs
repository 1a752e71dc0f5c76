/*
 * Builds a Specification from CSP text and checks what the front end stores: the process
 * definitions, the channels, the variables, the declarations and one assertion object per #assert.
 * It also checks the line and column that a ParsingException carries, both for a syntax error and
 * for an undeclared variable. Each case parses its own string, so the cases share no state.
 */
using System.Linq;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.ModelChecking;
using Xunit;

namespace OBLAVIK.Tests
{
    // The console's CSP front end (013): CSPTreeLexer -> CSPTreeParser -> CSPTreeWalker, run by
    // new Specification(text, "").
    public class CSPFrontEndTests
    {
        /// <summary>
        /// The model uses every assertion keyword, and each refinement and equivalence keyword
        /// appears bare, with &lt;F&gt; and with &lt;FD&gt;. The fifteen #assert lines should
        /// therefore give fifteen assertions, each of a different type.
        /// </summary>
        private const string Model =
            "#define N 2;\n" +
            "var x = 0;\n" +
            "var arr[N];\n" +
            "channel c 1;\n" +
            "P() = a{x = x + 1; if (x > 1) {x = 0;};} -> c!x -> P();\n" +
            "Q() = c?y -> b.y -> Q() [] wl(tick) -> Q();\n" +
            "R(i) = case { i == 0 : Stop default : Skip };\n" +
            "S() = P() ||| Q() ||| (|||k:{0..N-1} @ R(k));\n" +
            "#define goal x == 1;\n" +
            "#assert S() deadlockfree;\n" +
            "#assert S() reaches goal;\n" +
            "#assert S() |= []<> a;\n" +
            "#assert P() refines Q();\n" +
            "#assert P() refines <F> Q();\n" +
            "#assert P() refines <FD> Q();\n" +
            "#assert P() srefines Q();\n" +
            "#assert P() srefines <F> Q();\n" +
            "#assert P() srefines <FD> Q();\n" +
            "#assert P() equals Q();\n" +
            "#assert P() equals <F> Q();\n" +
            "#assert P() equals <FD> Q();\n" +
            "#assert P() sequals Q();\n" +
            "#assert P() sequals <F> Q();\n" +
            "#assert P() sequals <FD> Q();\n";

        [Fact]
        public void ParsesChannelsVariablesDefinitionsAndEveryAssertionForm()
        {
            Specification spec = new Specification(Model, "");

            // Definitions are keyed by the bare process name, so the parameterised R(i) appears as
            // R. The keys are sorted so that the check does not depend on the dictionary's
            // enumeration order.
            Assert.Equal(new[] { "P", "Q", "R", "S" }, spec.DefinitionDatabase.Keys.OrderBy(k => k).ToArray());
            Assert.True(spec.ChannelDatabase.ContainsKey("c"));
            Assert.True(spec.SpecEnvironment.ContainsKey("x"));
            Assert.True(spec.SpecEnvironment.ContainsKey("arr"));
            Assert.True(spec.DeclarationDatabase.ContainsKey("goal"));
            Assert.True(spec.HasFairEvent);
            // The indexed interleaving over k:{0..N-1} is expanded with the constant N = 2.
            Assert.Contains("R(1)", spec.DefinitionDatabase["S"].ToString());

            // Ordinal comparison sorts by character code, so uppercase letters come before
            // lowercase ones. After the shared prefix AssertionD, 'E' (69) and 'R' (82) come
            // before 'e' (101), which puts AssertionDEquivalence and AssertionDRefinement ahead of
            // AssertionDeadLock. A culture-aware comparer would order these names differently, and
            // the expected array would not match.
            string[] types = spec.AssertionDatabase.Values.Select(a => a.GetType().Name).OrderBy(n => n, System.StringComparer.Ordinal).ToArray();
            Assert.Equal(new[]
            {
                "AssertionDEquivalence", "AssertionDEquivalenceF", "AssertionDEquivalenceFD",
                "AssertionDRefinement", "AssertionDRefinementF", "AssertionDRefinementFD",
                "AssertionDeadLock",
                "AssertionEquivalence", "AssertionEquivalenceF", "AssertionEquivalenceFD",
                "AssertionLTL", "AssertionReachability",
                "AssertionRefinement", "AssertionRefinementF", "AssertionRefinementFD",
            }, types);
        }

        /// <summary>
        /// Lines count from 1 and the column is a zero-based offset. In "Q() = b -&gt; Q());" the
        /// second ')' sits at offset 14, and in "Q() = b{y = 1;} -&gt; Q();" the y sits at offset
        /// 8.
        /// </summary>
        [Theory]
        // syntax error: the stray ')' is reported, not skipped by the runtime's error recovery
        [InlineData("P() = a -> P();\nQ() = b -> Q());\n", 2, 14)]
        // undeclared name: the walker rejects the variable y
        [InlineData("P() = a -> P();\nQ() = b{y = 1;} -> Q();\n", 2, 8)]
        public void ErrorsRaiseParsingExceptionWithLineAndColumn(string text, int line, int column)
        {
            ParsingException e = Assert.Throws<ParsingException>(() => new Specification(text, ""));
            Assert.Equal(line, e.Line);
            Assert.Equal(column, e.CharPositionInLine);
        }
    }
}
