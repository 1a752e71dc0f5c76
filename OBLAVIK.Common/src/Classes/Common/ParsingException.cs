using Antlr.Runtime;

namespace OBLAVIK.Common
{
    /// <summary>
    /// An error in a model text, with the position (line, column) and text of the token it was
    /// found at (OBLAVIK.ModelChecking's parsing error).
    /// </summary>
    public class ParsingException : OBLAVIK.ModelChecking.CSP.ParsingException
    {
        public ParsingException(string message, IToken token) : base(message, token)
        {
        }

        public ParsingException(string message, int line, int col, string text) : base(message, line, col, text)
        {
        }
    }
}
