namespace OBLAVIK.ModelChecking.CSP
{

    ///<summary>Fairness constraints specified at event level</summary>
    public enum EventType: byte 
    {
        /// <summary>No fairness constraint.</summary> 
        Normal = 0,

        ///<summary>strongly fair if any infinite execution is strongly fair.</summary> 
        /// <remarks>
        /// <p>F: Whenever an action is enabled infinitely often, it will be executed.</p>
        /// </remarks>
        StrongLive = 1,

        ///<summary>weakly fair if all infinite executions are weakly fair.</summary> 
        /// <remarks>
        /// <p>F~: Whenever an action is enabled and executable infinitely often, it will be executed.</p>
        /// </remarks>
        WeakLive = 2,

        ///<summary>strongly fair.</summary> 
        /// <remarks>
        /// <p>F: Whenever an action is enabled, it will be executed.</p>
        /// </remarks>
        StrongFair = 3,

        ///<summary>weakly fair.</summary> 
        /// <remarks>
        /// <p>F~: Whenever an action is enabled and executable, it will be executed.</p>
        /// </remarks>
        WeakFair = 4
    }

}
