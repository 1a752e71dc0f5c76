/*
 * Matches a fixed-length tuple of sub-patterns against either another tuple pattern or a tuple
 * value of the same length, binding variables into a shared name-to-term dictionary. Each element
 * must be both an IPattern and an ORCProcessBase, since the class switches between the two views
 * freely. Variable collection, linearity checks, free variables and substitution all walk the
 * elements in order and combine their results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.ORC.Ultility;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using ORCUltility = OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    public sealed class TuplePattern : ORCProcessBase, IPattern
    {
        public IPattern[] Values;
        public TuplePattern(IPattern[] values)
        {
            this.Values = values;

            // The ID is the TUPLEPATTERN prefix followed by each element's ID, with a DELIM after
            // every element, including the last.
            StringBuilder id = new StringBuilder(50);
            id.Append(ORCConstant.TUPLEPATTERN);
            foreach (IPattern p in Values)
            {
                id.Append((p as ORCProcessBase).ProcessID);
                id.Append(ORCConstant.DELIM);
            }
            this.ProcessID = DataManager.InitializeProcessID(id.ToString());
        }

        public TuplePattern(List<IPattern> values)
            : this(values.ToArray())
        {
        }

        /// <summary>
        /// True only when every element is a value, so an empty tuple pattern counts as a value.
        /// </summary>
        public override bool IsValue()
        {
            foreach (IPattern p in Values)
            {
                if (!(p as ORCProcessBase).IsValue())
                    return false;
            }
            return true;
        }

        #region Override Methods
        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            throw new NotImplementedException();
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            throw new NotImplementedException();
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            List<IPattern> newContainer = new List<IPattern>(Values.Length);
            for (int i = 0; i < Values.Length; i++)
            {
                // The substituted element is cast back to IPattern, so every element's
                // ClearConstant result must still be a pattern.
                newContainer.Add((IPattern)(Values[i] as ORCProcessBase).ClearConstant(constMapping));
            }
            return new TuplePattern(newContainer);
        }
        #endregion

        #region Public Methods
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(50);
            sb.Append("(");
            foreach (IPattern p in Values)
            {
                sb.Append(p.ToString());
                sb.Append(",");
            }
            // Drops the trailing comma; the guard keeps an empty pattern printing as "()". For
            // example, elements x and _ print as "(x,_)".
            if (Values.Length > 0)
                sb.Remove(sb.Length - 1, 1);
            sb.Append(")");
            return sb.ToString();
        }

        public void PatternMatching(ORCProcessBase pattern, Dictionary<string, ORCProcessBase> mappings)
        {
            ORCUltility.HashSet<string> vars = new ORCUltility.HashSet<string>();
            // Linearity is checked first with a fresh set, so a pattern such as (x,x) is rejected
            // before anything is bound.
            if (!this.IsExpressionLinear(vars))
                throw new PatternMatchingException("Tuple pattern must contain distinct variable");

            // The nested ifs throw only when the target is neither a TuplePattern nor a Tuple of
            // the same length as this pattern.
            if(!(pattern is TuplePattern) || (pattern as TuplePattern).Values.Length != Values.Length)
              if(!(pattern is Tuple) || (pattern as Tuple).Procs.Length != Values.Length)
                  throw new PatternMatchingException("Tuple Expression matching failed");
                      
            if (pattern is TuplePattern)
            {
                TuplePattern ptPattern = pattern as TuplePattern;
                // Elements are matched pairwise into the caller's dictionary. If a later element
                // throws, bindings made by earlier ones stay in mappings. For example, (x,_)
                // matched against the tuple (1,2) leaves x bound to 1.
                for (int i = 0; i < Values.Length; i++)
                {
                    Values[i].PatternMatching(ptPattern.Values[i] as ORCProcessBase, mappings);
                }
            }
            else //pattern is Tuple
            {
                ORC.LTS.Tuple ptTuple = pattern as ORC.LTS.Tuple;
                for (int i = 0; i < Values.Length; i++)
                {
                    Values[i].PatternMatching(ptTuple.Procs[i], mappings);
                }
            }
        }

        public bool IsExpressionLinear(ORCUltility.HashSet<string> varUsed)
        {
            // varUsed is shared across elements and keeps every name added before a repeat is
            // found.
            foreach (IPattern p in Values)
            {
                if (!p.IsExpressionLinear(varUsed))
                    return false;
            }
            return true;
        }

        public Dictionary<string, List<Variable>> GetPatternVarsWithRefs()
        {
            Dictionary<string, List<Variable>> db = new Dictionary<string, List<Variable>>(50);
            foreach (IPattern p in Values)
            {
                Dictionary<string, List<Variable>> db2 = p.GetPatternVarsWithRefs();
                Ultility.Ultility.JoinVarDatabase(ref db, db2);
            }
            return db;
        }

        public ORCUltility.HashSet<string> GetPatternVars()
        {
            ORCUltility.HashSet<string> vars = new ORCUltility.HashSet<string>(50);
            foreach (IPattern p in Values)
            {
                ORCUltility.HashSet<string> vars2 = p.GetPatternVars();
                vars = vars.Union(vars2);
            }
            return vars;
        }

        public override ORCUltility.HashSet<string> FreeVariables()
        {
            ORCUltility.HashSet<string> vars = new ORCUltility.HashSet<string>();
            foreach (IPattern pattern in this.Values)
            {
                vars = vars.Union(((ORCProcessBase)pattern).FreeVariables());
            }
            return vars;
        }
        #endregion
    }
}
