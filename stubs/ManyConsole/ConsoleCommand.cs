// Stand-in for the ManyConsole library's ConsoleCommand (ManyConsole is not served by NuGet).
// Only the members that NPAT calls; options are parsed with Mono.Options.
using System;
using System.Collections.Generic;
using Mono.Options;

namespace ManyConsole
{
    public abstract class ConsoleCommand
    {
        public string Command { get; private set; }
        public string OneLineDescription { get; private set; }
        public string LongDescription { get; private set; }
        public OptionSet Options { get; } = new OptionSet();

        // Each required option: its longest name, and whether it was seen in the last parse.
        internal readonly List<KeyValuePair<string, Func<bool>>> RequiredOptions = new List<KeyValuePair<string, Func<bool>>>();

        public ConsoleCommand IsCommand(string command, string oneLineDescription)
        {
            Command = command;
            OneLineDescription = oneLineDescription;
            return this;
        }

        public ConsoleCommand HasLongDescription(string longDescription)
        {
            LongDescription = longDescription;
            return this;
        }

        public ConsoleCommand HasRequiredOption(string prototype, string description, Action<string> action)
        {
            bool seen = false;
            Options.Add(prototype, description, v => { seen = true; action(v); });
            string longest = "";
            foreach (var name in prototype.Split('|'))
            {
                var bare = name.TrimEnd('=', ':');
                if (bare.Length > longest.Length) longest = bare;
            }
            RequiredOptions.Add(new KeyValuePair<string, Func<bool>>(longest, () => seen));
            return this;
        }

        public abstract int Run(string[] remainingArguments);
    }
}
