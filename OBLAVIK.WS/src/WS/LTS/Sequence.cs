using System.Linq;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.WS.LTS
{
    /// <summary>
    /// Represents sequential processes
    /// </summary>
    public class Sequence : WSProcessBase
    {
        private ProcessBase FirstProcess;
        protected ProcessBase SecondProcess;  //Some child class need to access this.

        /// <summary>
        /// Construct a sequence object.
        /// </summary>
        /// <param name="firstProcess">The agent that will be evolved first.</param>
        /// <param name="secondProcess">The agent that will be evolved after the first one is finished.</param>
        public Sequence(ProcessBase firstProcess, ProcessBase secondProcess)
        {
            FirstProcess = firstProcess;
            SecondProcess = secondProcess;

            // A sequence that starts with Skip takes the second process's ID, so "Skip;P" and "P"
            // count as the same state.
            if (firstProcess is Skip)
            {
                ProcessID = SecondProcess.ProcessID;
                return;
            }
            else
            {
                // The ";" prefix and the "$" separator keep the two IDs apart; for example, IDs
                // "a" and "b" give ";a$b".
                ProcessID = ";" + FirstProcess.ProcessID + "$" + SecondProcess.ProcessID;
            }

        }

        /// <summary>
        /// This method makes the sequence agent evolve one step.
        /// </summary>
        /// <param name="eStep"></param>
        /// <returns>The next states.</returns>
        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            // For a τ request, the first process is asked for all its moves (null) and only
            // "terminate" and τ results are kept; visible events are dropped.
            if (evt == "τ")
            {
                if (FirstProcess is Skip)
                {
                    return SecondProcess.MoveOneStep(eStep, evt);
                }

                List<Configuration> subStates = FirstProcess.MoveOneStep(eStep, null);
                List<Configuration> res = new List<Configuration>(subStates.Count);
                if (subStates.Count > 0)
                {
                    for (int i = 0; i < subStates.Count; i++)
                    {
                        Configuration temp = subStates[i];
                        // Termination of the first part becomes a τ step into SecondProcess, so
                        // the boundary between the parts is a silent move.
                        if (temp.Event == "terminate")
                        {
                            temp.Event = "τ";
                            temp.Process = SecondProcess;
                            res.Add(temp);
                        }
                        else if (temp.Event == "τ")
                        {
                            // The τ successor is wrapped again, so the remaining first process
                            // still runs before SecondProcess.
                            Sequence seq = new Sequence(temp.Process, SecondProcess);
                            temp.Process = seq;
                            //If the output is τ due to the indirect syncrhonisation, we propograde this event further
                            res.Add(temp);
                        }
                    }
                }
                return res;
            }
            else
            {
                if (FirstProcess is Skip)
                {
                    return SecondProcess.MoveOneStep(eStep, evt);
                }

                List<Configuration> subStates = FirstProcess.MoveOneStep(eStep, evt);

                if (subStates.Count > 0)
                {
                    for (int i = 0; i < subStates.Count; i++)
                    {
                        Configuration temp = subStates[i];
                        // The returned configurations are changed in place; the list from
                        // FirstProcess is reused as the result.
                        if (temp.Event == "terminate")
                        {
                            temp.Event = "τ";
                            temp.Process = SecondProcess;
                        }
                        else
                        {
                            Sequence seq = new Sequence(temp.Process, SecondProcess);
                            temp.Process = seq;
                        }
                        subStates[i] = temp;
                    }
                }
                return subStates;
            }
        }

		/// <summary>
		/// Return the referenced but undefined global variables.
		/// </summary>
		/// <param name="visitedDef"></param>
		/// <returns></returns>
		public override List<string> GetGlobalVariables(List<string> visitedDef)
		{
			List<string> init = FirstProcess.GetGlobalVariables(visitedDef);
			init.AddList(SecondProcess.GetGlobalVariables(visitedDef));
			return init;
		}

        /// <summary>
        /// Return the string display of the agent.
        /// </summary>
        public override string ToString()
		{
			return "(" + FirstProcess + ";" + SecondProcess + ")";
		}

		/// <summary>
		/// Return the enabled events
		/// </summary>
		/// <param name="eStep"></param>
		/// <returns></returns>
		public override List<string> GetEnabled(Configuration eStep)
		{
            if (FirstProcess is Skip)
            {
                return SecondProcess.GetEnabled(eStep);
            }

            List<string> two = FirstProcess.GetEnabled(eStep);
            // Enabled events must match MoveOneStep, where "terminate" from the first part is
            // relabelled as τ.
            if (two.Contains("terminate"))
            {
                two.Add("τ");
                two.Remove("terminate");
            }
            return two;
            
		}

        /// <summary>
        /// Clear all constants and return a new agent.
        /// </summary>
        /// <param name="constMapping"></param>
        /// <returns></returns>
        public override ProcessBase ClearConstant(System.Collections.Generic.Dictionary<string, Expression> constMapping)
        {
            // A leading Skip is dropped, so the cleared result may not be a Sequence.
            if (FirstProcess is Skip)
            {
                return SecondProcess.ClearConstant(constMapping);
            }

            return new Sequence(FirstProcess.ClearConstant(constMapping), SecondProcess.ClearConstant(constMapping));
        }

        /// <summary>
        /// Instaitate the channels
        /// </summary>
        /// <param name="visitedDef"></param>
        /// <param name="channels"></param>
        /// <param name="portNumber"></param>
        /// <returns></returns>
        public override WSProcessBase InstantiateChannels(System.Collections.Generic.Dictionary<string, DefinitionRef> visitedDef, System.Collections.Generic.Dictionary<string, string> channels, string portNumber)
        {
            if (FirstProcess is Skip)
            {
                return ((WSProcessBase)SecondProcess).InstantiateChannels(visitedDef, channels, portNumber);
            }

            return new Sequence(((WSProcessBase)FirstProcess).InstantiateChannels(visitedDef, channels, portNumber), ((WSProcessBase)SecondProcess).InstantiateChannels(visitedDef, channels, portNumber));
        }

        /// <summary>
        /// Get the initial roles of a process.
        /// </summary>
        /// <param name="visitedDef"></param>
        /// <returns></returns>
        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            if (FirstProcess is Skip)
            {
                return ((WSProcessBase)SecondProcess).GetInitialRole(visitedDef);
            }
            else
            {
                return ((WSProcessBase)FirstProcess).GetInitialRole(visitedDef);
            }
        }

        /// <summary>
        /// Get all role names in the process.
        /// </summary>
        /// <param name="visitedDef"></param>
        /// <param name="roles"></param>
        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
            ((WSProcessBase)FirstProcess).GetAllRoles(visitedDef, roles);
            ((WSProcessBase)SecondProcess).GetAllRoles(visitedDef, roles);
        }

        /// <summary>
        /// Check whether a process is strongly connected
        /// </summary>
        /// <param name="visitedDef"></param>
        /// <param name="initRole">Initial role.</param>
        /// <param name="endRole">End role.</param>
        /// <returns></returns>
        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            //We only check the roles of the second process because if the last role of the first process is equal to the same role in the second one, we would synthesis error processs
            List<string> secondRoles = ((WSProcessBase)SecondProcess).GetInitialRole(new List<string>());

            // If the second part starts with one role, it is the hand-off role; with none, null
            // means no constraint.
            string secondProcessRole = null;
            
            // A second part that could start with more than one role has no single hand-off role,
            // so the check fails.
            if (secondRoles.Count > 1)
                return false;

            if (secondRoles.Count == 1)
                secondProcessRole = secondRoles[0];

            return ((WSProcessBase)FirstProcess).IsStronglyConnected(visitedDef, initRole, secondProcessRole) && ((WSProcessBase)SecondProcess).IsStronglyConnected(visitedDef, secondProcessRole, endRole);
        }

        /// <summary>
        /// Forward synthesize applies rules for handling different cases
        /// </summary>
        /// <param name="definitionDatabase"></param>
        /// <param name="visitedDef"></param>
        /// <param name="channels"></param>
        /// <param name="initRole"></param>
        /// <param name="endRole"></param>
        /// <returns></returns>
        public override WSProcessBase ForwardSynthesize(System.Collections.Generic.Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, System.Collections.Generic.Dictionary<string, string> channels, string initRole, string endRole)
        {
            //We only check the roles of the second process because if the last role of the first process is equal to the same role in the second one, we would synthesis error processs
            List<string> secondRoles = ((WSProcessBase)SecondProcess).GetInitialRole(new List<string>());

            WSProcessBase newFirst = null;
            WSProcessBase newSecond = null;

            // Only the first initial role of the second part is used as the hand-off role; any
            // others are ignored.
            if (secondRoles.Count > 0)
            {
                newFirst = ((WSProcessBase)FirstProcess).ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, secondRoles[0]);
                newSecond = ((WSProcessBase)SecondProcess).ForwardSynthesize(definitionDatabase, visitedDef, channels, secondRoles[0], endRole);
            }
            else
            {
                newFirst = ((WSProcessBase)FirstProcess).ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, null);
                newSecond = ((WSProcessBase)SecondProcess).ForwardSynthesize(definitionDatabase, visitedDef, channels, null, endRole);
            }

            return new Sequence(newFirst, newSecond);
        }

        /// <summary>
        /// Generate the orchestration process
        /// </summary>
        /// <param name="visitedDef"></param>
        /// <param name="role"></param>
        /// <param name="variableCount"></param>
        /// <param name="synthesisDefinitions"></param>
        /// <returns></returns>
        public override WSProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, IntConstant variableCount, System.Collections.Generic.Dictionary<string, Definition> synthesisDefinitions)
        {
            // Both halves are generated before the checks below, so their recursive side effects
            // on visitedDef and synthesisDefinitions happen even when a result is then discarded.
            WSProcessBase newFirst = ((WSProcessBase)FirstProcess).GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);
            WSProcessBase newSecond= ((WSProcessBase)SecondProcess).GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);

            if (FirstProcess is Skip)
            {
                return newSecond;
            }
            else if (FirstProcess is Stop)
            {
                // Stop never terminates, so the second part is unreachable; the original Stop is
                // returned, not newFirst.
                return ((WSProcessBase)FirstProcess);
            }
            else
            {
                return new Sequence(newFirst, newSecond);
            }
        }


        /// <summary>
        /// Returns true if there is any referencing of LTSPOR. This is as a feature of slicing to test the reachability from program variables .
        /// </summary>
        /// <param name="visitedDef"></param>
        /// <returns></returns>
        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            return FirstProcess.MustBeAbstracted(visitedDef) || SecondProcess.MustBeAbstracted(visitedDef);
        }
    }
}
