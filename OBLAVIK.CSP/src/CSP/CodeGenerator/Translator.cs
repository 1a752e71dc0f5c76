/*
 * Turns a CSP process tree into state machines, one per active object, whose transitions carry
 * guard conditions and action text for generated code. Translate dispatches on the process type
 * and recurses into sub-processes. It moves a cursor kept on the ActiveObject: currentSource is
 * the state the next transition leaves from, and currentTransition with currentDestination is a
 * pending transition that later actions can still be added to. Targets are reused when a state
 * with the same label already exists, and processList stops a definition from being expanded
 * twice. getRealNameExpression rewrites references to process parameters into member accesses, and
 * the branches call it before they print conditions, assignments or arguments.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.CSP.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions;

namespace OBLAVIK.CSP.CodeGenerator
{
    /// <summary>
    /// Stateless apart from the shared warning list; all translation state lives in the
    /// ActiveObject passed in and in the processList and activeObjectList supplied by the caller.
    /// </summary>
    public class Translator
    {
        /// <summary>
        /// Static and shared by every translation; operators that are not supported add a warning
        /// here and translation goes on. Nothing in this class clears the list, so entries pile up
        /// across calls unless the caller empties it.
        /// </summary>
        public static List<CodeGeneratingWarning> CodeGeneratingWarningList = new List<CodeGeneratingWarning>();

        /// <summary>
        /// Recursive entry point that adds states and transitions to currentActiveObject for one
        /// process node, then translates its continuation. The caller must set
        /// currentActiveObject.currentSource before the call, because almost every branch adds its
        /// outgoing transition there. processList gathers definition names that have been expanded.
        /// activeObjectList receives the new objects that interleave and parallel create. A null
        /// option means no socket channels, so every channel output is published.
        /// </summary>
        public static void Translate(Generator.GenerateOption option, CSPProcess process, List<string>processList, List<ActiveObject> activeObjectList, ActiveObject currentActiveObject)
        {
            // An atomic wrapper adds nothing to the machine; only its inner process is translated.
            if (process is AtomicProcess)
            {
                AtomicProcess atomicProcess = process as AtomicProcess;
                Translate(option, atomicProcess.Process, processList, activeObjectList, currentActiveObject);
            }
            else if (process is CaseProcess)
            {
                // Each case branch becomes a separate TIMEOUT_SIG transition out of the same
                // source, guarded by that branch's condition.
                CaseProcess caseProcess = process as CaseProcess;

                // The recursive call for each branch moves currentSource into that branch's
                // states, so the source is saved here and restored before every later branch.
                // Without the restore, branch 2 would start from wherever branch 1 ended.
                State oldCurrentSource = currentActiveObject.currentSource;
                for (int i = 0; i < caseProcess.Processes.Length; i++)
                {
                    if (i != 0)
                    {
                        currentActiveObject.currentSource = oldCurrentSource;
                    }

                    CSPProcess subProcess = caseProcess.Processes[i];

                    // Target lookup shared by most branches: a state matches when its label equals
                    // the sub-process's ProcessID, or, for a definition reference, the definition
                    // name. A reference back to a definition already visited therefore loops to
                    // its existing state and gets no duplicate.
                    State alreadyExist = null;
                    foreach (State s in currentActiveObject.stateList)
                    {
                        if (s.label == subProcess.ProcessID)
                        {
                            alreadyExist = s;
                            break;
                        }

                        // Checked on every pass of the loop, so a state labelled with the
                        // referenced name matches even when ProcessID differs.
                        if (subProcess is DefinitionRef)
                        {
                            DefinitionRef dudRef = subProcess as DefinitionRef;
                            if (s.label == dudRef.Name)
                            {
                                alreadyExist = s;
                                break;
                            }
                        }
                    }

                    if (alreadyExist == null)
                    {
                        // New states are named after the object plus the current state count. For
                        // an object "P" that already holds 3 states the new one is "P_3", so names
                        // stay unique while states are only ever added.
                        alreadyExist = new State(currentActiveObject.Name, currentActiveObject.Name + "_" + Convert.ToString(currentActiveObject.stateList.Count));
                        if (subProcess is DefinitionRef)
                        {
                            // A state created for a definition reference is labelled with the
                            // definition name and records that reference, so later lookups by name
                            // find it and the DefinitionRef branch can tag it.
                            alreadyExist.label = (subProcess as DefinitionRef).Name;
                            alreadyExist.belongDefinitionRef = subProcess as DefinitionRef;
                        }
                        else
                        {
                            alreadyExist.label = subProcess.ProcessID;
                            // Any other state inherits the definition whose body is being
                            // translated, which getRealNameExpression also relies on for parameter
                            // renaming.
                            alreadyExist.belongDefinitionRef = currentActiveObject.currentDefinitionRef;
                        }

                        currentActiveObject.addState(alreadyExist);
                    }

                    Transition transition = new Transition();
                    // TIMEOUT_SIG is the trigger given to every transition that waits for no
                    // channel message; only channel inputs use a channel name as trigger.
                    transition.TrigerEvent = "TIMEOUT_SIG";

                    // The condition is rewritten in place through the array element, so parameter
                    // references turn into member names before the text is taken.
                    getRealNameExpression(ref caseProcess.Conditions[i], currentActiveObject);
                    transition.TrigerCondition = caseProcess.Conditions[i].ToString();

                    // The transition links the current cursor state to the branch target; the
                    // target then becomes the cursor, so the branch body continues from it.
                    transition.SourceState = currentActiveObject.currentSource;
                    transition.DestinationState = alreadyExist;
                    currentActiveObject.currentSource.addOutTrans(transition);

                    currentActiveObject.currentSource = alreadyExist;

                    // Recursion goes on after the transition exists, so anything the sub-process
                    // adds hangs off the branch state.
                    Translate(option, subProcess, processList, activeObjectList, currentActiveObject);
                }
            }
            else if (process is ChannelOutput)
            {
                // A channel output becomes actions that build a data event, fill it with the
                // output values and then publish it or hand it to a socket.
                ChannelOutput co = process as ChannelOutput;

                // channelInstance is the name the actions use. For an indexed channel the index
                // must reduce to an integer constant with no environment; the result below is
                // "c[2]" for channel c with index 2.
                string channelInstance = co.ChannelName;
                try
                {
                    if (co.ChannelIndex != null)
                    {
                        // Evaluate runs with a null environment, so an index that depends on
                        // variables fails. So does a result that is not an IntConstant, because
                        // the null from the as-cast is then dereferenced.
                        int index = (EvaluatorDenotational.Evaluate(co.ChannelIndex, null) as IntConstant).Value;
                        // ChannelArrayDatabase holds the declared size of each channel array. With
                        // size 3, indexes 0 to 2 pass and 3 is rejected; a channel missing from it
                        // raises a lookup error, which the generic catch reports as unsupported
                        // syntax.
                        if (index >= Specification.ChannelArrayDatabase[co.ChannelName])
                        {
                            throw new CodeGenerationException("Channel index out of bounds for expression " + co.ToString());
                        }

                        channelInstance = channelInstance + "[" + index + "]";
                    }
                }
                catch (CodeGenerationException)
                {
                    // The bounds error is rethrown as it is; without this clause the general catch
                    // below would replace its message with "Un-supported syntax".
                    throw;
                }
                catch (Exception)
                {
                    // Every other failure in the index step, including a failed evaluation or
                    // cast, is reported as unsupported syntax for this output.
                    throw new CodeGenerationException("Un-supported syntax " + co.ToString());
                }
                
                State alreadyExist = null;

                // Both fields are set only when a channel input left its transition open because
                // its continuation is an action. The output's actions then join that input's
                // transition and no new TIMEOUT_SIG step is made, so receiving and replying happen
                // in one step.
                if (currentActiveObject.currentDestination != null && currentActiveObject.currentTransition != null)
                {
                    // The event is allocated with the channel instance as its signal; the next
                    // actions fill pe->data by position and then send it.
                    currentActiveObject.currentTransition.addAction("pe = Q_NEW(DataEvent," + channelInstance + ")");

                    for (int i = 0; i < co.ExpressionList.Length; i++)
                    {
                        // Each output expression is written by its ExpressionID into the next data
                        // slot: for c!x.y the actions are pe->data[0] = x and pe->data[1] = y.
                        currentActiveObject.currentTransition.addAction("pe->data[" + Convert.ToString(i) + "] = " + co.ExpressionList[i].ExpressionID);
                    }

                    // Keeps a running maximum of data items per event over all generated events;
                    // an output with 3 values raises a maximum of 2 to 3, which sizes the data
                    // array of the event type.
                    if (co.ExpressionList.Length > Project.maxEventNumber)
                    {
                        Project.maxEventNumber = co.ExpressionList.Length;
                    }

                    if (option != null)
                    {
                        bool found = false;

                        // Exact match on the instance name, so an indexed socket channel must be
                        // listed with its index, for example "c[2]".
                        foreach (SocketChannelInfo socket in option.UsedSocketChannels)
                        {
                            if (socket.channelName.Equals(channelInstance))
                            {
                                found = true;
                                break;
                            }
                        }

                        // Socket channels get their packet inserted into a per-channel object
                        // whose name is the instance prefixed by two underscores; other channels
                        // publish the event.
                        if (found)
                            currentActiveObject.currentTransition.addAction("__" + channelInstance + ".insertPacket(pe);");
                        else
                            currentActiveObject.currentTransition.addAction("QF::PUBLISH(pe,me)");

                    }
                    else
                    {
                        // With no option at all every output is published.
                        currentActiveObject.currentTransition.addAction("QF::PUBLISH(pe,me)");
                    }

                    // Looks for an existing state for the output's continuation, by the same
                    // matching rule as elsewhere, to decide where the open transition should end.
                    foreach (State state in currentActiveObject.stateList)
                    {
                        if (state.label == co.Process.ProcessID)
                        {
                            alreadyExist = state;
                            break;
                        }
                        if (co.Process is DefinitionRef)
                        {
                            DefinitionRef dudRef = co.Process as DefinitionRef;
                            if (state.label == dudRef.Name)
                            {
                                alreadyExist = state;
                                break;
                            }
                        }
                    }

                    // If the continuation already has a state, the provisional destination the
                    // input created is dropped and the open transition is pointed at the existing
                    // state. This is how a loop back to a definition closes without a spare state.
                    if (alreadyExist != null)
                    {
                        // Only the provisional state is removed; no transition other than the open
                        // one points at it.
                        currentActiveObject.removeState(currentActiveObject.currentDestination);
                        currentActiveObject.currentTransition.DestinationState = alreadyExist;
                        currentActiveObject.currentDestination = alreadyExist;
                    }
                    else
                    {
                        // Otherwise the provisional state is kept and relabelled after the
                        // continuation, so later lookups for that process find it.
                        if (co.Process is DefinitionRef)
                        {
                            currentActiveObject.currentDestination.label = (co.Process as DefinitionRef).Name;
                        }
                        else
                        {
                            currentActiveObject.currentDestination.label = co.Process.ProcessID;
                        }
                    }

                    // When the continuation calls a definition with arguments, each argument
                    // becomes an assignment to that definition's parameter member, run on the same
                    // transition before the target state is entered.
                    if (co.Process is DefinitionRef)
                    {
                        DefinitionRef dudRef = co.Process as DefinitionRef;
                        if (dudRef.Args.Length != 0)
                        {
                            for (int i = 0; i < dudRef.Args.Length; i++)
                            {
                                // The argument is renamed in the caller's context, so a caller
                                // parameter x in definition P becomes me->P_x before it is
                                // printed.
                                getRealNameExpression(ref dudRef.Args[i], currentActiveObject);
                                string newParameterValue = dudRef.Args[i].ToString();
                                // Map keys are the definition name followed by the 1-based
                                // parameter position: the first parameter of Q has key "Q1".
                                string parameterKeyName = dudRef.Name + Convert.ToString(i + 1);
                                string parameterName = "";
                                try
                                {
                                    // An existing entry means the parameter already has a member
                                    // name, which is reused, so every call to Q writes the same
                                    // member.
                                    parameterName = currentActiveObject.processParameterMap[parameterKeyName];
                                }
                                catch (KeyNotFoundException)
                                {
                                    // The first time, the member name is the definition name, an
                                    // underscore and the declared parameter name, such as "Q_y"
                                    // for parameter y of Q, and it is stored under the key.
                                    if (dudRef.Args[i] != null)
                                    {
                                        parameterName = dudRef.Name + "_" + dudRef.Def.Parameters[i];

                                        currentActiveObject.processParameterMap.Add(parameterKeyName, parameterName);
                                    }

                                }

                                // For a call Q(x + 1) inside P(x) the action reads roughly me->Q_y
                                // = me->P_x + 1.
                                string action = "me->" + parameterName + " = " + newParameterValue;
                                currentActiveObject.currentTransition.addAction(action);
                            }
                        }
                    }

                    // If the continuation is itself another action, the transition stays open so
                    // its actions are added to it as well; a chain a -> c!v -> b ends up as one
                    // transition.
                    if (co.Process is EventPrefix || co.Process is DataOperationPrefix || co.Process is ChannelOutput|| co.Process is ChannelOutputDataOperation)
                    {
                        // do nothing
                    }
                    else
                    {
                        // Any other continuation closes the open transition: the cursor moves to
                        // its destination and the pending fields are cleared, so the next step
                        // creates a new transition.
                        currentActiveObject.currentSource = currentActiveObject.currentDestination;
                        currentActiveObject.currentTransition = null;
                        currentActiveObject.currentDestination = null;
                    }
                }
                else
                {
                    // Standalone output: with no open transition, the output gets its own
                    // TIMEOUT_SIG transition from the cursor to its continuation's state.
                    foreach (State state in currentActiveObject.stateList)
                    {
                        if (state.label == co.Process.ProcessID)
                        {
                            alreadyExist = state;
                            break;
                        }

                        if (co.Process is DefinitionRef)
                        {
                            DefinitionRef dudRef = co.Process as DefinitionRef;
                            if (state.label == dudRef.Name)
                            {
                                alreadyExist = state;
                                break;
                            }
                        }
                    }

                    if (alreadyExist == null)
                    {
                        alreadyExist = new State(currentActiveObject.Name, currentActiveObject.Name + "_" + Convert.ToString(currentActiveObject.stateList.Count));
                        if (co.Process is DefinitionRef)
                        {
                            alreadyExist.label = (co.Process as DefinitionRef).Name;
                            alreadyExist.belongDefinitionRef = co.Process as DefinitionRef;
                        }
                        else
                        {
                            alreadyExist.label = co.Process.ProcessID;
                            alreadyExist.belongDefinitionRef = currentActiveObject.currentDefinitionRef;
                        }

                        currentActiveObject.addState(alreadyExist);
                    }


                    // The same event-building actions as the open-transition path are put on a new
                    // transition, built here before it is linked.
                    Transition transition = new Transition();
                    transition.TrigerEvent = "TIMEOUT_SIG";

                    transition.addAction("pe = Q_NEW(DataEvent," + channelInstance + ")");

                    for (int i = 0; i < co.ExpressionList.Length; i++)
                    {
                        transition.addAction("pe->data[" + Convert.ToString(i) + "] = " + co.ExpressionList[i].ExpressionID);
                    }

                    if (co.ExpressionList.Length > Project.maxEventNumber)
                    {
                        Project.maxEventNumber = co.ExpressionList.Length;
                    }
                    
                    // The socket-or-publish choice matches the open-transition path.
                    if (option != null)
                    {
                        bool found = false;

                        foreach (SocketChannelInfo socket in option.UsedSocketChannels)
                        {
                            if (socket.channelName.Equals(channelInstance))
                            {
                                found = true;
                                break;
                            }
                        }

                        if (found)
                            transition.addAction("__" + channelInstance + ".insertPacket(pe);");
                        else
                            transition.addAction("QF::PUBLISH(pe,me)");

                    }
                    else
                    {
                        transition.addAction("QF::PUBLISH(pe,me)");
                    }

                    // Argument assignments for a definition continuation are added after the send
                    // actions, in argument order.
                    if (co.Process is DefinitionRef)
                    {
                        DefinitionRef dudRef = co.Process as DefinitionRef;
                        if (dudRef.Args.Length != 0)
                        {
                            for (int i = 0; i < dudRef.Args.Length; i++)
                            {
                                getRealNameExpression(ref dudRef.Args[i], currentActiveObject);
                                string newParameterValue = dudRef.Args[i].ToString();
                                string parameterKeyName = dudRef.Name + Convert.ToString(i + 1);
                                string parameterName = "";
                                try
                                {
                                    parameterName = currentActiveObject.processParameterMap[parameterKeyName];
                                }
                                catch (KeyNotFoundException)
                                {
                                    if (dudRef.Args[i] != null)
                                    {
                                        parameterName = dudRef.Name + "_" + dudRef.Def.Parameters[i];
                                        currentActiveObject.processParameterMap.Add(parameterKeyName, parameterName);
                                    }

                                }

                                string action = "me->" + parameterName + " = " + newParameterValue;
                                transition.addAction(action);
                            }
                        }
                    }


                    // The transition is linked only after all its actions are in place, and the
                    // cursor then moves to the continuation state.
                    transition.SourceState = currentActiveObject.currentSource;
                    transition.DestinationState = alreadyExist;
                    currentActiveObject.currentSource.addOutTrans(transition);

                    currentActiveObject.currentSource = alreadyExist;
                }

                // Both paths end by translating the continuation. When the transition stayed open,
                // the continuation's own branch adds to it.
                Translate(option, co.Process, processList, activeObjectList, currentActiveObject);

            }
            else if (process is ChannelOutputDataOperation)
            {
                // Same as a channel output, except an extra assignment expression runs after the
                // event is sent and before any argument assignments.
                ChannelOutputDataOperation co = process as ChannelOutputDataOperation;

                string channelInstance = co.ChannelName;
                try
                {
                    if (co.ChannelIndex != null)
                    {
                        int index = (EvaluatorDenotational.Evaluate(co.ChannelIndex, null) as IntConstant).Value;
                        if (index >= Specification.ChannelArrayDatabase[co.ChannelName])
                        {
                            throw new CodeGenerationException("Channel index out of bounds for expression " + co.ToString ());
                        }

                        channelInstance = channelInstance + "[" + index + "]";
                    }
                }
                catch (CodeGenerationException)
                {
                    throw;
                }
                catch (Exception)
                {
                    throw new CodeGenerationException("Un-supported syntax " + co.ToString());
                }

                State alreadyExist = null;

                if (currentActiveObject.currentDestination != null && currentActiveObject.currentTransition != null)
                {

                    currentActiveObject.currentTransition.addAction("pe = Q_NEW(DataEvent," + channelInstance + ")");

                    for (int i = 0; i < co.ExpressionList.Length; i++)
                    {
                        currentActiveObject.currentTransition.addAction("pe->data[" + Convert.ToString(i) + "] = " + co.ExpressionList[i].ExpressionID);
                    }

                    if (co.ExpressionList.Length > Project.maxEventNumber)
                    {
                        Project.maxEventNumber = co.ExpressionList.Length;
                    }
                    
                    if (option != null)
                    {
                        bool found = false;

                        foreach (SocketChannelInfo socket in option.UsedSocketChannels)
                        {
                            if (socket.channelName.Equals(channelInstance))
                            {
                                found = true;
                                break;
                            }
                        }

                        if (found)
                            currentActiveObject.currentTransition.addAction("__" + channelInstance + ".insertPacket(pe);");
                        else
                            currentActiveObject.currentTransition.addAction("QF::PUBLISH(pe,me)");

                    }
                    else
                    {
                        currentActiveObject.currentTransition.addAction("QF::PUBLISH(pe,me)");
                    }

                    // The assignment is renamed in place before it is printed, so parameter writes
                    // become me-> member writes.
                    getRealNameExpression(ref co.AssignmentExpr, currentActiveObject);

                    // The assignment text comes after the send actions, so the event data is
                    // filled before the assignment runs.
                    currentActiveObject.currentTransition.addAction(co.AssignmentExpr.ToString());

                    foreach (State state in currentActiveObject.stateList)
                    {
                        if (state.label == co.Process.ProcessID)
                        {
                            alreadyExist = state;
                            break;
                        }
                        if (co.Process is DefinitionRef)
                        {
                            DefinitionRef dudRef = co.Process as DefinitionRef;
                            if (state.label == dudRef.Name)
                            {
                                alreadyExist = state;
                                break;
                            }
                        }
                    }

                    if (alreadyExist != null)
                    {
                        currentActiveObject.removeState(currentActiveObject.currentDestination);
                        currentActiveObject.currentTransition.DestinationState = alreadyExist;
                        currentActiveObject.currentDestination = alreadyExist;
                    }
                    else
                    {
                        if (co.Process is DefinitionRef)
                        {
                            currentActiveObject.currentDestination.label = (co.Process as DefinitionRef).Name;
                        }
                        else
                        {
                            currentActiveObject.currentDestination.label = co.Process.ProcessID;
                        }
                    }

                    if (co.Process is DefinitionRef)
                    {
                        DefinitionRef dudRef = co.Process as DefinitionRef;
                        if (dudRef.Args.Length != 0)
                        {
                            for (int i = 0; i < dudRef.Args.Length; i++)
                            {
                                getRealNameExpression(ref dudRef.Args[i], currentActiveObject);
                                string newParameterValue = dudRef.Args[i].ToString();
                                string parameterKeyName = dudRef.Name + Convert.ToString(i + 1);
                                string parameterName = "";
                                try
                                {
                                    parameterName = currentActiveObject.processParameterMap[parameterKeyName];
                                }
                                catch (KeyNotFoundException)
                                {
                                    if (dudRef.Args[i] != null)
                                    {
                                        parameterName = dudRef.Name + "_" + dudRef.Def.Parameters[i];
                                        currentActiveObject.processParameterMap.Add(parameterKeyName, parameterName);
                                    }

                                }

                                string action = "me->" + parameterName + " = " + newParameterValue;
                                currentActiveObject.currentTransition.addAction(action);
                            }
                        }
                    }


                    // Same rule as for plain outputs: an action continuation keeps the transition
                    // open, anything else closes it.
                    if (co.Process is EventPrefix || co.Process is DataOperationPrefix || co.Process is ChannelOutput || co.Process is ChannelOutputDataOperation)
                    {
                        // do nothing
                    }
                    else
                    {
                        currentActiveObject.currentSource = currentActiveObject.currentDestination;
                        currentActiveObject.currentTransition = null;
                        currentActiveObject.currentDestination = null;
                    }
                }
                else
                {
                    foreach (State state in currentActiveObject.stateList)
                    {
                        if (state.label == co.Process.ProcessID)
                        {
                            alreadyExist = state;
                            break;
                        }

                        if (co.Process is DefinitionRef)
                        {
                            DefinitionRef dudRef = co.Process as DefinitionRef;
                            if (state.label == dudRef.Name)
                            {
                                alreadyExist = state;
                                break;
                            }
                        }
                    }

                    if (alreadyExist == null)
                    {
                        alreadyExist = new State(currentActiveObject.Name, currentActiveObject.Name + "_" + Convert.ToString(currentActiveObject.stateList.Count));
                        if (co.Process is DefinitionRef)
                        {
                            alreadyExist.label = (co.Process as DefinitionRef).Name;
                            alreadyExist.belongDefinitionRef = co.Process as DefinitionRef;
                        }
                        else
                        {
                            alreadyExist.label = co.Process.ProcessID;
                            alreadyExist.belongDefinitionRef = currentActiveObject.currentDefinitionRef;
                        }

                        currentActiveObject.addState(alreadyExist);
                    }


                    Transition transition = new Transition();
                    transition.TrigerEvent = "TIMEOUT_SIG";

                    transition.addAction("pe = Q_NEW(DataEvent," + channelInstance + ")");

                    for (int i = 0; i < co.ExpressionList.Length; i++)
                    {
                        transition.addAction("pe->data[" + Convert.ToString(i) + "] = " + co.ExpressionList[i].ExpressionID);
                    }

                    if (co.ExpressionList.Length > Project.maxEventNumber)
                    {
                        Project.maxEventNumber = co.ExpressionList.Length;
                    }
                    
                    if (option != null)
                    {
                        bool found = false;

                        foreach (SocketChannelInfo socket in option.UsedSocketChannels)
                        {
                            if (socket.channelName.Equals(channelInstance))
                            {
                                found = true;
                                break;
                            }
                        }

                        if (found)
                            transition.addAction("__" + channelInstance + ".insertPacket(pe);");
                        else
                            transition.addAction("QF::PUBLISH(pe,me)");

                    }
                    else
                    {
                        transition.addAction("QF::PUBLISH(pe,me)");
                    }

                    // In the standalone path the assignment is also renamed and added after the
                    // send actions.
                    getRealNameExpression(ref co.AssignmentExpr, currentActiveObject);

                    transition.addAction(co.AssignmentExpr.ToString());

                    if (co.Process is DefinitionRef)
                    {
                        DefinitionRef dudRef = co.Process as DefinitionRef;
                        if (dudRef.Args.Length != 0)
                        {
                            for (int i = 0; i < dudRef.Args.Length; i++)
                            {
                                getRealNameExpression(ref dudRef.Args[i], currentActiveObject);
                                string newParameterValue = dudRef.Args[i].ToString();
                                string parameterKeyName = dudRef.Name + Convert.ToString(i + 1);
                                string parameterName = "";
                                try
                                {
                                    parameterName = currentActiveObject.processParameterMap[parameterKeyName];
                                }
                                catch (KeyNotFoundException)
                                {
                                    if (dudRef.Args[i] != null)
                                    {
                                        parameterName = dudRef.Name + "_" + dudRef.Def.Parameters[i];
                                        currentActiveObject.processParameterMap.Add(parameterKeyName, parameterName);
                                    }

                                }

                                string action = "me->" + parameterName + " = " + newParameterValue;
                                transition.addAction(action);
                            }
                        }
                    }


                    transition.SourceState = currentActiveObject.currentSource;
                    transition.DestinationState = alreadyExist;
                    currentActiveObject.currentSource.addOutTrans(transition);

                    currentActiveObject.currentSource = alreadyExist;
                }

                // The continuation is translated from the cursor, which has already moved to its
                // state or left the transition open.
                Translate(option, co.Process, processList, activeObjectList, currentActiveObject);
            }
            else if (process is ChannelInput)
            {
                // A channel input becomes a transition whose trigger is the channel name, taken
                // from currentSource, so the machine waits there for that message.
                ChannelInput ci = process as ChannelInput;

                // Unlike outputs, no index is evaluated; the trigger is the plain channel name.
                string channelInstance = ci.ChannelName;

                for (int i = 0; i < ci.ExpressionList.Length; i++)
                {
                    // The variables that receive the message are recorded on the source state in
                    // order, so data slot 0 binds to the first variable, slot 1 to the second, and
                    // so on.
                    currentActiveObject.currentSource.inputDataList.Add(ci.ExpressionList[i]);
                }

                // Inputs update the same running maximum of data items per event as outputs.
                if (ci.ExpressionList.Length > Project.maxEventNumber)
                {
                    Project.maxEventNumber = ci.ExpressionList.Length;
                }

                // Finds or creates the state for the code after the input, by the usual label
                // match.
                State alreadyExist = null;
                foreach (State state in currentActiveObject.stateList) 
				{
                    if (state.label == ci.Process.ProcessID)
                    {
                        alreadyExist = state;
                        break;
                    }

                    if (ci.Process is DefinitionRef)
                    {
                        DefinitionRef dudRef = ci.Process as DefinitionRef;
                        if (state.label == dudRef.Name)
                        {
                            alreadyExist = state;
                            break;
                        }
                    }
                }

                if (alreadyExist == null)
                {
                    alreadyExist = new State(currentActiveObject.Name, currentActiveObject.Name + "_" + Convert.ToString(currentActiveObject.stateList.Count));

                    if (ci.Process is DefinitionRef)
                    {
                        alreadyExist.label = (ci.Process as DefinitionRef).Name;
                        alreadyExist.belongDefinitionRef = ci.Process as DefinitionRef;
                    }
                    else
                    {
                        alreadyExist.label = ci.Process.ProcessID;
                        alreadyExist.belongDefinitionRef = currentActiveObject.currentDefinitionRef;
                    }

                    currentActiveObject.addState(alreadyExist);
                }

                Transition transition = new Transition();
                // Triggered by the channel message instead of TIMEOUT_SIG, and with no guard
                // condition.
                transition.TrigerEvent = channelInstance;

                transition.SourceState = currentActiveObject.currentSource;
                transition.DestinationState = alreadyExist;
                currentActiveObject.currentSource.addOutTrans(transition);


                //Translate continuation after channel input
                if (ci.Process is DefinitionRef)
                {
                    DefinitionRef dudRef = ci.Process as DefinitionRef;
                    if (dudRef.Args.Length != 0)
                    {
                        for (int i = 0; i < dudRef.Args.Length; i++)
                        {
                            // Argument assignments for a definition continuation run on the input
                            // transition itself.
                            getRealNameExpression(ref dudRef.Args[i], currentActiveObject);
                            string newParameterValue = dudRef.Args[i].ToString();
                            string parameterKeyName = dudRef.Name + Convert.ToString(i + 1);
                            string parameterName = "";
                            try
                            {
                                parameterName = currentActiveObject.processParameterMap[parameterKeyName];
                            }
                            catch (KeyNotFoundException)
                            {
                                if (dudRef.Args[i] != null)
                                {
                                    parameterName = dudRef.Name + "_" + dudRef.Def.Parameters[i];

                                    currentActiveObject.processParameterMap.Add(parameterKeyName, parameterName);
                                }

                            }

                            string action = "me->" + parameterName + " = " + newParameterValue;
                            transition.addAction(action);
                        }
                    }
                }

                // If the continuation is an action, the input transition is left open with its
                // destination, so those actions are added to it and do not get a TIMEOUT_SIG step
                // of their own.
                if (ci.Process is EventPrefix || ci.Process is DataOperationPrefix || ci.Process is ChannelOutput || ci.Process is ChannelOutputDataOperation)
                {
                    currentActiveObject.currentTransition = transition;
                    currentActiveObject.currentDestination = alreadyExist;
                }
                else
                {
                    // Otherwise the cursor moves to the destination and nothing is left pending.
                    currentActiveObject.currentSource = alreadyExist;
                    currentActiveObject.currentTransition = null;
                    currentActiveObject.currentDestination = null;
                }

                Translate(option, ci.Process, processList, activeObjectList, currentActiveObject);
            }
            else if (process is ChannelInputDataOperation)
            {
                // Same as a channel input, with an assignment expression that runs as the first
                // action on the input transition.
                ChannelInputDataOperation ci = process as ChannelInputDataOperation;

                string channelInstance = ci.ChannelName;

                for (int i = 0; i < ci.ExpressionList.Length; i++)
                {
                    currentActiveObject.currentSource.inputDataList.Add(ci.ExpressionList[i]);
                }

                if (ci.ExpressionList.Length > Project.maxEventNumber)
                {
                    Project.maxEventNumber = ci.ExpressionList.Length;
                }

                State alreadyExist = null;
                foreach (State state in currentActiveObject.stateList)
                {
                    if (state.label == ci.Process.ProcessID)
                    {
                        alreadyExist = state;
                        break;
                    }

                    if (ci.Process is DefinitionRef)
                    {
                        DefinitionRef dudRef = ci.Process as DefinitionRef;
                        if (state.label == dudRef.Name)
                        {
                            alreadyExist = state;
                            break;
                        }
                    }
                }

                if (alreadyExist == null)
                {
                    alreadyExist = new State(currentActiveObject.Name, currentActiveObject.Name + "_" + Convert.ToString(currentActiveObject.stateList.Count));

                    if (ci.Process is DefinitionRef)
                    {
                        alreadyExist.label = (ci.Process as DefinitionRef).Name;
                        alreadyExist.belongDefinitionRef = ci.Process as DefinitionRef;
                    }
                    else
                    {
                        alreadyExist.label = ci.Process.ProcessID;
                        alreadyExist.belongDefinitionRef = currentActiveObject.currentDefinitionRef;
                    }

                    currentActiveObject.addState(alreadyExist);
                }

                Transition transition = new Transition();
                transition.TrigerEvent = channelInstance;

                // The assignment is renamed and added before any argument assignments, so
                // arguments see values it has set.
                getRealNameExpression(ref ci.AssignmentExpr, currentActiveObject);
                transition.addAction(ci.AssignmentExpr.ToString());

                transition.SourceState = currentActiveObject.currentSource;
                transition.DestinationState = alreadyExist;
                currentActiveObject.currentSource.addOutTrans(transition);


                //Translate continuation after channel input
                if (ci.Process is DefinitionRef)
                {
                    DefinitionRef dudRef = ci.Process as DefinitionRef;
                    if (dudRef.Args.Length != 0)
                    {
                        for (int i = 0; i < dudRef.Args.Length; i++)
                        {
                            getRealNameExpression(ref dudRef.Args[i], currentActiveObject);
                            string newParameterValue = dudRef.Args[i].ToString();
                            string parameterKeyName = dudRef.Name + Convert.ToString(i + 1);
                            string parameterName = "";
                            try
                            {
                                parameterName = currentActiveObject.processParameterMap[parameterKeyName];
                            }
                            catch (KeyNotFoundException)
                            {
                                if (dudRef.Args[i] != null)
                                {
                                    parameterName = dudRef.Name + "_" + dudRef.Def.Parameters[i];

                                    currentActiveObject.processParameterMap.Add(parameterKeyName, parameterName);
                                }

                            }

                            string action = "me->" + parameterName + " = " + newParameterValue;
                            transition.addAction(action);
                        }
                    }
                }

                // Same open-or-close rule as a plain input.
                if (ci.Process is EventPrefix || ci.Process is DataOperationPrefix|| ci.Process is ChannelOutput || ci.Process is ChannelOutputDataOperation)
                {
                    currentActiveObject.currentTransition = transition;
                    currentActiveObject.currentDestination = alreadyExist;
                }
                else
                {
                    currentActiveObject.currentSource = alreadyExist;        
                    currentActiveObject.currentTransition = null;
                    currentActiveObject.currentDestination = null;;
                }

                Translate(option, ci.Process, processList, activeObjectList, currentActiveObject);
            }
            else if (process is ChannelInputGuarded)
            {
                // Guarded inputs are translated only through their continuation; no state or
                // transition is made at this level.
                ChannelInputGuarded cig = process as ChannelInputGuarded;
                Translate(option, cig.Process, processList, activeObjectList, currentActiveObject);
            }
            else if (process is ChannelInputGuardedDataOperation)
            {
                // The data-operation variant is handled the same way: only the continuation is
                // translated.
                ChannelInputGuardedDataOperation cig = process as ChannelInputGuardedDataOperation;
                Translate(option, cig.Process, processList, activeObjectList, currentActiveObject);
            }
            else if (process is ConditionalChoice)
            {
                // An if-then-else becomes two TIMEOUT_SIG transitions from the same state, one
                // guarded by the condition and one by its negation.
                ConditionalChoice cc = process as ConditionalChoice;

                State alreadyExist = null;
                foreach (State state in currentActiveObject.stateList)
                {
                    if (state.label == cc.FirstProcess.ProcessID)
                    {
                        alreadyExist = state;
                        break;
                    }

                    if (cc.FirstProcess is DefinitionRef)
                    {
                        DefinitionRef dudRef = cc.FirstProcess as DefinitionRef;
                        if (state.label == dudRef.Name)
                        {
                            alreadyExist = state;
                            break;
                        }
                    }
                }

                if (alreadyExist == null)
                {
                    alreadyExist = new State(currentActiveObject.Name, currentActiveObject.Name + "_" + Convert.ToString(currentActiveObject.stateList.Count));
                    if (cc.FirstProcess is DefinitionRef)
                    {
                        alreadyExist.label = (cc.FirstProcess as DefinitionRef).Name;
                        alreadyExist.belongDefinitionRef = cc.FirstProcess as DefinitionRef;
                    }
                    else
                    {
                        alreadyExist.label = cc.FirstProcess.ProcessID;
                        alreadyExist.belongDefinitionRef = currentActiveObject.currentDefinitionRef;
                    }

                    currentActiveObject.addState(alreadyExist);
                }

                Transition transition = new Transition();
                transition.TrigerEvent = "TIMEOUT_SIG";

                // The condition is renamed in place once; the negation below wraps this renamed
                // object, so both guards use member names.
                getRealNameExpression(ref cc.ConditionalExpression, currentActiveObject);
                transition.TrigerCondition = cc.ConditionalExpression.ToString();

                transition.SourceState = currentActiveObject.currentSource;
                transition.DestinationState = alreadyExist;
                currentActiveObject.currentSource.addOutTrans(transition);

                // The branching state is saved because translating the first branch moves the
                // cursor; the else transition must start from it.
                State oldCurrentSource = currentActiveObject.currentSource;
                currentActiveObject.currentSource = alreadyExist;

                // The first branch is translated fully before the else target is looked up, so
                // states it created can be reused as the else target.
                Translate(option, cc.FirstProcess, processList, activeObjectList, currentActiveObject);

                // The lookup variable is reset so the second branch's search does not reuse the
                // first branch's result.
                alreadyExist = null;
                foreach (State state in currentActiveObject.stateList)
                {
                    if (state.label == cc.SecondProcess.ProcessID)
                    {
                        alreadyExist = state;
                        break;
                    }

                    if (cc.SecondProcess is DefinitionRef)
                    {
                        DefinitionRef dudRef = cc.SecondProcess as DefinitionRef;
                        if (state.label == dudRef.Name)
                        {
                            alreadyExist = state;
                            break;
                        }
                    }
                }

                if (alreadyExist == null)
                {
                    alreadyExist = new State(currentActiveObject.Name, currentActiveObject.Name + "_" + Convert.ToString(currentActiveObject.stateList.Count));
                    if (cc.SecondProcess is DefinitionRef)
                    {
                        alreadyExist.label = (cc.SecondProcess as DefinitionRef).Name;
                        alreadyExist.belongDefinitionRef = cc.SecondProcess as DefinitionRef;
                    }
                    else
                    {
                        alreadyExist.label = cc.SecondProcess.ProcessID;
                        alreadyExist.belongDefinitionRef = currentActiveObject.currentDefinitionRef;
                    }

                    currentActiveObject.addState(alreadyExist);
                }

                // The else guard is a "!" application over the same condition object, printed with
                // its ToString.
                PrimitiveApplication negation = new PrimitiveApplication("!", cc.ConditionalExpression);

                transition = new Transition();
                transition.TrigerCondition = negation.ToString();
                transition.TrigerEvent = "TIMEOUT_SIG";

                // The else transition leaves from the saved branching state, not from where the
                // first branch ended.
                transition.SourceState = oldCurrentSource;
                transition.DestinationState = alreadyExist;
                oldCurrentSource.addOutTrans(transition);

                // The cursor moves to the else target so the second branch continues from there.
                currentActiveObject.currentSource = alreadyExist;

                Translate(option, cc.SecondProcess, processList, activeObjectList, currentActiveObject);
            }
            else if (process is ConditionalChoiceAtomic)
            {
                // Same shape as the conditional choice: a guarded transition to the first branch
                // and a negated one from the same state to the second.
                ConditionalChoiceAtomic cca = process as ConditionalChoiceAtomic;

                State alreadyExist = null;
                foreach (State state in currentActiveObject.stateList)
                {
                    if (state.label == cca.FirstProcess.ProcessID)
                    {
                        alreadyExist = state;
                        break;
                    }

                    if (cca.FirstProcess is DefinitionRef)
                    {
                        DefinitionRef dudRef = cca.FirstProcess as DefinitionRef;
                        if (state.label == dudRef.Name)
                        {
                            alreadyExist = state;
                            break;
                        }
                    }
                }

                if (alreadyExist == null)
                {
                    alreadyExist = new State(currentActiveObject.Name, currentActiveObject.Name + "_" + Convert.ToString(currentActiveObject.stateList.Count));
                    if (cca.FirstProcess is DefinitionRef)
                    {
                        alreadyExist.label = (cca.FirstProcess as DefinitionRef).Name;
                        alreadyExist.belongDefinitionRef = cca.FirstProcess as DefinitionRef;
                    }
                    else
                    {
                        alreadyExist.label = cca.FirstProcess.ProcessID;
                        alreadyExist.belongDefinitionRef = currentActiveObject.currentDefinitionRef;
                    }

                    currentActiveObject.addState(alreadyExist);
                }

                Transition transition = new Transition();
                transition.TrigerEvent = "TIMEOUT_SIG";

                getRealNameExpression(ref cca.ConditionalExpression, currentActiveObject);
                transition.TrigerCondition = cca.ConditionalExpression.ToString();

                transition.SourceState = currentActiveObject.currentSource;
                transition.DestinationState = alreadyExist;
                currentActiveObject.currentSource.addOutTrans(transition);

                State oldCurrentSource = currentActiveObject.currentSource;
                currentActiveObject.currentSource = alreadyExist;

                Translate(option, cca.FirstProcess, processList, activeObjectList, currentActiveObject);

                alreadyExist = null;
                foreach (State state in currentActiveObject.stateList)
                {
                    if (state.label == cca.SecondProcess.ProcessID)
                    {
                        alreadyExist = state;
                        break;
                    }

                    if (cca.SecondProcess is DefinitionRef)
                    {
                        DefinitionRef dudRef = cca.SecondProcess as DefinitionRef;
                        if (state.label == dudRef.Name)
                        {
                            alreadyExist = state;
                            break;
                        }
                    }
                }

                if (alreadyExist == null)
                {
                    alreadyExist = new State(currentActiveObject.Name, currentActiveObject.Name + "_" + Convert.ToString(currentActiveObject.stateList.Count));
                    if (cca.SecondProcess is DefinitionRef)
                    {
                        alreadyExist.label = (cca.SecondProcess as DefinitionRef).Name;
                        alreadyExist.belongDefinitionRef = cca.SecondProcess as DefinitionRef;
                    }
                    else
                    {
                        alreadyExist.label = cca.SecondProcess.ProcessID;
                        alreadyExist.belongDefinitionRef = currentActiveObject.currentDefinitionRef;
                    }

                    currentActiveObject.addState(alreadyExist);
                }

                PrimitiveApplication negation = new PrimitiveApplication("!", cca.ConditionalExpression);

                transition = new Transition();
                transition.TrigerCondition = negation.ToString();
                transition.TrigerEvent = "TIMEOUT_SIG";

                transition.SourceState = oldCurrentSource;
                transition.DestinationState = alreadyExist;
                oldCurrentSource.addOutTrans(transition);

                currentActiveObject.currentSource = alreadyExist;

                Translate(option, cca.SecondProcess, processList, activeObjectList, currentActiveObject);
            }
            else if (process is GuardProcess)
            {
                // A guard becomes a self-loop that keeps the machine in place while the condition
                // is false, plus a transition to the guarded process once it is true.
                GuardProcess guard = process as GuardProcess;

                getRealNameExpression(ref guard.Condition, currentActiveObject);

                // The negation wraps the renamed condition, so the wait guard and the proceed
                // guard test the same expression.
                PrimitiveApplication negation = new PrimitiveApplication("!", guard.Condition);

                Transition waitTransition = new Transition();
                waitTransition.TrigerCondition = negation.ToString();
                waitTransition.TrigerEvent = "TIMEOUT_SIG";

                waitTransition.SourceState = currentActiveObject.currentSource;
                // Source and destination are both the current state: on each TIMEOUT_SIG with the
                // guard false the machine stays where it is.
                waitTransition.DestinationState = currentActiveObject.currentSource;
                currentActiveObject.currentSource.addOutTrans(waitTransition);

                State alreadyExist = null;
                foreach (State state in currentActiveObject.stateList)
                {
                    if (state.label == guard.Process.ProcessID)
                    {
                        alreadyExist = state;
                        break;
                    }

                    if (guard.Process is DefinitionRef)
                    {
                        DefinitionRef dudRef = guard.Process as DefinitionRef;
                        if (state.label == dudRef.Name)
                        {
                            alreadyExist = state;
                            break;
                        }
                    }
                }

                if (alreadyExist == null)
                {
                    alreadyExist = new State(currentActiveObject.Name, currentActiveObject.Name + "_" + Convert.ToString(currentActiveObject.stateList.Count));
                    if (guard.Process is DefinitionRef)
                    {
                        alreadyExist.label = (guard.Process as DefinitionRef).Name;
                        alreadyExist.belongDefinitionRef = guard.Process as DefinitionRef;
                    }
                    else
                    {
                        alreadyExist.label = guard.Process.ProcessID;
                        alreadyExist.belongDefinitionRef = currentActiveObject.currentDefinitionRef;
                    }

                    currentActiveObject.addState(alreadyExist);
                }

                // The proceed transition uses the same renamed condition, not negated.
                Transition transition = new Transition();
                transition.TrigerEvent = "TIMEOUT_SIG";
                transition.TrigerCondition = guard.Condition.ToString();

                transition.SourceState = currentActiveObject.currentSource;
                transition.DestinationState = alreadyExist;
                currentActiveObject.currentSource.addOutTrans(transition);

                currentActiveObject.currentSource = alreadyExist;

                Translate(option, guard.Process, processList, activeObjectList, currentActiveObject);
            }
            else if (process is DataOperationPrefix)
            {
                // An event with a data operation emits the event name as an action, registers the
                // event on the object, and then runs the renamed assignment.
                DataOperationPrefix dop = process as DataOperationPrefix;

                string eventName = "";

                // A given EventID is used as it is; otherwise the name is built from the base name
                // and the expression IDs. Base name "move" with expressions 1 and x gives
                // "move.1.x".
                if (dop.Event.EventID != null)
                    eventName = eventName + dop.Event.EventID;
                else
                {
                    eventName = eventName + dop.Event.BaseName;
                    if (dop.Event.ExpressionList != null)
                    {
                        foreach (Expression expr in dop.Event.ExpressionList)
                        {
                            eventName = eventName + "." + expr.ExpressionID;
                        }
                    }
                }

                State alreadyExist = null;

                // If an input or earlier action left a transition open, the event and its
                // assignment are added to it and no new transition is created.
                if (currentActiveObject.currentDestination != null && currentActiveObject.currentTransition != null)
                {

                    currentActiveObject.currentTransition.addAction(eventName);
                    // The event is registered each time it is met; any removal of duplicates is up
                    // to addCspEvent.
                    currentActiveObject.addCspEvent(eventName);

                    // The assignment is renamed before printing, after the event action, so the
                    // event comes first on the transition.
                    getRealNameExpression(ref dop.AssignmentExpr, currentActiveObject);

                    currentActiveObject.currentTransition.addAction(dop.AssignmentExpr.ToString());


                    foreach (State state in currentActiveObject.stateList)
                    {
                        if (state.label == dop.Process.ProcessID)
                        {
                            alreadyExist = state;
                            break;
                        }
                        if (dop.Process is DefinitionRef)
                        {
                            DefinitionRef dudRef = dop.Process as DefinitionRef;
                            if (state.label == dudRef.Name)
                            {
                                alreadyExist = state;
                                break;
                            }
                        }
                    }

                    // As with outputs, an existing state for the continuation replaces the
                    // provisional destination; otherwise the provisional state takes the
                    // continuation's label.
                    if (alreadyExist != null)
                    {
                        currentActiveObject.removeState(currentActiveObject.currentDestination);
                        currentActiveObject.currentTransition.DestinationState = alreadyExist;
                        currentActiveObject.currentDestination = alreadyExist;
                    }
                    else
                    {
                        if (dop.Process is DefinitionRef)
                        {
                            currentActiveObject.currentDestination.label = (dop.Process as DefinitionRef).Name;
                        }
                        else
                        {
                            currentActiveObject.currentDestination.label = dop.Process.ProcessID;
                        }
                    }

                    if (dop.Process is DefinitionRef)
                    {
                        DefinitionRef dudRef = dop.Process as DefinitionRef;
                        if (dudRef.Args.Length != 0)
                        {
                            for (int i = 0; i < dudRef.Args.Length; i++)
                            {
                                getRealNameExpression(ref dudRef.Args[i], currentActiveObject);
                                string newParameterValue = dudRef.Args[i].ToString();
                                string parameterKeyName = dudRef.Name + Convert.ToString(i + 1);
                                string parameterName = "";
                                try
                                {
                                    parameterName = currentActiveObject.processParameterMap[parameterKeyName];
                                }
                                catch (KeyNotFoundException)
                                {
                                    if (dudRef.Args[i] != null)
                                    {
                                        parameterName = dudRef.Name + "_" + dudRef.Def.Parameters[i];

                                        currentActiveObject.processParameterMap.Add(parameterKeyName, parameterName);
                                    }

                                }

                                string action = "me->" + parameterName + " = " + newParameterValue;
                                currentActiveObject.currentTransition.addAction(action);
                            }
                        }
                    }

                    // An action continuation keeps the transition open; anything else moves the
                    // cursor to the destination and clears the pending fields.
                    if (dop.Process is EventPrefix || dop.Process is DataOperationPrefix || dop.Process is ChannelOutput || dop.Process is ChannelOutputDataOperation)
                    {
                        // do nothing
                    }
                    else
                    {
                        currentActiveObject.currentSource = currentActiveObject.currentDestination;
                        currentActiveObject.currentTransition = null;
                        currentActiveObject.currentDestination = null;
                    }
                }
                else
                {
                    foreach (State state in currentActiveObject.stateList)
                    {
                        if (state.label == dop.Process.ProcessID)
                        {
                            alreadyExist = state;
                            break;
                        }

                        if (dop.Process is DefinitionRef)
                        {
                            DefinitionRef dudRef = dop.Process as DefinitionRef;
                            if (state.label == dudRef.Name)
                            {
                                alreadyExist = state;
                                break;
                            }
                        }
                    }

                    if (alreadyExist == null)
                    {
                        alreadyExist = new State(currentActiveObject.Name, currentActiveObject.Name + "_" + Convert.ToString(currentActiveObject.stateList.Count));
                        if (dop.Process is DefinitionRef)
                        {
                            alreadyExist.label = (dop.Process as DefinitionRef).Name;
                            alreadyExist.belongDefinitionRef = dop.Process as DefinitionRef;
                        }
                        else
                        {
                            alreadyExist.label = dop.Process.ProcessID;
                            alreadyExist.belongDefinitionRef = currentActiveObject.currentDefinitionRef;
                        }

                        currentActiveObject.addState(alreadyExist);
                    }


                    // With nothing open, the event gets its own TIMEOUT_SIG transition with the
                    // event action followed by the assignment.
                    Transition transition = new Transition();
                    transition.TrigerEvent = "TIMEOUT_SIG";

                    transition.addAction(eventName);
                    currentActiveObject.addCspEvent(eventName);

                    // Renaming happens before the text is taken, so the action shows member names.
                    getRealNameExpression(ref dop.AssignmentExpr, currentActiveObject);

                    transition.addAction(dop.AssignmentExpr.ToString());

                    if (dop.Process is DefinitionRef)
                    {
                        DefinitionRef dudRef = dop.Process as DefinitionRef;
                        if (dudRef.Args.Length != 0)
                        {
                            for (int i = 0; i < dudRef.Args.Length; i++)
                            {
                                getRealNameExpression(ref dudRef.Args[i], currentActiveObject);
                                string newParameterValue = dudRef.Args[i].ToString();
                                string parameterKeyName = dudRef.Name + Convert.ToString(i + 1);
                                string parameterName = "";
                                try
                                {
                                    parameterName = currentActiveObject.processParameterMap[parameterKeyName];
                                }
                                catch (KeyNotFoundException)
                                {
                                    if (dudRef.Args[i] != null)
                                    {
                                        parameterName = dudRef.Name + "_" + dudRef.Def.Parameters[i];
                                        currentActiveObject.processParameterMap.Add(parameterKeyName, parameterName);
                                    }

                                }

                                string action = "me->" + parameterName + " = " + newParameterValue;
                                transition.addAction(action);
                            }
                        }
                    }


                    transition.SourceState = currentActiveObject.currentSource;
                    transition.DestinationState = alreadyExist;
                    currentActiveObject.currentSource.addOutTrans(transition);

                    currentActiveObject.currentSource = alreadyExist;
                }

                // The continuation is translated last, from the updated cursor or open transition.
                Translate(option, dop.Process, processList, activeObjectList, currentActiveObject);
            }
            else if (process is DefinitionRef)
            {
                // A definition reference switches the renaming context and expands the body at
                // most once.
                DefinitionRef dudRef = process as DefinitionRef;

                // Later calls to getRealNameExpression resolve parameter names against this
                // definition until another reference replaces it.
                currentActiveObject.currentDefinitionRef = dudRef;
                // The cursor state is tagged with the definition being entered, so it is linked to
                // that definition.
                currentActiveObject.currentSource.belongDefinitionRef = dudRef;

                
                // processList holds the names already expanded, across all active objects. A
                // second reference to the same name, such as a recursive call, only updates the
                // context above, and the loop is closed through the state labelled with that name.
                if (processList.Contains(dudRef.Name) == false)
                {
                    processList.Add(dudRef.Name);
                    // Each declared parameter gets a member name under the key definition name
                    // plus 1-based position; for P(x, y) the keys are "P1" and "P2", mapped to
                    // "P_x" and "P_y".
                    for (int i = 0; i < dudRef.Def.Parameters.Length; i++)
                    {
                        string parameterKeyName = dudRef.Name + Convert.ToString(i + 1);
                        string parameterName = "";

                        try
                        {
                            parameterName = currentActiveObject.processParameterMap[parameterKeyName];
                        }
                        catch (KeyNotFoundException)
                        {
                            // An entry is added only when the call gives an argument at that
                            // position.
                            if (dudRef.Args[i] != null)
                            {
                                parameterName = dudRef.Name + "_" + dudRef.Def.Parameters[i];

                                currentActiveObject.processParameterMap.Add(parameterKeyName, parameterName);
                            }

                        }

                        // Only an initial state gets entry actions, which give the parameters the
                        // values of the first call. Later calls set parameters through transition
                        // actions, added where the reference is the continuation.
                        if (currentActiveObject.currentSource.IsInit)
                        {
                            // The argument is printed without renaming, since at the initial state
                            // no enclosing parameters exist to map.
                            string parameterValue = "me->" + parameterName + " = " + dudRef.Args[i].ToString();

                            currentActiveObject.currentSource.entryActionList.Add(parameterValue);

                        }

                    }
                    // The body is translated from the current cursor, so its first transition
                    // leaves the state that stands for this reference.
                    Translate(option, dudRef.Def.Process, processList, activeObjectList, currentActiveObject);
                }
            }
            else if (process is EventPrefix)
            {
                // A plain event prefix works like a data operation prefix without an assignment:
                // the event name becomes an action on an open or new transition.
                EventPrefix ep = process as EventPrefix;

                string eventName = "";

                // The event name is resolved the same way as for data operation prefixes.
                if (ep.Event.EventID != null)
                    eventName = eventName + ep.Event.EventID;
                else
                {
                    eventName = eventName + ep.Event.BaseName;
                    if (ep.Event.ExpressionList != null)
                    {
                        foreach (Expression expr in ep.Event.ExpressionList)
                        {
                            eventName = eventName + "." + expr.ExpressionID;
                        }
                    }
                }

                State alreadyExist = null;

                // If a transition is open, the event is added to it and the continuation's state
                // is resolved against the provisional destination.
                if (currentActiveObject.currentDestination != null && currentActiveObject.currentTransition != null)
                {

                    currentActiveObject.currentTransition.addAction(eventName);
                    currentActiveObject.addCspEvent(eventName);

                    foreach (State state in currentActiveObject.stateList)
                    {
                        if (state.label == ep.Process.ProcessID)
                        {
                            alreadyExist = state;
                            break;
                        }
                        if (ep.Process is DefinitionRef)
                        {
                            DefinitionRef dudRef = ep.Process as DefinitionRef;
                            if (state.label == dudRef.Name)
                            {
                                alreadyExist = state;
                                break;
                            }
                        }
                    }

                    if (alreadyExist != null)
                    {
                        currentActiveObject.removeState(currentActiveObject.currentDestination);
                        currentActiveObject.currentTransition.DestinationState = alreadyExist;
                        currentActiveObject.currentDestination = alreadyExist;
                    }
                    else
                    {
                        if (ep.Process is DefinitionRef)
                        {
                            currentActiveObject.currentDestination.label = (ep.Process as DefinitionRef).Name;
                        }
                        else
                        {
                            currentActiveObject.currentDestination.label = ep.Process.ProcessID;
                        }
                    }

                    if (ep.Process is DefinitionRef)
                    {
                        DefinitionRef dudRef = ep.Process as DefinitionRef;
                        if (dudRef.Args.Length != 0)
                        {
                            for (int i = 0; i < dudRef.Args.Length; i++)
                            {
                                getRealNameExpression(ref dudRef.Args[i], currentActiveObject);
                                string newParameterValue = dudRef.Args[i].ToString();
                                string parameterKeyName = dudRef.Name + Convert.ToString(i + 1);
                                string parameterName = "";
                                try
                                {
                                    parameterName = currentActiveObject.processParameterMap[parameterKeyName];
                                }
                                catch (KeyNotFoundException)
                                {
                                    if (dudRef.Args[i] != null)
                                    {
                                        parameterName = dudRef.Name + "_" + dudRef.Def.Parameters[i];

                                        currentActiveObject.processParameterMap.Add(parameterKeyName, parameterName);
                                    }

                                }

                                string action = "me->" + parameterName + " = " + newParameterValue;
                                currentActiveObject.currentTransition.addAction(action);
                            }
                        }
                    }

                    // An event, data operation or channel output continuation keeps the transition
                    // open; any other continuation closes it.
                    if (ep.Process is EventPrefix || ep.Process is DataOperationPrefix || ep.Process is ChannelOutput)
                    {
                        // do nothing
                    }
                    else
                    {
                        currentActiveObject.currentSource = currentActiveObject.currentDestination;
                        currentActiveObject.currentTransition = null;
                        currentActiveObject.currentDestination = null;
                    }
                }
                else
                {
                    foreach (State state in currentActiveObject.stateList)
                    {
                        if (state.label == ep.Process.ProcessID)
                        {
                            alreadyExist = state;
                            break;
                        }

                        if (ep.Process is DefinitionRef)
                        {
                            DefinitionRef dudRef = ep.Process as DefinitionRef;
                            if (state.label == dudRef.Name)
                            {
                                alreadyExist = state;
                                break;
                            }
                        }
                    }

                    if (alreadyExist == null)
                    {
                        alreadyExist = new State(currentActiveObject.Name, currentActiveObject.Name + "_" + Convert.ToString(currentActiveObject.stateList.Count));
                        if (ep.Process is DefinitionRef)
                        {
                            alreadyExist.label = (ep.Process as DefinitionRef).Name;
                            alreadyExist.belongDefinitionRef = ep.Process as DefinitionRef;
                        }
                        else
                        {
                            alreadyExist.label = ep.Process.ProcessID;
                            alreadyExist.belongDefinitionRef = currentActiveObject.currentDefinitionRef;
                        }

                        currentActiveObject.addState(alreadyExist);
                    }


                    // Without an open transition the event gets its own TIMEOUT_SIG transition
                    // from the cursor.
                    Transition transition = new Transition();
                    transition.TrigerEvent = "TIMEOUT_SIG";

                    transition.addAction(eventName);
                    currentActiveObject.addCspEvent(eventName);

                    if (ep.Process is DefinitionRef)
                    {
                        DefinitionRef dudRef = ep.Process as DefinitionRef;
                        if (dudRef.Args.Length != 0)
                        {
                            for (int i = 0; i < dudRef.Args.Length; i++)
                            {
                                getRealNameExpression(ref dudRef.Args[i], currentActiveObject);
                                string newParameterValue = dudRef.Args[i].ToString();
                                string parameterKeyName = dudRef.Name + Convert.ToString(i + 1);
                                string parameterName = "";
                                try
                                {
                                    parameterName = currentActiveObject.processParameterMap[parameterKeyName];
                                }
                                catch (KeyNotFoundException)
                                {
                                    if (dudRef.Args[i] != null)
                                    {
                                        parameterName = dudRef.Name + "_" + dudRef.Def.Parameters[i];
                                        currentActiveObject.processParameterMap.Add(parameterKeyName, parameterName);
                                    }

                                }

                                string action = "me->" + parameterName + " = " + newParameterValue;
                                transition.addAction(action);
                            }
                        }
                    }


                    transition.SourceState = currentActiveObject.currentSource;
                    transition.DestinationState = alreadyExist;
                    currentActiveObject.currentSource.addOutTrans(transition);

                    currentActiveObject.currentSource = alreadyExist;
                }

                Translate(option, ep.Process, processList, activeObjectList, currentActiveObject);
            }
            else if (process is Hiding)
            {
                // Hiding is reported and dropped: the hidden events are still generated as if
                // visible.
                CodeGeneratingWarningList.Add(new CodeGeneratingWarning("Hiding operator is not supported in the code generation"));
                Hiding hp = process as Hiding;
                Translate(option, hp.Process, processList, activeObjectList, currentActiveObject);
            }
            else if (process is IndexChoice)
            {
                // An indexed choice picks one branch at random: the source state gets a
                // random-number expression and each branch is guarded by one value of it.
                IndexChoice ic = process as IndexChoice;

                State oldCurrentSource = currentActiveObject.currentSource;

				// For 3 branches the source declares randomNumber as rand() % 3, and the
				// transitions test randomNumber == 0, 1 and 2, so exactly one guard holds each
				// time the state is left.
				currentActiveObject.currentSource.randomNumberExpression = "int randomNumber =  rand() % " + Convert.ToString(ic.Processes.Count) + ";";

                for (int i = 0; i < ic.Processes.Count; i++)
                {
                    if (i != 0)
                    {
                        // The source is restored for each branch after the first, since
                        // translating the previous branch moved the cursor.
                        currentActiveObject.currentSource = oldCurrentSource;
                    }

                    CSPProcess subProcess = ic.Processes[i];

                    State alreadyExist = null;
                    foreach (State s in currentActiveObject.stateList)
                    {
                        if (s.label == subProcess.ProcessID)
                        {
                            alreadyExist = s;
                            break;
                        }

                        if (subProcess is DefinitionRef)
                        {
                            DefinitionRef dudRef = subProcess as DefinitionRef;
                            if (s.label == dudRef.Name)
                            {
                                alreadyExist = s;
                                break;
                            }
                        }
                    }

                    if (alreadyExist == null)
                    {
                        alreadyExist = new State(currentActiveObject.Name, currentActiveObject.Name + "_" + Convert.ToString(currentActiveObject.stateList.Count));
                        if (subProcess is DefinitionRef)
                        {
                            alreadyExist.label = (subProcess as DefinitionRef).Name;
                            alreadyExist.belongDefinitionRef = subProcess as DefinitionRef;
                        }
                        else
                        {
                            alreadyExist.label = subProcess.ProcessID;
                            alreadyExist.belongDefinitionRef = currentActiveObject.currentDefinitionRef;
                        }

                        currentActiveObject.addState(alreadyExist);
                    }

                    Transition transition = new Transition();
                    transition.TrigerEvent = "TIMEOUT_SIG";
                    // The branch position is the value tested, so branch order fixes which random
                    // value selects it.
                    transition.TrigerCondition = "randomNumber == " + Convert.ToString (i);
					
                    transition.SourceState = currentActiveObject.currentSource;
                    transition.DestinationState = alreadyExist;
                    currentActiveObject.currentSource.addOutTrans(transition);

                    currentActiveObject.currentSource = alreadyExist;

                    Translate(option, subProcess, processList, activeObjectList, currentActiveObject);
                }
            }
            else if (process is IndexExternalChoice)
            {
                // Reported and translated by translating every branch in turn from the same
                // object, with no choice structure built here.
                CodeGeneratingWarningList.Add(new CodeGeneratingWarning("IndexExternalChoice operator is not supported in the code generation"));
                IndexExternalChoice iec = process as IndexExternalChoice;

                for (int i = 0; i < iec.Processes.Count; i++)
                {
                    Translate(option, iec.Processes[i], processList, activeObjectList, currentActiveObject);
                }
            }
            else if (process is IndexInterleave)
            {
                // Each interleaved process gets its own active object with a fresh initial state,
                // so they run as separate state machines.
                IndexInterleave ii = process as IndexInterleave;

                for (int i = 0; i < ii.Processes.Count; i++)
                {
                    // Each element is used as a DefinitionRef, whose definition name names the
                    // object and whose reference name labels the initial state; any other process
                    // type yields null here, and using it throws.
                    DefinitionRef oldDudRef = ii.Processes[i] as DefinitionRef;
                    // Reassigning the parameter changes only this call's reference; the caller's
                    // object stays as it was, and each new object is reachable through
                    // activeObjectList.
                    currentActiveObject = new ActiveObject(oldDudRef.Def.Name);

                    // The initial state is marked IsInit, so the DefinitionRef branch adds entry
                    // actions that set the parameters from this call's arguments.
                    currentActiveObject.currentSource = new State(currentActiveObject.Name, currentActiveObject.Name + "_" + Convert.ToString(currentActiveObject.stateList.Count));
                    currentActiveObject.currentSource.IsInit = true;
                    currentActiveObject.currentSource.belongDefinitionRef = oldDudRef;
                    currentActiveObject.currentSource.label = oldDudRef.Name;
                    currentActiveObject.InitState = currentActiveObject.currentSource;
                    currentActiveObject.addState(currentActiveObject.currentSource);
                    
                    // The object is added to the output list before its body is translated, so
                    // nested interleaves add their objects after it.
                    activeObjectList.Add(currentActiveObject);

                    // Translating the reference then expands its definition into the new object,
                    // unless the name is already in processList.
                    Translate(option, ii.Processes[i], processList, activeObjectList, currentActiveObject);
                }
            }
            else if (process is IndexInterleaveAbstract)
            {
                // The range is evaluated with no environment and must yield an integer constant;
                // any failure, including a non-constant range, is reported as unsupported syntax.
                // The sub-processes are then translated into the current object.
                IndexInterleaveAbstract ii = process as IndexInterleaveAbstract;

                int range = 0;

                try
                {
                    range = (EvaluatorDenotational.Evaluate(ii.RangeExpression, null) as IntConstant).Value;
                }
                catch (Exception)
                {
                    throw new CodeGenerationException("Un-supported syntax " + ii.ToString());
                }

                foreach (CSPProcess subProcess in ii.Processes)
                {
                    Translate(option, subProcess, processList, activeObjectList, currentActiveObject);
                }
            }
            else if (process is IndexInternalChoice)
            {
                // Reported and handled like the indexed external choice: every branch is
                // translated in turn into the current object.
                CodeGeneratingWarningList.Add(new CodeGeneratingWarning("Index internal choice operator is not supported in the code generation"));
                IndexInternalChoice iec = process as IndexInternalChoice;

                for (int i = 0; i < iec.Processes.Count; i++)
                {
                    Translate(option, iec.Processes[i], processList, activeObjectList, currentActiveObject);
                }
            }

            else if (process is IndexParallel)
            {
                // Parallel composition is built exactly as interleave: a separate active object
                // per sub-process, with no synchronisation between them.
                CodeGeneratingWarningList.Add(new CodeGeneratingWarning("Parallel operator is not supported in the code generation and it will be treated as interleave"));
                IndexParallel ip = process as IndexParallel;

                for (int i = 0; i < ip.Processes.Count; i++)
                {
                    DefinitionRef oldDudRef = ip.Processes[i] as DefinitionRef;
                    currentActiveObject = new ActiveObject(oldDudRef.Def.Name);

                    currentActiveObject.currentSource = new State(currentActiveObject.Name, currentActiveObject.Name + "_" + Convert.ToString(currentActiveObject.stateList.Count));
                    currentActiveObject.currentSource.belongDefinitionRef = oldDudRef;
                    currentActiveObject.currentSource.IsInit = true;
                    currentActiveObject.currentSource.label = oldDudRef.Name;
                    currentActiveObject.InitState = currentActiveObject.currentSource;
                    currentActiveObject.addState(currentActiveObject.currentSource);

                    activeObjectList.Add(currentActiveObject);
                    
                    Translate(option, ip.Processes[i], processList, activeObjectList, currentActiveObject);
                }
            }
            else if (process is Interrupt)
            {
                // Only the first process is translated; the interrupting process adds no states.
                CodeGeneratingWarningList.Add(new CodeGeneratingWarning("Interrupt operator is not supported in the code generation and it will be treated as interleave"));
                Interrupt ip = process as Interrupt;
                Translate(option, ip.FirstProcess, processList, activeObjectList, currentActiveObject);
            }
            else if (process is OBLAVIK.CSP.LTS.Sequence)
            {
                // Sequential composition translates the parts in order into the same object, so
                // the second part starts where the first left the cursor.
                OBLAVIK.CSP.LTS.Sequence sp = process as OBLAVIK.CSP.LTS.Sequence;

                // A leading Skip adds nothing, so it is passed over and only the second part is
                // translated.
                if (sp.FirstProcess.IsSkip())
                {
                    Translate(option, sp.SecondProcess, processList, activeObjectList, currentActiveObject);
                }
                else // case is where the first process is not Skip
                {
                    Translate(option, sp.FirstProcess, processList, activeObjectList, currentActiveObject);
                    Translate(option, sp.SecondProcess, processList, activeObjectList, currentActiveObject);
                }
            }
            else if (process is Skip)
            {
            }
            else if (process is Stop)
            {
            }
        }

        /// <summary>
        /// Rewrites parameter references in an expression tree into member accesses of the form
        /// me-&gt;Name_param. It replaces nodes through the ref argument or edits them in place, so
        /// the process tree itself changes. It uses currentActiveObject.currentDefinitionRef and
        /// processParameterMap, so that reference must be set before an assignment, variable or
        /// primed variable reaches it. Nodes with no sub-expressions to rename are left as they
        /// are.
        /// </summary>
        public static void getRealNameExpression(ref Expression original, ActiveObject currentActiveObject)
        {
            // For an assignment only the left-hand name is compared with the parameters, then the
            // right-hand side is renamed recursively. For definition P(x) with "P1" mapped to
            // "P_x", x := x + 1 becomes me->P_x := me->P_x + 1.
            if (original is Assignment)
            {
                Assignment a = original as Assignment;
                // Parameters are scanned in declared order, and their positions build the key,
                // matching the 1-based keys made in Translate.
                for (int i = 0; i < currentActiveObject.currentDefinitionRef.Def.Parameters.Length; i++)
                {
                    string parameterName = currentActiveObject.currentDefinitionRef.Def.Parameters[i];

                    // The left-hand side is compared as a bare name; once renamed to "me->P_x" it
                    // no longer equals the parameter name, so a second pass leaves it unchanged.
                    if (a.LeftHandSide == parameterName)
                    {
                        string parameterKeyName = currentActiveObject.currentDefinitionRef.Name + Convert.ToString(i + 1);
                        string newParameterName = "";

                        try
                        {
                            newParameterName = currentActiveObject.processParameterMap[parameterKeyName];

                            a.LeftHandSide = "me->" + newParameterName;
                        }
                        catch (KeyNotFoundException)
                        {
                            // With no member name mapped for this parameter the search goes on,
                            // and the left-hand side is left unchanged if none of them matches.
                            continue;
                        }

                        // Stops at the first parameter that matched and was renamed.
                        break;
                    }

                }

                // The right side is renamed whether or not the left side changed.
                getRealNameExpression(ref a.RightHandSide, currentActiveObject);
            }
            else if (original is BoolConstant)
            {
            }
            else if (original is ClassMethodCall)
            {
            }
            else if (original is ClassMethodCallInstance)
            {
            }
            else if (original is ClassProperty)
            {
            }
            else if (original is ClassPropertyAssignment)
            {
            }
            else if (original is If)
            {
                // Condition and both branches are renamed through their fields, so each may be
                // replaced by a new node.
                If i = original as If;
                getRealNameExpression(ref i.Condition, currentActiveObject);
                getRealNameExpression(ref i.ThenPart, currentActiveObject);
                getRealNameExpression(ref i.ElsePart, currentActiveObject);
            }
            else if (original is IntConstant)
            {
            }
            else if (original is LetDefinition)
            {
            }
            else if (original is NewObjectCreation)
            {
            }
            else if (original is NullConstant)
            {
            }
            else if (original is PrimitiveApplication)
            {
                // Both operands are renamed; this also covers the "!" negations built in
                // Translate, since they wrap conditions already renamed.
                PrimitiveApplication p = original as PrimitiveApplication;
                getRealNameExpression(ref p.Argument1, currentActiveObject);
                getRealNameExpression(ref p.Argument2, currentActiveObject);
            }
            else if (original is PropertyAssignment)
            {
                // Both the property target and the assigned value are renamed.
                PropertyAssignment pa = original as PropertyAssignment;
                getRealNameExpression(ref pa.PropertyExpression, currentActiveObject);
                getRealNameExpression(ref pa.RightHandExpression, currentActiveObject);
            }
            else if (original is Record)
            {
                // Each record element is renamed in place through its array slot.
                Record r = original as Record;
                for (int i = 0; i < r.Associations.Length; i++)
                {
                    getRealNameExpression(ref r.Associations[i], currentActiveObject);
                }
            }
            else if (original is RecordValue)
            {
            }
            else if (original is OBLAVIK.Common.Classes.Expressions.ExpressionClass.Sequence)
            {
                // Both parts of a sequence are renamed in order.
                OBLAVIK.Common.Classes.Expressions.ExpressionClass.Sequence s = original as OBLAVIK.Common.Classes.Expressions.ExpressionClass.Sequence;
                getRealNameExpression(ref s.FirstPart, currentActiveObject);
                getRealNameExpression(ref s.SecondPart, currentActiveObject);
            }
            else if (original is StaticMethodCall)
            {
                // Every static method call is swapped for a HardwareAPICall with the same method
                // name and arguments; the arguments are passed on without renaming.
                StaticMethodCall smc = original as StaticMethodCall;
                HardwareAPICall hwc = new HardwareAPICall(smc.MethodName, smc.Arguments);
                original = hwc;
            }
            else if (original is Variable)
            {
                // A variable naming a parameter of the current definition is replaced with a new
                // Variable whose name is the mapped member with "me->" in front; the old node is
                // not edited.
                Variable v = original as Variable;
                for (int i = 0; i < currentActiveObject.currentDefinitionRef.Def.Parameters.Length; i++)
                {
                    string parameterName = currentActiveObject.currentDefinitionRef.Def.Parameters[i];

                    // Compared by ExpressionID, so only a bare parameter name matches and a name
                    // already renamed is left alone.
                    if (v.ExpressionID == parameterName)
                    {
                        string parameterKeyName = currentActiveObject.currentDefinitionRef.Name + Convert.ToString(i + 1);
                        string newParameterName = "";

                        try
                        {
                            newParameterName = currentActiveObject.processParameterMap[parameterKeyName];
                            // Assigning through ref puts the new node into whatever field or slot
                            // the caller passed, such as a condition array element or an argument
                            // slot.
                            original = new Variable("me->" + newParameterName);
                        }
                        catch (KeyNotFoundException)
                        {
                            continue;
                        }

                        break;
                    }

                }
            }
            else if (original is VariablePrime)
            {
                // Primed variables are renamed the same way and replaced with a new VariablePrime,
                // so the prime is kept.
                VariablePrime v = original as VariablePrime;
                for (int i = 0; i < currentActiveObject.currentDefinitionRef.Def.Parameters.Length; i++)
                {
                    string parameterName = currentActiveObject.currentDefinitionRef.Def.Parameters[i];

                    if (v.ExpressionID == parameterName)
                    {
                        string parameterKeyName = currentActiveObject.currentDefinitionRef.Name + Convert.ToString(i + 1);
                        string newParameterName = "";

                        try
                        {
                            newParameterName = currentActiveObject.processParameterMap[parameterKeyName];
                            original = new VariablePrime("me->" + newParameterName);
                        }
                        catch (KeyNotFoundException)
                        {
                            continue;
                        }

                        break;
                    }

                }
            }
            else if (original is While)
            {
                // Both the loop test and its body are renamed.
                While w = original as While;
                getRealNameExpression(ref w.Test, currentActiveObject);
                getRealNameExpression(ref w.Body, currentActiveObject);
            }
            else if (original is WildConstant)
            {
            }
        }
    }
}
