/*
 * Models one state of a generated state machine and writes it out as a C++ handler function over a
 * QHsm base. Outgoing transitions and entry and exit actions are gathered through the add methods,
 * which skip duplicates. Input data, the owning active object and the definition reference are set
 * directly from outside. codeGen joins preCode, bodyCode and postCode. bodyCode calls entryCode
 * before it reads needEntryTimeout, because entryCode is what clears that flag. The output is one
 * function with a switch over the event signal, with one case per trigger event.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Diagnostics;

using OBLAVIK.Common;
using OBLAVIK.CSP.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Ultility;
using OBLAVIK.Common.Classes.TypeCheck;

namespace OBLAVIK.CSP.CodeGenerator
{
    public class State
    {
        protected String className;
        protected String stateName;              

        /// <summary>
        /// Outgoing transitions; their order sets the order of the generated case labels.
        /// </summary>
        public List<Transition> outTransList; 

        private Boolean isInit; 

        public List<String> entryActionList;  
        public List<String> exitActionList; 

        public String label;

        /// <summary>
        /// Owner of the state: its cspEventList decides which actions become member calls, and its
        /// processParameterMap resolves input parameters. It must be set before bodyCode emits any
        /// transition actions.
        /// </summary>
        protected ActiveObject belongActiveObject;

        /// <summary>
        /// Starts true. entryCode clears it when any outgoing trigger is not TIMEOUT_SIG, and
        /// bodyCode then skips the TIMEOUT_SIG case. Nothing sets it back to true.
        /// </summary>
        private Boolean needEntryTimeout;
        /// <summary>
        /// Position i matches de-&gt;data[i] in the generated code, both for declaring locals and
        /// for guarding the cases.
        /// </summary>
        public List<Expression> inputDataList;
        public List<Expression> outputDataList;
        /// <summary>
        /// Needed only when an input is a Variable; its Def.Parameters and Name are used to find
        /// the matching process parameter.
        /// </summary>
        public DefinitionRef belongDefinitionRef;

        /// <summary>
        /// A raw line of code, pasted as-is after the event pointers when it is not null.
        /// </summary>
        public String randomNumberExpression;
        public State()
        {
            outTransList = new List<Transition>();

            entryActionList = new List<String>();
            exitActionList = new List<String>();

            belongActiveObject = null;
            needEntryTimeout = true; // by default, it needs entry time out

            inputDataList = new List<Expression>();
            outputDataList = new List<Expression>();

            belongDefinitionRef = null;
            randomNumberExpression = null;
        }

        public State(String className, String stateName) 
            : this()
        {
            this.className = className;
            this.stateName = stateName;
        }

        public State(String className, String stateName, Boolean isInit)
            : this(className, stateName)
        {
            this.isInit = isInit;
        }

        public String ClassName
        {
            get { return className; }
            set { className = value; }
        }
        public String StateName
        {
            get { return stateName; }
            set { stateName = value; }
        }
        public Boolean IsInit
        {
            get { return isInit; }
            set { isInit = value; }
        }

        public ActiveObject BelongActiveObject
        {
            get { return belongActiveObject; }
            set { belongActiveObject = value; }
        }

        /// <summary>
        /// A new list on each read, holding the distinct triggers in order of first appearance;
        /// triggers a, b, a give [a, b].
        /// </summary>
        public List<String> SubscribedSignals
        { 
            get 
            {
                List<String> subscribedSignals = new List<String>();
                //compute the subscribed signals
                foreach (Transition tempTransition in outTransList)
                {
                    if (!subscribedSignals.Contains(tempTransition.TrigerEvent))
                    {
                        subscribedSignals.Add(tempTransition.TrigerEvent);
                    }
                }

                return subscribedSignals;
            } 
        }
        
        /// <summary>
        /// Duplicates are detected with List.Contains, so Transition's equality decides what counts
        /// as a repeat.
        /// </summary>
        public void addOutTrans(Transition outTrans)
        {
            if (!outTransList.Contains(outTrans))
            {
                outTransList.Add(outTrans);
            }
        }

        public void addEntryAction(String action)
        {
            if (!entryActionList.Contains(action))
            {
                entryActionList.Add(action);
            }
        }

        public void addExitAction(String action)
        {
            if (!exitActionList.Contains(action))
            {
                exitActionList.Add(action);
            }
        }

        // step 1
        public StringBuilder preCode()
        {
            StringBuilder preCode = new StringBuilder();

            // For class Sys and state S0 this gives "QState Sys::\nS0(Sys *me, QEvent const *e){".
            preCode.Append("QState ");
            preCode.Append(className); preCode.Append("::\n");
            preCode.Append(stateName); preCode.Append("(" + className + " *me, QEvent const *e){");

            return preCode;
        }

        // last step
        public StringBuilder postCode()
        {
            StringBuilder postCode = new StringBuilder();

            // A signal that no case returns from reaches here and is passed to the top state.
            postCode.Append("\n\treturn Q_SUPER(&QHsm::top);");
            postCode.Append("\n}");

            return postCode;
        }

        // step2
        public StringBuilder entryCode()
        {
            StringBuilder entryCode = new StringBuilder();

            Int32 num = 0;
            foreach (Transition trans in outTransList)
            {
                if (trans.TrigerEvent.Equals("TIMEOUT_SIG"))
                {
                    num++;
                }
            }

            // The entry case, which arms the WAIT_TIME timer and then runs the entry actions, is
            // emitted only when every outgoing trigger is TIMEOUT_SIG. A state with no transitions
            // also passes, since 0 equals 0.
            if (num == outTransList.Count)
            {
                entryCode.Append("\t\tcase Q_ENTRY_SIG: ");
                entryCode.Append("\n\t\t\tme->m_timeEvt.postIn(me, WAIT_TIME);");

                foreach (String action in entryActionList)
                {
                    entryCode.Append("\n\t\t\t"); entryCode.Append(action); entryCode.Append(";");
                }
                entryCode.Append("\n\t\t\treturn Q_HANDLED();");
            }
            else
            {                
                // With mixed triggers no entry case is written, so the entry actions are not
                // emitted.
                needEntryTimeout = false;
            }

            return entryCode;
        }

        // step3
        public StringBuilder exitCode() 
        {
            StringBuilder exitCode = new StringBuilder();
            
            // The exit case is always emitted, even when there are no exit actions.
            exitCode.Append("\t\tcase Q_EXIT_SIG: ");
                        
            foreach (String action in exitActionList)
            {
                exitCode.Append("\n\t\t\t"); exitCode.Append(action); exitCode.Append(";");
            }

            exitCode.Append("\n\t\t\treturn Q_HANDLED();");
            
            return exitCode;
        }

        public StringBuilder defaultCode()
        {
            StringBuilder defaultCode = new StringBuilder();

            defaultCode.Append("\t\tdefault: ");

            defaultCode.Append("\n\t\t\treturn Q_HANDLED();");

            return defaultCode;
        }

        // step5
        public StringBuilder bodyCode()
        {
            StringBuilder bodyCode = new StringBuilder();

            bodyCode.Append("\n\tDataEvent *pe;");
            bodyCode.Append("\n\tDataEvent* de = (DataEvent*)e;");

            if (randomNumberExpression != null)
            {
                bodyCode.Append("\n\t" + randomNumberExpression);

            }

            for (int i = 0; i < inputDataList.Count; i++)
            {
                // Only Variable inputs get a local; for inputs [x, 3] just "int x = ...data[0];"
                // is declared.
                if (inputDataList[i] is Variable)
                {
                    bodyCode.Append("\n\tint " + inputDataList[i].ExpressionID + " = ((DataEvent const *)e)->data[" + Convert.ToString(i) + "];");
                }
            }

            bodyCode.Append("\n\tswitch(e->sig){\n");
            // entryCode must run before the needEntryTimeout check below, since it is what may
            // clear the flag.
            bodyCode.Append(entryCode().ToString()); bodyCode.Append("\n"); // entry()
            bodyCode.Append(exitCode().ToString()); bodyCode.Append("\n"); // exit()


            if (needEntryTimeout)
            {
                List<Transition> timeoutTransitions = new List<Transition>();

                //Add timeout
                foreach (Transition trans in outTransList)
                {
                    Transition transition = trans;
                    if (transition.TrigerEvent != null && transition.TrigerEvent.Equals("TIMEOUT_SIG"))
                        timeoutTransitions.Add(transition);
                }

                if (timeoutTransitions.Count != 0)
                {
                    // A single TIMEOUT_SIG label covers all timeout transitions, each guarded by
                    // its condition if it has one.
                    bodyCode.Append("\n\t\t case TIMEOUT_SIG: ");

                    foreach (Transition transition in timeoutTransitions)
                    {
                        if (transition.TrigerCondition != null)
                        {
                            bodyCode.Append("\n\t\t\tif(" + transition.TrigerCondition + "){");
                        }

                        bodyCode.Append("\n\t\t\t\t");
                        #region normal effect, add shared 
                        foreach (String action in transition.actionList)
                        {
                            bodyCode.Append("\n\t\t\t\t");
                            // An action listed as a CSP event becomes a member call with dots
                            // replaced, so "c.1" becomes "me->c_1();"; any other action is written
                            // as a statement.
                            if (belongActiveObject.cspEventList.Contains(action))
                            {
                                bodyCode.Append("me->" + action.Replace(".", "_") + "();");
                            }
                            else
                            {
                                bodyCode.Append(action + ";");
                            }
                        }                       

                        #endregion

                        bodyCode.Append("\n\t\t\t\treturn Q_TRAN(&");
                        bodyCode.Append(className); bodyCode.Append("::");
                        bodyCode.Append(transition.DestinationState.stateName); bodyCode.Append(");");

                        if (transition.TrigerCondition != null)
                        {
                            bodyCode.Append("\n\t\t\t}");
                        }
                    }
                }
            }

            #region Normal, deal as normal
            // Transitions with a non-timeout trigger share one case label per event, in order of
            // first appearance in outTransList.
            List<Transition> groupedTransList = new List<Transition>();
            // Reorders transitions so that those sharing a trigger sit side by side. Triggers a,
            // b, a on t1, t2, t3 give [t1, t3, t2].
            foreach (String signal in SubscribedSignals)
            {
                foreach (Transition trans in outTransList)
                {
                    if (trans.TrigerEvent == signal)
                    {
                        groupedTransList.Add(trans);
                    }
                }
            }
            for (int k = 0; k < groupedTransList.Count; k++)
            {
                Transition transition = groupedTransList[k];
                // TIMEOUT_SIG transitions, already emitted above, and transitions with no trigger
                // are skipped here.
                if (transition.TrigerEvent != null && !transition.TrigerEvent.Equals("TIMEOUT_SIG"))
                {
                    // A case label is written only at the start of each run of equal triggers.
                    if (k == 0 || groupedTransList[k - 1].TrigerEvent != transition.TrigerEvent)
                    {
                        bodyCode.Append("\n\t\t case ");
                        bodyCode.Append(transition.TrigerEvent);
                        bodyCode.Append(":");
                    }


                    // When the state takes input data, each transition is wrapped in a test over
                    // every data slot, and the tests are joined with &&.
                    if (inputDataList.Count != 0)
                    {
                        bodyCode.Append("\n\t\t\tif(");

                        for (int i = 0; i < inputDataList.Count; i++)
                        {
                            if (i != 0)
                            {
                                bodyCode.Append(" && ");
                            }

                            // A constant input requires an exact match in its slot.
                            if (inputDataList[i] is IntConstant)
                            {
                                //If it is an integer constant, check it matches
                                bodyCode.Append("de->data[" + Convert.ToString(i) + "] == " + inputDataList[i].ToString());
                            }
                            else
                            {
                                String parameter = "";
                                //Otherwise, if it is a variable, check either the variable is a paramter in DEF, or de->data is NULL
                                if (inputDataList[i] is Variable)
                                {
                                    Debug.Assert(belongDefinitionRef != null);

                                    Boolean isFound = false;
                                    for (int j = 0; j < belongDefinitionRef.Def.Parameters.Length; j++)
                                    {
                                       String variableParameter = belongDefinitionRef.Def.Parameters[j];
                                        if (inputDataList[i].ExpressionID == variableParameter)
                                        {
                                            // The map key is the definition name followed by the
                                            // 1-based parameter position, such as "P2" for the
                                            // second parameter of P.
                                            String reversedInputParameterName = belongDefinitionRef.Name + Convert.ToString(j + 1);
                                            parameter = "";
                                            // A missing key leaves isFound false and goes on with
                                            // the remaining parameters.
                                            try
                                            {
                                                parameter = belongActiveObject.processParameterMap[reversedInputParameterName];
                                                isFound = true;
                                                break;
                                            }
                                            catch (KeyNotFoundException)
                                            {
                                            }
                                        }
                                    }

                                    if (isFound)
                                    {
                                        bodyCode.Append("de->data[" + Convert.ToString(i) + "] == me->" + parameter);
                                    }
                                    else
                                    {
                                        // A variable that matches no mapped parameter only
                                        // requires its slot to be non-null.
                                        bodyCode.Append("de->data[" + Convert.ToString(i) + "] != NULL");
                                    }
                                }
                            }
                        }

                        bodyCode.Append("){");
                    }

                    if (transition.TrigerCondition != null)
                    {
                        bodyCode.Append("\n\t\t\tif(" + transition.TrigerCondition + "){");
                    }


                    bodyCode.Append("\n\t\t\t\t");
                    #region normal effect, add shared 
                    foreach (String action in transition.actionList)
                    {
                        bodyCode.Append("\n\t\t\t\t");
                        if (belongActiveObject.cspEventList.Contains(action))
                        {
                            bodyCode.Append("me->" + action.Replace(".", "_") + "();");
                        }
                        else
                        {
                            bodyCode.Append(action + ";");
                        }
                    }

                    #endregion

                    bodyCode.Append("\n\t\t\t\treturn Q_TRAN(&");
                    bodyCode.Append(className); bodyCode.Append("::");
                    bodyCode.Append(transition.DestinationState.stateName); bodyCode.Append(");");

                    // Braces close in the reverse order of opening: first the trigger condition,
                    // then the input-data test.
                    if (transition.TrigerCondition != null)
                    {
                        bodyCode.Append("\n\t\t\t}");
                    }

                    if (inputDataList.Count != 0)
                    {
                        bodyCode.Append("\n\t\t\t}");
                    }

                    // After the last transition of a run, Q_HANDLED is returned, so an event whose
                    // guards all fail is consumed here.
                    if (k == groupedTransList.Count - 1 || groupedTransList[k + 1].TrigerEvent != transition.TrigerEvent)
                    {
                        bodyCode.Append("\n\n\n\t\t\treturn Q_HANDLED();");
                    }

                }
            }
            bodyCode.Append("\n\t}");
            #endregion

            return bodyCode;
        }

        /// <summary>
        /// The entry and exit cases are produced only inside bodyCode, so this order yields header,
        /// switch, then the fallback to the top state.
        /// </summary>
        public StringBuilder codeGen()
        {
            StringBuilder codegenString = new StringBuilder();

            codegenString.Append(preCode().ToString());    // first step
            codegenString.Append(bodyCode().ToString());	// step five

            codegenString.Append(postCode().ToString());       // last step

            return codegenString;
        }
    }    
}
