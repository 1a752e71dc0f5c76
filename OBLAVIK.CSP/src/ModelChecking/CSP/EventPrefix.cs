/*
 * Models a process that performs one event, optionally runs an assignment expression on the global
 * variables, and then behaves as its continuation. Stepping yields at most one successor VM, and
 * its process is the continuation. The static queries (alphabet, global variables, channels, name
 * conflicts) add what the prefix contributes and delegate the rest to the continuation.
 * ClearConstant and Instantiate rewrite the event, the assignment and the continuation together,
 * and every new instance gets its ID from the constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Procedures;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.ModelChecking;
using OBLAVIK.Common;

namespace OBLAVIK.ModelChecking.CSP
{
	public sealed class EventPrefix : ProcessBase
	{
		Event Event;
		ProcessBase Process;
		/// <summary>
		/// Null makes this a plain event; non-null makes it a local data action, which decides the
		/// type used in the name-conflict table and whether the event enters the alphabet.
		/// </summary>
		Expressions.ExpressionClass.Expression AssignmentExpr; //Optional Assignment Expression

		public EventPrefix(Event e, Expressions.ExpressionClass.Expression assignment, ProcessBase process)
		{
			this.Event = e;
			this.AssignmentExpr = assignment;
			this.Process = process;

			if (AssignmentExpr != null)
			{
				// The ID is built from the printed event, the assignment and the continuation's
				// ID, e.g. an event printing as a with continuation ID P gives "a{expr}>P", or
				// "a>P" without an assignment, and is then passed through the data manager.
				this.ProcessID = ModelChecking.Specification.DataManager.InitializeProcessID(Event + "{" + AssignmentExpr + "}>" + Process.ProcessID);
			}
			else
			{
				this.ProcessID = ModelChecking.Specification.DataManager.InitializeProcessID(Event + ">" + Process.ProcessID);
			}
		}


		/// <summary>
		/// A null evt asks for every possible move; otherwise the move is offered only when the
		/// event name, evaluated in the current global environment, equals evt.
		/// </summary>
		public override List<VM> MoveOneStep(VM eStep, string evt)
		{
			string eventName = Event.GetEventName(eStep.GlobalEnv);
			if ((evt == null || evt == eventName))
			{
				List<VM> processes = new List<VM>(1);

				//Asssignment Expression
				Expressions.Environment env = eStep.GlobalEnv;
                
				List<string> gouts = new List<string>();

				if (AssignmentExpr != null)
				{
					// The assignment runs on a clone, so the source state's environment is left
					// unchanged and only the successor sees the new values.
					Expressions.Environment newEnv = env.GetClone();
					List<string> gvars = new List<string>(); //Some global variables may be read in expressions	
					// The evaluator fills both lists with variable names involved in the
					// assignment, and they are attached to the successor VM below.
					EvaluatorDenotational.Evaluate(AssignmentExpr, newEnv, gvars, gouts);

					VM vm = new VM(Process, eventName, newEnv, eStep.Channels);
					vm.AddGVariablesToWrite(gvars);
					vm.AddGVariablesToRead(gouts);

					processes.Add(vm);
				}
				else
				{
					// With no assignment nothing is written, so the successor shares the current
					// environment.
					processes.Add(new VM(Process, eventName, env, eStep.Channels));
				}

				return processes;
			}
			else
			{
				// An empty list tells the caller that this prefix cannot take evt.
				return new List<VM>(0);
			}
		}


		public override string ToString()
		{
			if (AssignmentExpr != null)
				return "(" + Event + "{" + AssignmentExpr + "} ->" + Process.ToString() + ")";
			else
				return "(" + Event + "->" + Process.ToString() + ")";

		}

		
		/// <summary>
		/// The alphabet is the continuation's alphabet plus this event's name, and data actions
		/// (with an assignment) add nothing.
		/// </summary>
		public override List<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
		{
			List<string> alphabets = Process.GetAlphabets(visitedDefinitionRefs);

			if (AssignmentExpr == null)
			{
				//If there are ExpressionList
				foreach (Expressions.ExpressionClass.Expression e in Event.ExpressionList)
				{
					e.BuildVars();
					// Any variable in the event's expressions stops the static calculation,
					// because the name below is computed with no environment and so cannot depend
					// on runtime values.
					if (e.Vars.Count > 0)
					{
						StringBuilder sb = new StringBuilder();
						sb.AppendLine("ERROR - OBLAVIK FAILED to calculate the alphabet.");
						sb.AppendLine("CAUSE - Event " + Event + " contains global variables!");
						sb.AppendLine("REMEDY - 1) Avoid using global variables in events 2) Or manually specify the alphabet of the relevant process using the following syntax: \n\r\t #alphabet someProcess {X}; \n\rwhere X is a set of event names.");
						throw new RuntimeException(sb.ToString());
					}				
				}

				string singleEvent = Event.GetEventName(null);
				if (!alphabets.Contains(singleEvent))
					alphabets.Add(singleEvent);
			}

			return alphabets;
		}

		/// <summary>
		/// Records each event base name as 0 for a plain event or 1 for a data action, and throws
		/// when one base name appears with both types anywhere in the checked processes.
		/// </summary>
		public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef)
		{
			int type = 0;
			if (AssignmentExpr != null)
				type = 1;

			//Check Table
			bool found = false;
			foreach (KeyValuePair<string, int> pair in table)
			{
                // Table keys are compared by the part before the first '.', e.g. an existing key
                // "a.1" of type 0 clashes with this event if its base name is "a" and it has an
                // assignment.
                if (pair.Key.Split('.')[0] == Event.BaseName)
				{
					if (pair.Value != type)
					{
						StringBuilder sb = new StringBuilder();
                        sb.AppendLine("ERROR - OBLAVIK found a possible synchronization barrier and a local data action shares the same base name \"" + Event.BaseName + "\"!");
                        sb.AppendLine("CAUSE - Action \"" + Event.BaseName + "\" serves as both a local action and a possible synchronization barrier!");
						sb.AppendLine("REMEDY - Change event/action \"" + Event.BaseName + "\" to a different name.");
						throw new RuntimeException(sb.ToString());
					}

					found = true;
				}
			}

			if (!found)
			{
				// Only a base name that is not yet in the table is added, so the table keeps one
				// entry per base name.
				table.Add(Event.BaseName, type);
			}

			Process.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
		}

		/// <summary>
		/// Merges the continuation's global variables with the variables read by the assignment
		/// expression, with no duplicates.
		/// </summary>
		public override List<string> GetGlobalVariables(List<string> visitedDef)
		{
			List<string> gvars = Process.GetGlobalVariables(visitedDef);

			if (AssignmentExpr != null)
			{
				foreach (string v in AssignmentExpr.Vars)
				{
					if (!gvars.Contains(v))
						gvars.Add(v);
				}
			}
			return gvars;
		}

		public override List<string> GetChannels(List<string> visitedDef)
		{
			return Process.GetChannels(visitedDef);
		}

		public override List<string> GetEnabled(VM eStep)
		{
			List<string> names = new List<string>(1);
			names.Add(Event.GetEventName(eStep.GlobalEnv));
			return names;
		}

		/// <summary>
		/// The event is reported only when its fairness type matches both flags exactly, e.g.
		/// WeakFair needs isWeak true and isLive false; any other combination gives an empty list.
		/// </summary>
		public override List<string> GetFairEvents(VM eStep, bool isWeak, bool isLive)
		{
			List<string> names = new List<string>(1);

			if (Event.EventType == EventType.WeakLive && isWeak && isLive)
			{
				names.Add(Event.GetEventName(eStep.GlobalEnv));
			}
			else if (Event.EventType == EventType.StrongLive && !isWeak && isLive)
			{
				names.Add(Event.GetEventName(eStep.GlobalEnv));
			}
			else if (Event.EventType == EventType.WeakFair && isWeak && !isLive)
			{
				names.Add(Event.GetEventName(eStep.GlobalEnv));
			}
			else if (Event.EventType == EventType.StrongFair && !isWeak && !isLive)
			{
				names.Add(Event.GetEventName(eStep.GlobalEnv));
			}

			return names;
		}


		public override List<string> GetCurrentEvents(VM eStep)
		{
			List<string> names = new List<string>(1);
			names.Add(Event.GetEventName(eStep.GlobalEnv));
			return names;
		}

		/// <summary>
		/// With needClone false the fields are rewritten in place and this object is returned;
		/// otherwise a new prefix is built, and its constructor recomputes the ID.
		/// </summary>
		public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expressions.ExpressionClass.Expression> constMapping, bool needClone)
		{
			if (!needClone)
			{
				Event = Event.ClearConstant(avoidsVars, constMapping, needClone);
				Process = Process.ClearConstant(avoidsVars, constMapping, needClone);
				if (AssignmentExpr != null)
				{
					AssignmentExpr = AssignmentExpr.ClearConstant(avoidsVars, constMapping, needClone);
				}
				return this;
			}

			if (AssignmentExpr != null)
			{
				OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression newAssignmentExpr = AssignmentExpr.ClearConstant(avoidsVars, constMapping, needClone);
				EventPrefix newe = new EventPrefix(Event.ClearConstant(avoidsVars, constMapping, needClone), newAssignmentExpr, Process.ClearConstant(avoidsVars, constMapping, needClone));
				return newe;
			}
			else
			{
				EventPrefix newe = new EventPrefix(Event.ClearConstant(avoidsVars, constMapping, needClone), null, Process.ClearConstant(avoidsVars, constMapping, needClone));
				return newe;
			}
		}


		/// <summary>
		/// Always builds a new prefix: the event and the assignment are cloned with constants
		/// substituted, and the continuation is instantiated recursively.
		/// </summary>
		public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression> constMapping)
		{
			ProcessBase nextPc = Process.Instantiate(avoidsVars, constMapping);

			if (AssignmentExpr != null)
			{
				Expressions.ExpressionClass.Expression newAssignmentExpr = AssignmentExpr.ClearConstant(avoidsVars, constMapping, true);
				Event newevt = Event.ClearConstant(avoidsVars, constMapping, true);

				return new EventPrefix(newevt, newAssignmentExpr, nextPc);
			}
			else
			{
				Event newevt = Event.ClearConstant(avoidsVars, constMapping, true);

				return new EventPrefix(newevt, null, nextPc);
			}
		}

        public override bool SetCutNumber(List<string> visitedDef)
        {
            return Process.SetCutNumber(visitedDef);
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            return Process.MustBeAbstracted(visitedDef);
        }
    }
}
