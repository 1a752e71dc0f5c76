/*
 * Implements the parse console command: it checks that the .nm file exists, parses it and runs the
 * well-formedness check, printing each issue it finds. Unlike eval, it never evaluates the
 * expression and does not abort on issues; Run still returns 0 after they are listed.
 */
using System;
using System.IO;
using ManyConsole;
using Sprache;

namespace NPAT
{
	public class ParseCmd : ConsoleCommand
	{
		public string FileLocation { get; set; }

		public ParseCmd()
		{
			IsCommand("parse", "Parse a nested model checking problem.");
			HasLongDescription("This command can be used to check if a nested model checking problem is well-formed.");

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

			var directory = Path.GetDirectoryName(FileLocation);
			// Model paths in the expression are checked relative to the input file's directory,
			// with . standing in for a bare file name.
			var baseDirectory = (directory.Length == 0 ? "." : directory) + Path.DirectorySeparatorChar;
			var input = File.ReadAllText(FileLocation);

			try
			{
				var element = NmParser.ParseNm(input);

				Console.WriteLine("The input expression is syntactically well-formed!");

				var issues = element.CheckWellFormedness(baseDirectory, new System.Collections.Generic.List<NmAst.ValuedBinding>());
				if (issues.Count > 0)
				{
					Console.WriteLine("The input is not well-formed.");
					foreach (var issue in issues)
					{
						Console.WriteLine(issue);
					}
				}
				else
				{
					Console.WriteLine("The input expression is well-formed, no issues detected!");
				}
			}
			catch (ParseException ex)
			{
				// Only Sprache parse errors are caught, and their message is prefixed before it is
				// reported.
				Utils.CleanExit("There was an parsing error: " + ex.Message);
			}

			return 0;
		}
	}
}
