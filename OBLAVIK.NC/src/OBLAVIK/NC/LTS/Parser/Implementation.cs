/*
 * Holds the local variables, keyed by name, and the ordered statements of one parsed body. The
 * abstract base leaves both collections null, so a subclass such as TaskImpl must create them
 * before any add or lookup.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser.NCExpressions;


namespace OBLAVIK.NC.LTS.Parser
{
    public abstract class Implementation
    {
        public Dictionary<String, NCVariable> LocalVars;
        public List<Statement> Statements;

        public void AddStatement(Statement st)
        {
            Statements.Add(st);
        }

        public void AddVar(NCVariable var)
        {
            // Keyed by the variable's own name; Dictionary.Add throws ArgumentException when that
            // name is already present.
            LocalVars.Add(var.Name, var);
        }

        public void AddVarList(Dictionary<String, NCVariable> varList)
        {
            foreach (KeyValuePair<string, NCVariable> keypair in varList)
            {
                // Copies each entry under its existing key, so a name already held here makes Add
                // throw partway through the list.
                LocalVars.Add(keypair.Key, keypair.Value);
            }
        }

        public NCVariable GetVar(string varName)
        {
            if (LocalVars.Count < 1) return null;
            
            NCVariable rtv;
            if (LocalVars.TryGetValue(varName, out rtv))
            {
                return rtv;
            }

            return null;
        }

        public void AssignVar(string varName, ExpressionValue ev)
        {
            // Unlike GetVar, the indexer throws KeyNotFoundException when the name is absent.
            LocalVars[varName].Value = ev;
        }

        public Dictionary<string, NCVariable> GetLocalVarList()
        {
            // Returns the live dictionary, so callers that change it change this body's variables.
            return this.LocalVars;
        }
    }

    public class TaskImpl : Implementation
    {
        public string Name;

        public TaskImpl()
        {
            LocalVars = new Dictionary<string, NCVariable>();
            Statements = new List<Statement>();
        }

        public bool HasVar(string varName)
        {
            if (LocalVars.Count < 1) return false;
            return LocalVars.ContainsKey(varName);
        }

    }
}
