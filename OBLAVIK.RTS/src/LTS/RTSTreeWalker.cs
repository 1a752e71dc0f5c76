using System.Collections.Generic;
using Antlr.Runtime;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// The references to process definitions that were made before their definitions were known
    /// (the RTS module's parser, which is not in the repository, binds them when parsing ends; a
    /// front end that builds RTS processes does the same): each reference with the token it was
    /// made at (null when it was made by substitution, DefinitionRef.ClearConstant).
    /// </summary>
    public static class RTSTreeWalker
    {
        public static List<DefinitionRef> dlist = new List<DefinitionRef>();
        public static List<IToken> dtokens = new List<IToken>();
    }
}
