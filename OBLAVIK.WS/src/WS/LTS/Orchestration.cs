/*
 * Holds a named orchestration as a set of roles and builds its top-level process by interleaving
 * each role's main definition process. RoleDatabase has to be filled before InitializeProcess,
 * which replaces Process with a parameterless DefinitionRef whose Definition body is that
 * interleave. GetSpecification prints the orchestration block with each role's own specification
 * inside it.
 */
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.WS.ModelChecking;
using System.Collections.Generic;
using System.Text;

namespace OBLAVIK.WS.LTS
{
    public sealed class Orchestration
    {
        private string Name;
        public DefinitionRef Process;
        public Dictionary<string, Role> RoleDatabase = new Dictionary<string, Role>(16);
        public WSValuation OrchValuation = new WSValuation();

        public Orchestration(string name)
        {
            Name = name;
        }

        public void InitializeProcess(Specification spec)
        {
            List<WSProcessBase> definitionRefs = new List<WSProcessBase>(RoleDatabase.Count);
            List<string> roleNames = new List<string>(RoleDatabase.Count);
            // Role names and processes are filled from the same enumeration, so position k in both
            // lists belongs to the same role.
            foreach (var de in RoleDatabase)
            {
                roleNames.Add(de.Key);
                definitionRefs.Add(de.Value.MainDefinition.Process);
            }

            {
                IndexInterleave interleave = new IndexInterleave(definitionRefs, roleNames);
                Process = new DefinitionRef(Name, new Expression[0], "");
                Process.Def = new Definition(Name, new string[0], interleave);
            }
        }

        public string GetSpecification()
        {
            StringBuilder strB = new StringBuilder();
            strB.AppendLine("Orch " + Name + "{");
            strB.AppendLine("//====================Role Definition====================");
            foreach (var role in RoleDatabase.Values)
            {
                strB.AppendLine(role.GetSpecification());
            }
            strB.AppendLine("}");
            return strB.ToString();
        }
    }
}
