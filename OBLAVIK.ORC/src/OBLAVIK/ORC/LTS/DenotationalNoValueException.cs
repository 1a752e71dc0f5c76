using System;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A term evaluated denotationally (a #define condition, an assignment) publishes no value.
    /// </summary>
    public class DenotationalNoValueException : Exception
    {
        public DenotationalNoValueException(string message) : base(message)
        {
        }
    }
}
