/*
 * Immutable name and size of a channel, created by SGlobal.AddChannel and stored in its channel
 * dictionary under that name.
 */
using System;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    public class SPChannel
    {
        private string name;
        private int size;

        public String Name
        {
            get { return name; }
        }

        public int Size
        {
            get { return size; }
        }

        public SPChannel(String pName, int pSize)
        {
            name = pName;
            size = pSize;
        }
    }
}
