/*
 * Declares a void callback type that receives one FairThread.
 */
namespace OBLAVIK.ModelChecking.ModelChecking
{
    public delegate void ReturnEvent(FairThread thread);
}
