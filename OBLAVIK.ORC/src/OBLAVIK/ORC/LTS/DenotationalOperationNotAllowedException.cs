using System;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A combinator that denotational evaluation does not support (parallel composition).
    /// </summary>
    public class DenotationalOperationNotAllowedException : Exception
    {
        public DenotationalOperationNotAllowedException(string message) : base(message)
        {
        }
    }
}
