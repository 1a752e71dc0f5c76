using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.ORC.LTS;

namespace OBLAVIK.ORC.Ultility
{
    /// <summary>
    /// Checks of the Orc sites.
    /// </summary>
    public static class ORCUltility
    {
        /// <summary>
        /// A site called with another number of arguments than it takes fails with a runtime
        /// error (the call then halts with that error).
        /// </summary>
        public static void CheckArgsLength(ORCProcessBase[] args, int length)
        {
            if (args.Length != length)
            {
                throw new RuntimeException("The site expects " + length + " argument(s) but is called with " + args.Length + ".");
            }
        }
    }
}
