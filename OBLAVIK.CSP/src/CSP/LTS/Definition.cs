namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// A process definition P(x, y) = Process of a CSP# model: the framework's Definition (its
    /// parameters are LocalVariables, with their declared ranges), whose process is a CSP process.
    /// </summary>
    public sealed class Definition : OBLAVIK.Common.Classes.LTS.Definition
    {
        public Definition(string name, string[] vars, CSPProcess process)
            : base(name, vars, process)
        {
        }

        /// <summary>
        /// The parameter names, as the C# code generator reads them.
        /// </summary>
        public string[] Parameters
        {
            get { return LocalVariables; }
        }

        public new CSPProcess Process
        {
            get { return (CSPProcess)base.Process; }
            set { base.Process = value; }
        }
    }
}
