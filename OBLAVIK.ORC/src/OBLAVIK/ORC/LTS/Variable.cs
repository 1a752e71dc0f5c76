/*
 * A named variable that acts both as a process term and as the simplest pattern. As a term it
 * makes no move and is never a value, so it has to be replaced through ClearConstant. As a pattern
 * it binds its name to whatever term it is matched against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBLAVIK.ORC.Ultility;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using ORCUltility = OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    public sealed class Variable : ORCProcessBase, IPattern
    {
        public string Var;
        public Variable(string var)
        {
            this.Var = var;
            // The ID string is just the name, with no prefix.
            this.ProcessID = DataManager.InitializeProcessID(var);
        }

        public override bool IsValue()
        {
            return false;
        }
        #region Override Methods
        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            throw new NotImplementedException();
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            ORCProcessBase temp = null;

            // Returns the mapped term when the name is bound and this same instance otherwise, so
            // unbound variables pass through substitution unchanged.
            if (constMapping.TryGetValue(this.Var, out temp))
            {
                return temp;
            }
            return this;
        }
        #endregion

        #region Public Methods
        public override String ToString()
        {
            return this.Var;
        }

        public bool IsExpressionLinear(ORCUltility.HashSet<string> varUsed)
        {
            // Adds the name to varUsed as a side effect; a second occurrence of the same name
            // returns false.
            if (varUsed.Contains(this.Var))
                return false;
            else
            {
                varUsed.Add(this.Var);
                return true;
            }
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            // An empty list means no step, so Denotational evaluation of an unbound variable ends
            // in DenotationalNoValueException.
            return new List<Configuration>(0);
        }

        public Dictionary<string, List<Variable>> GetPatternVarsWithRefs()
        {
            Dictionary<string, List<Variable>> temp = new Dictionary<string, List<Variable>>(1);
            List<Variable> container = new List<Variable>(50);
            container.Add(this);
            temp.Add(this.Var, container);

            return temp;
        }

        public ORCUltility.HashSet<string> GetPatternVars()
        {
            ORCUltility.HashSet<string> temp = new ORCUltility.HashSet<string>(1);
            temp.Add(this.Var);
            return temp;
        }

        public void PatternMatching(ORCProcessBase pattern, Dictionary<string, ORCProcessBase> mappings)
        {
            ORCProcessBase t = null;
            if (mappings.TryGetValue(this.Var, out t))
            {
                // An existing binding is compared with the new term by text, so two terms that
                // print the same are treated as equal.
                if (t.ToString() != pattern.ToString())
                {
                    throw new PatternMatchingException("Variable " + this.Var + " matching failed. Expecting " + pattern);
                }

            }
            mappings.Add(this.Var, pattern);
        }

        public override ORCUltility.HashSet<string> FreeVariables()
        {
            ORCUltility.HashSet<string> vars = new ORCUltility.HashSet<string>();
            vars.Add(this.Var);
            return vars;
        }
        #endregion
    }
}
