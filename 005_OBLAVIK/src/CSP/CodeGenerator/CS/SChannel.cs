using System;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    /// <summary>
    /// A channel of the model in generated code: its name and buffer size.
    /// </summary>
    public class SChannel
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

        public SChannel(String pName, int pSize)
        {
            name = pName;
            size = pSize;
        }
    }
}
