/*
 * Stands for a call to a named definition with argument patterns. Every stepping, synchronisation
 * and enabled-process query is forwarded unchanged to the process held in Proc, so the reference
 * never builds successors of its own. The name and arguments only feed the process identifier and
 * the printed form.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.ORC.Ultility;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.ORC.ModelChecking;
using OBLAVIK.Common.Classes.Assertion;
using static OBLAVIK.Common.Classes.Assertion.DataStore;

/// <summary>
/// Description of DefinitionRef.
/// </summary>
namespace OBLAVIK.ORC.LTS
{    
	/// <summary>
	/// Description of DefinitionRef.
	/// </summary>
    public sealed class DefinitionRef : ORCProcessBase
    {
        /// <summary>
        /// Target of every delegated call below. GetProcess hands it back as it is, so it must be
        /// assigned before any step is explored.
        /// </summary>
        public ORCProcessBase Proc;
        public Variable Name;
        public IPattern[] Args; 
        
        public DefinitionRef(Variable name, IPattern[] args)
	    {
            Name = name;
            Args = args;

            // The key is a fixed prefix, the name, and the comma-separated arguments in
            // parentheses. For name f with arguments x and y it is `n1f(x,y), so references with
            // equal name and argument text pass the same key.
            StringBuilder sb = new StringBuilder("`n1" + Name + "(");
            for (int i = 0; i < Args.Length; i++)
            {
                sb.Append(Args[i].ToString());
                // A comma goes only between arguments, so there is no trailing separator and an
                // argument-less key ends in ().
                if (i < Args.Length - 1)
                {
                    sb.Append(",");
                }
            }
            sb.Append(")");
            ProcessID = DataManager.InitializeProcessID(sb.ToString());
	    }

        /// <summary>
        /// Shorthand for a reference with an empty argument array, giving the key `n1f() for name
        /// f.
        /// </summary>
        public DefinitionRef(Variable name)
            : this(name, new IPattern[0])
	    {            
	    }

        #region ORC Model checking

        /// <summary>
        /// The valuation is not read, so the same Proc is returned in every state.
        /// </summary>
        public ProcessBase GetProcess(Valuation global)
        {
            return Proc;
        }       

        #endregion

        #region Execute One Step
     
        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            return GetProcess(eStep.GlobalEnv).MoveOneStep(eStep);
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            return GetProcess(eStep.GlobalEnv).MoveOneStep(eStep, evt);
        }      

        #endregion

      
        #region Synchronous Channel

       
        public override List<Configuration> SyncOutput(Configuration eStep)
        {
            return GetProcess(eStep.GlobalEnv).SyncOutput(eStep);
        }

        public override List<Configuration> SyncInput(Configuration eStep, string syncChannel, Expression[] values)
        {
            return GetProcess(eStep.GlobalEnv).SyncInput(eStep, syncChannel, values);
        }       

        #endregion

        public override string ToString()
        {
            return Name + "(" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList<IPattern>(Args) + ")";
        }

        /// <summary>
        /// A reference names a closed definition: it has no free variables and nothing to
        /// substitute.
        /// </summary>
        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            return new OBLAVIK.ORC.Ultility.HashSet<string>();
        }

        /// <summary>
        /// Returns the same instance rather than a rebuilt one, so constant substitution does not
        /// reach into the referenced definition.
        /// </summary>
        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            return this;
        }

        public override List<string> GetEnabledProcesses(Configuration eStep)
        {
            return GetProcess(eStep.GlobalEnv).GetEnabledProcesses(eStep);
        }

       
    }    

        
}
