namespace OBLAVIK.Common.Classes.LTL2DRA
{
    /// <summary>
    /// A state of a deterministic Rabin automaton: its number (the index into DRA.States) and its
    /// name (for a DRA from BA2DRAConverter, the Safra tree it stands for).
    /// </summary>
    public sealed class DRAState
    {
        public int Index;
        public string Name;

        internal DRAState(int index, string name)
        {
            Index = index;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
