using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser
{
    /// <summary>
    /// Generic Component Model.
    /// </summary>
    public class ComponentModel
    {
        public bool IsGeneric;
        /// <summary>
        /// In generic model, this is to define a template
        /// </summary>
        public string DefName;
        /// <summary>
        /// In generic model, this is for runtime. Otherwise, it represents the component name!
        /// </summary>
        public string ReName;
        /// <summary>
        /// This is a list of types.
        /// </summary>
        public List<OBLAVIK.NC.LTS.Parser.NCExpressions.NCType> Args;

        public bool LocalVarsSpecified;
        #region Construction Functions

        /// <summary>
        /// Args is stored by reference, not copied, so later AddArgument calls change the caller's
        /// list too.
        /// </summary>
        public ComponentModel(bool isGeneric, string defName, string reName, List<OBLAVIK.NC.LTS.Parser.NCExpressions.NCType> args)
        {
            IsGeneric = isGeneric;
            DefName = defName;
            ReName = reName;
            Args = args;
            LocalVarsSpecified = false;
        }
        public ComponentModel()
        {
            // DefName and ReName stay null here until a caller assigns them.
            IsGeneric = false;
            // The parameterless form starts with an empty list so AddArgument works at once.
            Args = new List<NCType>();
            LocalVarsSpecified = false;
        }

        /// <summary>
        /// This only ever sets the flag to true; nothing shown resets it.
        /// </summary>
        public void SetLocalVarsSpecified()
        {
            LocalVarsSpecified = true;
        }
        #endregion
        public void AddArgument(OBLAVIK.NC.LTS.Parser.NCExpressions.NCType arg)
        {
            Args.Add(arg);
        }

    }

}
