using System;
namespace OBLAVIK.CSP.CodeGenerator
{
    /// <summary>
    /// Error that would occur in code generation
    /// Inherit from Exception
    /// </summary>
    public class CodeGenerationException : Exception
    {
        /// <summary>
        /// Set by the catcher after construction; nothing here fills it.
        /// </summary>
        public string InnerStackTrace;
        /// <summary>
        /// The current action that an error happened
        /// </summary>
        public string Action;
        /// <summary>
        /// Action and InnerStackTrace stay null unless the code that raises this sets them.
        /// </summary>
        public CodeGenerationException(string msg)
            : base(msg)
        {
            
        }
    }
    /// <summary>
    /// Warning that would occur in code generation
    /// Inherit from Exception
    /// </summary>
    public class CodeGeneratingWarning : Exception
    {
        /// <summary>
        /// Tracking the error info in AST class.
        /// </summary>
        public string InnerStackTrace;
        /// <summary>
        /// The current action that an error happened
        /// </summary>
        public string Action;
        public CodeGeneratingWarning(string msg)
            : base(msg)
        {
            
        }
    }
}
