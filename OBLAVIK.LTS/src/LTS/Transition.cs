using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// A link of a graph process: from a state to a state, with the label
    /// "[select] event [guard] {program}". Select binds variables to each value of their ranges,
    /// so one link stands for one transition per combination of values.
    /// </summary>
    public sealed class Transition
    {
        public State FromState;
        public State ToState;
        public List<ParallelDefinition> Select;
        public Event Event;
        public Expression Guard;
        public Expression Program;

        public Transition(State from, State to, List<ParallelDefinition> select, Event evt, Expression guard, Expression program)
        {
            FromState = from;
            ToState = to;
            Select = select ?? new List<ParallelDefinition>();
            Event = evt;
            Guard = guard;
            Program = program;
        }

        /// <summary>
        /// The transitions of a graph instance: the constants substituted, one transition for each
        /// combination of the select values, between the states of the instance with the same names.
        /// </summary>
        public IEnumerable<Transition> ClearConstantExtended(List<State> newStates, Dictionary<string, Expression> constMapping)
        {
            State from = newStates.Find(s => s.Name == FromState.Name);
            State to = newStates.Find(s => s.Name == ToState.Name);
            List<Dictionary<string, Expression>> mappings = new List<Dictionary<string, Expression>>();
            mappings.Add(new Dictionary<string, Expression>(constMapping));
            foreach (ParallelDefinition select in Select)
            {
                ParallelDefinition domain = select.ClearConstant(constMapping);
                List<Dictionary<string, Expression>> extended = new List<Dictionary<string, Expression>>();
                foreach (Dictionary<string, Expression> mapping in mappings)
                {
                    foreach (int value in domain.DomainValues)
                    {
                        Dictionary<string, Expression> m = new Dictionary<string, Expression>(mapping);
                        m[select.Parameter] = new IntConstant(value);
                        extended.Add(m);
                    }
                }
                mappings = extended;
            }

            foreach (Dictionary<string, Expression> mapping in mappings)
            {
                yield return new Transition(from, to, null, Event.ClearConstant(mapping),
                    Guard == null ? null : Guard.ClearConstant(mapping),
                    Program == null ? null : Program.ClearConstant(mapping));
            }
        }

        /// <summary>
        /// The variables the label reads or writes, less the select variables.
        /// </summary>
        public List<string> GetVars()
        {
            List<string> vars = new List<string>();
            List<Expression> parts = new List<Expression>();
            if (Event.ExpressionList != null)
            {
                parts.AddRange(Event.ExpressionList);
            }
            parts.Add(Guard);
            parts.Add(Program);
            foreach (Expression e in parts)
            {
                if (e != null)
                {
                    foreach (string v in e.GetVars())
                    {
                        if (!vars.Contains(v) && !Select.Exists(s => s.Parameter == v))
                        {
                            vars.Add(v);
                        }
                    }
                }
            }
            return vars;
        }

        public override string ToString()
        {
            string select = Select.Count == 0 ? "" : "[" + string.Join(";", Select) + "]";
            return FromState + " --" + select + Event + (Guard == null ? "" : "[" + Guard + "]") + (Program == null ? "" : "{" + Program + "}") + "--> " + ToState;
        }
    }
}
