/*
 * Represents successful termination. It offers only the terminate event, steps to Stop on it, and
 * is returned unchanged by constant clearing and channel instantiation. In synthesis it links
 * roles when the current and end roles differ, and it counts as strongly connected only when they
 * don't.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Ultility;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.WS.LTS
{
    public sealed class Skip : WSProcessBase
    {
        public Skip()
        {
            // The fixed ID "~" gives every Skip instance the same process ID.
            this.ProcessID = "~";            
        }


        /// <summary>
        /// A null event is handled the same as "terminate", yielding one step to Stop with the
        /// valuation unchanged. Any other event yields no step.
        /// </summary>
        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            //The environment, if terminate is required, the process is deadlock
            if (evt == null || evt == "terminate")
            {
                List<Configuration> eSteps = new List<Configuration>(1);
                eSteps.Add(new Configuration(new Stop(), "terminate", null, eStep.GlobalEnv));
                return eSteps;
            }
            return new List<Configuration>(0);
        }


        public override string ToString()
        {
            return "Skip";
        }

        public override List<string> GetEnabled(Configuration eStep)
        {
            List<string> toReturn = new List<string>(1);
            toReturn.Add("terminate");
            return toReturn;
        }

        public override ProcessBase ClearConstant(Dictionary<string, OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression> constMapping)
        {
            return this;
        }

        public override WSProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels, string portNumber)
        {
            return this;
        }


        /// <summary>
        /// When both roles are known and differ, Skip is wrapped by ConnectRoles so control reaches
        /// endRole. Otherwise it is returned as is.
        /// </summary>
        public override WSProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            if (initRole != null && endRole != initRole && endRole != null)
            {
                return Choreography.ConnectRoles(initRole, endRole, channels, this);
            }

            return this;
        }



        /// <summary>
        /// Only two known, different roles make this false. A null on either side counts as
        /// connected.
        /// </summary>
        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            if (initRole != null && endRole != null && initRole != endRole)
            {
                return false;
            }

            return true;
        }
    }
}
