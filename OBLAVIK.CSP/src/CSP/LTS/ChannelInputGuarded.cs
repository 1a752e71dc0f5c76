/*
 * Models a guarded channel read: a received message must match the input pattern and satisfy a
 * boolean guard before control passes to the continuation process. MoveOneStep fires it against a
 * buffered queue held in the valuation, and SyncInput fires it against a handshake offered by an
 * output. Both first resolve the concrete channel name. They then bind pattern variables into a
 * substitution map, stop when a constant element does not match, and evaluate the substituted
 * guard. ClearConstant and the analysis methods walk the pattern, guard, index and continuation
 * together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;

using OBLAVIK.Common.Classes.Ultility;
using System.Diagnostics;

namespace OBLAVIK.CSP.LTS
{
    public sealed class ChannelInputGuarded : CSPProcess
    {
        /// <summary>
        /// Checked after pattern variables are substituted and must evaluate to a BoolConstant; the
        /// constructor reads its ExpressionID, so it cannot be null.
        /// </summary>
        public Expression GuardExpression;
        public string ChannelName;
        public Expression ChannelIndex;
        /// <summary>
        /// Input pattern: a Variable element binds the received value, and any other element must
        /// have the same ExpressionID as the value received in its position.
        /// </summary>
        public Expression[] ExpressionList;
        public CSPProcess Process;

        public ChannelInputGuarded(string evtName, Expression index, Expression[] exp, CSPProcess process, Expression guard)
        {
            this.ChannelName = evtName;
            this.ExpressionList = exp;
            this.Process = process;
            this.GuardExpression = guard;
            this.ChannelIndex = index;

            // ProcessID is obtained from a key combining channel, index, pattern IDs, guard ID and
            // continuation ID, so every part of the prefix takes part in it.
            StringBuilder sbuilder = new StringBuilder();
            sbuilder.Append(ChannelName);

            if (ChannelIndex != null)
            {
                sbuilder.Append(ChannelIndex);
            }

            sbuilder.Append("?");
            sbuilder.Append(OBLAVIK.Common.Classes.Ultility.Ultility.PPIDListDot(ExpressionList));
            sbuilder.Append(guard.ExpressionID);
            sbuilder.Append(">");
            sbuilder.Append(Process.ProcessID);

            ProcessID = CSPDataStore.DataManager.InitializeProcessID(sbuilder.ToString());
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            // Callers pass an empty list, and any transition found is appended to it.
            Debug.Assert(list.Count == 0);

            ChannelQueue queue = null;
            string queueName = ChannelName;

            //array channels
            if (ChannelIndex != null)
            {
                // The index is evaluated in the current valuation and must be below the size
                // stored in ChannelArrayDatabase; for channel c with an index that evaluates to 2,
                // the queue looked up is "c[2]".
                int actualindex = ((IntConstant)EvaluatorDenotational.Evaluate(ChannelIndex, GlobalEnv)).Value;
                if(actualindex >= Specification.ChannelArrayDatabase[ChannelName])
                    throw new IndexOutOfBoundsException("Channel index out of bounds for expression " + ToString());

                queueName += "[" + actualindex + "]";
            }
 

            // A missing or empty queue yields no transition, so this read blocks.
            if (GlobalEnv.Channels.TryGetValue(queueName, out queue))
            {
                if (queue.Count > 0)
                {
                    //the queue is cloned, as dequeuing an element cannot be rolled back
                    ChannelQueue queue2 = queue.Clone();
                    ExpressionValue[] values = queue2.Dequeue();

                    // A message whose arity differs from the pattern yields no transition.
                    if (values.Length == ExpressionList.Length)
                    {
                        Dictionary<string, Expression> sigma = new Dictionary<string, Expression>(values.Length);

                        Valuation cloneEnv = GlobalEnv.GetChannelClone(); //one does not need to update any data in valuation
                        // Only the copied environment gets the shortened queue, and the new
                        // configuration carries that environment forward.
                        cloneEnv.Channels[queueName] = queue2;

                        // eventName is built from each value's text and eventID from its
                        // ExpressionID, with a dot only between elements, so two values received
                        // on "c" give the form "c?a.b".
                        string eventName = queueName + "?";
                        string eventID = queueName + "?";

                        for (int i = 0; i < ExpressionList.Length; i++)
                        {
                            ExpressionValue exp = values[i];

                            if (i == ExpressionList.Length - 1)
                            {
                                eventName += exp;
                                eventID += exp.ExpressionID;
                            }
                            else
                            {
                                eventName += exp + ".";
                                eventID += exp.ExpressionID + ".";
                            }

                            //we don't need to evaluate the element only to check if they are equal, just compare the expression ID.
                            if (ExpressionList[i] is Variable)
                            {
                                // Binds the variable's ID to the received value, for substitution
                                // into the guard and the continuation.
                                sigma.Add(ExpressionList[i].ExpressionID, exp);
                            }
                            else
                            {
                                //this reduces the evaluation cost
                                if (exp.ExpressionID != ExpressionList[i].ExpressionID)
                                {
                                    // A constant element that differs ends the step at once and
                                    // leaves the list empty.
                                    return;
                                }
                            }
                        }

                        // The guard is evaluated in the cloned environment after substitution, and
                        // its result must be a BoolConstant.
                        Expression clearguard = GuardExpression.ClearConstant(sigma);
                        ExpressionValue finalvalue = EvaluatorDenotational.Evaluate(clearguard, cloneEnv);
                        bool isOK = (finalvalue as BoolConstant).Value;                        

                        if (isOK)
                        {
                            // When nothing was bound, the continuation is reused without
                            // substitution.
                            CSPProcess clearprocess = sigma.Count > 0 ? Process.ClearConstant(sigma) : Process;
                            
                            Configuration newconfig;

                            // The display name is stored only when it differs from eventID;
                            // otherwise null is passed in its place.
                            if (eventID != eventName)
                                newconfig = new Configuration(clearprocess, eventID, eventName, cloneEnv, false);
                            else
                                newconfig = new Configuration(clearprocess, eventID, null, cloneEnv, false);

                            list.Add(newconfig);
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// Handles the receiving side of a synchronous handshake: eStep carries the channel name
        /// and the values offered by an output. The same index resolution, pattern matching and
        /// guard check as MoveOneStep decide whether a configuration is added.
        /// </summary>
        public override void SyncInput(ConfigurationWithChannelData eStep, List<Configuration> list)
        {
            string concreteName = ChannelName;

            //array channels
            if (ChannelIndex != null)
            {
                int actualindex = ((IntConstant)EvaluatorDenotational.Evaluate(ChannelIndex, eStep.GlobalEnv)).Value;
                if (actualindex >= Specification.ChannelArrayDatabase[ChannelName])
                    throw new IndexOutOfBoundsException("Channel index out of bounds for expression " + ToString());

                concreteName += "[" + actualindex + "]";
            }

            // Both the resolved name and the arity must match the offer; otherwise nothing is
            // added.
            if (eStep.ChannelName == concreteName && eStep.Expressions.Length == ExpressionList.Length)
            {
                Dictionary<string, Expression> sigma = new Dictionary<string, Expression>(eStep.Expressions.Length);

                for (int i = 0; i < ExpressionList.Length; i++)
                {
                    //we don't need to evaluate the element only to check if they are equal, just compare the expression ID.
                    Expression exp = eStep.Expressions[i];                   
    
                    if (ExpressionList[i] is Variable)
                    {
                        sigma.Add(ExpressionList[i].ExpressionID, exp);
                    }
                    else
                    {
                        if (exp.ExpressionID != ExpressionList[i].ExpressionID)
                        {
                            return ;
                        }
                    }      
                }

                Expression clearguard = GuardExpression.ClearConstant(sigma);
                ExpressionValue finalvalue = EvaluatorDenotational.Evaluate(clearguard, eStep.GlobalEnv);
                bool isOK = (finalvalue as BoolConstant).Value;
                
                if (isOK)
                {
                    Configuration newconfig;
                    
                    if (sigma.Count > 0)
                    {
                        // No event names are set and eStep.GlobalEnv is passed on as it is,
                        // because a handshake consumes no queue.
                        newconfig = new Configuration(Process.ClearConstant(sigma), null, null, eStep.GlobalEnv, false);
                    }
                    else 
                    {
                        newconfig = new Configuration(Process, null, null, eStep.GlobalEnv, false);
                    }
                    
                    list.Add(newconfig);
                }
            }
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            // Only the continuation's alphabet is returned, with no names added by this prefix.
            return Process.GetAlphabets(visitedDefinitionRefs);
        }
        public override List<string> GetGlobalVariables()
        {
            // Merges, through AddList, the variables of the guard, every pattern element and the
            // index into the continuation's list.
            List<string> returnList = Process.GetGlobalVariables();

            OBLAVIK.Common.Classes.Ultility.Ultility.AddList(returnList, GuardExpression.GetVars());

            foreach (Expression e in ExpressionList)
            {
                OBLAVIK.Common.Classes.Ultility.Ultility.AddList(returnList, e.GetVars());
            }

            if (ChannelIndex != null)
            {
                OBLAVIK.Common.Classes.Ultility.Ultility.AddList(returnList, ChannelIndex.GetVars());
            }

            return returnList;
        }


        public override List<string> GetChannels()
        {
            List<string> returnList = Process.GetChannels();

            // Adds the base channel name rather than an indexed name, and only if it is not
            // already in the list.
            if (!returnList.Contains(ChannelName))
                returnList.Add(ChannelName);

            return returnList;
        }

        public override string ToString()
        {
            // Renders c?[g]x->P, or c[i]?[g]x->P for an array channel; the leading dot produced by
            // the list printer is trimmed.
            if (ChannelIndex == null)
                return ChannelName + "?[" + GuardExpression + "]" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringListDot(ExpressionList).TrimStart('.') + "->" + Process;
            else
                return ChannelName + "[" + ChannelIndex + "]" + "?[" + GuardExpression + "]" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringListDot(ExpressionList).TrimStart('.') + "->" + Process;
        }        

        /// <summary>
        /// Returns a new prefix with constMapping applied to the pattern, index, guard and
        /// continuation, and the constructor derives a fresh ProcessID for it.
        /// </summary>
        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            Expression[] newExpList = new Expression[ExpressionList.Length];

            for (int i = 0; i < ExpressionList.Length; i++)
            {
                // Values are already constants and are reused.
                if (ExpressionList[i] is ExpressionValue)
                {
                    newExpList[i] = ExpressionList[i];
                }
                else
                {
                    newExpList[i] = ExpressionList[i].ClearConstant(constMapping);

                    // An element left with no variables is folded into a value by evaluating it
                    // without an environment, so later matching compares that value's
                    // ExpressionID.
                    if (!newExpList[i].HasVar)
                    {
                        newExpList[i] = EvaluatorDenotational.Evaluate(newExpList[i], null);
                    }
                }
            }

            return new ChannelInputGuarded(this.ChannelName, ChannelIndex != null ? ChannelIndex.ClearConstant(constMapping) : ChannelIndex, newExpList, Process.ClearConstant(constMapping), GuardExpression.ClearConstant(constMapping));
        }

        /// <summary>
        /// Delegates entirely to the continuation.
        /// </summary>
        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }
    }
}
