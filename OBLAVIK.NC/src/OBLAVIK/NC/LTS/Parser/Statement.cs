/*
 * Defines a base statement that carries a type tag, plus an assignment statement. The assignment
 * statement's one-argument constructor chains to the parameterless one to set the Assign tag
 * before storing the assignment.
 */
using OBLAVIK.NC.LTS.Parser.NCExpressions;

namespace OBLAVIK.NC.LTS.Parser
{
    public abstract class Statement
    {
        public DataEnum.StatementType TypeOf;
        public virtual string toString()
        {
            return "";
        }
    }

    public class AssignStatement : Statement
    {
        public Assignment Assign;
        
        public AssignStatement()
        {
            this.TypeOf = DataEnum.StatementType.Assign;
        }

        public AssignStatement(Assignment assign) : this()
        {
            this.Assign = assign;
        }
    }
}
