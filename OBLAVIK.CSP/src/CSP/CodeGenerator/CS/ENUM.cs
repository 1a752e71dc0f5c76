/*
 * Type enumerations for the C# code generator; ExprStut is a flag set whose values can be
 * combined, such as Var | Par.
 */
using System;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    // Tree node and variable types
    public enum SStatementType { COMMENT, EVENTSYNC, CHANNELIN, CHANNELOUT, SELECT, PARALLEL, SUBPROC, PROGRAM, DATAOP, SKIP, STOP };
    public enum OpState { NORMAL, CHOICE, CASE, PARALLEL, INTERLEAVE, GUARDED, IFG, IFA, IFB, SEQUENCE, DATAOP, UNKNOWN };
    public enum SPVarType { BOOL, INT, NULL, ARRAY, OBJ }

    [Flags]
    public enum ExprStut { Con = 1, Var = 2, Par = 4 }
}
