using System.Threading;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// Runs the FairThreads a TarjanThread hands over on the system thread pool. The first one
    /// that finds a fair accepting component becomes ResultThread, sets JobFinished and cancels
    /// the search; components handed over after that are not checked.
    /// </summary>
    public class OBLAVIKThreadPool
    {
        public bool JobFinished;
        public FairThread ResultThread;
        public int FinishedThread;

        private int StartedThread;
        private TarjanThread SearchThread;
        private readonly object Lock = new object();

        public void StartModelChecking(TarjanThread thread)
        {
            lock (Lock)
            {
                SearchThread = thread;
                JobFinished = false;
                ResultThread = null;
                FinishedThread = 0;
                StartedThread = 0;
            }
        }

        public void AddThread(FairThread thread)
        {
            lock (Lock)
            {
                if (JobFinished)
                    return;
                StartedThread++;
            }
            thread.ReturnAction += ThreadReturned;
            System.Threading.ThreadPool.QueueUserWorkItem(thread.FairModelChecking);
        }

        private void ThreadReturned(FairThread thread)
        {
            lock (Lock)
            {
                FinishedThread++;
                if (thread.FairSCC != null && !JobFinished)
                {
                    JobFinished = true;
                    ResultThread = thread;
                    if (SearchThread != null)
                        SearchThread.CancelRequested = true;
                }
                Monitor.PulseAll(Lock);
            }
        }

        /// <summary>
        /// Blocks until every FairThread handed over has finished.
        /// </summary>
        public void WaitForAllDone()
        {
            lock (Lock)
            {
                while (FinishedThread < StartedThread)
                    Monitor.Wait(Lock);
            }
        }
    }
}
