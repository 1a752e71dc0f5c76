/*
 * Holds a before and after Node, an int, and a link to the next entry.
 */
namespace ltl2ba
{
    using System.Runtime.CompilerServices;

    internal class Cache
    {
        internal ltl2ba.Node before;
        internal ltl2ba.Node after;
        internal int same;
        internal ltl2ba.Cache nxt;
    }
}
