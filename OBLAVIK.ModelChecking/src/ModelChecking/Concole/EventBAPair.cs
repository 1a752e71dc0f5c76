/*
 * Pairs a VM with a State and builds a text key from both; ID starts at -1.
 */
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.LTL.Class;


namespace OBLAVIK.ModelChecking.ModelChecking.Concole
{
    struct EventBAPair
    {
        public VM evt;
        public State state;

        public EventBAPair(VM e, State s)
        {
            evt = e;
            state = s;
            ID = -1;
        }

        public int ID;

        public override string ToString()
        {
            // The key joins the VM's state-hashed string and the state's name with '#'.
            return evt.ToStateHashedString() + "#" + state.Name;
        }
    }
}
