/*
 * Holds one generated C# statement as raw code text plus a kind, and renders it as an indented
 * source line for an enclosing SClass. SourceCodeStr switches on the kind to wrap the text in
 * calls such as GetDock(...).sync() or GetChin(...).read(). Subprocess statements instead emit a
 * preset StNum assignment and a run() call on the referenced class's SurfaceName, and
 * SubProcLastCode is the variant that also sets the recur flag.
 */
using System;
using System.Text;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    public class SStatement
    {
        public string codetext;
        private SStatementType type;
        public SStatementType Type { get { return type; } }

        // attributes for subprocess
        private int presetSt;
        public int PresetSt { get { return presetSt; } set { presetSt = value; } }

        private SClassRef subClsRef;
        public SClassRef SubClsRef { get { return subClsRef; } set { subClsRef = value; } }

        // constructor
        public SStatement(string str, SStatementType statementType)
        {
            codetext = str;
            type = statementType;
            // -1 is written as-is into StNum unless PresetSt is set before code is generated.
            PresetSt = -1;
        }

        // return the code text for the subprocess as a string, with preset st value
        private string SubProcCode(SClass par)
        {
            StringBuilder sb = new StringBuilder();
            // For SurfaceName X and PresetSt 3 this emits "X.StNum = 3;" and then "X.run();".
            // SubClsRef must be set, or this line throws.
            sb.AppendLine("\t\t" + SubClsRef.SurfaceName + ".StNum = " + PresetSt + ";");
            sb.AppendLine("\t\t" + SubClsRef.SurfaceName + ".run();");
            return sb.ToString();
        }

        // the last subprocess will be replaced by recursions (recursive call or solved recusive addtion)
        public string SubProcLastCode(SClass par)
        {
            StringBuilder sb = new StringBuilder();
            // Recursive call to itself, now only for itself
            if (SubClsRef.OriNameWithPara == par.NameWithPara)
            {
                // A reference back to the parent, matched by OriNameWithPara against NameWithPara,
                // emits no run() call, only StNum = -1 and recur = true.
                sb.AppendLine("\t\tStNum = -1;");
                sb.AppendLine("\t\t\trecur = true;");
            }
            // which is recursively called in the main run()
            else
            {
                sb.Append(SubProcCode(par));
                sb.AppendLine("\t\t\trecur = false;");
            }
            return sb.ToString();
        }

        // get the string format for the current statement
        public string SourceCodeStr(SClass par)
        {
            StringBuilder sb = new StringBuilder();
            switch (type)
            {
                case SStatementType.EVENTSYNC:
                    sb.AppendLine("\t\tGetDock(" + codetext + ").sync();");
                    break;
                case SStatementType.PROGRAM:
                    sb.AppendLine("\t\t" + codetext);
                    break;
                case SStatementType.DATAOP:
                    sb.AppendLine("\t\t" + codetext);
                    break;
                case SStatementType.CHANNELIN:
                    // Both arguments come from codetext, so for codetext c the output is
                    // GetChin(c, c_expr).read();
                    sb.AppendLine("\t\tGetChin(" + codetext + ", " + codetext + "_expr).read();");
                    break;
                case SStatementType.CHANNELOUT:
                    sb.AppendLine("\t\tGetChout(" + codetext + ", " + codetext + "_expr).write(null);");
                    break;
                // SELECT yields an empty string, as does any kind not listed in this switch.
                case SStatementType.SELECT:
                    break;
                case SStatementType.SUBPROC:
                    sb.Append(SubProcCode(par));
                    break;
                case SStatementType.COMMENT:
                    sb.AppendLine(codetext);
                    break;
                case SStatementType.SKIP:
                    sb.AppendLine("\t\tGetSkip(" + codetext + ").run();");
                    break;
                case SStatementType.STOP:
                    sb.AppendLine("\t\tGetStop(" + codetext + ").run();");
                    break;
            }
            return sb.ToString();
        }
    }
}
