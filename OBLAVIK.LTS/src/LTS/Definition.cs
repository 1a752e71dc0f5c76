using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// A process defined in the declaration block, P(x, y) = Process, with what is known about
    /// it: its declared alphabet (#alphabet), the global variables it uses.
    /// </summary>
    public sealed class Definition
    {
        public string Name;
        public List<string> LocalVariables;
        public LTSProcessBase Process;

        public EventCollection AlphabetEvents;
        public List<string> Alphabets;
        public bool AlphabetsCalculable;

        public List<string> GlobalVars = new List<string>();
        public List<string> Channels = new List<string>();
        public bool MustAbstract;

        public Definition(string name, List<string> localVariables)
        {
            Name = name;
            LocalVariables = localVariables;
        }

        public override string ToString()
        {
            return Name + "(" + string.Join(",", LocalVariables) + ")=" + Process + ";";
        }
    }
}
