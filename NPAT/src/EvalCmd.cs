/*
 * Implements the eval console command: it reads a .nm file, parses it with NmParser, runs the
 * well-formedness check over the whole tree and, only when no issues come back, evaluates it and
 * prints the result with its run-time. Both passes start from an empty binding list and from the
 * directory of the input file, against which model paths in the expression are resolved.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using ManyConsole;
using Sprache;

namespace NPAT
{
	public class EvalCmd : ConsoleCommand
	{
		/// <summary>
		/// Set from the required -f or --file option before Run is called.
		/// </summary>
		public string FileLocation { get; set; }

		public EvalCmd()
		{
			IsCommand("eval", "Evaluate a nested model checking problem.");
			HasLongDescription("This command can be used to obtain the result of a nested model checking problem.");

			HasRequiredOption("f|file=", "The full path of the nested model checking problem file.", p => FileLocation = p);
		}

		public override int Run(string[] remainingArguments)
		{
			if (!File.Exists(FileLocation))
			{
				Utils.CleanExit("File not found: " + FileLocation);
			}

			var extension = Path.GetExtension(FileLocation);
			if (extension != ".nm")
			{
				Utils.CleanExit("Unknown input extension: " + extension);
			}

			// The trailing separator lets model paths be appended directly, for example "dir/" +
			// "m.csp". A bare file name lies in the current directory, ".".
			var directory = Path.GetDirectoryName(FileLocation);
			var baseDirectory = (directory.Length == 0 ? "." : directory) + Path.DirectorySeparatorChar;
			var input = File.ReadAllText(FileLocation);

			try
			{
				var element = NmParser.ParseNm(input);

				Console.WriteLine("Successfully parsed the input nested model checking problem expression.");

				var issues = element.CheckWellFormedness(baseDirectory, new List<NmAst.ValuedBinding>());
				if (issues.Count > 0)
				{
					Console.WriteLine("The input is not well-formed.");
					foreach (var issue in issues)
					{
						Console.WriteLine(issue);
					}
					Utils.CleanExit("The evaluation has been aborted.");
				}

				Console.WriteLine("Evaluating...");

				// The stopwatch wraps only Eval, so the reported run-time leaves out reading,
				// parsing and the well-formedness check.
				var stopWatch = Stopwatch.StartNew();
				var result = element.Eval(baseDirectory, new List<NmAst.ValuedBinding>());
				stopWatch.Stop();
				var elapsedMs = stopWatch.ElapsedMilliseconds;

				Console.WriteLine("Result: " + result);
				Console.WriteLine("Run-time: " + elapsedMs + " ms.");
			}
			catch (ParseException ex)
			{
				// Only parse errors are caught here, and the Sprache message is passed on as it
				// is.
				Utils.CleanExit(ex.Message);
			}

			return 0;
		}
	}
}
