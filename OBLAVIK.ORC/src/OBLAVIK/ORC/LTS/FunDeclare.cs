/*
 * Treats a def as a value that publishes itself. The def becomes callable through Invoke, which
 * CallOpt uses once the argument values are known. Invoke matches each parameter pattern against
 * its argument into one mappings table and adds the function's own name for recursion. It then
 * substitutes these bindings into the body with ClearConstant, and the substituted body runs in
 * the call's place. The function's name and its parameter variables are bound names: they are
 * removed from the free variables and kept out of any outer substitution.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A function definition def f(p1, ..., pn) = body. It is a value (the function); a call
    /// f(v1, ..., vn) runs the body with the parameters matched against the arguments and f bound
    /// to the function itself (so the body may call f again).
    /// </summary>
    public sealed class FunDeclare : ORCProcessBase, IDeclaration
    {
        public Variable Name;
        public IPattern[] Parameters;
        public ORCProcessBase Body;

        public FunDeclare(Variable name, List<IPattern> parameters, ORCProcessBase body)
        {
            Name = name;
            // The parameter list is copied into an array, so later changes to the caller's list do
            // not affect this definition.
            Parameters = parameters.ToArray();
            Body = body;
            // The ID combines the name, each parameter's ID and the body's ID.
            StringBuilder sb = new StringBuilder(ORCConstant.FUNDECLARE);
            sb.Append(name.Var).Append("(");
            foreach (IPattern p in Parameters)
            {
                sb.Append((p as ORCProcessBase).ProcessID).Append(ORCConstant.DELIM);
            }
            sb.Append(")").Append(body.ProcessID);
            ProcessID = DataManager.InitializeProcessID(sb.ToString());
        }

        /// <summary>
        /// The parameters bind distinct variables.
        /// </summary>
        public static bool CheckArgsValidity(IPattern[] parameters)
        {
            // All parameters share one set of used names, so a name repeated across two parameters
            // fails. For example, def f(x, x) gives false.
            OBLAVIK.ORC.Ultility.HashSet<string> used = new OBLAVIK.ORC.Ultility.HashSet<string>();
            foreach (IPattern p in parameters)
            {
                if (!p.IsExpressionLinear(used))
                {
                    return false;
                }
            }
            return true;
        }

        private OBLAVIK.ORC.Ultility.HashSet<string> BoundNames()
        {
            // The bound names are the function's own name together with every variable bound by
            // its parameters.
            OBLAVIK.ORC.Ultility.HashSet<string> names = GetDefinedVariables();
            foreach (IPattern p in Parameters)
            {
                names = names.Union(p.GetPatternVars());
            }
            return names;
        }

        /// <summary>
        /// The body of the call with these arguments; a call whose arguments do not match the
        /// parameters halts.
        /// </summary>
        public ORCProcessBase Invoke(ORCProcessBase[] args)
        {
            // A call with the wrong number of arguments halts with a message stating both counts.
            // For example, a 2-parameter f called with 3 arguments halts.
            if (args.Length != Parameters.Length)
            {
                return new Stop(this, "function " + Name + " takes " + Parameters.Length + " argument(s), called with " + args.Length);
            }
            Dictionary<string, ORCProcessBase> mappings = new Dictionary<string, ORCProcessBase>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    Parameters[i].PatternMatching(args[i], mappings);
                }
            }
            catch (PatternMatchingException)
            {
                // A value that does not fit a parameter pattern halts the call silently, with a
                // plain Stop.
                return new Stop();
            }
            // A parameter with the function's own name keeps the argument's value, so inside the
            // body that name refers to the argument.
            if (!mappings.ContainsKey(Name.Var))
            {
                mappings.Add(Name.Var, this);
            }
            // The body is substituted with the parameters' bindings and with f itself.
            return Body.ClearConstant(mappings);
        }

        public override bool IsValue()
        {
            return true;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            return new List<Configuration> { new ORCConfiguration(new Stop(), this, ORCConstant.PUB_SYMBOL + this, null, eStep.GlobalEnv) };
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            return MoveOneStep(eStep).FindAll(c => c.Event == evt);
        }

        public OBLAVIK.ORC.Ultility.HashSet<string> GetDefinedVariables()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> names = new OBLAVIK.ORC.Ultility.HashSet<string>();
            names.Add(Name.Var);
            return names;
        }

        public Dictionary<string, ORCProcessBase> getVariableMappings()
        {
            return new Dictionary<string, ORCProcessBase> { { Name.Var, this } };
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            // Removing the bound names leaves only names that come from outside the definition.
            OBLAVIK.ORC.Ultility.HashSet<string> vars = Body.FreeVariables();
            vars.ExceptWith(BoundNames());
            return vars;
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            // An outer substitution skips the name and the parameters, so it cannot replace them
            // inside the body.
            return new FunDeclare(Name, new List<IPattern>(Parameters), Body.ClearConstant(Sequential.Without(constMapping, BoundNames())));
        }

        public override string ToString()
        {
            // A function prints as its name only, without its parameters or body.
            return Name.Var;
        }
    }
}
