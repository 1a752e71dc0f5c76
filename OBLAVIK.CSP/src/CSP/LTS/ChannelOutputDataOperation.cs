/*
 * Models a CSP channel output of the form c!e1.e2{assign} -> P. The constructor joins the channel,
 * index, payload expression IDs, assignment ID and the continuation's ID into a key and registers
 * it as the ProcessID. MoveOneStep handles channels found in the environment's Channels table: if
 * the queue has room, it evaluates the payload, enqueues it into a cloned queue inside a cloned
 * environment, runs the assignment on a variable clone and yields one configuration that continues
 * as Process. SyncOutput does the same for names listed as synchronous, with no queue, and
 * attaches the channel name and evaluated payload to the configuration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.ModuleInterface;


namespace OBLAVIK.CSP.LTS
{
    public sealed class ChannelOutputDataOperation : CSPProcess
    {
        public string ChannelName;
        public Expression[] ExpressionList;
        public CSPProcess Process;

        public Expression ChannelIndex;
        public Expression AssignmentExpr;
        public bool HasLocalVar;

        public ChannelOutputDataOperation(string evtName, Expression index, Expression[] e, CSPProcess process, Expression assignment, bool localvar)
        {
            ChannelName = evtName;
            Process = process;
            ExpressionList = e;
            ChannelIndex = index;
            AssignmentExpr = assignment;
            HasLocalVar = localvar;

            StringBuilder s = new StringBuilder();
            s.Append(ChannelName);
            if (ChannelIndex != null)
            {
                s.Append(ChannelIndex);
            }
            s.Append("!");
            s.Append(OBLAVIK.Common.Classes.Ultility.Ultility.PPIDListDot(ExpressionList));
            // AssignmentExpr must be non-null here because its ExpressionID is read.
            s.Append("{" + AssignmentExpr.ExpressionID + "}");
            s.Append(">");
            s.Append(Process.ProcessID);

            base.ProcessID = CSPDataStore.DataManager.InitializeProcessID(s.ToString());
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            // Precondition: callers pass an empty list, and at most one configuration is appended.
            Debug.Assert(list.Count == 0);            
            Valuation newGlobalEnv = GlobalEnv;
            string cname = ChannelName;
            
            //get the index value
            if (ChannelIndex != null)
            {
                // The index must evaluate to an IntConstant, and a value at or above the size in
                // ChannelArrayDatabase throws. For example, size 3 with index 3 throws, while
                // index 2 turns ch into "ch[2]".
                int IndexValue = ((IntConstant)EvaluatorDenotational.Evaluate(ChannelIndex, GlobalEnv)).Value;
                if (IndexValue >= Specification.ChannelArrayDatabase[ChannelName]) throw new IndexOutOfBoundsException("Channel index out of bounds for expression " + ToString());
                else
                    cname += "[" + IndexValue + "]";
            }

            ChannelQueue channel = null;
            //if the channel exsits
            if (newGlobalEnv.Channels.TryGetValue(cname, out channel))
            {
                // An unknown channel name or a full queue (Count equal to Size) leaves the list
                // empty, so no step is offered.
                if (channel.Count < channel.Size)
                {
                    ExpressionValue[] expressionValueList = new ExpressionValue[ExpressionList.Length];

                    // s1 collects the value text and s2 the value IDs, joined by dots with no
                    // trailing dot. For values 1 and 2 on ch, s1 is "ch!1.2".
                    string s1 = cname + "!";
                    string s2 = cname + "!";

                    //part 1:
                    for (int i = 0; i < ExpressionList.Length; i++)
                    {
                        expressionValueList[i] = EvaluatorDenotational.Evaluate(ExpressionList[i], newGlobalEnv);

                        if (i == ExpressionList.Length - 1)
                        {
                            s1 += expressionValueList[i].ToString();
                            s2 += expressionValueList[i].ExpressionID;
                        }
                        else
                        {
                            s1 += expressionValueList[i].ToString() + ".";
                            s2 += expressionValueList[i].ExpressionID + ".";
                        }
                    }


                    // Enqueue goes into a clone of the queue, which is stored in a channel-cloned
                    // environment instead of into the queue held by GlobalEnv.
                    ChannelQueue newChannel = channel.Clone();
                    newChannel.Enqueue(expressionValueList);

                    //build a new global environment with the updated channel
                    newGlobalEnv = newGlobalEnv.GetChannelClone();
                    newGlobalEnv.Channels[cname] = newChannel;

                    //part 2:
                    Valuation tmpEnv = newGlobalEnv.GetVariableClone();
                    // The assignment is evaluated only for its effect on tmpEnv, and its result
                    // value is discarded.
                    EvaluatorDenotational.Evaluate(AssignmentExpr, tmpEnv);

                    //assert config 3.3: localized variables will be thrown away
                    if (HasLocalVar)
                    {
                        // Only keys already present in a fresh clone are kept, with their values
                        // taken from tmpEnv, so variables that exist only in tmpEnv after the
                        // assignment are dropped.
                        Valuation oldEnv = newGlobalEnv.GetVariableClone();//for update
                        for (int i = 0; i < oldEnv.Variables._entries.Length; i++)
                        {
                            StringDictionaryEntryWithKey<ExpressionValue> entry = oldEnv.Variables._entries[i];
                            if (entry != null)
                                entry.Value = tmpEnv.Variables[entry.Key];
                        }
                        tmpEnv = oldEnv;
                    }

                    // When the text and ID labels are equal, null is passed for the display label
                    // and s2 alone names the event.
                    if (s2 != s1)
                        list.Add(new Configuration(Process, s2, s1, tmpEnv, false));
                    else
                        list.Add(new Configuration(Process, s2, null, tmpEnv, false));
                }
            }
        }

        public override void SyncOutput(Valuation GlobalEnv, List<ConfigurationWithChannelData> list)
        {
            string cname = ChannelName;
            
            //get the index value
            if (ChannelIndex != null)
            {
                int IndexValue = ((IntConstant)EvaluatorDenotational.Evaluate(ChannelIndex, GlobalEnv)).Value;
                if (IndexValue >= Specification.ChannelArrayDatabase[ChannelName]) throw new IndexOutOfBoundsException("Channel index out of bounds for expression " + ToString());
                else
                    cname += "[" + IndexValue + "]";
            }

            // Names not listed as synchronous produce nothing, and list is left unchanged.
            if (SpecificationBase.SyncrhonousChannelNames.Contains(cname))
            {
                // Unlike MoveOneStep, every value here is prefixed with a dot, giving labels such
                // as ch.1.2, and no channel queue is read or cloned.
                string s1 = cname;
                string s2 = cname;

                //part 1:
                Expression[] expressionValueList = new Expression[ExpressionList.Length];
                for (int i = 0; i < ExpressionList.Length; i++)
                {
                    expressionValueList[i] = EvaluatorDenotational.Evaluate(ExpressionList[i], GlobalEnv);
                    s1 += "." + expressionValueList[i];
                    s2 += "." + expressionValueList[i].ExpressionID;
                }

                //part 2:
                Valuation tmpEnv = GlobalEnv.GetVariableClone();
                EvaluatorDenotational.Evaluate(AssignmentExpr, tmpEnv);

                //assert config 3.3: localized variables will be thrown away
                if (HasLocalVar)
                {
                    Valuation oldEnv = GlobalEnv.GetVariableClone();//for update
                    for (int i = 0; i < oldEnv.Variables._entries.Length; i++)
                    {
                        StringDictionaryEntryWithKey<ExpressionValue> entry = oldEnv.Variables._entries[i];
                        if (entry != null)
                            entry.Value = tmpEnv.Variables[entry.Key];
                    }
                    tmpEnv = oldEnv;
                }


                if (s2 != s1)
                    list.Add(new ConfigurationWithChannelData(Process, s2, s1, tmpEnv, false, cname, expressionValueList));
                else
                    list.Add(new ConfigurationWithChannelData(Process, s2, null, tmpEnv, false, cname, expressionValueList));
            }
        }

        /// <summary>
        /// Only the continuation's alphabet is returned; the output event itself is not added here.
        /// </summary>
        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return Process.GetAlphabets(visitedDefinitionRefs);
        }

        /// <summary>
        /// Gathers variables from the continuation, every payload expression, the index if present,
        /// and the assignment.
        /// </summary>
        public override List<string> GetGlobalVariables()
        {
            List<string> varList = Process.GetGlobalVariables();
            foreach (Expression exp in ExpressionList)
                varList.AddList<string>(exp.GetVars());
            if (this.ChannelIndex != null) varList.AddList<string>(this.ChannelIndex.GetVars());
            varList.AddList<string>(AssignmentExpr.GetVars());
            return varList;
        }

        /// <summary>
        /// Adds the unindexed ChannelName at most once.
        /// </summary>
        public override List<string> GetChannels()
        {
            List<string> varList = Process.GetChannels();
            if (!varList.Contains(ChannelName))
                varList.Add(ChannelName);

            return varList;
        }
        public override String ToString()
        {
            if (ChannelIndex != null)
            {
                // TrimStart removes any leading dots from the joined payload text.
                return ChannelName + "[" + ChannelIndex + "]!" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringListDot(ExpressionList).TrimStart('.') + "{" + AssignmentExpr + "}->" + Process;
            }
            else
            {
                return ChannelName + "!" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringListDot(ExpressionList).TrimStart('.') + "{" + AssignmentExpr + "}->" + Process;
            }
        }

        /// <summary>
        /// Substitutes constants in every expression and in the continuation. The constructor call
        /// then recomputes ProcessID from the substituted parts.
        /// </summary>
        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {            
            Expression[] expNew = new Expression[ExpressionList.Length];
            for (int i = 0; i < ExpressionList.Length; i++)
                expNew[i] = ExpressionList[i].ClearConstant(constMapping);

            return new ChannelOutputDataOperation(ChannelName, (ChannelIndex != null) ? ChannelIndex.ClearConstant(constMapping) : ChannelIndex, expNew, Process.ClearConstant(constMapping), AssignmentExpr.ClearConstant(constMapping), HasLocalVar);
        }

        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }
    }
}
