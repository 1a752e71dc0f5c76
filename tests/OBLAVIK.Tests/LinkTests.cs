/*
 * Runs NPAT.exe on problem files whose mc and mmc calls name model files, all written into one
 * folder from path and content pairs. It checks the computed result, and the messages for a model
 * that fails to parse or holds no assertion.
 */
using Xunit;

namespace OBLAVIK.Tests
{
    /// <summary>NPAT eval through the LINK.exe stand-in (stubs/LINK), which checks models with 013.</summary>
    public class LinkTests
    {
        [Fact]
        public void EvalChecksModelsOfMcAndMmcCalls()
        {
            var dir = ProcessRunner.Folder(
                "m/loop.csp", "P() = a -> P();\n#assert P() deadlockfree;\n",
                "m/count.mcsp", "var x = 0;\nP() = [x < [n]] inc{x = x + 1;} -> P();\n#define full (x == 3);\n#assert P() reaches full;\n",
                "p.nm", "let a = mc(\"m/loop.csp\") in a * 10 + mmc(\"m/count.mcsp\" where n = 3) + 2 * mmc(\"m/count.mcsp\" where n = 2)");
            var (code, output) = ProcessRunner.Run("NPAT.exe", "eval -f ./p.nm", dir);
            Assert.Equal(0, code);
            // The expected 11 fits each verdict counting 1 when valid and 0 when not: the loop is
            // deadlock free (1 * 10), x reaches 3 when n is 3 (+1), but x stops at 2 when n is 2
            // (+2 * 0).
            Assert.Contains("Result: 11", output);
        }

        [Fact]
        public void EvalReportsAModelThatDoesNotParseOrHasNoAssertion()
        {
            var dir = ProcessRunner.Folder("m/bad.csp", "P() = a -> ;\n", "m/none.csp", "P() = a -> P();\n",
                "bad.nm", "mc(\"m/bad.csp\")", "none.nm", "mc(\"m/none.csp\")");
            Assert.Contains("OBLAVIK failed with a parsing  error", ProcessRunner.Run("NPAT.exe", "eval -f ./bad.nm", dir).Output);
            Assert.Contains("OBLAVIK failed cause no assertion was found", ProcessRunner.Run("NPAT.exe", "eval -f ./none.nm", dir).Output);
        }
    }
}
