/*
 * Models the else branch of a parsed if statement: it keeps the branch's statements in order and a
 * name-keyed table of the variables declared in it, and toString renders them back to text.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser
{
    public class ElseStatement : Statement
    {
        public Dictionary<String, NCVariable> LocalVars;

        public List<Statement> StatementList;

        public ElseStatement()
        {
            this.TypeOf = NCExpressions.DataEnum.StatementType.Else;
            LocalVars = new Dictionary<String, NCVariable>();
            StatementList = new List<Statement>();
        }

        public void AddStatement(Statement statement)
        {
            this.StatementList.Add(statement);
        }

        public void AddLocalVar(NCVariable variable)
        {
            // The variable is keyed by its Name, and Dictionary.Add throws ArgumentException if
            // that name is already declared in this branch.
            LocalVars.Add(variable.Name, variable);
        }

        public void AddVarList(Dictionary<String, NCVariable> varList)
        {
            foreach (KeyValuePair<String, NCVariable> variable in varList)
            {
                // Merging fails with ArgumentException on the first name already present, leaving
                // any earlier entries added.
                this.LocalVars.Add(variable.Key, variable.Value);
            }
        }

        public bool HasVar(string varName) {
            return LocalVars.ContainsKey(varName);
        }
        public NCVariable GetVar(string varName) {
            // Throws KeyNotFoundException for an unknown name, so callers should check HasVar
            // first.
            return LocalVars[varName];
        }

        public override string toString()
        {
            if (this.StatementList.Count == 0)
            {
                return "else{}\n";
            }

            string elseStatement = "";
            foreach (Statement s in StatementList)
            {
                // Each statement is followed by a newline, so statements a and b render as
                // else{\na\nb\n}\n.
                elseStatement = elseStatement + s.toString()+"\n";
            }
            return "else{\n" + elseStatement + "}\n";
        }
    }
}
