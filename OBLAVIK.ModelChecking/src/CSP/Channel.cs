/*
 * Represents a prefix process that either sends a value into a bounded channel queue or receives
 * one from it, then continues as a successor process. The send form holds an expression and the
 * receive form holds a variable name, and each method picks its branch by checking whether
 * Variable is null. Queues live in the VM's Channels dictionary keyed by channel name. A move
 * dequeues or enqueues on a copy of the queue and stores that copy in a cloned dictionary for the
 * successor VM. Instantiate substitutes constants, registers a textual process ID with the data
 * manager and keeps that manager, which MoveOneStep needs to bind a received value into the
 * continuation. OBLAVIKQueue is the FIFO of expressions with a capacity that these checks read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.ModelChecking;

namespace OBLAVIK.ModelChecking.CSP
{
    public sealed class Channel : ProcessBase
    {
        /// <summary>
        /// Channel name: it keys the queue in VM.Channels and prefixes every event label, as in
        /// "c!3" or "c?3".
        /// </summary>
        string EventName;
        /// <summary>
        /// Fairness annotation: it decides which GetFairEvents query reports this prefix and which
        /// wrapper (sl, wl, sf, wf or none) ToString and Instantiate print.
        /// </summary>
        EventType EventType;
        /// <summary>
        /// Output expression, set only in the send form; it is evaluated against the VM's global
        /// environment each time the event is offered.
        /// </summary>
        Expression Expression = null;
        /// <summary>
        /// Input variable name; a non-null value marks the receive form, and the dequeued value is
        /// bound to this name when the continuation is instantiated.
        /// </summary>
        string Variable = null;
        ProcessBase Process = null;
        /// <summary>
        /// Assigned by Instantiate and passed on to the continuation's Instantiate on every receive
        /// move.
        /// </summary>
        DataManagerBase DataManager;

        /// <summary>
        /// Send-form constructor: Variable stays null, and every method relies on that to choose
        /// the send branch.
        /// </summary>
        public Channel(string evtName, EventType evtType, Expression e, ProcessBase process)
        {
            this.EventName = evtName;
            this.EventType = evtType;
            this.Process = process;
            this.Expression = e;
        }

        /// <summary>
        /// Receive-form constructor: Expression stays null, so only the receive branches may touch
        /// this instance.
        /// </summary>
        public Channel(string evtName, EventType evtType, string var, ProcessBase process)
        {
            this.EventName = evtName;
            this.EventType = evtType;
            this.Variable = var;
            this.Process = process;
        }


        #region To Be Optimised
        /// <summary>
        /// Produces at most one successor. With evt null the single enabled move is returned; with
        /// evt given it is returned only if its label equals evt exactly. For example, c holding
        /// [5] with receive variable x yields event "c?5" and the continuation with x replaced by
        /// 5. An empty list means the prefix is blocked, and VM.MakeOneMove counts that as deadlock
        /// only when evt is null.
        /// </summary>
        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            Expressions.Environment env = eStep.GlobalEnv;  //no need to clear
            List<VM> result2 = new List<VM>(1);
            // The channel must already have a queue in eStep.Channels, because the Dictionary
            // indexer throws KeyNotFoundException for a missing key.
            OBLAVIKQueue queue = eStep.Channels[this.EventName];
            if (this.Variable != null) // Receiving event
            {
                if (queue.Count > 0)
                {
                    // Dequeuing from a copy leaves eStep's queue untouched, so the source state
                    // can still be expanded along other branches.
                    OBLAVIKQueue cloneQueue = queue.Clone();
                    Expression elem = cloneQueue.Dequeue();
                    if (evt != null)
                    {
                        // Labels are compared as strings, so the element's ToString must produce
                        // the same text that GetEnabled returned.
                        if (evt != this.EventName + "?" + elem) return result2;
                    }

                    // The one-entry mapping is handed to Instantiate as the constant mapping,
                    // which replaces the received variable by the dequeued value inside the
                    // continuation.
                    Dictionary<string, Expression> hashtable = new Dictionary<string, Expression>(1) { { this.Variable, elem } };

                    Dictionary<string, OBLAVIKQueue> cloneChannels = Ultility.Ultility.CloneChannels(eStep.Channels);
                    // The cloned dictionary gets the shortened queue under this channel's name,
                    // and all other channels are carried over.
                    cloneChannels[this.EventName] = cloneQueue;
                    // The environment object is passed to the successor unchanged, because neither
                    // branch of this method writes to it.
                    VM newOne = new VM(this.Process.Instantiate(new List<string>(), hashtable, this.DataManager), this.EventName + "?" + elem, env, cloneChannels);
                    result2.Add(newOne);
                }
            }
            else
            {
                // A send is enabled only while the queue is below capacity. With Size 2 and two
                // elements queued, nothing is produced. With Size 0, a send is never enabled.
                if (queue.Count < queue.Size)
                {
                    // The expression is evaluated before the filter check, so the label carries
                    // the concrete value, e.g. "c!4" for x+1 with x=3.
                    Expression e = EvaluatorDenotational.Evaluate(this.Expression, env);
                    if (evt != null)
                    {
                        if (evt != this.EventName + "!" + e) return result2;
                    }

                    OBLAVIKQueue cloneQueue = queue.Clone();
                    cloneQueue.Enqueue(e);
                    Dictionary<string, OBLAVIKQueue> cloneChannels = Ultility.Ultility.CloneChannels(eStep.Channels);
                    cloneChannels[this.EventName] = cloneQueue;
                    // The continuation is reused without instantiation, because a send binds no
                    // variable.
                    VM newOne = new VM(this.Process, this.EventName + "!" + e, env, cloneChannels);
                    result2.Add(newOne);
                }
            }
            return result2;
        }

        /// <summary>
        /// Uses the same enabling conditions and the same label format as MoveOneStep, so any label
        /// returned here can be passed back as evt to produce exactly that move. Receive uses Peek,
        /// so the queue is not changed.
        /// </summary>
        public override List<string> GetEnabled(VM eStep)
        {
            List<string> result = new List<string>(1);
            OBLAVIKQueue queue = eStep.Channels[this.EventName];
            if (this.Variable == null)
            {
                if (queue.Count < queue.Size)
                {
                    Expression e = EvaluatorDenotational.Evaluate(this.Expression, eStep.GlobalEnv);
                    result.Add(this.EventName + "!" + e);
                }
            }
            else
            {
                if (queue.Count > 0)
                {
                    Expression elem = queue.Peek();
                    result.Add(this.EventName + "?" + elem);
                }
            }

            return result;
        }

        /// <summary>
        /// Reports the enabled event only when the annotation matches the requested flags: weak
        /// live is (true,true), strong live (false,true), weak fair (true,false) and strong fair
        /// (false,false). Normal prefixes never report. Because &amp;&amp; binds tighter than ||,
        /// each line of the condition is its own clause. The inner checks repeat GetEnabled's
        /// capacity and emptiness tests.
        /// </summary>
        public override List<string> GetFairEvents(VM eStep, bool isWeak, bool isLive)
        {
            List<string> result = new List<string>(1);

            //weak fair and weak live events needs further computation (whether the event is enabled or not)
            if (this.EventType == EventType.WeakLive && (isWeak && isLive) ||
                this.EventType == EventType.StrongLive && (!isWeak && isLive) ||
                this.EventType == EventType.WeakFair && (isWeak && !isLive) ||
                this.EventType == EventType.StrongFair && (!isWeak && !isLive))
            {
                OBLAVIKQueue queue = eStep.Channels[this.EventName];
                if (this.Variable == null)
                {
                    if (queue.Count < queue.Size)
                    {
                        Expression e = EvaluatorDenotational.Evaluate(this.Expression, eStep.GlobalEnv);
                        result.Add(this.EventName + "!" + e);
                    }
                }
                else
                {
                    if (queue.Count > 0)
                    {
                        Expression elem = queue.Peek();
                        result.Add(this.EventName + "?" + elem);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Unlike GetEnabled, this does not check capacity, so a send label is listed even when its
        /// queue is full.
        /// </summary>
        public override List<string> GetCurrentEvents(VM eStep)
        {
            List<string> result = new List<string>(1);
            OBLAVIKQueue queue = eStep.Channels[this.EventName];
            if (this.Variable == null)
            {
                Expression e = EvaluatorDenotational.Evaluate(this.Expression, eStep.GlobalEnv);
                result.Add(this.EventName + "!" + e);
            }
            else
            {
                Expression e = queue.Peek();
                result.Add(this.EventName + "?" + e);
            }

            return result;
        }

        #endregion

        /// <summary>
        /// The alphabet comes only from the continuation; this prefix adds nothing of its own here.
        /// </summary>
        public override List<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return this.Process.GetAlphabets(visitedDefinitionRefs);
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            return this.Process.GetGlobalVariables(visitedDef);
        }

        /// <summary>
        /// Collects the continuation's channel names and adds this channel's name once, even if the
        /// continuation already uses it.
        /// </summary>
        public override List<string> GetChannels(List<string> visitedDef)
        {
            List<string> returnResult = this.Process.GetChannels(visitedDef);

            if (!returnResult.Contains(this.EventName))
            {
                returnResult.Add(this.EventName);
            }
            return returnResult;
        }

        public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef)
        {
            this.Process.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
        }


        /// <summary>
        /// Formats the send form as "sl(c!x+1)-&gt;P" or "c!x+1-&gt;P", and the receive form as
        /// "wf(c?x)-&gt;P" or "c?x-&gt;P". An EventType outside the five listed cases gives "".
        /// </summary>
        public override string ToString()
        {
            if (this.Variable == null)
            {
                switch (this.EventType)
                {
                    case EventType.Normal:
                        return this.EventName + "!" + this.Expression.ToString() + "->" + this.Process;
                    case EventType.StrongLive:
                        return "sl(" + this.EventName + "!" + this.Expression.ToString() + ")->" + this.Process;
                    case EventType.WeakLive:
                        return "wl(" + this.EventName + "!" + this.Expression.ToString() + ")->" + this.Process;
                    case EventType.StrongFair:
                        return "sf(" + this.EventName + "!" + this.Expression.ToString() + ")->" + this.Process;
                    case EventType.WeakFair:
                        return "wf(" + this.EventName + "!" + this.Expression.ToString() + ")->" + this.Process;
                }
            }
            else
            {
                switch (this.EventType)
                {
                    case EventType.Normal:
                        return this.EventName + "?" + this.Variable + "->" + this.Process;
                    case EventType.StrongLive:
                        return "sl(" + this.EventName + "?" + this.Variable + ")->" + this.Process;
                    case EventType.WeakLive:
                        return "wl(" + this.EventName + "?" + this.Variable + ")->" + this.Process;
                    case EventType.StrongFair:
                        return "sf(" + this.EventName + "?" + this.Variable + ")->" + this.Process;
                    case EventType.WeakFair:
                        return "wf(" + this.EventName + "?" + this.Variable + ")->" + this.Process;
                }
            }
            return "";
        }
       

        #region Instantiation with/without clone above

        /// <summary>
        /// With needClone false, the fields are rewritten in place and this instance is returned.
        /// With true, a new Channel is built from the substituted parts. The receive form has no
        /// expression to substitute, and its variable is treated as an avoided name within the
        /// continuation, so a constant with the same name is not replaced where the received value
        /// shadows it.
        /// </summary>
        public override ProcessBase     ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (needClone == false)
            {
                if (this.Variable == null)
                {
                    //artificial change for the case that CopyAndReplace = false
                    //not necessary, but by doing this we can make the code more optimalised;
                    this.Expression = this.Expression.ClearConstant(avoidsVars, constMapping, needClone);
                    this.Process = this.Process.ClearConstant(avoidsVars, constMapping, needClone);
                }
                else
                {
                    // Copies the avoided names before adding the variable, so the caller's list is
                    // not extended in this branch.
                    List<string> clone = new List<string>(avoidsVars.Count + 1);
                    clone.AddRange(avoidsVars);
                    clone.Add(this.Variable);
                    this.Process = this.Process.ClearConstant(clone, constMapping, needClone);
                }
                return this;
            }
            else
            {
                if (this.Variable == null)
                {
                    Expression e = this.Expression.ClearConstant(avoidsVars, constMapping, needClone);
                    Channel channel = new Channel(this.EventName, this.EventType, e, this.Process.ClearConstant(avoidsVars, constMapping, needClone));
                    return channel;
                }
                //the next prong of the if branch has variable case; 
                else
                {
                    List<string> clone = new List<string>(avoidsVars.Count + 1);
                    clone.AddRange(avoidsVars);
                    avoidsVars.Add(this.Variable);
                    Channel channel = new Channel(this.EventName, this.EventType, this.Variable, this.Process.ClearConstant(avoidsVars, constMapping, needClone));
                    return channel;
                }
            }
        }

        /// <summary>
        /// Builds a new Channel with constants substituted and records dataManager on both this
        /// instance and the copy. The continuation is instantiated first because its ProcessID is
        /// part of this prefix's ID string. For example, a weak-fair send of 3 gives "wf(c!3)-&gt;"
        /// followed by the continuation's ID. That string is registered through
        /// InitializeProcessID.
        /// </summary>
        public override ProcessBase     Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping, DataManagerBase dataManager)
        {
            this.DataManager = dataManager;
            StringBuilder sb = new StringBuilder();
                if (this.Variable == null)
                {
                    // The expression is substituted with needClone set to true, whatever flag
                    // ClearConstant received elsewhere.
                    Expression e = Expression.ClearConstant(avoidsVars, constMapping, true);
                    ProcessBase newProcess = this.Process.Instantiate(avoidsVars, constMapping, dataManager);
                    Channel channel = new Channel(this.EventName, this.EventType, e, newProcess);

                    switch (this.EventType)
                    {
                        case EventType.Normal:
                            sb.Append(this.EventName);
                            sb.Append("!");
                            sb.Append(e.ToString());
                            break;
                        case EventType.StrongLive:
                            sb.Append("sl(");
                            sb.Append(this.EventName);
                            sb.Append("!");
                            sb.Append(e.ToString());
                            sb.Append(")");
                            break;
                        case EventType.WeakLive:
                            sb.Append("wl(");
                            sb.Append(this.EventName);
                            sb.Append("!");
                            sb.Append(e.ToString());
                            sb.Append(")");
                            break;
                        case EventType.StrongFair:
                            sb.Append("sf(");
                            sb.Append(this.EventName);
                            sb.Append("!");
                            sb.Append(e.ToString());
                            sb.Append(")");
                            break;
                        case EventType.WeakFair:
                            sb.Append("wf(");
                            sb.Append(this.EventName);
                            sb.Append("!");
                            sb.Append(e.ToString());
                            sb.Append(")");
                            break;
                    }
                    // The successor is appended by its ProcessID rather than its full text, so the
                    // ID string stays short however deep the process term is.
                    sb.Append("->");
                    sb.Append(newProcess.ProcessID);

                    channel.ProcessID = dataManager.InitializeProcessID(sb.ToString());
                    // The new channel keeps the manager so that its MoveOneStep can instantiate
                    // the continuation after a receive.
                    channel.DataManager = dataManager;
                    return channel;
                }
                //the next prong of the if branch has variable case; 
                else
                {
                    List<string> clone = new List<string>(avoidsVars.Count + 1);
                    clone.AddRange(avoidsVars);
                    avoidsVars.Add(this.Variable);
                    // The bound variable is among the avoided names at this point, so a constant
                    // of the same name is not substituted inside the continuation.
                    ProcessBase newProcess = this.Process.Instantiate(avoidsVars, constMapping, dataManager);
                    Channel channel = new Channel(this.EventName, this.EventType, this.Variable, newProcess);

                    switch (this.EventType)
                    {
                        case EventType.Normal:
                            sb.Append(this.EventName);
                            sb.Append("?");
                            sb.Append(this.Variable);
                            break;
                        case EventType.StrongLive:
                            sb.Append("sl(");
                            sb.Append(this.EventName);
                            sb.Append("?");
                            sb.Append(this.Variable);
                            sb.Append(")");
                            break;
                        case EventType.WeakLive:
                            sb.Append("wl(");
                            sb.Append(this.EventName);
                            sb.Append("?");
                            sb.Append(this.Variable);
                            sb.Append(")");
                            break;
                        case EventType.StrongFair:
                            sb.Append("sf(");
                            sb.Append(this.EventName);
                            sb.Append("?");
                            sb.Append(this.Variable);
                            sb.Append(")");
                            break;
                        case EventType.WeakFair:
                            sb.Append("wf(");
                            sb.Append(this.EventName);
                            sb.Append("?");
                            sb.Append(this.Variable);
                            sb.Append(")");
                            break;
                    }
                    sb.Append("->");
                    sb.Append(newProcess.ProcessID);

                    channel.ProcessID = dataManager.InitializeProcessID(sb.ToString());
                    channel.DataManager = dataManager;
                    return channel;
                }
            
        }
        #endregion
    }

    /// <summary>
    /// A FIFO of expressions with a capacity, Size. The Queue base class does not enforce Size;
    /// Channel checks Count against it before every send.
    /// </summary>
    public sealed class OBLAVIKQueue : Queue<Expression>
    {
        public int Size;
        public OBLAVIKQueue(int s)
        {
            this.Size = s;
        }

        /// <summary>
        /// Copies the capacity and enqueues the same element references in the same order, so the
        /// copy can be modified without changing this queue's order or count.
        /// </summary>
        public OBLAVIKQueue Clone()
        {
            OBLAVIKQueue newOne = new OBLAVIKQueue(this.Size);
            foreach (Expression e in this)
            {
                newOne.Enqueue(e);
            }
            return newOne;
        }

        /// <summary>
        /// Each element is followed by a comma, so a queue holding 1 and 2 gives "1,2,", and an
        /// empty queue gives "". VM.GetID joins these strings with "+".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Expression e in this)
            {
                sb.Append(e.ToString() + ",");
            }
            return sb.ToString();
        }
    }
}
