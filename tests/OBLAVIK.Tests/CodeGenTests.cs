/*
 * Runs CSCodeGen.exe as a separate process on a CSP model written to a working folder. Its
 * arguments are the model file, the program name Chat, a start process and the output folder out.
 * The tests check the exit code, the message-box text echoed to the output, and the solution,
 * project and C# sources written to disk. Exit code 0 goes with a generated program, and 1 goes
 * with a refused run, where OK stays disabled or the output folder is absent.
 */
using System.IO;
using Xunit;

namespace OBLAVIK.Tests
{
    /// <summary>
    /// OBLAVIK.CSP's "Generate C# program" dialog as examples/CSCodeGen opens it on a CSP# model: the
    /// program name, start process and output folder filled in, OK pressed.
    /// </summary>
    public class CodeGenTests
    {
        // Two processes over a channel, a variable, a constant and a guarded choice.
        const string Model =
            "#define N 3;\n" +
            "var x = 0;\n" +
            "channel c 0;\n" +
            "Sender() = c!1 -> inc{x = x + 1} -> Sender();\n" +
            "Receiver() = c?1 -> (got -> Receiver() [] [x >= N] stop -> Skip);\n" +
            "Pair() = Sender() || Receiver();\n";

        /// <summary>
        /// The out folder is created inside the working folder unless makeFolder is false, which is
        /// how the absent-folder case is produced. The returned Folder is out/Chat, which holds the
        /// solution; the project and the sources sit one level deeper, in out/Chat/Chat.
        /// </summary>
        static (int ExitCode, string Output, string Folder) Generate(string model, string start, bool makeFolder = true)
        {
            var dir = ProcessRunner.Folder("m.csp", model);
            if (makeFolder)
            {
                Directory.CreateDirectory(Path.Combine(dir, "out"));
            }
            var (code, output) = ProcessRunner.Run("CSCodeGen.exe", "m.csp Chat " + start + " out", dir);
            return (code, output, Path.Combine(dir, "out", "Chat"));
        }

        [Fact]
        public void OKWritesTheSolutionTheProjectAndOneSourceFilePerClassFollowingTheModel()
        {
            var (code, output, folder) = Generate(Model, "Pair");
            Assert.Equal(0, code);
            // Messages are matched as exact substrings of the echoed message-box text, whose
            // caption is empty. The first message is expected even on a successful run.
            Assert.Contains("Message box \"\": OBLAVIK.Runtime.dllnot found", output);
            Assert.Contains("Message box \"\": CS code generated", output);

            Assert.Contains("\"Chat\", \"Chat\\Chat.csproj\"", File.ReadAllText(Path.Combine(folder, "Chat.sln")));
            var project = File.ReadAllText(Path.Combine(folder, "Chat", "Chat.csproj"));
            // Besides one class per process, TPCls0, TPCls1 and Glo are expected. Each must be
            // listed as a Compile item in the project and must also exist on disk, and the class
            // name is passed as the assertion message so that a failure names the file.
            foreach (var cls in new[] { "Pair", "Sender", "Receiver", "TPCls0", "TPCls1", "Glo" })
            {
                Assert.Contains("<Compile Include=\"" + cls + ".cs\" />", project);
                Assert.True(File.Exists(Path.Combine(folder, "Chat", cls + ".cs")), cls);
            }
            Assert.Contains("<HintPath>OBLAVIK.Runtime.dll</HintPath>", project);

            var pair = File.ReadAllText(Path.Combine(folder, "Chat", "Pair.cs"));
            Assert.Contains("new Parallel (new CSProcess[] {pSender,pReceiver} ).run();", pair);
            Assert.Contains("public static void Main()", pair);
            var sender = File.ReadAllText(Path.Combine(folder, "Chat", "Sender.cs"));
            Assert.Contains("GetChout(c_1_out, c_1_out_expr).write(null);", sender);
            Assert.Contains("Glo.x = (Glo.x + 1);", sender);
            // The guard [x >= N] lands in TPCls1 with N already replaced by 3, while Glo still
            // declares N as a constant and also holds x and the channel c.
            Assert.Contains("return (Glo.x >= 3);", File.ReadAllText(Path.Combine(folder, "Chat", "TPCls1.cs")));
            var glo = File.ReadAllText(Path.Combine(folder, "Chat", "Glo.cs"));
            Assert.Contains("public const int N = 3;", glo);
            Assert.Contains("public static int x = 0;", glo);
            Assert.Contains("AddChannel(\"c\");", glo);
        }

        [Fact]
        public void ALibraryCallIsWrittenWithItsClassAndTheProjectReferencesItsAssembly()
        {
            // Uses the HardwareAPI example model with Server as the start process. The library
            // call is expected to be written with its class name and a using for OBLAVIK.Lib, and
            // the library assembly is expected to be referenced by HintPath and copied beside the
            // project.
            var (code, output, folder) = Generate(OBLAVIK.CSP.Ultility.Examples.ExamplesCodeGeneration.HardwareAPI(), "Server");
            Assert.Equal(0, code);
            Assert.Contains("Message box \"\": CS code generated", output);
            var server = File.ReadAllText(Path.Combine(folder, "Chat", "Server.cs"));
            Assert.Contains("using OBLAVIK.Lib;", server);
            Assert.Contains("HardwareAPIs.LCD_blink(1);", server);
            Assert.Contains("<HintPath>OBLAVIK.CSP.dll</HintPath>", File.ReadAllText(Path.Combine(folder, "Chat", "Chat.csproj")));
            Assert.True(File.Exists(Path.Combine(folder, "Chat", "OBLAVIK.CSP.dll")));
        }

        [Fact]
        public void WithoutAProcessOKIsDisabledAndAMissingFolderIsReported()
        {
            // A model with only a variable has no process, so P cannot be chosen, OK stays
            // disabled and the run exits with 1. The second run passes a valid model but no out
            // folder, and it must stop before generating anything.
            var (code, output, _) = Generate("var x = 0;\n", "P");
            Assert.Equal(1, code);
            Assert.Contains("OK is disabled.", output);

            (code, output, _) = Generate(Model, "Pair", false);
            Assert.Equal(1, code);
            Assert.Contains("Output folder does not exist", output);
            Assert.DoesNotContain("CS code generated", output);
        }
    }
}
