/*
 * Models the process that can only terminate successfully. Its one possible step is the
 * termination event, after which it becomes Stop, keeping the environment, channels and data
 * mappings from eStep. It holds no state, so transformations return the same instance, and in role
 * analysis it closes a path, joining the incoming role to the final role when both are known and
 * differ.
 */
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.CSP
{
    /// <summary>
    /// Skip process
    /// </summary>
    public sealed class Skip : ProcessBase
    {
        public Skip()
        {
            // Every Skip shares the fixed ID "~".
            ProcessID = "~";
        }

        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            // A null event or the termination event gives exactly one successor; any other event
            // gives none.
            if (evt == null || evt == TERMINATION)
            {
                //Termination process will never deadlock!!!

                List<VM> newResult = new List<VM>(1);
                
                Stop notTerminatedContinue = new Stop();
                // After terminating the process is Stop, while environment, channels and mappings
                // are passed on from eStep.
                VM newVM = new VM(notTerminatedContinue, TERMINATION, eStep.GlobalEnv, eStep.Channels, eStep.ServiceChannels, eStep.MessageDataMapping, eStep.ChannelDataMapping);              
                newResult.Add(newVM);

                return newResult;
            }

            return new List<VM>(0);
        }


        public override string ToString()
        {
            return "Skip";
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            return new List<string>(0);
        }


        public override List<string> GetEnabled(VM eStep)
        {
            List<string> newResult = new List<string>(1);
            // Termination is the only event offered, in every state.
            newResult.Add(TERMINATION);


            return newResult;
        }

        public override List<string> GetCurrentEvents(VM eStep)
        {
            List<string> newResult = new List<string>(1);
            newResult.Add(TERMINATION);
            return newResult;
        }

        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            return this;
        }


        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping)
        {
            return this;
        }

        public override ProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels)
        {
            return this;
        }

        public override ProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            // Only when both roles are known and differ is Skip wrapped by ConnectRoles from
            // initRole to endRole.
            if ( initRole != null && endRole != initRole && endRole != null)
            {
                return Choreography.ConnectRoles(initRole, endRole, channels, this);
            }
            else
            {
                return this;
            }
        }
        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            // A path that ends here is connected unless both roles are known and differ.
            if (initRole != null && endRole != null && initRole != endRole)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public override bool SetCutNumber(List<string> visitedDef)
        {
            // As a leaf with no body, Skip returns false for this query.
            return false;
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            return false;
        }
    }
}
