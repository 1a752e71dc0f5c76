/*
 * Translates a parsed component application into a process specification held in Spec.
 * SpecConfguration builds channels and relay processes for each wire, then turns each component's
 * variables, command and event handlers and tasks into named definitions, and finally interleaves
 * every registered system process into one System definition. Statement lists are translated back
 * to front, each statement wrapping the process that follows it, so a handler's last step refers
 * back to its own definition and the handler repeats. The counters eventNum, whileNum and forNum
 * are shared by all calls and reset for each handler or task, so generated names restart at 0
 * within each one.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.RTS.LTS;
using OBLAVIK.NC.ModelChecking;
using OBLAVIK.NC.LTS.Parser;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
using OBLAVIK.NC.LTS.Lib;
using Sequence = OBLAVIK.RTS.LTS.Sequence;

namespace OBLAVIK.NC.LTS.Translator
{
    public sealed class Translator
    {
        /// <summary>
        /// Replaced by the constructor argument, so the instance created by this initializer is not
        /// kept.
        /// </summary>
        public ApplicationInfo Application = new ApplicationInfo();
        public Specification Spec;

        /// <summary>
        /// Number the events, while loops and for loops generated inside one handler or task.
        /// ToRTSPocessBase increments them and the Spec*Of* methods reset them, and every generated
        /// name joins the number to the handler's prefix.
        /// </summary>
        private int eventNum, whileNum, forNum;

        public Translator(ApplicationInfo application, Specification spec)
        {
            this.Application = application;
            this.Spec = spec;
        }

        /// <summary>
        /// GenerateSystemProcess must come last because it reads the names the first two calls put
        /// into SystemProcesses; a second run fails at Dictionary.Add once a generated name such as
        /// System repeats.
        /// </summary>
        public void SpecConfguration()
        {
            SpecWirings();
            SpecComponents();
            GenerateSystemProcess();
        }

        /// <summary>
        /// Per wire, an interface with commands gets two channels made with ChannelQueue(1) and a
        /// relay from the user's channel to the provider's; an interface with events gets two
        /// ChannelQueue(0) channels and a relay from the provider's channel to the user's.
        /// </summary>
        public void SpecWirings()
        {
            ConfigurationDef configDef = Application.Config;
            int wireCount = configDef.GetWireCount();
            for (int i = 0; i < wireCount; i++)
            {
                WiringModel wire = configDef.WireList[i];
                InterfaceDef intfDef = Application.GetInterfaceDef(wire.InterfaceDefName);

                //Create Events and Channels
                string userCom = wire.User + "_" + wire.UserIntf + "_C";
                // Channel names are built from component and interface names. Two wires that share
                // a user and interface, or a provider and interface, share that channel.
                string userEvent = wire.User + "_" + wire.UserIntf + "_E";
                string providerCom = wire.Provider + "_" + wire.ProviderIntf + "_C";
                string providerEvent = wire.Provider + "_" + wire.ProviderIntf + "_E";

                string crossEvent = wire.User + "_" + wire.Provider + "_" + wire.UserIntf + "_E";

                if (intfDef.CommandNum > 0)
                {
                    string crossCom = wire.User + "_" + wire.Provider + "_" + wire.UserIntf + "_C";

                    // Indexer assignment replaces any channel already stored under the name, so
                    // wires sharing an end reuse one entry instead of failing.
                    Spec.ChannelDatabase[userCom] = new ChannelQueue(1);
                    Spec.ChannelDatabase[providerCom] = new ChannelQueue(1);

                    //Write the protocol process
                    DefinitionRef systemRef = new DefinitionRef(crossCom, new Expression[0]);
                    int cmdArgNum = intfDef.CommandArgNum;//Note, the channel has one more variables than the argument number.
                    // e.g. CommandArgNum 2 gives x0, x1, x2; handlers put the command's constant
                    // in slot 0.
                    Expression[] variables = new Expression[cmdArgNum + 1];
                    for (int j = 0; j < cmdArgNum + 1; j++)
                    {
                        string var = "x" + j.ToString();
                        variables[j] = new Variable(var);
                    }
                    // Built inner step first: the output wraps the self reference, and the input
                    // then wraps the output.
                    ProcessBase process1 = new ChannelOutput(providerCom, variables, systemRef);

                    variables = new Expression[cmdArgNum + 1];
                    for (int k = 0; k < cmdArgNum + 1; k++)
                    {
                        string var = "x" + k.ToString();
                        variables[k] = new Variable(var);
                    }
                    ProcessBase process2 = new ChannelInput(userCom, variables, process1);
                    Definition definition = new Definition(crossCom, new string[0], process2);
                    // Set once the definition exists, closing the loop from the relay's end back
                    // to its start.
                    systemRef.Def = definition;
                    // Dictionary.Add throws if another wire yields the same relay name, e.g. two
                    // wires with the same user, provider and user interface.
                    Spec.DefinitionDatabase.Add(crossCom, definition);
                    // Listed so GenerateSystemProcess interleaves the relay with the handlers.
                    Spec.SystemProcesses.Add(crossCom);
                }

                if (intfDef.EventNum > 0)
                {
                    //create channels
                    Spec.ChannelDatabase[userEvent] = new ChannelQueue(0);
                    Spec.ChannelDatabase[providerEvent] = new ChannelQueue(0);

                    //Write the protocol process
                    DefinitionRef systemRef = new DefinitionRef(crossEvent, new Expression[0]);
                    int cmdArgNum = intfDef.EventArgNum;//Note, the channel has one more variables than the argument number.
                    Expression[] variables = new Expression[cmdArgNum + 1];
                    for (int j = 0; j < cmdArgNum + 1; j++)
                    {
                        // A char plus a string concatenates, giving the same x0, x1 names as the
                        // command relay.
                        string var = 'x' + j.ToString();
                        variables[j] = new Variable(var);
                    }

                    ProcessBase process1 = new ChannelOutput(userEvent, variables, systemRef);
                    for (int j = 0; j < cmdArgNum + 1; j++)
                    {
                        string var = 'x' + j.ToString();
                        variables[j] = new Variable(var);
                    }


                    ProcessBase process2 = new ChannelInput(providerEvent, variables, process1);
                    Definition definition = new Definition(crossEvent, new string[0], process2);
                    systemRef.Def = definition;
                    Spec.DefinitionDatabase.Add(crossEvent, definition);
                    Spec.SystemProcesses.Add(crossEvent);
                }
            }
        }

        /// <summary>
        /// Each component in CompList is translated in the dictionary's enumeration order.
        /// </summary>
        public void SpecComponents()
        {
            ConfigurationDef configDef = Application.Config;
            Dictionary<string, ComponentModel> compList = configDef.CompList;
            foreach (KeyValuePair<String, ComponentModel> keypair in compList)
            {
                SpecComponent(keypair.Value);
            }
        }

        /// <summary>
        /// Each name in SystemProcesses gets a fresh reference to its definition, and all of them
        /// run interleaved as System. Loop definitions sit only in DefinitionDatabase and are
        /// reached through references inside these processes.
        /// </summary>
        public void GenerateSystemProcess()
        {
            int processCount = Spec.DefinitionDatabase.Count;
            // The capacity is only a size hint; the list ends up with one entry per system process
            // name.
            List<ProcessBase> processList = new List<ProcessBase>(processCount);
            Dictionary<string, Definition> dic = Spec.DefinitionDatabase;
            List<string> sysList = Spec.SystemProcesses;
            foreach (string refName in sysList)
            {
                DefinitionRef defRef = new DefinitionRef(refName, new Expression[0]);
                // The indexer throws KeyNotFoundException if a listed name has no definition.
                defRef.Def = dic[refName];
                processList.Add(defRef);
            }
            IndexInterleave inter = new IndexInterleave(processList);
            Definition systemDef = new Definition("System", new string[0], inter);
            // Add throws if a System definition is already present.
            Spec.DefinitionDatabase.Add("System", systemDef);
        }

        /// <summary>
        /// Components whose definition is in Library are handed over whole, and the returned
        /// specification replaces Spec; others are translated from their ComponentDef.
        /// </summary>
        public void SpecComponent(ComponentModel componentModel)
        {
            if (Library.ContainsComponentDef(componentModel.DefName))
            {
                Spec = Library.SpecComponent(componentModel, this.Spec);
                return;
            }

            // ReName, not DefName, prefixes every generated name, so two instances of one
            // definition get separate variables, channels and processes.
            string componentName = componentModel.ReName;
            ComponentDef compDef = Application.GetComponentDef(componentModel.DefName);
            SpecLocalVariableOfComponent(componentName, compDef);
            SpecProvidedImplofComponent(componentName, compDef);
            SpecUsedImplofComponent(componentName, compDef);
            SpecTaskOfComponent(componentName, compDef);

        }

        /// <summary>
        /// Each component variable enters the initial valuation as component_variable, e.g.
        /// component C and variable v give C_v; a variable with no value starts as IntConstant 0.
        /// </summary>
        public void SpecLocalVariableOfComponent(string componentName, ComponentDef compDef)
        {
            Dictionary<string, NCVariable> varDic = compDef.LocalVarList;
            foreach (KeyValuePair<string, NCVariable> keypair in varDic)
            {
                NCVariable ncVar = keypair.Value;
                string varName = componentName + "_" + ncVar.Name;
                OBLAVIK.NC.LTS.Parser.NCExpressions.ExpressionValue ev = ncVar.Value;
                OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue rtsRv;
                if (ev == null)
                {
                    rtsRv = new IntConstant(0);
                }
                else
                {
                    rtsRv = ev.ToRTSExpressionValue();
                }

                // The variable table is created on first use, so an empty valuation can still be
                // extended.
                if (Spec.SpecValuation.Variables == null)
                {
                    Spec.SpecValuation.Variables = new StringDictionaryWithKey<OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue>();
                }
                Spec.SpecValuation.ExtendDestructive(varName, rtsRv);
            }
        }

        public void SpecProvidedImplofComponent(string componentName, ComponentDef componentDef)
        {
            Dictionary<string, InterfaceModel> provIntfDic = componentDef.ProvIntfList;
            foreach (KeyValuePair<string, InterfaceModel> keypair in provIntfDic)
            {
                SpecProvidedImplOfComponentOfInterface(componentName, componentDef, keypair.Value);
            }

        }

        /// <summary>
        /// Each command of the provided interface becomes a definition that waits on
        /// component_interface_C for its own label, binds the arguments, runs the body and then
        /// refers back to itself to wait again.
        /// </summary>
        public void SpecProvidedImplOfComponentOfInterface(string componentName, ComponentDef componentDef, InterfaceModel interfaceModel)
        {
            string intfName = interfaceModel.ReName;
            string intfDefName = interfaceModel.DefName;
            Dictionary<string, CommandImpl> cmdImplDic = componentDef.GetCommandListOfInterface(intfName);
            InterfaceDef intfDef = Application.GetInterfaceDef(intfDefName);
            int argsNum = intfDef.CommandArgNum;
            foreach (KeyValuePair<string, CommandImpl> keypair in cmdImplDic)
            {
                // Reset per command; generated names stay distinct because they also carry the
                // command's prefix.
                eventNum = 0;
                whileNum = 0;
                forNum = 0;

                CommandImpl cmdImpl = keypair.Value;
                //Global command variable
                Dictionary<string, NCVariable> cmdVarDic = cmdImpl.GetLocalVarList();
                foreach (KeyValuePair<string, NCVariable> varKeypair in cmdVarDic)
                {
                    NCVariable ncVar = varKeypair.Value;
                    // Command locals live in the global valuation as
                    // component_interface_command_variable, so they keep their values between
                    // calls.
                    string varName = componentName + "_" + cmdImpl.InterfaceName + "_" + cmdImpl.CommandName + "_" + ncVar.Name;
                    OBLAVIK.NC.LTS.Parser.NCExpressions.ExpressionValue ev = ncVar.Value;
                    OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue rtsRv;
                    if (ev == null)
                    {
                        rtsRv = new IntConstant(0);
                    }
                    else
                    {
                        rtsRv = ev.ToRTSExpressionValue();
                    }

                    if (Spec.SpecValuation.Variables == null)
                    {
                        Spec.SpecValuation.Variables = new StringDictionaryWithKey<OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue>();
                    }
                    Spec.SpecValuation.ExtendDestructive(varName, rtsRv);
                }

                //A command with local variables is also a definition where local variables are removed
                List<Statement> stmList = cmdImpl.Statements;
                string defName = componentName + "_" + intfName + "_" + cmdImpl.CommandName;
                // The self reference is the innermost continuation, so the handler returns to
                // waiting after its last statement.
                DefinitionRef defRef = new DefinitionRef(defName, new Expression[0]);
                ProcessBase process = defRef;
                // Back-to-front order makes each statement wrap what follows it: for statements
                // s0, s1 the result runs s0, then s1, then defRef.
                for (int i = stmList.Count - 1; i >= 0; i--)
                {
                    Statement st = stmList[i];
                    process = ToRTSPocessBase(componentName, intfName, cmdImpl.CommandName, componentDef, st, process);
                }

                // When this component is a wire's provider, this is the providerCom name,
                // Provider_ProviderIntf_C, that the relay writes to.
                string intfChannelName = componentName + "_" + intfName + "_C";
                int label = intfDef.GetCommandConstant(cmdImpl.CommandName);
                Expression[] callChannelArgs = new Expression[argsNum + 1];
                // Slot 0 holds the command's constant rather than a variable, in the position of
                // the relay's x0.
                callChannelArgs[0] = new IntConstant(label);
                // Slot i binds the command's i-th argument under the name its body reads
                // (component_interface_command_argument); unused slots bind x<i>.
                List<string> cmdArgNames = new List<string>(cmdImpl.Args.Keys);
                for (int i = 1; i < argsNum + 1; i++)
                {
                    // e.g. component C, interface I, command cmd, arguments a and b, argsNum 3:
                    // slots C_I_cmd_a, C_I_cmd_b, x3, in the order Args.Keys enumerates.
                    string argVar = i <= cmdArgNames.Count ? componentName + "_" + intfName + "_" + cmdImpl.CommandName + "_" + cmdArgNames[i - 1] : "x" + i.ToString();
                    callChannelArgs[i] = new Variable(argVar);
                }

                ProcessBase channelCallProcess = new ChannelInput(intfChannelName, callChannelArgs, process);

                Definition definition = new Definition(defName, new string[0], channelCallProcess);
                defRef.Def = definition;
                Spec.DefinitionDatabase.Add(defName, definition);
                // Listed as a system process so it runs interleaved with relays and other
                // handlers.
                Spec.SystemProcesses.Add(defName);
            }
        }

        public void SpecUsedImplofComponent(string componentName, ComponentDef componentDef)
        {
            Dictionary<string, InterfaceModel> useIntfDic = componentDef.UseIntfList;
            foreach (KeyValuePair<string, InterfaceModel> keypair in useIntfDic)
            {
                SpecUsedImplOfComponentOfInterface(componentName, componentDef, keypair.Value);
            }
        }

        /// <summary>
        /// There is no command in use implementation! We only process events.
        /// </summary>
        public void SpecUsedImplOfComponentOfInterface(string componentName, ComponentDef componentDef, InterfaceModel interfaceModel)
        {
            // Each event handler reads on component_interface_E, the channel the event relay
            // writes as the user's; otherwise it is built like a command handler.
            string intfName = interfaceModel.ReName;
            string intfDefName = interfaceModel.DefName;
            Dictionary<string, EventImpl> eveImplDic = componentDef.GetEventListOfInterface(intfName);
            InterfaceDef intfDef = Application.GetInterfaceDef(intfDefName);
            int argsNum = intfDef.EventArgNum;

            // With no event handlers nothing is generated, though the interface definition has
            // already been looked up.
            if (eveImplDic.Count < 1) return;
            foreach (KeyValuePair<string, EventImpl> keypair in eveImplDic)
            {
                eventNum = 0;
                whileNum = 0;
                forNum = 0;

                EventImpl eveImpl = keypair.Value;

                //Global event variable
                Dictionary<string, NCVariable> evetVarDic = eveImpl.GetLocalVarList();
                foreach (KeyValuePair<string, NCVariable> varKeypair in evetVarDic)
                {
                    NCVariable ncVar = varKeypair.Value;
                    // Event locals use component_interface_event_variable in the global valuation,
                    // so they persist between events.
                    string varName = componentName + "_" + eveImpl.InterfaceName + "_" + eveImpl.EventName + "_" + ncVar.Name;
                    OBLAVIK.NC.LTS.Parser.NCExpressions.ExpressionValue ev = ncVar.Value;
                    OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue rtsRv;
                    if (ev == null)
                    {
                        rtsRv = new IntConstant(0);
                    }
                    else
                    {
                        rtsRv = ev.ToRTSExpressionValue();
                    }

                    if (Spec.SpecValuation.Variables == null)
                    {
                        Spec.SpecValuation.Variables = new StringDictionaryWithKey<OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue>();
                    }
                    Spec.SpecValuation.ExtendDestructive(varName, rtsRv);
                }

                //A event with local variables is also a definition where local variables are removed
                List<Statement> stList = eveImpl.Statements;
                string defName = componentName + "_" + intfName + "_" + eveImpl.EventName;
                DefinitionRef defRef = new DefinitionRef(defName, new Expression[0]);
                ProcessBase process = defRef;
                for (int i = stList.Count - 1; i >= 0; i--)
                {
                    Statement st = stList[i];
                    process = ToRTSPocessBase(componentName, intfName, eveImpl.EventName, componentDef, st, process);
                }

                string intfChannelName = componentName + "_" + intfName + "_E";
                int label = intfDef.GetEventConstant(eveImpl.EventName);
                Expression[] callChannelArgs = new Expression[argsNum + 1];
                // Slot 0 holds the event's constant label.
                callChannelArgs[0] = new IntConstant(label);
                // Slot i binds the event's i-th argument under the name its body reads
                // (component_interface_event_argument); unused slots bind x<i>.
                List<string> eveArgNames = new List<string>(eveImpl.Args.Keys);
                for (int i = 1; i < argsNum + 1; i++)
                {
                    string argVar = i <= eveArgNames.Count ? componentName + "_" + intfName + "_" + eveImpl.EventName + "_" + eveArgNames[i - 1] : "x" + i.ToString();
                    callChannelArgs[i] = new Variable(argVar);
                }

                ProcessBase channelCallProcess = new ChannelInput(intfChannelName, callChannelArgs, process);

                Definition definition = new Definition(defName, new string[0], channelCallProcess);
                defRef.Def = definition;
                Spec.DefinitionDatabase.Add(defName, definition);
                // Listed as a system process so GenerateSystemProcess interleaves it.
                Spec.SystemProcesses.Add(defName);
            }
        }

        /// <summary>
        /// A component with tasks gets one channel, component_T, sized to its task count; each task
        /// becomes a definition that waits for its label on that channel, runs its body and refers
        /// back to itself.
        /// </summary>
        public void SpecTaskOfComponent(string componentName, ComponentDef componentDef)
        {
            Dictionary<string, TaskImpl> taskImplDic = componentDef.TaskList;
            int taskNum = taskImplDic.Count;
            if (taskNum < 1)
            {//If no task, ignore it
                return;
            }
            //Create a channel for post task
            string postTaskChannelName = componentName + "_T";
            // ChannelDatabase.Add, unlike the indexer used for wires, throws if component_T
            // already exists.
            Spec.ChannelDatabase.Add(postTaskChannelName, new ChannelQueue(taskNum));//FIFO
            foreach (KeyValuePair<string, TaskImpl> keypair in taskImplDic)
            {
                eventNum = 0;
                whileNum = 0;
                forNum = 0;

                //Create the process for task
                TaskImpl taskImpl = keypair.Value;
                string taskName = keypair.Key;
                // The indexer throws KeyNotFoundException if the task has no constant.
                int label = componentDef.TaskConstantDictionary[taskName];
                // Task definitions are named component_task, without an interface part.
                string defName = componentName + "_" + taskName;
                List<Statement> stList = taskImpl.Statements;
                int stCount = stList.Count;
                DefinitionRef defRef = new DefinitionRef(defName, new Expression[0]);
                ProcessBase process = defRef;
                for (int i = stCount - 1; i >= 0; i--)
                {
                    Statement st = stList[i];
                    // Passes task as the interface name, so events generated inside get names like
                    // C_task_name_event_0.
                    process = ToRTSPocessBase(componentName, "task", taskImpl.Name, componentDef, st, process);

                }
                Expression[] channelCallArgs = new Expression[1];
                channelCallArgs[0] = new IntConstant(label);
                // Reads only this task's label; a post statement writes that label to the same
                // channel.
                ProcessBase channelCallProcess = new ChannelInput(postTaskChannelName, channelCallArgs, process);
                Definition definition = new Definition(defName, new string[0], channelCallProcess);
                defRef.Def = definition;
                Spec.DefinitionDatabase.Add(defName, definition);
                Spec.SystemProcesses.Add(defName);
            }
        }

        /// <summary>
        /// Returns a process that runs one statement and then basicProcess, its continuation;
        /// statement types without a case return basicProcess unchanged. Nested statement lists are
        /// translated by recursion in the same back-to-front order, and the shared counters number
        /// the generated names.
        /// </summary>
        public ProcessBase ToRTSPocessBase(string compName, string intfName, string funcName, ComponentDef componentDef, Statement statement, ProcessBase basicProcess)
        {
            string defName = compName + "_" + intfName + "_" + funcName;
            string compIntfDef;
            InterfaceDef intfDef;
            string postTaskChannelName = compName + "_T";
            ProcessBase retProcess = basicProcess;
            switch (statement.TypeOf)
            {
                case DataEnum.StatementType.Assign:
                    AssignStatement assSt = (AssignStatement)statement;
                    OBLAVIK.NC.LTS.Parser.Assignment assign = assSt.Assign;
                    // e.g. defName C_I_cmd with eventNum 2 gives C_I_cmd_event_2; the counter then
                    // moves to 3, so the next assignment gets its own event.
                    string assignEventName = defName + "_event_" + eventNum.ToString();
                    Event assignEventObj = new Event(assignEventName);
                    assignEventObj.ExpressionList = new Expression[0];
                    eventNum = eventNum + 1;
                    // Both sides are mapped to specification names through the component name.
                    Expression rtsAssign = new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Assignment(assign.LeftHandSide.ToRTSName(compName), assign.RightHandSide.ToRTSExpression(compName));
                    ProcessBase newProcess1 = new DataOperationPrefix(assignEventObj, rtsAssign, retProcess, new string[0], this.Spec.ExtractProcessVariables(rtsAssign));
                    retProcess = newProcess1;
                    break;
                case DataEnum.StatementType.Call:
                    CallStatement callSt = (CallStatement)statement;
                    // A self call goes through one of the component's own provided interfaces; any
                    // other call goes through a used interface.
                    if (callSt.SelfCall)
                    {
                        compIntfDef = componentDef.GetProvdedInterfaceDef(callSt.InterfaceName);
                    }
                    else
                    {
                        compIntfDef = componentDef.GetUsedInterfaceDef(callSt.InterfaceName);
                    }
                    intfDef = Application.GetInterfaceDef(compIntfDef);
                    // Writes on component_interface_C, which the relay reads as the user's channel
                    // and forwards to the provider.
                    string callIntfChannel = compName + "_" + callSt.InterfaceName + "_C";
                    int argNum = intfDef.CommandArgNum;
                    // The width argNum + 1 matches the relay's x0..xn.
                    Expression[] rtsCall = callSt.GetRTSExpressionArray(intfDef.GetCommandConstant(callSt.CommandName), argNum + 1, compName);
                    ProcessBase newProcess2 = new ChannelOutput(callIntfChannel, rtsCall, retProcess);
                    retProcess = newProcess2;
                    break;
                case DataEnum.StatementType.Signal:
                    SignalStatement signalSt = (SignalStatement)statement;
                    // The inverse of a call: a self signal goes through a used interface, any
                    // other signal through a provided one.
                    if (signalSt.SelfSignal)
                    {
                        compIntfDef = componentDef.GetUsedInterfaceDef(signalSt.InterfaceName);
                    }
                    else
                    {
                        compIntfDef = componentDef.GetProvdedInterfaceDef(signalSt.InterfaceName);
                    }
                    intfDef = Application.GetInterfaceDef(compIntfDef);
                    // Writes on component_interface_E, which the event relay reads as the
                    // provider's channel.
                    string signalIntfChannel = compName + "_" + signalSt.InterfaceName + "_E";
                    int argsNum = intfDef.EventArgNum;
                    Expression[] rtsSignal = signalSt.GetRTSExpressionArray(intfDef.GetEventConstant(signalSt.EventName), argsNum + 1, compName);
                    ProcessBase newProcess3 = new ChannelOutput(signalIntfChannel, rtsSignal, retProcess);
                    retProcess = newProcess3;
                    break;
                case DataEnum.StatementType.Post:
                    PostStatement taskSt = (PostStatement)statement;
                    Expression[] rtsTask = new Expression[1];
                    // Writes the task's label to the component's _T channel, where that task's
                    // definition waits; the indexer throws if the task name is unknown.
                    int label = componentDef.TaskConstantDictionary[taskSt.TaskName];
                    rtsTask[0] = new IntConstant(label);
                    ProcessBase newProcess4 = new ChannelOutput(postTaskChannelName, rtsTask, retProcess);
                    retProcess = newProcess4;
                    break;


                #region If Statement
                case DataEnum.StatementType.If:
                    IfStatement ifSt = (IfStatement)statement;
                    // Both branches end in Skip, not the continuation; the choice is then
                    // sequenced before retProcess, so either branch resumes at the statement after
                    // the if, and an absent else does nothing.
                    ProcessBase ifProcess = new Skip();
                    ProcessBase elseProcess = new Skip();
                    List<Statement> ifStList = ifSt.IfStatements;
                    int ifStCount = ifStList.Count;
                    for (int i = ifStCount - 1; i >= 0; i--)
                    {
                        Statement st = ifStList[i];
                        ifProcess = ToRTSPocessBase(compName, intfName, funcName, componentDef, st, ifProcess);
                    }
                    if (ifSt.ElseStatements != null)
                    {
                        List<Statement> elseStList = ifSt.GetElseStatementList();
                        ifStCount = elseStList.Count;
                        for (int i = ifStCount - 1; i >= 0; i--)
                        {
                            Statement st = elseStList[i];
                            elseProcess = ToRTSPocessBase(compName, intfName, funcName, componentDef, st, elseProcess);
                        }
                    }
                    ProcessBase condChoice = new ConditionalChoice(ifProcess, elseProcess, ifSt.GetRTSConditionExpression(compName), new Dictionary<string, string>(0));
                    retProcess = new Sequence(condChoice, retProcess);
                    break;
                #endregion

                #region While Statement
                case DataEnum.StatementType.While:
                    WhileStatement whileSt = (WhileStatement)statement;
                    ProcessBase loopBody;
                    List<Statement> whileStList = whileSt.WhileStatements;
                    int whileStsCount = whileStList.Count;
                    // The number is taken before the body is translated, so a nested while gets
                    // the next number and its own name, e.g. C_I_cmd_while_0 then C_I_cmd_while_1.
                    string whileDefName = defName + "_while_" + whileNum.ToString();
                    whileNum = whileNum + 1;
                    DefinitionRef whileLoopRef = new DefinitionRef(whileDefName, new Expression[0]);
                    // The body ends by referring to the loop's own definition, so the condition is
                    // checked again after each pass.
                    loopBody = whileLoopRef;
                    for (int i = whileStsCount - 1; i >= 0; i--)
                    {
                        Statement st = whileStList[i];
                        loopBody = ToRTSPocessBase(compName, intfName, funcName, componentDef, st, loopBody);
                    }
                    // A false condition gives Skip, which ends the loop and lets the Sequence
                    // continue with retProcess.
                    ProcessBase whileCondChoice = new ConditionalChoice(loopBody, new Skip(), whileSt.GetRTSConditionExpression(compName), new Dictionary<string, string>(0));
                    Definition whileDef = new Definition(whileDefName, new string[0], whileCondChoice);
                    whileLoopRef.Def = whileDef;
                    // Loop definitions are not added to SystemProcesses; they run only through the
                    // reference in the sequence.
                    Spec.DefinitionDatabase.Add(whileDefName, whileDef);
                    retProcess = new Sequence(whileLoopRef, retProcess);
                    break;
                #endregion

                #region For Statement
                case DataEnum.StatementType.For:
                    ForStatement forSt = (ForStatement)statement;
                    // The number is taken before the body is translated, so nested for loops get
                    // their own names.
                    int forId = forNum;
                    forNum = forNum + 1;
                    // e.g. defName C_I_cmd and forId 0 give the loop C_I_cmd_for_B_0 and the entry
                    // C_I_cmd_for_0.
                    string forLoopName = defName + "_for_B_" + forId.ToString();
                    DefinitionRef forLoopRef = new DefinitionRef(forLoopName, new Expression[0]);
                    // The per-iteration update statements run after each pass of the body, before
                    // the condition is checked again.
                    ProcessBase forBody = forLoopRef;
                    List<Statement> forPostStList = forSt.PostStatements;
                    int forPostStsCount = forPostStList.Count;
                    for (int i = forPostStsCount - 1; i >= 0; i--)
                    {
                        Statement st = forPostStList[i];
                        forBody = ToRTSPocessBase(compName, intfName, funcName, componentDef, st, forBody);
                    }
                    // Wrapped after the update statements, so one pass runs the body, then the
                    // update, then the loop reference.
                    List<Statement> forStList = forSt.ForStatements;
                    int forStsCount = forStList.Count;
                    for (int i = forStsCount - 1; i >= 0; i--)
                    {
                        Statement st = forStList[i];
                        forBody = ToRTSPocessBase(compName, intfName, funcName, componentDef, st, forBody);
                    }

                    // A false condition leaves the loop through Skip.
                    ProcessBase forCondChoice = new ConditionalChoice(forBody, new Skip(), forSt.GetRTSConditionExpression(compName), new Dictionary<string, string>(0));
                    Definition forLoopDef = new Definition(forLoopName, new string[0], forCondChoice);

                    forLoopRef.Def = forLoopDef;
                    Spec.DefinitionDatabase.Add(forLoopName, forLoopDef);
                    // The initializing statements run once, in the entry definition, before the
                    // first jump into the loop.
                    ProcessBase forCheckPost = forLoopRef;
                    List<Statement> forPreStList = forSt.PreStatements;
                    int forPreStsCount = forPreStList.Count;
                    for (int i = forPreStsCount - 1; i >= 0; i--)
                    {
                        Statement st = forPreStList[i];
                        forCheckPost = ToRTSPocessBase(compName, intfName, funcName, componentDef, st, forCheckPost);
                    }

                    string forDefName = defName + "_for_" + forId.ToString();
                    Definition forDef = new Definition(forDefName, new string[0], forCheckPost);
                    Spec.DefinitionDatabase.Add(forDefName, forDef);

                    DefinitionRef forCall = new DefinitionRef(forDefName, new Expression[0]);
                    forCall.Def = forDef;

                    // The whole for loop finishes before the continuation runs.
                    retProcess = new Sequence(forCall, retProcess);
                    break;
                #endregion
            }
            return retProcess;
        }
    }
}
