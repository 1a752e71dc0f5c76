/*
 * Runs one assertion check of a CSP model on a worker thread and reports messages, progress, the
 * result and the outcome through events. Start resets the status flags under the object lock and
 * queues InternalStart, which calls DoWork to choose a check from the assertion type; subclasses
 * supply the checks and poll CancelRequested. Completion, acknowledged cancellation and failure
 * each set a flag, clear isRunning, pulse a waiter in WaitUntilDone or CancelAndWait and raise
 * their event through FireAsync, which marshals handler calls onto the ISynchronizeInvoke target.
 * Status flags and handler lists are guarded by locking on this.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;

using System.Collections.Generic;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.LTL;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// Subclasses must implement CheckDeadlock and ModelChecking; the other checks return true
    /// unless overridden.
    /// </summary>
    public abstract class ModelCheckerBase
    {
        public delegate void ActionEvent(string action);
        public delegate void ProgressEvent(int progress);
        public delegate void ReturnResultEvent(bool result);

        /// <summary>
        /// Handler lists behind the public events, changed only under lock (this) in the event
        /// accessors.
        /// </summary>
        private EventHandler completedEvent;
        private EventHandler cancelledEvent;
        private ThreadExceptionEventHandler failedEvent;
        private ActionEvent actionEvent;
        private ReturnResultEvent returnEvent;
        private ProgressEvent progressEvent;

        /// <summary>
        /// When true, PrintMessage forwards messages through the Action event.
        /// </summary>
        public bool VerboseMode = false;

        public bool ApplyPOR = false;

        public Assertion Assertion;
        protected BuchiAutomata BA;
        protected ProcessBase Specification;

        protected Dictionary<string, OBLAVIKQueue> Channels;
          protected OBLAVIK.ModelChecking.Expressions.DenotationalClass.Environment GlobalEnv;
        public FairnessType FairnessType;
        public int SearchDepth;

        public long Transitions;
        public long VisitedStates;
        public CounterExample CounterExample;

        /// <summary>
        /// FireAsync calls BeginInvoke on this target whenever a handler is attached to the event
        /// being raised.
        /// </summary>
        private ISynchronizeInvoke isiTarget = null;

        /// <summary>
        /// IsDone is true once any of completeFlag, cancelAcknowledgedFlag or failedFlag is set;
        /// Start clears all of them.
        /// </summary>
        private bool cancelledFlag;
        private bool completeFlag;
        private bool cancelAcknowledgedFlag;
        private bool failedFlag;
        private bool isRunning;

        protected abstract bool CheckDeadlock();
        protected abstract bool ModelChecking();

        protected System.ComponentModel.ISynchronizeInvoke Target
        {
            get { return isiTarget; }
        }

        public ModelCheckerBase(ISynchronizeInvoke target, Specification spec, Assertion assert)
        {
            this.isiTarget = target;
            this.Assertion = assert;
            this.Channels = spec.ChannelDatabase;

            // The environment is cloned rather than shared, so a check works on this checker's own
            // copy; the process and Büchi automaton come from the assertion.
            this.GlobalEnv = spec.SpecEnvironment.GetClone();


            this.Specification = assert.Process.GetProcess();
        

            this.BA = assert.BA;

        
            this.isRunning = false;
        }

        #region Public Methods

        public void Start()
        {
            lock (this)
            {
                // A second Start during a run throws AlreadyRunningException; isRunning is cleared
                // only by CompleteOperation, AcknowledgeCancel or FailOperation.
                if (isRunning)
                    throw new AlreadyRunningException();
                isRunning = true;
                cancelledFlag = false;
                completeFlag = false;
                cancelAcknowledgedFlag = false;
                failedFlag = false;
            }

            MethodInvoker mi = new MethodInvoker(InternalStart);
            // The delegate's BeginInvoke runs InternalStart on a thread-pool thread, so Start
            // returns before the check begins.
            mi.BeginInvoke(null, null);
        }

        /// <summary>
        /// Only sets the flag; the run stops when DoWork or a subclass reads CancelRequested, or
        /// when the check throws CancelRunningException.
        /// </summary>
        public void Cancel()
        {
            lock (this)
            {
                cancelledFlag = true;
            }
        }

        /// <summary>
        /// Returns true when the run ended without completing, that is after cancellation or
        /// failure.
        /// </summary>
        public bool CancelAndWait()
        {
            lock (this)
            {
                cancelledFlag = true;
                while (!IsDone)
                {
                    // Monitor.Wait releases the lock so the worker can take it to finish and
                    // pulse; the one-second timeout rereads IsDone even when the pulse went to
                    // another waiter.
                    Monitor.Wait(this, 1000);
                }
            }

            return !HasCompleted;
        }

        /// <summary>
        /// Blocks until any end flag is set and returns true only if the run completed normally.
        /// </summary>
        public bool WaitUntilDone()
        {
            lock (this)
            {
                while (!IsDone)
                {
                    Monitor.Wait(this, 1000);
                }
            }

            return HasCompleted;
        }

        public bool IsDone
        {
            get
            {
                bool returnResult;
                lock (this)
                {
                    returnResult = completeFlag || cancelAcknowledgedFlag || failedFlag;
                }
                return returnResult;
            }
        }

        /// <summary>
        /// Each accessor takes the same lock as the firing methods, so attaching or removing a
        /// handler cannot interleave with a fire.
        /// </summary>
        public event EventHandler Completed
        {
            add
            {
                lock (this)
                {
                    completedEvent += value;
                }
            }

            remove
            {
                lock (this)
                {
                    completedEvent -= value;
                }
            }
        }

        public event EventHandler Cancelled
        {
            add
            {
                lock (this)
                {
                    cancelledEvent += value;
                }
            }
            remove
            {
                lock (this)
                {
                    cancelledEvent -= value;
                }
            }
        }

        public event ThreadExceptionEventHandler Failed
        {
            add
            {
                lock (this)
                {
                    failedEvent += value;
                }
            }
            remove
            {
                lock (this)
                {
                    failedEvent -= value;
                }
            }
        }

        public event ActionEvent Action
        {
            add
            {
                lock (this)
                {
                    this.actionEvent += value;
                }

            }
            remove
            {
                lock (this)
                {
                    this.actionEvent -= value;
                }

            }
        }

        public event ReturnResultEvent ReturnResult
        {
            add
            {
                lock (this)
                {
                    this.returnEvent += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this.returnEvent -= value;
                }
            }
        }

        public event ProgressEvent Progress
        {
            add
            {
                lock (this)
                {
                    this.progressEvent += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this.progressEvent -= value;
                }
            }
        }
        #endregion

        #region Protected Instance Methods
        /// <summary>
        /// Default checks report true without searching; a subclass supporting an assertion type
        /// overrides the matching method.
        /// </summary>
        protected virtual bool CheckReachable()
        {
            return true;
        }

        protected virtual bool CheckTraceEquivalence()
        {
            return true;
        }
        protected virtual bool CheckFailureEquivalence()
        {
            return true;
        }

        protected virtual bool CheckFailureDivergenceEquivalence()
        {
            return true;
        }

        protected virtual bool CheckTraceRefinement()
        {
            return true;
        }

        protected virtual bool CheckFailureRefinement()
        {
            return true;
        }

        protected virtual bool CheckFailureDivergenceRefinement()
        {
            return true;
        }

        /// <summary>
        /// Dispatches on the assertion type and reports the boolean through ReturnResult unless
        /// cancellation was requested; a type with no case reports false.
        /// </summary>
        private void DoWork()
        {
            try
            {
                bool result = false;
                switch (this.Assertion.AssertionType)
                {
                    case AssertionCheckingType.Deadlock:
                        result = CheckDeadlock();
                        break;
                    case AssertionCheckingType.Reachbility:
                        result = CheckReachable();
                        break;
                    case AssertionCheckingType.LTL:

                        //Direct LTL checking result based on static BA construction
                        if (BA.DirectResult != null)
                        {
                            result = (bool)BA.DirectResult;
                        }
                        else //if we can convert an LTL formula into a reachability property
                        {
                            if (BA.ReachibilityCondition != null)
                            {
                                //change the checking type
                                Assertion assert = new Assertion(this.Assertion.Process, AssertionCheckingType.Reachbility);
                                assert.AssignReachCondition(BA.ReachibilityCondition);
                                            
                                Assertion original = this.Assertion;
                                this.Assertion = assert;
                                        
                                try { result = !CheckReachable(); }
                                finally { this.Assertion = original; }
                            }//use explicit on-the-fly model checking.
                            else
                            {
                                result = ModelChecking();
                            }
                        }
                        break;
                    case AssertionCheckingType.TraceEquivalence:
                        result = CheckTraceEquivalence();
                        break;
                    case AssertionCheckingType.FailureEquivalence:
                        result = CheckFailureEquivalence();
                        break;
                    case AssertionCheckingType.FailureDivergenceEquivalence:
                        result = CheckFailureDivergenceEquivalence();
                        break;
                    case AssertionCheckingType.TraceRefinement:
                        result = CheckTraceRefinement();
                        break;
                    case AssertionCheckingType.FailureRefinement:
                        result = CheckFailureRefinement ();
                        break;
                    case AssertionCheckingType.FailureDivergenceRefinement:
                        result = CheckFailureDivergenceRefinement();
                        break;
                }

                // A check may return normally after seeing the cancel flag; its result is then
                // dropped and the cancel acknowledged instead.
                if (CancelRequested)
                {
                    AcknowledgeCancel();
                }
                else
                    OnReturnResult(result);

            }
            catch (CancelRunningException)
            {
                AcknowledgeCancel();
            }
        }

        protected bool CancelRequested
        {
            get
            {
                bool returnResult;
                lock (this)
                {
                    returnResult = cancelledFlag;
                }
                return returnResult;
            }
        }

        protected bool HasCompleted
        {
            get
            {
                bool returnResult;
                lock (this)
                {
                    returnResult = completeFlag;
                }
                return returnResult;
            }
        }

        /// <summary>
        /// Pulse wakes only one blocked waiter; any others notice IsDone when their one-second wait
        /// times out.
        /// </summary>
        protected void AcknowledgeCancel()
        {
            lock (this)
            {
                this.cancelAcknowledgedFlag = true;
                this.isRunning = false;
                Monitor.Pulse(this);
                FireAsync(cancelledEvent, this, EventArgs.Empty);
            }
        }
        #endregion

        #region Private Instance Methods
        /// <summary>
        /// Flags are reset in Start under the lock, before the worker runs, so a waiter that checks
        /// IsDone just after Start does not see the previous run's flags.
        /// </summary>
        private void InternalStart()
        {
            // Any exception from DoWork is reported through Failed; an exception thrown by
            // FailOperation itself is swallowed so it cannot hide the original.
            try
            {
                DoWork();
            }
            catch (Exception ex)
            {
                try { FailOperation(ex); }
                catch { }

                // Exceptions derived from SystemException are rethrown after Failed has been
                // raised, so they still leave the worker; other exceptions stop here.
                if (ex is SystemException)
                    throw;
            }


            lock (this)
            {
                // Completed is raised only when neither Cancelled nor Failed was, and after a
                // normal run ReturnResult is queued before it.
                if (!cancelAcknowledgedFlag && !failedFlag)
                {
                    CompleteOperation();
                }
            }
        }

        private void CompleteOperation()
        {
            lock (this)
            {
                this.completeFlag = true;
                this.isRunning = false;
                Monitor.Pulse(this);

                FireAsync(completedEvent, this, EventArgs.Empty);
            }
        }

        private void FailOperation(Exception e)
        {
            lock (this)
            {
                failedFlag = true;
                isRunning = false;
                Monitor.Pulse(this);
                FireAsync(failedEvent, this, new ThreadExceptionEventArgs(e));
            }
        }

        /// <summary>
        /// Handlers run later on the target's thread through ISynchronizeInvoke.BeginInvoke; with
        /// no handler nothing is queued, and pList must match the delegate's parameters.
        /// </summary>
        protected void FireAsync(Delegate dlg, params object[] pList)
        {
            if (dlg == null)
                return;

            Target.BeginInvoke(dlg, pList);
        }
        #endregion

        #region Event Trigger
        /// <summary>
        /// Action, result and progress reports are queued under the lock, so the handler list
        /// cannot change during the call.
        /// </summary>
        protected void OnAction(string action)
        {
            lock (this)
            {
                FireAsync(this.actionEvent, new object[] { action });
            }
        }

        protected void OnReturnResult(bool result)
        {
            lock (this)
            {
                FireAsync(this.returnEvent, new object[] { result });
            }
        }

        protected void OnProgress(int progress)
        {
            lock (this)
            {
                FireAsync(this.progressEvent, new object[] { progress });
            }
        }

        /// <summary>
        /// Appends CR LF to each message and sends it only when VerboseMode is on.
        /// </summary>
        protected void PrintMessage(string msg)
        {
            if (VerboseMode)
            {
                OnAction(msg + "\r\n");
            }
        }

        #endregion Event Trigger
    }
}
