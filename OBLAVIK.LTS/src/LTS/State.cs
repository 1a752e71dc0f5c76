using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// A state of a graph process (a &lt;State&gt; of the model), with the transitions leaving it.
    /// </summary>
    public sealed class State
    {
        public string Name;
        public bool IsInitial;
        public List<Transition> OutgoingTransitions = new List<Transition>();

        public State(string name, bool isInitial)
        {
            Name = name;
            IsInitial = isInitial;
        }

        /// <summary>
        /// The state of a graph instance: states hold no expressions, so only the transitions
        /// change with the constants.
        /// </summary>
        public State ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new State(Name, IsInitial);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
