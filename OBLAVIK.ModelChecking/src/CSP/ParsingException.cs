using System;
using Antlr.Runtime;

namespace OBLAVIK.ModelChecking.CSP
{
    /// <summary>
    /// An error in the model text, with the position of the offending token.
    /// </summary>
    public class ParsingException : Exception
    {
        public int Line;
        public int CharPositionInLine;
        public string Text;

        public ParsingException(string msg, IToken token)
            : this(msg, token == null ? 0 : token.Line, token == null ? 0 : token.CharPositionInLine, token == null ? "" : token.Text)
        {
        }

        public ParsingException(string msg, int line, int col, string text)
            : base(msg)
        {
            Line = line;
            CharPositionInLine = col;
            Text = text;
        }
    }
}
