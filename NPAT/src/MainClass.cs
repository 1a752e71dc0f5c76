/*
 * Finds the ManyConsole commands in this assembly and dispatches the command-line arguments to
 * them, returning the dispatcher's result as the process exit code.
 */
using System;
using System.Collections.Generic;
using ManyConsole;
using Sprache;

namespace NPAT
{
    class MainClass
    {
        public static int Main(string[] args)
        {
            IEnumerable<ConsoleCommand> commands = GetCommands();
            return ConsoleCommandDispatcher.DispatchCommand(commands, args, Console.Out, false);
        }

        public static IEnumerable<ConsoleCommand> GetCommands()
        {
            // Commands are discovered by scanning this assembly, so a new command class here is
            // picked up without registering it.
            return ConsoleCommandDispatcher.FindCommandsInSameAssemblyAs(typeof(MainClass));
        }
    }
}
