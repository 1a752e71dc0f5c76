using System;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A value does not match a pattern (val, >x>, <x<, a function's parameters).
    /// </summary>
    public class PatternMatchingException : Exception
    {
        public PatternMatchingException(string message) : base(message)
        {
        }
    }
}
