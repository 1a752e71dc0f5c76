/*
 * Turns a UML final state into a named CSP definition whose body is Skip. On first sight of a
 * name, Transform registers a DefinitionRef in StateDiagram.refTable and stores the body through
 * AddToTable. p is then replaced by that reference, so later states with the same name reuse it.
 */
using System.Collections.Generic;
using System.Collections;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.CSP.LTS;

namespace OBLAVIK.CSP.UmlTransformation
{
    public class FinalState : UmlTransformation.State
    {
        private static int count = 0;

        public FinalState(string id, string name, UmlTransformation.Region region)
            : base(id, name, region)
        {
        }

        private void ResetName()
        {
            // The counter is static and shared by all instances, so nameless states become
            // finalState0, then finalState1, and so on.
            this.name = "finalState" + (count++);
        }
 
        internal void Transform(ref CSPProcess p)
        {
            if (base.name.Length == 0)
                ResetName();

            DefinitionRef refDef = null;
            Hashtable refTable = StateDiagram.refTable;
            if (!refTable.ContainsKey(name))
            {
                refDef = new DefinitionRef(name, new List<Expression>().ToArray());
                StateDiagram.refTable.Add(name, refDef);
                TransformFinalState(ref p);
                StateDiagram.AddToTable(name, p, null);

                p = refDef;
            }
            else
                p = (DefinitionRef)refTable[name];
        }
        private void TransformFinalState(ref CSPProcess p)
        {
            p = new Skip();
        }
    }
}
