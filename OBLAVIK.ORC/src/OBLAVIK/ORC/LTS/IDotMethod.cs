using OBLAVIK.ORC.ModelChecking;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A value that can be called (a site object, or one of its methods as in c.get): the call
    /// with the argument values gives the process that runs in the call's place. val is a copy of
    /// the state's valuation that the call may change.
    /// </summary>
    public interface IDotMethod
    {
        ORCProcessBase MethodCall(ORCProcessBase[] args, ORCValuation val);
    }
}
