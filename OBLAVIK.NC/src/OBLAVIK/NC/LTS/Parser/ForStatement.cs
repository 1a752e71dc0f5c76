/*
 * Models a parsed for loop with four parts: an initial part, a condition that defaults to true,
 * post statements and a body. The initial part is either typed variable declarations sharing one
 * type or a list of statements. Declared and body variables sit in two maps that HasVar and GetVar
 * search, body locals first. toString prints the loop back as source text, and
 * GetRTSConditionExpression hands the condition to its own translation.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser
{
    public class ForStatement: Statement
    {
        //preType
        public NCType PreType;
        public Dictionary<string, NCVariable> PreVars;
        public List<Statement> PreStatements;
        public Dictionary<string, NCVariable> LocalVars;
        public NCExpression ConditionExpression;
        public List<Statement> PostStatements;
        public List<Statement> ForStatements;
        public  ForStatement()
            :base()
        {
            this.TypeOf = DataEnum.StatementType.For;
            this.PreVars = new Dictionary<string, NCVariable>();
            // With no condition set, the loop counts as always true, both when printed and when
            // translated.
            this.ConditionExpression = new NCBoolean(true);
            this.PostStatements = new List<Statement>();
            this.ForStatements = new List<Statement>();
            this.LocalVars = new Dictionary<string, NCVariable>();
            PreStatements = new List<Statement>();
            // Stays null until SetPreVars runs, and toString reads it whenever PreVars is
            // non-empty, so declared variables need to come in through SetPreVars rather than
            // AddPreVar alone.
            PreType = null;
        }

        public  void AddLocalVar(NCVariable variable)
        {
            // Dictionary.Add throws on a name already present, so a duplicate local raises an
            // exception rather than replacing the first; AddPreVar behaves the same.
            this.LocalVars.Add(variable.Name,  variable);
        }

        public void AddPreVar(NCVariable variable)
        {
            this.PreVars.Add(variable.Name, variable);
        }

        public  Boolean HasVarInLocal(String varName)
        {
            return this.LocalVars.ContainsKey(varName);
        }

        public Boolean HasVarInPre(String varName)
        {
            return this.PreVars.ContainsKey(varName);
        }

        public  Boolean HasVar(String varName)
        {
            return HasVarInLocal(varName) || HasVarInPre(varName);
        }

        /** 
	    * get the type of the variable whose name is varName
	    */
        public NCVariable GetVar( String varName)
        {
            // Locals shadow initial-part variables of the same name. A name in neither map makes
            // the PreVars indexer throw KeyNotFoundException, so callers check HasVar first.
            if (LocalVars.ContainsKey(varName))
            {
                return LocalVars[varName];
            }
            else
            {
                return PreVars[varName];
            }
        }

        public override String toString()
        {
            String s1 = "";
            String conditionS = ConditionExpression.toString();
            String s2 = "";
            String s3 = "";
            // Declarations win over PreStatements: with PreType int and variables i and j, s1
            // becomes "int i, j". Only when no variables are declared are the statements joined
            // with ", ".
            if (this.PreVars.Count != 0)
            {
                String typestr = PreType.toString();
                s1 = typestr + " ";
                int j = 0;
                foreach (String varName in this.PreVars.Keys)
                {
                    if (j == 0)
                    {
                        s1 += varName;
                        j = 1;
                    }
                    else
                    {
                        s1 += ", " + varName;
                    }
                }
            }
            else
            {
                int j = 0;
                foreach (Statement varName in this.PreStatements)
                {
                    if (j == 0)
                    {
                        s1 += varName.toString();
                        j = 1;
                    }
                    else
                    {
                        s1 += ", " + varName.toString();
                    }
                }
            }

            // Post statements are joined by a bare comma and each body statement ends with ";\n".
            // So post statements printing as i++ and j++ with a body printing as x = 1 give "for(
            // int i, j ; cond ; i++,j++ ){\nx = 1;\n}\n".
            int i = 0;
            foreach (Statement st in this.PostStatements)
            {
                if (i == 0)
                {
                    s2 += st.toString(); i = 1;
                }
                else
                {
                    s2 += "," + st.toString();
                }
            }
            
            foreach (Statement st in this.ForStatements)
            {
                s3 += st.toString() + ";\n";
            }

            return "for( " + s1 + " ; " + conditionS + " ; " + s2 + " ){\n" + s3 + "}\n";
        }

        public void AddStatement(Statement statement)
        {
            ForStatements.Add(statement);
        }

        public void SetPreVars(Dictionary<String, NCVariable> preVars)
        {
            this.PreVars = preVars;
            foreach (KeyValuePair<string, NCVariable> forVars in preVars)
            {
                // Only the first entry's type is taken before the loop stops, and an empty map
                // leaves PreType as it was. The passed dictionary replaces PreVars itself rather
                // than being merged into it.
                PreType=forVars.Value.TypeOfVar;
                break;
            }
        }

        public void SetPreStatements(List<Statement> preSt)
        {
            this.PreStatements = preSt;
        }

        public void SetPostStatements(List<Statement> postSt)
        {
            this.PostStatements = postSt;
        }

        public void AddVarList(Dictionary<String, NCVariable> varList)
        {
            foreach (KeyValuePair<String, NCVariable> var in varList)
            {
                // Add throws on a key already in LocalVars, leaving the entries added before it in
                // place.
                this.LocalVars.Add(var.Key,var.Value);
            }
        }

        public void SetCondition(NCExpression cond)
        {
            ConditionExpression = cond;
        }

        /**
	     * Translate NC expression to RTS expression, for checking
	     *
	     * @param compName
	     *      the component name which this statement belongs to
	     */
        public Expression GetRTSConditionExpression(String compName)
        {
            return ConditionExpression.ToRTSExpression(compName);
        }
    }
}
