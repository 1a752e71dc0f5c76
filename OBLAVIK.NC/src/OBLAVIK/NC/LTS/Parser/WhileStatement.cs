/*
 * Models a while loop as a condition, an ordered body of statements and a table of loop-local
 * variables. The parser fills it through SetCondition, AddStatement, AddLocalVar and AddVarList.
 * Later, toString renders it as source text and GetRTSConditionExpression translates the condition
 * for a given component name. Both read the condition, so it must be set before either is called.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser
{
    /// <summary>
    /// Highest level class for representing an AIL object.
    /// </summary>
    public class WhileStatement : Statement
    {
        //==========================================================

        public NCExpression ConditionExpression;
        /// <summary>
        /// Body statements are kept in the order they were added, which is also the order toString
        /// prints them.
        /// </summary>
        public List<Statement> WhileStatements;
        /// <summary>
        /// Keyed by variable name, so each name may appear only once in the loop.
        /// </summary>
        public Dictionary<string, NCVariable> LocalVars;
        /// <summary>
        /// Initialise a new instance of a function statement.
        /// </summary>
        public WhileStatement()
        {
            TypeOf = OBLAVIK.NC.LTS.Parser.NCExpressions.DataEnum.StatementType.While;
            WhileStatements = new List<Statement>();
            LocalVars = new Dictionary<string, NCVariable>();
            // Stays null until SetCondition runs; toString and GetRTSConditionExpression
            // dereference it.
            ConditionExpression = null;

        }

        #region LocalVariable
        public void AddLocalVar(NCVariable variable)
        {
            // Dictionary.Add throws if the name is already present or is null.
            LocalVars.Add(variable.Name, variable);
        }
        
        public bool HasVar(string varName)
        {
            return LocalVars.ContainsKey(varName);

        }

        public NCVariable GetVar(string varName)
        {
            // The indexer throws KeyNotFoundException for an unknown name, so check HasVar first.
            return LocalVars[varName];
        }

        #endregion

        /// <summary>
        /// Convert to string
        /// </summary>
        /// <returns></returns>
        public override string toString()
        {
            string condition = ConditionExpression.toString();
            string statement = "";
            foreach (Statement s in WhileStatements)
            {
                // Each body statement ends with a newline, and nested loops contribute their own
                // braces.
                statement += s.toString() + "\n";
            }
            return "while(" + condition + "){\n" + statement + "}\n";
        }

        /// <summary>
        /// Add new statement to the list.
        /// </summary>
        /// <param name="statement">Statement.</param>
        public void AddStatement(Statement statement)
        {
            WhileStatements.Add(statement);
        }

        public void SetCondition(NCExpression condition)
        {
            ConditionExpression = condition;
        }
        /// <summary>
        /// Local variable.
        /// </summary>
        /// <param name="varList"></param>
        public void AddVarList(Dictionary<string, NCVariable> varList)
        {
            // Duplicate keys throw partway through, leaving the entries copied before them in
            // place.
            foreach (KeyValuePair<string, NCVariable> variable in varList)
            {
                LocalVars.Add(variable.Key, variable.Value);
            }
        }

        public Expression GetRTSConditionExpression(string compName)
        {
            // Delegates to the condition's translation, so a condition variable "done" with empty
            // Scope and compName "C" becomes the variable "C_done".
            return ConditionExpression.ToRTSExpression(compName);
        }
        //==========================================================
    }

}
