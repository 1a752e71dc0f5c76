using System;
using Antlr.Runtime;

namespace OBLAVIK.Common
{
    /// <summary>
    /// An error in a model text, with the position (line, column) and text of the token it was
    /// found at.
    /// </summary>
    public class ParsingException : Exception
    {
        public int Line;
        public int CharPositionInLine;
        public string Text;

        public ParsingException(string message, IToken token) : base(message)
        {
            if (token != null)
            {
                Line = token.Line;
                CharPositionInLine = token.CharPositionInLine;
                Text = token.Text;
            }
        }

        public ParsingException(string message, int line, int col, string text) : base(message)
        {
            Line = line;
            CharPositionInLine = col;
            Text = text;
        }
    }
}
