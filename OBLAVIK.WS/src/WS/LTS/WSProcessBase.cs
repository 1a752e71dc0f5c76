using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.WS.LTS
{
    /// <summary>
    /// Base of the web-service processes: a process of the framework that also knows the roles it
    /// involves, so that a choreography can be checked for connectedness and projected onto its
    /// roles (orchestration synthesis). A process that involves no role keeps the defaults.
    /// </summary>
    public abstract class WSProcessBase : ProcessBase
    {
        /// <summary>
        /// Gives each service channel the port number of its invocation; processes without
        /// channels are returned as they are.
        /// </summary>
        public virtual WSProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels, string portNumber)
        {
            return this;
        }

        /// <summary>
        /// The roles that can act first in this process.
        /// </summary>
        public virtual List<string> GetInitialRole(List<string> visitedDef)
        {
            return new List<string>(0);
        }

        /// <summary>
        /// Adds to roles every role taking part in this process.
        /// </summary>
        public virtual void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
        }

        /// <summary>
        /// Whether each step of this process is started by the role that ended the step before it
        /// (endRole), so that every role knows when its turn comes.
        /// </summary>
        public virtual bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            return true;
        }

        /// <summary>
        /// A connected version of this process: messages between the roles are added where one
        /// step does not follow from the one before it.
        /// </summary>
        public virtual WSProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            return this;
        }

        /// <summary>
        /// The part of this process that the given role plays (its orchestration process).
        /// </summary>
        public virtual WSProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, IntConstant variableCount, Dictionary<string, Definition> synthesisDefinitions)
        {
            return this;
        }
    }
}
