using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.WS.ModelChecking;
using System.Linq;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Ultility;
using static OBLAVIK.Common.Classes.Assertion.DataStore;

namespace OBLAVIK.WS.LTS
{
    /// <summary>
    /// An internal assignment step owned by a role. It always fires as "τ" and then continues with
    /// Process.
    /// </summary>
    public sealed class AssignmentExp : WSProcessBase
    {
        readonly Expression AssignmentExpr;
        public readonly string[] LocalVariables;
        readonly WSProcessBase Process;
        readonly string MyRole;

        /// <summary>
        /// Construct an assignment expression.
        /// </summary>
        /// <param name="assign">The assignment expression.</param>
        /// <param name="process">The remaining parts of processes.</param>
        public AssignmentExp(Expression assign, WSProcessBase process, string role, string[] localvar)
		{
			AssignmentExpr = assign;
			Process = process;
            MyRole = role;
            LocalVariables = localvar;

			ProcessID = DataManager.InitializeProcessID(AssignmentExpr + ";" + Process.ProcessID);
        }

        /// <summary>
        /// Returns the mutation.
        /// </summary>
        /// <param name="eStep"></param>
        /// <returns></returns>
        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
		{
			List<Configuration> list = new List<Configuration>(1);

            // The assignment is run on a copy, so the source configuration's variables are never
            // changed.
            Valuation env = eStep.GlobalEnv.GetVariableClone();

            EvaluatorDenotational.Evaluate(AssignmentExpr, env); 
            
			// With local variables, a second clean copy takes back only the keys it already holds,
			// so variables the assignment added are dropped from the result.
			if (LocalVariables != null)
			{
                Valuation newEnv = eStep.GlobalEnv.GetVariableClone();
                foreach (StringDictionaryEntryWithKey<ExpressionValue> entry in newEnv.Variables._entries)
				{
					// The dictionary's internal entry array may contain empty slots, so null
					// entries are skipped.
					if (entry != null) //Some elements inside the array could be null.
                        entry.Value = env.Variables[entry.Key];
				}

				env = newEnv;
            }

			// The successor carries no channel change; only the variable valuation may differ.
			Configuration newState = new Configuration(Process, "τ", null, env);

			list.Add(newState);
			return list;
        }

        public override string ToString()
		{
            return "(" + AssignmentExpr + "->" + Process + ")";
        }

		public override List<string> GetGlobalVariables(List<string> visitedDef)
		{
            List<string> init = Process.GetGlobalVariables(visitedDef);

            if (AssignmentExpr != null)
			    init.AddList(AssignmentExpr.GetVars());

			return init;
		}

		public override List<string> GetEnabled(Configuration eStep)
		{
			List<string> list = new List<string>(1);

			//Good, always enabled.
			list.Add("τ"); //no action is involved, it's a local evluation

			if (AssignmentExpr != null)
			{
				// This evaluation runs on a throw-away copy and its result is not used; the event
				// list is "τ" either way.
				EvaluatorDenotational.Evaluate(AssignmentExpr, eStep.GlobalEnv.GetVariableClone()); 
			}

			return list;
		}

		public override ProcessBase ClearConstant(System.Collections.Generic.Dictionary<string, Expression> constMapping)
		{
			Expression newDecl = AssignmentExpr.ClearConstant(constMapping);

			return new AssignmentExp(newDecl, Process.ClearConstant(constMapping) as WSProcessBase, MyRole, LocalVariables);
		}

        public override WSProcessBase InstantiateChannels(System.Collections.Generic.Dictionary<string, LTS.DefinitionRef> visitedDef, System.Collections.Generic.Dictionary<string, string> channels, string portNumber)
        {
            WSProcessBase newProcess = Process.InstantiateChannels(visitedDef, channels, portNumber);
            return new AssignmentExp(AssignmentExpr, newProcess, MyRole, LocalVariables);
        }

        /// <summary>
        /// Get the initial roles of a process.
        /// </summary>
        /// <param name="visitedDef"></param>
        /// <returns></returns>
        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            List<string> res = new List<string>(1);
            // res is always empty at this point, so Contains never matches; this returns either
            // [MyRole] or the continuation's initial roles.
            if (MyRole != null && !res.Contains(MyRole))
                res.Add(MyRole);

            if (res .Count == 0)
                res = Process.GetInitialRole(visitedDef);

            return res;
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
            // If a role is given and it differs from this step's role, the flow has no link and
            // the check fails; a null on either side is accepted.
            if (initRole != null && MyRole != null && initRole != MyRole)
                return false;

            // This step's role becomes the initial role for the rest of the chain; when MyRole
            // is null, the given initial role is kept.
            return Process.IsStronglyConnected(visitedDef, MyRole ?? initRole, endRole);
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
            WSProcessBase newProcess = null;
            if (MyRole != null)
                newProcess = Process.ForwardSynthesize(definitionDatabase, visitedDef, channels, MyRole, endRole);
            else
                newProcess = Process.ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, endRole);

            // The continuation is synthesised first with this role as its start, then the
            // assignment is wrapped around it.
            newProcess = new AssignmentExp(AssignmentExpr, newProcess, MyRole, LocalVariables);

            // When the previous role differs from this one, ConnectRoles puts a link between them
            // in front of the assignment.
            if (MyRole != null && MyRole != initRole && initRole != null)
                newProcess = Choreography.ConnectRoles(initRole, MyRole, channels, newProcess);

            return newProcess;
        }

        /// <summary>
        /// Get all role names in the process.
        /// </summary>
        /// <param name="visitedDef"></param>
        /// <param name="roles"></param>
        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
            if (MyRole != null && !roles.Contains(MyRole))
                roles.Add(MyRole);

            Process.GetAllRoles(visitedDef, roles);
        }

        /// <summary>
        /// Generate orchestration process for a specified role.
        /// </summary>
        /// <param name="visitedDef"></param>
        /// <param name="role"></param>
        /// <param name="variableCount"></param>
        /// <param name="synthesisDefinitions"></param>
        /// <returns></returns>
        public override WSProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, IntConstant variableCount, System.Collections.Generic.Dictionary<string, Definition> synthesisDefinitions)
        {
            WSProcessBase newProcess = Process.GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);

            // Steps owned by other roles are left out of this role's orchestration; only the
            // continuation is kept.
            if (MyRole != role)
                return newProcess; //Just ignore this statement
            
            return new AssignmentExp(AssignmentExpr, newProcess, MyRole, LocalVariables);
        }

        /// <summary>
        /// Returns true if there is any referencing of LTSPOR. This is as a feature of slicing to test the reachability from program variables .
        /// </summary>
        /// <param name="visitedDef"></param>
        /// <returns></returns>
        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            return Process.MustBeAbstracted(visitedDef);
        }
    }
}
