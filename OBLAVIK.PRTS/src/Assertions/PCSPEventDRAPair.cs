using OBLAVIK.RTS.LTS;

namespace OBLAVIK.PRTS.Assertions
{
    /// <summary>
    /// A state of the product of a model with a Rabin automaton: the model's state and the
    /// automaton's.
    /// </summary>
    public sealed class PCSPEventDRAPair
    {
        public ZoneConfiguration configuration;
        public int state;

        public PCSPEventDRAPair(ZoneConfiguration configuration, int state)
        {
            this.configuration = configuration;
            this.state = state;
        }

        public string GetCompressedState()
        {
            return configuration.GetID() + "#" + state;
        }
    }
}
