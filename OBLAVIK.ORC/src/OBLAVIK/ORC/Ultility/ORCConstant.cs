/*
 * Holds the string constants used across ORC terms: operator symbols, the prefixes that start each
 * built-in term's ProcessID string, the DELIM separator placed between child IDs, and event and
 * reference prefixes.
 */
namespace OBLAVIK.ORC.Ultility
{
    public sealed class ORCConstant
    {
        //OPERATORS
        public const string BOTTOM = "⊥";
        public const string ARGUMENT = "@";
        public const string CALL = "#";
        public const string FUNDECLARE = "^";
        public const string LIST = "[";
        public const string OTHERWISE = ";";
        public const string PARRALLEL = "|";
        public const string PRUNING = "<<";
        public const string SCOPED = "&";
        public const string SEQUENTIAL = ">>";
        public const string SITE = "!";

        public const string DISTINCTVAR = "`";

        //TOKENS
        public const string DEFREF = "`n1";
        /// <summary>
        /// Every token below begins with the DISTINCTVAR backtick.
        /// </summary>
        public const string STOP = "`n2";
        public const string SILENT = "`n3";
        public const string NULLCONST = "`n4";
        public const string SIGNALCONST = "`n5";
        public const string SITE_METHOD_CONST = "`n6";
        public const string GLOBAL_VAR_ASSGN_TUPLE_CONST = "`n7";
        public const string GLOBAL_VAR_ASSGN_CONST = "`n8";        
        public const string NOVALUE_CONST = "`n9";

        public const string ORCSITE = "`b1";
        public const string BUFFERPROCESS = "`b2";
        /// <summary>
        /// IfProcess appends its condition's ID directly after this prefix.
        /// </summary>
        public const string IFPROCESS = "`b3";
        public const string REFPROCESS = "`b4";
        /// <summary>
        /// REFREADPROCESS and REFWRITEPROCESS start with the REFPROCESS text, so a prefix test
        /// against REFPROCESS also matches them. The same holds for the SYNC_CHANNEL tokens below
        /// and for the REF_PREFIX group.
        /// </summary>
        public const string REFREADPROCESS = "`b41";
        public const string REFWRITEPROCESS = "`b42";
        public const string RTIMERPROCESS = "`b5";
        /// <summary>
        /// OBLAVIKEventProcess uses this as the first part of its ID.
        /// </summary>
        public const string OBLAVIK_EVENT_PROCESS = "`b6";
        
        /// <summary>
        /// The main process (sender or receiver)
        /// </summary>
        public const string SYNC_CHANNEL_PROCESS = "`b7";
        /// <summary>
        /// The subprocess (sender or receiver) triggered that will be discarded after the synchronization.
        /// Used in the first form : x?(a). Q | SYNC_CHANNEL_GET_PROCESS(x,a, Q).
        /// </summary>
        public const string SYNC_CHANNEL_GET_PROCESS = "`b71";

        /// <summary>
        /// Used in the first form : x!(a). Q | SYNC_CHANNEL_PUT_PROCESS(x, Q).
        /// </summary>
        public const string SYNC_CHANNEL_PUT_PROCESS = "`b72";


        /// <summary>
        /// Prefixes for pattern and declaration terms; TuplePattern, ValDeclare and WildcardPattern
        /// build their IDs from these.
        /// </summary>
        public const string LISTPATTERN = "`p1";
        public const string TUPLE = "`p2";
        public const string VALDECLARE = "`p3";
        public const string TUPLEPATTERN = "`p4";
        public const string WILDCARD = "`p5";
        
        //MISC
        public const string DELIM = "$";
        public const string SIGNAL = "signal";
        public const string ERR_EVENT = "error";
        /// <summary>
        /// ValDeclare puts this symbol in front of a captured publication when it records it as the
        /// hidden event.
        /// </summary>
        public const string PUB_SYMBOL = "!";

        public const string REF_PREFIX = "?r";
        public const string REFREAD_PREFIX = "?rr";
        public const string REFWRITE_PREFIX = "?rw";
    }
}
