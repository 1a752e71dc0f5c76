/*
 * Models a process that sends evaluated values on a channel and then continues as Process, under
 * both zone semantics (ZoneConfiguration with a DBM) and tick semantics (TickConfiguration). For
 * buffered channels, MoveOneStep and GetDiscretEventTransitions look up the resolved channel name
 * in the valuation's channel map. If the queue has room, they enqueue the values into a cloned
 * queue held by a channel-cloned valuation, giving one successor. For synchronous channels, the
 * SyncOutput overloads leave the valuation as is and emit a configuration carrying the channel
 * name and values for a matching input. An indexed channel resolves to "name[i]" after a check
 * against its array size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Ultility;
using Specification = OBLAVIK.CSP.LTS.Specification;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// Output of values on a channel followed by Process; with IsUrgent (c!e -&gt;&gt; P) the zone
    /// or tick step is urgent.
    /// </summary>
    public sealed class ChannelOutput : RTSProcess
    {
        public string ChannelName;
        /// <summary>
        /// Null for a plain channel. When set, it is evaluated to an int at every step and appended
        /// to the name as "[i]".
        /// </summary>
        public Expression ChannelIndex;
        /// <summary>
        /// Evaluated left to right on each step; the results become the sent message and the event
        /// label.
        /// </summary>
        public Expression[] ExpressionList;        
        public RTSProcess Process;
        /// <summary>
        /// Marks the -&gt;&gt; form. It is copied onto every successor configuration this class
        /// produces.
        /// </summary>
        public bool IsUrgent;

        /// <summary>
        /// Builds a non-indexed, non-urgent output and wraps the continuation through Of.
        /// </summary>
        public ChannelOutput(string evtName, Expression[] e, ProcessBase process)
            : this(evtName, null, e, Of(process), false)
        {
        }

        public ChannelOutput(string evtName, Expression index, Expression[] e, RTSProcess process, bool isUrgent)
        {
            ChannelName = evtName;
            ChannelIndex = index;
            Process = process;
            ExpressionList = e;
            IsUrgent = isUrgent;
     
            // The key joins the channel name, index, expression IDs, an urgency marker and the
            // continuation's ProcessID. Outputs differing in any of these get different keys.
            string key = ChannelName + (ChannelIndex != null? ChannelIndex.ToString() : "") + "!" + Ultility.PPIDListDot(ExpressionList) + (IsUrgent? ">>" : ">") + Process.ProcessID;
            ProcessID = RTSDataStore.DataManager.InitializeProcessID(key);
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            List<ZoneConfiguration> toReturn = new List<ZoneConfiguration>();
            Valuation valuation = eStep.GlobalEnv;
            ChannelQueue queue = null;

            string name = ChannelName;

            if (ChannelIndex != null)
            {
                // The index must evaluate to an IntConstant; the cast has no other path.
                int channelIndex = ((IntConstant)EvaluatorDenotational.Evaluate(ChannelIndex, valuation)).Value;

                // Compares against the declared array size. For example, with size 3, index 3
                // throws, while index 2 gives the name "c[2]".
                if (channelIndex >= Specification.ChannelArrayDatabase[ChannelName])
                {
                    throw new IndexOutOfBoundsException("Channel index out of bounds for expression " + ToString());
                }

                name += "[" + channelIndex + "]";
            }

            // A resolved name absent from valuation.Channels yields an empty list, so there is no
            // buffered successor.
            if (valuation.Channels.TryGetValue(name, out queue))
            {
                // A full queue blocks the output: no successor is produced until something is
                // dequeued.
                if (queue.Count < queue.Size)
                {
                    ExpressionValue[] valueList = new ExpressionValue[ExpressionList.Length];
                    // Two labels are built: "c!1.2" with printed values and "c!" with expression
                    // IDs; the second is used as the event ID and the first only when it differs.
                    string eventName = name + "!";
                    string eventNameWithID = name + "!";
                    
                    // For values 1 and 2 on channel c, eventName becomes "c!1.2" and
                    // eventNameWithID becomes "c!" followed by the two value IDs joined with ".".
                    for (int i = 0; i < ExpressionList.Length; i++)
                    {
                        valueList[i] = EvaluatorDenotational.Evaluate(ExpressionList[i], valuation);
                        if (i == ExpressionList.Length - 1)
                        {
                            eventName += valueList[i];

                            // The cast relies on each ExpressionValue also being an Expression, so
                            // that its ExpressionID can be read.
                            eventNameWithID += ((Expression)valueList[i]).ExpressionID;
                        }
                        else
                        {
                            eventName += valueList[i] + ".";

                            eventNameWithID += ((Expression)valueList[i]).ExpressionID + ".";
                        }
                    }

                    // Enqueue is applied to queue.Clone(), and the result is stored in the
                    // valuation from GetChannelClone. Neither queue nor eStep.GlobalEnv is written
                    // to directly.
                    ChannelQueue newQueue = queue.Clone();
                    newQueue.Enqueue(valueList);
                    valuation = valuation.GetChannelClone();
                    valuation.Channels[name] = newQueue;

                    // An urgent output (c!e ->> P) is an urgent step: its source lets no time pass.
                    ZoneConfiguration state = new ZoneConfiguration(Process, eventNameWithID, eventNameWithID != eventName ? eventName : null, valuation,
                        false, eStep.DBM);
                    state.IsUrgent = IsUrgent;

                    // The successor reuses eStep.DBM as is; the output itself adds no clock
                    // constraint.
                    toReturn.Add(state);
                }                
            }

            return toReturn;
        }

        /// <summary>
        /// Tick-semantics counterpart of MoveOneStep with the same resolution, capacity check and
        /// labels. It appends to the caller's list and passes IsUrgent to the constructor.
        /// </summary>
        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            Valuation valuation = eStep.GlobalEnv;
            ChannelQueue queue = null;

            string name = ChannelName;

            if (ChannelIndex != null)
            {
                int channelIndex = ((IntConstant)EvaluatorDenotational.Evaluate(ChannelIndex, valuation)).Value;

                if (channelIndex >= Specification.ChannelArrayDatabase[ChannelName])
                {
                    throw new IndexOutOfBoundsException("Channel index out of bounds for expression " + ToString());
                }

                name += "[" + channelIndex + "]";
            }

            if (valuation.Channels.TryGetValue(name, out queue))
            {
                if (queue.Count < queue.Size)
                {
                    ExpressionValue[] valueList = new ExpressionValue[ExpressionList.Length];
                    string eventName = name + "!";
                    string eventNameWithID = name + "!";

                    for (int i = 0; i < ExpressionList.Length; i++)
                    {
                        valueList[i] = EvaluatorDenotational.Evaluate(ExpressionList[i], valuation);
                        if (i == ExpressionList.Length - 1)
                        {
                            eventName += valueList[i];

                            eventNameWithID += ((Expression)valueList[i]).ExpressionID;
                        }
                        else
                        {
                            eventName += valueList[i] + ".";

                            eventNameWithID += ((Expression)valueList[i]).ExpressionID + ".";
                        }
                    }

                    ChannelQueue newQueue = queue.Clone();
                    newQueue.Enqueue(valueList);
                    valuation = valuation.GetChannelClone();
                    valuation.Channels[name] = newQueue;

                    toReturn.Add(new TickConfiguration(Process, eventNameWithID, eventNameWithID != eventName ? eventName : null, valuation,
                        false, IsUrgent));
                }
            }
        }

        /// <summary>
        /// Offers a handshake on a synchronous channel. It returns at most one entry and leaves the
        /// valuation unchanged; the receiving side gets the values through valueList.
        /// </summary>
        public override List<ZoneConfigurationWithChannelData> SyncOutput(ZoneConfiguration eStep)
        {
            List<ZoneConfigurationWithChannelData> toReturn = new List<ZoneConfigurationWithChannelData>(1);

            string name = ChannelName;

            if (ChannelIndex != null)
            {
                int channelIndex = ((IntConstant)EvaluatorDenotational.Evaluate(ChannelIndex, eStep.GlobalEnv)).Value;

                if (channelIndex >= Specification.ChannelArrayDatabase[ChannelName])
                {
                    throw new IndexOutOfBoundsException("Channel index out of bounds for expression " + ToString());
                }

                name += "[" + channelIndex + "]";
            }

            // Only names registered as synchronous produce an offer; any other name returns an
            // empty list.
            if (SpecificationBase.SyncrhonousChannelNames.Contains(name))
            {

                string markupEvent = name;
                string markupEventWithID = name;
                Expression[] valueList = new Expression[ExpressionList.Length];
                for (int i = 0; i < ExpressionList.Length; i++)
                {
                    valueList[i] = EvaluatorDenotational.Evaluate(ExpressionList[i], eStep.GlobalEnv);
                    // Labels here use "." after the name: values 1 and 2 on c give "c.1.2", not
                    // the "c!1.2" form of the buffered case.
                    markupEvent = markupEvent + "." + valueList[i];
                    markupEventWithID = markupEventWithID + "." + ((Expression)valueList[i]).ExpressionID;
                }

                toReturn.Add(new ZoneConfigurationWithChannelData(Process, markupEvent, markupEventWithID, eStep.GlobalEnv, false, name, valueList, 
                    eStep.DBM) { IsUrgent = IsUrgent });
            }

            return toReturn;
        }

        /// <summary>
        /// Tick-semantics handshake offer, built like the zone version but appended to the caller's
        /// list.
        /// </summary>
        public override void SyncOutput(TickConfiguration eStep, List<TickConfigurationWithChannelData> toReturn)
        {
            string name = ChannelName;

            if (ChannelIndex != null)
            {
                int channelIndex = ((IntConstant)EvaluatorDenotational.Evaluate(ChannelIndex, eStep.GlobalEnv)).Value;

                if (channelIndex >= Specification.ChannelArrayDatabase[ChannelName])
                {
                    throw new IndexOutOfBoundsException("Channel index out of bounds for expression " + ToString());
                }

                name += "[" + channelIndex + "]";
            }

            if (SpecificationBase.SyncrhonousChannelNames.Contains(name))
            {
                string markupEvent = name;
                string markupEventWithID = name;
                Expression[] valueList = new Expression[ExpressionList.Length];
                for (int i = 0; i < ExpressionList.Length; i++)
                {
                    valueList[i] = EvaluatorDenotational.Evaluate(ExpressionList[i], eStep.GlobalEnv);
                    markupEvent = markupEvent + "." + valueList[i];
                    markupEventWithID = markupEventWithID + "." + ((Expression)valueList[i]).ExpressionID;
                }

                toReturn.Add(new TickConfigurationWithChannelData(Process, markupEvent, markupEventWithID, eStep.GlobalEnv, false,
                    IsUrgent, name, valueList));
            }
        }

        /// <summary>
        /// Returns only the continuation's alphabet; the output event itself is not added here.
        /// </summary>
        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return Process.GetAlphabets(visitedDefinitionRefs);
        }

        public override List<string> GetGlobalVariables()
        {
            // Adds the variables of every output expression and of the index to the continuation's
            // list.
            List<string> vars = Process.GetGlobalVariables();
            foreach (Expression expr in ExpressionList)
            {
                vars.AddList(expr.GetVars());
            }

            if (ChannelIndex != null)
            {
                vars.AddList(ChannelIndex.GetVars());
            }

            return vars;
        }
        public override List<string> GetChannels()
        {
            List<string> vars = Process.GetChannels();
            // Adds the unindexed base name once, even for array channels.
            if (!vars.Contains(ChannelName)) vars.Add(ChannelName);
            return vars;
        }

        /// <summary>
        /// Renders forms such as "c[i]!x.y-&gt;&gt;P". TrimStart drops any leading '.' from the
        /// dotted expression list.
        /// </summary>
        public override string ToString()
        {
            if (ChannelIndex != null)
            {
                return ChannelName + "[" + ChannelIndex + "]!" + Ultility.PPStringListDot(ExpressionList).TrimStart('.') + (IsUrgent? "->>" : "->") + Process;
            }
            else
            {
                return ChannelName + "!" + Ultility.PPStringListDot(ExpressionList).TrimStart('.') + (IsUrgent? "->>" : "->") + Process;
            }
        }

        /// <summary>
        /// Substitutes constants into every expression, the index and the continuation. The new
        /// ChannelOutput computes its own ProcessID key from the substituted parts.
        /// </summary>
        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            Expression[] exprList = new Expression[ExpressionList.Length];
            for (int i = 0; i < ExpressionList.Length; i++)
            {
                exprList[i] = ExpressionList[i].ClearConstant(constMapping);
            }

            return new ChannelOutput(ChannelName, ChannelIndex != null ? ChannelIndex.ClearConstant(constMapping) : ChannelIndex, 
                exprList, Process.ClearConstant(constMapping), IsUrgent);
        }

        /// <summary>
        /// Depends only on the continuation; the output adds nothing that forces abstraction.
        /// </summary>
        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }
    }
}
