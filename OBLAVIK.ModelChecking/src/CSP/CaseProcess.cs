/*
 * Models a guarded choice: an ordered list of boolean conditions, each paired with a branch
 * process, where the first condition that holds in the current global environment selects the
 * branch. Stepping and the enabled, fair and current event queries evaluate the conditions in
 * order and delegate to the first branch whose condition is true. The static queries merge results
 * over all branches. ClearConstant and Instantiate substitute constants into the conditions and
 * prune branches whose conditions become constant, so the result can collapse to a single branch,
 * a Stop or a Skip.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.ModelChecking;

namespace OBLAVIK.ModelChecking.CSP
{
	public sealed class CaseProcess : ProcessBase
	{
		/// <summary>
		/// Parallel to Conditions: branch i runs when Conditions[i] is the first condition to hold,
		/// so both arrays must have the same length.
		/// </summary>
		ProcessBase[] Processes;
		Expressions.ExpressionClass.Expression[] Conditions;

		public CaseProcess(ProcessBase[] processes, Expressions.ExpressionClass.Expression[] conds)
		{
			this.Processes = processes;
			this.Conditions = conds;

			StringBuilder processIDString = new StringBuilder("?");

			for (int i = 0; i < Processes.Length; i++)
			{
				// The case ID joins the conditions and branches as "cond:proc;" pairs in order.
				processIDString.Append(Conditions[i].ToString());
				processIDString.Append(":");
				processIDString.Append(Processes[i].ProcessID);
				processIDString.Append(";");
			}

			// E.g. conditions printing as c1 and c2 with branch IDs P and Q give the ID
			// "?c1:P;c2:Q;".
			this.ProcessID = processIDString.ToString();
		}

		/// <summary>
		/// Collects global variables from every branch and every condition, building a condition's
		/// variable list on demand when it has not been built yet.
		/// </summary>
		public override List<string> GetGlobalVariables(List<string> visitedDef)
		{
			List<string> gvars = new List<string>();
			
			for (int i = 0; i < Conditions.Length; i++)
			{
				List<string> current = Processes[i].GetGlobalVariables(visitedDef);
				foreach (string cp in current)
				{
					if (!gvars.Contains(cp))
						gvars.Add(cp);
				}

				Expressions.ExpressionClass.Expression exp = Conditions[i];
				if (exp.Vars == null)
				{
					exp.BuildVars();
				}

				foreach (string gv in exp.Vars)
				{
					if (!gvars.Contains(gv))
						gvars.Add(gv);
				}
			}
			return gvars;
		}

		public override List<string> GetChannels(List<string> visitedDef)
		{
			List<string> gvars = new List<string>();

			for (int i = 0; i < Conditions.Length; i++)
			{
				List<string> current = Processes[i].GetChannels(visitedDef);
				foreach (string cp in current)
				{
					if (!gvars.Contains(cp))
						gvars.Add(cp);
				}
			}
			return gvars;
		}


		/// <summary>
		/// Each condition must evaluate to a BoolConstant. Only the first true branch is stepped,
		/// even if it produces no moves, and the variables read by its condition are attached to
		/// each resulting VM.
		/// </summary>
		public override List<VM> MoveOneStep(VM eStep, string evt)
		{
			for (int i = 0; i < Processes.Length; i++)
			{
				Expressions.ExpressionClass.Expression c = Conditions[i];
				ProcessBase pc = Processes[i];
				Expressions.Environment env = eStep.GlobalEnv;
				List<string> gouts = new List<string>();
				Expressions.ExpressionClass.Expression res = EvaluatorDenotational.Evaluate(c, env, new List<string>(), gouts);
				if ((res as BoolConstant).Value)
				{
					List<VM> result = pc.MoveOneStep(eStep, evt);
					if (gouts.Count > 0)
					{
						foreach (VM vm in result)
							vm.AddGVariablesToRead(gouts);
					}
					return result;
				}
			}

			//None of the cases is match
			List<VM> defstop = new List<VM>(1);
			Stop stop = new Stop();
			defstop.Add(new VM(stop, TERMINATION, eStep.GlobalEnv, eStep.Channels));
			return defstop;
		}

		public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef)
		{
			
			foreach (ProcessBase p in Processes)
			{
				p.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
			}
		}

		public override string ToString()
		{
			// A single-branch case prints in if form.
			if (Processes.Length == 1)
			{
				return "if" + Conditions[0] + "{" + Processes[0].ToString() + "}";
			}


			StringBuilder sb = new StringBuilder();
			sb.AppendLine("case {");
			for (int i = 0; i < Processes.Length; i++)
			{
				Expressions.ExpressionClass.Expression c = Conditions[i];
				ProcessBase pc = Processes[i];
				sb.AppendLine(c + ":" + pc.ToString());
			}
			sb.AppendLine("}");

			return sb.ToString();
		}

		public override List<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
		{
			List<string> alphabets = new List<string>();

			for (int i = 0; i < Processes.Length; i++)
			{
				ProcessBase pc = Processes[i];
				Ultility.Ultility.AddList(alphabets, pc.GetAlphabets(visitedDefinitionRefs));
			}

			return alphabets;
		}

		/// <summary>
		/// Returns the enabled events of the first true branch, or an empty list when no condition
		/// holds.
		/// </summary>
		public override List<string> GetEnabled(VM eStep)
		{
			for (int i = 0; i < Processes.Length; i++)
			{
				Expressions.ExpressionClass.Expression c = Conditions[i];
				ProcessBase pc = Processes[i];

				Expressions.ExpressionClass.Expression res = EvaluatorDenotational.Evaluate(c, eStep.GlobalEnv);
				if ((res as BoolConstant).Value)
				{
					return pc.GetEnabled(eStep);
				}
			}

			return new List<string>(0);
		}

		public override List<string> GetFairEvents(VM eStep, bool isWeak, bool isLive)
		{
			for (int i = 0; i < Processes.Length; i++)
			{
				Expressions.ExpressionClass.Expression c = Conditions[i];
				ProcessBase pc = Processes[i];

				Expressions.Environment env = eStep.GlobalEnv;
				Expressions.ExpressionClass.Expression res = EvaluatorDenotational.Evaluate(c, env);
				if ((res as BoolConstant).Value)
				{
					return pc.GetFairEvents(eStep, isWeak, isLive);
				}
			}

			return new List<string>(0);
		}


		public override List<string> GetCurrentEvents(VM eStep)
		{
			for (int i = 0; i < Processes.Length; i++)
			{
				Expressions.ExpressionClass.Expression c = Conditions[i];
				ProcessBase pc = Processes[i];

				Expressions.Environment env = eStep.GlobalEnv;
				Expressions.ExpressionClass.Expression res = EvaluatorDenotational.Evaluate(c, env);
				if ((res as BoolConstant).Value)
				{
					return pc.GetCurrentEvents(eStep);
				}
			}

			return new List<string>(0);
		}

		/// <summary>
		/// In-place mode rewrites branches and conditions and keeps all of them; clone mode also
		/// prunes branches whose substituted condition has no variables.
		/// </summary>
		public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expressions.ExpressionClass.Expression> constMapping, bool needClone)
		{
			if (!needClone)
			{
				for (int i = 0; i < Processes.Length; i++)
				{
					Processes[i] = Processes[i].ClearConstant(avoidsVars, constMapping, needClone);
					Conditions[i] = Conditions[i].ClearConstant(avoidsVars, constMapping, needClone);
				}
				return this;
			}


			List<ProcessBase> newProcesses = new List<ProcessBase>(Processes.Length);
			List<Expressions.ExpressionClass.Expression> newConds = new List<OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression>(Processes.Length);

			for (int i = 0; i < Processes.Length; i++)
			{
				OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression cond = this.Conditions[i].ClearConstant(avoidsVars, constMapping, needClone);

				// A constant condition is evaluated with no environment: a false one drops its
				// branch, and a true one keeps its branch.
				if (cond.Vars.Count == 0)
				{
					OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression res = EvaluatorDenotational.Evaluate(cond, null);
					if ((res as BoolConstant).Value)
					{
						// A constant-true condition with no branch kept before it always wins, so
						// the whole case becomes that branch, e.g. conditions false, true, x>0
						// reduce to the second branch. Later branches stay in the list unchanged.
						if (newProcesses.Count == 0)
							return this.Processes[i].ClearConstant(avoidsVars, constMapping, needClone);

						newConds.Add(cond);
						newProcesses.Add(Processes[i].ClearConstant(avoidsVars, constMapping, needClone));
					}
				}
				else
				{
					newConds.Add(cond);
					newProcesses.Add(Processes[i].ClearConstant(avoidsVars, constMapping, needClone));
				}
			}
		
			ProcessBase p = null;
			if (newProcesses.Count > 0)
			{
				p = new CaseProcess(newProcesses.ToArray(), newConds.ToArray());
			}
			else
			{
				// Every condition folded to false, so nothing can ever be chosen and the case
				// becomes Stop.
				p = new Stop();
			}
			
			return p;
		}

		/// <summary>
		/// Uses the same pruning as ClearConstant, but instantiates the branches, registers the new
		/// case's ID with the given data manager, and returns Skip when every branch is pruned.
		/// </summary>
		public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression> constMapping, DataManagerBase dataManager)
		{
			List<ProcessBase> newProcesses = new List<ProcessBase>(Processes.Length);
			List<OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression> newConds = new List<OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression>(Processes.Length);

			for (int i = 0; i < Processes.Length; i++)
			{
				OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression cond = this.Conditions[i].ClearConstant(avoidsVars, constMapping, true);

				if (cond.Vars.Count == 0)
				{
					OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression res = EvaluatorDenotational.Evaluate(cond, null);
					if ((res as BoolConstant).Value)
					{
						if (newProcesses.Count == 0)
						{
							return this.Processes[i].Instantiate(avoidsVars, constMapping, dataManager);
						}

						newConds.Add(cond);
						ProcessBase pc = Processes[i].Instantiate(avoidsVars, constMapping, dataManager);
						newProcesses.Add(pc);
					}
				}
				else
				{
					newConds.Add(cond);
					ProcessBase pc = Processes[i].Instantiate(avoidsVars, constMapping, dataManager);
					newProcesses.Add(pc);
				}
			}

			if (newProcesses.Count > 0)
			{
				CaseProcess instance = new CaseProcess(newProcesses.ToArray(), newConds.ToArray());
				instance.ProcessID = dataManager.InitializeProcessID(instance.ProcessID);
				return instance;
			}

			return new Skip();
		}
    }
}
