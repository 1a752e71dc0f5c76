/*
 * Value type holding an integer and a list of nodes of the same type.
 */
using System.Collections.Generic;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    public struct MyNode
    {
        public int value;
        public List<MyNode> tail;
    } 
}
