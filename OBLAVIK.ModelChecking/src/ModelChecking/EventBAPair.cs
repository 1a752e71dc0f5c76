/*
 * Pairs a VM with a State from the LTL classes. GetCompressedState joins the VM's hashed state and
 * the State's name with "*" to form one key, and ID starts at -1.
 */
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.LTL.Class;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    public sealed class EventBAPair
    {
        public VM vm;
        public State state;
        public int ID;

        public EventBAPair(VM e, State s)
        {
            vm = e;
            state = s;
            ID = -1;
        }

        public string GetCompressedState()
        {
            return vm.ToStateHashedString() + "*" + state.Name;
        }
    }
}
