/*
 * Helpers that sit between the syntax tree and the external checker: they read model text, fill in
 * placeholders, map file extensions to a model type, and run LINK.exe from the entry assembly's
 * folder. LINK.exe receives the model on standard input and answers with a number on standard
 * output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace NPAT
{
	public class OblavikUtils
	{
		public enum ModelType
		{
			CSP,
			PCSP,
		}

		public static string ReadModel(string filePath)
		{
			if (!File.Exists(filePath))
			{
				Utils.CleanExit("File not found: " + filePath);
			}

			var modelCode = File.ReadAllText(filePath);

			return modelCode;
		}

		/// <summary>
		/// Replaces every occurrence of the bracketed placeholder; text that lacks it comes back
		/// unchanged.
		/// </summary>
		public static string ReplaceValues(string input, string placeholder, long value)
		{
			var modified = input.Replace("[" + placeholder + "]", value.ToString());
			return modified;
		}

		/// <summary>
		/// The mc and mmc forms of a format map to the same type, and any other extension throws.
		/// </summary>
		public static ModelType ExtensionModelType(string extension)
		{
			if (extension == ".csp" || extension == ".mcsp")
			{
				return ModelType.CSP;
			}
			else if (extension == ".pcsp" || extension == ".mpcsp")
			{
				return ModelType.PCSP;
			}
			else
			{
				throw new InvalidOperationException();
			}
		}

		public static string ModuleName(ModelType modelType)
		{
			if (modelType == ModelType.CSP)
			{
				return "CSP";
			}
			else if (modelType == ModelType.PCSP)
			{
				return "PCSP";
			}
			else
			{
				throw new InvalidOperationException();
			}
		}
		
		public static long GetOblavikResult(string model, ModelType modelType)
		{
			try
			{
				var currentDir = Assembly.GetEntryAssembly().Location;
				var dllDir = Path.GetDirectoryName(currentDir) + Path.DirectorySeparatorChar;

				using (var proc = new Process())
				{
					proc.StartInfo.UseShellExecute = false;

					proc.StartInfo.FileName = dllDir + "LINK.exe";
					proc.StartInfo.RedirectStandardInput = true;
					proc.StartInfo.RedirectStandardOutput = true;
					proc.StartInfo.UseShellExecute = false;
					proc.StartInfo.CreateNoWindow = true;
					proc.Start();
					// The whole model text is written first, then the line E_O_M, and the process
					// is awaited before its output is read.
					proc.StandardInput.WriteLine(model);
					proc.StandardInput.WriteLine("E_O_M");
					proc.WaitForExit();

					var result = proc.StandardOutput.ReadToEnd();

					// Exit codes 1 to 3 get specific messages and any other positive code gets the
					// general one; zero or negative codes go on to parsing.
					if (proc.ExitCode > 0)
					{
						if (proc.ExitCode == 1)
						{
							Utils.CleanExit("OBLAVIK failed with a parsing  error");
						}
						else if (proc.ExitCode == 2)
						{
							Utils.CleanExit("OBLAVIK failed cause no assertion was found");
						}
						else if (proc.ExitCode == 3)
						{
							Utils.CleanExit("OBLAVIK failed cause model is too big, out of memory");
						}
						Utils.CleanExit("OBLAVIK failed unexpectedly");
					}

					// The entire output must parse as one long; a failure here, like any exception
					// in the try, reaches the catch and is reported with its message.
					var resultNumber = long.Parse(result);
					return resultNumber;
				}
			}
			catch (Exception ex)
			{
				Utils.CleanExit("OBLAVIK" + ex.Message);
				throw new InvalidOperationException();
			}
		}
	}
}
