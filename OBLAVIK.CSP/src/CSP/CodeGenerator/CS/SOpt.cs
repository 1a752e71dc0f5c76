/*
 * Contract for code-generator elements that supply a text for the front end; SEventDock returns
 * its name.
 */
using OBLAVIK.Common;
using OBLAVIK.Common.Classes;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Ultility;
using OBLAVIK.Common.Classes.LTS;

using Microsoft.VisualStudio.TextTemplating;

using OBLAVIK.CSP.CodeGenerator;
using OBLAVIK.CSP.CodeGenerator.CS;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    public interface SOpt
    {
        string FrontEndText();
    }    
}
