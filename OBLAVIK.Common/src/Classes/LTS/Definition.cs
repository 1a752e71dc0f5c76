using System.Collections.Generic;
using OBLAVIK.Common.Classes.DataStructure;

namespace OBLAVIK.Common.Classes.LTS
{
    /// <summary>
    /// A named process definition P(x, y) = Process, with what is known about it: its declared
    /// alphabet, the global variables and channels it uses, the ranges of its parameters.
    /// </summary>
    public class Definition
    {
        public string Name;
        public string[] LocalVariables;
        public ProcessBase Process;

        /// <summary>
        /// The alphabet declared with #alpha, or null.
        /// </summary>
        public EventCollection AlphabetEvents;

        /// <summary>
        /// The computed alphabet, valid when AlphabetsCalculable.
        /// </summary>
        public List<string> Alphabets;
        public bool AlphabetsCalculable;

        public List<string> GlobalVars = new List<string>();
        public List<string> Channels = new List<string>();
        public bool MustAbstract;

        public StringDictionary<int> ParameterLowerBound = new StringDictionary<int>();
        public StringDictionary<int> ParameterUpperLowerBound = new StringDictionary<int>();

        public Definition(string name, string[] vars, ProcessBase process)
        {
            Name = name;
            LocalVariables = vars ?? new string[0];
            Process = process;
        }

        public override string ToString()
        {
            return Name + "(" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList(LocalVariables) + ")=" + Process + ";";
        }
    }
}
