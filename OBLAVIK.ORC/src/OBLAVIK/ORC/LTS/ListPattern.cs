/*
 * Matches a List value of the same length by giving each element to the element pattern in the
 * same position. All bindings go into one shared mappings table. As a process it has no steps, no
 * free variables and nothing to substitute. Its variables and their references are the union of
 * its elements'.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A list pattern [p1, ..., pn]: it matches a list value of n elements, element by element.
    /// </summary>
    public sealed class ListPattern : ORCProcessBase, IPattern
    {
        public IPattern[] Values;

        public ListPattern(List<IPattern> values)
        {
            Values = values.ToArray();
            StringBuilder id = new StringBuilder(ORCConstant.LISTPATTERN);
            foreach (IPattern p in Values)
            {
                id.Append((p as ORCProcessBase).ProcessID).Append(ORCConstant.DELIM);
            }
            ProcessID = DataManager.InitializeProcessID(id.ToString());
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            // A pattern is not a runnable term, so it has no steps.
            return new List<Configuration>(0);
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            // A pattern is returned unchanged, so outer substitution does not replace its
            // variables.
            return this;
        }

        public override string ToString()
        {
            return "[" + string.Join(",", (object[])Values) + "]";
        }

        public void PatternMatching(ORCProcessBase value, Dictionary<string, ORCProcessBase> mappings)
        {
            // Linearity is checked again on every match with a fresh set. For example, [x, x]
            // always fails.
            if (!IsExpressionLinear(new OBLAVIK.ORC.Ultility.HashSet<string>()))
                throw new PatternMatchingException("List pattern must contain distinct variable");
            List list = value as List;
            // The value must be a List of exactly the pattern's length. For example, [a, b] does
            // not match a 3-element list.
            if (list == null || list.Procs.Count != Values.Length)
                throw new PatternMatchingException("List Expression matching failed");
            for (int i = 0; i < Values.Length; i++)
            {
                // If a later element fails, the bindings already made by earlier elements stay in
                // mappings when the exception leaves.
                Values[i].PatternMatching(list.Procs[i], mappings);
            }
        }

        /// <summary>
        /// All elements share varUsed, so a name used both here and in a sibling pattern outside
        /// this list also fails.
        /// </summary>
        public bool IsExpressionLinear(OBLAVIK.ORC.Ultility.HashSet<string> varUsed)
        {
            foreach (IPattern p in Values)
            {
                if (!p.IsExpressionLinear(varUsed))
                    return false;
            }
            return true;
        }

        public Dictionary<string, List<Variable>> GetPatternVarsWithRefs()
        {
            Dictionary<string, List<Variable>> db = new Dictionary<string, List<Variable>>();
            foreach (IPattern p in Values)
            {
                Ultility.Ultility.JoinVarDatabase(ref db, p.GetPatternVarsWithRefs());
            }
            return db;
        }

        public OBLAVIK.ORC.Ultility.HashSet<string> GetPatternVars()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> vars = new OBLAVIK.ORC.Ultility.HashSet<string>();
            foreach (IPattern p in Values)
            {
                vars = vars.Union(p.GetPatternVars());
            }
            return vars;
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            // The pattern's own variables are binders, not free uses, so it reports no free
            // variables.
            return new OBLAVIK.ORC.Ultility.HashSet<string>();
        }
    }
}
