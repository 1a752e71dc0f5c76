/*
 * Models one choreography step: the role Caller sends Message over channel Name to the role
 * Callee, optionally with a data expression, and then continues as Process. Model checking runs it
 * in two phases. MoveOneStep first fires the send event Name!Message and yields a copy flagged
 * IsInvoked. That copy's next move fires the receive event Name?Message and hands control to the
 * continuation. When a variable is attached, its value is looked up in the state's
 * MessageDataMapping and bound into the continuation, and the WS Module members walk the same
 * chain to collect roles, check role order and project onto a single role.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBLAVIK.ModelChecking.ModelChecking;
using OBLAVIK.ModelChecking.SemanticModel;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.DataStructure;

namespace OBLAVIK.ModelChecking.CSP
{
    public sealed class ChannelCommunication : ProcessBase
    {
        string Name;
        string Caller;
        string Callee;
        string Message;
        Expression Variable;
        ProcessBase Process;

        /// <summary>
        /// False while the send is pending and true once it has fired; MoveOneStep and GetEnabled
        /// pick between the ! and ? events by this flag.
        /// </summary>
        public bool IsInvoked;
        /// <summary>
        /// Receive-phase id, registered up front and copied onto the successor that MoveOneStep
        /// builds, so the invoked phase gets its own state id.
        /// </summary>
        string InvokedProcessID;
        
        public ChannelCommunication(string name, string caller, string callee, string msg, Expression @var, ProcessBase process)
        {
            this.Name = name;
            this.Caller = caller;
            this.Callee = callee;
            this.Message = msg;
            this.Variable = @var;
            this.Process = process;
            // Both ids are built from the same fields plus the continuation's id, so
            // communications with equal fields and the same continuation produce the same id text.
            ProcessID = Specification.DataManager.InitializeProcessID(Name + "!(" + Caller + "," + (Variable == null ? "" : "." + Variable) + ")>" + Process.ProcessID);
            InvokedProcessID = Specification.DataManager.InitializeProcessID(Name + "?(" + Callee + "," + (Variable == null ? "" : "." + Variable) + "})>" + Process.ProcessID);
           
        }

        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            List<VM> NewSteps = new List<VM>(1);

            // Receive phase: the data was already resolved during the send, so the successor is
            // just the continuation, with the environment, channels and mappings of eStep passed
            // through.
            if (IsInvoked)
            {
                String eEvent = Name + "?" + Message;
                // A non-null evt restricts the move to that one event; any other event gives an
                // empty list.
                if (evt != null && evt != eEvent)
                    return NewSteps;
                VM newState = new VM(Process, eEvent, eStep.GlobalEnv, eStep.Channels, eStep.ServiceChannels, eStep.MessageDataMapping, eStep.ChannelDataMapping);
                NewSteps.Add(newState);
            }
            else
            {
                String eEvent =Name+"!"+Message ;
                if (evt != null && evt != eEvent)
                    return NewSteps;
                // val stays null when no variable is attached, so the invoked copy carries no
                // variable either.
                Expression val = null;
                ProcessBase ThisStep = Process;
                if (Variable != null)
                {
                    // A variable can only be resolved from the mapping entry keyed by Message; a
                    // missing mapping or entry ends the run with a RuntimeException.
                    if (eStep.MessageDataMapping != null && eStep.MessageDataMapping.ContainsKey(Message))
                    {
                        val = eStep.MessageDataMapping[Message];

                        // An expression other than a plain variable is not bound here. The step only
                        // goes ahead when its text equals the mapped value's text, so a mismatch gives no successor.
                        if(Variable.ExpressionType != ExpressionType.Variable)
                        {
                            if (Variable + "" != val + "")
                                return NewSteps;
                        }
                        else
                        {
                            // A plain variable is bound by instantiating the continuation with
                            // the key "Callee.Variable". For example, callee "B" and variable "x"
                            // give the key "B.x".
                            Dictionary<string, Expression> mapping = new Dictionary<string, Expression>(1);
                            mapping.Add(Callee + "." + Variable, val);
                            ThisStep = Process.Instantiate(new List<string>(), mapping);
                        }

                       
                    }
                    else
                    {
                        throw new RuntimeException("The Channel Communication breaks up with the Orchestration:"+ToString());
                    }
                }

                // The invoked copy holds the looked-up value in place of the variable, plus the
                // possibly instantiated continuation, and takes its id from this object's
                // InvokedProcessID rather than the one its own constructor computes.
                ChannelCommunication outProcess = new ChannelCommunication(Name, Caller, Callee, Message, val, ThisStep);
                outProcess.IsInvoked = true;
                outProcess.ProcessID = InvokedProcessID;

                VM newState = new VM(outProcess, eEvent, eStep.GlobalEnv, eStep.Channels, eStep.ServiceChannels, eStep.MessageDataMapping, eStep.ChannelDataMapping);
                NewSteps.Add(newState);
            }

            return NewSteps;
        }

        public override string ToString()
        {
            return "(" + Name + "(" + Caller + "," + Callee + "," + Message + (Variable == null ? "" : "." + Variable) + ")->" + Process.ToString() + ")";
        }

       

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            List<string> output = Process.GetGlobalVariables(visitedDef);
            return output;
        }

        public override List<string> GetEnabled(VM eStep)
        {
            List<string> enabledList = new List<string>(1);
            if (this.IsInvoked)
                enabledList.Add(this.Name + "?" + this.Message);
            else
                enabledList.Add(this.Name + "!" + this.Message);
            return enabledList;
        }

        public override List<string> GetCurrentEvents(VM eStep)
        {
            return GetEnabled(eStep);
        }

        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            // With needClone false, the variable and continuation are rewritten in place and this
            // object is returned; otherwise a new object is built, which starts with IsInvoked
            // false.
            if (needClone == false)
            {
                if(Variable != null)
                    this.Variable = this.Variable.ClearConstant(avoidsVars, constMapping, needClone);
                this.Process = this.Process.ClearConstant(avoidsVars, constMapping, needClone);
                return this;
            }
            else
            {
                ChannelCommunication cloned = new ChannelCommunication(Name, Caller, Callee, Message, Variable == null ? null : Variable.ClearConstant(avoidsVars, constMapping, needClone), Process.ClearConstant(avoidsVars, constMapping, needClone));
                return cloned;
            }
        }

        /// <summary>
        /// The copy keeps IsInvoked, so an instantiated communication stays in the same phase.
        /// </summary>
        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping)
        {
            ProcessBase cloned = Process.Instantiate(avoidsVars, constMapping);
            Expression newVariable = null;
            if (Variable != null)
                newVariable = Variable.ClearConstant(avoidsVars, constMapping, true);

            ChannelCommunication ChanComm = new ChannelCommunication(Name, Caller, Callee, Message, newVariable, cloned);
            ChanComm.IsInvoked = IsInvoked;
            return ChanComm;
        }

        public override ProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels)
        {
            ProcessBase cloned = Process.InstantiateChannels(visitedDef, channels);

            string tempName = Name;
            // channels maps old channel names to new ones; a name with no entry is kept as it is.
            if (channels.ContainsKey(Name))
                tempName = channels[Name];

            ChannelCommunication ChanComm = new ChannelCommunication(tempName, Caller, Callee, Message, Variable, cloned);
            ChanComm.IsInvoked = IsInvoked;
            return ChanComm;
        }

        #region WS Module

        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            // The exchange begins with the caller, so it is the single initial role.
            List<string> rolename = new List<string>(1);
            rolename.Add(Caller);
            return rolename;
        }

        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
            // Caller and callee are added only if absent, so each name appears once before the
            // continuation adds its own roles.
            if (!roles.Contains(Caller))
                roles.Add(Caller);
            if(!roles.Contains(Callee))
                roles.Add(Callee);

 	        Process.GetAllRoles(visitedDef, roles);
        }

        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            // A null initRole accepts any caller; the continuation must then start from the
            // callee, since control has passed to that role.
            if(initRole != null && initRole != Caller)
                return false;
            
            return Process.IsStronglyConnected(visitedDef, Callee, endRole);
        }

        public override ProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            // The continuation is synthesized with the callee as its initial role; when this
            // exchange's caller is not initRole, the rewrapped result is passed to
            // Choreography.ConnectRoles together with initRole, Caller and channels.
            ProcessBase output = Process.ForwardSynthesize(definitionDatabase, visitedDef, channels, Callee, endRole);
            output = new ChannelCommunication(Name, Caller, Callee, Message, Variable, output);
            if (Caller != initRole)
                output = Choreography.ConnectRoles(initRole, Caller, channels, output);

            return output;
        }

        public override ProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, IntConstant variableCount, Dictionary<string, Definition> synthesisDefinitions)
        {
            ProcessBase newProcess = Process.GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);

            // Projection onto role: an exchange the role takes no part in drops out, leaving only
            // the projected continuation; if the role is both caller and callee, the output branch
            // is taken.
            if (Caller != role && Callee != role)
            {
                return newProcess;
            }
            else if (Caller == role)
            {
                return new ChannelOutput(Name, Message, Variable, newProcess, Caller);                
            }
            else
            {
                // Each received variable adds one to the shared variableCount; a message with no
                // variable leaves the count unchanged.
                if (Variable != null)
                {
                    variableCount.Value++;
                    return new ChannelInput(Name, Message, Variable.ToString(), newProcess, Callee);
                }
                else
                {
                    return new ChannelInput(Name, Message, null, newProcess, Callee);
                }
            }
        }

        public override bool SetCutNumber(List<string> visitedDef)
        {
            // Both of these checks depend only on the continuation.
            return Process.SetCutNumber(visitedDef);
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            return Process.MustBeAbstracted(visitedDef);
        }
        #endregion
    }
}
