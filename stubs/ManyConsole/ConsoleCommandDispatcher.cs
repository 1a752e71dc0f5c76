// Stand-in for the ManyConsole library's ConsoleCommandDispatcher (ManyConsole is not served by NuGet).
// Picks the command named by the first argument, parses its options, prints a usage text when the
// command or a required option is missing, and returns -1 in those cases.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Options;

namespace ManyConsole
{
    public static class ConsoleCommandDispatcher
    {
        public static IEnumerable<ConsoleCommand> FindCommandsInSameAssemblyAs(Type typeInSameAssembly)
        {
            return typeInSameAssembly.Assembly.GetTypes()
                .Where(t => typeof(ConsoleCommand).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .OrderBy(t => t.FullName)
                .Select(t => (ConsoleCommand)Activator.CreateInstance(t))
                .ToList();
        }

        public static int DispatchCommand(IEnumerable<ConsoleCommand> commands, string[] arguments, TextWriter consoleOut, bool skipExeInExpectedUsage)
        {
            var all = commands.ToList();
            var command = arguments.Length == 0 ? null
                : all.FirstOrDefault(c => string.Equals(c.Command, arguments[0], StringComparison.OrdinalIgnoreCase));
            if (command == null)
            {
                if (arguments.Length == 2 && string.Equals(arguments[0], "help", StringComparison.OrdinalIgnoreCase))
                {
                    command = all.FirstOrDefault(c => string.Equals(c.Command, arguments[1], StringComparison.OrdinalIgnoreCase));
                    if (command != null)
                    {
                        WriteCommandHelp(command, consoleOut, skipExeInExpectedUsage);
                        return -1;
                    }
                }
                WriteSummary(all, consoleOut);
                return -1;
            }

            try
            {
                var remaining = command.Options.Parse(arguments.Skip(1));
                foreach (var required in command.RequiredOptions)
                {
                    if (!required.Value())
                        throw new OptionException("Missing option: " + required.Key, required.Key);
                }
                if (remaining.Count > 0)
                    throw new OptionException("Extra parameters specified: " + string.Join(", ", remaining), null);
            }
            catch (OptionException e)
            {
                consoleOut.WriteLine();
                consoleOut.WriteLine(e.Message);
                WriteCommandHelp(command, consoleOut, skipExeInExpectedUsage);
                return -1;
            }
            return command.Run(new string[0]);
        }

        static void WriteSummary(List<ConsoleCommand> commands, TextWriter consoleOut)
        {
            consoleOut.WriteLine();
            consoleOut.WriteLine("Available commands are:");
            consoleOut.WriteLine();
            foreach (var c in commands)
                consoleOut.WriteLine("    {0,-12}- {1}", c.Command, c.OneLineDescription);
            consoleOut.WriteLine();
            consoleOut.WriteLine("    help <name> - For help with one of the above commands");
            consoleOut.WriteLine();
        }

        static void WriteCommandHelp(ConsoleCommand command, TextWriter consoleOut, bool skipExeInExpectedUsage)
        {
            consoleOut.WriteLine();
            consoleOut.WriteLine("'{0}' - {1}", command.Command, command.OneLineDescription);
            consoleOut.WriteLine();
            consoleOut.WriteLine(command.LongDescription);
            consoleOut.WriteLine();
            consoleOut.WriteLine("Expected usage: {0}{1} <options>", skipExeInExpectedUsage ? "" : AppDomain.CurrentDomain.FriendlyName + " ", command.Command);
            consoleOut.WriteLine("<options> available:");
            command.Options.WriteOptionDescriptions(consoleOut);
            consoleOut.WriteLine();
        }
    }
}
