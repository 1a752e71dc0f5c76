/*
 * Runs NPAT.exe's parse and eval commands on problem files written into a fresh folder. The tests
 * check well-formedness reports, the listed issues of a bad problem, and rejected extensions and
 * syntax. They also check integer arithmetic with let, model lookup next to a bare file name, and
 * the usage messages.
 */
using Xunit;

namespace OBLAVIK.Tests
{
    public class NpatTests
    {
        [Fact]
        public void ParseAcceptsAWellFormedProblem()
        {
            var dir = ProcessRunner.Folder("p.nm", "let a = 3 in (a + 4) * 2");
            var (code, output) = ProcessRunner.Run("NPAT.exe", "parse -f ./p.nm", dir);
            Assert.Equal(0, code);
            Assert.Contains("The input expression is syntactically well-formed!", output);
            Assert.Contains("The input expression is well-formed, no issues detected!", output);
        }

        [Fact]
        public void ParseListsTheIssuesOfAnIllFormedProblem()
        {
            // Three issues are reported at once: b has no let, the mc file is absent, and an mmc
            // model ending in .txt has an unknown extension.
            var dir = ProcessRunner.Folder("p.nm", "let a = 3 in b + mc(\"m/missing.csp\") + mmc(\"m/x.txt\" where n = a)");
            var (_, output) = ProcessRunner.Run("NPAT.exe", "parse -f ./p.nm", dir);
            Assert.Contains("The input is not well-formed.", output);
            Assert.Contains("Unknown binding: b", output);
            Assert.Contains("McCall, file does not exist: ./m/missing.csp", output);
            Assert.Contains("MmcCall, unknown extension: .txt", output);
        }

        [Fact]
        public void ParseRejectsAnotherExtensionAndASyntaxError()
        {
            // .txt is not a problem extension, and the let in q.nm has no value after "=".
            var dir = ProcessRunner.Folder("p.txt", "1", "q.nm", "let a = in 2");
            Assert.Contains("Unknown input extension: .txt", ProcessRunner.Run("NPAT.exe", "parse -f ./p.txt", dir).Output);
            Assert.Contains("There was an parsing error:", ProcessRunner.Run("NPAT.exe", "parse -f ./q.nm", dir).Output);
        }

        [Fact]
        public void EvalComputesArithmeticAndLet()
        {
            var dir = ProcessRunner.Folder("p.nm", "let a = 3 in (a + 4) * 2 - 10 / 3 + 7 % 4");
            var (code, output) = ProcessRunner.Run("NPAT.exe", "eval -f ./p.nm", dir);
            Assert.Equal(0, code);
            // (3 + 4) * 2 = 14, 10 / 3 = 3 in integer division and 7 % 4 = 3, so 14 - 3 + 3 = 14.
            Assert.Contains("Result: 14", output);

            // An inner let's name hides the same name of an outer let.
            dir = ProcessRunner.Folder("p.nm", "let a = 1 in let a = 2 in a * 10");
            Assert.Contains("Result: 20", ProcessRunner.Run("NPAT.exe", "eval -f ./p.nm", dir).Output);
        }

        // Given as a bare file name, the problem's models lie next to it in the current folder.
        [Fact]
        public void ABareFileNameFindsTheModelsInTheCurrentFolder()
        {
            var dir = ProcessRunner.Folder("m.csp", "P() = a -> P();\n#assert P() deadlockfree;\n", "p.nm", "mc(\"m.csp\") + 1");
            Assert.Contains("The input expression is well-formed, no issues detected!", ProcessRunner.Run("NPAT.exe", "parse -f p.nm", dir).Output);
            var (code, output) = ProcessRunner.Run("NPAT.exe", "eval -f p.nm", dir);
            Assert.Equal(0, code);
            // The model's assertion holds and counts as 1, so mc("m.csp") + 1 gives 2.
            Assert.Contains("Result: 2", output);
        }

        [Fact]
        public void AMissingCommandOrOptionPrintsUsageAndFails()
        {
            // With no arguments the command list prints; eval without -f names the missing file
            // option.
            var (code, output) = ProcessRunner.Run("NPAT.exe", "");
            Assert.NotEqual(0, code);
            Assert.Contains("Available commands are:", output);
            (code, output) = ProcessRunner.Run("NPAT.exe", "eval");
            Assert.NotEqual(0, code);
            Assert.Contains("Missing option: file", output);
        }
    }
}
