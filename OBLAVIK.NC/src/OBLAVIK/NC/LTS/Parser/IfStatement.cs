/*
 * Represents a parsed if statement as a condition expression, the statements of the then branch,
 * an optional ElseStatement and a table of local variables. The parser fills it through
 * SetCondition, AddStatement, SetElseStatements and the variable methods. toString renders the
 * statement back to text, and GetRTSConditionExpression converts the condition into an Expression
 * for a given component name.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser
{
    //IfStatement extended from Statement, if need, we can include guard in this class
    public class IfStatement : Statement
    {
        
        public NCExpression ConditionExpression;
        public List<Statement> IfStatements;
        public ElseStatement ElseStatements;

        public Dictionary<String, NCVariable> LocalVars;

        public IfStatement()
        {
            this.TypeOf = NCExpressions.DataEnum.StatementType.If;
            IfStatements = new List<Statement>();
            LocalVars = new Dictionary<String, NCVariable>();
            // The condition and the else branch stay null until SetCondition and SetElseStatements
            // are called. toString and GetRTSConditionExpression read the condition without a null
            // check, so SetCondition must come first.
            this.ConditionExpression = null;
            this.ElseStatements = null;
        }

        public void AddLocalVar(NCVariable variable)
        {
            // Dictionary.Add throws ArgumentException on a duplicate variable name.
            LocalVars.Add(variable.Name, variable);
        }

        public bool HasVar(string varName) {
            return LocalVars.ContainsKey(varName);
        }
        public NCVariable GetVar(string varName) {
            return LocalVars[varName];
        }

        public override string toString()
        {
            string ifStatemenet = "";
            foreach (Statement s in IfStatements)
            {
                ifStatemenet = ifStatemenet + s.toString()+"\n";
            }

            if (ElseStatements == null)
            {
                return "if(" + this.ConditionExpression.toString() + "){\n" + ifStatemenet + "}\n";
            }
            else
            {
                string elseStatement = ElseStatements.toString();

                // The else text directly follows the closing brace, giving
                // if(c){\n...}\nelse{...}\n.
                return "if(" + this.ConditionExpression.toString() + "){\n" + ifStatemenet + "}\n"+elseStatement;
            }
     
        }

        public void AddStatement(Statement statement)
        {
            this.IfStatements.Add(statement);
        }

        public void SetElseStatements(ElseStatement elseStatement)
        {
            this.ElseStatements = elseStatement;
        }

        public void SetCondition(NCExpression condition)
        {
            this.ConditionExpression = condition;
        }

        public void AddVarList(Dictionary<String, NCVariable> varList)
        {
            foreach (KeyValuePair<String, NCVariable> variable in varList)
            {
                this.LocalVars.Add(variable.Key, variable.Value);
            }
        }

        public Expression GetRTSConditionExpression(string compName) {
            return ConditionExpression.ToRTSExpression(compName);
        }
        public List<Statement> GetElseStatementList() {
            // Returns null rather than an empty list when there is no else branch, so callers must
            // test for null.
            if (ElseStatements == null) return null;

            return ElseStatements.StatementList;
        }
    }
}
