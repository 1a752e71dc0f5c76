/*
 * Runs the model checker from the command line. Main reads option flags followed by an input file
 * and an output file, then passes either one specification file or, in batch mode, a list of
 * specifications to RunOneSpec. RunOneSpec parses each specification text and verifies every
 * assertion it declares, using the chosen fairness, partial order and parallel settings. It
 * appends each result and its statistics to the output file. PrintHelp and PrintVersion end the
 * run early, and the version text comes from the assembly attribute accessors at the end of the
 * class.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;
using OBLAVIK.ModelChecking;
using System.Diagnostics;
using OBLAVIK.ModelChecking.Examples;

namespace OBLAVIK.Console
{
    class Program
    {
        /// <summary>
        /// Static because Main sets it from -v and RunOneSpec reads it; when true, each assertion's
        /// report is echoed to the console as well as written to the output file.
        /// </summary>
        private static bool isVerbose = false;

        static void Main(string[] args)
        {
            bool isBatch = false;
            // Each of -gf, -sf and -wf simply overwrites this value, so the last fairness flag on
            // the command line wins.
            OBLAVIK.ModelChecking.ModelChecking.FairnessType fairnessType = OBLAVIK.ModelChecking.ModelChecking.FairnessType.NO_FAIRNESS;
            bool USE_POR = false;
            bool USE_PARALLEL = false;
            // Both files are assigned only on the branch that parses options; every other branch
            // returns or throws, so they are always set once verification begins.
            string inputFile;
            string outputFile;

            try
            {
                if (args.Length == 0)
                {
                    System.Console.Out.Write("Invalid arguments.");
                    PrintHelp();
                    return;
                }
                else if (args.Length == 1)
                {
                    string option = args[0];
                    switch (option)
                    {
                        case "-help":
                        case "-h":
                            PrintHelp();
                            return;
                        case "-ver":
                            PrintVersion();
                            return;
                        default:
                            // Any single argument other than -help (-h) or -ver is rejected, because a
                            // run needs both an input and an output file. The throw is caught
                            // below, which prints the usage text.
                            throw new Exception();
                    }
                }
                else
                {
                    int i;
                    // Every argument except the last two is treated as an option, so the loop
                    // stops at Length-2. For example, {"-p","-v","in.txt","out.txt"} handles
                    // indexes 0 and 1 as options and leaves i at 2; with exactly two arguments the
                    // loop does not run and both are taken as files.
                    for (i = 0; i < args.Length-2; i++)
                    {
                        string option = args[i];

                        switch (option)
                        {
                            case "-p":
                                USE_POR = true;
                                break;

                            case "-l":
                                USE_PARALLEL = true;
                                break;

                            case "-v":
                                isVerbose = true;
                                break;

                            case "-b":
                                isBatch = true;
                                break;

                            case "-gf":
                                fairnessType = OBLAVIK.ModelChecking.ModelChecking.FairnessType.GLOBAL_FAIRNESS;
                                break;

                            case "-sf":
                                fairnessType = OBLAVIK.ModelChecking.ModelChecking.FairnessType.STRONG_FAIRNESS;
                                break;

                            case "-wf":
                                fairnessType = OBLAVIK.ModelChecking.ModelChecking.FairnessType.WEAK_FAIRNESS;
                                break;

                            // A help or version request anywhere among the options ends the run
                            // without verifying, even if other flags came before it.
                            case "-help":
                            case "-h":
                                PrintHelp();
                                return;

                            case "-ver":
                                PrintVersion();
                                return;

                            default:
                                // An unknown option, including a file name placed among the
                                // options, reaches the catch below, which prints the usage text.
                                throw new Exception();
                        }
                    }

                    // After the loop, i is the first index past the options, so the input is
                    // args[Length-2] and the output is args[Length-1].
                    inputFile = args[i++];
                    outputFile = args[i];
                }
            }
            catch(Exception)
            {
                System.Console.Out.Write("Invalid arguments.");
                PrintHelp();
                return;
            }

            //start verification
            try
            {
                StringBuilder sb = new StringBuilder();
                // The output file is opened before any input is read, so a bad output path fails
                // before verification starts.
                StreamWriter sw = new StreamWriter(outputFile);
                string specString = "";
                // In batch mode each input line names one specification: either a file given as
                // "-f path", or a built-in example given as "-e name args".
                if (isBatch)
                {
                    StreamReader sr = new StreamReader(inputFile);
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        // A fresh builder for each line means the line's banner goes out only with
                        // that line's results; RunOneSpec writes it together with the first
                        // assertion's report.
                        sb = new StringBuilder();
                        sb.AppendLine("*******************************************************");
                        sb.AppendLine("*" + line);
                        sb.AppendLine("*******************************************************");
                        
                        // Tokens are split on single spaces, so the fixed positions used below
                        // assume exactly one space between words. A line with too few tokens
                        // throws, which ends the whole batch through the catch below after earlier
                        // lines have already been written.
                        string[] asserts = line.Split(' ');

                        // Lines starting with anything other than -f or -e produce no output, not
                        // even their banner.
                        if (asserts[0] == "-f")
                        {
                            StreamReader sr2 = new StreamReader(asserts[1]);
                            specString = sr2.ReadToEnd();

                            RunOneSpec(specString, sw, sb, USE_POR, USE_PARALLEL, fairnessType);
                        }
                        else if (asserts[0] == "-e")
                        {
                            // Example names match case-insensitively. The size token is parsed as
                            // an integer, and each later token becomes a flag by exact comparison
                            // with a keyword. So "-e dp 5 fair all think live" turns on all four
                            // dining philosopher flags, and any other word in one of those
                            // positions turns that flag off.
                            switch (asserts[1].ToLower())
                            {
                                case "dp":
                                    specString = Examples.LoadDP(int.Parse(asserts[2]), asserts[3] == "fair", asserts[4] == "all", asserts[5] == "think", asserts[6] == "live");
                                    break;
                                case "ms":
                                    specString = Examples.LoadMS(int.Parse(asserts[2]), asserts[3] == "fair");
                                    break;
                                case "rw":
                                    specString = Examples.LoadRW(int.Parse(asserts[2]), asserts[3] == "fair");
                                    break;
                                case "bc":
                                    specString = Examples.LoadBridgePuzzle(int.Parse(asserts[2]));
                                    break;
                                case "le":
                                    specString = Examples.LoadLeaderElectionCompleteGraph(int.Parse(asserts[2]), asserts[3] == "fair");
                                    break;
                            }
                            RunOneSpec(specString, sw, sb, USE_POR, USE_PARALLEL, fairnessType);
                        }
                    }
                }
                else
                {
                    // Outside batch mode the whole input file is read as one specification.
                    StreamReader sr = new StreamReader(inputFile);
                    specString = sr.ReadToEnd();
                    RunOneSpec(specString, sw, sb, USE_POR, USE_PARALLEL, fairnessType);
                }
            }
            catch(Exception e)
            {
                // Any failure while reading, parsing or verifying stops the run here. Reports
                // already flushed for earlier assertions stay in the output file, and the success
                // message is not printed.
                System.Console.Out.Write("Error occurred: " + e.Message);
                return;
            }

            System.Console.Out.Write("OBLAVIK finished successfully.");
        }

        /// <summary>
        /// Verifies each assertion of one specification in turn and writes one report per
        /// assertion. sb arrives holding whatever the caller has already put in it, such as the
        /// batch banner, and that text is written together with the first assertion's report.
        /// </summary>
        private static void RunOneSpec(string specString, StreamWriter sw, StringBuilder sb, bool usePOR, bool useParallel, OBLAVIK.ModelChecking.ModelChecking.FairnessType fairType)
        {
            OBLAVIK.ModelChecking.ModelChecking.Specification m = new OBLAVIK.ModelChecking.ModelChecking.Specification(specString, "");
            m.AssignDataManager(OBLAVIK.ModelChecking.ModelChecking.DataManagerType.RecursiveUnifiedMap);

            foreach (OBLAVIK.ModelChecking.ModelChecking.AssertionBase en in m.AssertionDatabase.Values)
            {
                // Each assertion's block begins with a separator line followed by the assertion's
                // text form.
                sb.AppendLine("=======================================================");
                sb.AppendLine("Assertion: " + en);
        
                // Initialize receives the fairness setting; the partial order and parallel
                // switches are then set on each assertion separately before RunVerification is
                // called.
                en.Initialize(null, m, fairType);
                en.ApplyPOR = usePOR;
                en.ParallelVerification = useParallel;
                Stopwatch sw2 = new Stopwatch();
                // GetTotalMemory(true) collects garbage first, so the baseline leaves out earlier
                // leftovers. The reading taken after verification does not collect, so the
                // difference includes garbage the run left behind.
                long beforeMem = GC.GetTotalMemory(true);
                sw2.Start();
                // Only this call is timed; the setup above and the report formatting below fall
                // outside the measured interval.
                en.RunVerification();
                sw2.Stop();
                long afterMem = GC.GetTotalMemory(false);
                // The report holds the assertion's result string, then search depth, transition
                // count, visited states taken from the assertion's data manager, elapsed seconds
                // and memory.
                sb.AppendLine(en.GetResultString());
                sb.AppendLine("Verification Statistics\r\n");
                sb.AppendLine("Search Depth:" + en.SearchedDepth);
                sb.AppendLine("Total Transitions:" + en.Transitions);
                sb.AppendLine("Visited States:" + en.DataManager.GetNoOfStates());
                sb.AppendLine("Time Used:" + sw2.Elapsed.TotalSeconds + "s");
                // The byte difference is divided by 1000, so a growth of 2,500,000 bytes is
                // reported as 2500KB.
                sb.AppendLine("Memory Used:" + ((afterMem - beforeMem)/1000.0) + "KB");
                sb.AppendLine("");
                string resultText = sb.ToString();
                sw.Write(resultText);
                // Flushing after every assertion keeps each completed report in the file if a
                // later assertion or batch line throws.
                sw.Flush();
                // Only the local builder is replaced, so the caller's text appears once, ahead of
                // the first assertion, and each later assertion starts from an empty builder.
                sb = new StringBuilder();

                if (isVerbose)
                {
                    System.Console.Out.Write(resultText);
                }
            }
        }

        /// <summary>
        /// Main calls this both on an explicit help request and on any argument error.
        /// </summary>
        private static void PrintHelp()
        {
            System.Console.Out.Write("usage: OBLAVIK.Concole [options] inputFile outputFile\n");
            System.Console.Out.Write("options:\n");
            System.Console.Out.Write(" -b: (B)atch mode, the inputFile will be the batch file containing lines of examples\n");
            System.Console.Out.Write("     specify an input example in batch file: -f inputFile\n");
            System.Console.Out.Write("     specify a built-in Dinning Philosopher example in batch file: -e dp 5 fair all think live\n");
            System.Console.Out.Write("     specify a built-in Milner's scheduler example in batch file: -e ms 8 fair\n");
            System.Console.Out.Write("     specify a built-in Reader-Writer example in batch file: -e rw 10 fair\n");
            System.Console.Out.Write("     specify a built-in Bridge Crossing Puzzle example in batch file: -e bc 10\n");
            System.Console.Out.Write("     specify a built-in Leader Election Protocol example in batch file: -e le 10 fair\n");
            System.Console.Out.Write(" -gf: add global fairness constraints in the model.\n");
            System.Console.Out.Write(" -sf: add strong fairness constraints in the model.\n");
            System.Console.Out.Write(" -wf: add weak fairness constraints in the model.\n");
            System.Console.Out.Write(" -h: print (H)elp information.\n");
            System.Console.Out.Write(" -p: Apply (P)artial order reduction.\n");
            System.Console.Out.Write(" -l: Apply paralle(L) verification.\n");
            System.Console.Out.Write(" -v: (V)erbose mode.\n");
            System.Console.Out.Write(" -ver: (VER)sion.\n");
        }

        static private void PrintVersion()
        {
            System.Console.Out.WriteLine(AssemblyProduct);
            System.Console.Out.WriteLine(string.Format("Version {0}", AssemblyVersion));
            System.Console.Out.WriteLine(AssemblyCopyright);
            System.Console.Out.WriteLine(AssemblyCompany);
            System.Console.Out.WriteLine(AssemblyDescription);
        }

        #region Assembly Attribute Accessors

        public static string AssemblyTitle
        {
            get
            {
                // Get all Title attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                // If there is at least one Title attribute
                if (attributes.Length > 0)
                {
                    // Select the first one
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // If it is not an empty string, return it
                    if (titleAttribute.Title != "")
                        return titleAttribute.Title;
                }
                // If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public static string AssemblyVersion
        {
            get
            {
                // The version comes from the assembly name rather than from an attribute, so
                // unlike the other accessors it has no empty-string fallback.
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public static string AssemblyDescription
        {
            get
            {
                // Get all Description attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                // If there aren't any Description attributes, return an empty string
                if (attributes.Length == 0)
                    return "";
                // If there is a Description attribute, return its value
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public static string AssemblyProduct
        {
            get
            {
                // Get all Product attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // If there aren't any Product attributes, return an empty string
                if (attributes.Length == 0)
                    return "";
                // If there is a Product attribute, return its value
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public static string AssemblyCopyright
        {
            get
            {
                // Get all Copyright attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                // If there aren't any Copyright attributes, return an empty string
                if (attributes.Length == 0)
                    return "";
                // If there is a Copyright attribute, return its value
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public static string AssemblyCompany
        {
            get
            {
                // Get all Company attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                // If there aren't any Company attributes, return an empty string
                if (attributes.Length == 0)
                    return "";
                // If there is a Company attribute, return its value
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion
    }
}
